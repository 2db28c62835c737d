/*
 * Edits one accounting voucher: header fields for number, date and description, plus a grid of
 * line items that each carry two account IDs and amounts. A radio choice of entry style decides
 * whether a single shared account is picked in a combo and copied into every row's TaiKhoan1ID
 * (debit) or TaiKhoan2ID (credit). Load binds the combo and the grid's account lookups, then
 * either fills the form from _ChungTu or starts a new voucher. Each row edit recomputes the two
 * totals. CheckFullInfo validates, and SetChungTuProperties copies the form back into _ChungTu.
 * _ChungTu and _EditState are the shared state.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BasicForms;
using Lists;
using Vouchers;
using CustomControls;
using GeneralLibs;
using DevExpress.Utils;

namespace KeToanTongHop
{
    public partial class FrmEditPhieuKetChuyen : FrmEditChungTu
    {       
        /// <summary>
        /// The voucher passed in becomes _ChungTu, which every later method reads and writes. On
        /// Load, a non-empty ChungTuID marks it as an existing voucher.
        /// </summary>
        public FrmEditPhieuKetChuyen(ChungTu chungTu)
        {
            InitializeComponent();
            _ChungTu = chungTu;            
        }
        #region Hàm của lớp
        /// <summary>
        /// Puts the form into editable mode (CreatingNew, Modifying) or read-only mode (Saved).
        /// Other states only record _EditState. The save button doubles as "Lưu" or "Sửa", with
        /// image 0 or 1. _EditState is stored first because SetChungTuProperties reads it.
        /// </summary>
        protected override void SetEditState(EditState editState)
        {
            try
            {
                _EditState = editState;
                switch (editState)
                {
                    case EditState.CreatingNew:
                    case EditState.Modifying:
                        tblPnlGeneral.Enabled = true;
                        customGridKhoanMuc.gridViewKhoanMuc.OptionsBehavior.Editable= true;
                        txtSoTienNT.Enabled = true;
                        txtSoTienQD.Enabled = true;
                        radio1No1Co.Enabled = true;
                        radio1NoNCo.Enabled = true;
                        radioNNo1Co.Enabled = true;
                        cmbTaiKhoanChung.Enabled = true;
                        // The comparison is strictly greater, so a voucher dated exactly at the
                        // last book-closing time, or earlier, gets a disabled button and cannot be
                        // saved.
                        btnSaveLedger.Enabled = dateNgay.DateTime > DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem;
                        btnSaveLedger.Text = "&Lưu";
                        btnPrint.Enabled = false;
                        btnSaveLedger.ImageIndex = 0;

                        // The date editor is made read-only unless the config allows changing
                        // voucher dates. Nothing in this method sets it back to editable.
                        if (Config.DuocPhepSuaNgayHoaDon != DuocPhepSuaNgayHoaDonHayKhong.DuocPhep)
                            dateNgay.Properties.ReadOnly = true;
                        break;
                    case EditState.Saved:
                        tblPnlGeneral.Enabled = false;
                        customGridKhoanMuc.gridViewKhoanMuc.OptionsBehavior.Editable= false;
                        txtSoTienNT.Enabled = false;
                        txtSoTienQD.Enabled = false;
                        radio1No1Co.Enabled = false;
                        radio1NoNCo.Enabled = false;
                        radioNNo1Co.Enabled = false;
                        cmbTaiKhoanChung.Enabled = false;
                        btnSaveLedger.Enabled = dateNgay.DateTime > DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem;
                        btnSaveLedger.Text = "&Sửa";
                        btnPrint.Enabled = true;
                        btnSaveLedger.ImageIndex = 1;

                        break;
                    default:
                        break;
                }
            }
            catch (Exception exc)
            {
                // Any exception lands here, including one from the closing-time lookup. Controls
                // already changed before the failure keep their new values.
                MessageBox.Show("Lỗi thời lấy thời điểm khóa sổ.\n" + exc.Message);
            }
        }
        /// <summary>
        /// Load form
        /// </summary>
        private void FrmEditPhieuKetChuyen_Load(object sender, EventArgs e)
        {
            // In the designer there is no voucher or database to load, so the handler returns at
            // once.
            if (DesignMode) return;
            try
            {
                bool framelessForm = false;
                // When this reports framelessForm, Load stops before any binding, so the combo and
                // grid stay empty.
                PreventOpenMultiSameChungTuConcurrency(out framelessForm);
                if (framelessForm) return;

                txtLyDo.Focus();

                // Load up data for combobox
                // Tài khoản chung                
                cmbTaiKhoanChung.DataSource = DanhMucTaiKhoan.Instance.DataView;
                // The combo shows SoHieu but stores the ID column. Its EditValue is therefore an
                // account Guid, which the other methods test with "is Guid".
                cmbTaiKhoanChung.DisplayColumn = "SoHieu";
                cmbTaiKhoanChung.ValueColumn = "ID";
                cmbTaiKhoanChung.AddVisibleColumn("SoHieu", "Số hiệu");
                cmbTaiKhoanChung.AddVisibleColumn("Ten", "Tên");

                
                //Khoản mục
                _ChungTu.LoadKhoanMuc();
                // The grid is bound to the voucher's own item table, so grid edits change
                // DanhSachKhoanMuc rows directly and fire the two handlers attached next.
                customGridKhoanMuc.DataSource = _ChungTu.DanhSachKhoanMuc.DataTable;                
                // Lọc danh sách chi tiết khoản mục đang được sử dụng cho chứng từ và loại chứng từ hiện hành.
                customGridKhoanMuc.FormatColumns(Config.GiaoDienChungTu.Filter(_ChungTu.LoaiChungTuID));               
                // The handlers are attached after LoadKhoanMuc, so loading the existing rows does
                // not trigger total recalculation.
                _ChungTu.DanhSachKhoanMuc.DataTable.ColumnChanged += DataTable_ColumnChanged;
                _ChungTu.DanhSachKhoanMuc.DataTable.RowChanged += DataTable_RowChanged;
                DataForGrid dataTemp = null;

                // Each of TaiKhoan1ID to TaiKhoan5ID gets its own DataForGrid over lowest-level
                // accounts, showing SoHieu and storing ID. Hashtable.Add throws on a key that is
                // already present, and that would end Load in the catch.
                dataTemp = new DataForGrid();
                dataTemp.DataSource = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
                dataTemp.AddVisibleColumn("SoHieu", "Số hiệu");
                dataTemp.AddVisibleColumn("Ten", "Tên");                
                dataTemp.DisplayColumn = "SoHieu";
                dataTemp.ValueColumn = "ID";
                customGridKhoanMuc.HtDataForGrid.Add("TaiKhoan1ID", dataTemp);

                dataTemp = new DataForGrid();
                dataTemp.DataSource = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
                dataTemp.AddVisibleColumn("SoHieu", "Số hiệu");
                dataTemp.AddVisibleColumn("Ten", "Tên");                
                dataTemp.DisplayColumn = "SoHieu";
                dataTemp.ValueColumn = "ID";
                customGridKhoanMuc.HtDataForGrid.Add("TaiKhoan2ID", dataTemp);

                dataTemp = new DataForGrid();
                dataTemp.DataSource = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
                dataTemp.AddVisibleColumn("SoHieu", "Số hiệu");
                dataTemp.AddVisibleColumn("Ten", "Tên");                
                dataTemp.DisplayColumn = "SoHieu";
                dataTemp.ValueColumn = "ID";
                customGridKhoanMuc.HtDataForGrid.Add("TaiKhoan3ID", dataTemp);

                dataTemp = new DataForGrid();
                dataTemp.DataSource = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
                dataTemp.AddVisibleColumn("SoHieu", "Số hiệu");
                dataTemp.AddVisibleColumn("Ten", "Tên");                
                dataTemp.DisplayColumn = "SoHieu";
                dataTemp.ValueColumn = "ID";
                customGridKhoanMuc.HtDataForGrid.Add("TaiKhoan4ID", dataTemp);

                dataTemp = new DataForGrid();
                dataTemp.DataSource = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
                dataTemp.AddVisibleColumn("SoHieu", "Số hiệu");
                dataTemp.AddVisibleColumn("Ten", "Tên");                
                dataTemp.DisplayColumn = "SoHieu";
                dataTemp.ValueColumn = "ID";
                customGridKhoanMuc.HtDataForGrid.Add("TaiKhoan5ID", dataTemp);
                              
                #region Fill empty text box
                // Set base field
                if (_ChungTu.ChungTuID != Guid.Empty)
                {
                    // For an existing voucher, the shared account is set before the radio button.
                    // The mode switch triggered below then copies that account into the rows.
                    cmbTaiKhoanChung.EditValue = _ChungTu.TaiKhoan1ID;
                    txtSo.Text = _ChungTu.So;
                    dateNgay.DateTime = _ChungTu.Ngay.Date;                    
                    txtLyDo.EditValue = _ChungTu.DienGiai;

                    txtSoTienNT.EditValue = _ChungTu.SoTienNT;
                    txtSoTienQD.EditValue = _ChungTu.SoTienQD;
                    

                    // Value1 holds the entry style: 1 is one debit and one credit, 2 is one debit
                    // and many credits, and any other value (3 or 0) shows as many debits and one
                    // credit.
                    if (_ChungTu.Value1 == 1)
                        radio1No1Co.Checked = true;
                    else if (_ChungTu.Value1 == 2)
                        radio1NoNCo.Checked = true;
                    else
                        radioNNo1Co.Checked = true;
                     // This reapplies the column layout whether or not the Checked change above
                     // fired CheckedChanged. SetEditState runs last so the controls end up locked.
                     SetCachGhiButToan();
                    SetEditState(EditState.Saved);
                }
                else
                {                    
                    // For a new voucher, the style defaults to one debit and one credit, the
                    // number comes from the configured numbering scheme, and the date comes from
                    // the system date.
                    radio1No1Co.Checked = true;
                    txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(_ChungTu.LoaiChungTuID, false);
                    dateNgay.DateTime = CommonLib.GetSystemDateTime();
                    SetEditState(EditState.CreatingNew);
                }
                #endregion

                // Formatting runs last, once the grid columns have been set up by FormatColumns
                // and SetCachGhiButToan.
                SetNumberDisplayFormat();
            }
            catch (Exception exc)
            {
                FrmExceptionNotifier.ShowAndLog(exc);
            }
        }
        /// <summary>
        /// When isChungTuGoc is true, txtSo is replaced by the given number incremented by one.
        /// With showQuestion set, this happens only if the user answers Yes; without it, the change
        /// is silent. When isChungTuGoc is false, nothing happens. The new number is not checked
        /// again here.
        /// </summary>
        void FrmEditRelativeChungTu_ResolveConflictSoChungTu(string soChungTu, bool isChungTuGoc, bool showQuestion)
        {
            try
            {
                // kiểm tra xem số chứng từ có bị trùng không
                // nếu có: đề xuất ra số chứng từ mới
                if (isChungTuGoc)
                {
                    if (showQuestion)
                    {
                        if (MessageBox.Show(string.Format("Đã có chứng từ số {0} cùng năm tài chính tồn tại trong CSDL.\nBạn có muốn tự động tăng số chứng từ lên 1 đơn vị không?", soChungTu), "Thông báo", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                        {
                            this.txtSo.EditValue = CommonLib.TangSoChungTuTuDong(soChungTu, 1);
                        }
                    }
                    else
                    {
                        this.txtSo.EditValue = CommonLib.TangSoChungTuTuDong(soChungTu, 1);
                    }
                }
            }
            catch (Exception exc)
            {
                FrmExceptionNotifier.ShowAndLog(exc);
            }
        }
        /// <summary>
        /// Money format goes on both total editors and numeric format on the item grid. Load calls
        /// this at its end.
        /// </summary>
        protected override void SetNumberDisplayFormat()
        {
            FrmBase.FormatTextEdit(txtSoTienNT, TextFormatType.Money);
            FrmBase.FormatTextEdit(txtSoTienQD, TextFormatType.Money);
            FrmBase.FormatNumberInGridView(this.customGridKhoanMuc.gridViewKhoanMuc);
        }
       
        /// <summary>
        /// In one-debit-many-credit mode, the combo is the debit account and is written into every
        /// row's TaiKhoan1ID. In many-debit-one-credit mode, it goes into TaiKhoan2ID. A non-Guid
        /// value such as null leaves the rows untouched. Each write fires RowChanged, which
        /// recomputes the totals.
        /// </summary>
        private void cmbTaiKhoanChung_EditValueChanged(object sender, EventArgs e)
        {            
            DataRow row;
            if (this.radio1NoNCo.Checked)
            {
                if (cmbTaiKhoanChung.EditValue is Guid)
                {
                    foreach (DataRow dr in _ChungTu.DanhSachKhoanMuc.DataTable.Rows)
                    {
                        row = dr;
                        row["TaiKhoan1ID"] = cmbTaiKhoanChung.EditValue;                        
                    }
                }
            }
            else
            {
                if (this.radioNNo1Co.Checked)
                {
                    if (cmbTaiKhoanChung.EditValue is Guid)
                    {
                        foreach (DataRow dr in _ChungTu.DanhSachKhoanMuc.DataTable.Rows)
                        {
                            row = dr;
                            row["TaiKhoan2ID"] = cmbTaiKhoanChung.EditValue;                            
                        }
                    }
                }
            }
        }

        /// <summary>
        /// All three radio handlers delegate here. CheckedChanged fires both on the button turning
        /// off and on the one turning on, so a switch may run SetCachGhiButToan twice. Each run
        /// reads the current Checked states, so the result is the same.
        /// </summary>
        private void radio1No1Co_CheckedChanged(object sender, EventArgs e)
        {
            SetCachGhiButToan();
        }

        private void radio1NoNCo_CheckedChanged(object sender, EventArgs e)
        {
            SetCachGhiButToan();
        }

        private void radioNNo1Co_CheckedChanged(object sender, EventArgs e)
        {
            SetCachGhiButToan();
        }
        /// <summary>
        /// Matches the screen to the chosen style. One-debit-one-credit hides the combo and shows
        /// both account columns. In the other two modes, the column the combo supplies is hidden
        /// and filled in every row. For example, switching to many debits and one credit with
        /// account X selected sets every row's TaiKhoan2ID to X and leaves TaiKhoan1ID editable per
        /// row.
        /// </summary>
        private void SetCachGhiButToan()
        {
            try
            {
                if (radio1No1Co.Checked)
                {
                    lblTaiKhoanChung.Visible = false;
                    cmbTaiKhoanChung.Visible = false;
                    customGridKhoanMuc.gridViewKhoanMuc.Columns["TaiKhoan1ID"].Visible = true;
                    customGridKhoanMuc.gridViewKhoanMuc.Columns["TaiKhoan2ID"].Visible = true;
                }
                else if (radio1NoNCo.Checked)
                {
                    lblTaiKhoanChung.Text = "Tài khoản nợ";
                    lblTaiKhoanChung.Visible = true;
                    cmbTaiKhoanChung.Visible = true;
                    customGridKhoanMuc.gridViewKhoanMuc.Columns["TaiKhoan1ID"].Visible = false;
                    customGridKhoanMuc.gridViewKhoanMuc.Columns["TaiKhoan2ID"].Visible = true;
                    if (cmbTaiKhoanChung.EditValue is Guid)
                    {
                        foreach (DataRow dr in _ChungTu.DanhSachKhoanMuc.DataTable.Rows)
                        {
                            dr["TaiKhoan1ID"] = cmbTaiKhoanChung.EditValue;
                        }
                    }
                }
                else if (radioNNo1Co.Checked)
                {
                    lblTaiKhoanChung.Text = "Tài khoản có";
                    lblTaiKhoanChung.Visible = true;
                    cmbTaiKhoanChung.Visible = true;
                    customGridKhoanMuc.gridViewKhoanMuc.Columns["TaiKhoan1ID"].Visible = true;
                    customGridKhoanMuc.gridViewKhoanMuc.Columns["TaiKhoan2ID"].Visible = false;
                    if (cmbTaiKhoanChung.EditValue is Guid)
                    {
                        foreach (DataRow dr in _ChungTu.DanhSachKhoanMuc.DataTable.Rows)
                        {

                            dr["TaiKhoan2ID"] = cmbTaiKhoanChung.EditValue;
                        }
                    }
                }
                // Column order comes from the interface config of the voucher type with code
                // "PhieuKeToan". Only columns that are still visible get a VisibleIndex, so this
                // loop leaves the columns hidden above alone.
                DataView view = Config.GiaoDienChungTu.Filter(DanhMucLoaiChungTu.Instance.GetByMa("PhieuKeToan").ID);
                foreach (DataRowView row in view)
                {
                    string columnName = (string)row["Column Name"];
                    if (customGridKhoanMuc.gridViewKhoanMuc.Columns[columnName].Visible)
                    {
                        customGridKhoanMuc.gridViewKhoanMuc.Columns[columnName].VisibleIndex = (int)row["ThuTuHienThi"];
                    }
                }
            }
            catch (Exception exc)
            {
                FrmExceptionNotifier.ShowAndLog(exc);
            }
        }
        /// <summary>
        /// Any row change in the item table recomputes the totals.
        /// </summary>
        void DataTable_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            FillTongCong();
            if (e.Action == DataRowAction.Add)
            {
            }
        }

        /// <summary>
        /// The switch is on the column Caption, not ColumnName. Value2 is set equal to Value1, and
        /// Value4 equal to Value3. Those writes fire ColumnChanged again with a caption that
        /// matches no case, so there is no recursion. A DBNull amount makes the decimal cast throw,
        /// and the catch shows the error.
        /// </summary>
        void DataTable_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            try
            {
                DataRow row = e.Row;
                switch (e.Column.Caption)
                {
                    case "Value1":
                        row["Value2"] = 1 * (decimal)row["Value1"];
                        FillTongCong();                        
                        break;
                    case "Value3":
                        row["Value4"] = 1 * (decimal)row["Value3"];
                        FillTongCong();
                        break;
                    
                }
            } 
            catch(Exception exc)
            {
                FrmExceptionNotifier.ShowAndLog(exc);
            }
            
        }
        /// <summary>
        /// Sums Value1 into the NT total and Value2 into the QD total, rounding each amount to a
        /// whole number first. Math.Round uses banker's rounding, so 100.4 and 200.6 give 100 + 201
        /// = 301, and 2.5 gives 2. If any row lacks either account Guid or a decimal Value1, both
        /// totals are blanked at once. An empty table yields 0 and 0.
        /// </summary>
        private void FillTongCong()
        {
            try
            {
                decimal sumNT = 0;
                decimal sumQD = 0;
                // cdtk in each row
                foreach (DataRow row in _ChungTu.DanhSachKhoanMuc.DataTable.Rows)
                {
                    // kiểm tra ràng buộc dữ liệu cbb và tiền
                    if (row["TaiKhoan1ID"] is Guid && row["TaiKhoan2ID"] is Guid && row["Value1"] is decimal)
                    {
                        sumNT += Math.Round((decimal)row["Value1"]);
                        sumQD += Math.Round((decimal)row["Value2"]);
                    }
                    else // Không đảm bảo dữ liệu
                    {
                        txtSoTienNT.EditValue = null;
                        txtSoTienQD.EditValue = null;
                        return;
                    }
                }

                txtSoTienNT.EditValue = sumNT;
                txtSoTienQD.EditValue = sumQD;
            }
            catch (Exception exc)
            {
                FrmExceptionNotifier.ShowAndLog(exc);
            }
        }
        #endregion

        /// <summary>
        /// Returns true or throws a CustomException holding the message for the user. A number
        /// already used in the database by another voucher (the own ID is passed to exclude it) is
        /// silently bumped by one, but only under system-wide numbering.
        /// </summary>
        protected override bool CheckFullInfo()
        {
            if (CheckExistedSoChungTuKhongKemSoMayInDB(this.txtSo.Text, _ChungTu.ChungTuID ))
                if ((Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoToanBoHeThong_KhongCoSoMay) || (Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoToanBoHeThong_CoSoMay))
                    FrmEditRelativeChungTu_ResolveConflictSoChungTu(this.txtSo.Text, true, false); // số ko kèm sổ máy trùng

            if (this.txtSo.Text == "")
            {
                throw new CustomException("Hãy nhập số của chứng từ", ExceptionType.GeneralUserError);
            }
            else if (this.dateNgay.Text == "")
            {
                throw new CustomException("Hãy nhập ngày của chứng từ", ExceptionType.GeneralUserError);
            }
            else if (this.txtSoTienNT.Text.Trim() == "0" || this.txtSoTienQD.Text.Trim() == "")
            {
                // The totals come from FillTongCong, which writes 0 for an empty grid and null for
                // a grid with an incomplete row. This check reports those states as missing items.
                throw new CustomException("Hãy nhập ít nhất một khoản mục", ExceptionType.GeneralUserError);
            }

            // The combo is visible only in the two shared-account modes, so one-debit-one-credit
            // needs no shared account here.
            if ((cmbTaiKhoanChung.Visible) && ((cmbTaiKhoanChung.EditValue == null) || (((Guid)cmbTaiKhoanChung.EditValue) == Guid.Empty)))
            {
                if (this.radio1NoNCo.Checked)
                    throw new CustomException("Phải lựa chọn tài khoản nợ", ExceptionType.GeneralUserError);
                else if (this.radioNNo1Co.Checked)
                    throw new CustomException("Phải lựa chọn tài khoản có", ExceptionType.GeneralUserError);
            }
            if ((cmbTaiKhoanChung.Visible) && ((cmbTaiKhoanChung.EditValue == null) || (((Guid)cmbTaiKhoanChung.EditValue) == Guid.Empty)))
            {
                if (this.radio1NoNCo.Checked)
                    throw new CustomException("Phải lựa chọn tài khoản nợ", ExceptionType.GeneralUserError);
                else if (this.radioNNo1Co.Checked)
                    throw new CustomException("Phải lựa chọn tài khoản có", ExceptionType.GeneralUserError);
            }

            return true;
        }
        /// <summary>
        /// Copies the form into _ChungTu. DinhKhoan is set only while creating or modifying.
        /// SoKhongKemSoMay is the number with its machine-number prefix cut off when it has one,
        /// otherwise the whole text.
        /// </summary>
        protected override void SetChungTuProperties()
        {
            if ((_EditState == EditState.CreatingNew) || (_EditState == EditState.Modifying)) _ChungTu.DinhKhoan = true;

            if (CommonLib.StartWithSoMay(txtSo.Text))
                _ChungTu.SoKhongKemSoMay = CommonLib.CutSoMayWithOutSoChungTu(txtSo.Text);
            else _ChungTu.SoKhongKemSoMay = txtSo.Text;
            _ChungTu.So = this.txtSo.Text;
            _ChungTu.Ngay = new NullableDate(this.dateNgay.DateTime);
            #region Load Data                    
            // The reason text goes into both SoChungTuGoc and DienGiai.
            _ChungTu.SoChungTuGoc = this.txtLyDo.Text;
            _ChungTu.DienGiai = this.txtLyDo.Text;
            // The unboxing casts need the totals to hold decimals, which FillTongCong writes when
            // every row is complete.
            _ChungTu.DataRow["SoTienNT"] = (decimal)this.txtSoTienNT.EditValue;
            _ChungTu.DataRow["SoTienQD"] = (decimal)this.txtSoTienQD.EditValue;
            if(cmbTaiKhoanChung.EditValue is Guid)
                _ChungTu.TaiKhoan1ID = (Guid)cmbTaiKhoanChung.EditValue;
            // Writes the same 1/2/3 codes that Load reads back, with 0 when no style is checked.
            if (this.radio1No1Co.Checked)
                _ChungTu.Value1 = 1;
            else if (this.radio1NoNCo.Checked)
                _ChungTu.Value1 = 2;
            else if (this.radioNNo1Co.Checked)
                _ChungTu.Value1 = 3;
            else
                _ChungTu.Value1 = 0;
            // Writes the shared account onto every item again at object level, so each item
            // carries it whatever its grid value.
            foreach (KhoanMucChungTu e in _ChungTu.DanhSachKhoanMuc)
            {
                if (this.radio1NoNCo.Checked)
                {
                    e.TaiKhoan1ID = (Guid)cmbTaiKhoanChung.EditValue;
                }
                else
                    if (this.radioNNo1Co.Checked)
                    {
                        e.TaiKhoan2ID = (Guid)cmbTaiKhoanChung.EditValue;
                    }
            }
            // Numbers the items 1, 2, 3 and so on in list order, so three items get 1, 2 and 3.
            int ThuTu = 1;
            foreach (KhoanMucChungTu r in _ChungTu.DanhSachKhoanMuc)
            {
                r.ThuTuKhoanMucTrongChungTu = ThuTu++;
            }
            #endregion
        }
    }
}
