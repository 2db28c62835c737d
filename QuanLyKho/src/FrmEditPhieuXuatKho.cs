/*
 * Edits one stock-issue voucher held in _ChungTu. Load fills the lookup drop-downs, binds the
 * voucher's line table to the grid, and then either restores a saved voucher's header or fills
 * defaults and a generated number for a new one. The line table is shared: the grid edits it, and
 * its change events recompute the derived columns (Value3, Value4, Value13), the unit cost and the
 * totals boxes. The overridden hooks validate the header (CheckFullInfo), check stock against
 * quantities (CheckXuatHangAm) and copy form values back onto _ChungTu (SetChungTuProperties).
 * Each save command raised by the base form also reprices changed lines through
 * btnTinhGiaXuatKho_Click.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using BasicForms;
using Vouchers;
using GeneralLibs;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using CustomControls;

using Lists;
using CustomSecurity;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Repository;


namespace QuanLyKho
{
    public partial class FrmEditPhieuXuatKho : FrmEditChungTu
    {
        /// <summary>
        /// Looked up once from Config.StoreID when the form object is created; field initializers
        /// run before the constructor body, so this happens even before InitializeComponent. Its
        /// Ten is matched against a store-name marker in Load, in numbering for new vouchers and in
        /// the extra-print handler.
        /// </summary>
        private Store _Store = DanhMucStore.Instance.GetByStoreID(Config.StoreID);
        /// <summary>
        /// Only keeps the voucher. Lists, lines and field values are loaded in
        /// FrmEditPhieuXuatKho_Load, so the voucher must be passed in before the form is shown.
        /// </summary>
        public FrmEditPhieuXuatKho(ChungTu chungTu)
        {
            InitializeComponent();

            _ChungTu = chungTu;
        }

        /// <summary>
        /// Returning true marks the key as handled, so it does not also reach the focused control.
        /// Alt+H jumps to the product-code box and F11 lowers that product's quantity by one; any
        /// other key goes to the base form. On an exception the error is shown and logged and false
        /// is returned, so the key counts as unhandled.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                switch (keyData)
                {
                    case Keys.Alt | Keys.H:
                        cmbMaHang.Focus();
                        return true;

                    case Keys.F11:
                        TruSoLuongBangPhimTat();
                        return true;
                    default:
                        return base.ProcessCmdKey(ref msg, keyData);
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
                return false;
            }

        }

        /// <summary>
        /// Returns the grid's source as a DataTable, or null when the grid is bound to anything
        /// else. After Load this is the same table as _ChungTu.DanhSachKhoanMuc.DataTable, so sums
        /// and filters run on it see the voucher's own lines.
        /// </summary>
        private DataTable _GridDataSouce
        {
            get
            {
                if (customGridKhoanMuc.DataSource is DataTable)
                    return customGridKhoanMuc.DataSource as DataTable;
                else
                    return null;
            }
        }

        /// <summary>
        /// Stores the new state before calling the base, so the checks below read the state being
        /// entered; then sets button availability for it. Posting and deleting are allowed only
        /// when the voucher date is strictly later than the latest closing point. With a closing at
        /// 31/03 00:00, a voucher dated 31/03 00:00 cannot be posted, while one at 31/03 00:01 can.
        /// </summary>
        protected override void SetEditState(EditState editState)
        {
            try
            {
                _EditState = editState;
                base.SetEditState(editState);
                switch (editState)
                {
                    case EditState.Modifying:
                    case EditState.CreatingNew:

                        btnTinhGiaXuatKho.Enabled = true;
                        btnSave.Enabled = true;
                        btnEdit.Enabled = false;
                        btnSaveLedger.Enabled = dateNgay.DateTime > DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem;
                        btnSaveLedger.Text = "&Ghi sổ";
                        btnDelete.Enabled = dateNgay.DateTime > DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem && _EditState != EditState.SavedInLedger;
                        btnPrint.Enabled = false;
                        btnSaveLedger.ImageIndex = 0;
                        // With the configuration forbidding date changes, the date box is locked
                        // while editing. The name box stays read-only because
                        // cmbDoiTuong_EditValueChanged fills it.
                        if (Config.DuocPhepSuaNgayHoaDon == DuocPhepSuaNgayHoaDonHayKhong.KhongDuocPhep)
                            dateNgay.Properties.ReadOnly = true;
                        txtTenDoiTuong.Properties.ReadOnly = true;

                        break;
                    case EditState.Saved:
                        btnTinhGiaXuatKho.Enabled = false;
                        btnSave.Enabled = false;
                        btnEdit.Enabled = true;
                        btnSaveLedger.Enabled = dateNgay.DateTime > DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem;
                        btnSaveLedger.Text = "&Ghi sổ";
                        btnDelete.Enabled = dateNgay.DateTime > DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem && _EditState != EditState.SavedInLedger;
                        btnPrint.Enabled = true;
                        btnSaveLedger.ImageIndex = 0;
                        break;
                    case EditState.SavedInLedger:
                        btnTinhGiaXuatKho.Enabled = false;
                        btnSave.Enabled = false;
                        btnEdit.Enabled = false;
                        btnSaveLedger.Enabled = dateNgay.DateTime > DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem;
                        // In the posted state the same button un-posts, so its caption and image
                        // index switch to the second pair.
                        btnSaveLedger.Text = "&Bỏ ghi";
                        // _EditState already equals SavedInLedger here, so delete is always
                        // disabled for a posted voucher.
                        btnDelete.Enabled = dateNgay.DateTime > DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem && _EditState != EditState.SavedInLedger;
                        btnPrint.Enabled = true;
                        btnSaveLedger.ImageIndex = 1;
                        break;
                }
                // Runs after every state, so the posting button is shown only for vouchers flagged
                // DinhKhoan; SetChungTuProperties sets that flag for new and modified vouchers.
                // Any exception in this method is reported as a closing-point error message.
                btnSaveLedger.Visible = _ChungTu.DinhKhoan;
            }
            catch (Exception ex) { MessageBox.Show("Lỗi thời lấy thời điểm khóa sổ.\n" + ex.Message); }

            
        }

        /// <summary>
        /// Applies money formatting to the rate and the two totals, and number formatting to the
        /// line grid. Load calls this after the values are in place.
        /// </summary>
        protected override void SetNumberDisplayFormat()
        {
            FormatTextEdit(txtTyGia, TextFormatType.Money);
            FormatTextEdit(txtSoTienNT, TextFormatType.Money);
            FormatTextEdit(txtSoTienQD, TextFormatType.Money);

            FormatNumberInGridView(customGridKhoanMuc.gridViewKhoanMuc);
        }

        /// <summary>
        /// Does nothing in the designer. Order matters here: the concurrency guard runs before
        /// anything is bound; the line table's events are subscribed only after the lines are
        /// loaded and bound; header values are assigned last, because assigning the drop-downs
        /// fires their change handlers.
        /// </summary>
        private void FrmEditPhieuXuatKho_Load(object sender, EventArgs e)
        {
            if (DesignMode) return;
            try
            {
                // The extra print button is shown when the configured business name contains one
                // marker. Otherwise, when the store name contains another marker, it is shown as
                // the internal print, but only for vouchers with no parent voucher (ChungTuGocID
                // empty). btnPrintHoaDonMauPhu_Click tests the same two markers in the same order.
                if (Config.TenDoanhNghiep.ToUpper().Contains("HUY HOÀNG"))
                {
                    btnPrintHoaDonMauPhu.Visible = true;     
                }
                else if (_Store.Ten.ToUpper().Contains("VALRAREL"))
                {
                    // Kiểm tra xem có chứng từ cha hay chưa? Loại chứng từ gốc
                    if (_ChungTu.ChungTuGocID == Guid.Empty)
                    {
                        //In mẫu nội bộ
                        btnPrintHoaDonMauPhu.Visible = true;
                        btnPrintHoaDonMauPhu.Text = "In nội bộ";
                    }
                }

                // If this voucher is already open, the method stops here, leaving the lists empty
                // and the grid unbound.
                bool hasBeenOpened = false;
                PreventOpenMultiSameChungTuConcurrency(out hasBeenOpened);
                if (hasBeenOpened) return;

                // Cbo Doi Tuong
                cmbDoiTuong.DataSource = DanhMucDoiTuongNghiepVu.GetAll().DataView;
                cmbDoiTuong.DisplayColumn = "Ten";
                cmbDoiTuong.ValueColumn = "ID";
                cmbDoiTuong.AddVisibleColumn("Ma", "Mã");
                cmbDoiTuong.AddVisibleColumn("Ten", "Tên");

                // Cbo tien te
                DataView tienTeDataView = DanhMucTienTe.GetAll().DataView;
                cmbTienTe.DataSource = tienTeDataView;
                cmbTienTe.DisplayColumn = "Ma";
                cmbTienTe.ValueColumn = "ID";
                cmbTienTe.AddVisibleColumn("Ma", "Mã");
                cmbTienTe.AddVisibleColumn("Ten", "Tên");

                // Cbo Dang xuat
                DataView dangXuatDataView = DanhMucDangXuat.GetAll().DataView;
                cmbDangXuat.DataSource = dangXuatDataView;
                cmbDangXuat.DisplayColumn = "Ten";
                cmbDangXuat.ValueColumn = "ID";
                cmbDangXuat.AddVisibleColumn("Ma", "Mã");
                cmbDangXuat.AddVisibleColumn("Ten", "Tên");

                //load Kho
                DataView khoDataView = DanhMucKho.GetAll().DataView;
                cmbKho.DataSource = khoDataView;
                cmbKho.DisplayColumn = "Ten";
                cmbKho.ValueColumn = "ID";
                cmbKho.AddVisibleColumn("Ma", "Mã");
                cmbKho.AddVisibleColumn("Ten", "Tên");
                // Hides the warehouse drop-down's second button; the other drop-downs keep theirs.
                cmbKho.Buttons[1].Visible = false;
                //load tai khoan No
                DataView taiKhoanNoDataView = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
                cmbTaiKhoanNo.DataSource = taiKhoanNoDataView;
                cmbTaiKhoanNo.DisplayColumn = "SoHieu";
                cmbTaiKhoanNo.ValueColumn = "ID";
                cmbTaiKhoanNo.AddVisibleColumn("SoHieu", "Số hiệu");
                cmbTaiKhoanNo.AddVisibleColumn("Ten", "Tên");
                //load tai khaon Co
                DataView taiKhoanCoDataView = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
                cmbTaiKhoanCo.DataSource = taiKhoanCoDataView;
                cmbTaiKhoanCo.DisplayColumn = "SoHieu";
                cmbTaiKhoanCo.ValueColumn = "ID";
                cmbTaiKhoanCo.AddVisibleColumn("SoHieu", "Số hiệu");
                cmbTaiKhoanCo.AddVisibleColumn("Ten", "Tên");

                // Các cột của cmbMaHang
                cmbMaHang.DataSource = DanhMucVatTuHangHoa.GetDanhMucHangHoaDangSuDung().DataView;
                cmbMaHang.PopupWidth = 500;
                cmbMaHang.PopupHeight = 200;
                cmbMaHang.DisplayColumn = "Ma";
                cmbMaHang.ValueColumn = "ID";
                cmbMaHang.AddVisibleColumn("Ma", "Mã", 100, 1);
                cmbMaHang.AddVisibleColumn("Ten", "Tên", 320, 2);
                if (Config.SuDungSearchWithNumberChoCombo == SuDungSearchWithNumberChoCombo.DuocPhep)
                    cmbMaHang.SearchWithNumber = true;
                else
                    cmbMaHang.SearchWithNumber = false;
                // End of Các cột của cmbMaHang                    


                _ChungTu.LoadKhoanMuc();
                customGridKhoanMuc.DataSource = _ChungTu.DanhSachKhoanMuc.DataTable;
                customGridKhoanMuc.FormatColumns(Config.GiaoDienChungTu.Filter(_ChungTu.LoaiChungTuID));

                // Subscribed after the lines are loaded, so loading raises none of these handlers.
                // From here on, each cell change recomputes derived columns, and each row change
                // or deletion recomputes the totals.
                _ChungTu.DanhSachKhoanMuc.DataTable.ColumnChanged += new DataColumnChangeEventHandler(DataTable_ColumnChanged);
                _ChungTu.DanhSachKhoanMuc.DataTable.RowChanged += new DataRowChangeEventHandler(DataTable_RowChanged);
                _ChungTu.DanhSachKhoanMuc.DataTable.RowDeleted += DataTable_RowDeleted;

                // HtDataForGrid maps a line column name to the lookup list that the column's cell
                // editor uses. Hashtable.Add throws when the key already exists, so each of the
                // three keys can be added only once to the same table.
                DataForGrid dataForGrid = null;

                // Các cột của Tai khoan 1
                dataForGrid = new DataForGrid();
                dataForGrid.DataSource = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
                dataForGrid.AddVisibleColumn("SoHieu", "Số hiệu");
                dataForGrid.AddVisibleColumn("Ten", "Tên");
                dataForGrid.DisplayColumn = "SoHieu";
                dataForGrid.ValueColumn = "ID";
                customGridKhoanMuc.HtDataForGrid.Add("TaiKhoan1ID", dataForGrid);

                dataForGrid = new DataForGrid();
                dataForGrid.DataSource = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
                dataForGrid.AddVisibleColumn("SoHieu", "Số hiệu");
                dataForGrid.AddVisibleColumn("Ten", "Tên");
                dataForGrid.DisplayColumn = "SoHieu";
                dataForGrid.ValueColumn = "ID";
                customGridKhoanMuc.HtDataForGrid.Add("TaiKhoan2ID", dataForGrid);
                // End of Các cột của Tai khoan 1

                //Các cột của Kho trong khoản mục
                dataForGrid = new DataForGrid();
                dataForGrid = new DataForGrid();
                customGridKhoanMuc.PopupHeight = 200;
                customGridKhoanMuc.PopupWidth = 500;
                dataForGrid = new DataForGrid();
                dataForGrid.DataSource = DanhMucVatTuHangHoa.GetDanhMucHangHoaDangSuDung().DataView;
                dataForGrid.AddVisibleColumn("Ma", "Mã", 100, 1);
                dataForGrid.AddVisibleColumn("Ten", "Tên", 320, 2);

                // Product cells in the grid show the name, while the product box above the grid
                // shows the code; both store the ID.
                dataForGrid.DisplayColumn = "Ten";
                dataForGrid.ValueColumn = "ID";
                customGridKhoanMuc.HtDataForGrid.Add("VatTuHangHoa1ID", dataForGrid);
                //End


                if (_ChungTu.ChungTuID != Guid.Empty)
                {
                    cmbTienTe.EditValue = _ChungTu.TienTeID;
                    cmbKho.EditValue = _ChungTu.Kho1ID;
                    cmbDangXuat.EditValue = _ChungTu.DangXuatID;
                    cmbDoiTuong.EditValue = _ChungTu.DoiTuongNghiepVu1ID;
                    txtTenDoiTuong.Text = _ChungTu.TenNguoiThucHien;

                    txtSo.Text = _ChungTu.So;
                    // Only the date part is put in the box, and SetChungTuProperties writes back
                    // whatever the box holds, so a stored time of day is saved as midnight unless
                    // the user changes it.
                    dateNgay.DateTime = _ChungTu.Ngay.Date;
                    txtLyDo.Text = _ChungTu.DienGiai;
                    txtSoChungTuGoc.Text = _ChungTu.SoChungTuGoc;
                    // Setting the rate fires txtTyGia_TextChanged, which recomputes Value4 on
                    // every line from Value3 with the stored rate.
                    txtTyGia.EditValue = _ChungTu.TyGiaThucTe;
                    txtSoTienNT.EditValue = _ChungTu.SoTienNT;
                    txtSoTienQD.EditValue = _ChungTu.SoTienQD;
                    cmbTaiKhoanNo.EditValue = _ChungTu.TaiKhoan1ID;
                    cmbTaiKhoanCo.EditValue = _ChungTu.TaiKhoan2ID;
                    // GhiSo selects the posted state, otherwise plain Saved. Saved enables the
                    // Edit button; the posted state leaves only un-posting and printing.
                    if (_ChungTu.GhiSo)
                        SetEditState(EditState.SavedInLedger);
                    else
                        SetEditState(EditState.Saved);
                }
                else
                {
                    // A new voucher starts with the currency returned by GetTienHoachToan. The
                    // assignment fires cmbTienTe_EditValueChanged, which loads that currency's
                    // rate.
                    cmbTienTe.EditValue = ((DoiTuong)DanhMucTienTe.Instance.GetTienHoachToan()).ID;
                    // If a warehouse is already selected, the number is generated for it. With the
                    // store-name marker, it comes from the issue-voucher type, with the warehouse
                    // code followed by "PX" as prefix; warehouse code K01 gives the prefix K01PX.
                    // Otherwise it comes from this voucher type's own numbering, which is also
                    // used when no warehouse is selected.
                    if (cmbKho.EditValue is Guid && (Guid)cmbKho.EditValue != Guid.Empty)
                    {
                        Kho kho = DanhMucKho.Instance.GetByID((Guid) cmbKho.EditValue);
                        if (_Store.Ten.ToUpper().Contains("VALRAREL"))
                        {
                            LoaiChungTu lct = DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho");
                            txtSo.Text = base.GenerateSoChungTuFromConfigInCauHinhKhac(lct.ID, kho.Ma + "PX", 4, true);
                        }
                        else                        
                            txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(_ChungTu.LoaiChungTuID, true);
                    }
                    else
                        txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(_ChungTu.LoaiChungTuID, true);

                    dateNgay.DateTime = GeneralLibs.CommonLib.GetSystemDateTime();
                    // When the default warehouse changes the value, the assignment fires
                    // cmbKho_EditValueChanged, which generates the number again for that
                    // warehouse.
                    cmbKho.EditValue = LocalSettings.HeThong.KhoID;

                    // The debit default is the account found by a fixed account code. The credit
                    // default comes from the default-account setting keyed GiaMuaHangHoa. The user
                    // can change both before saving.
                    cmbTaiKhoanNo.EditValue = ((DoiTuong) DanhMucTaiKhoan.Instance.GetBySoHieu("6321")).ID;
                    cmbTaiKhoanCo.EditValue = DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("GiaMuaHangHoa");

                    SetEditState(EditState.CreatingNew);
                }
                SetNumberDisplayFormat();


                // Subscribed on each Load that gets this far, so every save command reprices the
                // changed lines via btnTinhGiaXuatKho_Click.
                ReceivedSaveCommandFromUser +=new FrmEditChungTu.OnReceivedSaveCommandFromUser(FrmEditPhieuXuatKho_ReceivedSaveCommandFromUser);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Resolves a clash over the voucher number, acting only for the voucher's own number
        /// (isChungTuGoc true). It either asks first or, as CheckFullInfo calls it, silently raises
        /// the number by one through TangSoChungTuTuDong. Declining the question leaves the number
        /// unchanged. Errors are shown and logged.
        /// </summary>
        void FrmEditPhieuXuatKho_ResolveConflictSoChungTu(string soChungTu, bool isChungTuGoc, bool showQuestion)
        {
            try
            {
                if (isChungTuGoc)
                {
                    if (showQuestion)
                    {
                        if (MessageBox.Show(
                            string.Format("Đã có chứng từ số {0} cùng năm tài chính tồn tại trong CSDL.\nBạn có muốn tự động tăng số chứng từ lên 1 đơn vị không?",
                                          soChungTu),
                            "Thông báo",
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Warning) == DialogResult.Yes) //auto update
                        {                             
                            txtSo.EditValue = CommonLib.TangSoChungTuTuDong(soChungTu, 1);
                        }
                    }
                    else //auto
                    {                      
                        txtSo.EditValue = CommonLib.TangSoChungTuTuDong(soChungTu, 1);
                    }

                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// The repricing handler uses neither sender nor arguments, so nulls are passed.
        /// </summary>
        private void FrmEditPhieuXuatKho_ReceivedSaveCommandFromUser()
        {
            btnTinhGiaXuatKho_Click(null, null);
        }
 
        /// <summary>
        /// Fills the read-only name from the chosen business object. A cleared or empty choice
        /// leaves the previous name in place. Errors are only logged, not shown.
        /// </summary>
        private void cmbDoiTuong_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmbDoiTuong.EditValue is Guid && (Guid)cmbDoiTuong.EditValue != Guid.Empty)
                {
                    DoiTuongNghiepVu doituong = DanhMucDoiTuongNghiepVu.Instance.GetByID((Guid)cmbDoiTuong.EditValue);
                    txtTenDoiTuong.Text = doituong.Ten;
                }
            }
            catch (Exception ex) { FrmExceptionNotifier.Log(ex); }
            
        }

        /// <summary>
        /// Loads the currency's rate into the rate box, which in turn recomputes Value4 on every
        /// line. When the currency is the accounting currency, this hides the rate box and label,
        /// the converted total and its label, and the grid's Value4 column; any other currency
        /// shows them.
        /// </summary>
        private void cmbTienTe_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmbTienTe.EditValue is Guid && (Guid)cmbTienTe.EditValue != Guid.Empty)
                {
                    Lists.TienTe tienTe = DanhMucTienTe.Instance.GetByID((Guid)cmbTienTe.EditValue);
                    txtTyGia.EditValue = tienTe.TyGia;
                    txtTyGia.Visible = !tienTe.LaTienHoachToan;
                    lblTyGia.Visible = !tienTe.LaTienHoachToan;
                    lblQuyDoi.Visible = !tienTe.LaTienHoachToan;
                    txtSoTienQD.Visible = !tienTe.LaTienHoachToan;
                    customGridKhoanMuc.gridViewKhoanMuc.Columns["Value4"].Visible = !tienTe.LaTienHoachToan;
                }
            }
            catch (Exception ex) { FrmExceptionNotifier.Log(ex); }
        }
 
        /// <summary>
        /// Copies the issue type's name into the reason box. The user can still edit it, and for a
        /// saved voucher Load replaces it with the stored DienGiai.
        /// </summary>
        private void cmbDangXuat_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmbDangXuat.EditValue is Guid && (Guid)cmbDangXuat.EditValue != Guid.Empty)
                {
                    DangXuat dangXuat = DanhMucDangXuat.Instance.GetByID((Guid)cmbDangXuat.EditValue);
                    txtLyDo.Text = dangXuat.Ten;
                }
            }
            catch (Exception ex) { FrmExceptionNotifier.Log(ex); }
        }

        /// <summary>
        /// Recomputes each line's converted amount as rate × Value3; for example, rate 23,000 and
        /// Value3 10 give Value4 230,000. Lines without Value3 are left as they are. An empty box
        /// or a grid not bound to a DataTable skips the work. Each write raises the line table's
        /// events, and FillTongCong then refreshes both totals.
        /// </summary>
        private void txtTyGia_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtTyGia.Text != "" && customGridKhoanMuc.DataSource is DataTable)
                {
                    decimal tyGia = (decimal)txtTyGia.EditValue;
                    foreach (DataRow row in (customGridKhoanMuc.DataSource as DataTable).Rows)
                    {
                        if (row["Value3"] != DBNull.Value)
                            row["Value4"] = tyGia * (decimal)row["Value3"];
                    }
                    FillTongCong();
                }
            }
            catch (Exception ex) { FrmExceptionNotifier.Log(ex); }
        }

        /// <summary>
        /// Limits date edits for users other than a fixed administrator name and the Admin role.
        /// The limit applies only when the current store's name contains a particular marker, and
        /// only while creating or modifying. Setting e.Cancel keeps the old date. Any exception is
        /// swallowed, and the edit then goes through unchecked.
        /// </summary>
        private void dateNgay_EditValueChanging(object sender, ChangingEventArgs e)
        {
            try
            {
                if (DanhMucStore.CurrentStore().Ten.ToUpper().Contains("MIREVEX")
                && User.CurUser.UserName != "SupAdmin"
                && !User.CurUser.RoleList.Contains("Admin"))
                {
                    if (_EditState == EditState.Modifying || _EditState == EditState.CreatingNew)
                    {
                        DateTime dtOld = DateTime.MinValue;
                        DateTime dtNew = DateTime.MinValue;
                        try
                        {
                            // Dates are taken from the edit values directly and, if one is empty,
                            // converted (an empty value gives the earliest date).
                            dtOld = (DateTime)e.OldValue;
                            dtNew = (DateTime)e.NewValue;
                        }
                        catch (Exception)
                        {
                            dtOld = Convert.ToDateTime(e.OldValue);
                            dtNew = Convert.ToDateTime(e.NewValue);
                        }

                        // Moving the date back more than two days is refused. Old 10/05 08:00 to
                        // new 07/05 08:00 gives 3 days and is cancelled; exactly 2.0 days is
                        // allowed, because the test is strictly greater.
                        TimeSpan tsDiff = dtOld - dtNew;
                        if (tsDiff.TotalDays > 2)
                        {
                            MessageBox.Show(string.Format("Không được sửa lùi về quá 2 ngày so với ngày cũ. HIện bạn đã sửa quá {0} ngày", tsDiff.Days));
                            e.Cancel = true;
                        }
                        // Dates more than one day ahead of system time are refused. With now at
                        // 10/05 09:00, new 11/05 12:00 gives −1.125 days and is cancelled, while
                        // new 11/05 08:00 gives about −0.96 and passes.
                        TimeSpan tsDiff2 = CommonLib.GetSystemDateTime() - dtNew;
                        if (tsDiff2.TotalDays < -1)
                        {   
                                MessageBox.Show(string.Format("Không được điền ngày vượt quá ngày hiện tại"));
                            e.Cancel = true;
                        }
                        // While an existing voucher is being modified, the change is written to
                        // the usage log with its number, old date and new date. This runs even
                        // when the checks above cancelled the edit.
                        if (User.CurUser.UserName != "SupAdmin")
                        {
                            if (_EditState == EditState.Modifying)
                            {
                                NhatKySuDung.Insert2DB("Sửa", string.Format("ngày chứng từ {0} từ {1} thành {2}", _ChungTu.So, dtOld, dtNew));
                            }
                        }
                    }
                }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Recomputes the totals after a line is removed from the table.
        /// </summary>
        void DataTable_RowDeleted(object sender, DataRowChangeEventArgs e)
        {
            FillTongCong();
        }
        /// <summary>
        /// Runs for every row change, including each column write made by the handlers in this
        /// form, so the totals follow every edit.
        /// </summary>
        void DataTable_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            FillTongCong();
        }
        /// <summary>
        /// Keeps each line's derived columns in step as cells change. The writes made here raise
        /// this event again, so one edit cascades. Choosing a product sets Value12 (list price),
        /// and with no quantity yet sets Value1 = 1. The Value1 case reprices Value2. The Value2
        /// case sets Value3 = Value1 × Value2 and Value13 = Value1 × Value12. The Value3 case sets
        /// Value4 = rate × Value3. Example: list price 10,000, quantity 3, cost 7,500 and rate 1
        /// give Value13 30,000, Value3 22,500 and Value4 22,500.
        /// </summary>
        void DataTable_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            try
            {
                DataRow row = e.Row;
                decimal donGia;
                decimal tyGia;

                //Các cột trong khoản mục
                switch (e.Column.Caption)
                {
                    // The switch matches on the column caption rather than the name, so a caption
                    // that differs from the column name skips its case.
                    case "VatTuHangHoa1ID":
                        VatTuHangHoa service;
                        if (row["VatTuHangHoa1ID"] is Guid)
                        {
                            //  Giá bán
                            service = DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]);
                            donGia = service.GiaBia;
                            row["Value12"] = donGia;

                            // An empty quantity becomes 1, which re-enters this handler under
                            // Value1 and reprices there. An existing quantity is repriced
                            // directly.
                            if (row["Value1"] is decimal == false)
                                row["Value1"] = 1; // tự động cho tăng lên 1 nếu trước đó số lượng rỗng
                            else
                                TinhGiaVonLaiTungDong(row);
                        }
                        break;
                    case "Value1":
                        // Repricing writes Value2 first, and the Value2 case already updates
                        // Value3 and Value13. The lines below then set Value3 again from the
                        // current quantity and price.
                        TinhGiaVonLaiTungDong(row);
                        if (row["Value1"] is decimal && row["Value2"] is decimal)
                        {
                            row["Value3"] = (decimal) e.Row["Value1"]*(decimal) e.Row["Value2"];
                            FillTongCong();
                        }
                        break;
                    case "Value2":
                        if (e.Row["Value1"] is decimal && e.Row["Value2"] is decimal)
                        {
                            e.Row["Value3"] = (decimal)e.Row["Value1"] * (decimal)e.Row["Value2"];
                            FillTongCong();
                        }
                        if (row["Value1"] is decimal && row["Value12"] is decimal)
                        {
                            e.Row["Value13"] = (decimal)e.Row["Value1"] * (decimal)e.Row["Value12"];
                        }
                        break;

                    case "Value3":
                        if (row["Value3"] != DBNull.Value)
                        {
                            tyGia = (decimal)txtTyGia.EditValue;
                            row["Value4"] = tyGia * (decimal)row["Value3"];
                        }
                        // When AutoSave is set on this voucher type, every change to a line amount
                        // saves the voucher at once.
                        if (DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).AutoSave)
                            SaveAutomatically();
                        break;


                    // Value13 is quantity × list price; FillTongCong sums it into _TongTienBanLe.
                    case "Value12":
                        if (e.Row["Value1"] is decimal && e.Row["Value12"] is decimal)
                            e.Row["Value13"] = (decimal)e.Row["Value1"] * (decimal)e.Row["Value12"];
                        break;
                }
                //End of Các cột trong khoản mục
            }
            catch (Exception ex) { FrmExceptionNotifier.ShowAndLog(ex); }
        }

        /// <summary>
        /// Writes a line's unit cost into Value2, which raises the Value2 cascade. Nothing happens
        /// unless the line has a product Guid and a decimal quantity and a warehouse is chosen.
        /// BinhQuanGiaNhap asks CalculateGiaXuatKho for this warehouse, date and quantity. FIFO
        /// takes the all-warehouse average import cost. Any other method takes the average purchase
        /// cost, falling back to the import average when that is zero or less. Only the first
        /// element of the returned list is used.
        /// </summary>
        private void TinhGiaVonLaiTungDong(DataRow row)
        {
            // The cut-off comes from GetThoiDiemChotSoDuGanNhat for the voucher date.
            // btnTinhGiaXuatKho_Click computes the same prices from GetThoiDiemKhoaSoGanNhat, so a
            // change to one path does not reach the other.
            ThoiDiemKhoaSo thoiDiemKhoaSoGanNhat = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemChotSoDuGanNhat(dateNgay.DateTime);

            List<decimal> rslist = new List<decimal>();

            if (row["VatTuHangHoa1ID"] is Guid &&
                row["Value1"] is decimal &&
                cmbKho.EditValue is Guid)
            {
                Guid vatTuHangoaID = (Guid)row["VatTuHangHoa1ID"];//Lay ID vat tu hang hoa
                if (Config.PhuongPhapTinhGiaTonKho == GeneralLibs.PhuongPhapTinhGiaTonKho.BinhQuanGiaNhap)
                {
                    row["Value2"] = VatTuHangHoa.CalculateGiaXuatKho((Guid)row["VatTuHangHoa1ID"], (Guid)cmbKho.EditValue, dateNgay.DateTime, (decimal)row["Value1"]);
                }
                else
                {
                    if (Config.PhuongPhapTinhGiaTonKho == GeneralLibs.PhuongPhapTinhGiaTonKho.FIFO)
                    {
                        rslist = DanhMucVatTuHangHoa.Instance.GetGiaVonNhapTrungBinhToanBoCacKhoIncludeMaxMin(vatTuHangoaID, thoiDiemKhoaSoGanNhat.ID, thoiDiemKhoaSoGanNhat.ThoiDiem, dateNgay.DateTime);

                    }
                    else // phuong phap binh quan cuoi ky
                    {
                        rslist = DanhMucVatTuHangHoa.Instance.GetGiaVonMuaTrungBinhToanBoCacKhoIncludeMaxMin(vatTuHangoaID, thoiDiemKhoaSoGanNhat.ID, thoiDiemKhoaSoGanNhat.ThoiDiem, dateNgay.DateTime);
                        if (rslist[0] <= 0)// Kiem tra xem neu binh quan cuoi ky khong
                            rslist = DanhMucVatTuHangHoa.Instance.GetGiaVonNhapTrungBinhToanBoCacKhoIncludeMaxMin(vatTuHangoaID, thoiDiemKhoaSoGanNhat.ID, thoiDiemKhoaSoGanNhat.ThoiDiem, dateNgay.DateTime);
                    }
                    row["Value2"] = rslist[0];
                }
                
            }
        }

        /// <summary>
        /// Recomputes the two totals under the grid and the retail total used by
        /// SetChungTuProperties. Compute skips rows whose column is null, and a sum over no values
        /// returns DBNull, which is taken as 0; Value3 of 100, 250 and empty gives 350. An empty
        /// table still writes 0 to both boxes. _TongTienThanhToan and _TongTienVon are only reset
        /// here.
        /// </summary>
        protected override void FillTongCong()
        {
            decimal tongTienNT = 0;
            decimal tongQuyDoi = 0;
            _TongTienBanLe = 0;
            _TongTienThanhToan = 0;
            _TongTienVon = 0;
            if (_GridDataSouce.Rows.Count>0)
            {
                object sumNT = _GridDataSouce.Compute("SUM(Value3)", "Value3 IS NOT NULL");
                tongTienNT = sumNT == DBNull.Value ? 0 : Convert.ToDecimal(sumNT);
                object sumQD = _GridDataSouce.Compute("SUM(Value4)", "Value4 IS NOT NULL");
                tongQuyDoi = sumQD == DBNull.Value ? 0 : Convert.ToDecimal(sumQD);

                // A failing retail sum leaves _TongTienBanLe at 0 instead of stopping the totals.
                // This includes the case where every Value13 is empty, because converting DBNull
                // to decimal throws.
                try
                {
                    _TongTienBanLe = Convert.ToDecimal(_GridDataSouce.Compute("SUM(Value13)", "Value13 IS NOT NULL"));
                }
                catch (Exception)
                {

                }
               
            }
            txtSoTienNT.EditValue = tongTienNT;
            txtSoTienQD.EditValue = tongQuyDoi;
        }

        /// <summary>
        /// Validation before saving. It throws a CustomException carrying the first missing item's
        /// message, and otherwise returns true, so it never returns false. A duplicate number is
        /// first resolved by silently raising it by one, but only under the two numbering modes
        /// tested.
        /// </summary>
        protected override bool CheckFullInfo()
        {

            if (CheckExistedSoChungTuKhongKemSoMayInDB(txtSo.Text, _ChungTu.ChungTuID) && (Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoToanBoHeThong_KhongCoSoMay || Config.CachSinhSoChungTu == CachSinhSoChungTu.FixTrongCode))
                // chứng từ bị trùng
            {
                FrmEditPhieuXuatKho_ResolveConflictSoChungTu(txtSo.Text, true, false);
            }
            if (txtSo.Text == "")
            {
                throw new CustomException("Hãy nhập số của hóa đơn", ExceptionType.GeneralUserError);
            }
            if (dateNgay.Text == "")
            {
                throw new CustomException("Hãy nhập ngày của hóa đơn", ExceptionType.GeneralUserError);
            }
            if (cmbDoiTuong.EditValue is Guid == false || (Guid)cmbDoiTuong.EditValue == Guid.Empty)
            {
                throw new CustomException("Hãy chọn đối tượng thu", ExceptionType.GeneralUserError);
            }
            if (cmbKho.EditValue is Guid == false || (Guid)cmbKho.EditValue == Guid.Empty)
            {
                throw new CustomException("Hãy chọn kho", ExceptionType.GeneralUserError);
            }
            if (cmbTienTe.EditValue is Guid == false || (Guid)cmbTienTe.EditValue == Guid.Empty)
            {
                throw new CustomException("Hãy chọn tiền tệ", ExceptionType.GeneralUserError);
            }
            if (cmbDangXuat.EditValue is Guid == false || (Guid)cmbDangXuat.EditValue == Guid.Empty)
            {
                throw new CustomException("Hãy chọn dạng xuất", ExceptionType.GeneralUserError);
            }
            // An empty value or a displayed total of "0" counts as no lines entered.
            if (txtSoTienNT.EditValue == null || txtSoTienNT.Text =="0")
            {
                throw new CustomException("Hãy nhập ít nhất một khoản mục", ExceptionType.GeneralUserError);
            }

            if (cmbTaiKhoanNo.EditValue is Guid == false || (Guid)cmbTaiKhoanNo.EditValue == Guid.Empty)
            {
                throw new CustomException("Hãy chọn tài khoản ghi nợ", ExceptionType.GeneralUserError);
            }
            if (cmbTaiKhoanCo.EditValue == null)
            {
                throw new CustomException("Hãy chọn tài khoản ghi có", ExceptionType.GeneralUserError);
            }
            // Last comes the grid's own line-level check.
            if (customGridKhoanMuc.CheckDetailKhoanMuc() == false)
            {
                throw new CustomException("Hãy nhập ít nhất một khoản mục", ExceptionType.GeneralUserError);
            }
            return true;
        }
          
        /// <summary>
        /// Hàm kiểm tra việc xuất hàng âm
        /// Gồm những việc sau:
        /// - Tìm thời điểm chốt sổ gần nhất so với ngày xuất
        /// - Tính tổng nhập từ thời điểm chốt sổ đến thời điểm nhập
        /// - Tính tổng xuất từ thời điểm chốt sổ đến thời điểm nhập
        /// - Tìm lần chốt sổ trong bảng TonKho
        /// - Tính tồn
        /// </summary>
        /// <returns></returns>
        protected override bool CheckXuatHangAm()
        {
            // Skips the check entirely unless configuration forbids issuing more than is in stock.
            // For each line, it compares this warehouse's stock, computed up to one second before
            // the voucher time, with the quantity summed over all grid rows of the same product,
            // so split rows count together. Stock 5 with two rows of 3 gives 6 and is reported.
            // Each product name is listed once, and if any are listed, a single user error names
            // them all.
            if (Config.DuocPhepXuatHangAm != DuocPhepXuatHangAmHayKhong.KhongDuocPhep) return true;
            if (cmbKho.EditValue is Guid == false || (Guid)cmbKho.EditValue == Guid.Empty)
                throw new CustomException("Chưa chọn kho xuất", ExceptionType.GeneralUserError);
            
            // One connection and one command serve every line, and the finally block closes the
            // connection on every path.
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                conn.Open();
                SqlCommand cmd = conn.CreateCommand();

                string rutHangQua = "Không đủ hàng để xuất:\r\n";
                foreach (KhoanMucChungTu item in _ChungTu.DanhSachKhoanMuc)
                {
                    decimal soLuongTon = TonKho.CalculateTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVaoTheoKho(cmd, dateNgay.DateTime.AddSeconds(-1), (Guid)cmbKho.EditValue, item.VatTuHangHoa1ID).SoLuong;
                    decimal tongSlDangXuat = Convert.ToDecimal(_GridDataSouce.Compute("SUM(Value1)", string.Format("VatTuHangHoa1ID = '{0}'", item.VatTuHangHoa1ID)));
                    if (soLuongTon < tongSlDangXuat && !rutHangQua.Contains(DanhMucVatTuHangHoa.Instance.GetByID(item.VatTuHangHoa1ID).Ten))
                    {
                        rutHangQua +=
                            string.Format(" '{0}'. SL tồn: {1}. SL xuất {2}\r\n", DanhMucVatTuHangHoa.Instance.GetByID(item.VatTuHangHoa1ID).Ten, soLuongTon.ToString("### ### ### ##0.##"), tongSlDangXuat.ToString("### ### ### ##0.##"));

                    }
                }

                if (rutHangQua != "Không đủ hàng để xuất:\r\n" && rutHangQua!="")
                    throw new CustomException(rutHangQua, ExceptionType.GeneralUserError);
            }
            catch (SqlException ex)
            {
                // SQL errors are turned into user messages. CustomException passes through
                // unchanged, and any other error is rethrown carrying only its message.
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
            finally
            {
                conn.Close();
            }
            return true;
        }

        /// <summary>
        /// Copies the form onto _ChungTu before saving. Header fields are copied only when the grid
        /// has at least one row. The unboxing casts throw when a drop-down holds no Guid or a
        /// number box holds no decimal.
        /// </summary>
        protected override void SetChungTuProperties()
        {
            base.SetChungTuProperties();

            // New and modified vouchers are marked DinhKhoan, which SetEditState uses to show the
            // posting button.
            if (_EditState == EditState.Modifying || _EditState == EditState.CreatingNew)
                _ChungTu.DinhKhoan = true;
            if (customGridKhoanMuc.gridViewKhoanMuc.DataRowCount > 0)
            {
                // When the typed number starts with a machine-number part, SoKhongKemSoMay gets
                // the number with that part cut off; So keeps the full text.
                if (CommonLib.StartWithSoMay(txtSo.Text))
                    _ChungTu.SoKhongKemSoMay = CommonLib.CutSoMayWithOutSoChungTu(txtSo.Text);
                else
                    _ChungTu.SoKhongKemSoMay = txtSo.Text;
                _ChungTu.So = txtSo.Text;
                _ChungTu.Ngay = new NullableDate(dateNgay.DateTime);
                _ChungTu.SoChungTuGoc = txtSoChungTuGoc.Text;
                _ChungTu.DoiTuongNghiepVu1ID = (Guid)cmbDoiTuong.EditValue;
                _ChungTu.TenNguoiThucHien = txtTenDoiTuong.Text;
                _ChungTu.DienGiai = txtLyDo.Text;
                _ChungTu.TienTeID = (Guid)cmbTienTe.EditValue;
                _ChungTu.TyGiaThucTe = (decimal)txtTyGia.EditValue;
                _ChungTu.DataRow["SoTienNT"] = (decimal)txtSoTienNT.EditValue;
                _ChungTu.DataRow["SoTienQD"] = (decimal)txtSoTienQD.EditValue;
                _ChungTu.Kho1ID = (Guid)cmbKho.EditValue;
                _ChungTu.TaiKhoan1ID = (Guid)cmbTaiKhoanNo.EditValue;
                _ChungTu.TaiKhoan2ID = (Guid)cmbTaiKhoanCo.EditValue;
                _ChungTu.DangXuatID = (Guid)cmbDangXuat.EditValue;

                // This is the Value13 sum computed by FillTongCong, so it is only as current as
                // the last totals refresh.
                _ChungTu.Value13 = _TongTienBanLe; // Tiền theo giá bán
            }

            // Each line's Value12 is copied into Value6 and its Value13 into Value7.
            foreach (KhoanMucChungTu khoanMuc in _ChungTu.DanhSachKhoanMuc)
            {
                decimal giaVon = khoanMuc.Value12;
                khoanMuc.Value6 = giaVon;
                decimal thanhTienVon = khoanMuc.Value13;
                khoanMuc.Value7 = thanhTienVon;
            }

            for (int i = 0; i < customGridKhoanMuc.gridViewKhoanMuc.DataRowCount; i ++)
            {
                DataRow row = customGridKhoanMuc.gridViewKhoanMuc.GetDataRow(i);
                foreach (KhoanMucChungTu khoanMuc in _ChungTu.DanhSachKhoanMuc)
                {
                    if (khoanMuc.VatTuHangHoa1ID == (Guid) row["VatTuHangHoa1ID"] && khoanMuc.ThuTuKhoanMucTrongChungTu != i)
                        khoanMuc.ThuTuKhoanMucTrongChungTu = i;
                }

            }
        }

        private void gridViewKhoanMuc_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
        }

        /// <summary>
        /// Imports lines from an Excel sheet. A business object must be chosen first, otherwise
        /// only a warning is shown. Sheets with fewer than six columns are ignored without a
        /// message. A row becomes a line when a product matches its code or name and its quantity
        /// is above 0; otherwise its reasons are recorded and it can be exported afterwards. An
        /// exception on any row ends the whole import, but rows already added stay.
        /// </summary>
        private void btnReadFromExcelFile_Click(object sender, EventArgs e)
        {
            object objCustomerID = cmbDoiTuong.EditValue;
            if (objCustomerID is Guid == false || (Guid)objCustomerID == Guid.Empty)
                BasicForms.FrmWarning.Show("Thông báo","Cần nhập thông tin khách hàng trước khi nhập hàng để có thể lưu được nhớ giá");

            else
            {
                try
                {
                    DataTable importedDataTable = ImportFromExcel.ImportExcelToDataTable();
                    if (importedDataTable == null || importedDataTable.Rows.Count <= 0)
                    {
                        System.Windows.Forms.MessageBox.Show("Không có dữ liệu nào trong file excel");
                        return;
                    }

                    // The reason column is added before Clone, so the rejected-rows table has it
                    // too.
                    importedDataTable.Columns.Add("LyDoKhongDocDuoc", typeof (string));
                    DataTable dtKhongDocDuocDc = importedDataTable.Clone();
                    int i = 0;
                    if (importedDataTable.Columns.Count >= 6)
                    {
                        for(int idx=0;idx<importedDataTable.Rows.Count;idx++)
                        {
                            // The counter is increased after formatting, so the status shows how
                            // many rows were done before this one, starting at 0.
                            BasicForms.FrmProgressBar.Status = string.Format("Đang đọc dữ liệu từ file excel, được {0}/{1} dòng", i++, importedDataTable.Rows.Count);

                            try
                            {
                                DataRow importedRow = importedDataTable.Rows[idx];
                                // Column2 to Column5 are read as code, name, quantity and price; a
                                // value that does not convert gives a quantity that fails the
                                // check below.
                                string ma = GeneralLibs.CommonLib.ConvertToString(importedRow["Column2"]);
                                string ten = GeneralLibs.CommonLib.ConvertToString(importedRow["Column3"]);
                                decimal soLuong = GeneralLibs.CommonLib.ConvertToDecimal(importedRow["Column4"]);
                                decimal giaBan = GeneralLibs.CommonLib.ConvertToDecimal(importedRow["Column5"]);
                                VatTuHangHoa dichVu =
                                 DanhMucVatTuHangHoa.GetByMaOrTenHangKH(ma, ten);
                                if (dichVu != null && soLuong > 0)
                                {
                                    // Adding to the voucher's own table raises its row events, so
                                    // the grid and totals follow each added row; FillTongCong
                                    // below runs once more at the end.
                                    DataRow dataRow = _ChungTu.DanhSachKhoanMuc.DataTable.NewRow();
                                    dataRow["VatTuHangHoa1ID"] = dichVu.ID;
                                    dataRow["Value1"] = soLuong;
                                    dataRow["Value2"] = giaBan;
                                    _ChungTu.DanhSachKhoanMuc.DataTable.Rows.Add(dataRow);
                                }
                                else
                                {
                                    // Reasons are appended, so a row that fails both tests carries
                                    // both texts.
                                    if (dichVu == null)
                                        importedRow["LyDoKhongDocDuoc"] +=  "Không tìm thấy hàng hóa; ";
                                    if (soLuong <= 0)
                                        importedRow["LyDoKhongDocDuoc"] += "Số lượng <= 0; ";
                                    dtKhongDocDuocDc.ImportRow(importedRow);
                                }
                            }
                            catch (SqlException ex)
                            {
                                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
                            }
                            catch (Exception ex)
                            {
                                if (ex is CustomException) throw ex;
                                throw new Exception(ex.Message);
                            }
                        }
                        FillTongCong();
                        if (dtKhongDocDuocDc != null && dtKhongDocDuocDc.Rows.Count > 0 && MessageBox.Show("Bạn có muốn đưa ra excel những hàng không nhập thành công?", "Thống báo", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            ExportToExcel.ExportDataToExcel("Danh sách hàng không nhập thành công", dtKhongDocDuocDc);

                        }
                    }
                }
                catch (Exception ex)
                {
                    FrmExceptionNotifier.ShowAndLog(ex);
                }
                finally
                {
                    FrmProgressBar.FinishShowProgress();
                }
            }
        }

        /// <summary>
        /// Reprices Value2 of every added or modified line (RowState not Unchanged); lines loaded
        /// and left untouched keep their stored price. It follows the same configuration branches
        /// as TinhGiaVonLaiTungDong, but keys the FIFO and fallback lookups on
        /// GetThoiDiemKhoaSoGanNhat. It also runs, with null arguments, on every save command. Any
        /// error is shown and logged.
        /// </summary>
        private void btnTinhGiaXuatKho_Click(object sender, EventArgs e)
        {
            try
            {
                BasicForms.FrmProgressBar.StartShowProgress();
                BasicForms.FrmProgressBar.Status = "Đang tính giá vốn hàng xuất kho";
                ThoiDiemKhoaSo thoiDiemKhoaSoGanNhat = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoGanNhat(dateNgay.DateTime);
                foreach (KhoanMucChungTu khoanMuc in _ChungTu.DanhSachKhoanMuc)
                {
                    if (khoanMuc.DataRow.RowState != DataRowState.Unchanged)
                    {
                        if (Config.PhuongPhapTinhGiaTonKho == GeneralLibs.PhuongPhapTinhGiaTonKho.BinhQuanGiaNhap)
                        {
                            khoanMuc.Value2 = VatTuHangHoa.CalculateGiaXuatKho(khoanMuc.VatTuHangHoa1ID,
                                                                               (Guid) cmbKho.EditValue,
                                                                               dateNgay.DateTime, khoanMuc.Value1);
                        }
                        else
                        {
                            List<Decimal> rslist = new List<decimal>();

                            if (Config.PhuongPhapTinhGiaTonKho == GeneralLibs.PhuongPhapTinhGiaTonKho.FIFO) // dang nhap tuoc xuat truoc
                            {
                                rslist = DanhMucVatTuHangHoa.Instance.GetGiaVonNhapTrungBinhToanBoCacKhoIncludeMaxMin(khoanMuc.VatTuHangHoa1ID, thoiDiemKhoaSoGanNhat.ID, thoiDiemKhoaSoGanNhat.ThoiDiem, dateNgay.DateTime);

                            }
                            else // phuong phap binh quan cuoi ky
                            {
                                rslist = DanhMucVatTuHangHoa.Instance.GetGiaVonMuaTrungBinhToanBoCacKhoIncludeMaxMin(khoanMuc.VatTuHangHoa1ID, thoiDiemKhoaSoGanNhat.ID, thoiDiemKhoaSoGanNhat.ThoiDiem, dateNgay.DateTime);
                                if (rslist[0] <= 0)// Kiem tra xem neu binh quan cuoi ky khong
                                    rslist = DanhMucVatTuHangHoa.Instance.GetGiaVonNhapTrungBinhToanBoCacKhoIncludeMaxMin(khoanMuc.VatTuHangHoa1ID, thoiDiemKhoaSoGanNhat.ID, thoiDiemKhoaSoGanNhat.ThoiDiem, dateNgay.DateTime);
                            }

                            khoanMuc.Value2 = rslist[0];

                        }

                    }

                }
                BasicForms.FrmProgressBar.FinishShowProgress();
            }
            catch (Exception ex) { FrmExceptionNotifier.ShowAndLog(ex); }
        }

        /// <summary>
        /// When the grid removes a line, the removal is logged with the voucher number and voucher
        /// type code. The line is then deleted from the database at once, not at the next save.
        /// </summary>
        void customGridKhoanMuc_XoaKhoanMuc(object sender, DataRow row)
        {
            try
            {
                Guid vatTuHangHoaID = Guid.Empty;
                Guid khoID = Guid.Empty;

                if (row["VatTuHangHoa1ID"] is Guid)
                    vatTuHangHoaID = (Guid)row["VatTuHangHoa1ID"];

                if (cmbKho.EditValue != null && cmbKho.EditValue is Guid && (Guid)cmbKho.EditValue != Guid.Empty)
                    khoID = (Guid)cmbKho.EditValue;

                base.LogXoaKhoanMuc(row,"",txtSo.Text, DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).Ma);
                _ChungTu.DanhSachKhoanMuc.DeleteSingleKhoanMucFromDB(row);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }


        /// <summary>
        /// F11 handler. It finds the in-use product whose code is typed in the product box, then
        /// lowers by one the quantity of the first line holding that product, but only while the
        /// quantity is above 1, so it never drops below 1. The stock label gets an "SL-" marker: an
        /// existing "SL+" is flipped, otherwise "SL- | " is put in front. No match changes nothing.
        /// </summary>
        void TruSoLuongBangPhimTat()
        {
            VatTuHangHoa services = DanhMucVatTuHangHoa.GetByMaInHangHoaDangSuDung(cmbMaHang.Text);
            if (services != null)
            {
                foreach (KhoanMucChungTu item in _ChungTu.DanhSachKhoanMuc)
                {
                    if (item.VatTuHangHoa1ID == services.ID)
                    {
                        if (item.Value1 > 1)
                        {
                            item.Value1 = item.Value1 - 1;
                            
                            if (lblThongTinTonKho.Text.Contains("SL"))
                                lblThongTinTonKho.Text = lblThongTinTonKho.Text.Replace("SL+", "SL-");
                            else
                                if (!lblThongTinTonKho.Text.Contains("SL-"))
                                    lblThongTinTonKho.Text = "SL-" + " | " + lblThongTinTonKho.Text;

                        }
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// On Enter, adds one unit of the product whose code is typed. An existing line gets
        /// quantity + 1 and an "SL+" marker in the stock label. Otherwise a new line with quantity
        /// 1 and the list price as Value2 is added. A code that exists only as an inactive product
        /// gets a message, and an unknown code does nothing.
        /// </summary>
        private void cmbMaHang_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                VatTuHangHoa services = DanhMucVatTuHangHoa.GetByMaInHangHoaDangSuDung(cmbMaHang.Text);
                if (services != null)
                {
                    foreach (KhoanMucChungTu item in _ChungTu.DanhSachKhoanMuc)
                    {
                        if (item.VatTuHangHoa1ID == services.ID)
                        {
                            item.Value1 = item.Value1 + 1;
                            if (lblThongTinTonKho.Text.Contains("SL"))
                                lblThongTinTonKho.Text = lblThongTinTonKho.Text.Replace("SL-", "SL+");
                            else
                                if (!lblThongTinTonKho.Text.Contains("SL+"))
                                    lblThongTinTonKho.Text = "SL+" + " | " + lblThongTinTonKho.Text;
                            return;
                        }
                    }
                    KhoanMucChungTu newItem = _ChungTu.DanhSachKhoanMuc.CreateNew();
                    newItem.VatTuHangHoa1ID = services.ID;
                    newItem.Value1 = 1;
                    newItem.Value2 = services.GiaBia;
                    _ChungTu.DanhSachKhoanMuc.Add(newItem);
                }
                else
                {
                    VatTuHangHoa serviceInDB = DanhMucVatTuHangHoa.Instance.GetByProperty("Ma", cmbMaHang.Text);
                    if (serviceInDB != null)
                    {
                        MessageBox.Show("Hàng này đã có trong danh mục nhưng ở trạng thái không dùng");
                    }
                }
            }
        }

        /// <summary>
        /// Exports the lines into the MauNhapPhieuNhapXuatKho table prepared by
        /// PreparingTableForExportExcel. Values are added by position, so their order (code,
        /// Value1, Value2) must match that table's columns. Rows whose product is not found are
        /// skipped. The file caption joins the voucher number, the business name and the chosen
        /// object's display text.
        /// </summary>
        protected override void ExportExcel()
        {
            DataSet ds = new DataSet();
            ExportToExcel.PreparingTableForExportExcel(ref ds);
            DataTable dataTable = ds.Tables["DanhMucHangHoa"];
            DataTable dtDataGrid = ds.Tables["MauNhapPhieuNhapXuatKho"];

            string maHangHoa = "";
            string maNhom = "";
            string tenHangHoa = "";
            string tenNhom = "";
            decimal thanhToan = 0;
            decimal giadoi = 0;
            foreach (DataRow row in _GridDataSouce.Rows)
            {
                VatTuHangHoa vatTuHangHoa = DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]);
                if (vatTuHangHoa != null)
                {
                    maHangHoa = vatTuHangHoa.Ma;
                    maNhom = DanhMucNhomVatTuHangHoa.Instance.GetByID((DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]).NhomVatTuHangHoa).ID).Ma;
                    tenHangHoa = DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]).Ten;
                    thanhToan = (decimal)row["Value1"];
                    giadoi = (decimal)row["Value2"];

                    try
                    {
                        dtDataGrid.Rows.Add(maHangHoa, thanhToan, giadoi);
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message);
                    }
                }
            }
            string caption = string.Format("{0}-{1}-{2}", txtSo.Text, Config.TenDoanhNghiep, cmbDoiTuong.Text);
            try
            {
                FrmProgressBar.StartShowProgress();
                GeneralLibs.ExportToExcel.ExportDataToExcel(dtDataGrid, caption);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }
       
        /// <summary>
        /// Exports the lines with cost into the KhoanMucChungTuCoGiaVon table, nine values per row
        /// in that table's column order: code, name, unit, Value1, list price, percentage, Value2,
        /// Value3 and note. A two-line title gives the voucher type name in capitals, then the
        /// number and date. Any failing row stops the export with its message.
        /// </summary>
        protected override void ExportExcelFullInfo()
        {
            DataSet ds = new DataSet();
            ExportToExcel.PreparingTableForExportExcelForValraRel(ref ds);
            DataTable dtDataGrid = ds.Tables["KhoanMucChungTuCoGiaVon"];

            string maHangHoa = "";
            string tenHangHoa = "";
            string DVT = "";
            decimal soLuong = 0;
            decimal gia = 0;
            decimal phanTram = 0;
            decimal giaVon = 0;
            decimal thanhTienVon = 0;
            string ghiChu = "";
            if (customGridKhoanMuc.DataSource is DataTable)
            {                
                foreach (DataRow row in (customGridKhoanMuc.DataSource as DataTable).Rows)
                {
                    try
                    {
                        VatTuHangHoa vatTuHangHoa = DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]);
                        maHangHoa = vatTuHangHoa.Ma;
                        tenHangHoa = DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]).Ten;
                        DVT = vatTuHangHoa.DonViTinh;
                        soLuong = (decimal)row["Value1"];
                        gia = vatTuHangHoa.GiaBia;
                        phanTram = 0;
                        giaVon = (decimal)row["Value2"];
                        thanhTienVon = (decimal)row["Value3"];
                        
                        // The percentage is unit cost over list price, rounded to a whole number,
                        // e.g. 7,500 / 10,000 × 100 = 75; a zero list price leaves it at 0.
                        if (gia != 0)
                            phanTram = Math.Round(giaVon / gia * 100,0);
                        // Text1 becomes the note only when it holds a string; DBNull gives an
                        // empty note.
                        if (row["Text1"] is string)
                            ghiChu = row["Text1"].ToString();
                        else
                            ghiChu = "";

                        dtDataGrid.Rows.Add(
                            maHangHoa,
                            tenHangHoa,
                            DVT,
                            soLuong,
                            gia,
                            phanTram,
                            giaVon,
                            thanhTienVon,
                            ghiChu);
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message);
                    }
                }
            }
            DoiTuongNghiepVu doiTuong = DanhMucDoiTuongNghiepVu.Instance.GetByID(_ChungTu.DoiTuongNghiepVu1ID);
            string[] titleSplitArray = new string[2] { DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).Ten.ToUpper(), string.Format("Số: {0} - Ngày: {1}", _ChungTu.So, _ChungTu.Ngay.ToVnFormat()) };

            string caption = string.Format("{0}-{1}", txtSo.Text, Config.TenDoanhNghiep);
            try
            {
                FrmProgressBar.StartShowProgress();
                GeneralLibs.ExportToExcel.ExportDataToExcel( titleSplitArray,dtDataGrid, caption);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }
        
        /// <summary>
        /// Shows stock for the product chosen in the box, but only when a warehouse is chosen.
        /// Errors are shown and logged.
        /// </summary>
        private void cmbMaHang_RequireShowThongTinTonKho(object sender, Guid vatTuHangHoaID)
        {
            if (!(cmbKho.EditValue is Guid && (Guid)cmbKho.EditValue != Guid.Empty))
            {
                return;
            }

            try
            {
                this.TinhToanVaHienThiTon((Guid)cmbKho.EditValue, vatTuHangHoaID);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Hides the stock label; its text stays until TinhToanVaHienThiTon replaces it.
        /// </summary>
        private void cmbMaHang_RequireHideThongTinTonKho(object sender)
        {
            lblThongTinTonKho.Visible = false;   
        }

        /// <summary>
        /// Does the same as the product-box handler, for the product the grid reports.
        /// </summary>
        private void customGridKhoanMuc_RequireShowThongTinTonKho(object sender, Guid vatTuHangHoaID)
        {
            if (!(cmbKho.EditValue is Guid && (Guid)cmbKho.EditValue != Guid.Empty))
            {
                return;
            }
            try
            {
                this.TinhToanVaHienThiTon((Guid)cmbKho.EditValue, vatTuHangHoaID);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void customGridKhoanMuc_RequireHideThongTinTonKho(object sender)
        {
            lblThongTinTonKho.Visible = false;   
        }
       
        /// <summary>
        /// Computes stock up to one second before the voucher time. The label shows the total
        /// across warehouses and this warehouse's stock, both cut to whole numbers by the int cast,
        /// so 12.7 shows as 12. Empty IDs do nothing. The label text is replaced, so an SL+ or SL-
        /// marker from the key handlers disappears at the next show. SQL errors become user
        /// messages, and the connection is closed on every path.
        /// </summary>
        private void TinhToanVaHienThiTon(Guid khoID, Guid vatTuHangHoaID)
        {
            if (khoID == Guid.Empty || vatTuHangHoaID == Guid.Empty) return;
            SqlConnection conn = new SqlConnection(GeneralLibs.LocalSettings.ConnectString);
            try
            {
                conn.Open();
                SqlCommand cmd = conn.CreateCommand();

                VatTuHangHoa vatTu = DanhMucVatTuHangHoa.Instance.GetByID(vatTuHangHoaID);

                
                TonKho tonCuaKhoRef1 = TonKho.CalculateTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVaoTheoKho(cmd, dateNgay.DateTime.AddSeconds(-1), khoID, vatTuHangHoaID);
                TonKho tongTonCuaVatTu = TonKho.CalculateTongTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVao(cmd, dateNgay.DateTime.AddSeconds(-1), vatTuHangHoaID);

                TonKho tongMuaCuaVatTu = TonKho.CalculateTongMuaTheoThoiDiemKhoaSoGanNhat(cmd, dateNgay.DateTime.AddSeconds(-1), vatTuHangHoaID);
                TonKho tongBanCuaVatTu = TonKho.CalculateTongBanTheoThoiDiemKhoaSoGanNhat(cmd, dateNgay.DateTime.AddSeconds(-1), vatTuHangHoaID);
                lblThongTinTonKho.Text = string.Format(" Tổng tồn: {0} |  Tồn tại quầy: {1}", (int)tongTonCuaVatTu.SoLuong, (int)tonCuaKhoRef1.SoLuong);
                lblThongTinTonKho.Visible = true;
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Prints the store-specific extra report. The marker checks match the ones in Load that
        /// made the button visible, in the same order.
        /// </summary>
        private void btnPrintHoaDonMauPhu_Click(object sender, EventArgs e)
        {
            if (GeneralLibs.Config.TenDoanhNghiep.ToUpper().Contains("HUY HOÀNG"))
            {
                _ChungTu.PrintNhungChungTuDacBiet("PrintChungTuHoaDonBanHangMauPhu");
            }
            else
                if (_Store.Ten.ToUpper().Contains("VALRAREL"))
                {
                    _ChungTu.PrintNhungChungTuDacBiet("RptPrintPhieuXuatKhoNoiBo_ValraRel2013");
                }
        }

        /// <summary>
        /// Regenerates the voucher number on every warehouse change. With the store-name marker, it
        /// comes from the issue-voucher type, with the warehouse code followed by "PX" as prefix.
        /// Otherwise, and when the warehouse is empty, it comes from this voucher type's numbering.
        /// A null value keeps the current number. Load assigns a saved voucher's number after its
        /// warehouse, so the stored number survives this handler.
        /// </summary>
        private void cmbKho_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmbKho.EditValue == null) return;
                if (cmbKho.EditValue is Guid && (Guid)cmbKho.EditValue != Guid.Empty)
                {
                    Kho kho = DanhMucKho.Instance.GetByID((Guid)cmbKho.EditValue);
                    Lists.Store _StoreAnother = DanhMucStore.Instance.GetByStoreID(Config.StoreID);
                    if (_StoreAnother.Ten.ToUpper().Contains("VALRAREL"))
                    {
                        Lists.LoaiChungTu lct = DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho");
                        txtSo.Text = base.GenerateSoChungTuFromConfigInCauHinhKhac(lct.ID, kho.Ma + "PX", 4, true);
                    }
                    else
                        txtSo.Text = base.GenerateSoChungTuFromConfigInCauHinhKhac(_ChungTu.LoaiChungTuID, true);
                }
                else
                    txtSo.Text = base.GenerateSoChungTuFromConfigInCauHinhKhac(_ChungTu.LoaiChungTuID, true);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
    }
}
