/*
 * Edits one bank debit note: Load fills the lookup lists, binds the voucher's line items to
 * customGridKhoanMuc, and then shows either an existing voucher's stored values or a new voucher's
 * defaults; for a copy, it then overwrites those with the source voucher's values. Change handlers
 * on the line-item table and on the currency and rate boxes keep each item's converted amount
 * (Value2 = Value1 × rate) and the two totals in step. For the chosen payee, the checkbox, the
 * payee combo or the Load button fills the invoice grid through the shared search object
 * _DieuKiemTimKiemChungTu. Ticking invoices there writes their numbers into the source-document
 * box and their signed total into the first line item. SetEditState switches the buttons by state
 * and book-closing time, while CheckFullInfo and SetChungTuProperties validate the form and copy
 * it back into _ChungTu.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BasicForms;
using CustomControls;
using GeneralLibs;
using DevExpress.XtraGrid.Columns;

namespace QuanLyQuy
{
    /// <summary>
    /// Relies on inherited state: _ChungTu is the voucher being edited, _EditState the current
    /// state, _IsCopy and _ChungTuGocCopy the copy source, and _DanhSachHoaDonThanhToan with
    /// _DieuKiemTimKiemChungTu the invoice list and its search filter. The virtual members below
    /// let a derived form change the account side and the invoice types.
    /// </summary>
    public class FrmEditGiayBaoNo : FrmEditChungTu
    {
        protected TableLayoutPanel tblPnlGeneral;
        private Panel pnlLeft;
        private DevExpress.XtraEditors.ComboBoxEdit cmbNhomDoiTuong;
        protected Label label17;
        protected DividerPanel.Divider divider1;
        private Label label19;
        private DividerPanel.Divider divider7;
        private Panel pnRight;
        private DevExpress.XtraEditors.TextEdit txtSo;
        private DevExpress.XtraEditors.DateEdit dateNgay;
        protected Label label2;
        private Label label5;
        private Label label1;
        private Label label7;
        private DividerPanel.Divider divider6;
        private DividerPanel.Divider divider4;
        private DividerPanel.Divider divider2;
        private Label lblTyGia;
        private DividerPanel.Divider divider3;
        private DevExpress.XtraEditors.TextEdit txtSoTienQD;
        private DevExpress.XtraEditors.TextEdit txtSoTienNT;
        private DividerPanel.Divider divider5;
        private Label lblQuyDoi;
        private Label label4;
        private DevExpress.XtraEditors.TextEdit txtTyGia;
        /// <summary>
        /// Payee picker. Its EditValue must be a non-empty Guid before the name, reason list, debt
        /// and invoice loading run, and it is saved as DoiTuongNghiepVu1ID.
        /// </summary>
        private MultiSearchDropDown cmbDoiTuong;
        /// <summary>
        /// Bank picker, filled in Load from the bank list and saved as DoiTuongNghiepVu2ID.
        /// </summary>
        private MultiSearchDropDown cmbNganHang;
        private Label label3;
        private Label label20;
        /// <summary>
        /// Account picker saved into the voucher's TaiKhoan1ID. Load limits its list to accounts of
        /// type NgoaiBang, and a new voucher defaults it to the account configured for
        /// TienGuiNganHang.
        /// </summary>
        protected MultiSearchDropDown cmbTaiKhoanCo;
        /// <summary>
        /// Line-item grid bound to _ChungTu.DanhSachKhoanMuc.DataTable; its per-column popup lists
        /// are registered in HtDataForGrid during Load.
        /// </summary>
        private CustomGrid customGridKhoanMuc;
        private MultiSearchDropDown cmbTienTe;
        private DevExpress.XtraEditors.TextEdit txtTenDoiTuong;
        private Label label10;
        private MultiSearchDropDownForReason cmbLyDo;
        /// <summary>
        /// Source-document text. Ticking invoices appends their numbers here as a ", "-separated
        /// list, and SetEditState decides whether the user may type in it.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtSoChungTuGo;
        private Label label9;
        /// <summary>
        /// Invoice grid bound to _DanhSachHoaDonThanhToan.DataTable. Every column except
        /// DaThanhToan is set not editable, and edits to DaThanhToan are what the ColumnChanged
        /// override below reacts to.
        /// </summary>
        protected DevExpress.XtraGrid.GridControl gridControlDsHoaDon;
        protected DevExpress.XtraGrid.Views.Grid.GridView gridViewDsHoaDon;
        private GridColumn colDaThanhToan;
        private GridColumn colSo;
        private GridColumn colNgay;
        private GridColumn colSoTienNT;
        private GridColumn colSoPhieu;
        /// <summary>
        /// When ticked, choosing a payee also reloads that payee's invoices; when unticked, the
        /// invoice grid is emptied instead.
        /// </summary>
        private CheckBox chkLoadDsHoaDon;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        protected DevExpress.XtraEditors.SimpleButton btnLoadPhieu;
        protected Label label6;
        /// <summary>
        /// Report-period picker. Its choice sets dtNgayBatDau and dtNgayKetThuc, and of the loaders
        /// only btnLoadPhieu_Click reads those two dates.
        /// </summary>
        protected DevExpress.XtraEditors.ComboBoxEdit cmbKyBaoCao;
        protected DevExpress.XtraEditors.DateEdit dtNgayKetThuc;
        protected Label label8;
        protected Label label11;
        protected DevExpress.XtraEditors.DateEdit dtNgayBatDau;
        /// <summary>
        /// Display-only box for the payee's debt after offset. It is recomputed each time a payee
        /// is chosen, not when the date changes.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtCongNo;
        private Label label28;
        /// <summary>
        /// IDs of invoices whose tick was changed in this form; the amount sum counts a ticked row
        /// only if its ID is here. Load replaces it with an empty list, and it may hold the same ID
        /// more than once.
        /// </summary>
        private List<Guid> _LstChungTuID = null;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// Opens an existing voucher or a new one. Load treats a ChungTuID of Guid.Empty as new and
        /// gives it a number, a date and default values.
        /// </summary>
        public FrmEditGiayBaoNo(Vouchers.ChungTu chungTu)
        {
            InitializeComponent();
            _ChungTu = chungTu;
        }
        /// <summary>
        /// Opens chungTuNew as a copy of chungTuGocCopy. Load first sets it up as a new voucher,
        /// and CopyChungTu then fills it from the source. DinhKhoan is set so the ledger button
        /// stays visible.
        /// </summary>
        public FrmEditGiayBaoNo(Vouchers.ChungTu chungTuGocCopy, Vouchers.ChungTu chungTuNew)
        {
            InitializeComponent();
            _IsCopy = true;
            _ChungTuGocCopy = chungTuGocCopy;
            _ChungTu = chungTuNew;
            _ChungTu.DinhKhoan = true;
        }
        // What sets the debit note apart from its twin the credit note (FrmEditGiayBaoCo overrides
        // these): the side of the bank account and the on-credit invoices it settles (purchases,
        // less purchase returns).
        protected virtual string BenTaiKhoan { get { return "có"; } }
        /// <summary>
        /// Type code of the invoices this form settles; it goes into the search list and adds to
        /// the ticked total.
        /// </summary>
        protected virtual string MaHoaDon { get { return "HoaDonMuaHang"; } }
        /// <summary>
        /// Type code of the returns; it goes into the search list and is subtracted from the ticked
        /// total.
        /// </summary>
        protected virtual string MaTraLai { get { return "HangMuaTraLai"; } }
        /// <summary>
        /// Narrows the invoice search to the CONGNO purchase payment method. Each invoice loader
        /// calls it before building the query.
        /// </summary>
        protected virtual void SetPhuongThucCongNo() { _DieuKiemTimKiemChungTu.MaPhuongThucThanhToanMuaHang = "CONGNO"; }



        /// <summary>
        /// Sets button states for the given edit state. The state is stored before
        /// base.SetEditState runs, so the checks below see the new value.
        /// </summary>
        protected override void SetEditState(EditState editState)
        {
            // Any exception here, such as a failure to read the closing time, is shown in a
            // message box and leaves the buttons as far as they were set.
            try
            {
                _EditState = editState;
                base.SetEditState(editState);
                // States other than these three keep whatever the base set.
                switch (editState)
                {
                    case EditState.CreatingNew:
                        this.btnSave.Enabled = true;
                        this.btnEdit.Enabled = false;
                        // Save-to-ledger and delete are only enabled when the voucher date is
                        // later than the last book-closing time. A date on or before the closing
                        // time locks the voucher.
                        this.btnSaveLedger.Enabled = this.dateNgay.DateTime > Lists.DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem;
                        this.btnSaveLedger.Text = "&Ghi sổ";
                        // _EditState was set above, so the BoGhi test is false in this case and in
                        // Sua, and true only in the BoGhi case.
                        this.btnDelete.Enabled = this.dateNgay.DateTime > Lists.DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem && _EditState != EditState.SavedInLedger;
                        // An unsaved voucher has nothing to print yet.
                        this.btnPrint.Enabled = false;
                        btnSaveLedger.ImageIndex = 0;
                        // When invoice dates may not be edited, a new or copied voucher keeps the
                        // date that Load set.
                        bool autoDisplay = Config.DuocPhepSuaNgayHoaDon == DuocPhepSuaNgayHoaDonHayKhong.DuocPhep;
                        if (!autoDisplay)
                            this.dateNgay.Properties.ReadOnly = true;
                        // The payee name is filled from the chosen payee or the source voucher,
                        // not typed.
                        this.txtTenDoiTuong.Properties.ReadOnly = true;
                        break;
                    case EditState.Saved:
                        this.btnSave.Enabled = false;
                        this.btnEdit.Enabled = true;
                        // A saved but unposted voucher can be posted or deleted only while its
                        // date is after the closing time.
                        this.btnSaveLedger.Enabled = this.dateNgay.DateTime > Lists.DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem;
                        this.btnSaveLedger.Text = "&Ghi sổ";
                        this.btnDelete.Enabled = this.dateNgay.DateTime > Lists.DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem && _EditState != EditState.SavedInLedger;
                        this.btnPrint.Enabled = true;
                        btnSaveLedger.ImageIndex = 0;
                        break;
                    // A posted voucher cannot be saved or edited; the ledger button becomes
                    // "unpost".
                    case EditState.SavedInLedger:
                        this.btnSave.Enabled = false;
                        this.btnEdit.Enabled = false;
                        // Unposting is also blocked once the voucher date falls on or before the
                        // closing time.
                        this.btnSaveLedger.Enabled = this.dateNgay.DateTime > Lists.DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem;
                        this.btnSaveLedger.Text = "&Bỏ ghi";
                        // Here _EditState equals SavedInLedger, so delete stays disabled whatever
                        // the date.
                        this.btnDelete.Enabled = this.dateNgay.DateTime > Lists.DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem && _EditState != EditState.SavedInLedger;
                        this.btnPrint.Enabled = true;
                        // Image 1 marks the unpost action; the other two states use image 0.
                        btnSaveLedger.ImageIndex = 1;
                        break;
                }

                //Định khoản
                this.btnSaveLedger.Visible = this._ChungTu.DinhKhoan;
                // The source-document text can be edited only for one store-name match, and only
                // by the SupAdmin user or the Admin role. Otherwise it is filled from ticked
                // invoices.
                if (Lists.DanhMucStore.CurrentStore().Ten.ToUpper().Contains("MIREVEX") && (CustomSecurity.User.CurUser.UserName == "SupAdmin" || CustomSecurity.User.CurUser.RoleList.Contains("Admin")))
                    this.txtSoChungTuGo.Properties.ReadOnly = false;
                else
                    this.txtSoChungTuGo.Properties.ReadOnly = true;
                // The debt box is display-only in every state.
                this.txtCongNo.Properties.ReadOnly = true;
            }
            catch (Exception e)
            {
                // The message names the closing-time lookup whatever the actual cause was.
                MessageBox.Show("Lỗi thời lấy thời điểm khóa sổ." + "\n" + e.Message);
            }

        }

        /// <summary>
        /// Applies the money format to the rate box, both total boxes, the debt box and both grids.
        /// Load calls it last, after the data is bound; the invoice loaders reformat only the
        /// invoice grid.
        /// </summary>
        protected override void SetNumberDisplayFormat()
        {
            FormatTextEdit(this.txtTyGia, TextFormatType.Money);
            FormatTextEdit(this.txtSoTienNT, TextFormatType.Money);
            FormatTextEdit(this.txtSoTienQD, TextFormatType.Money);
            FormatTextEdit(this.txtCongNo, TextFormatType.Money);
            FormatNumberInGridView(customGridKhoanMuc.gridViewKhoanMuc);
            FormatNumberInGridView(this.gridViewDsHoaDon);
        }



        /// <summary>
        /// When the configuration selects the alternate layout, this opens that form for the same
        /// voucher and closes this one. Load must then stop.
        /// </summary>
        private bool CheckOpenForm(Vouchers.ChungTu chungTu)
        {
            try
            {
                // Redirects only when the configured layout is 2 and the runtime type is exactly
                // FrmEditGiayBaoNo, so a derived form never redirects.
                if (Config.TypePhieuThuChi == 2 && GetType() == typeof(FrmEditGiayBaoNo))
                {
                    // The other form is built from chungTu alone, so a copy's source voucher and
                    // copy flag are not handed over.
                    FrmEditGiayBaoNo_Type2 activeForm = new FrmEditGiayBaoNo_Type2(chungTu);
                    activeForm.Show();
                    this.Close();
                    return true;
                }
            }
            catch (Exception ex)
            {
                // Exceptions go back to Load, which calls this before its own try, so they are not
                // reported by its notifier.
                throw ex;
            }
            return false;
        }

        /// <summary>
        /// Order matters here: lookup lists first, then the line items and their handlers, then the
        /// control values, whose setters fire those handlers. After that come the edit state and
        /// finally the copy.
        /// </summary>
        private void FrmEditGiayBaoNo_Load(object sender, EventArgs e)
        {
            // In the designer, no data is loaded.
            if (this.DesignMode) return;

            // Return at once if the other form took over, so the closed form is not populated.
            if (CheckOpenForm(_ChungTu)) return;

            try
            {
                bool alreadyOpen = false;
                // Stops loading if the same voucher is already open in another window.
                this.PreventOpenMultiSameChungTuConcurrency(out alreadyOpen);
                if (alreadyOpen)
                    return;


                // Index 19 is the last report period, "Tùy chọn" (custom).
                cmbKyBaoCao.SelectedIndex = 19;

                // A fresh list for each load, so ticks from an earlier voucher are not counted.
                _LstChungTuID = new List<Guid>();
                cmbNhomDoiTuong.Focus();

                // The payee list starts with all partners. The group combo later replaces only its
                // DataSource and keeps these columns.
                this.cmbDoiTuong.DataSource = Lists.DanhMucDoiTuongNghiepVu.GetAll().DataView;
                this.cmbDoiTuong.DisplayColumn = "Ten";
                this.cmbDoiTuong.ValueColumn = "ID";
                this.cmbDoiTuong.AddVisibleColumn("Ma", "Mã");
                this.cmbDoiTuong.AddVisibleColumn("Ten", "Tên");

                // The currency list shows the code, and the value is the currency ID that
                // cmbTienTe_EditValueChanged looks up.
                DataView data = Lists.DanhMucTienTe.GetAll().DataView;
                cmbTienTe.DataSource = data;
                cmbTienTe.DisplayColumn = "Ma";
                cmbTienTe.ValueColumn = "ID";
                cmbTienTe.AddVisibleColumn("Ma", "Mã");
                cmbTienTe.AddVisibleColumn("Ten", "Tên");

                // The account picker shows SoHieu and returns the account ID.
                DataView data2 = Lists.DanhMucTaiKhoan.GetByLoaiTaiKhoan(Lists.LoaiTaiKhoan.NgoaiBang).DataView;
                cmbTaiKhoanCo.DataSource = data2;
                cmbTaiKhoanCo.DisplayColumn = "SoHieu";
                cmbTaiKhoanCo.ValueColumn = "ID";
                cmbTaiKhoanCo.AddVisibleColumn("SoHieu", "Số hiệu");
                cmbTaiKhoanCo.AddVisibleColumn("Ten", "Tên");

                // The bank list comes from the partner list filtered to banks.
                DataView data3 = Lists.DanhMucDoiTuongNghiepVu.GetDanhMucNganHang().DataView;
                cmbNganHang.DataSource = data3;
                cmbNganHang.DisplayColumn = "Ma";
                cmbNganHang.ValueColumn = "ID";
                cmbNganHang.AddVisibleColumn("Ma", "Mã");
                cmbNganHang.AddVisibleColumn("Ten", "Tên");

                // Line items must be loaded before the grid is bound and before the change
                // handlers are attached below.
                this._ChungTu.LoadKhoanMuc();
                this.customGridKhoanMuc.DataSource = this._ChungTu.DanhSachKhoanMuc.DataTable;
                // The column layout comes from the configured voucher layout for this voucher
                // type.
                this.customGridKhoanMuc.FormatColumns(Config.GiaoDienChungTu.Filter(this._ChungTu.LoaiChungTuID));

                // These handlers keep Value2 and the totals in step with edits to line items.
                this._ChungTu.DanhSachKhoanMuc.DataTable.ColumnChanged += new DataColumnChangeEventHandler(DataTable_ColumnChanged);
                this._ChungTu.DanhSachKhoanMuc.DataTable.RowChanged += new DataRowChangeEventHandler(DataTable_RowChanged);

                //Init for grid
                DataForGrid dataForGrid = null;
                dataForGrid = new DataForGrid();
                // The grid lookups offer accounts of type TaiKhoanCapThapNhat, a different list
                // from the header's account picker.
                dataForGrid.DataSource = Lists.DanhMucTaiKhoan.GetByLoaiTaiKhoan(Lists.LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
                dataForGrid.AddVisibleColumn("SoHieu", "Số hiệu");
                dataForGrid.AddVisibleColumn("Ten", "Tên");
                dataForGrid.DisplayColumn = "SoHieu";
                dataForGrid.ValueColumn = "ID";
                // Each credit-account column gets its own DataForGrid over the same account list,
                // so each column's popup settings are separate.
                this.customGridKhoanMuc.HtDataForGrid.Add("TaiKhoan1ID", dataForGrid);

                dataForGrid = new DataForGrid();
                dataForGrid.DataSource = Lists.DanhMucTaiKhoan.GetByLoaiTaiKhoan(Lists.LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
                dataForGrid.AddVisibleColumn("SoHieu", "Số hiệu");
                dataForGrid.AddVisibleColumn("Ten", "Tên");
                dataForGrid.DisplayColumn = "SoHieu";
                dataForGrid.ValueColumn = "ID";
                this.customGridKhoanMuc.HtDataForGrid.Add("TaiKhoan2ID", dataForGrid);

                dataForGrid = new DataForGrid();
                dataForGrid.DataSource = Lists.DanhMucTaiKhoan.GetByLoaiTaiKhoan(Lists.LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
                dataForGrid.AddVisibleColumn("SoHieu", "Số hiệu");
                dataForGrid.AddVisibleColumn("Ten", "Tên");
                dataForGrid.DisplayColumn = "SoHieu";
                dataForGrid.ValueColumn = "ID";
                this.customGridKhoanMuc.HtDataForGrid.Add("TaiKhoan3ID", dataForGrid);

                dataForGrid = new DataForGrid();
                dataForGrid.DataSource = Lists.DanhMucTaiKhoan.GetByLoaiTaiKhoan(Lists.LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
                dataForGrid.AddVisibleColumn("SoHieu", "Số hiệu");
                dataForGrid.AddVisibleColumn("Ten", "Tên");
                dataForGrid.DisplayColumn = "SoHieu";
                dataForGrid.ValueColumn = "ID";
                this.customGridKhoanMuc.HtDataForGrid.Add("TaiKhoan4ID", dataForGrid);

                dataForGrid = new DataForGrid();
                dataForGrid.DataSource = Lists.DanhMucTaiKhoan.GetByLoaiTaiKhoan(Lists.LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
                dataForGrid.AddVisibleColumn("SoHieu", "Số hiệu");
                dataForGrid.AddVisibleColumn("Ten", "Tên");
                dataForGrid.DisplayColumn = "SoHieu";
                dataForGrid.ValueColumn = "ID";
                this.customGridKhoanMuc.HtDataForGrid.Add("TaiKhoan5ID", dataForGrid);

                dataForGrid = new DataForGrid();
                // Grid popups are 500 wide and 297 high, which fits the goods list's three columns
                // of 100, 320 and 80.
                customGridKhoanMuc.PopupHeight = 297;
                customGridKhoanMuc.PopupWidth = 500;
                dataForGrid = new DataForGrid();
                // Only goods in use are offered, with code, name and GiaBia columns; the value
                // stored is the goods ID.
                dataForGrid.DataSource = Lists.DanhMucVatTuHangHoa.GetDanhMucHangHoaDangSuDung().DataView;
                dataForGrid.AddVisibleColumn("Ma", "Mã", 100, 1);
                dataForGrid.AddVisibleColumn("Ten", "Tên", 320, 2);
                dataForGrid.AddVisibleColumn("GiaBia", "Giá bán", 80, 3);
                dataForGrid.DisplayColumn = "Ma";
                dataForGrid.ValueColumn = "ID";
                this.customGridKhoanMuc.HtDataForGrid.Add("VatTuHangHoa1ID", dataForGrid);
                // Setting Checked in code raises no Click, so no invoice load runs here.
                this.chkLoadDsHoaDon.Checked = false;
                // Selecting the first group, "Tất cả", fills the payee list with all business
                // partners.
                this.cmbNhomDoiTuong.SelectedIndex = 0;
                //Gán dữ liệu cho các control
                if (_ChungTu.ChungTuID != Guid.Empty)
                {
                    // Only the date part of the stored value is shown, so a stored time of day is
                    // dropped.
                    this.dateNgay.DateTime = _ChungTu.Ngay.Date;
                    // Setting the currency runs cmbTienTe_EditValueChanged, which puts that
                    // currency's current rate into txtTyGia and into every item's Value3. The
                    // stored rate set below then replaces the box's value.
                    this.cmbTienTe.EditValue = _ChungTu.TienTeID;
                    this.cmbTaiKhoanCo.EditValue = this._ChungTu.TaiKhoan1ID;
                    // Setting the payee runs cmbDoiTuong_EditValueChanged, which fills the name,
                    // reason list and debt. The invoice grid is emptied because the checkbox is
                    // unticked.
                    this.cmbDoiTuong.EditValue = this._ChungTu.DoiTuongNghiepVu1ID;
                    this.cmbNganHang.EditValue = this._ChungTu.DoiTuongNghiepVu2ID;
                    this.txtSo.Text = this._ChungTu.So;
                    try
                    {
                        // Exceptions when setting the reason are swallowed, so a stored text that
                        // cannot be set leaves the reason empty and does not stop the load.
                        this.cmbLyDo.EditValue = _ChungTu.DienGiai;
                    }
                    catch (Exception)
                    {
                    }
                    // Setting the rate runs txtTyGia_TextChanged, which recomputes Value2 and the
                    // totals. The stored totals set next then replace the recomputed ones in the
                    // boxes.
                    this.txtTyGia.EditValue = this._ChungTu.TyGiaThucTe;
                    this.txtSoTienNT.EditValue = this._ChungTu.SoTienNT;
                    this.txtSoTienQD.EditValue = this._ChungTu.SoTienQD;

                    // A posted voucher opens in the BoGhi state; an unposted one opens in Sua.
                    if (_ChungTu.GhiSo)
                        SetEditState(EditState.SavedInLedger);
                    else
                        SetEditState(EditState.Saved);
                }
                else //Tạo số chứng từ tự động
                {
                    // New vouchers default to the accounting currency and the bank-deposit account
                    // set up as "TienGuiNganHang".
                    this.cmbTienTe.EditValue = ((Lists.DoiTuong) Lists.DanhMucTienTe.Instance.GetTienHoachToan()).ID;
                    this.cmbTaiKhoanCo.EditValue =
                        Lists.DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("TienGuiNganHang");

                    // The number comes from the numbering configuration for this voucher type.
                    this.txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(_ChungTu.LoaiChungTuID, false);
                    // The date, including its time of day, is taken from
                    // CommonLib.GetSystemDateTime.
                    this.dateNgay.DateTime = CommonLib.GetSystemDateTime();
                    // CreatingNew is set after the date because the ledger and delete buttons
                    // compare that date with the closing time.
                    SetEditState(EditState.CreatingNew);
                }

                // Copying runs after the defaults, so the source voucher's values overwrite them.
                if (this._IsCopy)
                    CopyChungTu();
                this.SetNumberDisplayFormat();
            }
            catch (Exception ex)
            {
                // A failure anywhere in loading is shown and logged, and the form stays open with
                // whatever was filled by then.
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Handles a duplicate voucher number, only for the voucher itself. A purchase number comes
        /// from outside and is never changed. With showQuestion the user must agree before the
        /// number is raised by 1.
        /// </summary>
        private void FrmEditRelativeChungTu_ResolveConflictSoChungTu(string soChungTu, bool isChungTuGoc,
                                                                     bool showQuestion)
        {
            try
            {
                //Chí xử lý số chứng từ ở chứng từ gốc.Số chứng từ mua hàng là số chứng từ bên ngoài và không được ra đè lên.
                if (isChungTuGoc)
                {
                    // When showQuestion is false, as CheckFullInfo passes it, the number is raised
                    // without asking.
                    if (showQuestion)
                    {
                        if (
                            MessageBox.Show(
                                string.Format(
                                    "Đã có chứng từ số {0} cùng năm tài chính tồn tại trong CSDL.\nBạn có muốn tự động tăng số chứng từ lên 1 đơn vị không?",
                                    soChungTu), "Thông báo", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) ==
                            DialogResult.Yes)
                        {
                            // Only a Yes answer raises the number; No keeps the duplicate number
                            // in the box.
                            this.txtSo.EditValue = CommonLib.TangSoChungTuTuDong(soChungTu, 1);
                        }
                    }
                    else
                    {
                        this.txtSo.EditValue = CommonLib.TangSoChungTuTuDong(soChungTu, 1);
                    }
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Fills the form from the source voucher and adds copies of its line items. Each copy gets
        /// a new sequential ID and this voucher's ChungTuID, so no row is shared with the source.
        /// </summary>
        private void CopyChungTu()
        {
            try
            {
                // The currency is set first: its handler sets the rate box, which the source rate
                // then replaces.
                this.cmbTienTe.EditValue = this._ChungTuGocCopy.TienTeID;
                this.cmbTaiKhoanCo.EditValue = this._ChungTuGocCopy.TaiKhoan1ID;
                // Setting the payee runs its handler, which fills txtTenDoiTuong with the payee's
                // name. The source voucher's performer name then replaces it.
                this.cmbDoiTuong.EditValue = this._ChungTuGocCopy.DoiTuongNghiepVu1ID;
                this.cmbNganHang.EditValue = this._ChungTuGocCopy.DoiTuongNghiepVu2ID;
                this.txtTenDoiTuong.Text = _ChungTuGocCopy.TenNguoiThucHien;
                try
                {
                    // A reason text that cannot be set is skipped without a message, as in Load.
                    this.cmbLyDo.EditValue = _ChungTuGocCopy.DienGiai;
                }
                catch (Exception)
                {
                }
                this.txtTyGia.EditValue = this._ChungTuGocCopy.TyGiaThucTe;
                this.txtSoTienNT.EditValue = this._ChungTuGocCopy.SoTienNT;
                this.txtSoTienQD.EditValue = this._ChungTuGocCopy.SoTienQD;

                // The source's items are loaded into its own list before they are copied.
                this._ChungTuGocCopy.LoadKhoanMuc();
                foreach (Vouchers.KhoanMucChungTu khoanMucChungTu in this._ChungTuGocCopy.DanhSachKhoanMuc)
                {
                    Vouchers.KhoanMucChungTu khoanMucNew = this._ChungTu.DanhSachKhoanMuc.CreateNew();
                    Lists.DanhMucDoiTuong.SaoChepThuocTinh(khoanMucChungTu, khoanMucNew);
                    khoanMucNew.KhoanMucChungTuID = CustomGuid.NewSequentialId();
                    khoanMucNew.ChungTuID = this._ChungTu.ChungTuID;
                    // Each copy goes into this voucher's line-item table, which the grid is
                    // already bound to.
                    this._ChungTu.DanhSachKhoanMuc.Add(khoanMucNew);
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        #region Event Handler

        /// <summary>
        /// The branch is picked by the shown text, so these strings must match the items in the
        /// designer list exactly. An unknown text leaves the payee list unchanged.
        /// </summary>
        private void cmbNhomDoiTuong_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataView dataView = null;

            // An empty text, as before any item is picked, changes nothing.
            if (this.cmbNhomDoiTuong.Text != "")
            {
                switch (this.cmbNhomDoiTuong.Text)
                {
                    case "Tất cả":
                        dataView = Lists.DanhMucDoiTuongNghiepVu.GetAll().DataView;
                        break;
                    case "Phòng ban - đơn vị":
                        dataView = Lists.DanhMucDoiTuongNghiepVu.GetDanhMucPhongBan().DataView;
                        break;
                    case "Nhân viên":
                        dataView = Lists.DanhMucDoiTuongNghiepVu.GetDanhMucNhanVien().DataView;
                        break;
                    case "Nhà cung cấp":
                        dataView = Lists.DanhMucDoiTuongNghiepVu.GetDanhMucNhaCungCap().DataView;
                        break;
                    case "Khách hàng":
                        dataView = Lists.DanhMucDoiTuongNghiepVu.GetDanhMucKhachHang().DataView;
                        break;
                    case "Ngân hàng":
                        dataView = Lists.DanhMucDoiTuongNghiepVu.GetDanhMucNganHang().DataView;
                        break;
                }

                if (dataView != null)
                {
                    // Only the data changes; the display and value columns set in Load stay as
                    // they are.
                    this.cmbDoiTuong.DataSource = dataView;
                }
            }
        }

        /// <summary>
        /// For one store-name match, users other than SupAdmin and Admin may move a new or copied
        /// voucher's date back at most 2 days, and no more than 1 day past the current time.
        /// Otherwise the change is cancelled.
        /// </summary>
        private void dateNgay_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            // Any exception in these checks is swallowed, so the new date is then accepted.
            try
            {
                // Applies only for the store-name match and only to users who are neither SupAdmin
                // nor in the Admin role.
                if (Lists.DanhMucStore.CurrentStore().Ten.ToUpper().Contains("MIREVEX") && CustomSecurity.User.CurUser.UserName != "SupAdmin" && !CustomSecurity.User.CurUser.RoleList.Contains("Admin"))
                {
                    if (_EditState == EditState.CreatingNew)
                    {
                        DateTime oldDate = new DateTime();
                        DateTime newDate = new DateTime();
                        try
                        {
                            // Both values are parsed as "dd/MM/yyyy HH:mm:ss" text; if that fails
                            // they are taken directly as dates.
                            oldDate = DateTime.ParseExact(e.OldValue.ToString(), "dd/MM/yyyy HH:mm:ss", null);
                            newDate = DateTime.ParseExact(e.NewValue.ToString(), "dd/MM/yyyy HH:mm:ss", null);
                        }
                        catch (Exception)
                        {
                            oldDate = Convert.ToDateTime(e.OldValue);
                            newDate = Convert.ToDateTime(e.NewValue);
                        }

                        TimeSpan oldDateThanNewDate2 = oldDate - newDate;

                        // For example, going from the 10th to the 7th is 3 days and is refused;
                        // going to the 8th is 2 days and is allowed.
                        if (oldDateThanNewDate2.TotalDays > 2)
                        {
                            // Days is the whole-day part, so 3.5 days shows as 3.
                            MessageBox.Show(string.Format(@"Không được sửa lùi về quá 2 ngày so với ngày cũ. HIện bạn đã sửa quá {0} ngày", oldDateThanNewDate2.Days));
                            e.Cancel = true;
                        }

                        // Negative when the new date is after now. With now on the 10th at 09:00,
                        // a new date of the 11th at 10:00 gives about -1.04 days and is refused,
                        // while the 11th at 08:00 gives about -0.96 and passes.
                        TimeSpan newDateThanCurrentDate = CommonLib.GetSystemDateTime() - newDate;
                        if (newDateThanCurrentDate.TotalDays < -1)
                        {
                            MessageBox.Show(string.Format(@"Không được điền ngày vượt quá ngày hiện tại"));
                            e.Cancel = true;
                        }
                        if (CustomSecurity.User.CurUser.UserName != "SupAdmin")
                        {
                            // A date change is written to the usage log only in the copy state.
                            if (_EditState == EditState.CreatingNew)
                            {
                                // Logged after both checks, so the entry is written even when
                                // e.Cancel was set above. The number shown is the one held by
                                // _ChungTu, not the box's text.
                                Lists.NhatKySuDung.Insert2DB("Sửa",
                                                             string.Format("ngày chứng từ {0} từ {1} thành {2}",
                                                                           _ChungTu.So, oldDate, newDate));
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Selecting a payee fills the name, the reason list built from that payee's past comments,
        /// and the debt after offset as of the voucher date. When the checkbox is ticked, it also
        /// reloads that payee's unpaid purchase invoices and returns.
        /// </summary>
        private void cmbDoiTuong_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Null, non-Guid and empty values are ignored, so clearing the payee keeps the
                // earlier details.
                if (this.cmbDoiTuong.EditValue == null || !(this.cmbDoiTuong.EditValue is Guid) || (Guid)this.cmbDoiTuong.EditValue == Guid.Empty)
                    return;
                // Looks up the full partner record for the name and ID used below.
                Lists.DoiTuongNghiepVu doiTuongNghiepVu = (Lists.DanhMucDoiTuongNghiepVu.Instance.GetByID((Guid)this.cmbDoiTuong.EditValue));
                this.txtTenDoiTuong.Text = doiTuongNghiepVu.Ten;

                //Lời bình giảng hòa
                DataView dvLyDo = _ChungTu.GetListCommentByDoiTuongNghiepVuID((Guid)this.cmbDoiTuong.EditValue).DefaultView;
                // Display and value are both DienGiai, so the reason's EditValue is the text
                // itself, which is why Load and CopyChungTu set it from DienGiai.
                this.cmbLyDo.DataSource = dvLyDo;
                this.cmbLyDo.DisplayColumn = "DienGiai";
                this.cmbLyDo.ValueColumn = "DienGiai";
                this.cmbLyDo.AddVisibleColumn("DienGiai", "Diễn giải (lý do)");

                // The balance is worked out as of the date in dateNgay at the moment the payee is
                // chosen.
                var congNo = Lists.SoDuTheoDoiTuong.CalculatorCongNoSauBuTru(dateNgay.DateTime, doiTuongNghiepVu.ID);
                this.txtCongNo.EditValue = congNo;

                if(chkLoadDsHoaDon.Checked)
                {
                    BasicForms.FrmProgressBar.StartShowProgress("Đang tải danh sách hóa đơn");
                    _DanhSachHoaDonThanhToan.DataTable.Clear();
                    // Both type codes go in as one comma-separated list, so invoices and returns
                    // come back together.
                    _DieuKiemTimKiemChungTu.ListLoaiChungTu = MaHoaDon + ", " + MaTraLai;
                    _DieuKiemTimKiemChungTu.DoiTuongNghiepVu = doiTuongNghiepVu;
                    SetPhuongThucCongNo();
                    _DieuKiemTimKiemChungTu.ASC = false;
                    // The query takes at most 1000 rows, page 1, newest first. Text1 is filled
                    // with the number of the first dependent voucher and shown as "Số phiếu".
                    _DanhSachHoaDonThanhToan.LoadFromDB(_DieuKiemTimKiemChungTu.BuildSqlStatement(1000, 1));
                    foreach (Vouchers.ChungTu chungTu in _DanhSachHoaDonThanhToan)
                    {
                        // Dependent vouchers are loaded separately for each invoice row.
                        chungTu.LoadDanhSachChungTuPhuThuoc();
                        if (chungTu.DanhSachChungTuPhuThuoc.Count > 0)
                        {
                            // Only the first dependent voucher's number is shown; any others are
                            // ignored.
                            Vouchers.ChungTu chungTuBanHang = chungTu.DanhSachChungTuPhuThuoc[0];
                            chungTu.Text1 = chungTuBanHang.So;
                        }
                    }
                    // AcceptChanges after filling Text1 leaves the rows unchanged, so only later
                    // ticks count as edits.
                    _DanhSachHoaDonThanhToan.DataTable.AcceptChanges();
                    gridControlDsHoaDon.DataSource = _DanhSachHoaDonThanhToan.DataTable;
                }
                else
                {
                    // Unticked: the grid is emptied and bound again, so earlier ticks disappear
                    // from view.
                    _DanhSachHoaDonThanhToan.DataTable.Clear();
                    gridControlDsHoaDon.DataSource = _DanhSachHoaDonThanhToan.DataTable;
                }
                FormatNumberInGridView(this.gridViewDsHoaDon);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                // The progress form is closed in finally, so it also closes when loading fails or
                // returns early.
                BasicForms.FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Uses Click rather than CheckedChanged, so setting Checked in code during Load does not
        /// trigger a load.
        /// </summary>
        private void chkLoadDsHoaDon_Click(object sender, EventArgs e)
        {
            try
            {
                // Without a payee nothing loads, although the tick itself still changes.
                if (this.cmbDoiTuong.EditValue == null || !(this.cmbDoiTuong.EditValue is Guid) || (Guid)this.cmbDoiTuong.EditValue == Guid.Empty)
                    return;
                Lists.DoiTuongNghiepVu doiTuongNghiepVu = (Lists.DanhMucDoiTuongNghiepVu.Instance.GetByID((Guid)this.cmbDoiTuong.EditValue));
                // In a Click handler, Checked already holds the new state.
                if (chkLoadDsHoaDon.Checked)
                {
                    BasicForms.FrmProgressBar.StartShowProgress("Đang tải danh sách hóa đơn");
                    _DanhSachHoaDonThanhToan.DataTable.Clear();
                    _DieuKiemTimKiemChungTu.ListLoaiChungTu = MaHoaDon + ", " + MaTraLai;
                    _DieuKiemTimKiemChungTu.DoiTuongNghiepVu = doiTuongNghiepVu;
                    SetPhuongThucCongNo();

                    // For stores whose name contains this match, the invoice list starts one year
                    // before now.
                    if (Lists.DanhMucStore.Instance.StoreNameUpper().Contains("MIREVEXNH"))
                        _DieuKiemTimKiemChungTu.TuNgay = new NullableDate(DateTime.Now.AddYears(-1));
                    _DieuKiemTimKiemChungTu.ASC = false;
                    // At most 1000 invoices, first page.
                    _DanhSachHoaDonThanhToan.LoadFromDB(_DieuKiemTimKiemChungTu.BuildSqlStatement(1000, 1));
                    foreach (Vouchers.ChungTu chungTu in _DanhSachHoaDonThanhToan)
                    {
                        chungTu.LoadDanhSachChungTuPhuThuoc();
                        if (chungTu.DanhSachChungTuPhuThuoc.Count > 0)
                        {
                            Vouchers.ChungTu chungTuBanHang = chungTu.DanhSachChungTuPhuThuoc[0];
                            chungTu.Text1 = chungTuBanHang.So;
                        }
                    }
                    _DanhSachHoaDonThanhToan.DataTable.AcceptChanges();
                    gridControlDsHoaDon.DataSource = _DanhSachHoaDonThanhToan.DataTable;
                }
                else
                {
                    _DanhSachHoaDonThanhToan.DataTable.Clear();
                    gridControlDsHoaDon.DataSource = _DanhSachHoaDonThanhToan.DataTable;
                }
                FormatNumberInGridView(this.gridViewDsHoaDon);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                BasicForms.FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Runs on every currency change, including the ones Load and CopyChungTu make in code.
        /// </summary>
        private void cmbTienTe_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Choosing the accounting currency hides the rate, the converted total and the
                // Value2 and Value3 columns, because converted amounts equal the entered ones
                // there.
                Lists.TienTe tienTe = Lists.DanhMucTienTe.Instance.GetByID((Guid)this.cmbTienTe.EditValue);
                // Setting the rate box runs txtTyGia_TextChanged, so Value2 and the totals are
                // recomputed with the new rate.
                this.txtTyGia.EditValue = tienTe.TyGia;
                this.txtTyGia.Visible = !tienTe.LaTienHoachToan;
                this.lblTyGia.Visible = !tienTe.LaTienHoachToan;
                this.lblQuyDoi.Visible = !tienTe.LaTienHoachToan;
                this.txtSoTienQD.Visible = !tienTe.LaTienHoachToan;

                this.customGridKhoanMuc.gridViewKhoanMuc.Columns["Value2"].Visible = !tienTe.LaTienHoachToan;
                this.customGridKhoanMuc.gridViewKhoanMuc.Columns["Value3"].Visible = !tienTe.LaTienHoachToan;
                //Nếu tiền hoạch toán cột tiền đổi tên thành "Số tiền"
                if (tienTe.LaTienHoachToan)
                {
                    this.customGridKhoanMuc.gridViewKhoanMuc.Columns["Value1"].Caption = "Số tiền";
                }
                else
                {
                    this.customGridKhoanMuc.gridViewKhoanMuc.Columns["Value1"].Caption = "Số tiền " + tienTe.Ma;
                }

                // Every line item takes the new currency's rate, replacing any rate it held
                // before.
                foreach (DataRow dataRow in this._ChungTu.DanhSachKhoanMuc.DataTable.Rows)
                    dataRow["Value3"] = tienTe.TyGia;
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Wired to the rate box's EditValueChanged, so it also runs when code sets the rate.
        /// </summary>
        private void txtTyGia_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // An empty rate box is skipped because the unboxing cast below needs a decimal
                // EditValue.
                if (this.txtTyGia.Text != "" && this.customGridKhoanMuc.DataSource is DataTable)
                {
                    // The masked box is expected to hold a decimal; the cast throws for any other
                    // type, and the catch reports it.
                    decimal tyGia = (decimal)this.txtTyGia.EditValue;
                    // The grid's table is the same line-item table bound in Load.
                    foreach (DataRow dataRow in ((DataTable)this.customGridKhoanMuc.DataSource).Rows)
                    {
                        // Value2 is the converted amount, Value1 times the rate. For example, 100
                        // at a rate of 23,000 gives 2,300,000. Rows with no Value1 are left as
                        // they are.
                        if (dataRow["Value1"] != DBNull.Value)
                            dataRow["Value2"] = tyGia * (decimal)dataRow["Value1"];
                    }

                    // Totals are refreshed once after the loop, on top of the refresh each changed
                    // row triggers through DataTable_RowChanged.
                    FillTongCong();

                    // The same table as above, read through _ChungTu.
                    foreach (DataRow dataRow in _ChungTu.DanhSachKhoanMuc.DataTable.Rows)
                    {
                        // Only rows with no Value3 take the new rate. Rows that already hold a
                        // rate keep it here, while a currency change overwrites all of them.
                        if (dataRow["Value3"] == DBNull.Value)
                        {
                            dataRow["Value3"] = tyGia;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Any row change, including an add or a delete, refreshes the totals.
        /// </summary>
        void DataTable_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            // Runs once for each changed row, so a loop that sets many cells refreshes the totals
            // many times.
            FillTongCong();
        }

        /// <summary>
        /// Runs on each cell change in the line-item table, including changes made in code.
        /// </summary>
        void DataTable_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            switch (e.Column.Caption)
            {
                // The switch tests the column Caption, not its name. A change to Value1 recomputes
                // Value2 only when a currency Guid is chosen, because the rate is read from
                // txtTyGia.
                case "Value1":
                    // Without a currency Guid, Value2 is left as it was.
                    if (this.cmbTienTe.EditValue is Guid)
                    {
                        // Writing Value2 inside this handler raises ColumnChanged again for
                        // Value2, which matches no case and ends there.
                        decimal tyGia = (decimal)this.txtTyGia.EditValue;
                        e.Row["Value2"] = (decimal)e.Row["Value1"] * tyGia;
                        FillTongCong();
                    }
                    break;
                // A new or cleared credit account changes which rows FillTongCong counts.
                case "TaiKhoan1ID":
                    FillTongCong();
                    break;
            }
        }

        /// <summary>
        /// Runs when a cell in the unpaid-invoice grid changes. Only the DaThanhToan column drives
        /// the source-document text and the line-item amount.
        /// </summary>
        protected override void DataTableDanhSachHoaDonThanhToan_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            DataRow dr = e.Row;
            try
            {

                // Only DaThanhToan changes are handled; changes to other columns only reformat the
                // grid.
                if (e.Column.ToString() == "DaThanhToan")
                {
                    // Rows whose tick or number is DBNull skip the text and list updates, but the
                    // total is still rebuilt below.
                    if (dr != null && dr["DaThanhToan"] is bool && dr["So"] is string)
                    {
                        // The ID is added on every change to the tick, ticked or not. Unticking
                        // then removes one occurrence, and the sum below only counts rows still in
                        // the list.
                        _LstChungTuID.Add((Guid) dr["ChungTuID"]);

                        if ((bool) dr["DaThanhToan"])
                        {
                            // The invoice number is appended to the source-document text once,
                            // with ", " as separator. The Contains test means a number that is a
                            // substring of one already listed is not appended.
                            if (!txtSoChungTuGo.Text.Contains(dr["So"].ToString()))
                            {
                                // Example: an empty text plus HD01 gives "HD01, ", and HD02 then
                                // gives "HD01, HD02, ".
                                if (txtSoChungTuGo.Text.EndsWith(", ") || txtSoChungTuGo.Text.Trim() == "")
                                {
                                    txtSoChungTuGo.Text += dr["So"] + ", ";
                                }
                                else if (txtSoChungTuGo.Text.Trim() != "")
                                {
                                    // A text typed without a trailing separator, such as "X",
                                    // becomes "X, HD01, ".
                                    txtSoChungTuGo.Text += ", " + dr["So"] + ", ";
                                }
                            }
                        }
                        else
                        {
                            // List.Remove drops the first matching entry, one of the copies the
                            // Add above put in.
                            if (_LstChungTuID.Contains((Guid) dr["ChungTuID"]))
                                _LstChungTuID.Remove((Guid) dr["ChungTuID"]);
                            if (txtSoChungTuGo.Text.Contains(dr["So"].ToString()))
                            {
                                // The number is removed first with its trailing separator, then on
                                // its own, so a last entry without ", " is also cleared.
                                txtSoChungTuGo.Text = txtSoChungTuGo.Text.Replace(dr["So"] + ", ", "");
                                txtSoChungTuGo.Text = txtSoChungTuGo.Text.Replace(dr["So"].ToString(), "");
                            }
                        }
                    }

                    // The amount fill is the signed sum over rows that are ticked and also in
                    // _LstChungTuID: purchase invoices add their SoTienNT and purchase returns
                    // subtract it. For example, invoices of 5,000,000 and 3,000,000 with a
                    // 1,000,000 return ticked give 7,000,000.
                    decimal conNo = 0;
                    // The total is rebuilt from all rows on every tick change, not adjusted by the
                    // changed row alone.
                    foreach (DataRow row in _DanhSachHoaDonThanhToan.DataTable.Rows)
                    {
                        if (row["DaThanhToan"] is bool && (bool) row["DaThanhToan"] &&
                            _LstChungTuID.Contains((Guid) row["ChungTuID"]))
                        {
                            Lists.LoaiChungTu loaiChungTu =
                                Lists.DanhMucLoaiChungTu.Instance.GetByID((Guid) row["LoaiChungTuID"]);
                            // Rows of any other voucher type add nothing.
                            if (loaiChungTu.Ma == MaHoaDon)
                                conNo += Convert.ToDecimal(row["SoTienNT"].ToString());
                            else if (loaiChungTu.Ma == MaTraLai)
                                conNo -= Convert.ToDecimal(row["SoTienNT"].ToString());
                        }
                    }

                    // The total goes into Value1 of the first line item, or into a new line item
                    // if there are none. Setting Value1 raises DataTable_ColumnChanged, which
                    // recomputes Value2 and the totals.
                    if (this._ChungTu.DanhSachKhoanMuc.DataTable.Rows.Count <= 0)
                    {
                        // With no line items, a new item is created so the amount has a row to go
                        // into.
                        Vouchers.KhoanMucChungTu khoanMuc = this._ChungTu.DanhSachKhoanMuc.CreateNew();
                        this._ChungTu.DanhSachKhoanMuc.Add(khoanMuc);
                        khoanMuc.Value1 = conNo;
                    }
                    else
                        this._ChungTu.DanhSachKhoanMuc.DataTable.Rows[0]["Value1"] = conNo;
                }

                // The invoice grid is reformatted after every column change, handled or not.
                FormatNumberInGridView(this.gridViewDsHoaDon);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Recomputes the foreign-currency and converted totals from the line items. The base
        /// retail, payment and cost totals are reset to zero because this form does not use them.
        /// </summary>
        protected override void FillTongCong()
        {
            decimal soTienNT = 0;
            decimal soTienQD = 0;
            this._TongTienBanLe = 0;
            this._TongTienThanhToan = 0;
            this._TongTienVon = 0;

            // Rows without a credit account are skipped entirely, whatever their amounts.
            foreach (DataRow dataRow in this._ChungTu.DanhSachKhoanMuc.DataTable.Rows)
            {
                if (dataRow["TaiKhoan1ID"] != DBNull.Value)
                {
                    // Only rows with a credit account and a positive decimal Value1 count towards
                    // the totals. Each amount is rounded to a whole number before it is added, so
                    // 1,250.6 counts as 1,251.
                    if (dataRow["Value1"] is decimal && (decimal)dataRow["Value1"] > 0)
                    {
                        // Math.Round rounds halves to even here, so 1,250.5 counts as 1,250 and
                        // 1,251.5 as 1,252.
                        soTienNT += Math.Round((decimal)dataRow["Value1"]);
                        soTienQD += Math.Round((decimal)dataRow["Value2"]);
                    }
                }
            }

            // This only fills the boxes; _ChungTu takes the totals from them in
            // SetChungTuProperties.
            this.txtSoTienNT.EditValue = soTienNT;
            this.txtSoTienQD.EditValue = soTienQD;
        }

        /// <summary>
        /// Checks required fields in order and throws a business exception at the first one
        /// missing. A duplicate number is raised by 1 without asking, but only for the
        /// automatic-per-year and manual numbering modes.
        /// </summary>
        protected override bool CheckFullInfo()
        {
            // A clash is resolved before the empty-number test by writing the raised number into
            // txtSo, so the checks below see the new number.
            if (CheckExistedSoChungTuKhongKemSoMayInDB(this.txtSo.Text, this._ChungTu.ChungTuID) &&
                (Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoToanBoHeThong_KhongCoSoMay ||
                 Config.CachSinhSoChungTu == CachSinhSoChungTu.FixTrongCode))
                FrmEditRelativeChungTu_ResolveConflictSoChungTu(this.txtSo.Text, true, false);

            if (this.txtSo.Text == "")
            {
                throw new CustomException("Hãy nhập số của hóa đơn", ExceptionType.GeneralUserError);
            }
            if (this.dateNgay.Text == "")
            {
                throw new CustomException("Hãy nhập ngày của hóa đơn", ExceptionType.GeneralUserError);
            }
            // The payee must be a non-empty Guid.
            if (!(this.cmbDoiTuong.EditValue is Guid) || (Guid)this.cmbDoiTuong.EditValue == Guid.Empty)
            {
                throw new CustomException("Hãy chọn đối tượng thu", ExceptionType.GeneralUserError);
            }
            // The bank and account checks test only for null.
            if (this.cmbNganHang.EditValue == null)
            {
                throw new CustomException("Hãy chọn ngân hàng", ExceptionType.GeneralUserError);
            }
            if (this.cmbTaiKhoanCo.EditValue == null)
            {
                throw new CustomException("Hãy chọn tài khoản " + BenTaiKhoan, ExceptionType.GeneralUserError);
            }
            if (!(this.cmbTienTe.EditValue is Guid) || (Guid)this.cmbTienTe.EditValue == Guid.Empty)
            {
                throw new CustomException("Hãy chọn tiền tệ", ExceptionType.GeneralUserError);
            }
            // The line-item test compares the shown text with "0" and with "". Any other rendering
            // of zero would pass.
            if (this.txtSoTienNT.Text == "0" || this.txtSoTienQD.Text == "")
            {
                throw new CustomException("Hãy nhập ít nhất một khoản mục", ExceptionType.GeneralUserError);
            }
            // Every failed check throws, so true is the only value returned.
            return true;
        }

        /// <summary>
        /// Copies the form into the voucher. A new or copied voucher is always marked as posting
        /// entries.
        /// </summary>
        protected override void SetChungTuProperties()
        {
            // The base runs first, and the assignments below come after it, so they win for any
            // field both set.
            base.SetChungTuProperties();
            // Only new or copied vouchers are forced to DinhKhoan; an existing voucher keeps its
            // flag.
            if (this._EditState == EditState.CreatingNew)
                this._ChungTu.DinhKhoan = true;

            // SoKhongKemSoMay holds the number without its machine prefix, when txtSo starts with
            // one.
            if (CommonLib.StartWithSoMay(this.txtSo.Text))
                this._ChungTu.SoKhongKemSoMay = CommonLib.CutSoMayWithOutSoChungTu(this.txtSo.Text);
            else
                this._ChungTu.SoKhongKemSoMay = this.txtSo.Text;

            this._ChungTu.So = this.txtSo.Text;
            this._ChungTu.Ngay = new NullableDate(this.dateNgay.DateTime);
            // These casts expect CheckFullInfo to have passed: a non-Guid payee, bank or currency,
            // or a non-decimal rate or total, throws.
            this._ChungTu.DoiTuongNghiepVu1ID = (Guid)(this.cmbDoiTuong.EditValue);
            this._ChungTu.DoiTuongNghiepVu2ID = (Guid)(this.cmbNganHang.EditValue);
            this._ChungTu.TenNguoiThucHien = txtTenDoiTuong.Text;
            // The reason is saved from the combo's Text, so typed text that is not in the list is
            // kept.
            this._ChungTu.DienGiai = cmbLyDo.Text;
            // The account goes into the row as the raw EditValue, not through a typed property.
            this._ChungTu.DataRow["TaiKhoan1ID"] = this.cmbTaiKhoanCo.EditValue;
            this._ChungTu.TienTeID = (Guid)(this.cmbTienTe.EditValue);
            this._ChungTu.TyGiaThucTe = (decimal)(this.txtTyGia.EditValue);
            this._ChungTu.DataRow["SoTienNT"] = (decimal)this.txtSoTienNT.EditValue;
            this._ChungTu.DataRow["SoTienQD"] = (decimal)this.txtSoTienQD.EditValue;

            // Line items are numbered from 1 in list order. TaiKhoan2ID ends up as the credit
            // account of the last item.
            int i = 1;
            foreach (Vouchers.KhoanMucChungTu khoanMucChungTu in this._ChungTu.DanhSachKhoanMuc)
            {
                khoanMucChungTu.ThuTuKhoanMucTrongChungTu = i++;
                _ChungTu.TaiKhoan2ID = khoanMucChungTu.TaiKhoan1ID;
            }
        }

        /// <summary>
        /// A deleted line item is logged first, then removed from the database straight away,
        /// separate from saving the voucher.
        /// </summary>
        private void customGridKhoanMuc_XoaKhoanMuc(object sender, DataRow row)
        {
            try
            {
                // Logged before the delete, while the row's values can still be read; the voucher
                // type code is passed along with the number.
                this.LogXoaKhoanMuc(row, this.txtSo.Text, "", Lists.DanhMucLoaiChungTu.Instance.GetByID(this._ChungTu.LoaiChungTuID).Ma);
                // The item leaves the database at once, even if the voucher is never saved
                // afterwards.
                this._ChungTu.DanhSachKhoanMuc.DeleteSingleKhoanMucFromDB(row);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        #endregion

        private void cmbKyBaoCao_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Fills the start and end pickers from the chosen period's text; Load selects
                // index 19 at startup.
                BasicForms.FrmThamSoBaoCao.ThietLapKhoangThoiGianBaoCao(this.cmbKyBaoCao.Text, this.cmbKyBaoCao, dtNgayBatDau, dtNgayKetThuc);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Reloads unpaid purchase invoices for the chosen payee within the start and end dates
        /// shown. The checkbox is not consulted.
        /// </summary>
        private void btnLoadPhieu_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.cmbDoiTuong.EditValue == null || !(this.cmbDoiTuong.EditValue is Guid) || (Guid)this.cmbDoiTuong.EditValue == Guid.Empty)
                    return;
                Lists.DoiTuongNghiepVu doiTuongNghiepVu = (Lists.DanhMucDoiTuongNghiepVu.Instance.GetByID((Guid)this.cmbDoiTuong.EditValue));
                BasicForms.FrmProgressBar.StartShowProgress("Đang tải danh sách hóa đơn");
                _DanhSachHoaDonThanhToan.DataTable.Clear();
                _DieuKiemTimKiemChungTu.ListLoaiChungTu = MaHoaDon + ", " + MaTraLai;
                _DieuKiemTimKiemChungTu.DoiTuongNghiepVu = doiTuongNghiepVu;
                SetPhuongThucCongNo();
                // Unlike the other loaders, this one sets both start and end dates from the
                // pickers, and they stay in the shared filter for later loads.
                _DieuKiemTimKiemChungTu.TuNgay = new NullableDate(dtNgayBatDau.DateTime);
                _DieuKiemTimKiemChungTu.DenNgay = new NullableDate(dtNgayKetThuc.DateTime);
                _DieuKiemTimKiemChungTu.ASC = false;
                // At most 1000 invoices, first page, newest first.
                _DanhSachHoaDonThanhToan.LoadFromDB(_DieuKiemTimKiemChungTu.BuildSqlStatement(1000, 1));
                foreach (Vouchers.ChungTu chungTu in _DanhSachHoaDonThanhToan)
                {
                    chungTu.LoadDanhSachChungTuPhuThuoc();
                    if (chungTu.DanhSachChungTuPhuThuoc.Count > 0)
                    {
                        Vouchers.ChungTu chungTuBanHang = chungTu.DanhSachChungTuPhuThuoc[0];
                        chungTu.Text1 = chungTuBanHang.So;
                    }
                }
                _DanhSachHoaDonThanhToan.DataTable.AcceptChanges();
                gridControlDsHoaDon.DataSource = _DanhSachHoaDonThanhToan.DataTable;
                // Only the invoice grid is reformatted after loading.
                FormatNumberInGridView(this.gridViewDsHoaDon);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                BasicForms.FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer components, if any, before the base form is disposed.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds the layout and wires the handlers used above. The payee, currency and rate boxes
        /// use EditValueChanged, the date uses EditValueChanging, the two combos use
        /// SelectedIndexChanged, and the checkbox and Load button use Click. The grid uses
        /// XoaKhoanMuc and the form uses Load. The group and period item lists set here must keep
        /// the texts and order the code depends on, such as "Tất cả" first and "Tùy chọn" at index
        /// 19.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEditGiayBaoNo));
            this.tblPnlGeneral = new TableLayoutPanel();
            this.pnlLeft = new Panel();
            this.txtSoChungTuGo = new DevExpress.XtraEditors.TextEdit();
            this.label9 = new Label();
            this.cmbLyDo = new MultiSearchDropDownForReason();
            this.txtTenDoiTuong = new DevExpress.XtraEditors.TextEdit();
            this.label10 = new Label();
            this.cmbDoiTuong = new MultiSearchDropDown();
            this.cmbNganHang = new MultiSearchDropDown();
            this.label3 = new Label();
            this.label20 = new Label();
            this.cmbNhomDoiTuong = new DevExpress.XtraEditors.ComboBoxEdit();
            this.label17 = new Label();
            this.divider1 = new DividerPanel.Divider();
            this.label19 = new Label();
            this.divider7 = new DividerPanel.Divider();
            this.pnRight = new Panel();
            this.cmbTienTe = new MultiSearchDropDown();
            this.txtTyGia = new DevExpress.XtraEditors.TextEdit();
            this.cmbTaiKhoanCo = new MultiSearchDropDown();
            this.txtSo = new DevExpress.XtraEditors.TextEdit();
            this.dateNgay = new DevExpress.XtraEditors.DateEdit();
            this.label2 = new Label();
            this.label5 = new Label();
            this.label1 = new Label();
            this.label7 = new Label();
            this.divider6 = new DividerPanel.Divider();
            this.divider4 = new DividerPanel.Divider();
            this.divider2 = new DividerPanel.Divider();
            this.lblTyGia = new Label();
            this.divider3 = new DividerPanel.Divider();
            this.txtSoTienQD = new DevExpress.XtraEditors.TextEdit();
            this.txtSoTienNT = new DevExpress.XtraEditors.TextEdit();
            this.divider5 = new DividerPanel.Divider();
            this.lblQuyDoi = new Label();
            this.label4 = new Label();
            this.customGridKhoanMuc = new CustomGrid();
            this.gridControlDsHoaDon = new DevExpress.XtraGrid.GridControl();
            this.gridViewDsHoaDon = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colDaThanhToan = new GridColumn();
            this.colSo = new GridColumn();
            this.colNgay = new GridColumn();
            this.colSoTienNT = new GridColumn();
            this.colSoPhieu = new GridColumn();
            this.chkLoadDsHoaDon = new CheckBox();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.btnLoadPhieu = new DevExpress.XtraEditors.SimpleButton();
            this.label6 = new Label();
            this.cmbKyBaoCao = new DevExpress.XtraEditors.ComboBoxEdit();
            this.dtNgayKetThuc = new DevExpress.XtraEditors.DateEdit();
            this.label8 = new Label();
            this.label11 = new Label();
            this.dtNgayBatDau = new DevExpress.XtraEditors.DateEdit();
            this.txtCongNo = new DevExpress.XtraEditors.TextEdit();
            this.label28 = new Label();
            this.tblPnlGeneral.SuspendLayout();
            this.pnlLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoChungTuGo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTenDoiTuong.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbNhomDoiTuong.Properties)).BeginInit();
            this.pnRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTyGia.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateNgay.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateNgay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoTienQD.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoTienNT.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlDsHoaDon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewDsHoaDon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbKyBaoCao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayKetThuc.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayKetThuc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayBatDau.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayBatDau.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCongNo.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // divBottom
            // 
            this.divBottom.Location = new Point(-3, 562);
            this.divBottom.Size = new Size(1095, 15);
            // 
            // lblTitle
            // 
            this.lblTitle.Appearance.BackColor = Color.Transparent;
            this.lblTitle.Appearance.Font = new Font("Arial", 15.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Appearance.ForeColor = SystemColors.ControlText;
            this.lblTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblTitle.Size = new Size(1092, 24);
            this.lblTitle.Text = "Giấy báo nợ - ủy nhiệm chi";
            // 
            // btnCreateNew
            // 
            this.btnCreateNew.Location = new Point(672, 583);
            this.toolTipShortCut.SetToolTip(this.btnCreateNew, "Phím tắt: F2");
            // 
            // btnEdit
            // 
            this.btnEdit.Location = new Point(741, 583);
            this.toolTipShortCut.SetToolTip(this.btnEdit, "Phím tắt F4");
            // 
            // btnSave
            // 
            this.btnSave.Location = new Point(810, 583);
            this.toolTipShortCut.SetToolTip(this.btnSave, "Phím tắt: F5");
            // 
            // btnSaveLedger
            // 
            this.btnSaveLedger.Location = new Point(879, 583);
            this.toolTipShortCut.SetToolTip(this.btnSaveLedger, "Phím tắt: F6");
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new Point(948, 583);
            this.toolTipShortCut.SetToolTip(this.btnDelete, "Phím tắt: F8");
            // 
            // btnClose
            // 
            this.btnClose.Location = new Point(1017, 583);
            // 
            // btnExportToExcel
            // 
            this.btnExportToExcel.Location = new Point(81, 584);
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new Point(12, 583);
            // 
            // tblPnlGeneral
            // 
            this.tblPnlGeneral.ColumnCount = 2;
            this.tblPnlGeneral.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tblPnlGeneral.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tblPnlGeneral.Controls.Add(this.pnlLeft, 0, 0);
            this.tblPnlGeneral.Controls.Add(this.pnRight, 1, 0);
            this.tblPnlGeneral.Dock = DockStyle.Top;
            this.tblPnlGeneral.Location = new Point(0, 24);
            this.tblPnlGeneral.Margin = new Padding(0);
            this.tblPnlGeneral.Name = "tblPnlGeneral";
            this.tblPnlGeneral.RowCount = 1;
            this.tblPnlGeneral.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tblPnlGeneral.Size = new Size(1092, 212);
            this.tblPnlGeneral.TabIndex = 0;
            this.tblPnlGeneral.TabStop = true;
            // 
            // pnlLeft
            // 
            this.pnlLeft.Controls.Add(this.txtCongNo);
            this.pnlLeft.Controls.Add(this.label28);
            this.pnlLeft.Controls.Add(this.txtSoChungTuGo);
            this.pnlLeft.Controls.Add(this.label9);
            this.pnlLeft.Controls.Add(this.cmbLyDo);
            this.pnlLeft.Controls.Add(this.txtTenDoiTuong);
            this.pnlLeft.Controls.Add(this.label10);
            this.pnlLeft.Controls.Add(this.cmbDoiTuong);
            this.pnlLeft.Controls.Add(this.cmbNganHang);
            this.pnlLeft.Controls.Add(this.label3);
            this.pnlLeft.Controls.Add(this.label20);
            this.pnlLeft.Controls.Add(this.cmbNhomDoiTuong);
            this.pnlLeft.Controls.Add(this.label17);
            this.pnlLeft.Controls.Add(this.divider1);
            this.pnlLeft.Controls.Add(this.label19);
            this.pnlLeft.Controls.Add(this.divider7);
            this.pnlLeft.Dock = DockStyle.Fill;
            this.pnlLeft.Location = new Point(0, 0);
            this.pnlLeft.Margin = new Padding(0);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new Size(546, 212);
            this.pnlLeft.TabIndex = 1;
            this.pnlLeft.TabStop = true;
            // 
            // txtSoChungTuGo
            // 
            this.txtSoChungTuGo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtSoChungTuGo.EnterMoveNextControl = true;
            this.txtSoChungTuGo.Location = new Point(112, 183);
            this.txtSoChungTuGo.Name = "txtSoChungTuGo";
            this.txtSoChungTuGo.Properties.ReadOnly = true;
            this.txtSoChungTuGo.Size = new Size(423, 20);
            this.txtSoChungTuGo.TabIndex = 1009;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new Point(21, 186);
            this.label9.Name = "label9";
            this.label9.Size = new Size(73, 13);
            this.label9.TabIndex = 1010;
            this.label9.Text = "Chứng từ gốc";
            // 
            // cmbLyDo
            // 
            this.cmbLyDo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.cmbLyDo.DataSource = null;
            this.cmbLyDo.DisplayColumn = null;
            this.cmbLyDo.EditValue = null;
            this.cmbLyDo.Location = new Point(112, 157);
            this.cmbLyDo.Name = "cmbLyDo";
            this.cmbLyDo.PopupHeight = 293;
            this.cmbLyDo.PopupWidth = 328;
            this.cmbLyDo.SearchWithNumber = true;
            this.cmbLyDo.ShouldSkipChangingEnterToTab = false;
            this.cmbLyDo.ShowAddButton = false;
            this.cmbLyDo.Size = new Size(423, 20);
            this.cmbLyDo.SortColumn = "";
            this.cmbLyDo.TabIndex = 11;
            this.cmbLyDo.ValueColumn = null;
            // 
            // txtTenDoiTuong
            // 
            this.txtTenDoiTuong.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtTenDoiTuong.EnterMoveNextControl = true;
            this.txtTenDoiTuong.Location = new Point(112, 80);
            this.txtTenDoiTuong.Name = "txtTenDoiTuong";
            this.txtTenDoiTuong.Properties.ReadOnly = true;
            this.txtTenDoiTuong.Size = new Size(158, 20);
            this.txtTenDoiTuong.TabIndex = 3;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new Point(23, 83);
            this.label10.Name = "label10";
            this.label10.Size = new Size(83, 13);
            this.label10.TabIndex = 1008;
            this.label10.Text = "Người thực hiện";
            // 
            // cmbDoiTuong
            // 
            this.cmbDoiTuong.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.cmbDoiTuong.DataSource = null;
            this.cmbDoiTuong.DataSourceRef = null;
            this.cmbDoiTuong.DisplayColumn = null;
            this.cmbDoiTuong.EditValue = null;
            this.cmbDoiTuong.Location = new Point(112, 54);
            this.cmbDoiTuong.Name = "cmbDoiTuong";
            this.cmbDoiTuong.PopupHeight = 293;
            this.cmbDoiTuong.PopupWidth = 328;
            this.cmbDoiTuong.SearchWithNumber = true;
            this.cmbDoiTuong.ShouldSkipChangingEnterToTab = false;
            this.cmbDoiTuong.ShowAddButton = false;
            this.cmbDoiTuong.Size = new Size(423, 20);
            this.cmbDoiTuong.SortColumn = "";
            this.cmbDoiTuong.TabIndex = 2;
            this.cmbDoiTuong.ValueColumn = null;
            this.cmbDoiTuong.EditValueChanged += new MultiSearchDropDown.OnEditValueChanged(this.cmbDoiTuong_EditValueChanged);
            // 
            // cmbNganHang
            // 
            this.cmbNganHang.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.cmbNganHang.DataSource = null;
            this.cmbNganHang.DataSourceRef = null;
            this.cmbNganHang.DisplayColumn = null;
            this.cmbNganHang.EditValue = null;
            this.cmbNganHang.Location = new Point(112, 106);
            this.cmbNganHang.Name = "cmbNganHang";
            this.cmbNganHang.PopupHeight = 293;
            this.cmbNganHang.PopupWidth = 328;
            this.cmbNganHang.SearchWithNumber = true;
            this.cmbNganHang.ShouldSkipChangingEnterToTab = false;
            this.cmbNganHang.ShowAddButton = false;
            this.cmbNganHang.Size = new Size(423, 20);
            this.cmbNganHang.SortColumn = "";
            this.cmbNganHang.TabIndex = 4;
            this.cmbNganHang.ValueColumn = null;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(23, 108);
            this.label3.Name = "label3";
            this.label3.Size = new Size(59, 13);
            this.label3.TabIndex = 1006;
            this.label3.Text = "Ngân hàng";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new Point(23, 57);
            this.label20.Name = "label20";
            this.label20.Size = new Size(55, 13);
            this.label20.TabIndex = 1005;
            this.label20.Text = "Đối tượng";
            // 
            // cmbNhomDoiTuong
            // 
            this.cmbNhomDoiTuong.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.cmbNhomDoiTuong.EnterMoveNextControl = true;
            this.cmbNhomDoiTuong.Location = new Point(112, 28);
            this.cmbNhomDoiTuong.Name = "cmbNhomDoiTuong";
            this.cmbNhomDoiTuong.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbNhomDoiTuong.Properties.Items.AddRange(new object[] {
                "Tất cả",
                "Phòng ban - đơn vị",
                "Nhân viên",
                "Nhà cung cấp",
                "Khách hàng",
                "Ngân hàng"});
            this.cmbNhomDoiTuong.Size = new Size(423, 20);
            this.cmbNhomDoiTuong.TabIndex = 1;
            this.cmbNhomDoiTuong.SelectedIndexChanged += new EventHandler(this.cmbNhomDoiTuong_SelectedIndexChanged);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new Point(23, 160);
            this.label17.Name = "label17";
            this.label17.Size = new Size(49, 13);
            this.label17.TabIndex = 127;
            this.label17.Text = "Lý do chi";
            // 
            // divider1
            // 
            this.divider1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.divider1.Border3DStyle = Border3DStyle.SunkenOuter;
            this.divider1.DisplayText = "Đối tượng nhận tiền - Ngân hàng";
            this.divider1.Location = new Point(12, 3);
            this.divider1.Name = "divider1";
            this.divider1.Size = new Size(523, 19);
            this.divider1.TabIndex = 1000;
            this.divider1.TabStop = false;
            this.divider1.TextColour = SystemColors.Highlight;
            this.divider1.TextFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.divider1.TextSide = DockStyle.Left;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new Point(23, 31);
            this.label19.Name = "label19";
            this.label19.Size = new Size(83, 13);
            this.label19.TabIndex = 126;
            this.label19.Text = "Nhóm đối tượng";
            // 
            // divider7
            // 
            this.divider7.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.divider7.Border3DStyle = Border3DStyle.SunkenOuter;
            this.divider7.DisplayText = "Diễn giải lý do";
            this.divider7.Location = new Point(10, 132);
            this.divider7.Name = "divider7";
            this.divider7.Size = new Size(525, 19);
            this.divider7.TabIndex = 1000;
            this.divider7.TabStop = false;
            this.divider7.TextColour = SystemColors.Highlight;
            this.divider7.TextFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.divider7.TextSide = DockStyle.Left;
            // 
            // pnRight
            // 
            this.pnRight.Controls.Add(this.cmbTienTe);
            this.pnRight.Controls.Add(this.txtTyGia);
            this.pnRight.Controls.Add(this.cmbTaiKhoanCo);
            this.pnRight.Controls.Add(this.txtSo);
            this.pnRight.Controls.Add(this.dateNgay);
            this.pnRight.Controls.Add(this.label2);
            this.pnRight.Controls.Add(this.label5);
            this.pnRight.Controls.Add(this.label1);
            this.pnRight.Controls.Add(this.label7);
            this.pnRight.Controls.Add(this.divider6);
            this.pnRight.Controls.Add(this.divider4);
            this.pnRight.Controls.Add(this.divider2);
            this.pnRight.Controls.Add(this.lblTyGia);
            this.pnRight.Dock = DockStyle.Fill;
            this.pnRight.Location = new Point(546, 0);
            this.pnRight.Margin = new Padding(0);
            this.pnRight.Name = "pnRight";
            this.pnRight.Size = new Size(546, 212);
            this.pnRight.TabIndex = 2;
            this.pnRight.TabStop = true;
            // 
            // cmbTienTe
            // 
            this.cmbTienTe.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.cmbTienTe.DataSource = null;
            this.cmbTienTe.DataSourceRef = null;
            this.cmbTienTe.DisplayColumn = null;
            this.cmbTienTe.EditValue = null;
            this.cmbTienTe.Location = new Point(99, 105);
            this.cmbTienTe.Name = "cmbTienTe";
            this.cmbTienTe.PopupHeight = 293;
            this.cmbTienTe.PopupWidth = 328;
            this.cmbTienTe.SearchWithNumber = true;
            this.cmbTienTe.ShouldSkipChangingEnterToTab = false;
            this.cmbTienTe.ShowAddButton = false;
            this.cmbTienTe.Size = new Size(435, 20);
            this.cmbTienTe.SortColumn = "";
            this.cmbTienTe.TabIndex = 8;
            this.cmbTienTe.ValueColumn = null;
            this.cmbTienTe.EditValueChanged += new MultiSearchDropDown.OnEditValueChanged(this.cmbTienTe_EditValueChanged);
            // 
            // txtTyGia
            // 
            this.txtTyGia.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtTyGia.EnterMoveNextControl = true;
            this.txtTyGia.Location = new Point(99, 131);
            this.txtTyGia.Name = "txtTyGia";
            this.txtTyGia.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtTyGia.Properties.Mask.EditMask = "n";
            this.txtTyGia.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtTyGia.Size = new Size(435, 20);
            this.txtTyGia.TabIndex = 9;
            this.txtTyGia.EditValueChanged += new EventHandler(this.txtTyGia_TextChanged);
            // 
            // cmbTaiKhoanCo
            // 
            this.cmbTaiKhoanCo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.cmbTaiKhoanCo.DataSource = null;
            this.cmbTaiKhoanCo.DataSourceRef = null;
            this.cmbTaiKhoanCo.DisplayColumn = null;
            this.cmbTaiKhoanCo.EditValue = null;
            this.cmbTaiKhoanCo.Location = new Point(99, 183);
            this.cmbTaiKhoanCo.Name = "cmbTaiKhoanCo";
            this.cmbTaiKhoanCo.PopupHeight = 293;
            this.cmbTaiKhoanCo.PopupWidth = 328;
            this.cmbTaiKhoanCo.SearchWithNumber = true;
            this.cmbTaiKhoanCo.ShouldSkipChangingEnterToTab = false;
            this.cmbTaiKhoanCo.ShowAddButton = false;
            this.cmbTaiKhoanCo.Size = new Size(435, 20);
            this.cmbTaiKhoanCo.SortColumn = "";
            this.cmbTaiKhoanCo.TabIndex = 12;
            this.cmbTaiKhoanCo.ValueColumn = null;
            // 
            // txtSo
            // 
            this.txtSo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtSo.EnterMoveNextControl = true;
            this.txtSo.Location = new Point(99, 54);
            this.txtSo.Name = "txtSo";
            this.txtSo.Size = new Size(435, 20);
            this.txtSo.TabIndex = 7;
            // 
            // dateNgay
            // 
            this.dateNgay.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.dateNgay.EditValue = null;
            this.dateNgay.EnterMoveNextControl = true;
            this.dateNgay.Location = new Point(99, 28);
            this.dateNgay.Name = "dateNgay";
            this.dateNgay.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateNgay.Properties.Mask.EditMask = "dd/MM/yyyy HH:mm";
            this.dateNgay.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateNgay.Size = new Size(435, 20);
            this.dateNgay.TabIndex = 6;
            this.dateNgay.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.dateNgay_EditValueChanging);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(57, 186);
            this.label2.Name = "label2";
            this.label2.Size = new Size(36, 13);
            this.label2.TabIndex = 128;
            this.label2.Text = "Ghi có";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(70, 57);
            this.label5.Name = "label5";
            this.label5.Size = new Size(19, 13);
            this.label5.TabIndex = 133;
            this.label5.Text = "Số";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(53, 108);
            this.label1.Name = "label1";
            this.label1.Size = new Size(40, 13);
            this.label1.TabIndex = 128;
            this.label1.Text = "Tiền tệ";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(61, 31);
            this.label7.Name = "label7";
            this.label7.Size = new Size(32, 13);
            this.label7.TabIndex = 128;
            this.label7.Text = "Ngày";
            // 
            // divider6
            // 
            this.divider6.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.divider6.Border3DStyle = Border3DStyle.SunkenOuter;
            this.divider6.DisplayText = "Tài khoản tiền gửi";
            this.divider6.Location = new Point(11, 158);
            this.divider6.Name = "divider6";
            this.divider6.Size = new Size(523, 19);
            this.divider6.TabIndex = 1000;
            this.divider6.TabStop = false;
            this.divider6.TextColour = SystemColors.Highlight;
            this.divider6.TextFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.divider6.TextSide = DockStyle.Left;
            // 
            // divider4
            // 
            this.divider4.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.divider4.Border3DStyle = Border3DStyle.SunkenOuter;
            this.divider4.DisplayText = "Tiền tệ";
            this.divider4.Location = new Point(11, 80);
            this.divider4.Name = "divider4";
            this.divider4.Size = new Size(523, 19);
            this.divider4.TabIndex = 1000;
            this.divider4.TabStop = false;
            this.divider4.TextColour = SystemColors.Highlight;
            this.divider4.TextFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.divider4.TextSide = DockStyle.Left;
            // 
            // divider2
            // 
            this.divider2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.divider2.Border3DStyle = Border3DStyle.SunkenOuter;
            this.divider2.DisplayText = "Chứng từ";
            this.divider2.Location = new Point(11, 3);
            this.divider2.Name = "divider2";
            this.divider2.Size = new Size(523, 19);
            this.divider2.TabIndex = 1000;
            this.divider2.TabStop = false;
            this.divider2.TextColour = SystemColors.Highlight;
            this.divider2.TextFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.divider2.TextSide = DockStyle.Left;
            // 
            // lblTyGia
            // 
            this.lblTyGia.AutoSize = true;
            this.lblTyGia.Location = new Point(21, 134);
            this.lblTyGia.Name = "lblTyGia";
            this.lblTyGia.Size = new Size(74, 13);
            this.lblTyGia.TabIndex = 131;
            this.lblTyGia.Text = "Tỷ giá thực tế";
            // 
            // divider3
            // 
            this.divider3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.divider3.Border3DStyle = Border3DStyle.SunkenOuter;
            this.divider3.DisplayText = "Chi tiết các khoản mục";
            this.divider3.Location = new Point(12, 239);
            this.divider3.Name = "divider3";
            this.divider3.Size = new Size(1070, 19);
            this.divider3.TabIndex = 2032;
            this.divider3.TabStop = false;
            this.divider3.TextColour = SystemColors.Highlight;
            this.divider3.TextFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.divider3.TextSide = DockStyle.Left;
            // 
            // txtSoTienQD
            // 
            this.txtSoTienQD.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.txtSoTienQD.EnterMoveNextControl = true;
            this.txtSoTienQD.Location = new Point(971, 543);
            this.txtSoTienQD.Name = "txtSoTienQD";
            this.txtSoTienQD.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtSoTienQD.Size = new Size(109, 20);
            this.txtSoTienQD.TabIndex = 2036;
            // 
            // txtSoTienNT
            // 
            this.txtSoTienNT.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.txtSoTienNT.EnterMoveNextControl = true;
            this.txtSoTienNT.Location = new Point(806, 543);
            this.txtSoTienNT.Name = "txtSoTienNT";
            this.txtSoTienNT.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtSoTienNT.Size = new Size(109, 20);
            this.txtSoTienNT.TabIndex = 2035;
            // 
            // divider5
            // 
            this.divider5.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.divider5.Border3DStyle = Border3DStyle.SunkenOuter;
            this.divider5.DisplayText = "Tổng cộng";
            this.divider5.Location = new Point(12, 544);
            this.divider5.Name = "divider5";
            this.divider5.Size = new Size(725, 19);
            this.divider5.TabIndex = 2039;
            this.divider5.TabStop = false;
            this.divider5.TextColour = SystemColors.Highlight;
            this.divider5.TextFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.divider5.TextSide = DockStyle.Left;
            // 
            // lblQuyDoi
            // 
            this.lblQuyDoi.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.lblQuyDoi.AutoSize = true;
            this.lblQuyDoi.Location = new Point(921, 546);
            this.lblQuyDoi.Name = "lblQuyDoi";
            this.lblQuyDoi.Size = new Size(44, 13);
            this.lblQuyDoi.TabIndex = 2037;
            this.lblQuyDoi.Text = "Quy đổi";
            // 
            // label4
            // 
            this.label4.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.label4.AutoSize = true;
            this.label4.Location = new Point(743, 546);
            this.label4.Name = "label4";
            this.label4.Size = new Size(57, 13);
            this.label4.TabIndex = 2038;
            this.label4.Text = "Nguyên tệ";
            // 
            // customGridKhoanMuc
            // 
            this.customGridKhoanMuc.AllowDuplicate = false;
            this.customGridKhoanMuc.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.customGridKhoanMuc.DataSource = null;
            this.customGridKhoanMuc.DataSourceRef = null;
            this.customGridKhoanMuc.HtDataForGrid = ((System.Collections.Hashtable)(resources.GetObject("customGridKhoanMuc.HtDataForGrid")));
            this.customGridKhoanMuc.Location = new Point(12, 266);
            this.customGridKhoanMuc.Name = "customGridKhoanMuc";
            this.customGridKhoanMuc.PopupHeight = 207;
            this.customGridKhoanMuc.PopupWidth = 337;
            this.customGridKhoanMuc.ShowButtonEditHangHoa = false;
            this.customGridKhoanMuc.Size = new Size(334, 271);
            this.customGridKhoanMuc.TabIndex = 11;
            this.customGridKhoanMuc.XoaKhoanMuc += new CustomGrid.OnXoaKhoanMucHandler(this.customGridKhoanMuc_XoaKhoanMuc);
            // 
            // gridControlDsHoaDon
            // 
            this.gridControlDsHoaDon.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gridControlDsHoaDon.Location = new Point(357, 312);
            this.gridControlDsHoaDon.MainView = this.gridViewDsHoaDon;
            this.gridControlDsHoaDon.Name = "gridControlDsHoaDon";
            this.gridControlDsHoaDon.Size = new Size(723, 225);
            this.gridControlDsHoaDon.TabIndex = 2040;
            this.gridControlDsHoaDon.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                this.gridViewDsHoaDon});
            // 
            // gridViewDsHoaDon
            // 
            this.gridViewDsHoaDon.Columns.AddRange(new GridColumn[] {
                this.colDaThanhToan,
                this.colSo,
                this.colNgay,
                this.colSoTienNT,
                this.colSoPhieu});
            this.gridViewDsHoaDon.GridControl = this.gridControlDsHoaDon;
            this.gridViewDsHoaDon.GroupPanelText = "Kéo và thả cột vào đây để nhóm theo cột";
            this.gridViewDsHoaDon.Name = "gridViewDsHoaDon";
            this.gridViewDsHoaDon.OptionsCustomization.AllowGroup = false;
            this.gridViewDsHoaDon.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewDsHoaDon.OptionsSelection.MultiSelect = true;
            this.gridViewDsHoaDon.OptionsView.EnableAppearanceEvenRow = true;
            this.gridViewDsHoaDon.OptionsView.ShowAutoFilterRow = true;
            this.gridViewDsHoaDon.OptionsView.ShowGroupPanel = false;
            this.gridViewDsHoaDon.OptionsView.ShowIndicator = false;
            // 
            // colDaThanhToan
            // 
            this.colDaThanhToan.Caption = "Đã thanh toán";
            this.colDaThanhToan.FieldName = "DaThanhToan";
            this.colDaThanhToan.Name = "colDaThanhToan";
            this.colDaThanhToan.Visible = true;
            this.colDaThanhToan.VisibleIndex = 0;
            this.colDaThanhToan.Width = 83;
            // 
            // colSo
            // 
            this.colSo.Caption = "Số";
            this.colSo.FieldName = "So";
            this.colSo.Name = "colSo";
            this.colSo.OptionsColumn.AllowEdit = false;
            this.colSo.Visible = true;
            this.colSo.VisibleIndex = 1;
            this.colSo.Width = 125;
            // 
            // colNgay
            // 
            this.colNgay.Caption = "Ngày";
            this.colNgay.FieldName = "Ngay";
            this.colNgay.Name = "colNgay";
            this.colNgay.OptionsColumn.AllowEdit = false;
            this.colNgay.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            this.colNgay.Visible = true;
            this.colNgay.VisibleIndex = 3;
            this.colNgay.Width = 115;
            // 
            // colSoTienNT
            // 
            this.colSoTienNT.Caption = "Tổng tiền";
            this.colSoTienNT.FieldName = "SoTienNT";
            this.colSoTienNT.Name = "colSoTienNT";
            this.colSoTienNT.OptionsColumn.AllowEdit = false;
            this.colSoTienNT.Visible = true;
            this.colSoTienNT.VisibleIndex = 4;
            this.colSoTienNT.Width = 119;
            // 
            // colSoPhieu
            // 
            this.colSoPhieu.Caption = "Số phiếu";
            this.colSoPhieu.FieldName = "Text1";
            this.colSoPhieu.Name = "colSoPhieu";
            this.colSoPhieu.OptionsColumn.AllowEdit = false;
            this.colSoPhieu.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colSoPhieu.Visible = true;
            this.colSoPhieu.VisibleIndex = 2;
            this.colSoPhieu.Width = 201;
            // 
            // chkLoadDsHoaDon
            // 
            this.chkLoadDsHoaDon.AutoSize = true;
            this.chkLoadDsHoaDon.Location = new Point(357, 266);
            this.chkLoadDsHoaDon.Name = "chkLoadDsHoaDon";
            this.chkLoadDsHoaDon.Size = new Size(210, 17);
            this.chkLoadDsHoaDon.TabIndex = 2041;
            this.chkLoadDsHoaDon.Text = "Tải danh sách hóa đơn cần thanh toán";
            this.chkLoadDsHoaDon.UseVisualStyleBackColor = true;
            this.chkLoadDsHoaDon.Click += new EventHandler(this.chkLoadDsHoaDon_Click);
            // 
            // groupControl1
            // 
            this.groupControl1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.groupControl1.Controls.Add(this.btnLoadPhieu);
            this.groupControl1.Controls.Add(this.label6);
            this.groupControl1.Controls.Add(this.cmbKyBaoCao);
            this.groupControl1.Controls.Add(this.dtNgayKetThuc);
            this.groupControl1.Controls.Add(this.label8);
            this.groupControl1.Controls.Add(this.label11);
            this.groupControl1.Controls.Add(this.dtNgayBatDau);
            this.groupControl1.Location = new Point(357, 252);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new Size(725, 54);
            this.groupControl1.TabIndex = 2042;
            this.groupControl1.Text = "Kỳ thống kê";
            // 
            // btnLoadPhieu
            // 
            this.btnLoadPhieu.Image = ((Image)(resources.GetObject("btnLoadPhieu.Image")));
            this.btnLoadPhieu.Location = new Point(658, 23);
            this.btnLoadPhieu.Name = "btnLoadPhieu";
            this.btnLoadPhieu.Size = new Size(63, 23);
            this.btnLoadPhieu.TabIndex = 25;
            this.btnLoadPhieu.Text = "Load";
            this.btnLoadPhieu.Click += new EventHandler(this.btnLoadPhieu_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = Color.Crimson;
            this.label6.Location = new Point(5, 28);
            this.label6.Name = "label6";
            this.label6.Size = new Size(87, 13);
            this.label6.TabIndex = 10;
            this.label6.Text = "Chọn kỳ báo cáo";
            // 
            // cmbKyBaoCao
            // 
            this.cmbKyBaoCao.Location = new Point(93, 25);
            this.cmbKyBaoCao.Name = "cmbKyBaoCao";
            this.cmbKyBaoCao.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbKyBaoCao.Properties.Items.AddRange(new object[] {
                "Cả năm",
                "Quý I",
                "Quý II",
                "Quý III",
                "Quý IV",
                "Tháng 1",
                "Tháng 2",
                "Tháng 3",
                "Tháng 4",
                "Tháng 5",
                "Tháng 6",
                "Tháng 7",
                "Tháng 8",
                "Tháng 9",
                "Tháng 10",
                "Tháng 11",
                "Tháng 12",
                "Hôm nay",
                "Hôm qua",
                "Tùy chọn"});
            this.cmbKyBaoCao.Size = new Size(119, 20);
            this.cmbKyBaoCao.TabIndex = 1;
            this.cmbKyBaoCao.SelectedIndexChanged += new EventHandler(this.cmbKyBaoCao_SelectedIndexChanged);
            // 
            // dtNgayKetThuc
            // 
            this.dtNgayKetThuc.EditValue = null;
            this.dtNgayKetThuc.Location = new Point(515, 25);
            this.dtNgayKetThuc.Name = "dtNgayKetThuc";
            this.dtNgayKetThuc.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtNgayKetThuc.Properties.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.dtNgayKetThuc.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtNgayKetThuc.Properties.Mask.EditMask = "dd/MM/yyyy HH:mm";
            this.dtNgayKetThuc.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtNgayKetThuc.Size = new Size(127, 20);
            this.dtNgayKetThuc.TabIndex = 3;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = Color.Crimson;
            this.label8.Location = new Point(435, 28);
            this.label8.Name = "label8";
            this.label8.Size = new Size(74, 13);
            this.label8.TabIndex = 6;
            this.label8.Text = "Ngày kết thúc";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.ForeColor = Color.Crimson;
            this.label11.Location = new Point(216, 28);
            this.label11.Name = "label11";
            this.label11.Size = new Size(72, 13);
            this.label11.TabIndex = 6;
            this.label11.Text = "Ngày bắt đầu";
            // 
            // dtNgayBatDau
            // 
            this.dtNgayBatDau.EditValue = null;
            this.dtNgayBatDau.Location = new Point(294, 25);
            this.dtNgayBatDau.Name = "dtNgayBatDau";
            this.dtNgayBatDau.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtNgayBatDau.Properties.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.dtNgayBatDau.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtNgayBatDau.Properties.Mask.EditMask = "dd/MM/yyyy HH:mm";
            this.dtNgayBatDau.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtNgayBatDau.Size = new Size(123, 20);
            this.dtNgayBatDau.TabIndex = 2;
            // 
            // txtCongNo
            // 
            this.txtCongNo.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.txtCongNo.EnterMoveNextControl = true;
            this.txtCongNo.Location = new Point(386, 80);
            this.txtCongNo.Name = "txtCongNo";
            this.txtCongNo.Properties.ReadOnly = true;
            this.txtCongNo.Size = new Size(149, 20);
            this.txtCongNo.TabIndex = 2028;
            // 
            // label28
            // 
            this.label28.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label28.AutoSize = true;
            this.label28.Location = new Point(280, 83);
            this.label28.Name = "label28";
            this.label28.Size = new Size(100, 13);
            this.label28.TabIndex = 2029;
            this.label28.Text = "Công nợ sau bù trừ";
            // 
            // FrmEditGiayBaoNo
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.ClientSize = new Size(1092, 623);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.chkLoadDsHoaDon);
            this.Controls.Add(this.gridControlDsHoaDon);
            this.Controls.Add(this.customGridKhoanMuc);
            this.Controls.Add(this.txtSoTienQD);
            this.Controls.Add(this.txtSoTienNT);
            this.Controls.Add(this.divider5);
            this.Controls.Add(this.lblQuyDoi);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.divider3);
            this.Controls.Add(this.tblPnlGeneral);
            this.Name = "FrmEditGiayBaoNo";
            this.Load += new EventHandler(this.FrmEditGiayBaoNo_Load);
            this.Controls.SetChildIndex(this.chkNoiBo, 0);
            this.Controls.SetChildIndex(this.btnExportToExcel, 0);
            this.Controls.SetChildIndex(this.lblTitle, 0);
            this.Controls.SetChildIndex(this.btnDelete, 0);
            this.Controls.SetChildIndex(this.btnSaveLedger, 0);
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.btnEdit, 0);
            this.Controls.SetChildIndex(this.btnPrint, 0);
            this.Controls.SetChildIndex(this.btnCreateNew, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.divBottom, 0);
            this.Controls.SetChildIndex(this.tblPnlGeneral, 0);
            this.Controls.SetChildIndex(this.divider3, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.lblQuyDoi, 0);
            this.Controls.SetChildIndex(this.divider5, 0);
            this.Controls.SetChildIndex(this.txtSoTienNT, 0);
            this.Controls.SetChildIndex(this.txtSoTienQD, 0);
            this.Controls.SetChildIndex(this.customGridKhoanMuc, 0);
            this.Controls.SetChildIndex(this.gridControlDsHoaDon, 0);
            this.Controls.SetChildIndex(this.chkLoadDsHoaDon, 0);
            this.Controls.SetChildIndex(this.groupControl1, 0);
            this.tblPnlGeneral.ResumeLayout(false);
            this.pnlLeft.ResumeLayout(false);
            this.pnlLeft.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoChungTuGo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTenDoiTuong.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbNhomDoiTuong.Properties)).EndInit();
            this.pnRight.ResumeLayout(false);
            this.pnRight.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTyGia.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateNgay.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateNgay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoTienQD.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoTienNT.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlDsHoaDon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewDsHoaDon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbKyBaoCao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayKetThuc.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayKetThuc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayBatDau.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayBatDau.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCongNo.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
