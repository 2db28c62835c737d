/*
 * Builds the editing form for a voucher that owns a dependent voucher of type "PhieuXuatKho". The
 * constructor either attaches a new dependent voucher (for an unsaved voucher) or takes the first
 * existing one. The Load handler fills the lookup combos, copies header fields from the main
 * voucher and slip fields from the dependent one, and binds the line grid to the dependent
 * voucher's line table. SetEditState decides which buttons are usable from the edit state and the
 * latest closing point, and Load calls it last so that call runs after the voucher date is in
 * place. The other two methods handle key shortcuts and voucher-number clashes, writing into the
 * same number boxes that Load filled.
 */
#region Using

using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using CustomControls;
using CustomSecurity;
using GeneralLibs;
using BasicForms;
using Vouchers;
using Excel = Microsoft.Office.Interop.Excel;
using ListForms;
using Lists;
using CrystalDecisions.CrystalReports.Engine;
using DevExpress.XtraPrintingLinks;
using ReportTemplates;

#endregion Using

namespace MuaHang
{
    #region FrmEditHangMuaTraLai

    /// <summary>
    /// FrmEditHangMuaTraLai
    /// </summary>
    public partial class FrmEditHangMuaTraLai : FrmEditChungTu
    {
        #region Constructor

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="chungTuGoc"></param>           
        public FrmEditHangMuaTraLai(ChungTu chungTuGoc)
            : base()
        {
            components = null;
            _PhieuXuatKho = null;
            // _Store is resolved once from the configured store ID; the Load handler reads the
            // current store again through DanhMucStore.CurrentStore rather than using this field.
            _Store = DanhMucStore.Instance.GetByStoreID(Config.StoreID);
            // _ChungTu keeps the passed voucher itself, so the dependent voucher list loaded below
            // is attached to the caller's object.
            _ChungTu = chungTuGoc;         
            //Coding ngay-28/03/2012 chan Ghi so; Sua; Xoa; 
            bool prevent = false;
            // When the check reports a clash, the constructor returns before InitializeComponent,
            // so no controls are created and _PhieuXuatKho stays null.
            PreventOpenMultiSameChungTuConcurrency(out prevent);
            if (prevent == true)
            {
                return;
            }
                
            InitializeComponent();                        
            // Dependent vouchers must be loaded before either branch below reads or adds to
            // DanhSachChungTuPhuThuoc.
            _ChungTu.LoadDanhSachChungTuPhuThuoc();
            // An empty ChungTuID marks an unsaved voucher, which gets a fresh dependent voucher
            // added to its list. A saved voucher must already own at least one dependent voucher,
            // because index 0 is read and an empty list would throw.
            if (chungTuGoc.ChungTuID == Guid.Empty)
            {
                ChungTu phieuXuatKho = _ChungTu.DanhSachChungTuPhuThuoc.CreateNew(DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho"));
                _ChungTu.DanhSachChungTuPhuThuoc.Add(phieuXuatKho);
                _PhieuXuatKho = phieuXuatKho;
            }
            else
            {
                _PhieuXuatKho = _ChungTu.DanhSachChungTuPhuThuoc[0];
            }
        }

        /// <summary>
        /// Exposes the grid's bound table; the as-cast yields null whenever the grid's DataSource
        /// is not a DataTable, for example before the Load handler binds it.
        /// </summary>
        public DataTable _GridDataSouce { get { return customGridKhoanMuc.DataSource as DataTable; } }
        #endregion Constructor

        #region Variable

        private IContainer components;

        /// <summary>
        /// Chung tu phu thuoc
        /// </summary>
        private ChungTu _PhieuXuatKho;
        private Store _Store;

        #endregion Variable

        #region Protected method

        /// <summary>
        /// ProcessCmdKey
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                // Alt+H moves focus to the goods combo and F11 runs TruSoLuongBangPhimTat;
                // returning true marks the key as handled so it goes no further. Other keys go to
                // the base form. Any exception is shown and logged, and false then reports the key
                // as not handled.
                switch (keyData)
                {
                    case Keys.H | Keys.Alt:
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
        /// SetEditState
        /// </summary>
        /// <param name="editState"></param>
        protected override void SetEditState(EditState editState)
        {
            try
            {
                // The base class runs first, so the settings below win for every button they
                // touch. _EditState is stored before the switch so each branch's delete check can
                // read it.
                base.SetEditState(editState);
                _EditState = editState; //Coding ngay-28/03/2012 chan Ghi so; Sua; Xoa;               
                switch (editState)
                {
                    case EditState.CreatingNew:
                    case EditState.Modifying:
                        btnSave.Enabled = true;
                        btnEdit.Enabled = false;
                        // Posting and delete are allowed only when the voucher date lies strictly
                        // after the latest closing point. A voucher dated exactly at that point,
                        // or earlier, keeps both buttons disabled.
                        btnSaveLedger.Enabled = dateNgay.DateTime > DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem ? true : false;
                        btnSaveLedger.Text = "&Ghi sổ";
                        //Coding ngay-28/03/2012 chan Ghi so; Sua; Xoa;
                        btnDelete.Enabled = dateNgay.DateTime > DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem && !(_EditState == EditState.SavedInLedger);
                        btnPrint.Enabled = false;
                        btnSaveLedger.ImageIndex = 0;
                        if (Config.DuocPhepSuaNgayHoaDon != DuocPhepSuaNgayHoaDonHayKhong.DuocPhep)
                            dateNgay.Properties.ReadOnly = true;
                        txtTenDoiTuong.Properties.ReadOnly = true;
                        btnTinhGiaXuatKho.Enabled = true;
                        btnReadFromExcelFile.Enabled = true;
                        if (Config.DuocPhepSuaNgayHoaDon != DuocPhepSuaNgayHoaDonHayKhong.DuocPhep)
                            dateNgay.Properties.ReadOnly = true;
                        break;
                    // After a save, printing becomes available and the price-calculation and
                    // Excel-import buttons are turned off. Editing must be reopened through
                    // btnEdit.
                    case EditState.Saved:
                        btnSave.Enabled = false;
                        btnEdit.Enabled = true;
                        btnSaveLedger.Enabled = dateNgay.DateTime > DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem ? true : false;
                        btnSaveLedger.Text = "&Ghi sổ";                        
                        //Coding ngay-28/03/2012 chan Ghi so; Sua; Xoa;
                        btnDelete.Enabled = dateNgay.DateTime > DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem && !(_EditState == EditState.SavedInLedger);
                        btnPrint.Enabled = true;
                        btnSaveLedger.ImageIndex = 0;
                        btnTinhGiaXuatKho.Enabled = false;
                        btnReadFromExcelFile.Enabled = false;
                        break;

                    case EditState.SavedInLedger:
                        btnSave.Enabled = false;
                        btnEdit.Enabled = false;
                        btnSaveLedger.Enabled = dateNgay.DateTime > DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem ? true : false;
                        // The same button toggles: in this state its caption and image index
                        // switch to the unpost form, and it stays usable only while the date is
                        // still open.
                        btnSaveLedger.Text = "&Bỏ ghi";
                        //Coding ngay-28/03/2012 chan Ghi so; Sua; Xoa;
                        btnDelete.Enabled = dateNgay.DateTime > DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem && !(_EditState == EditState.SavedInLedger);
                        btnPrint.Enabled = true;
                        btnSaveLedger.ImageIndex = 1;
                        btnTinhGiaXuatKho.Enabled = false;
                        btnReadFromExcelFile.Enabled = false;
                        break;
                }

                // For stores whose name contains a particular marker, the payment-method and
                // tax-rate combos stay enabled only if the payment combo was already enabled and
                // the user holds Edit rights on this form. This step can clear the flag but never
                // set it.
                if (DanhMucStore.CurrentStore().Ten.ToUpper().Contains("MIREVEX"))
                {
                    bool success = cmbPhuongThucThanhToan.Enabled && User.CurUser.CheckPrivilege(this.Name, CustomSecurity.Right.Edit);
                    cmbPhuongThucThanhToan.Enabled = success;
                    cmbThueSuat.Enabled = success;
                }
            }
            catch (System.Exception ex)
            {
                // The message names the closing-point lookup, but any failure in the block lands
                // here and is not rethrown. Buttons set before the failure keep their new values.
                MessageBox.Show("Lỗi thời lấy thời điểm khóa sổ.\n" + ex.Message);
            }
        }

        /// <summary>
        /// SetNumberDisplayFormat
        /// </summary>
        protected override void SetNumberDisplayFormat()
        {
            try
            {
                FrmBase.FormatTextEdit(txtTyGia, TextFormatType.Money);
                FrmBase.FormatTextEdit(txtTienHangNT, TextFormatType.Money);
                FrmBase.FormatTextEdit(txtTienHangQD, TextFormatType.Money);
                FrmBase.FormatTextEdit(txtTienVatNT, TextFormatType.Money);
                FrmBase.FormatTextEdit(txtTienVatQD, TextFormatType.Money);
                FrmBase.FormatTextEdit(txtSoTienNT, TextFormatType.Money);
                FrmBase.FormatTextEdit(txtSoTienQD, TextFormatType.Money);
                FrmBase.FormatTextEdit(txtTongSoLuong, TextFormatType.Money);
                FrmBase.FormatTextEdit(txtTienTheoGiaBiaNT, TextFormatType.Money);
                FrmBase.FormatTextEdit(txtTienChietKhauNT, TextFormatType.Money);
                FrmBase.FormatNumberInGridView(customGridKhoanMuc.gridViewKhoanMuc);
                FrmBase.FormatTextEdit(txtSoTienNTPhieu, TextFormatType.Money);
            }
            catch (SqlException ex)
            {
                // A SqlException becomes a CustomException with a readable message, and a
                // CustomException passes through. Any other exception is re-raised as a plain
                // Exception carrying only the original message.
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;

                throw new Exception(ex.Message);
            }
        }

        #endregion Protected method

        #region Private method

        /// <summary>
        /// Form load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmEditHangMuaTraLai_Load(object sender, EventArgs e)
        {
            // Nothing below runs in the designer, so designer rendering never touches the lists or
            // the voucher.
            if (this.DesignMode) return;
            // With goods images enabled, the goods combo and the line grid both get image display
            // and the local connection string, set by chained assignments.
            if (Config.HangHoaKemAnh == DuocPhepHangHoaKemAnh.DuocPhep)
            {
                this.cmbMaHang._ShowImage = this.customGridKhoanMuc._ShowImage = true;
                this.cmbMaHang._ConnectionString = this.customGridKhoanMuc._ConnectionString = LocalSettings.ConnectString;
            }
            // Bật ô nhập thuế cho tất cả hoadon
            if (DanhMucStore.CurrentStore().Ten.ToUpper().Contains("VELRIDEX"))
                cmbThueSuat.Enabled = false;
            else
                cmbThueSuat.Enabled = true;
            #region tien hang voi thieu mirevex moi
            // For stores whose name contains another marker, the total-cost label and box are
            // shown only to the super-admin user name or to users whose role list contains Admin.
            // In every other store they are shown to everyone.
            if (DanhMucStore.CurrentStore().Ten.ToUpper().Contains("MIREVEXNH"))
            {
                // Tất cả user gồm cả SupAdmin và Admin (mới sửa sau này gồm cả admin store nếu có chức năng)
                if (User.CurUser.UserName == "SupAdmin" || User.CurUser.RoleList.Contains("Admin"))
                {
                    lblTongGiaVon.Visible = true;
                    txtSoTienNTPhieu.Visible = true;
                }
                else
                {
                    lblTongGiaVon.Visible = false;
                    txtSoTienNTPhieu.Visible = false;
                }
            }
            else
            {
                lblTongGiaVon.Visible = true;
                txtSoTienNTPhieu.Visible = true;
            }
            #endregion

            // The button that deletes blank vouchers is visible only to the super-admin user name.
            if (User.CurUser.UserName == "SupAdmin")
                btnXoaPhieuTrang.Visible = true;
            else
                btnXoaPhieuTrang.Visible = false;
            
            // Failures in this block are shown and logged, and loading carries on with the second
            // block, so header fields are still filled when the slip part fails.
            try
            {
                cmbKho.DataSource = DanhMucKho.Instance.DataView;
                cmbKho.DisplayColumn = "Ten";
                cmbKho.ValueColumn = "ID";
                cmbKho.AddVisibleColumn("Ma", "Mã");
                cmbKho.AddVisibleColumn("Ten", "Tên");
                DataView viewTaiKhoanNo = DanhMucTaiKhoan.GetByLoaiTaiKhoan(Lists.LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
                cmbTaiKhoanKho.DataSource = viewTaiKhoanNo;
                cmbTaiKhoanKho.DisplayColumn = "SoHieu";
                cmbTaiKhoanKho.ValueColumn = "ID";
                cmbTaiKhoanKho.AddVisibleColumn("SoHieu", "Số hiệu");
                cmbTaiKhoanKho.AddVisibleColumn("Ten", "Tên");
                DataView viewTaiKhoanCo = DanhMucTaiKhoan.GetByLoaiTaiKhoan(Lists.LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
                cmbTaiKhoanGiaVon.DataSource = viewTaiKhoanCo;
                cmbTaiKhoanGiaVon.DisplayColumn = "SoHieu";
                cmbTaiKhoanGiaVon.ValueColumn = "ID";
                cmbTaiKhoanGiaVon.AddVisibleColumn("SoHieu", "Số hiệu");
                cmbTaiKhoanGiaVon.AddVisibleColumn("Ten", "Tên");
                // The goods combo lists only goods in use, shows code, name and sale price, and
                // displays the code once chosen. Number search follows the configuration flag.
                cmbMaHang.DataSource = DanhMucVatTuHangHoa.GetDanhMucHangHoaDangSuDung().DataView;
                cmbMaHang.PopupWidth = 500;
                cmbMaHang.PopupHeight = 200;
                cmbMaHang.DisplayColumn = "Ma";
                cmbMaHang.ValueColumn = "ID";
                cmbMaHang.AddVisibleColumn("Ma", "Mã", 100, 1);
                cmbMaHang.AddVisibleColumn("Ten", "Tên", 320, 2);
                cmbMaHang.AddVisibleColumn("GiaBia", "Giá bán", 80, 3);
                if (Config.SuDungSearchWithNumberChoCombo == SuDungSearchWithNumberChoCombo.DuocPhep)
                    cmbMaHang.SearchWithNumber = true;
                else
                    cmbMaHang.SearchWithNumber = false;
                // An existing dependent voucher restores its warehouse, warehouse account, amount,
                // number and date. A new one gets a generated number, the main voucher's date,
                // default accounts, and the machine's default warehouse when one is set.
                if (_PhieuXuatKho.ChungTuID != Guid.Empty)
                {
                    cmbKho.EditValue = _PhieuXuatKho.Kho1ID;
                    // The warehouse account is read from TaiKhoan1ID for stores whose name
                    // contains a marker and from TaiKhoan2ID for all others.
                    if (DanhMucStore.CurrentStore().Ten.ToUpper().Contains("VALRAREL"))
                        cmbTaiKhoanKho.EditValue = _PhieuXuatKho.TaiKhoan1ID;
                    else
                        cmbTaiKhoanKho.EditValue = _PhieuXuatKho.TaiKhoan2ID;
                    // The cost account comes from the default configuration in both branches,
                    // never from the stored voucher.
                    cmbTaiKhoanGiaVon.EditValue = DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("BanLe_NoGiaVon");
                    txtSoTienNTPhieu.EditValue = _PhieuXuatKho.SoTienNT;
                    txtSoPhieu.Text = _PhieuXuatKho.So;
                    dateNgayPhieu.DateTime = _PhieuXuatKho.Ngay.Date;
                    
                }
                else
                {
                    // The dependent voucher's number is generated from the configured pattern for
                    // the PhieuXuatKho type.
                    txtSoPhieu.Text = GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho").ID, true);
                    dateNgayPhieu.DateTime = _ChungTu.Ngay.Date;
                    cmbTaiKhoanGiaVon.EditValue = DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("BanLe_NoGiaVon");
                    cmbTaiKhoanKho.EditValue = DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("GiaMuaHangHoa");
                    //New code 15/02/2011
                    if (LocalSettings.HeThong.KhoID != Guid.Empty)
                        cmbKho.EditValue = LocalSettings.HeThong.KhoID;
                }
                // The grid shows the dependent voucher's lines, and its columns are laid out by
                // the main voucher's type. The change handlers are attached after LoadKhoanMuc, so
                // rows it loads do not trigger them.
                _PhieuXuatKho.LoadKhoanMuc();
                customGridKhoanMuc.DataSource = _PhieuXuatKho.DanhSachKhoanMuc.DataTable;
                customGridKhoanMuc.FormatColumns(Config.GiaoDienChungTu.Filter(_ChungTu.LoaiChungTuID));
                _PhieuXuatKho.DanhSachKhoanMuc.DataTable.ColumnChanged += new DataColumnChangeEventHandler(DataTable_ColumnChanged);
                _PhieuXuatKho.DanhSachKhoanMuc.DataTable.RowDeleted += new DataRowChangeEventHandler(DataTable_RowDeleted);
                _PhieuXuatKho.DanhSachKhoanMuc.DataTable.RowChanged += new DataRowChangeEventHandler(DataTable_RowChanged);
                    //Col tai khoan no
                DataForGrid dataForGrid = null;
                dataForGrid = null;
                // Each lookup column of the grid is registered in HtDataForGrid under its column
                // name. TaiKhoan1ID to TaiKhoan5ID each get their own DataForGrid over
                // lowest-level accounts, displaying the account number.
                dataForGrid = new DataForGrid();
                dataForGrid.DataSource = DanhMucTaiKhoan.GetByLoaiTaiKhoan(Lists.LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
                dataForGrid.AddVisibleColumn("SoHieu", "Số hiệu");
                dataForGrid.AddVisibleColumn("Ten", "Tên");
                dataForGrid.DisplayColumn = "SoHieu";
                dataForGrid.ValueColumn = "ID";
                customGridKhoanMuc.HtDataForGrid.Add("TaiKhoan1ID", dataForGrid);
                    //Col tài khoản có
                dataForGrid = null;
                dataForGrid = new DataForGrid();
                dataForGrid.DataSource = DanhMucTaiKhoan.GetByLoaiTaiKhoan(Lists.LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
                dataForGrid.AddVisibleColumn("SoHieu", "Số hiệu");
                dataForGrid.AddVisibleColumn("Ten", "Tên");
                dataForGrid.DisplayColumn = "SoHieu";
                dataForGrid.ValueColumn = "ID";
                customGridKhoanMuc.HtDataForGrid.Add("TaiKhoan2ID", dataForGrid);
                    //Col tài khoản có
                dataForGrid = null;
                dataForGrid = new DataForGrid();
                dataForGrid.DataSource = DanhMucTaiKhoan.GetByLoaiTaiKhoan(Lists.LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
                dataForGrid.AddVisibleColumn("SoHieu", "Số hiệu");
                dataForGrid.AddVisibleColumn("Ten", "Tên");
                dataForGrid.DisplayColumn = "SoHieu";
                dataForGrid.ValueColumn = "ID";
                customGridKhoanMuc.HtDataForGrid.Add("TaiKhoan3ID", dataForGrid);

                dataForGrid = new DataForGrid();
                dataForGrid.DataSource = DanhMucTaiKhoan.GetByLoaiTaiKhoan(Lists.LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
                dataForGrid.AddVisibleColumn("SoHieu", "Số hiệu");
                dataForGrid.AddVisibleColumn("Ten", "Tên");
                dataForGrid.DisplayColumn = "SoHieu";
                dataForGrid.ValueColumn = "ID";
                customGridKhoanMuc.HtDataForGrid.Add("TaiKhoan4ID", dataForGrid);

                dataForGrid = new DataForGrid();
                dataForGrid.DataSource = DanhMucTaiKhoan.GetByLoaiTaiKhoan(Lists.LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
                dataForGrid.AddVisibleColumn("SoHieu", "Số hiệu");
                dataForGrid.AddVisibleColumn("Ten", "Tên");
                dataForGrid.DisplayColumn = "SoHieu";
                dataForGrid.ValueColumn = "ID";
                customGridKhoanMuc.HtDataForGrid.Add("TaiKhoan5ID", dataForGrid);
                //cmb nvật tư
                dataForGrid = null;
                dataForGrid = new DataForGrid();
                customGridKhoanMuc.PopupHeight = 200;
                customGridKhoanMuc.PopupWidth = 500;
                // The goods lookup inside the grid displays the name once chosen, while the header
                // goods combo displays the code.
                dataForGrid = new DataForGrid();
                dataForGrid.DataSource = DanhMucVatTuHangHoa.GetDanhMucHangHoaDangSuDung().DataView;
                dataForGrid.AddVisibleColumn("Ma", "Mã", 100, 1);
                dataForGrid.AddVisibleColumn("Ten", "Tên", 320, 2);
                dataForGrid.AddVisibleColumn("GiaBia", "Giá bán", 80, 3, false);
                dataForGrid.DisplayColumn = "Ten";
                dataForGrid.ValueColumn = "ID";
                customGridKhoanMuc.HtDataForGrid.Add("VatTuHangHoa1ID", dataForGrid);
                // Totals are filled only once the grid is bound and its handlers are in place.
                FillTongCong();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }

            try
            {
                // This first state setting runs before dateNgay receives the voucher date, so its
                // closing-point checks use whatever date the control holds now. The call at the
                // end of Load repeats it.
                if (_ChungTu.ChungTuID != Guid.Empty)
                {
                    if (_ChungTu.GhiSo) SetEditState(EditState.SavedInLedger); else SetEditState(EditState.Saved);
                }
                else
                {
                    SetEditState(EditState.CreatingNew);
                }
                cmbDoiTuong.Focus();
                cmbDoiTuong.DataSource = DanhMucDoiTuongNghiepVu.GetDanhMucNhaCungCap().DataView;
                cmbDoiTuong.DisplayColumn = "Ma";
                cmbDoiTuong.ValueColumn = "ID";
                cmbDoiTuong.AddVisibleColumn("Ma", "Mã");
                cmbDoiTuong.AddVisibleColumn("Ten", "Tên");
                cmbPhuongThucThanhToan.DataSource = DanhMucPhuongThucThanhToanMuaHang.Instance.DataView;
                cmbPhuongThucThanhToan.DisplayColumn = "Ten";
                cmbPhuongThucThanhToan.ValueColumn = "ID";
                cmbPhuongThucThanhToan.AddVisibleColumn("Ma", "Mã");
                cmbPhuongThucThanhToan.AddVisibleColumn("Ten", "Tên");

                DataView viewTaiKhoanTraTruoc = DanhMucTaiKhoan.GetByLoaiTaiKhoan(Lists.LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
                cmbTaiKhoanNo.DataSource = viewTaiKhoanTraTruoc;
                cmbTaiKhoanNo.DisplayColumn = "SoHieu";
                cmbTaiKhoanNo.ValueColumn = "ID";
                cmbTaiKhoanNo.AddVisibleColumn("SoHieu", "Số hiệu");
                cmbTaiKhoanNo.AddVisibleColumn("Ten", "Tên");

                DataView viewTaiKhoanCo = DanhMucTaiKhoan.GetByLoaiTaiKhoan(Lists.LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
                cmbTaiKhoanVat.DataSource = viewTaiKhoanCo;
                cmbTaiKhoanVat.DisplayColumn = "SoHieu";
                cmbTaiKhoanVat.ValueColumn = "ID";
                cmbTaiKhoanVat.AddVisibleColumn("SoHieu", "Số hiệu");
                cmbTaiKhoanVat.AddVisibleColumn("Ten", "Tên");

                DataView viewTienTe = DanhMucTienTe.Instance.DataView;
                cmbTienTe.DataSource = viewTienTe;
                cmbTienTe.DisplayColumn = "Ma";
                cmbTienTe.ValueColumn = "ID";
                cmbTienTe.AddVisibleColumn("Ma", "Mã");
                cmbTienTe.AddVisibleColumn("Ten", "Tên");

                DataView viewThueSuat = DanhMucThueSuat.Instance.DataView;
                cmbThueSuat.DataSource = viewThueSuat;
                cmbThueSuat.DisplayColumn = "Ma";
                cmbThueSuat.ValueColumn = "ID";
                cmbThueSuat.AddVisibleColumn("Ma", "Mã");
                cmbThueSuat.AddVisibleColumn("Ten", "Tên");


                // The main voucher's own lines are loaded here, though the grid stays bound to the
                // dependent voucher's lines.
                _ChungTu.LoadKhoanMuc();

                // A saved voucher copies its header into the controls. This covers the accounts,
                // counterpart, tax rate, number, date, description and rate, plus the totals held
                // in Value1, Value2, Value5, Value6, Value8, Value13 and Value11.
                if (_ChungTu.ChungTuID != Guid.Empty)
                {
                    cmbTienTe.EditValue = _ChungTu.TienTeID;
                    cmbTaiKhoanNo.EditValue = _ChungTu.TaiKhoan1ID;
                    cmbDoiTuong.EditValue = _ChungTu.DoiTuongNghiepVu1ID;
                    txtTenDoiTuong.EditValue = _ChungTu.TenNguoiThucHien;
                    cmbTaiKhoanVat.EditValue = _ChungTu.TaiKhoan2ID;
                    cmbThueSuat.EditValue = _ChungTu.ThueSuat1ID;
                    txtSo.Text = _ChungTu.So;
                    txtSoChungTuGo.Text = _ChungTu.Text1;
                    dateNgay.DateTime = _ChungTu.Ngay.Date;
                    txtLyDo.Text = _ChungTu.DienGiai;

                    txtTyGia.EditValue = _ChungTu.TyGiaThucTe;
                    txtSoTienNT.EditValue = _ChungTu.SoTienNT;
                    txtSoTienQD.EditValue = _ChungTu.SoTienQD;
                    txtTienHangNT.EditValue = _ChungTu.Value1;
                    txtTienHangQD.EditValue = _ChungTu.Value2;
                    txtTienVatNT.EditValue = _ChungTu.Value5;
                    txtTienVatQD.EditValue = _ChungTu.Value6;
                    txtTienChietKhauNT.EditValue = _ChungTu.Value8;
                    txtTienTheoGiaBiaNT.EditValue = _ChungTu.Value13;
                    txtTongSoLuong.EditValue = _ChungTu.Value11;
                }
                else
                {
                    // A new voucher takes the accounting currency, the default payment and output
                    // VAT accounts from configuration, and an empty counterpart.
                    cmbTienTe.EditValue = DanhMucTienTe.Instance.GetTienHoachToan().ID;
                    cmbTaiKhoanNo.EditValue = DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("ThanhToanHangMuaTraLai");
                    cmbDoiTuong.EditValue = Guid.Empty;
                    txtTenDoiTuong.EditValue = "";
                    cmbTaiKhoanVat.EditValue = DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("VatDauRa");
                    // A null warehouse becomes Guid.Empty so the cast on the next line does not
                    // throw.
                    if (cmbKho.EditValue == null) cmbKho.EditValue = Guid.Empty;
                    //New code 10/11/2011
                    Kho khoTemp = DanhMucKho.Instance.GetByID((Guid)cmbKho.EditValue);
                    // With the marker in the store name and a warehouse found, the number is
                    // generated for the HangMuaTraLai type with the warehouse code joined to HMTL,
                    // so code K01 gives K01HMTL. Otherwise the voucher's own type and pattern are
                    // used.
                    Store currentStore = DanhMucStore.Instance.GetByStoreID(Config.StoreID);
                    //Nếu valrarel với kho khác rỗng                
                    if (currentStore.Ten.ToUpper().Contains("VALRAREL") && khoTemp != null)
                        txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("HangMuaTraLai").ID, khoTemp.Ma + "HMTL", 4, true);
                    else
                        txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(_ChungTu.LoaiChungTuID, true);
                    txtSoChungTuGo.Text = "";
                    // A new voucher is dated by CommonLib.GetSystemDateTime, which the final
                    // SetEditState call compares with the closing point.
                    dateNgay.DateTime = CommonLib.GetSystemDateTime();
                    txtLyDo.Text = _ChungTu.DienGiai;
                    // A blank new voucher has no rate yet; the rate the currency set above is kept
                    // (a zero rate would post every amount as 0).
                    if (_ChungTu.TyGiaThucTe != 0) txtTyGia.EditValue = _ChungTu.TyGiaThucTe;
                    txtSoTienNT.EditValue = _ChungTu.SoTienNT;
                    txtSoTienQD.EditValue = _ChungTu.SoTienQD;
                    txtTienHangNT.EditValue = _ChungTu.Value1;
                    txtTienHangQD.EditValue = _ChungTu.Value2;
                    txtTienVatNT.EditValue = _ChungTu.Value5;
                    txtTienVatQD.EditValue = _ChungTu.Value6;
                    // Discount, cover-price total and quantity start at decimal zero rather than
                    // being read from the voucher.
                    txtTienChietKhauNT.EditValue = 0m;
                    txtTienTheoGiaBiaNT.EditValue = 0m;
                    txtTongSoLuong.EditValue = 0m;
                    // If any lookup here fails, such as a missing code or an empty warehouse list
                    // when reading entry 0, the exception is dropped. The defaults after the
                    // failing line are then left unset.
                    try
                    {
                        cmbPhuongThucThanhToan.EditValue = DanhMucPhuongThucThanhToanMuaHang.Instance.GetByMa("CONGNO").ID;
                        cmbThueSuat.EditValue = DanhMucThueSuat.Instance.GetByProperty("Ma", "V00").ID;
                        //New code 15/02/2011
                        if (cmbKho.EditValue == null || (Guid)cmbKho.EditValue == Guid.Empty)
                            cmbKho.EditValue = DanhMucKho.Instance[0].ID;
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }

            // State is set again after both blocks, so the closing-point checks now see the loaded
            // voucher date and buttons are set even when a block above failed.
            if (_ChungTu.ChungTuID != Guid.Empty)
            {
                if (_ChungTu.GhiSo) SetEditState(EditState.SavedInLedger); else SetEditState(EditState.Saved);
            }
            else
            {
                SetEditState(EditState.CreatingNew);
            }
            // Number formats are applied last, and exceptions from SetNumberDisplayFormat are not
            // caught here, so they leave the Load handler.
            SetNumberDisplayFormat();
        }

        /// <summary>
        /// Resolves a voucher-number clash: isChungTuGoc picks the main number box, otherwise the
        /// dependent voucher's box is used. With showQuestion the user confirms first, and a No
        /// leaves the number unchanged. Without it the number is replaced at once by
        /// CommonLib.TangSoChungTuTuDong with a step of 1.
        /// </summary>
        private void FrmEditRelativeChungTu_ResolveConflictSoChungTu(string soChungTu, bool isChungTuGoc, bool showQuestion)
        {
            try
            {
                // txtSo is control of this form (the parent)
                if (isChungTuGoc)
                {
                    if (showQuestion)
                    {
                        if (MessageBox.Show(string.Format("Đã có chứng từ số {0} cùng năm tài chính tồn tại trong CSDL.\nBạn có muốn tự động tăng số chứng từ lên 1 đơn vị không?", soChungTu),
                            "Thông báo", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                        {
                            txtSo.EditValue = CommonLib.TangSoChungTuTuDong(soChungTu, 1);
                        }
                    }
                    else
                    {
                        txtSo.EditValue = CommonLib.TangSoChungTuTuDong(soChungTu, 1);
                    }
                }
                else
                {
                    if (showQuestion)
                    {
                        if (MessageBox.Show(string.Format("Đã có chứng từ số {0} cùng năm tài chính tồn tại trong CSDL.\nBạn có muốn tự động tăng số chứng từ lên 1 đơn vị không?", soChungTu),
                            "Thông báo", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                        {
                            txtSoPhieu.EditValue = CommonLib.TangSoChungTuTuDong(soChungTu, 1);
                        }
                    }
                    else
                    {
                        txtSoPhieu.EditValue = CommonLib.TangSoChungTuTuDong(soChungTu, 1);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are shown and logged, and the number box keeps its earlier value.
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        #endregion Private method
    }

    #endregion FrmEditHangMuaTraLai
}
