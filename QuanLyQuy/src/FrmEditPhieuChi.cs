/*
 * Edits one cash payment voucher: its header (payee, reason, date, number, currency, rate, cash
 * account), its line items in customGridKhoanMuc, and the on-credit purchase invoices it settles.
 * Load either hands the voucher to the other layout form, shows a saved voucher, or prepares a new
 * one, and may then copy a source voucher or fill from an imported row and save at once. After
 * Load, the change events of the line-item DataTable drive DataTable_ColumnChanged and
 * FillTongCong, which keep the converted amounts and the two header totals current. Choosing a
 * payee or pressing Load fills _DanhSachHoaDonThanhToan, and ticking invoices there rewrites the
 * source-number text and the first line's amount. CheckFullInfo validates the form and
 * SetChungTuProperties copies it onto _ChungTu for the base class to save, while the protected
 * virtual members hold every payment-specific word, code and filter so a subclass can reuse the
 * form as a receipt.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GeneralLibs;
using BasicForms;
using Lists;
using Vouchers;
using CustomControls;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using System.Collections;
using CustomSecurity;

namespace QuanLyQuy
{
    /// <summary>
    /// Payment-voucher editor built on FrmEditChungTu. It reads and writes the base-class fields
    /// _ChungTu, _EditState, _IsCopy, _ChungTuGocCopy, _DanhSachHoaDonThanhToan and
    /// _DieuKiemTimKiemChungTu, and overrides the base hooks for edit state, number formats,
    /// totals, validation and copying form values onto the voucher.
    /// </summary>
    public class FrmEditPhieuChi : FrmEditChungTu
    {
        /// <summary>
        /// Container for designer components. Dispose releases it together with the form.
        /// </summary>
        private IContainer components = null;
        DataRow _RowNeedDelete = null;
        private DsQuanLyQuy dsQuanLyQuy = new DsQuanLyQuy();
        /// <summary>
        /// IDs of the invoices ticked in the invoice grid. The list is created in Load, so it is
        /// null until the form has loaded.
        /// </summary>
        List<Guid> _LstChungTuID = null;
        /// <summary>
        /// Editing a voucher always turns on DinhKhoan, which is what makes the post button
        /// visible.
        /// </summary>
        public FrmEditPhieuChi(ChungTu phieuChi)
        {
            // InitializeComponent only builds the controls and wires their handlers. No lookup
            // data is loaded until the Load event, so the handlers wired here find empty lists if
            // they fire before then.
            InitializeComponent();
            // Every handler in the form reads and writes this one voucher object, which is the
            // base-class field _ChungTu.
            _ChungTu = phieuChi;
            _ChungTu.DinhKhoan = true;
        }
        /// <summary>
        /// Copy mode: chungTuNew receives the header and line items of chungTuGocCopy when the form
        /// loads.
        /// </summary>
        public FrmEditPhieuChi(ChungTu chungTuGocCopy, ChungTu chungTuNew)
        {
            InitializeComponent();
            // Load checks _IsCopy after it has set the new-voucher defaults and then calls
            // CopyChungTu, which reads _ChungTuGocCopy.
            _IsCopy = true;
            _ChungTuGocCopy = chungTuGocCopy;
            _ChungTu = chungTuNew;
            _ChungTu.DinhKhoan = true;
        }
        /// <summary>
        /// Row read from Excel by FrmImportExcelPhieuThuChi; Load fills the new voucher from it.
        /// </summary>
        DataRow _RowImport = null;
        /// <summary>
        /// Has effect only together with _RowImport. Load calls btnSave_Click only when both are
        /// set.
        /// </summary>
        bool _AutoSave = false;
        /// <summary>
        /// Import mode: a new voucher filled on Load from one imported row (date, partner, payee,
        /// reason, up to two account/amount lines), then saved at once when autoSave is true.
        /// </summary>
        public FrmEditPhieuChi(ChungTu phieuChi, DataRow rowImport, bool autoSave)
            : this(phieuChi)
        {
            // The chained constructor has already stored the voucher and set DinhKhoan, so only
            // the import data is kept here.
            _RowImport = rowImport;
            _AutoSave = autoSave;
        }
        // What sets the payment apart from its twin the receipt (FrmEditPhieuThu overrides these):
        // the word in captions and messages, the document type and number prefix, the side of the
        // cash account, and the on-credit invoices it settles (purchases, less purchase returns).
        protected virtual string ThuChi { get { return "chi"; } }
        /// <summary>
        /// Looked up through DanhMucLoaiChungTu when a new voucher number is generated in Load.
        /// </summary>
        protected virtual string MaLoaiPhieu { get { return "PhieuChi"; } }
        /// <summary>
        /// Prefix passed to the number generator for a new voucher.
        /// </summary>
        protected virtual string TienToSo { get { return "PC"; } }
        /// <summary>
        /// Used only in the validation message shown when no cash account is chosen.
        /// </summary>
        protected virtual string BenTaiKhoan { get { return "có"; } }
        /// <summary>
        /// Invoice type code. It is part of the search list, and ticked rows of this type add to
        /// the voucher amount.
        /// </summary>
        protected virtual string MaHoaDon { get { return "HoaDonMuaHang"; } }
        /// <summary>
        /// Return type code. It is part of the search list, and ticked rows of this type subtract
        /// from the voucher amount.
        /// </summary>
        protected virtual string MaTraLai { get { return "HangMuaTraLai"; } }
        /// <summary>
        /// Each invoice search calls this after setting the payee, so the criteria select only
        /// documents paid on credit terms (the purchase-side payment method set to "CONGNO").
        /// </summary>
        protected virtual void SetPhuongThucCongNo() { _DieuKiemTimKiemChungTu.MaPhuongThucThanhToanMuaHang = "CONGNO"; }
        /// <summary>
        /// Standard form disposal. The designer container is released first, then the base form
        /// releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Sets the buttons, title and field locks for each edit state. The post and delete buttons
        /// are enabled only when the voucher date is strictly later than the last period-lock time,
        /// so a voucher dated exactly at the lock time counts as locked.
        /// </summary>
        protected override void SetEditState(EditState editState)
        {
            try
            {
                // The field is set before base.SetEditState and before the button rules below run,
                // so both see the new state rather than the previous one.
                _EditState = editState;
                base.SetEditState(editState);
                switch (editState)
                {
                    case EditState.CreatingNew:
                        // While adding, only Save is offered. Edit stays off until the voucher has
                        // been saved.
                        btnSave.Enabled = true;
                        btnEdit.Enabled = false;
                        // The last period-lock time is read from DanhMucThoiDiemKhoaSo each time
                        // it is used. If that read fails, the message in the catch below is shown
                        // and the remaining button settings for this state are not applied.
                        btnSaveLedger.Enabled = dateNgay.DateTime > DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem;
                        btnSaveLedger.Text = "&Ghi sổ";
                        // _EditState already equals CreatingNew here, so the second clause is true
                        // and only the lock-time comparison decides.
                        btnDelete.Enabled = dateNgay.DateTime > DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem && _EditState != EditState.SavedInLedger;
                        // Printing is off until the voucher exists in saved or posted form.
                        btnPrint.Enabled = false;
                        // The internal flag can be changed only while adding or editing. The saved
                        // and posted states lock it again.
                        chkNoiBo.Enabled = true;
                        btnSaveLedger.ImageIndex = 0;
                        this.Text = "Thêm mới phiếu " + ThuChi;
                        // Any configured value other than the enum default counts as true, and
                        // then the date field becomes read-only in this state.
                        bool duocPhepSuaNgayHoaDon = Config.DuocPhepSuaNgayHoaDon == default(DuocPhepSuaNgayHoaDonHayKhong) ? false : true;
                        if(duocPhepSuaNgayHoaDon) dateNgay.Properties.ReadOnly = true;
                        // The payee name can be typed over while adding or editing. It is also
                        // filled when a payee is picked.
                        txtTenDoiTuong.Properties.ReadOnly = false;
                        break;
                    // Editing uses the same button and field rules as adding. Only the window
                    // title differs.
                    case EditState.Modifying:
                        btnSave.Enabled = true;
                        btnEdit.Enabled = false;
                        btnSaveLedger.Enabled = dateNgay.DateTime > DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem;
                        btnSaveLedger.Text = "&Ghi sổ";
                        btnDelete.Enabled = dateNgay.DateTime > DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem && _EditState != EditState.SavedInLedger;
                        btnPrint.Enabled = false;
                        chkNoiBo.Enabled = true;
                        btnSaveLedger.ImageIndex = 0;
                        this.Text = "Sửa phiếu " + ThuChi;
                        duocPhepSuaNgayHoaDon = Config.DuocPhepSuaNgayHoaDon == default(DuocPhepSuaNgayHoaDonHayKhong) ? false : true;
                        if (duocPhepSuaNgayHoaDon) dateNgay.Properties.ReadOnly = true;
                        txtTenDoiTuong.Properties.ReadOnly = false;
                        break;
                    // A saved, unposted voucher can be edited or printed but not saved again until
                    // Edit is pressed.
                    case EditState.Saved:
                        btnSave.Enabled = false;
                        btnEdit.Enabled = true;
                        btnSaveLedger.Enabled = dateNgay.DateTime > DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem;
                        btnSaveLedger.Text = "&Ghi sổ";
                        btnDelete.Enabled = dateNgay.DateTime > DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem && _EditState != EditState.SavedInLedger;
                        btnPrint.Enabled = true;
                        // Unticking is blocked here, so CheckNoiBo cannot change a saved voucher
                        // through the box.
                        chkNoiBo.Enabled = false;
                        btnSaveLedger.ImageIndex = 0;
                        // The title states that the voucher is saved but not yet posted.
                        this.Text = "Phiếu " + ThuChi + " - chưa ghi sổ";
                        break;
                    // In the posted state the post button is relabelled to un-post and shows image
                    // 1. Delete stays disabled here, because _EditState is LEDGER by the time the
                    // condition is checked.
                    case EditState.SavedInLedger:
                        btnSave.Enabled = false;
                        // A posted voucher cannot be edited directly. Only un-posting through the
                        // relabelled button remains.
                        btnEdit.Enabled = false;
                        btnSaveLedger.Enabled = dateNgay.DateTime > DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem;
                        btnSaveLedger.Text = "&Bỏ ghi";
                        btnDelete.Enabled = dateNgay.DateTime > DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem && _EditState != EditState.SavedInLedger;
                        btnPrint.Enabled = true;
                        chkNoiBo.Enabled = false;
                        btnSaveLedger.ImageIndex = 1;
                        this.Text = "Phiếu " + ThuChi + " - đã ghi sổ";
                        break;
                }
            }
            catch (Exception ex)
            {
                // Shown when reading the lock time throws. The button settings for the current
                // state may be only partly applied.
                MessageBox.Show("Lỗi thời lấy thời điểm khóa sổ.\n" + ex.Message);
            }
            // Runs after the state switch, even when reading the lock time failed. The post button
            // is shown only for vouchers with DinhKhoan set, and both constructors set it.
            btnSaveLedger.Visible = _ChungTu.DinhKhoan;
            // The original-document number field can be edited only when the current store name
            // contains the given text and the user is the named admin user or has the Admin role.
            // In every other case the field is filled only by ticking invoices.
            var showTaiKhoan = Lists.DanhMucStore.CurrentStore().Ten.ToUpper().Contains("MIREVEX") && (CustomSecurity.User.CurUser.UserName == "SupAdmin" || CustomSecurity.User.CurUser.RoleList.Contains("Admin"));
            if (showTaiKhoan) txtSoChungTuGoc.Properties.ReadOnly = false;
            else txtSoChungTuGoc.Properties.ReadOnly = true;
            // The debt field is a computed display filled by cmbDoiTuong_EditValueChanged, so it
            // stays read-only in every state.
            txtCongNo.Properties.ReadOnly = true;
        }
        /// <summary>
        /// Applies money formatting to the rate, both totals and the debt field, and number
        /// formatting to both grids. Load calls it last, after every field has its value.
        /// </summary>
        protected override void SetNumberDisplayFormat()
        {
            try
            {
                FrmBase.FormatTextEdit(txtTyGia, TextFormatType.Money);
                FrmBase.FormatTextEdit(txtSoTienNT, TextFormatType.Money);
                FrmBase.FormatTextEdit(txtSoTienQD, TextFormatType.Money);
                FrmBase.FormatTextEdit(txtCongNo, TextFormatType.Money);
                FrmBase.FormatNumberInGridView(customGridKhoanMuc.gridViewKhoanMuc);
                FrmBase.FormatNumberInGridView(gridViewDsHoaDon);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                // SQL errors are turned into a CustomException carrying the message built by
                // GetSqlExceptionMessage.
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                // A CustomException passes through unchanged. Any other error is rethrown as a
                // plain Exception that keeps only its message.
                if (ex is CustomException)
                    throw ex;
                else throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Loads the lookup lists, sets up the line-item grid, then either shows a saved voucher or
        /// prepares a new one. It returns early when another form type takes over or when the same
        /// voucher is already open elsewhere.
        /// </summary>
        private void FrmEditPhieuChi_Load(object sender, EventArgs e)
        {
            // In the designer nothing is loaded, so no database lookups run while the form is
            // being laid out.
            if (DesignMode)
                return;
            // When CheckOpenForm returns true, this form has already been closed and the voucher
            // opened in the other form, so loading stops here.
            if (CheckOpenForm(_ChungTu))
            {
                return;
            }
            try
            {
                bool flag = false;
                // The base check reports through flag. When it is set, loading stops before any
                // lookup lists or grids are bound.
                PreventOpenMultiSameChungTuConcurrency(out flag);
                if (flag)
                {
                    return;
                }

                // Focus starts on the payee group, which is the first field in the payee panel's
                // tab order.
                cmbNhomDoiTuong.Focus();
                // Index 19 is "Tùy chọn" in the period list, so the invoice search date range
                // starts out user-defined.
                cmbKyBaoCao.SelectedIndex = 19;
                // The ticked-invoice list is created before any grid is bound, so
                // DataTableDanhSachHoaDonThanhToan_ColumnChanged always finds it once loading has
                // got this far.
                _LstChungTuID = new List<Guid>();
                // The payee dropdown starts with every payee. Selecting a group later replaces
                // only its DataSource, and the display and value columns set here stay.
                cmbDoiTuong.DataSource = DanhMucDoiTuongNghiepVu.GetAll().DataView;
                cmbDoiTuong.DisplayColumn = "Ten";
                cmbDoiTuong.ValueColumn = "ID";
                cmbDoiTuong.AddVisibleColumn("Ma", "Mã");
                cmbDoiTuong.AddVisibleColumn("Ten", "Tên");
                // Danh sách tiền tệ
                DataView dtvTienTe = DanhMucTienTe.GetAll().DataView;
                // Currencies show their code in the box and store the ID as the value.
                cmbTienTe.DataSource = dtvTienTe;
                cmbTienTe.DisplayColumn = "Ma";
                cmbTienTe.ValueColumn = "ID";
                cmbTienTe.AddVisibleColumn("Ma", "Mã");
                cmbTienTe.AddVisibleColumn("Ten", "Tên");

                //Tài khoản có
                DataView dtvTaiKhoanCo = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TienMat).DataView; // Tai khoan 131072 là Tài khoản chỉ tiền mặt được hiện thị trên phiếu chi
                // Only cash-type accounts are offered for the credit side, and the value stored is
                // the account ID.
                cmbTaiKhoanCo.DataSource = dtvTaiKhoanCo;
                cmbTaiKhoanCo.DisplayColumn = "SoHieu";
                cmbTaiKhoanCo.ValueColumn = "ID";
                cmbTaiKhoanCo.AddVisibleColumn("SoHieu", "Số hiệu");
                cmbTaiKhoanCo.AddVisibleColumn("Ten", "Tên");

                // Lay du lieu cho khoan muc chung tu 
                _ChungTu.LoadKhoanMuc();
                // The grid edits the voucher's own DataTable directly. Cell edits therefore change
                // _ChungTu.DanhSachKhoanMuc without any copying step.
                customGridKhoanMuc.DataSource = _ChungTu.DanhSachKhoanMuc.DataTable;
                
                //setup CustomGrid
                customGridKhoanMuc.FormatColumns(Config.GiaoDienChungTu.Filter(_ChungTu.LoaiChungTuID));
                // These handlers are attached after the grid is bound. They keep the converted
                // amounts and the totals in step with edits from then on.
                _ChungTu.DanhSachKhoanMuc.DataTable.ColumnChanged += new DataColumnChangeEventHandler(DataTable_ColumnChanged);
                _ChungTu.DanhSachKhoanMuc.DataTable.RowChanged += new DataRowChangeEventHandler(DataTable_RowChanged);
                // Dữ liệu cho cột tài khoản nỳ
                DataForGrid dataForGrid = null;
                // Lookup for the debit-account column: lowest-level accounts only, showing the
                // account number and storing the ID.
                dataForGrid = new DataForGrid();
                dataForGrid.DataSource = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
                dataForGrid.AddVisibleColumn("SoHieu", "Số hiệu");
                dataForGrid.AddVisibleColumn("Ten", "Tên");
                dataForGrid.DisplayColumn = "SoHieu";
                dataForGrid.ValueColumn = "ID";
                // Each account column gets its own DataForGrid built from the detail-account list,
                // so the five columns do not share one data source object.
                customGridKhoanMuc.HtDataForGrid.Add("TaiKhoan1ID", dataForGrid);

                dataForGrid = new DataForGrid();
                dataForGrid.DataSource = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
                dataForGrid.AddVisibleColumn("SoHieu", "Số hiệu");
                dataForGrid.AddVisibleColumn("Ten", "Tên");
                dataForGrid.DisplayColumn = "SoHieu";
                dataForGrid.ValueColumn = "ID";
                customGridKhoanMuc.HtDataForGrid.Add("TaiKhoan2ID", dataForGrid);

                dataForGrid = new DataForGrid();
                dataForGrid.DataSource = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
                dataForGrid.AddVisibleColumn("SoHieu", "Số hiệu");
                dataForGrid.AddVisibleColumn("Ten", "Tên");
                dataForGrid.DisplayColumn = "SoHieu";
                dataForGrid.ValueColumn = "ID";
                customGridKhoanMuc.HtDataForGrid.Add("TaiKhoan3ID", dataForGrid);

                dataForGrid = new DataForGrid();
                dataForGrid.DataSource = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
                dataForGrid.AddVisibleColumn("SoHieu", "Số hiệu");
                dataForGrid.AddVisibleColumn("Ten", "Tên");
                dataForGrid.DisplayColumn = "SoHieu";
                dataForGrid.ValueColumn = "ID";
                customGridKhoanMuc.HtDataForGrid.Add("TaiKhoan4ID", dataForGrid);

                dataForGrid = new DataForGrid();
                dataForGrid.DataSource = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
                dataForGrid.AddVisibleColumn("SoHieu", "Số hiệu");
                dataForGrid.AddVisibleColumn("Ten", "Tên");
                dataForGrid.DisplayColumn = "SoHieu";
                dataForGrid.ValueColumn = "ID";
                customGridKhoanMuc.HtDataForGrid.Add("TaiKhoan5ID", dataForGrid);

                dataForGrid = new DataForGrid();
                // Size of the dropdown popup opened from the line-item grid cells.
                customGridKhoanMuc.PopupHeight = 297;
                customGridKhoanMuc.PopupWidth = 500;
                dataForGrid = new DataForGrid();
                // Goods lookup for the goods column. Only goods in use are listed, with code, name
                // and list price at fixed widths and positions.
                dataForGrid.DataSource = DanhMucVatTuHangHoa.GetDanhMucHangHoaDangSuDung().DataView;
                dataForGrid.AddVisibleColumn("Ma", "Mã", 100, 1);
                dataForGrid.AddVisibleColumn("Ten", "Tên", 320, 2);
                dataForGrid.AddVisibleColumn("GiaBia", "Giá bán", 80, 3);
                dataForGrid.DisplayColumn = "Ma";
                dataForGrid.ValueColumn = "ID";
                customGridKhoanMuc.HtDataForGrid.Add("VatTuHangHoa1ID", dataForGrid);
                // Leaving this unticked means a payee change clears the invoice grid instead of
                // loading invoices. The box is also hidden in InitializeComponent, so the Load
                // button is the visible way to fetch invoices.
                chkLoadDsHoaDon.Checked = false;
                // Selecting index 0 ("Tất cả") raises SelectedIndexChanged, which reloads the full
                // payee list into cmbDoiTuong.
                cmbNhomDoiTuong.SelectedIndex = 0;
                // A non-empty ChungTuID means the voucher already exists. It is shown as saved or
                // posted according to GhiSo. A new voucher gets the accounting currency, the
                // default cash account, a generated "PC" number and the system date.
                if (_ChungTu.ChungTuID != Guid.Empty)
                {
                    // Only the date part is shown, so any time stored on the voucher is dropped
                    // from the field.
                    dateNgay.DateTime = _ChungTu.Ngay.Date;
                    // Setting the currency raises cmbTienTe_EditValueChanged, which loads that
                    // currency's default rate. The saved rate is written later, so it replaces
                    // that default.
                    cmbTienTe.EditValue = _ChungTu.TienTeID;
                    cmbTaiKhoanCo.EditValue = _ChungTu.TaiKhoan1ID;
                    // Setting the payee raises cmbDoiTuong_EditValueChanged, which fills the name,
                    // the reason list and the debt. The saved name and reason written next replace
                    // what that handler put in.
                    cmbDoiTuong.EditValue = _ChungTu.DoiTuongNghiepVu1ID;
                    txtTenDoiTuong.Text = _ChungTu.TenNguoiThucHien;
                    txtSo.Text = _ChungTu.So;
                    cmbLyDo.EditValue = _ChungTu.DienGiai;
                    txtSoChungTuGoc.Text = _ChungTu.SoChungTuGoc;
                    // Written after the currency, so the voucher's own rate survives the default
                    // rate that the currency change loaded.
                    txtTyGia.EditValue = _ChungTu.TyGiaThucTe;
                    txtSoTienNT.EditValue = _ChungTu.SoTienNT;
                    txtSoTienQD.EditValue = _ChungTu.SoTienQD;
                    cmbTaiKhoanCo.EditValue = _ChungTu.TaiKhoan1ID;
                    // Restores the internal flag before SetEditState locks the box for saved and
                    // posted vouchers.
                    chkNoiBo.Checked = _ChungTu.NoiBo;
                    if (_ChungTu.GhiSo)
                        SetEditState(EditState.SavedInLedger);
                    else SetEditState(EditState.Saved);
                }
                else
                {
                    // The accounting currency is the default. Its change handler hides the rate
                    // and converted-amount fields.
                    cmbTienTe.EditValue = DanhMucTienTe.Instance.GetTienHoachToan().ID;
                    // The default account configured for the "TienMat" property. Setting it raises
                    // cmbTaiKhoanCo_EditValueChanged, which shows that account's balance.
                    cmbTaiKhoanCo.EditValue = DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("TienMat");
                    // The new number is generated from the numbering settings, using this form's
                    // voucher type and prefix.
                    txtSo.Text = base.GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa(MaLoaiPhieu).ID, TienToSo,4, true);
                    // The date comes from CommonLib.GetSystemDateTime, the same clock that
                    // dateNgay_EditValueChanging checks against.
                    dateNgay.DateTime = CommonLib.GetSystemDateTime();
                    SetEditState(EditState.CreatingNew);
                }
                // Copying runs after the new-voucher defaults are set, so the copied header values
                // replace them. The date and number stay as newly generated.
                if (_IsCopy)
                    CopyChungTu();
                // The import runs after any copy and after the defaults, so the imported date,
                // payee and reason take precedence.
                if (_RowImport != null)
                    LoadFromRowImport();
                // Number formats are applied last, after every field and grid has its data.
                SetNumberDisplayFormat();
                // Auto-save runs only after formatting, so the save sees fully formatted fields.
                // If the import threw, the catch below is reached first and no save is attempted.
                if (_RowImport != null && _AutoSave)
                    btnSave_Click(null, null);
            }
            catch (Exception ex)
            {
                // Any failure while loading is shown and logged. The form stays open in whatever
                // state it had reached.
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        /// <summary>
        /// Fills the header from the source voucher and adds a copy of each of its line items to
        /// the new voucher. Each copied line gets a fresh sequential ID and is linked to the new
        /// voucher's ID, so the source voucher's lines stay separate.
        /// </summary>
        private void CopyChungTu()
        {
            try
            {
                // Currency is set before the rate for the same reason as in Load: the copied rate
                // must replace the currency's default.
                cmbTienTe.EditValue = _ChungTuGocCopy.TienTeID;
                cmbTaiKhoanCo.EditValue = _ChungTuGocCopy.TaiKhoan1ID;
                // Setting the payee fills the name and reason list. The copied name and reason
                // written next then replace them.
                cmbDoiTuong.EditValue = _ChungTuGocCopy.DoiTuongNghiepVu1ID;
                txtTenDoiTuong.Text = _ChungTuGocCopy.TenNguoiThucHien;
                cmbLyDo.EditValue = _ChungTuGocCopy.DienGiai;
                txtTyGia.EditValue = _ChungTuGocCopy.TyGiaThucTe;
                txtSoTienNT.EditValue = _ChungTuGocCopy.SoTienNT;
                txtSoTienQD.EditValue = _ChungTuGocCopy.SoTienQD;
                chkNoiBo.Checked = _ChungTuGocCopy.NoiBo;

                // The source voucher's lines are loaded here because the copy constructor only
                // receives the voucher object.
                _ChungTuGocCopy.LoadKhoanMuc();
                foreach (KhoanMucChungTu khoanMucChungTuGoc in _ChungTuGocCopy.DanhSachKhoanMuc)
                {
                    // The new line is created from the new voucher's own list, so it has that
                    // list's columns.
                    KhoanMucChungTu khoanMucChungTuNew = _ChungTu.DanhSachKhoanMuc.CreateNew();
                    // All properties are copied from the source line first, including its IDs. The
                    // two assignments after this must therefore come after the copy, or the new
                    // line would keep the source line's ID and parent.
                    Lists.DanhMucDoiTuong.SaoChepThuocTinh(khoanMucChungTuGoc, khoanMucChungTuNew);
                    khoanMucChungTuNew.KhoanMucChungTuID = CustomGuid.NewSequentialId();
                    khoanMucChungTuNew.ChungTuID = _ChungTu.ChungTuID;
                    // Adding the line to the bound table raises the change events, so the totals
                    // are recalculated as each line arrives.
                    _ChungTu.DanhSachKhoanMuc.Add(khoanMucChungTuNew);
                }
            }
            catch (Exception ex)
            {
                // A failed copy is shown and logged, but Load goes on, so the new voucher keeps
                // whatever was copied before the error.
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Fills the header from the imported row and adds one line for each of its two
        /// account/amount pairs that has an account number and a non-zero amount.
        /// </summary>
        private void LoadFromRowImport()
        {
            // Each header value is used only when the column holds the expected type. DBNull or
            // text leaves the field as Load set it.
            if (_RowImport["Ngay"] is DateTime)
                dateNgay.DateTime = (DateTime)_RowImport["Ngay"];
            if (_RowImport["DoiTuongNghiepVu1ID"] is Guid)
                cmbDoiTuong.EditValue = (Guid)_RowImport["DoiTuongNghiepVu1ID"];
            // An empty or missing payee name keeps the name filled from the chosen payee.
            if (CommonLib.ConvertToString(_RowImport["NguoiNhanTien"]) != "")
                txtTenDoiTuong.Text = CommonLib.ConvertToString(_RowImport["NguoiNhanTien"]);
            // The reason is always set. A missing value gives an empty reason.
            cmbLyDo.EditValue = CommonLib.ConvertToString(_RowImport["LyDo"]);
            // Two fixed account/amount column pairs are read. A row with only the first pair
            // filled adds one line.
            AddKhoanMucFromRowImport(_RowImport["SoHieuTK1"], _RowImport["GiaTriTK1"]);
            AddKhoanMucFromRowImport(_RowImport["SoHieuTK2"], _RowImport["GiaTriTK2"]);
        }
        /// <summary>
        /// Adds one line item from an account number and an amount. The amount must already be a
        /// boxed decimal; a double or an integer counts as 0, so for example an amount of 500
        /// stored as a double adds no line.
        /// </summary>
        private void AddKhoanMucFromRowImport(object soHieu, object giaTri)
        {
            string soHieuTaiKhoan = CommonLib.ConvertToString(soHieu);
            decimal soTien = giaTri is decimal ? (decimal)giaTri : 0;
            // A blank account number or a zero amount is skipped without error, which is how an
            // empty second pair is ignored.
            if (soHieuTaiKhoan == "" || soTien == 0)
                return;
            TaiKhoan taiKhoan = DanhMucTaiKhoan.Instance.GetBySoHieu(soHieuTaiKhoan);
            // An unknown account number throws. The exception reaches Load's catch, which skips
            // number formatting and the auto-save for this import.
            if (taiKhoan == null)
                throw new CustomException(string.Format("Không tìm thấy tài khoản {0}", soHieuTaiKhoan), ExceptionType.InvalidInputInfo);
            KhoanMucChungTu khoanMuc = _ChungTu.DanhSachKhoanMuc.CreateNew();
            // The line is added before its values are set, so the account and amount assignments
            // go through the bound table and raise its change events.
            _ChungTu.DanhSachKhoanMuc.Add(khoanMuc);
            // Stores the account ID through the DoiTuong base type.
            khoanMuc.TaiKhoan1ID = ((DoiTuong)taiKhoan).ID;
            // Only the foreign-currency amount is set. DataTable_ColumnChanged fills the converted
            // amount from the header rate when Value1 changes.
            khoanMuc.Value1 = soTien;
        }

        /// <summary>
        /// When the configured voucher layout is type 2, the other form is opened with the same
        /// voucher and this one closes. The caller must then stop loading.
        /// </summary>
        private bool CheckOpenForm(ChungTu chungTu)
        {
            try
            {
                // The exact-type check means a subclass of this form is never redirected, even
                // when the configuration selects type 2.
                if (Config.TypePhieuThuChi == 2 && GetType() == typeof(FrmEditPhieuChi))
                {
                    FrmEditPhieuChi_Type2 frmEditPhieuChi_Type1 = new FrmEditPhieuChi_Type2(chungTu);
                    frmEditPhieuChi_Type1.Show();
                    // The form closes itself during Load. The true result tells Load to stop
                    // before any further setup.
                    this.Close();
                    return true;
                }
            }
            catch (Exception ex)
            {
                // Errors are passed to the caller unchanged, and Load's catch then shows and logs
                // them.
                throw ex;
            }
            return false;
        }
        /// <summary>
        /// Resolves a clash with an existing voucher number by raising the number by one. The user
        /// is asked first only when showQuestion is true. Clashes that do not involve the original
        /// voucher are ignored.
        /// </summary>
        private void FrmEditRelativeChungTu_ResolveConflictSoChungTu(string soChungTu, bool isChungTuGoc, bool showQuestion)
        {
            try
            {
                // When isChungTuGoc is false the method does nothing, so clashes with other
                // documents leave the number as typed.
                if (isChungTuGoc)
                {
                    if (showQuestion)
                    {
                        if (MessageBox.Show(string.Format("Đã có chứng từ số {0} cùng năm tài chính tồn tại trong CSDL.\nBạn có muốn tự động tăng số chứng từ lên 1 đơn vị không?", soChungTu), "Thông báo", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                        {
                            // TangSoChungTuTuDong increases the clashing number by one unit, and
                            // the result replaces the number field only if the user answers Yes.
                            txtSo.EditValue = CommonLib.TangSoChungTuTuDong(soChungTu, 1);
                        }
                    }
                    else
                    {
                        // Without a question, the raised number replaces the number at once.
                        // CheckFullInfo uses this path, so the save continues with the new number.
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
        /// Limits the payee list to the chosen group. Any text that does not match a group leaves
        /// the current list unchanged.
        /// </summary>
        private void cmbNhomDoiTuong_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                DataView dataView = null;
                // An empty group text leaves the payee list unchanged.
                if (cmbNhomDoiTuong.Text != "")
                {
                    switch (cmbNhomDoiTuong.Text)
                    {
                        case "Tất cả":
                            {
                                dataView = DanhMucDoiTuongNghiepVu.GetAll().DataView;
                                break;
                            }
                        case "Phòng ban - đơn vị":
                            {
                                dataView = DanhMucDoiTuongNghiepVu.GetDanhMucPhongBan().DataView;
                                break;
                            }
                        case "Nhân viên":
                            {
                                dataView = DanhMucDoiTuongNghiepVu.GetDanhMucNhanVien().DataView;
                                break;
                            }
                        case "Nhà cung cấp":
                            {
                                dataView = DanhMucDoiTuongNghiepVu.GetDanhMucNhaCungCap().DataView;
                                break;
                            }
                        case "Khách hàng":
                            {
                                dataView = DanhMucDoiTuongNghiepVu.GetDanhMucKhachHang().DataView;
                                break;
                            }
                        case "Ngân hàng":
                            {
                                dataView = DanhMucDoiTuongNghiepVu.GetDanhMucNganHang().DataView;
                                break;
                            }
                    }
                    // Unknown group text leaves dataView null, so the list keeps its last source.
                    if (dataView != null)
                    {
                        // Only the DataSource changes. The display and value columns set in Load
                        // stay in force.
                        cmbDoiTuong.DataSource = dataView;
                    }
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// For the matching store, users who are not admins may change the date only while adding
        /// or editing a voucher. They cannot move it back more than 2 days from the old date or
        /// forward more than 1 day past the current system time. A rejected change is cancelled.
        /// </summary>
        private void dateNgay_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            try
            {
                // The date limits below apply only to the matching store and only to users who are
                // not admins.
                if (Lists.DanhMucStore.CurrentStore().Ten.ToUpper().Contains("MIREVEX") && CustomSecurity.User.CurUser.UserName != "SupAdmin" && !CustomSecurity.User.CurUser.RoleList.Contains("Admin"))
                {
                    // Saved and posted vouchers are not checked here, because their date is not
                    // meant to change through this editor.
                    if (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying)
                    {
                        DateTime dtOldValue = DateTime.MinValue;
                        DateTime dtNewValue = DateTime.MinValue;
                        try
                        {
                            // The value is parsed first in the day/month/year text format. If that
                            // fails, the general conversion below is tried.
                            dtOldValue = DateTime.ParseExact(e.OldValue.ToString(), "dd/MM/yyyy HH:mm:ss", null);
                            dtNewValue = DateTime.ParseExact(e.NewValue.ToString(), "dd/MM/yyyy HH:mm:ss", null);
                        }
                        catch (Exception)
                        {
                            // If both parses fail, the outer catch swallows the error and the date
                            // change goes through without the checks.
                            dtOldValue = Convert.ToDateTime(e.OldValue);
                            dtNewValue = Convert.ToDateTime(e.NewValue);
                        }
                        
                        // The difference is old date minus new date. For example, moving from the
                        // 10th to the 7th gives 3 days, which is over the limit.
                        TimeSpan span = dtOldValue - dtNewValue;
                        // Moving the date forward gives a negative span, so only backward moves
                        // are limited by this test.
                        if (span.TotalDays > 2)
                        {
                            MessageBox.Show(string.Format("Không được sửa lùi về quá 2 ngày so với ngày cũ. HIện bạn đã sửa quá {0} ngày", span.Days));
                            // Cancelling the change keeps the old date in the field.
                            e.Cancel = true;
                        }
                        // The new date may be up to one day ahead of the system time. It is
                        // rejected only when the difference is below -1 day.
                        TimeSpan span2 = CommonLib.GetSystemDateTime() - dtNewValue;
                        if (span2.TotalDays < -1)
                        {
                            MessageBox.Show(string.Format("Không được điền ngày vượt quá ngày hiện tại"));
                            // Both checks can cancel the same change, in which case both messages
                            // are shown.
                            e.Cancel = true;
                        }

                        // A date change made while editing is written to the usage log with the
                        // voucher number and both dates.
                        if (User.CurUser.UserName != "SupAdmin")
                        {
                            if(_EditState == EditState.Modifying)
                            {
                                // The log entry records the voucher number with both dates as
                                // parsed above.
                                NhatKySuDung.Insert2DB("Sửa", string.Format("ngày chứng từ {0} từ {1} thành {2}", _ChungTu.So, dtOldValue, dtNewValue));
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
        /// Choosing a payee fills in the payee name, the reasons used before for that payee, and
        /// the debt after offsetting as of the voucher date. When the load option is ticked, it
        /// also reloads that payee's purchase invoices and returns that are on credit terms.
        /// </summary>
        private void cmbDoiTuong_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // No payee, or an empty Guid, leaves the name, reasons, debt and invoice grid
                // untouched.
                if (cmbDoiTuong.EditValue == null || (cmbDoiTuong.EditValue is Guid && (Guid)cmbDoiTuong.EditValue == Guid.Empty)) return;
                // The lookup uses the selected ID. A missing payee leaves doiTuongNghiepVu null.
                DoiTuongNghiepVu doiTuongNghiepVu = DanhMucDoiTuongNghiepVu.Instance.GetByID((Guid)cmbDoiTuong.EditValue);
                if (doiTuongNghiepVu != null)
                    txtTenDoiTuong.Text = doiTuongNghiepVu.Ten;

                // The reason dropdown lists the descriptions used before with this payee. Display
                // and value are the same text column.
                DataView dataView = _ChungTu.GetListCommentByDoiTuongNghiepVuID((Guid)cmbDoiTuong.EditValue).DefaultView;
                cmbLyDo.DataSource = dataView;
                cmbLyDo.DisplayColumn = "DienGiai";
                cmbLyDo.ValueColumn = "DienGiai";
                cmbLyDo.AddVisibleColumn("DienGiai", "Diễn giải (lý do)");

                // This line needs doiTuongNghiepVu to be non-null. When the lookup returns null,
                // the exception is caught and shown.
                decimal soTienCongNoBuTru = SoDuTheoDoiTuong.CalculatorCongNoSauBuTru(dateNgay.DateTime, doiTuongNghiepVu.ID);
                // The debt shown is as of the current voucher date, so it is not refreshed by a
                // later date change alone.
                txtCongNo.EditValue = soTienCongNoBuTru;

                if (chkLoadDsHoaDon.Checked)
                {
                    // The progress bar is shown only in the loading branch. The finally block
                    // below closes it on every path.
                    FrmProgressBar.StartShowProgress("Đang tải danh sách hóa đơn");
                    // The previous payee's invoices are cleared before the new search, so rows
                    // never mix between payees.
                    _DanhSachHoaDonThanhToan.DataTable.Clear();
                    // The search list is a comma-separated string of the invoice and return type
                    // codes.
                    _DieuKiemTimKiemChungTu.ListLoaiChungTu = MaHoaDon + ", " + MaTraLai;
                    // The payee and the other criteria stay on the shared _DieuKiemTimKiemChungTu
                    // object, so a later search reuses any dates an earlier one set.
                    _DieuKiemTimKiemChungTu.DoiTuongNghiepVu = doiTuongNghiepVu;
                    SetPhuongThucCongNo();
                    _DieuKiemTimKiemChungTu.ASC = false;
                    // At most 1000 results are loaded, newest first. For each invoice, the number
                    // of its first dependent voucher is put into Text1 for the "Số phiếu" column.
                    _DanhSachHoaDonThanhToan.LoadFromDB(_DieuKiemTimKiemChungTu.BuildSqlStatement(1000, 1));
                    foreach(ChungTu hd in _DanhSachHoaDonThanhToan)
                    {
                        hd.LoadDanhSachChungTuPhuThuoc();
                        if(hd.DanhSachChungTuPhuThuoc.Count > 0)
                        {
                            // Only the first dependent voucher's number is shown, even when an
                            // invoice has several.
                            ChungTu chungTuPhuThuoc = hd.DanhSachChungTuPhuThuoc[0];
                            hd.Text1 = chungTuPhuThuoc.So;
                        }
                    }
                    // AcceptChanges marks the loaded and modified rows as unchanged. Setting Text1
                    // therefore does not leave the invoice rows marked as edited.
                    _DanhSachHoaDonThanhToan.DataTable.AcceptChanges();
                    // The grid is rebound to the same table after loading, so the invoice view
                    // shows the new rows.
                    gridControlDsHoaDon.DataSource = _DanhSachHoaDonThanhToan.DataTable;
                }
                else
                {
                    // When the box is unticked the invoice grid is emptied, but _LstChungTuID and
                    // the source-number text are left as they were.
                    _DanhSachHoaDonThanhToan.DataTable.Clear();
                    gridControlDsHoaDon.DataSource = _DanhSachHoaDonThanhToan.DataTable;
                }
                // Number formats are reapplied after every rebinding of the invoice grid.
                FrmBase.FormatNumberInGridView(gridViewDsHoaDon);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                // FinishShowProgress runs on every path, including the early return and the branch
                // that never started the progress bar.
                FrmProgressBar.FinishShowProgress();
            }
        }
        /// <summary>
        /// Runs when the load option is clicked, after the box has changed its checked state, so
        /// Checked shows the new state. It performs the same invoice load or clear as a payee
        /// change, but does not touch the name, the reasons or the debt.
        /// </summary>
        private void chkLoadDsHoaDon_Click(object sender, EventArgs e)
        {
            try
            {
                // Without a selected payee the click changes nothing, even if the box was just
                // ticked.
                if (cmbDoiTuong.EditValue == null || (cmbDoiTuong.EditValue is Guid && (Guid)cmbDoiTuong.EditValue == Guid.Empty)) return;
                DoiTuongNghiepVu doiTuongNghiepVu = DanhMucDoiTuongNghiepVu.Instance.GetByID((Guid)cmbDoiTuong.EditValue);
                if (chkLoadDsHoaDon.Checked)
                {
                    FrmProgressBar.StartShowProgress("Đang tải danh sách hóa đơn");
                    _DanhSachHoaDonThanhToan.DataTable.Clear();
                    _DieuKiemTimKiemChungTu.ListLoaiChungTu = MaHoaDon + ", " + MaTraLai;
                    _DieuKiemTimKiemChungTu.DoiTuongNghiepVu = doiTuongNghiepVu;
                    SetPhuongThucCongNo();
                    // For store names containing the given text, the search is limited to invoices
                    // from the past year.
                    if (DanhMucStore.Instance.StoreNameUpper().Contains("MIREVEXNH"))
                        _DieuKiemTimKiemChungTu.TuNgay = new NullableDate(DateTime.Now.AddYears(-1));
                    // Results are sorted newest first.
                    _DieuKiemTimKiemChungTu.ASC = false;
                    // The same 1000-row, first-page query as the other invoice loads.
                    _DanhSachHoaDonThanhToan.LoadFromDB(_DieuKiemTimKiemChungTu.BuildSqlStatement(1000, 1));
                    foreach (ChungTu hd in _DanhSachHoaDonThanhToan)
                    {
                        hd.LoadDanhSachChungTuPhuThuoc();
                        if (hd.DanhSachChungTuPhuThuoc.Count > 0)
                        {
                            ChungTu chungTuPhuThuoc = hd.DanhSachChungTuPhuThuoc[0];
                            hd.Text1 = chungTuPhuThuoc.So;
                        }
                    }
                    // Clears the change state left by loading and by setting Text1, as in the
                    // payee handler.
                    _DanhSachHoaDonThanhToan.DataTable.AcceptChanges();
                    gridControlDsHoaDon.DataSource = _DanhSachHoaDonThanhToan.DataTable;
                }
                else
                {
                    _DanhSachHoaDonThanhToan.DataTable.Clear();
                    gridControlDsHoaDon.DataSource = _DanhSachHoaDonThanhToan.DataTable;
                }
                FrmBase.FormatNumberInGridView(gridViewDsHoaDon);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally 
            {
                // Always runs, including when no payee was selected and the progress bar never
                // started.
                FrmProgressBar.FinishShowProgress();
            }
        }
        /// <summary>
        /// Switching currency loads that currency's default rate and hides the rate and
        /// converted-amount fields for the accounting currency, where the two amounts are equal.
        /// Every line's Value3 is overwritten with the new rate.
        /// </summary>
        private void cmbTienTe_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // A cleared selection is not a Guid, so the cast throws and the error is only
                // logged.
                TienTe tienTe = DanhMucTienTe.Instance.GetByID((Guid)cmbTienTe.EditValue);
                // Setting the rate raises txtTyGia_TextChanged, which reconverts every line and
                // refreshes the totals.
                txtTyGia.EditValue = tienTe.TyGia;
                // The accounting currency hides the rate. A foreign currency shows it with the
                // converted fields.
                txtTyGia.Visible = !tienTe.LaTienHoachToan;
                lblTyGia.Visible = !tienTe.LaTienHoachToan;
                lblQuyDoi.Visible = !tienTe.LaTienHoachToan;
                txtSoTienQD.Visible = !tienTe.LaTienHoachToan;
                // The grid must already contain columns named Value1, Value2 and Value3. Any error
                // here is only logged, not shown to the user.
                customGridKhoanMuc.gridViewKhoanMuc.Columns["Value2"].Visible = !tienTe.LaTienHoachToan;
                customGridKhoanMuc.gridViewKhoanMuc.Columns["Value3"].Visible = !tienTe.LaTienHoachToan;
                if (tienTe.LaTienHoachToan)
                {
                    customGridKhoanMuc.gridViewKhoanMuc.Columns["Value1"].Caption = "Số tiền";
                }
                else
                {
                    // With a foreign currency the amount column caption carries the currency code,
                    // for example "Số tiền USD".
                    customGridKhoanMuc.gridViewKhoanMuc.Columns["Value1"].Caption = "Số tiền " + tienTe.Ma;
                }
                foreach (DataRow row in _ChungTu.DanhSachKhoanMuc.DataTable.Rows)
                {
                    // Each row's own rate is reset to the new default. Every assignment raises the
                    // table's change events, but DataTable_ColumnChanged does not act on Value3.
                    row["Value3"] = tienTe.TyGia;
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.Log(ex);
            }
        }
        /// <summary>
        /// Typing a new rate reconverts every line that has an amount, then refreshes the totals.
        /// Rows with a null Value1 are left as they are.
        /// </summary>
        private void txtTyGia_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Blank rate text, or a grid not yet bound to a DataTable, skips the reconversion.
                if (txtTyGia.Text != "" && customGridKhoanMuc.DataSource is DataTable)
                {
                    // The cast expects the editor to hold a decimal. Anything else throws and is
                    // only logged.
                    decimal tyGia = (decimal)txtTyGia.EditValue;
                    foreach (DataRow row in (customGridKhoanMuc.DataSource as DataTable).Rows)
                    {
                        if (row["Value1"] != DBNull.Value)
                            row["Value2"] = tyGia * (decimal)row["Value1"];
                    }
                    // Called once more after the loop, so the totals are current even when no row
                    // had an amount.
                    FillTongCong();
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.Log(ex);
            }
        }
        /// <summary>
        /// Raised for each row change in the line-item table, including rows added by import, copy
        /// and invoice ticking, so the header totals follow every change.
        /// </summary>
        private void DataTable_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            try
            {
                this.FillTongCong();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        /// <summary>
        /// Runs on every cell edit in the line-item table. It fills in a missing rate on the row,
        /// keeps Value2 equal to Value1 times the header rate, and refreshes the totals.
        /// </summary>
        private void DataTable_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            try
            {
                // Nothing is recalculated until a currency is selected, because the rate in
                // txtTyGia is not set before then.
                if (cmbTienTe.EditValue is Guid)
                {
                    // The header rate is read on every cell edit. A rate that is not a decimal
                    // throws, and the error is shown.
                    decimal tyGia = (decimal)txtTyGia.EditValue;
                    // A row entered before a rate was known has a null Value3. It takes the
                    // current header rate the first time any of its columns changes.
                    if (e.Row["Value3"] is DBNull) e.Row["Value3"] = tyGia;
                    // The match uses the column caption. A DataColumn's caption equals its name
                    // unless the table sets another one.
                    switch (e.Column.Caption)
                    {
                        case "Value1":
                            {
                                // Value2 is the converted amount. For example, 100 in foreign
                                // currency at a rate of 23,000 gives 2,300,000. Setting Value2
                                // raises this event again, but the switch ignores it, so there is
                                // no loop.
                                e.Row["Value2"] = ((decimal)e.Row["Value1"]) * tyGia;
                                FillTongCong();
                                break;
                            }
                        // Changing a line's debit account can suggest marking the voucher as
                        // internal. This is only offered while the internal box is still unticked.
                        case "TaiKhoan1ID":
                            // Totals are refreshed because FillTongCong counts only rows that have
                            // a debit account.
                            FillTongCong();
                            if(chkNoiBo.Checked == false)
                                CheckNoiBo(cmbDoiTuong,cmbTaiKhoanCo, e.Row);
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors raised while recalculating are shown to the user, unlike the rate and
                // currency handlers, which only log.
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        /// <summary>
        /// Keeps the voucher's original-document numbers and its first line item in step with the
        /// invoices ticked in the invoice grid. Ticking adds the invoice ID to _LstChungTuID and
        /// appends its number to txtSoChungTuGoc; unticking removes both. The amount is then
        /// recalculated from every ticked row, so the order in which rows were ticked does not
        /// matter.
        /// </summary>
        protected override void DataTableDanhSachHoaDonThanhToan_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            DataRow row = e.Row;
            try
            {
                // Only the paid tick column triggers this logic. Edits to other invoice columns
                // only reapply formatting.
                if (e.Column.ToString() == "DaThanhToan")
                {
                    // A row without a bool tick or a string number skips the list and text update,
                    // but the total below is still recomputed.
                    if (row != null && row["DaThanhToan"] is bool && row["So"] is string)
                    {
                        if ((bool)row["DaThanhToan"])
                        {
                            // The ID is added on every tick without checking whether it is already
                            // in the list.
                            _LstChungTuID.Add((Guid)row["ChungTuID"]);
                            // The number is appended only if the text does not already contain it,
                            // so ticking the same invoice twice does not list it twice. Because
                            // the check is a substring match, a number that is part of a longer
                            // number already in the list is also skipped.
                            if (!txtSoChungTuGoc.Text.Contains(row["So"].ToString()))
                            {
                                // Entries are kept in the form "A, B, " with a trailing separator.
                                // SetChungTuProperties trims that separator off before saving.
                                if (txtSoChungTuGoc.Text.EndsWith(", ") || txtSoChungTuGoc.Text.Trim() == "")
                                {
                                    // Appends "number, ", for example turning "HD01, " into "HD01,
                                    // HD02, ".
                                    txtSoChungTuGoc.Text = txtSoChungTuGoc.Text + row["So"].ToString() + ", ";
                                }
                                else if (txtSoChungTuGoc.Text.Trim() != "")
                                {
                                    // When the text does not end with the separator, for example
                                    // "HD01" after a save trimmed it, a separator is added first:
                                    // "HD01, HD02, ".
                                    txtSoChungTuGoc.Text = txtSoChungTuGoc.Text + ", " + row["So"].ToString() + ", ";
                                }
                            }
                        }
                        else
                        {
                            // On untick the ID is removed once, if present.
                            if (_LstChungTuID.Contains((Guid)row["ChungTuID"]))
                                _LstChungTuID.Remove((Guid)row["ChungTuID"]);
                            if (txtSoChungTuGoc.Text.Contains(row["So"].ToString()))
                            {
                                // The "number, " form is removed first so the separator goes with
                                // it. The bare number is removed second, which covers the last
                                // entry once its separator has been trimmed.
                                txtSoChungTuGoc.Text = txtSoChungTuGoc.Text.Replace(row["So"].ToString() + ", ", "");
                                txtSoChungTuGoc.Text = txtSoChungTuGoc.Text.Replace(row["So"].ToString(), "");
                            }
                        }
                    }

                    // Cập nhật số tiền chứng từ
                    decimal ST = 0;
                    foreach (DataRow rowTemp in _DanhSachHoaDonThanhToan.DataTable.Rows)
                    {
                        // A row counts only if it is ticked and its ID is still in _LstChungTuID.
                        // A row ticked before the list was reloaded but not re-added here is left
                        // out of the total.
                        if (rowTemp["DaThanhToan"] is bool && (bool)rowTemp["DaThanhToan"] && _LstChungTuID.Contains((Guid)rowTemp["ChungTuID"]))
                        {
                            // Each row's type is looked up to decide whether its amount is added
                            // or subtracted.
                            LoaiChungTu loaiChungTu = DanhMucLoaiChungTu.Instance.GetByID((Guid)rowTemp["LoaiChungTuID"]);
                            // Purchase invoices add to the amount and purchase returns subtract
                            // from it. For example, invoices of 5,000,000 and 2,000,000 with a
                            // return of 1,000,000 give ST = 6,000,000. Any other voucher type is
                            // ignored.
                            if (loaiChungTu.Ma == MaHoaDon)
                                ST = ST + Convert.ToDecimal(rowTemp["SoTienNT"].ToString());
                            else if (loaiChungTu.Ma == MaTraLai)
                                ST = ST - Convert.ToDecimal(rowTemp["SoTienNT"].ToString());
                        }
                    }
                    // With no line items yet, a new item is created to hold the total. Otherwise
                    // the total overwrites Value1 of the first row only, and any other rows keep
                    // their own amounts.
                    if (_ChungTu.DanhSachKhoanMuc.DataTable.Rows.Count == 0)
                    {
                        // With no lines, a new line is created to carry the total. It has no debit
                        // account yet, so FillTongCong leaves it out until one is chosen.
                        KhoanMucChungTu khoanMucChungTu = _ChungTu.DanhSachKhoanMuc.CreateNew();
                        _ChungTu.DanhSachKhoanMuc.Add(khoanMucChungTu);
                        khoanMucChungTu.Value1 = ST;
                    }
                    else _ChungTu.DanhSachKhoanMuc.DataTable.Rows[0]["Value1"] = ST;
                }
                // Formatting is reapplied on every column change of the invoice table.
                FrmBase.FormatNumberInGridView(gridViewDsHoaDon);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        /// <summary>
        /// Suggests an internal voucher when the credit account number starts with 111, the line's
        /// debit account number starts with 112, and the payee code is "000". All three selections
        /// must be non-empty Guids before any lookup is made.
        /// </summary>
        private void CheckNoiBo(MultiSearchDropDown cmbDoiTuong, MultiSearchDropDown cmbTaiKhoan,DataRow eRow)
        {
            // Any empty or non-Guid selection skips the suggestion without any lookups.
            if (cmbDoiTuong.EditValue != null && cmbDoiTuong.EditValue is System.Guid && (Guid)cmbDoiTuong.EditValue != Guid.Empty && 
                cmbTaiKhoan.EditValue != null && cmbTaiKhoan.EditValue is System.Guid && (Guid)cmbTaiKhoan.EditValue != Guid.Empty && eRow != null && eRow["TaiKhoan1ID"] is Guid && (Guid)eRow["TaiKhoan1ID"] != Guid.Empty)
            {
                // The three lookups assume the IDs exist. A null result throws, and the caller's
                // catch shows the error.
                TaiKhoan taiKhoanCo = DanhMucTaiKhoan.Instance.GetByID((Guid)cmbTaiKhoan.EditValue);
                TaiKhoan taiKhoan1 = DanhMucTaiKhoan.Instance.GetByID((Guid)eRow["TaiKhoan1ID"]);
                DoiTuongNghiepVu doiTuong = DanhMucDoiTuongNghiepVu.Instance.GetByID((Guid)cmbDoiTuong.EditValue);
                // For example, credit account 1111 with debit account 1121 and payee code "000"
                // gives the suggestion.
                if (taiKhoanCo.SoHieu.StartsWith("111") && taiKhoan1.SoHieu.StartsWith("112") && doiTuong.Ma == "000")
                {
                    if (MessageBox.Show("Phiếu " + ThuChi + " này được gợi ý là phiếu " + ThuChi + " nội bộ?" +
                        "\nBạn có muốn tự động điền đây là phiếu " + ThuChi + " nội bộ", "Hỗ trợ", MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
                    {
                        // The box is ticked only while it is enabled. It is disabled in the saved
                        // and posted states, so a finished voucher is never changed from here.
                        if(chkNoiBo.Enabled) chkNoiBo.Checked = true;
                    }
                }
            }
        }
        private void cmbDoiTuong_RequestAddNewItem(MultiSearchDropDown sender, EventArgs e)
        {
            try
            {
                ListForms.FrmEditDoiTac frmDoiTac = new ListForms.FrmEditDoiTac(null);
                if (frmDoiTac.ShowDialog() == DialogResult.OK)
                {
                    cmbTienTe.EditValue = ((Lists.DoiTuong)(frmDoiTac.DoiTuong as Lists.DoiTuongNghiepVu)).ID;
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        /// <summary>
        /// Opens the currency editor with no existing currency. After OK, the new currency is
        /// selected, which runs cmbTienTe_EditValueChanged and loads its rate.
        /// </summary>
        private void cmbTienTe_RequestAddNewItem(MultiSearchDropDown sender, EventArgs e)
        {
            try
            {
                ListForms.FrmEditTienTe form = new ListForms.FrmEditTienTe(null);
                if (form.ShowDialog() == DialogResult.OK)
                {
                    cmbTienTe.EditValue = ((Lists.DoiTuong)(form.DoiTuong as Lists.TienTe)).ID;
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        private void cmbTaiKhoanCo_RequestAddNewItem(MultiSearchDropDown sender, EventArgs e)
        {
            try
            {
                ListForms.FrmEditTaiKhoan form = new ListForms.FrmEditTaiKhoan(null);
                if (form.ShowDialog() == DialogResult.OK)
                {
                    cmbTienTe.EditValue = ((Lists.DoiTuong)(form.DoiTuong as Lists.TaiKhoan)).ID;
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Recomputes the voucher totals from the line items. A row counts only when it has a debit
        /// account and both Value1 and Value2 are positive decimals, so blank, zero or negative
        /// rows are skipped.
        /// </summary>
        protected override void FillTongCong()
        {
            // FillTongCong is reached from every line change, rate change and tick change. It only
            // reads the line table and writes the two header totals.
            try
            {
                decimal tongCongNT = 0;
                decimal tongCongQD = 0;
                // The base-class running totals are reset here even though this form does not add
                // to them.
                _TongTienBanLe = 0;
                _TongTienThanhToan = 0;
                _TongTienVon = 0;
                // The totals are rebuilt from all rows each time, never adjusted incrementally.
                foreach (DataRow row in _ChungTu.DanhSachKhoanMuc.DataTable.Rows)
                {
                    // A row whose converted amount is still DBNull is skipped, for example a line
                    // added before any rate was set.
                    if (row["TaiKhoan1ID"] is Guid && row["Value1"] is decimal && (decimal)row["Value1"] > 0 && row["Value2"] is decimal && (decimal)row["Value2"] > 0)
                    {
                        // Each line is rounded to a whole unit before it is added, so the total
                        // can differ from the sum of the unrounded lines. For example, 10.4 + 10.4
                        // gives 20, not 20.8.
                        tongCongNT = tongCongNT + Math.Round((decimal)row["Value1"]);
                        tongCongQD = tongCongQD + Math.Round((decimal)row["Value2"]);
                    }
                }
                // Writing the totals updates what CheckFullInfo reads and what
                // SetChungTuProperties casts to decimal.
                txtSoTienNT.EditValue = tongCongNT;
                txtSoTienQD.EditValue = tongCongQD;
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                // Same exception handling as SetNumberDisplayFormat: SQL errors become
                // CustomException messages and other errors keep only their message.
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                else throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Checks the voucher before it is saved. A number clash is resolved silently first, but
        /// only under the two "from last number" numbering settings. After that, each required
        /// field throws a warning in turn.
        /// </summary>
        protected override bool CheckFullInfo()
        {
            if (base.CheckExistedSoChungTuKhongKemSoMayInDB(txtSo.Text, _ChungTu.ChungTuID) && (Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoToanBoHeThong_CoSoMay || Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoToanBoHeThong_KhongCoSoMay))
            {
                // Passing false raises the number without asking, and the checks below then see
                // the new number.
                FrmEditRelativeChungTu_ResolveConflictSoChungTu(txtSo.Text, true, false);
            }
            // The required-field checks throw in a fixed order, so the user sees only the first
            // missing item.
            if (txtSo.Text == "")
            {
                throw new CustomException("Hãy nhập số", ExceptionType.GeneralUserError);
            }
            if (dateNgay.Text == "")
            {
                throw new CustomException("Hãy nhập ngày", ExceptionType.GeneralUserError);
            }
            // A payee is required. Free text in the name field alone is not enough.
            if (!(cmbDoiTuong.EditValue is Guid))
            {
                throw new CustomException("Hãy chọn đối tượng " + ThuChi, ExceptionType.GeneralUserError);
            }
            if (!(cmbTaiKhoanCo.EditValue is Guid))
            {
                throw new CustomException("Hãy chọn tài khoản " + BenTaiKhoan, ExceptionType.GeneralUserError);
            }
            if (!(cmbTienTe.EditValue is Guid))
            {
                throw new CustomException("Hãy chọn tiền tệ", ExceptionType.GeneralUserError);
            }
            // A voucher is rejected when the foreign-currency total shows "0" or the converted
            // total is zero. Because FillTongCong skips non-positive lines, a voucher made only of
            // such lines fails here.
            if ((txtSoTienNT.Text == "0" || ((txtSoTienQD.EditValue is decimal) && ((decimal)(txtSoTienQD.EditValue) == 0))))
            {
                throw new CustomException("Hãy nhập ít nhất một khoản mục", ExceptionType.GeneralUserError);
            }
            // The grid's own detail check runs last, after the header totals have passed.
            if (!customGridKhoanMuc.CheckDetailKhoanMuc())
            {
                throw new CustomException("Hãy nhập ít nhất một khoản mục", ExceptionType.GeneralUserError);
            }

            // Returning true is the only normal outcome. Every failure is reported by throwing a
            // CustomException.
            return true;
        }
        /// <summary>
        /// Copies the form fields onto the voucher. The base class runs first, so the values set
        /// here take precedence.
        /// </summary>
        protected override void SetChungTuProperties()
        {
            base.SetChungTuProperties();
            try
            {
                
                // Removes the trailing ", " left by invoice ticking, and a leading ", " if one is
                // present, before the text is stored.
                if (txtSoChungTuGoc.Text.EndsWith(", "))
                    txtSoChungTuGoc.Text = txtSoChungTuGoc.Text.Substring(0, txtSoChungTuGoc.Text.Length - 2);
                // Drops a leading ", ", which can be left when the first number in the list is
                // removed.
                if (txtSoChungTuGoc.Text.StartsWith(", "))
                    txtSoChungTuGoc.Text = txtSoChungTuGoc.Text.Substring(2, txtSoChungTuGoc.Text.Length - 2);
                // Saving from the add or edit state marks the voucher for posting again, which
                // keeps the post button visible.
                if (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying)
                    _ChungTu.DinhKhoan = true;
                // The number is stored twice: as typed, and without any machine prefix that
                // CommonLib recognises.
                if (CommonLib.StartWithSoMay(txtSo.Text))
                    _ChungTu.SoKhongKemSoMay = CommonLib.CutSoMayWithOutSoChungTu(txtSo.Text);
                else _ChungTu.SoKhongKemSoMay = txtSo.Text;
                // The full number, with any machine prefix, is the one shown and stored in So.
                _ChungTu.So = txtSo.Text;
                // The full date and time from the editor are stored, not only the date part.
                _ChungTu.Ngay = new NullableDate(dateNgay.DateTime);
                _ChungTu.SoChungTuGoc = txtSoChungTuGoc.Text;
                // This cast and the ones below rely on CheckFullInfo having confirmed that the
                // payee, account and currency are Guids.
                _ChungTu.DoiTuongNghiepVu1ID = (Guid)cmbDoiTuong.EditValue;
                _ChungTu.TenNguoiThucHien = txtTenDoiTuong.Text;
                // The reason is taken from the box text, so a reason typed freely is kept even
                // when it is not in the list.
                _ChungTu.DienGiai = cmbLyDo.Text;
                _ChungTu.NoiBo = chkNoiBo.Checked;
                // The cash account chosen in the header is stored as the voucher's first account.
                _ChungTu.TaiKhoan1ID = (Guid)cmbTaiKhoanCo.EditValue;
                _ChungTu.TienTeID = (Guid)cmbTienTe.EditValue;
                // These casts assume that the rate and both totals already hold decimals.
                // CheckFullInfo and FillTongCong set them before this point.
                _ChungTu.TyGiaThucTe = (decimal)txtTyGia.EditValue;
                _ChungTu.SoTienNT = (decimal)txtSoTienNT.EditValue;
                _ChungTu.SoTienQD = (decimal)txtSoTienQD.EditValue;
                // Line items are numbered from 1 in list order. TaiKhoan2ID ends up with the debit
                // account of the last line, or is left unchanged when there are no lines.
                int i = 1;
                foreach (KhoanMucChungTu duLieuKhoanMuc in _ChungTu.DanhSachKhoanMuc)
                {
                    // Numbering follows list order, so lines removed earlier leave no gaps.
                    duLieuKhoanMuc.ThuTuKhoanMucTrongChungTu = i++;
                    _ChungTu.TaiKhoan2ID = duLieuKhoanMuc.TaiKhoan1ID;
                }
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                else throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Writes a log entry for the deleted line, then deletes that single line item from the
        /// database right away, without waiting for the voucher to be saved.
        /// </summary>
        private void customGridKhoanMuc_XoaKhoanMuc(object sender, DataRow row)
        {
            try
            {
                // The log entry is written first, while the row's values can still be read, and
                // records the voucher number and type code.
                base.LogXoaKhoanMuc(row, txtSo.Text, "", DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).Ma);
                // The line is removed from the database at once, so it stays deleted even if the
                // voucher edit is not saved.
                _ChungTu.DanhSachKhoanMuc.DeleteSingleKhoanMucFromDB(row);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Shows the debit balance of the chosen cash account as of the voucher date, after
        /// offsetting. Any error is swallowed and the balance field keeps its last state.
        /// </summary>
        private void cmbTaiKhoanCo_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // An empty or non-Guid account hides nothing. The balance field keeps its last
                // value and visibility.
                if ((cmbTaiKhoanCo.EditValue is Guid) && (Guid)cmbTaiKhoanCo.EditValue != Guid.Empty)
                {
                    // The account object is looked up, but only the ID is used for the balance.
                    TaiKhoan taiKhoan = DanhMucTaiKhoan.Instance.GetByID((Guid)cmbTaiKhoanCo.EditValue);
                    // The debit balance after offsetting, as of the current voucher date. A later
                    // date change does not refresh it.
                    decimal soDuHienTai = SoDuTaiKhoan.CalculateSoDuSauBuTru(dateNgay.DateTime, (Guid)cmbTaiKhoanCo.EditValue).DuNo;
                    txtSoDuHienTai.EditValue = soDuHienTai;
                    lblSoDuHienTai.Visible = true;
                    txtSoDuHienTai.Visible = true;
                    // Formatting is applied after the value is set, each time the account changes.
                    FrmBase.FormatTextEdit(txtSoDuHienTai, TextFormatType.Money);
                }
            }
            catch (Exception)
            {
            }
        }

        private void cmbNhomDoiTuong_EditValueChanged(object sender, EventArgs e)
        {
        }

        private void chkLoadDsHoaDon_CheckedChanged(object sender, EventArgs e)
        {
        }
        // Kỳ báo cáo
        private void cmbKyBaoCao_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Fills the start and end date editors from the chosen period, for example "Quý I"
                // or "Tùy chọn".
                FrmThamSoBaoCao.ThietLapKhoangThoiGianBaoCao(cmbKyBaoCao.Text, cmbKyBaoCao, dtNgayBatDau, dtNgayKetThuc);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        /// <summary>
        /// Loads the payee's on-credit purchase invoices and returns that fall between the chosen
        /// start and end dates. It does nothing until a payee has been selected.
        /// </summary>
        private void btnLoadPhieu_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing is loaded until a payee is chosen. The grid keeps its earlier rows.
                if (cmbDoiTuong.EditValue == null || (cmbDoiTuong.EditValue is Guid && (Guid)cmbDoiTuong.EditValue == Guid.Empty)) return;
                DoiTuongNghiepVu doiTuongNghiepVu = DanhMucDoiTuongNghiepVu.Instance.GetByID((Guid)cmbDoiTuong.EditValue);

                // Shown before the table is cleared. The finally block closes it on every path
                // after this point.
                FrmProgressBar.StartShowProgress("Đang tải danh sách hóa đơn");
                _DanhSachHoaDonThanhToan.DataTable.Clear();
                _DieuKiemTimKiemChungTu.ListLoaiChungTu = MaHoaDon + ", " + MaTraLai;
                _DieuKiemTimKiemChungTu.DoiTuongNghiepVu = doiTuongNghiepVu;
                SetPhuongThucCongNo();
                // The date range is stored on the shared criteria object, so a later payee-change
                // load still uses it until it is overwritten.
                _DieuKiemTimKiemChungTu.TuNgay = new NullableDate(dtNgayBatDau.DateTime);
                _DieuKiemTimKiemChungTu.DenNgay = new NullableDate(dtNgayKetThuc.DateTime);
                _DieuKiemTimKiemChungTu.ASC = false;
                // At most 1000 rows are read, newest first, within the chosen dates.
                _DanhSachHoaDonThanhToan.LoadFromDB(_DieuKiemTimKiemChungTu.BuildSqlStatement(1000, 1));
                foreach (ChungTu hd in _DanhSachHoaDonThanhToan)
                {
                    // Each invoice loads its own dependent vouchers, one query per invoice.
                    hd.LoadDanhSachChungTuPhuThuoc();
                    if (hd.DanhSachChungTuPhuThuoc.Count > 0)
                    {
                        ChungTu chungTuPhuThuoc = hd.DanhSachChungTuPhuThuoc[0];
                        hd.Text1 = chungTuPhuThuoc.So;
                    }
                }
                // Marks the loaded rows and the Text1 values as unchanged, as in the other invoice
                // loads.
                _DanhSachHoaDonThanhToan.DataTable.AcceptChanges();
                gridControlDsHoaDon.DataSource = _DanhSachHoaDonThanhToan.DataTable;

                FrmBase.FormatNumberInGridView(gridViewDsHoaDon);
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

        /// <summary>
        /// Lays out the controls and wires the handlers used above. It also sets start-up states
        /// that the code relies on: Save hidden, the load option hidden, the source-number and debt
        /// fields read-only, and the balance label and field hidden until an account is chosen.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEditPhieuChi));
            tblPnlGeneral = new System.Windows.Forms.TableLayoutPanel();
            pnRight = new System.Windows.Forms.Panel();
            lblSoDuHienTai = new System.Windows.Forms.Label();
            txtSoDuHienTai = new DevExpress.XtraEditors.TextEdit();
            cmbTaiKhoanCo = new CustomControls.MultiSearchDropDown();
            cmbTienTe = new CustomControls.MultiSearchDropDown();
            txtTyGia = new DevExpress.XtraEditors.TextEdit();
            txtSo = new DevExpress.XtraEditors.TextEdit();
            dateNgay = new DevExpress.XtraEditors.DateEdit();
            label2 = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            label7 = new System.Windows.Forms.Label();
            divider6 = new DividerPanel.Divider();
            divider4 = new DividerPanel.Divider();
            divider2 = new DividerPanel.Divider();
            lblTyGia = new System.Windows.Forms.Label();
            pnlLeft = new System.Windows.Forms.Panel();
            txtCongNo = new DevExpress.XtraEditors.TextEdit();
            label28 = new System.Windows.Forms.Label();
            cmbLyDo = new CustomControls.MultiSearchDropDownForReason();
            cmbDoiTuong = new CustomControls.MultiSearchDropDown();
            txtSoChungTuGoc = new DevExpress.XtraEditors.TextEdit();
            txtTenDoiTuong = new DevExpress.XtraEditors.TextEdit();
            cmbNhomDoiTuong = new DevExpress.XtraEditors.ComboBoxEdit();
            label9 = new System.Windows.Forms.Label();
            label17 = new System.Windows.Forms.Label();
            divider1 = new DividerPanel.Divider();
            label10 = new System.Windows.Forms.Label();
            label20 = new System.Windows.Forms.Label();
            label19 = new System.Windows.Forms.Label();
            divider7 = new DividerPanel.Divider();
            divider3 = new DividerPanel.Divider();
            txtSoTienQD = new DevExpress.XtraEditors.TextEdit();
            txtSoTienNT = new DevExpress.XtraEditors.TextEdit();
            divider5 = new DividerPanel.Divider();
            lblQuyDoi = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            customGridKhoanMuc = new CustomControls.CustomGrid();
            gridControlDsHoaDon = new DevExpress.XtraGrid.GridControl();
            gridViewDsHoaDon = new DevExpress.XtraGrid.Views.Grid.GridView();
            colDaThanhToan = new DevExpress.XtraGrid.Columns.GridColumn();
            colSo = new DevExpress.XtraGrid.Columns.GridColumn();
            colNgay = new DevExpress.XtraGrid.Columns.GridColumn();
            colSoTienNT = new DevExpress.XtraGrid.Columns.GridColumn();
            colSoPhieu = new DevExpress.XtraGrid.Columns.GridColumn();
            chkLoadDsHoaDon = new System.Windows.Forms.CheckBox();
            groupControl1 = new DevExpress.XtraEditors.GroupControl();
            btnLoadPhieu = new DevExpress.XtraEditors.SimpleButton();
            label3 = new System.Windows.Forms.Label();
            cmbKyBaoCao = new DevExpress.XtraEditors.ComboBoxEdit();
            dtNgayKetThuc = new DevExpress.XtraEditors.DateEdit();
            label6 = new System.Windows.Forms.Label();
            label8 = new System.Windows.Forms.Label();
            dtNgayBatDau = new DevExpress.XtraEditors.DateEdit();
            tblPnlGeneral.SuspendLayout();
            pnRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(txtSoDuHienTai.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtTyGia.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtSo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dateNgay.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dateNgay.Properties)).BeginInit();
            pnlLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(txtCongNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtSoChungTuGoc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtTenDoiTuong.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cmbNhomDoiTuong.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtSoTienQD.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtSoTienNT.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gridControlDsHoaDon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gridViewDsHoaDon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(groupControl1)).BeginInit();
            groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(cmbKyBaoCao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dtNgayKetThuc.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dtNgayKetThuc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dtNgayBatDau.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dtNgayBatDau.Properties)).BeginInit();
            SuspendLayout();
            // 
            // divBottom
            // 
            divBottom.Location = new System.Drawing.Point(-3, 562);
            divBottom.Size = new System.Drawing.Size(1095, 15);
            // 
            // lblTitle
            // 
            lblTitle.Appearance.BackColor = System.Drawing.Color.Transparent;
            lblTitle.Appearance.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblTitle.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            lblTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            lblTitle.Size = new System.Drawing.Size(1092, 24);
            lblTitle.Text = "Phiếu chi";
            // 
            // btnCreateNew
            // 
            btnCreateNew.Location = new System.Drawing.Point(741, 583);
            toolTipShortCut.SetToolTip(btnCreateNew, "Phím tắt: F2");
            // 
            // btnEdit
            // 
            btnEdit.Location = new System.Drawing.Point(810, 583);
            btnEdit.TabIndex = 902;
            toolTipShortCut.SetToolTip(btnEdit, "Phím tắt F4");
            // 
            // btnSave
            // 
            btnSave.Location = new System.Drawing.Point(603, 583);
            toolTipShortCut.SetToolTip(btnSave, "Phím tắt: F5");
            btnSave.Visible = false;
            // 
            // btnSaveLedger
            // 
            btnSaveLedger.Location = new System.Drawing.Point(879, 583);
            toolTipShortCut.SetToolTip(btnSaveLedger, "Phím tắt: F6");
            // 
            // btnDelete
            // 
            btnDelete.Location = new System.Drawing.Point(948, 583);
            toolTipShortCut.SetToolTip(btnDelete, "Phím tắt: F8");
            // 
            // btnClose
            // 
            btnClose.Location = new System.Drawing.Point(1017, 583);
            // 
            // btnExportToExcel
            // 
            btnExportToExcel.Location = new System.Drawing.Point(81, 589);
            // 
            // chkNoiBo
            // 
            chkNoiBo.Location = new System.Drawing.Point(26, 211);
            // 
            // btnPrint
            // 
            btnPrint.Location = new System.Drawing.Point(12, 589);
            btnPrint.Text = "&In";
            toolTipShortCut.SetToolTip(btnPrint, "Phím tắt:  Ctrl + P");
            // 
            // tblPnlGeneral
            // 
            tblPnlGeneral.ColumnCount = 2;
            tblPnlGeneral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tblPnlGeneral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tblPnlGeneral.Controls.Add(pnRight, 1, 0);
            tblPnlGeneral.Controls.Add(pnlLeft, 0, 0);
            tblPnlGeneral.Dock = System.Windows.Forms.DockStyle.Top;
            tblPnlGeneral.Location = new System.Drawing.Point(0, 24);
            tblPnlGeneral.Margin = new System.Windows.Forms.Padding(0);
            tblPnlGeneral.Name = "tblPnlGeneral";
            tblPnlGeneral.RowCount = 1;
            tblPnlGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tblPnlGeneral.Size = new System.Drawing.Size(1092, 186);
            tblPnlGeneral.TabIndex = 0;
            tblPnlGeneral.TabStop = true;
            // 
            // pnRight
            // 
            pnRight.Controls.Add(lblSoDuHienTai);
            pnRight.Controls.Add(txtSoDuHienTai);
            pnRight.Controls.Add(cmbTaiKhoanCo);
            pnRight.Controls.Add(cmbTienTe);
            pnRight.Controls.Add(txtTyGia);
            pnRight.Controls.Add(txtSo);
            pnRight.Controls.Add(dateNgay);
            pnRight.Controls.Add(label2);
            pnRight.Controls.Add(label5);
            pnRight.Controls.Add(label1);
            pnRight.Controls.Add(label7);
            pnRight.Controls.Add(divider6);
            pnRight.Controls.Add(divider4);
            pnRight.Controls.Add(divider2);
            pnRight.Controls.Add(lblTyGia);
            pnRight.Dock = System.Windows.Forms.DockStyle.Fill;
            pnRight.Location = new System.Drawing.Point(546, 0);
            pnRight.Margin = new System.Windows.Forms.Padding(0);
            pnRight.Name = "pnRight";
            pnRight.Size = new System.Drawing.Size(546, 186);
            pnRight.TabIndex = 2;
            pnRight.TabStop = true;
            // 
            // lblSoDuHienTai
            // 
            lblSoDuHienTai.AutoSize = true;
            lblSoDuHienTai.Location = new System.Drawing.Point(175, 160);
            lblSoDuHienTai.Name = "lblSoDuHienTai";
            lblSoDuHienTai.Size = new System.Drawing.Size(59, 13);
            lblSoDuHienTai.TabIndex = 1004;
            lblSoDuHienTai.Text = "Hiện tại dư";
            lblSoDuHienTai.Visible = false;
            // 
            // txtSoDuHienTai
            // 
            txtSoDuHienTai.Location = new System.Drawing.Point(240, 157);
            txtSoDuHienTai.Name = "txtSoDuHienTai";
            txtSoDuHienTai.Properties.Appearance.BackColor = System.Drawing.SystemColors.Info;
            txtSoDuHienTai.Properties.Appearance.Options.UseBackColor = true;
            txtSoDuHienTai.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            txtSoDuHienTai.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtSoDuHienTai.Size = new System.Drawing.Size(92, 20);
            txtSoDuHienTai.TabIndex = 1003;
            txtSoDuHienTai.Visible = false;
            // 
            // cmbTaiKhoanCo
            // 
            cmbTaiKhoanCo.DataSource = null;
            cmbTaiKhoanCo.DataSourceRef = null;
            cmbTaiKhoanCo.DisplayColumn = null;
            cmbTaiKhoanCo.EditValue = null;
            cmbTaiKhoanCo.Location = new System.Drawing.Point(96, 157);
            cmbTaiKhoanCo.Name = "cmbTaiKhoanCo";
            cmbTaiKhoanCo.PopupHeight = 293;
            cmbTaiKhoanCo.PopupWidth = 328;
            cmbTaiKhoanCo.SearchWithNumber = true;
            cmbTaiKhoanCo.ShouldSkipChangingEnterToTab = false;
            cmbTaiKhoanCo.ShowAddButton = false;
            cmbTaiKhoanCo.Size = new System.Drawing.Size(73, 20);
            cmbTaiKhoanCo.SortColumn = "";
            cmbTaiKhoanCo.TabIndex = 10;
            cmbTaiKhoanCo.ValueColumn = null;
            cmbTaiKhoanCo.RequestAddNewItem += new CustomControls.MultiSearchDropDown.OnRequestAddNewItem(cmbTaiKhoanCo_RequestAddNewItem);
            cmbTaiKhoanCo.EditValueChanged += new CustomControls.MultiSearchDropDown.OnEditValueChanged(cmbTaiKhoanCo_EditValueChanged);
            // 
            // cmbTienTe
            // 
            cmbTienTe.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            cmbTienTe.DataSource = null;
            cmbTienTe.DataSourceRef = null;
            cmbTienTe.DisplayColumn = null;
            cmbTienTe.EditValue = null;
            cmbTienTe.Location = new System.Drawing.Point(99, 79);
            cmbTienTe.Name = "cmbTienTe";
            cmbTienTe.PopupHeight = 293;
            cmbTienTe.PopupWidth = 328;
            cmbTienTe.SearchWithNumber = true;
            cmbTienTe.ShouldSkipChangingEnterToTab = false;
            cmbTienTe.ShowAddButton = false;
            cmbTienTe.Size = new System.Drawing.Size(435, 20);
            cmbTienTe.SortColumn = "";
            cmbTienTe.TabIndex = 8;
            cmbTienTe.ValueColumn = null;
            cmbTienTe.RequestAddNewItem += new CustomControls.MultiSearchDropDown.OnRequestAddNewItem(cmbTienTe_RequestAddNewItem);
            cmbTienTe.EditValueChanged += new CustomControls.MultiSearchDropDown.OnEditValueChanged(cmbTienTe_EditValueChanged);
            // 
            // txtTyGia
            // 
            txtTyGia.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            txtTyGia.EnterMoveNextControl = true;
            txtTyGia.Location = new System.Drawing.Point(99, 105);
            txtTyGia.Name = "txtTyGia";
            txtTyGia.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtTyGia.Properties.Mask.EditMask = "n";
            txtTyGia.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            txtTyGia.Size = new System.Drawing.Size(435, 20);
            txtTyGia.TabIndex = 9;
            txtTyGia.TextChanged += new System.EventHandler(txtTyGia_TextChanged);
            // 
            // txtSo
            // 
            txtSo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            txtSo.EnterMoveNextControl = true;
            txtSo.Location = new System.Drawing.Point(314, 28);
            txtSo.Name = "txtSo";
            txtSo.Size = new System.Drawing.Size(223, 20);
            txtSo.TabIndex = 7;
            // 
            // dateNgay
            // 
            dateNgay.EditValue = null;
            dateNgay.EnterMoveNextControl = true;
            dateNgay.Location = new System.Drawing.Point(99, 28);
            dateNgay.Name = "dateNgay";
            dateNgay.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            dateNgay.Properties.Mask.EditMask = "dd/MM/yyyy HH:mm";
            dateNgay.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            dateNgay.Size = new System.Drawing.Size(184, 20);
            dateNgay.TabIndex = 6;
            dateNgay.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(dateNgay_EditValueChanging);
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(57, 160);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(36, 13);
            label2.TabIndex = 128;
            label2.Text = "Ghi có";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(289, 31);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(19, 13);
            label5.TabIndex = 133;
            label5.Text = "Số";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(53, 82);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(40, 13);
            label1.TabIndex = 128;
            label1.Text = "Tiền tệ";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(61, 31);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(32, 13);
            label7.TabIndex = 128;
            label7.Text = "Ngày";
            // 
            // divider6
            // 
            divider6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            divider6.Border3DStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            divider6.DisplayText = "Tài khoản tiền mặt";
            divider6.Location = new System.Drawing.Point(11, 132);
            divider6.Name = "divider6";
            divider6.Size = new System.Drawing.Size(523, 19);
            divider6.TabIndex = 1000;
            divider6.TabStop = false;
            divider6.TextColour = System.Drawing.SystemColors.Highlight;
            divider6.TextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            divider6.TextSide = System.Windows.Forms.DockStyle.Left;
            // 
            // divider4
            // 
            divider4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            divider4.Border3DStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            divider4.DisplayText = "Tiền tệ";
            divider4.Location = new System.Drawing.Point(11, 54);
            divider4.Name = "divider4";
            divider4.Size = new System.Drawing.Size(523, 19);
            divider4.TabIndex = 1000;
            divider4.TabStop = false;
            divider4.TextColour = System.Drawing.SystemColors.Highlight;
            divider4.TextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            divider4.TextSide = System.Windows.Forms.DockStyle.Left;
            // 
            // divider2
            // 
            divider2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            divider2.Border3DStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            divider2.DisplayText = "Chứng từ";
            divider2.Location = new System.Drawing.Point(11, 3);
            divider2.Name = "divider2";
            divider2.Size = new System.Drawing.Size(523, 19);
            divider2.TabIndex = 1000;
            divider2.TabStop = false;
            divider2.TextColour = System.Drawing.SystemColors.Highlight;
            divider2.TextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            divider2.TextSide = System.Windows.Forms.DockStyle.Left;
            // 
            // lblTyGia
            // 
            lblTyGia.AutoSize = true;
            lblTyGia.Location = new System.Drawing.Point(21, 108);
            lblTyGia.Name = "lblTyGia";
            lblTyGia.Size = new System.Drawing.Size(74, 13);
            lblTyGia.TabIndex = 131;
            lblTyGia.Text = "Tỷ giá thực tế";
            // 
            // pnlLeft
            // 
            pnlLeft.Controls.Add(txtCongNo);
            pnlLeft.Controls.Add(label28);
            pnlLeft.Controls.Add(cmbLyDo);
            pnlLeft.Controls.Add(cmbDoiTuong);
            pnlLeft.Controls.Add(txtSoChungTuGoc);
            pnlLeft.Controls.Add(txtTenDoiTuong);
            pnlLeft.Controls.Add(cmbNhomDoiTuong);
            pnlLeft.Controls.Add(label9);
            pnlLeft.Controls.Add(label17);
            pnlLeft.Controls.Add(divider1);
            pnlLeft.Controls.Add(label10);
            pnlLeft.Controls.Add(label20);
            pnlLeft.Controls.Add(label19);
            pnlLeft.Controls.Add(divider7);
            pnlLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            pnlLeft.Location = new System.Drawing.Point(0, 0);
            pnlLeft.Margin = new System.Windows.Forms.Padding(0);
            pnlLeft.Name = "pnlLeft";
            pnlLeft.Size = new System.Drawing.Size(546, 186);
            pnlLeft.TabIndex = 1;
            pnlLeft.TabStop = true;
            // 
            // txtCongNo
            // 
            txtCongNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            txtCongNo.EnterMoveNextControl = true;
            txtCongNo.Location = new System.Drawing.Point(386, 80);
            txtCongNo.Name = "txtCongNo";
            txtCongNo.Properties.ReadOnly = true;
            txtCongNo.Size = new System.Drawing.Size(149, 20);
            txtCongNo.TabIndex = 2026;
            // 
            // label28
            // 
            label28.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            label28.AutoSize = true;
            label28.Location = new System.Drawing.Point(280, 83);
            label28.Name = "label28";
            label28.Size = new System.Drawing.Size(100, 13);
            label28.TabIndex = 2027;
            label28.Text = "Công nợ sau bù trừ";
            // 
            // cmbLyDo
            // 
            cmbLyDo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            cmbLyDo.DataSource = null;
            cmbLyDo.DisplayColumn = null;
            cmbLyDo.EditValue = null;
            cmbLyDo.Location = new System.Drawing.Point(110, 132);
            cmbLyDo.Name = "cmbLyDo";
            cmbLyDo.PopupHeight = 293;
            cmbLyDo.PopupWidth = 328;
            cmbLyDo.SearchWithNumber = true;
            cmbLyDo.ShouldSkipChangingEnterToTab = false;
            cmbLyDo.ShowAddButton = false;
            cmbLyDo.Size = new System.Drawing.Size(425, 20);
            cmbLyDo.SortColumn = "";
            cmbLyDo.TabIndex = 4;
            cmbLyDo.ValueColumn = null;
            // 
            // cmbDoiTuong
            // 
            cmbDoiTuong.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            cmbDoiTuong.DataSource = null;
            cmbDoiTuong.DataSourceRef = null;
            cmbDoiTuong.DisplayColumn = null;
            cmbDoiTuong.EditValue = null;
            cmbDoiTuong.Location = new System.Drawing.Point(112, 54);
            cmbDoiTuong.Name = "cmbDoiTuong";
            cmbDoiTuong.PopupHeight = 293;
            cmbDoiTuong.PopupWidth = 328;
            cmbDoiTuong.SearchWithNumber = true;
            cmbDoiTuong.ShouldSkipChangingEnterToTab = false;
            cmbDoiTuong.ShowAddButton = false;
            cmbDoiTuong.Size = new System.Drawing.Size(423, 20);
            cmbDoiTuong.SortColumn = "";
            cmbDoiTuong.TabIndex = 2;
            cmbDoiTuong.ValueColumn = null;
            cmbDoiTuong.RequestAddNewItem += new CustomControls.MultiSearchDropDown.OnRequestAddNewItem(cmbDoiTuong_RequestAddNewItem);
            cmbDoiTuong.EditValueChanged += new CustomControls.MultiSearchDropDown.OnEditValueChanged(cmbDoiTuong_EditValueChanged);
            // 
            // txtSoChungTuGoc
            // 
            txtSoChungTuGoc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            txtSoChungTuGoc.EnterMoveNextControl = true;
            txtSoChungTuGoc.Location = new System.Drawing.Point(110, 157);
            txtSoChungTuGoc.Name = "txtSoChungTuGoc";
            txtSoChungTuGoc.Properties.ReadOnly = true;
            txtSoChungTuGoc.Size = new System.Drawing.Size(425, 20);
            txtSoChungTuGoc.TabIndex = 5;
            // 
            // txtTenDoiTuong
            // 
            txtTenDoiTuong.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            txtTenDoiTuong.EnterMoveNextControl = true;
            txtTenDoiTuong.Location = new System.Drawing.Point(112, 80);
            txtTenDoiTuong.Name = "txtTenDoiTuong";
            txtTenDoiTuong.Size = new System.Drawing.Size(149, 20);
            txtTenDoiTuong.TabIndex = 3;
            // 
            // cmbNhomDoiTuong
            // 
            cmbNhomDoiTuong.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            cmbNhomDoiTuong.EnterMoveNextControl = true;
            cmbNhomDoiTuong.Location = new System.Drawing.Point(112, 28);
            cmbNhomDoiTuong.Name = "cmbNhomDoiTuong";
            cmbNhomDoiTuong.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            cmbNhomDoiTuong.Properties.Items.AddRange(new object[] {
            "Tất cả",
            "Phòng ban - đơn vị",
            "Nhân viên",
            "Nhà cung cấp",
            "Khách hàng",
            "Ngân hàng"});
            cmbNhomDoiTuong.Size = new System.Drawing.Size(423, 20);
            cmbNhomDoiTuong.TabIndex = 1;
            cmbNhomDoiTuong.SelectedIndexChanged += new System.EventHandler(cmbNhomDoiTuong_SelectedIndexChanged);
            cmbNhomDoiTuong.EditValueChanged += new System.EventHandler(cmbNhomDoiTuong_EditValueChanged);
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new System.Drawing.Point(23, 160);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(73, 13);
            label9.TabIndex = 131;
            label9.Text = "Chứng từ gốc";
            // 
            // label17
            // 
            label17.AutoSize = true;
            label17.Location = new System.Drawing.Point(23, 134);
            label17.Name = "label17";
            label17.Size = new System.Drawing.Size(33, 13);
            label17.TabIndex = 127;
            label17.Text = "Lý do";
            // 
            // divider1
            // 
            divider1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            divider1.Border3DStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            divider1.DisplayText = "Đối tượng nhận tiền";
            divider1.Location = new System.Drawing.Point(12, 3);
            divider1.Name = "divider1";
            divider1.Size = new System.Drawing.Size(523, 19);
            divider1.TabIndex = 1000;
            divider1.TabStop = false;
            divider1.TextColour = System.Drawing.SystemColors.Highlight;
            divider1.TextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            divider1.TextSide = System.Windows.Forms.DockStyle.Left;
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Location = new System.Drawing.Point(23, 83);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(83, 13);
            label10.TabIndex = 125;
            label10.Text = "Người nhận tiền";
            // 
            // label20
            // 
            label20.AutoSize = true;
            label20.Location = new System.Drawing.Point(23, 57);
            label20.Name = "label20";
            label20.Size = new System.Drawing.Size(70, 13);
            label20.TabIndex = 125;
            label20.Text = "Mã đối tượng";
            // 
            // label19
            // 
            label19.AutoSize = true;
            label19.Location = new System.Drawing.Point(23, 31);
            label19.Name = "label19";
            label19.Size = new System.Drawing.Size(83, 13);
            label19.TabIndex = 126;
            label19.Text = "Nhóm đối tượng";
            // 
            // divider7
            // 
            divider7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            divider7.Border3DStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            divider7.DisplayText = "Diễn giải lý do";
            divider7.Location = new System.Drawing.Point(10, 106);
            divider7.Name = "divider7";
            divider7.Size = new System.Drawing.Size(525, 19);
            divider7.TabIndex = 1000;
            divider7.TabStop = false;
            divider7.TextColour = System.Drawing.SystemColors.Highlight;
            divider7.TextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            divider7.TextSide = System.Windows.Forms.DockStyle.Left;
            // 
            // divider3
            // 
            divider3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            divider3.Border3DStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            divider3.DisplayText = "Chi tiết các khoản mục";
            divider3.Location = new System.Drawing.Point(8, 210);
            divider3.Name = "divider3";
            divider3.Size = new System.Drawing.Size(1070, 19);
            divider3.TabIndex = 2004;
            divider3.TabStop = false;
            divider3.TextColour = System.Drawing.SystemColors.Highlight;
            divider3.TextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            divider3.TextSide = System.Windows.Forms.DockStyle.Left;
            // 
            // txtSoTienQD
            // 
            txtSoTienQD.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            txtSoTienQD.Location = new System.Drawing.Point(971, 543);
            txtSoTienQD.Name = "txtSoTienQD";
            txtSoTienQD.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtSoTienQD.Size = new System.Drawing.Size(109, 20);
            txtSoTienQD.TabIndex = 12;
            // 
            // txtSoTienNT
            // 
            txtSoTienNT.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            txtSoTienNT.Location = new System.Drawing.Point(806, 543);
            txtSoTienNT.Name = "txtSoTienNT";
            txtSoTienNT.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtSoTienNT.Size = new System.Drawing.Size(109, 20);
            txtSoTienNT.TabIndex = 11;
            // 
            // divider5
            // 
            divider5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            divider5.Border3DStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            divider5.DisplayText = "Tổng cộng";
            divider5.Location = new System.Drawing.Point(12, 544);
            divider5.Name = "divider5";
            divider5.Size = new System.Drawing.Size(725, 19);
            divider5.TabIndex = 2024;
            divider5.TabStop = false;
            divider5.TextColour = System.Drawing.SystemColors.Highlight;
            divider5.TextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            divider5.TextSide = System.Windows.Forms.DockStyle.Left;
            // 
            // lblQuyDoi
            // 
            lblQuyDoi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            lblQuyDoi.AutoSize = true;
            lblQuyDoi.Location = new System.Drawing.Point(921, 546);
            lblQuyDoi.Name = "lblQuyDoi";
            lblQuyDoi.Size = new System.Drawing.Size(44, 13);
            lblQuyDoi.TabIndex = 2022;
            lblQuyDoi.Text = "Quy đổi";
            // 
            // label4
            // 
            label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(743, 546);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(57, 13);
            label4.TabIndex = 2023;
            label4.Text = "Nguyên tệ";
            // 
            // customGridKhoanMuc
            // 
            customGridKhoanMuc.AllowDuplicate = false;
            customGridKhoanMuc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            customGridKhoanMuc.DataSource = null;
            customGridKhoanMuc.DataSourceRef = null;
            customGridKhoanMuc.HtDataForGrid = ((System.Collections.Hashtable)(resources.GetObject("customGridKhoanMuc.HtDataForGrid")));
            customGridKhoanMuc.Location = new System.Drawing.Point(10, 234);
            customGridKhoanMuc.Name = "customGridKhoanMuc";
            customGridKhoanMuc.PopupHeight = 207;
            customGridKhoanMuc.PopupWidth = 337;
            customGridKhoanMuc.ShowButtonEditHangHoa = false;
            customGridKhoanMuc.Size = new System.Drawing.Size(336, 301);
            customGridKhoanMuc.TabIndex = 10;
            customGridKhoanMuc.XoaKhoanMuc += new CustomControls.CustomGrid.OnXoaKhoanMucHandler(customGridKhoanMuc_XoaKhoanMuc);
            // 
            // gridControlDsHoaDon
            // 
            gridControlDsHoaDon.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            gridControlDsHoaDon.Location = new System.Drawing.Point(357, 294);
            gridControlDsHoaDon.MainView = gridViewDsHoaDon;
            gridControlDsHoaDon.Name = "gridControlDsHoaDon";
            gridControlDsHoaDon.Size = new System.Drawing.Size(726, 243);
            gridControlDsHoaDon.TabIndex = 2025;
            gridControlDsHoaDon.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            gridViewDsHoaDon});
            // 
            // gridViewDsHoaDon
            // 
            gridViewDsHoaDon.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            colDaThanhToan,
            colSo,
            colNgay,
            colSoTienNT,
            colSoPhieu});
            gridViewDsHoaDon.GridControl = gridControlDsHoaDon;
            gridViewDsHoaDon.GroupPanelText = "Kéo và thả cột vào đây để nhóm theo cột";
            gridViewDsHoaDon.Name = "gridViewDsHoaDon";
            gridViewDsHoaDon.OptionsCustomization.AllowGroup = false;
            gridViewDsHoaDon.OptionsSelection.EnableAppearanceFocusedCell = false;
            gridViewDsHoaDon.OptionsSelection.MultiSelect = true;
            gridViewDsHoaDon.OptionsView.EnableAppearanceEvenRow = true;
            gridViewDsHoaDon.OptionsView.ShowAutoFilterRow = true;
            gridViewDsHoaDon.OptionsView.ShowGroupPanel = false;
            gridViewDsHoaDon.OptionsView.ShowIndicator = false;
            // 
            // colDaThanhToan
            // 
            colDaThanhToan.Caption = "Đã thanh toán";
            colDaThanhToan.FieldName = "DaThanhToan";
            colDaThanhToan.Name = "colDaThanhToan";
            colDaThanhToan.Visible = true;
            colDaThanhToan.VisibleIndex = 0;
            colDaThanhToan.Width = 83;
            // 
            // colSo
            // 
            colSo.Caption = "Số";
            colSo.FieldName = "So";
            colSo.Name = "colSo";
            colSo.OptionsColumn.AllowEdit = false;
            colSo.Visible = true;
            colSo.VisibleIndex = 1;
            colSo.Width = 125;
            // 
            // colNgay
            // 
            colNgay.Caption = "Ngày";
            colNgay.FieldName = "Ngay";
            colNgay.Name = "colNgay";
            colNgay.OptionsColumn.AllowEdit = false;
            colNgay.SortMode = DevExpress.XtraGrid.ColumnSortMode.DisplayText;
            colNgay.Visible = true;
            colNgay.VisibleIndex = 3;
            colNgay.Width = 115;
            // 
            // colSoTienNT
            // 
            colSoTienNT.Caption = "Tổng tiền";
            colSoTienNT.FieldName = "SoTienNT";
            colSoTienNT.Name = "colSoTienNT";
            colSoTienNT.OptionsColumn.AllowEdit = false;
            colSoTienNT.Visible = true;
            colSoTienNT.VisibleIndex = 4;
            colSoTienNT.Width = 119;
            // 
            // colSoPhieu
            // 
            colSoPhieu.Caption = "Số phiếu";
            colSoPhieu.FieldName = "Text1";
            colSoPhieu.Name = "colSoPhieu";
            colSoPhieu.OptionsColumn.AllowEdit = false;
            colSoPhieu.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            colSoPhieu.Visible = true;
            colSoPhieu.VisibleIndex = 2;
            colSoPhieu.Width = 201;
            // 
            // chkLoadDsHoaDon
            // 
            chkLoadDsHoaDon.AutoSize = true;
            chkLoadDsHoaDon.Location = new System.Drawing.Point(357, 236);
            chkLoadDsHoaDon.Name = "chkLoadDsHoaDon";
            chkLoadDsHoaDon.Size = new System.Drawing.Size(210, 17);
            chkLoadDsHoaDon.TabIndex = 2026;
            chkLoadDsHoaDon.Text = "Tải danh sách hóa đơn cần thanh toán";
            chkLoadDsHoaDon.UseVisualStyleBackColor = true;
            chkLoadDsHoaDon.Visible = false;
            chkLoadDsHoaDon.CheckedChanged += new System.EventHandler(chkLoadDsHoaDon_CheckedChanged);
            chkLoadDsHoaDon.Click += new System.EventHandler(chkLoadDsHoaDon_Click);
            // 
            // groupControl1
            // 
            groupControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            groupControl1.Controls.Add(btnLoadPhieu);
            groupControl1.Controls.Add(label3);
            groupControl1.Controls.Add(cmbKyBaoCao);
            groupControl1.Controls.Add(dtNgayKetThuc);
            groupControl1.Controls.Add(label6);
            groupControl1.Controls.Add(label8);
            groupControl1.Controls.Add(dtNgayBatDau);
            groupControl1.Location = new System.Drawing.Point(357, 234);
            groupControl1.Name = "groupControl1";
            groupControl1.Size = new System.Drawing.Size(726, 54);
            groupControl1.TabIndex = 2027;
            groupControl1.Text = "Kỳ thống kê";
            // 
            // btnLoadPhieu
            // 
            btnLoadPhieu.Image = ((System.Drawing.Image)(resources.GetObject("btnLoadPhieu.Image")));
            btnLoadPhieu.Location = new System.Drawing.Point(658, 23);
            btnLoadPhieu.Name = "btnLoadPhieu";
            btnLoadPhieu.Size = new System.Drawing.Size(63, 23);
            btnLoadPhieu.TabIndex = 25;
            btnLoadPhieu.Text = "Load";
            btnLoadPhieu.Click += new System.EventHandler(btnLoadPhieu_Click);
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.ForeColor = System.Drawing.Color.Crimson;
            label3.Location = new System.Drawing.Point(5, 28);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(87, 13);
            label3.TabIndex = 10;
            label3.Text = "Chọn kỳ báo cáo";
            // 
            // cmbKyBaoCao
            // 
            cmbKyBaoCao.Location = new System.Drawing.Point(93, 25);
            cmbKyBaoCao.Name = "cmbKyBaoCao";
            cmbKyBaoCao.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            cmbKyBaoCao.Properties.Items.AddRange(new object[] {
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
            cmbKyBaoCao.Size = new System.Drawing.Size(119, 20);
            cmbKyBaoCao.TabIndex = 1;
            cmbKyBaoCao.SelectedIndexChanged += new System.EventHandler(cmbKyBaoCao_SelectedIndexChanged);
            // 
            // dtNgayKetThuc
            // 
            dtNgayKetThuc.EditValue = null;
            dtNgayKetThuc.Location = new System.Drawing.Point(515, 25);
            dtNgayKetThuc.Name = "dtNgayKetThuc";
            dtNgayKetThuc.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            dtNgayKetThuc.Properties.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            dtNgayKetThuc.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            dtNgayKetThuc.Properties.Mask.EditMask = "dd/MM/yyyy HH:mm";
            dtNgayKetThuc.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            dtNgayKetThuc.Size = new System.Drawing.Size(127, 20);
            dtNgayKetThuc.TabIndex = 3;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.ForeColor = System.Drawing.Color.Crimson;
            label6.Location = new System.Drawing.Point(435, 28);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(74, 13);
            label6.TabIndex = 6;
            label6.Text = "Ngày kết thúc";
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.ForeColor = System.Drawing.Color.Crimson;
            label8.Location = new System.Drawing.Point(216, 28);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(72, 13);
            label8.TabIndex = 6;
            label8.Text = "Ngày bắt đầu";
            // 
            // dtNgayBatDau
            // 
            dtNgayBatDau.EditValue = null;
            dtNgayBatDau.Location = new System.Drawing.Point(294, 25);
            dtNgayBatDau.Name = "dtNgayBatDau";
            dtNgayBatDau.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            dtNgayBatDau.Properties.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            dtNgayBatDau.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            dtNgayBatDau.Properties.Mask.EditMask = "dd/MM/yyyy HH:mm";
            dtNgayBatDau.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            dtNgayBatDau.Size = new System.Drawing.Size(123, 20);
            dtNgayBatDau.TabIndex = 2;
            // 
            // FrmEditPhieuChi
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            ClientSize = new System.Drawing.Size(1092, 623);
            Controls.Add(groupControl1);
            Controls.Add(chkLoadDsHoaDon);
            Controls.Add(gridControlDsHoaDon);
            Controls.Add(customGridKhoanMuc);
            Controls.Add(txtSoTienQD);
            Controls.Add(txtSoTienNT);
            Controls.Add(divider5);
            Controls.Add(lblQuyDoi);
            Controls.Add(label4);
            Controls.Add(divider3);
            Controls.Add(tblPnlGeneral);
            Name = "FrmEditPhieuChi";
            Text = "Phiếu chi";
            Load += new System.EventHandler(FrmEditPhieuChi_Load);
            Controls.SetChildIndex(chkNoiBo, 0);
            Controls.SetChildIndex(btnExportToExcel, 0);
            Controls.SetChildIndex(lblTitle, 0);
            Controls.SetChildIndex(btnDelete, 0);
            Controls.SetChildIndex(btnSaveLedger, 0);
            Controls.SetChildIndex(btnSave, 0);
            Controls.SetChildIndex(btnEdit, 0);
            Controls.SetChildIndex(btnPrint, 0);
            Controls.SetChildIndex(btnCreateNew, 0);
            Controls.SetChildIndex(btnClose, 0);
            Controls.SetChildIndex(divBottom, 0);
            Controls.SetChildIndex(tblPnlGeneral, 0);
            Controls.SetChildIndex(divider3, 0);
            Controls.SetChildIndex(label4, 0);
            Controls.SetChildIndex(lblQuyDoi, 0);
            Controls.SetChildIndex(divider5, 0);
            Controls.SetChildIndex(txtSoTienNT, 0);
            Controls.SetChildIndex(txtSoTienQD, 0);
            Controls.SetChildIndex(customGridKhoanMuc, 0);
            Controls.SetChildIndex(gridControlDsHoaDon, 0);
            Controls.SetChildIndex(chkLoadDsHoaDon, 0);
            Controls.SetChildIndex(groupControl1, 0);
            tblPnlGeneral.ResumeLayout(false);
            pnRight.ResumeLayout(false);
            pnRight.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(txtSoDuHienTai.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtTyGia.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtSo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dateNgay.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dateNgay.Properties)).EndInit();
            pnlLeft.ResumeLayout(false);
            pnlLeft.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(txtCongNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtSoChungTuGoc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtTenDoiTuong.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(cmbNhomDoiTuong.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtSoTienQD.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtSoTienNT.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gridControlDsHoaDon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gridViewDsHoaDon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(groupControl1)).EndInit();
            groupControl1.ResumeLayout(false);
            groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(cmbKyBaoCao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dtNgayKetThuc.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dtNgayKetThuc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dtNgayBatDau.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dtNgayBatDau.Properties)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Controls created in InitializeComponent. The protected ones can be reached from
        /// subclasses of this form.
        /// </summary>
        protected System.Windows.Forms.TableLayoutPanel tblPnlGeneral;
        private System.Windows.Forms.Panel pnRight;
        private System.Windows.Forms.Label lblTyGia;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label7;
        private DividerPanel.Divider divider4;
        private DividerPanel.Divider divider2;
        private System.Windows.Forms.Panel pnlLeft;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label17;
        protected System.Windows.Forms.Label label2;
        private DividerPanel.Divider divider1;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label19;
        private DividerPanel.Divider divider7;
        private DividerPanel.Divider divider6;
        protected System.Windows.Forms.Label label10;
        private DividerPanel.Divider divider3;
        private DevExpress.XtraEditors.ComboBoxEdit cmbNhomDoiTuong;
        private DevExpress.XtraEditors.TextEdit txtTenDoiTuong;
        private DevExpress.XtraEditors.TextEdit txtSo;
        private DevExpress.XtraEditors.DateEdit dateNgay;
        /// <summary>
        /// Holds the comma-separated numbers of the ticked invoices. SetEditState decides whether
        /// it can be typed in.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtSoChungTuGoc;
        private DevExpress.XtraEditors.TextEdit txtSoTienQD;
        private DevExpress.XtraEditors.TextEdit txtSoTienNT;
        private DividerPanel.Divider divider5;
        private System.Windows.Forms.Label lblQuyDoi;
        private System.Windows.Forms.Label label4;
        private DevExpress.XtraEditors.TextEdit txtTyGia;
        /// <summary>
        /// Line-item grid bound in Load to the voucher's DanhSachKhoanMuc table.
        /// </summary>
        private CustomControls.CustomGrid customGridKhoanMuc;
        /// <summary>
        /// Payee dropdown. Its value changes drive the name, the reason list, the debt and the
        /// optional invoice load.
        /// </summary>
        private CustomControls.MultiSearchDropDown cmbDoiTuong;
        /// <summary>
        /// Credit-side cash account dropdown, limited in Load to cash-type accounts.
        /// </summary>
        protected CustomControls.MultiSearchDropDown cmbTaiKhoanCo;
        private CustomControls.MultiSearchDropDown cmbTienTe;
        private System.Windows.Forms.Label lblSoDuHienTai;
        private DevExpress.XtraEditors.TextEdit txtSoDuHienTai;
        private CustomControls.MultiSearchDropDownForReason cmbLyDo;
        /// <summary>
        /// Invoice grid bound to _DanhSachHoaDonThanhToan.DataTable each time invoices are loaded
        /// or cleared.
        /// </summary>
        protected DevExpress.XtraGrid.GridControl gridControlDsHoaDon;
        protected DevExpress.XtraGrid.Views.Grid.GridView gridViewDsHoaDon;
        private DevExpress.XtraGrid.Columns.GridColumn colDaThanhToan;
        private DevExpress.XtraGrid.Columns.GridColumn colSo;
        private DevExpress.XtraGrid.Columns.GridColumn colNgay;
        private DevExpress.XtraGrid.Columns.GridColumn colSoTienNT;
        private DevExpress.XtraGrid.Columns.GridColumn colSoPhieu;
        /// <summary>
        /// Load option read by the payee change handler. It starts hidden and unticked.
        /// </summary>
        private System.Windows.Forms.CheckBox chkLoadDsHoaDon;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        protected System.Windows.Forms.Label label3;
        protected DevExpress.XtraEditors.ComboBoxEdit cmbKyBaoCao;
        /// <summary>
        /// End date set by the period choice and read by btnLoadPhieu_Click.
        /// </summary>
        protected DevExpress.XtraEditors.DateEdit dtNgayKetThuc;
        protected System.Windows.Forms.Label label6;
        protected System.Windows.Forms.Label label8;
        /// <summary>
        /// Start date set by the period choice and read by btnLoadPhieu_Click.
        /// </summary>
        protected DevExpress.XtraEditors.DateEdit dtNgayBatDau;
        protected DevExpress.XtraEditors.SimpleButton btnLoadPhieu;
        /// <summary>
        /// Read-only display of the payee's debt after offsetting, filled when a payee is chosen.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtCongNo;
        private System.Windows.Forms.Label label28;
    }
}
