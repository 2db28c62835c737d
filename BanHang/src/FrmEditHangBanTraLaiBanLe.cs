/*
 * Edits a retail sales-return voucher together with the goods-receipt voucher that belongs to it.
 * The constructor finds or creates that receipt among the voucher's dependent vouchers and keeps
 * it in _PhieuNhapKho. The Load handler then binds the lookups and fills the warehouse and account
 * fields from the receipt, or from defaults when it is new. It binds the item grid to the
 * receipt's line table, fills the header from the return voucher and picks the edit state.
 * SetEditState turns buttons and editors on or off for each state, and the conflict handler
 * renumbers whichever of the two vouchers clashed.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using CustomControls;
using CustomSecurity;
using BasicForms;
using GeneralLibs;
using Lists;
using Vouchers;
using DevExpress.XtraEditors.Repository;
using Excel = Microsoft.Office.Interop.Excel;


namespace BanHang
{
    public partial class FrmEditHangBanTraLaiBanLe : FrmEditChungTu
    {
        /// <summary>
        /// Gives the grid's bound table, or null when the grid is bound to anything other than a
        /// DataTable (including nothing), so callers must check for null.
        /// </summary>
        private DataTable _GridDataSouce
        {
            get
            {
                if (customGridKhoanMuc.DataSource is DataTable)
                    return customGridKhoanMuc.DataSource as DataTable;
                return null;
            }
        }

        private System.ComponentModel.IContainer components = null;

        private Vouchers.ChungTu _PhieuNhapKho = null;
        /// <summary>
        /// Looked up once, when the form object is built, from the configured store ID. It is not
        /// refreshed if the configuration changes while the form is open.
        /// </summary>
        private Store _Store = DanhMucStore.Instance.GetByStoreID(Config.StoreID);
        private bool _PreventFillTongCong = false;
        private DateTime _LastInteract = DateTime.MinValue;
        /// <summary>
        /// Takes the return voucher to edit. A Guid.Empty ChungTuID marks a voucher not yet saved,
        /// and only then is a new receipt created.
        /// </summary>
        public FrmEditHangBanTraLaiBanLe(Vouchers.ChungTu chungTuGoc)
        {
            InitializeComponent();
            _ChungTu = chungTuGoc;
            // Dependents must be loaded before either branch below, since both read
            // DanhSachChungTuPhuThuoc.
            _ChungTu.LoadDanhSachChungTuPhuThuoc();
            if (chungTuGoc.ChungTuID == Guid.Empty)
            {
                
                // The type code passed here is "PhieuNhapKho", the same as the field name and the
                // number series in the Load handler. Keep this in mind when changing
                // either one.
                ChungTu phieuNhapKho = _ChungTu.DanhSachChungTuPhuThuoc.CreateNew(DanhMucLoaiChungTu.Instance.GetByMa("PhieuNhapKho"));
                // Adding the new receipt to the dependent list ties it to this voucher, so it is
                // handled along with the voucher rather than on its own.
                _ChungTu.DanhSachChungTuPhuThuoc.Add(phieuNhapKho);
                _PhieuNhapKho = phieuNhapKho;
            }
            else
            {
                // For a saved voucher the receipt is taken to be the first dependent. This depends
                // on a saved voucher always having at least one dependent, with the receipt first.
                _PhieuNhapKho = _ChungTu.DanhSachChungTuPhuThuoc[0];

            }
        }

        /// <summary>
        /// Handles form-wide shortcuts before the focused control sees them. Returning true marks
        /// the key as consumed, and other keys go to the base form.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            try
            {
                switch (keyData)
                {
                    case System.Windows.Forms.Keys.H | System.Windows.Forms.Keys.Alt:
                        // Alt+H jumps to the item-code combo so an item can be picked by keyboard.
                        cmbMaHang.Focus();
                        return true;
                    case System.Windows.Forms.Keys.F11:
                        // F11 runs the quantity-reduction shortcut, and the key is consumed
                        // whether or not that call changes anything.
                        TruSoLuongBangPhimTat();
                        return true;
                    default:
                        return base.ProcessCmdKey(ref msg, keyData);
                }
            }
            catch (Exception ex)
            {
                // An exception is shown and logged rather than passed on, and false reports the
                // key as not handled.
                FrmExceptionNotifier.ShowAndLog(ex);
                return false;
            }
        }

        /// <summary>
        /// Sets which buttons and editors are usable for the given state. The field is stored
        /// before the base call and before the switch, because the Delete checks below read
        /// _EditState.
        /// </summary>
        protected override void SetEditState(EditState editState)
        {
            try
            {
                
                    // The new state must be in place before the switch, because the Delete
                    // condition compares against it.
                    _EditState = editState;
                    base.SetEditState(editState);
                    switch (editState)
                    {
                        case (EditState.CreatingNew):
                            {
                                this.btnSave.Enabled = true;
                                this.btnEdit.Enabled = false;
                                // Recording in the ledger is allowed only when the voucher date is
                                // strictly later than the last lock point. A voucher dated exactly
                                // at, or before, that point cannot be recorded or deleted. The
                                // comparison is on full DateTime values, including the time of
                                // day.
                                this.btnSaveLedger.Enabled = dateNgay.DateTime > DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem;
                                this.btnSaveLedger.Text = "&Ghi sổ";
                                this.btnDelete.Enabled = ((dateNgay.DateTime > DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem) && (_EditState != EditState.SavedInLedger));
                                this.btnPrint.Enabled = false;
                                this.btnSaveLedger.ImageIndex = 0;
                                // When the configuration forbids editing invoice dates, the date
                                // is made read-only in both editable states. The states after
                                // saving do not clear this flag.
                                if (Config.DuocPhepSuaNgayHoaDon != DuocPhepSuaNgayHoaDonHayKhong.DuocPhep) dateNgay.Properties.ReadOnly = true;
                                txtTenDoiTuong.Properties.ReadOnly = true;
                                customGridKhoanMuc.OptionsBehavior.Editable = true;
                                txtSo.Properties.ReadOnly = false;
                                btnReadFromExcelFile.Enabled = true;
                                cmbKho.Enabled = true;
                                cmbTaiKhoanKho.Enabled = true;
                                cmbTaiKhoanGiaVon.Enabled = true;
                                txtSoTienNT.Properties.ReadOnly = false;

                                break;
                            }
                        case (EditState.Modifying):
                            {
                                this.btnSave.Enabled = true;
                                this.btnEdit.Enabled = false;
                                this.btnSaveLedger.Enabled = dateNgay.DateTime > DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem;
                                this.btnSaveLedger.Text = "&Ghi sổ";
                                this.btnDelete.Enabled = ((dateNgay.DateTime > DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem) && (_EditState != EditState.SavedInLedger));
                                this.btnPrint.Enabled = false;
                                this.btnSaveLedger.ImageIndex = 0;
                                if (Config.DuocPhepSuaNgayHoaDon != DuocPhepSuaNgayHoaDonHayKhong.DuocPhep) dateNgay.Properties.ReadOnly = true;
                                txtTenDoiTuong.Properties.ReadOnly = true;
                                customGridKhoanMuc.OptionsBehavior.Editable = true;
                                txtSo.Properties.ReadOnly = false;
                                btnReadFromExcelFile.Enabled = true;
                                cmbKho.Enabled = true;
                                cmbTaiKhoanKho.Enabled = true;
                                cmbTaiKhoanGiaVon.Enabled = true;
                                txtSoTienNT.Properties.ReadOnly = false;
                            
                        
                                break;
                            }

                        // Once saved, editing goes through the Edit button. The grid, number,
                        // warehouse, accounts and total become read-only, and printing is enabled.
                        case (EditState.Saved):
                            {
                                this.btnSave.Enabled = false;
                                this.btnEdit.Enabled = true;
                                this.btnSaveLedger.Enabled = dateNgay.DateTime > DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem;
                                this.btnSaveLedger.Text = "&Ghi sổ";
                                this.btnDelete.Enabled = ((dateNgay.DateTime > DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem) && (_EditState != EditState.SavedInLedger));
                                this.btnPrint.Enabled = true;
                                this.btnSaveLedger.ImageIndex = 0;
                                customGridKhoanMuc.OptionsBehavior.Editable = false;
                                txtSo.Properties.ReadOnly = true;
                                btnReadFromExcelFile.Enabled = false;
                                cmbKho.Enabled = false;
                                cmbTaiKhoanKho.Enabled = false;
                                cmbTaiKhoanGiaVon.Enabled = false;
                                txtSoTienNT.Properties.ReadOnly = true;

                                break;
                            }
                        // In the ledger state the ledger button becomes the undo ("Bỏ ghi") action
                        // with the second image. Editing is switched off.
                        case (EditState.SavedInLedger):
                            {
                                this.btnSave.Enabled = false;
                                this.btnEdit.Enabled = false;
                                this.btnSaveLedger.Enabled = dateNgay.DateTime > DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem;
                                this.btnSaveLedger.Text = "&Bỏ ghi";
                                // _EditState was already set to SavedInLedger above, so this
                                // condition is always false here and Delete stays off.
                                this.btnDelete.Enabled = (((dateNgay.DateTime > DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem) && (_EditState != EditState.SavedInLedger)));
                            
                                this.btnPrint.Enabled = true;
                                this.btnSaveLedger.ImageIndex = 1;
                                customGridKhoanMuc.OptionsBehavior.Editable = false;
                                txtSo.Properties.ReadOnly = true;
                                btnReadFromExcelFile.Enabled = false;
                                cmbKho.Enabled = false;
                                cmbTaiKhoanKho.Enabled = false;
                                cmbTaiKhoanGiaVon.Enabled = false;
                                txtSoTienNT.Properties.ReadOnly = true;
                                break;
                            }

                   
                    }
                

                // Store names are matched as upper-cased substrings, so the match ignores case and
                // works anywhere in the name.
                if ((DanhMucStore.CurrentStore().Ten.ToUpper().Contains("MIREVEX")))
                {
                    bool tempEnabled = cmbPhuongThucThanhToan.Enabled && User.CurUser.CheckPrivilege(this.Name, CustomSecurity.Right.Edit);
                    cmbPhuongThucThanhToan.Enabled = tempEnabled;
                    this.cmbThueSuat.Enabled = tempEnabled;
                }

                // These lines run after the switch, so they apply in every state. Customer,
                // payment method, tax rate, reason, number, currency, rate, accounts and the
                // receipt's number and date are all left disabled here.
                this.cmbDoiTuong.Enabled = false;
                cmbPhuongThucThanhToan.Enabled = false;
                cmbThueSuat.Enabled = false;
                txtLyDo.Properties.ReadOnly = true;
                txtLyDo.Enabled = false;
                txtSo.Enabled = false;
                txtSoChungTuGo.Enabled = false;
                // The date control is enabled only for the user named exactly "SupAdmin". The
                // read-only flag set earlier in the switch can still apply to it.
                if (User.CurUser.UserName == "SupAdmin") dateNgay.Enabled = true;
                else dateNgay.Enabled = false;
                cmbTienTe.Enabled = false;
                txtTyGia.Enabled = false;
                cmbTaiKhoanGiaVon.Enabled = false;
                cmbTaiKhoanKho.Enabled = false;
                txtSoPhieu.Enabled = false;
                dateNgayPhieu.Enabled = false;

                // For stores whose name contains this text, the warehouse is forced to the one
                // with code "TC" and its combo is locked, in every state.
                if (DanhMucStore.CurrentStore().Ten.ToUpper().Contains("RENVATIX"))
                {
                    Lists.Kho kho = DanhMucKho.Instance.GetByProperty("Ma", "TC") as Lists.Kho;
                    cmbKho.EditValue = kho.ID;
                    this.cmbKho.Enabled = false;
                }

            }
            catch (Exception ex)
            {
                // Any failure in this method, not only a failed lock-point lookup, ends in this
                // message box. Controls after the failing line keep their previous settings.
                MessageBox.Show("Lỗi thời lấy thời điểm khóa sổ.\n" + ex.Message);
            }
        }

        /// <summary>
        /// Applies money formatting to the header totals and number formatting to the grid view.
        /// </summary>
        protected override void SetNumberDisplayFormat()
        {
            try
            {
                FrmBase.FormatTextEdit(txtTyGia, TextFormatType.Money);
                FrmBase.FormatTextEdit(txtTienHangNT, TextFormatType.Money);
                FrmBase.FormatTextEdit(txtTienVatNT, TextFormatType.Money);
                FrmBase.FormatTextEdit(txtSoTienNT, TextFormatType.Money);
                FrmBase.FormatTextEdit(txtTongSoLuong, TextFormatType.Money);
                FrmBase.FormatTextEdit(txtTienTheoGiaBiaNT, TextFormatType.Money);
                FrmBase.FormatTextEdit(txtTienChietKhauNT, TextFormatType.Money);
                FrmBase.FormatNumberInGridView(customGridKhoanMuc.gridViewKhoanMuc);
                FrmBase.FormatTextEdit(txtSoTienNTPhieu, TextFormatType.Money);  
            }
            catch (System.Data.SqlClient.SqlException e)
            {
                // SQL errors are turned into a CustomException that carries the message built from
                // the SqlException.
                throw new CustomException(CustomException.GetSqlExceptionMessage(e));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                // A CustomException is re-thrown as is. Any other exception is replaced by a plain
                // Exception with only its message, so callers cannot tell the original type.
                throw new Exception(ex.Message);
            }
        }


        /// <summary>
        /// Fills the form in two guarded regions. The first handles the receipt and its grid, and
        /// the second handles the return voucher's header. A failure in the first region is logged
        /// and the second still runs, but the concurrency check in the second can end Load early.
        /// </summary>
        private void FrmEditHangBanTraLaiBanLe_Load(object sender, EventArgs e)
        {
            // Stops here in the designer, where none of the catalogue or configuration lookups
            // below should run.
            if (DesignMode) return;

            #region management price area
            // The cost-total label and field are shown only to "SupAdmin" or to users whose role
            // list includes "Admin".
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
            #endregion

            #region Grid editors area
            try
            {

                //Kho


                cmbKho.DataSource = DanhMucKho.GetAll().DataView;
                cmbKho.DisplayColumn = "Ten";
                cmbKho.ValueColumn = "ID";
                cmbKho.AddVisibleColumn("Ma", "Mã");
                cmbKho.AddVisibleColumn("Ten", "Tên");

                //tk no tang cong no
                DataView tkNoTangCongNoView = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
                // The cost and inventory account combos both list only lowest-level accounts, each
                // from its own GetByLoaiTaiKhoan call.
                cmbTaiKhoanGiaVon.DataSource = tkNoTangCongNoView;
                cmbTaiKhoanGiaVon.DisplayColumn = "SoHieu";
                cmbTaiKhoanGiaVon.ValueColumn = "ID";
                cmbTaiKhoanGiaVon.AddVisibleColumn("SoHieu", "Số hiệu");
                cmbTaiKhoanGiaVon.AddVisibleColumn("Ten", "Tên");

                //tk co giam ton kho
                DataView tkCoGiamTonKho = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
                cmbTaiKhoanKho.DataSource = tkCoGiamTonKho;
                cmbTaiKhoanKho.DisplayColumn = "SoHieu";
                cmbTaiKhoanKho.ValueColumn = "ID";
                cmbTaiKhoanKho.AddVisibleColumn("SoHieu", "Số hiệu");
                cmbTaiKhoanKho.AddVisibleColumn("Ten", "Tên");


                    cmbMaHang.DataSource = DanhMucVatTuHangHoa.GetDanhMucHangHoaDangSuDung().DataView;
                    cmbMaHang.PopupWidth = _SearchIdleTime;
                    cmbMaHang.PopupHeight = 200;
                    cmbMaHang.DisplayColumn = "Ma";
                    cmbMaHang.ValueColumn = "ID";
                    cmbMaHang.AddVisibleColumn("Ma", "Mã", 100, 1);
                    cmbMaHang.AddVisibleColumn("Ten", "Tên", 320, 2);
                    cmbMaHang.AddVisibleColumn("GiaBia", "Giá bán", 80, 3);
                    // The search-with-number option for the item combo follows the configuration
                    // switch, and any value other than DuocPhep turns it off.
                    if (Config.SuDungSearchWithNumberChoCombo == SuDungSearchWithNumberChoCombo.DuocPhep) cmbMaHang.SearchWithNumber = true;
                    else cmbMaHang.SearchWithNumber = false;

                #region[phieuXuatKho]
                // A non-empty ID means the receipt is already stored. Its warehouse, total, both
                // accounts, number and date are then shown as saved, with the time part of the
                // date dropped.
                if (_PhieuNhapKho.ChungTuID != Guid.Empty)
                {
                    cmbKho.EditValue = _PhieuNhapKho.Kho1ID;
                    txtSoTienNTPhieu.EditValue = _PhieuNhapKho.SoTienNT;
                    this.cmbTaiKhoanGiaVon.EditValue = _PhieuNhapKho.TaiKhoan1ID;
                    this.cmbTaiKhoanKho.EditValue = _PhieuNhapKho.TaiKhoan2ID;
                    this.txtSoPhieu.Text = _PhieuNhapKho.So;
                    this.dateNgayPhieu.DateTime = _PhieuNhapKho.Ngay.Date;
                    
                }
                else
                {

                    // A new receipt gets the next number from the receipt type's numbering
                    // configuration.
                    txtSoPhieu.Text = GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("PhieuNhapKho").ID,true);

                    // Defaults for a new receipt are the locally configured warehouse and the
                    // accounts set up for the "BanLe_CoXuatKho" and "BanLe_NoGiaVon" properties.
                    cmbKho.EditValue = LocalSettings.HeThong.KhoID;
                    this.cmbTaiKhoanKho.EditValue = DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("BanLe_CoXuatKho");
                    this.cmbTaiKhoanGiaVon.EditValue = DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("BanLe_NoGiaVon");
                    
                }
                // Line items must be loaded before the grid is bound to DanhSachKhoanMuc.DataTable
                // below.
                _PhieuNhapKho.LoadKhoanMuc();


                // The grid edits the receipt's line table, not the return voucher's. Columns are
                // then laid out by the screen configuration for the return voucher's type.
                customGridKhoanMuc.DataSource = _PhieuNhapKho.DanhSachKhoanMuc.DataTable;
                customGridKhoanMuc.FormatColumns(GeneralLibs.Config.GiaoDienChungTu.Filter(_ChungTu.LoaiChungTuID));

                // Handlers are attached after binding and after lines are loaded, so the initial
                // fill of the table does not fire them. Each Load run adds them again.
                _PhieuNhapKho.DanhSachKhoanMuc.DataTable.RowDeleted += new DataRowChangeEventHandler(DataTable_RowDeleted);
                _PhieuNhapKho.DanhSachKhoanMuc.DataTable.ColumnChanged += new DataColumnChangeEventHandler(DataTable_ColumnChanged);
                _PhieuNhapKho.DanhSachKhoanMuc.DataTable.RowChanged += new DataRowChangeEventHandler(DataTable_RowChanged);

                //**************Initial repostory editors for grid************************//
                DataForGrid dataForGrid = null;

                //TaiKhoan1ID
                dataForGrid = new DataForGrid();
                dataForGrid.DataSource = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
                dataForGrid.AddVisibleColumn("SoHieu", "Số hiệu");
                dataForGrid.AddVisibleColumn("Ten", "Tên");
                dataForGrid.DisplayColumn = "SoHieu";
                dataForGrid.ValueColumn = "ID";
                // Each grid account column from TaiKhoan1ID to TaiKhoan5ID gets its own
                // DataForGrid over lowest-level accounts, keyed in HtDataForGrid by the column
                // name.
                customGridKhoanMuc.HtDataForGrid.Add("TaiKhoan1ID", dataForGrid);

                //TaiKhoan2ID
                dataForGrid = new DataForGrid();
                dataForGrid.DataSource = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
                dataForGrid.AddVisibleColumn("SoHieu", "Số hiệu");
                dataForGrid.AddVisibleColumn("Ten", "Tên");
                dataForGrid.DisplayColumn = "SoHieu";
                dataForGrid.ValueColumn = "ID";
                customGridKhoanMuc.HtDataForGrid.Add("TaiKhoan2ID", dataForGrid);

                //TaiKhoan3ID
                dataForGrid = new DataForGrid();
                dataForGrid.DataSource = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
                dataForGrid.AddVisibleColumn("SoHieu", "Số hiệu");
                dataForGrid.AddVisibleColumn("Ten", "Tên");
                dataForGrid.DisplayColumn = "SoHieu";
                dataForGrid.ValueColumn = "ID";
                customGridKhoanMuc.HtDataForGrid.Add("TaiKhoan3ID", dataForGrid);

                //TaiKhoan4ID
                dataForGrid = new DataForGrid();
                dataForGrid.DataSource = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
                dataForGrid.AddVisibleColumn("SoHieu", "Số hiệu");
                dataForGrid.AddVisibleColumn("Ten", "Tên");
                dataForGrid.DisplayColumn = "SoHieu";
                dataForGrid.ValueColumn = "ID";
                customGridKhoanMuc.HtDataForGrid.Add("TaiKhoan4ID", dataForGrid);

                //TaiKhoan5ID
                dataForGrid = new DataForGrid();
                dataForGrid.DataSource = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
                dataForGrid.AddVisibleColumn("SoHieu", "Số hiệu");
                dataForGrid.AddVisibleColumn("Ten", "Tên");
                dataForGrid.DisplayColumn = "SoHieu";
                dataForGrid.ValueColumn = "ID";
                customGridKhoanMuc.HtDataForGrid.Add("TaiKhoan5ID", dataForGrid);

                customGridKhoanMuc.PopupHeight = 200;
                // The grid popup takes its width from _SearchIdleTime, the same value given to the
                // item combo.
                customGridKhoanMuc.PopupWidth = _SearchIdleTime;
               

                //MaHang
                dataForGrid = new DataForGrid();
                dataForGrid.DataSource = DanhMucVatTuHangHoa.GetDanhMucHangHoaDangSuDung().DataView;
                dataForGrid.AddVisibleColumn("Ma", "Mã", 100, 1);
                dataForGrid.AddVisibleColumn("Ten", "Tên", 320 ,2);
                dataForGrid.AddVisibleColumn("GiaBia", "Giá bán", 80,3,false);
                // In the grid the item editor shows the item name, while the item combo above
                // shows the code. Both store the item ID.
                dataForGrid.DisplayColumn = "Ten";
                dataForGrid.ValueColumn = "ID";
                customGridKhoanMuc.HtDataForGrid.Add("VatTuHangHoa1ID", dataForGrid);


                // Formatting is applied after all editors are registered, and the totals are
                // filled last from the bound lines.
                SetNumberDisplayFormat();
                #endregion

                FillTongCong();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            #endregion

            #region Combo editors area
            try
            {
                    // kiem tra co ai khac dang sua doi chung tu hay khong
                    bool result = false;
                    // If the voucher is already being edited elsewhere, result is true and Load
                    // returns at once. That skips the header fill, the final SetEditState and the
                    // conflict-handler subscription.
                    PreventOpenMultiSameChungTuConcurrency(out result);
                    if (result == true) return;
                    //**************Combo editors************************//
                    cmbDoiTuong.Focus();


                    //Khach hang
                    cmbDoiTuong.DataSource = DanhMucDoiTuongNghiepVu.GetDanhMucKhachHang().DataView;
                    cmbDoiTuong.DisplayColumn = "Ten";
                    cmbDoiTuong.ValueColumn = "ID";
                    cmbDoiTuong.AddVisibleColumn("Ma", "Mã");
                    cmbDoiTuong.AddVisibleColumn("Ten", "Tên");

                    //Phuong thuc thanh toan
                    cmbPhuongThucThanhToan.DataSource = DanhMucPhuongThucThanhToanBanHang.Instance.DataView;
                    cmbPhuongThucThanhToan.DisplayColumn = "Ten";
                    cmbPhuongThucThanhToan.ValueColumn = "ID";
                    cmbPhuongThucThanhToan.AddVisibleColumn("Ma", "Mã");
                    cmbPhuongThucThanhToan.AddVisibleColumn("Ten", "Tên");



                    //Tai khoan thanh toan
                    DataView tkThanhToanView = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
                    cmbTaiKhoanThanhToan.DataSource = tkThanhToanView;
                    cmbTaiKhoanThanhToan.DisplayColumn = "SoHieu";
                    cmbTaiKhoanThanhToan.ValueColumn = "ID";
                    cmbTaiKhoanThanhToan.AddVisibleColumn("SoHieu", "Số hiệu");
                    cmbTaiKhoanThanhToan.AddVisibleColumn("Ten", "Tên");


                    //tk no ghi nhan thue vat dau vao
                    DataView tkVatView = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
                    cmbTaiKhoanVat.DataSource = tkVatView;
                    cmbTaiKhoanVat.DisplayColumn = "SoHieu";
                    cmbTaiKhoanVat.ValueColumn = "ID";
                    cmbTaiKhoanVat.AddVisibleColumn("SoHieu", "Số hiệu");
                    cmbTaiKhoanVat.AddVisibleColumn("Ten", "Tên");

                    //tien te 
                    DataView tienTeView = DanhMucTienTe.GetAll().DataView; ;
                    cmbTienTe.DataSource = tienTeView;
                    cmbTienTe.DisplayColumn = "Ma";
                    cmbTienTe.ValueColumn = "ID";
                    cmbTienTe.AddVisibleColumn("Ma", "Mã");
                    cmbTienTe.AddVisibleColumn("Ten", "Tên");


                    //thue suat
                    DataView ThueSuatView = DanhMucThueSuat.GetAll().DataView;
                    cmbThueSuat.DataSource = ThueSuatView;
                    cmbThueSuat.DisplayColumn = "Ma";
                    cmbThueSuat.ValueColumn = "ID";
                    cmbThueSuat.AddVisibleColumn("Ma", "Mã");
                    cmbThueSuat.AddVisibleColumn("Ten", "Tên");


                    //**********************************Gan gia tri********************//
                    _ChungTu.LoadKhoanMuc();
                    // A saved voucher's header is copied field by field. The totals come from the
                    // generic Value1, Value5, Value8, Value11 and Value13 slots and SoTienNT, and
                    // the date is cut to its date part.
                    if (_ChungTu.ChungTuID != Guid.Empty)
                    {
                        cmbTienTe.EditValue = _ChungTu.TienTeID;
                        cmbTaiKhoanThanhToan.EditValue = _ChungTu.TaiKhoan1ID;
                        cmbTaiKhoanVat.EditValue = _ChungTu.TaiKhoan2ID;
                        cmbDoiTuong.EditValue = _ChungTu.DoiTuongNghiepVu1ID;
                        txtTenDoiTuong.Text = _ChungTu.TenNguoiThucHien;
                        cmbThueSuat.EditValue = _ChungTu.ThueSuat1ID;
                        this.txtSo.Text = _ChungTu.So;
                        this.txtSoChungTuGo.Text = _ChungTu.Text1;
                        dateNgay.DateTime = _ChungTu.Ngay.Date;
                        txtLyDo.Text = _ChungTu.DienGiai;
                        this.txtTyGia.EditValue = _ChungTu.TyGiaThucTe;
                        this.txtTienHangNT.EditValue = _ChungTu.Value1;
                        this.txtTienVatNT.EditValue = _ChungTu.Value5;
                        this.txtSoTienNT.EditValue = _ChungTu.SoTienNT;
                        this.txtTienChietKhauNT.EditValue = _ChungTu.Value8;
                        this.txtTongSoLuong.EditValue = _ChungTu.Value11;
                        this.txtTienTheoGiaBiaNT.EditValue = _ChungTu.Value13;
                    }
                    else
                    {

                        // Replacing null with Guid.Empty lets the Guid cast below succeed when no
                        // warehouse is set.
                        if (this.cmbKho.EditValue == null) cmbKho.EditValue = Guid.Empty;
                        Kho kho = DanhMucKho.Instance.GetByID((Guid)cmbKho.EditValue);
                        Store store = DanhMucStore.Instance.GetByStoreID(Config.StoreID);
                        // Stores whose name contains this text, and that have a known warehouse,
                        // number the voucher with the warehouse code followed by "HBTL" as the
                        // prefix. With warehouse code "K1" the prefix is "K1HBTL". Other stores
                        // use the voucher type's own numbering.
                        if (store.Ten.ToUpper().Contains("VALRAREL") && kho != null)
                            txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("HangBanTraLai").ID, (kho.Ma + "HBTL"), 4, true);
                            
                        else
                            txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(_ChungTu.LoaiChungTuID, true);
                        
                        
                        // New vouchers start in the accounting currency, on the system date, with
                        // the accounts set up for "ThanhToanHangMuaTraLai" and "VatDauVao".
                        cmbTienTe.EditValue = DanhMucTienTe.Instance.GetTienHoachToan().ID;
                        dateNgay.DateTime = CommonLib.GetSystemDateTime();
                        cmbTaiKhoanThanhToan.EditValue = DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("ThanhToanHangMuaTraLai");
                        cmbTaiKhoanVat.EditValue = DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("VatDauVao");
                        
                        // State is set here so the editors are usable while the defaults below are
                        // filled. It is set again at the end of Load.
                        this.SetEditState(EditState.CreatingNew);
                        // The walk-in customer is found by the exact name "Khách lẻ". If no
                        // customer has that name, the customer combo stays empty.
                        DoiTuongNghiepVu doituong = DanhMucDoiTuongNghiepVu.GetDanhMucKhachHang().GetByTen("Khách lẻ");
                        if (doituong != null)
                        {
                            cmbDoiTuong.EditValue = doituong.ID;
                        }
                        // Failures in the lookups below are swallowed, so a missing "CONGNO"
                        // payment method or "V00" tax rate just leaves those fields unset. Any
                        // step after the failing one is skipped.
                        try
                        {

                            this.cmbPhuongThucThanhToan.EditValue = ((DoiTuong)DanhMucPhuongThucThanhToanBanHang.Instance.GetByMa("CONGNO")).ID;
                            this.cmbThueSuat.EditValue = ((DoiTuong)DanhMucThueSuat.Instance.GetByProperty("Ma", "V00")).ID;
                            // Falls back to the first warehouse in the catalogue when no warehouse
                            // was chosen earlier.
                            if (this.cmbKho.EditValue == null || (Guid)cmbKho.EditValue == Guid.Empty) cmbKho.EditValue = DanhMucKho.Instance[0].ID;
                        }
                        catch (Exception)
                        { }
                        txtLyDo.Text = "Khách lẻ trả lại hàng";
                    }
                    


            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            #endregion

            // The final state follows the voucher. An unsaved voucher is being created, and a
            // saved one is either saved or recorded, according to GhiSo. This call sets the final
            // enabled flags of the controls.
            if (_ChungTu.ChungTuID != Guid.Empty)
            {
                if (_ChungTu.GhiSo) SetEditState(EditState.SavedInLedger);
                else SetEditState(EditState.Saved);
            }
            else
            {
                SetEditState(EditState.CreatingNew);


            }


            // The handler is subscribed only at the end of Load, so a clash reported before this
            // point is not handled here.
            ResolveConflictSoChungTu += new FrmEditChungTu.OnResolveConflictSoChungTu(FrmEditRelativeChungTu_ResolveConflictSoChungTu);

        }

        /// <summary>
        /// Handles a number clash reported by the base form. isChungTuGoc picks the return
        /// voucher's number (txtSo), otherwise the receipt's number (txtSoPhieu).
        /// </summary>
        private void FrmEditRelativeChungTu_ResolveConflictSoChungTu(string soChungTu, bool isChungTuGoc, bool showQuestion)
        {
            try
            {
                if (isChungTuGoc)
                {
                    if (showQuestion)
                    {
                        // When showQuestion is set the user must confirm, and answering No leaves
                        // the clashing number as it is. Without the question the number is bumped
                        // straight away.
                        if (MessageBox.Show(string.Format("Đã có chứng từ số {0} cùng năm tài chính tồn tại trong CSDL.\nBạn có muốn tự động tăng số chứng từ lên 1 đơn vị không?", soChungTu),
                            "Thông báo", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                        {
                            // The clashing number is increased by one through TangSoChungTuTuDong
                            // and written back to the editor.
                            txtSo.EditValue = CommonLib.TangSoChungTuTuDong(soChungTu, 1);
                        }
                    }
                    else txtSo.EditValue = CommonLib.TangSoChungTuTuDong(soChungTu, 1);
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
                    else txtSoPhieu.EditValue = CommonLib.TangSoChungTuTuDong(soChungTu, 1);
                }
            }
            catch (Exception ex)
            {
                // Exceptions are shown and logged, and the number field keeps whatever value it
                // had before the failure.
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

      

        
    }
}
