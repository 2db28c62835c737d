/*
 * Prepares and runs the editing form for a sales voucher (_ChungTu) that carries a linked stock
 * issue slip (_PhieuXuatKho) with its own line grid. The Load handler fills the lookup drop-downs
 * and binds the slip's lines to customGridKhoanMuc. It then fills the header either from a saved
 * voucher or from configured defaults, sets the edit state, and may import lines from
 * _DataTableDetailCongCuDatHang. The remaining handlers keep the header in step as the user edits:
 * the customer, tax rate, currency, exchange rate and date, plus renumbering when the voucher
 * number clashes with an existing one.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using GeneralLibs;
using Vouchers;
using CustomControls;
using System.Data;
using System.Data.SqlClient;
using Lists;
using ListForms;
namespace BanHang
{
    public partial class FrmEditHoaDonBanHang_TinhThue : BasicForms.FrmEditChungTu
    {
        /// <summary>
        /// Runs in three separately guarded stages so a failure in one is shown and logged without
        /// stopping the next: the stock issue part with the edit state, then the voucher header,
        /// then the optional import. The conflict handler is subscribed last, so it is skipped only
        /// when the duplicate-open check returns early.
        /// </summary>
        private void FrmEditHoaDonBanHang_TinhThue_Load(object sender, EventArgs e)
        {
            // The designer also raises Load, and there is no data connection at design time, so
            // nothing below may run there.
            if (this.DesignMode) return;

            #region Cấu hình hiển thị tranh hàng hóa
            // load hien thi hinh anh hang hoa
            if (Config.HangHoaKemAnh == DuocPhepHangHoaKemAnh.DuocPhep)
            {
                // The item drop-down and the line grid show product pictures only when the
                // configuration allows it, and both need the local connection string to fetch the
                // pictures.
                this.cmbMaHang._ShowImage = this.customGridKhoanMuc._ShowImage = true;
                this.cmbMaHang._ConnectionString = this.customGridKhoanMuc._ConnectionString = LocalSettings.ConnectString;
            }
            #endregion

            #region Cấu hình hiển thị thuế suất
            // The tax rate drop-down is locked when the current store's name, upper-cased,
            // contains a fixed text, and is editable for any other store.
            if (DanhMucStore.CurrentStore().Ten.ToUpper().Contains("VELRIDEX"))
                this.cmbThueSuat.Enabled = false;
            else
                this.cmbThueSuat.Enabled = true;  
            #endregion

            // Check trạng thái user để hiển thị giá vốn
            if (CustomSecurity.User.CurUser.UserName == "SupAdmin" || CustomSecurity.User.CurUser.RoleList.Contains("Admin"))
            {
                // The cost total and its box are shown only to one fixed user name or to users
                // whose role list contains "Admin"; everyone else gets them hidden.
                this.lblTongGiaVon.Visible = true;
                this.txtSoTienNTPhieu.Visible = true;
            }
            else
            {
                this.lblTongGiaVon.Visible = false;
                this.txtSoTienNTPhieu.Visible = false;
            }

            // The promotion timer ticks every 1000 ms, which is one second.
            this.timerKhuyenMai.Interval = 1000;
            try
            {

                #region load phiếu xuất kho
                //Load kho
                cmbKho.DataSource = DanhMucKho.GetAll().DataView;
                // Each drop-down below follows the same pattern: bind a DataView, show one column
                // in the box, store the "ID" column as EditValue, and list the visible popup
                // columns.
                cmbKho.DisplayColumn = "Ten";
                cmbKho.ValueColumn = "ID";
                cmbKho.AddVisibleColumn("Ma", "Mã");
                cmbKho.AddVisibleColumn("Ten", "Tên");

                //Load các tài khoản     
                DataView dvTaiKhoanGiaVon = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
                // The cost account and warehouse account drop-downs each get their own DataView
                // from the same lowest-level account query, so filtering one does not affect the
                // other.
                cmbTaiKhoanGiaVon.DataSource = dvTaiKhoanGiaVon;
                cmbTaiKhoanGiaVon.DisplayColumn = "SoHieu";
                cmbTaiKhoanGiaVon.ValueColumn = "ID";
                cmbTaiKhoanGiaVon.AddVisibleColumn("SoHieu", "Số hiệu");
                cmbTaiKhoanGiaVon.AddVisibleColumn("Ten", "Tên");

                DataView dvTaiKhoanKho = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
                cmbTaiKhoanKho.DataSource = dvTaiKhoanKho;
                cmbTaiKhoanKho.DisplayColumn = "SoHieu";
                cmbTaiKhoanKho.ValueColumn = "ID";
                cmbTaiKhoanKho.AddVisibleColumn("SoHieu", "Số hiệu");
                cmbTaiKhoanKho.AddVisibleColumn("Ten", "Tên");

                // Only items in use are offered; the popup columns use widths 100, 320 and 80 in
                // order 1 to 3, which fits inside the 500-pixel popup.
                cmbMaHang.DataSource = DanhMucVatTuHangHoa.GetDanhMucHangHoaDangSuDung().DataView;                
                cmbMaHang.PopupWidth = 500;
                cmbMaHang.PopupHeight = 200;

                cmbMaHang.DisplayColumn = "Ma";
                cmbMaHang.ValueColumn = "ID";
                cmbMaHang.AddVisibleColumn("Ma", "Mã", 100, 1);
                cmbMaHang.AddVisibleColumn("Ten", "Tên", 320, 2);
                cmbMaHang.AddVisibleColumn("GiaBia", "Giá bán", 80, 3);

                // Searching by number in the item drop-down follows the configuration flag.
                if (Config.SuDungSearchWithNumberChoCombo == SuDungSearchWithNumberChoCombo.DuocPhep)
                    cmbMaHang.SearchWithNumber = true;
                else
                    cmbMaHang.SearchWithNumber = false;

                //Dữ liệu gốc
                if (_PhieuXuatKho != null && _PhieuXuatKho.ChungTuID != Guid.Empty)
                {
                    // A slip that is already saved (non-empty ChungTuID) restores its warehouse,
                    // amount, the two accounts, number and date.
                    cmbKho.EditValue = _PhieuXuatKho.Kho1ID;
                    txtSoTienNTPhieu.EditValue = _PhieuXuatKho.SoTienNT;
                    cmbTaiKhoanGiaVon.EditValue = _PhieuXuatKho.TaiKhoan1ID;
                    cmbTaiKhoanKho.EditValue = _PhieuXuatKho.TaiKhoan2ID;
                    txtSoPhieu.Text = _PhieuXuatKho.So;
                    this.dateNgay.DateTime = _PhieuXuatKho.Ngay.Date;
                }
                else
                {
                    // A new slip takes the voucher's date, the warehouse from local settings when
                    // one is set, a zero amount, and the default accounts configured for retail
                    // sales with stock issue.
                    this.dateNgay.DateTime = _ChungTu.Ngay.Date;
                    Guid storeId = LocalSettings.HeThong.KhoID;
                    if (LocalSettings.HeThong.KhoID != Guid.Empty) cmbKho.EditValue = LocalSettings.HeThong.KhoID;
                    txtSoTienNTPhieu.EditValue = 0m;
                    cmbTaiKhoanKho.EditValue = DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("BanLe_CoXuatKho");
                    cmbTaiKhoanGiaVon.EditValue = DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("BanLe_NoGiaVon");
                }

                // The slip's lines must be loaded before the grid binds to their DataTable and
                // before the change handlers are attached, otherwise the grid and the handlers
                // would be tied to an empty list.
                _PhieuXuatKho.LoadKhoanMuc();
                customGridKhoanMuc.DataSource = _PhieuXuatKho.DanhSachKhoanMuc.DataTable;
                // Columns are formatted with the layout filtered by the voucher type, so the grid
                // shows the columns configured for this kind of voucher.
                customGridKhoanMuc.FormatColumns(Config.GiaoDienChungTu.Filter(_ChungTu.LoaiChungTuID));
                // From here on, every cell edit, row change and row deletion in the slip's lines
                // reaches this form's handlers.
                _PhieuXuatKho.DanhSachKhoanMuc.DataTable.ColumnChanged += new System.Data.DataColumnChangeEventHandler(this.DataTable_ColumnChanged);
                _PhieuXuatKho.DanhSachKhoanMuc.DataTable.RowChanged += new System.Data.DataRowChangeEventHandler(this.DataTable_RowChanged);
                _PhieuXuatKho.DanhSachKhoanMuc.DataTable.RowDeleted += new System.Data.DataRowChangeEventHandler(this.DataTable_RowDeleted);

                DataForGrid dataForHtDataTable = null;

                dataForHtDataTable = new DataForGrid();
                dataForHtDataTable.DataSource = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
                dataForHtDataTable.AddVisibleColumn("SoHieu", "Số hiệu");
                dataForHtDataTable.AddVisibleColumn("Ten", "Tên");
                dataForHtDataTable.DisplayColumn = "SoHieu";
                dataForHtDataTable.ValueColumn = "ID";
                // HtDataForGrid is keyed by column name, so each of the five account columns
                // TaiKhoan1ID to TaiKhoan5ID gets its own lookup, built the same way with account
                // number as display and ID as value.
                this.customGridKhoanMuc.HtDataForGrid.Add("TaiKhoan1ID", dataForHtDataTable);

                dataForHtDataTable = new DataForGrid();
                dataForHtDataTable.DataSource = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
                dataForHtDataTable.AddVisibleColumn("SoHieu", "Số hiệu");
                dataForHtDataTable.AddVisibleColumn("Ten", "Tên");
                dataForHtDataTable.DisplayColumn = "SoHieu";
                dataForHtDataTable.ValueColumn = "ID";
                this.customGridKhoanMuc.HtDataForGrid.Add("TaiKhoan2ID", dataForHtDataTable);

                dataForHtDataTable = new DataForGrid();
                dataForHtDataTable.DataSource = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
                dataForHtDataTable.AddVisibleColumn("SoHieu", "Số hiệu");
                dataForHtDataTable.AddVisibleColumn("Ten", "Tên");
                dataForHtDataTable.DisplayColumn = "SoHieu";
                dataForHtDataTable.ValueColumn = "ID";
                this.customGridKhoanMuc.HtDataForGrid.Add("TaiKhoan3ID", dataForHtDataTable);

                dataForHtDataTable = new DataForGrid();
                dataForHtDataTable.DataSource = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
                dataForHtDataTable.AddVisibleColumn("SoHieu", "Số hiệu");
                dataForHtDataTable.AddVisibleColumn("Ten", "Tên");
                dataForHtDataTable.DisplayColumn = "SoHieu";
                dataForHtDataTable.ValueColumn = "ID";
                this.customGridKhoanMuc.HtDataForGrid.Add("TaiKhoan4ID", dataForHtDataTable);

                dataForHtDataTable = new DataForGrid();
                dataForHtDataTable.DataSource = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
                dataForHtDataTable.AddVisibleColumn("SoHieu", "Số hiệu");
                dataForHtDataTable.AddVisibleColumn("Ten", "Tên");
                dataForHtDataTable.DisplayColumn = "SoHieu";
                dataForHtDataTable.ValueColumn = "ID";
                this.customGridKhoanMuc.HtDataForGrid.Add("TaiKhoan5ID", dataForHtDataTable);

                dataForHtDataTable = new DataForGrid();

                dataForHtDataTable = new DataForGrid();
                customGridKhoanMuc.PopupHeight = 200;
                // These popup sizes apply to the lookups opened inside the grid's cells.
                customGridKhoanMuc.PopupWidth = 500;

                dataForHtDataTable = new DataForGrid();
                dataForHtDataTable.DataSource = DanhMucVatTuHangHoa.GetDanhMucHangHoaDangSuDung().DataView;
                dataForHtDataTable.AddVisibleColumn("Ma", "Mã", 100, 1);
                dataForHtDataTable.AddVisibleColumn("Ten", "Tên", 320, 2);
                dataForHtDataTable.AddVisibleColumn("GiaBia", "Giá bán", 80, 3, false);
                // In the grid the item cell shows the name (Ten), while the header drop-down shows
                // the code (Ma); the price column gets an extra false argument that the header
                // drop-down does not pass.
                dataForHtDataTable.DisplayColumn = "Ten";
                dataForHtDataTable.ValueColumn = "ID";
                this.customGridKhoanMuc.HtDataForGrid.Add("VatTuHangHoa1ID", dataForHtDataTable);

                // Number formats and totals are set once the grid is bound, so the totals start
                // from the lines already loaded.
                SetNumberDisplayFormat();
                FillTongCong();
                #endregion

                //Dữ liệu gốc
                if (_ChungTu.ChungTuID != Guid.Empty)
                {
                    // The edit state follows the voucher: a posted voucher opens as SavedInLedger,
                    // a saved one as Saved, and one with an empty ID as CreatingNew. The tax rate
                    // handler reads this state and skips recalculation for saved vouchers.
                    if (_ChungTu.GhiSo) SetEditState(EditState.SavedInLedger);
                    else SetEditState(EditState.Saved);
                }
                else
                {
                    SetEditState(EditState.CreatingNew);
                }
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }

            try
            {

                #region Ngăn chặn mở cùng lúc 2 chứng từ giống nhau
                bool needReturn = false;
                // When the same voucher is already open elsewhere, needReturn comes back true and
                // Load stops here. The header stays unfilled, no import runs and the
                // number-conflict handler is never subscribed.
                PreventOpenMultiSameChungTuConcurrency(out needReturn);
                if (needReturn) return;
                #endregion

                #region Chuyển focus
                this.cmbDoiTuong.Focus();
                #endregion

                try
                {

                    #region Cấu hình số ngày thanh toán
                    // The payment-days box accepts 1 to 90 and shows a message when a value falls
                    // outside that range.
                    this.nmrSoNgayThanhToan.Max = 90;
                    this.nmrSoNgayThanhToan.Min = 1;
                    this.nmrSoNgayThanhToan.ShowErrorMessage = true;
                    #endregion  

                    #region Combobox
                    //Combobox
                    cmbDoiTuong.DataSource = DanhMucDoiTuongNghiepVu.GetDanhMucKhachHang().DataView;
                    cmbDoiTuong.DisplayColumn = "Ten";
                    cmbDoiTuong.ValueColumn = "ID";
                    cmbDoiTuong.AddVisibleColumn("Ma", "Mã");
                    cmbDoiTuong.AddVisibleColumn("Ten", "Tên");
                    cmbDoiTuong.ShowAddButton = true;
                    // The add button lets the user create a customer from inside the drop-down;
                    // see cmbDoiTuong_RequestAddNewItem.
                    cmbDoiTuong.RequestAddNewItem += new MultiSearchDropDown.OnRequestAddNewItem(cmbDoiTuong_RequestAddNewItem);

                    cmbPhuongThucThanhToan.DataSource = DanhMucPhuongThucThanhToanBanHang.Instance.DataView;
                    cmbPhuongThucThanhToan.DisplayColumn = "Ten";
                    cmbPhuongThucThanhToan.ValueColumn = "ID";
                    cmbPhuongThucThanhToan.AddVisibleColumn("Ma", "Mã");
                    cmbPhuongThucThanhToan.AddVisibleColumn("Ten", "Tên");

                    DataView dvTaiKhoanNo = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
                    cmbTaiKhoanNo.DataSource = dvTaiKhoanNo;
                    cmbTaiKhoanNo.DisplayColumn = "SoHieu";
                    cmbTaiKhoanNo.ValueColumn = "ID";
                    cmbTaiKhoanNo.AddVisibleColumn("SoHieu", "Số hiệu");
                    cmbTaiKhoanNo.AddVisibleColumn("Ten", "Tên");

                    DataView dvTaiKhoanCo = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
                    cmbTaiKhoanVat.DataSource = dvTaiKhoanCo;
                    cmbTaiKhoanVat.DisplayColumn = "SoHieu";
                    cmbTaiKhoanVat.ValueColumn = "ID";
                    cmbTaiKhoanVat.AddVisibleColumn("SoHieu", "Số hiệu");
                    cmbTaiKhoanVat.AddVisibleColumn("Ten", "Tên");

                    DataView dvTienTe = DanhMucTienTe.GetAll().DataView;
                    cmbTienTe.DataSource = dvTienTe;
                    cmbTienTe.DisplayColumn = "Ma";
                    cmbTienTe.ValueColumn = "ID";
                    cmbTienTe.AddVisibleColumn("Ma", "Mã");
                    cmbTienTe.AddVisibleColumn("Ten", "Tên");

                    DataView dvThueSuat = Lists.DanhMucThueSuat.GetAll().DataView;
                    cmbThueSuat.DataSource = dvThueSuat;
                    cmbThueSuat.DisplayColumn = "Ma";
                    cmbThueSuat.ValueColumn = "ID";
                    cmbThueSuat.AddVisibleColumn("Ma", "Mã");
                    cmbThueSuat.AddVisibleColumn("Ten", "Tên");
                    // The first tax rate in the list is a starting value only; it is overwritten
                    // below from the saved voucher or by the default code for a new one.
                    cmbThueSuat.EditValue = Lists.DanhMucThueSuat.Instance[0].ID;
                    #endregion

                    #region man hinh sua

                    // The voucher's own lines are loaded before any header values are copied in.
                    _ChungTu.LoadKhoanMuc();
                    //Load dữ liệu
                    //1. Dữ liệu gốc
                    if (_ChungTu.ChungTuID != Guid.Empty)
                    {
                        // The saved header comes from the voucher object: currency, debit and VAT
                        // accounts, customer and name, tax rate, numbers, reason, exchange rate,
                        // the amount fields Value1, Value8, Value5, Value13 and Value11, the total
                        // and the payment days.
                        this.dateNgay.DateTime = _ChungTu.Ngay.Date;
                        cmbTienTe.EditValue = _ChungTu.TienTeID;
                        cmbTaiKhoanNo.EditValue = _ChungTu.TaiKhoan1ID;
                        cmbTaiKhoanVat.EditValue = _ChungTu.TaiKhoan2ID;
                        cmbDoiTuong.EditValue = _ChungTu.DoiTuongNghiepVu1ID;
                        txtTenDoiTuong.Text = _ChungTu.TenNguoiThucHien;
                        cmbThueSuat.EditValue = _ChungTu.ThueSuat1ID;
                        txtSo.Text = _ChungTu.So;
                        txtSoChungTuGo.Text = _ChungTu.Text1;
                        txtLyDo.Text = _ChungTu.DienGiai;
                        txtTyGia.EditValue = _ChungTu.TyGiaThucTe;
                        txtTienHangNT.EditValue = _ChungTu.Value1;
                        txtTienChietKhauNT.EditValue = _ChungTu.Value8;
                        txtTienVatNT.EditValue = _ChungTu.Value5;
                        txtSoTienNT.EditValue = _ChungTu.SoTienNT;
                        txtTienTheoGiaBiaNT.EditValue = _ChungTu.Value13;
                        txtTongSoLuong.EditValue = _ChungTu.Value11;
                        nmrSoNgayThanhToan.EditValue = _ChungTu.SoNgayThanhToan;
                    }
                    //2. Dữ liệu mồi
                    else
                    {
                        // A new voucher takes the accounting currency. It also gets a number: one
                        // variant keyed on the warehouse code for stores whose upper-cased name
                        // contains a fixed text and that have a known warehouse, and otherwise the
                        // voucher type's configured pattern.
                        cmbTienTe.EditValue = Lists.DanhMucTienTe.Instance.GetTienHoachToan().ID;
                        // A missing warehouse is set to Guid.Empty so the cast to Guid on the next
                        // line does not fail; the result of GetByID is checked for null before its
                        // code is used.
                        if (cmbKho.EditValue == null) cmbKho.EditValue = Guid.Empty;
                        Kho kho = DanhMucKho.Instance.GetByID((Guid)cmbKho.EditValue);
                        var store = DanhMucStore.Instance.GetByStoreID(Config.StoreID);
                        if (store.Ten.ToUpper().Contains("VALRAREL") && kho != null)
                            txtSo.Text = base.GenerateSoChungTuFromConfigInCauHinhKhac(Lists.DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanHang").ID,kho.Ma + "HĐB",4, true);
                        else
                            txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(_ChungTu.LoaiChungTuID, true);        
                        // The date of a new voucher comes from CommonLib.GetSystemDateTime, not
                        // from the voucher object as it does for a saved one.
                        this.dateNgay.DateTime = CommonLib.GetSystemDateTime();
                        cmbTaiKhoanVat.EditValue = Lists.DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("VatDauRa");
                        // All totals start at decimal zero so later sums and casts work on decimal
                        // values.
                        txtTienHangNT.EditValue = 0m;
                        txtTienChietKhauNT.EditValue = 0m;
                        txtTienVatNT.EditValue = 0m;
                        txtSoTienNT.EditValue = 0m;
                        txtTienTheoGiaBiaNT.EditValue = 0m;
                        txtTongSoLuong.EditValue = 0m;

                        //Lay phuong thuc cong no
                        try 
                        {
                            PhuongThucThanhToanBanHang congno = DanhMucPhuongThucThanhToanBanHang
                                .Instance.GetByMa("CONGNO");
                            // Payment method, tax rate and warehouse defaults are looked up by
                            // fixed codes. Any failure here, for example a missing tax rate code,
                            // is swallowed, leaving the fields with what was set before the
                            // failure.
                            if (congno != null) cmbPhuongThucThanhToan.EditValue = congno.ID;
                            cmbThueSuat.EditValue = DanhMucThueSuat.Instance.GetByProperty("Ma", "V00").ID;

                            // When no warehouse came from the slip or the local settings, the
                            // first warehouse in the list is used.
                            if (cmbKho.EditValue == null || (Guid)cmbKho.EditValue == Guid.Empty)
                                cmbKho.EditValue = DanhMucKho.Instance[0].ID;
                        }
                        catch (Exception) { }
                    }
                    #endregion
                }
                catch (SqlException ex)
                {
                    // SQL errors become a CustomException with a readable message; the outer catch
                    // then shows and logs it.
                    throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
                }
                catch (Exception ex)
                {
                    // A CustomException passes through as is; any other exception is rethrown as a
                    // plain Exception carrying only its message.
                    if (ex is CustomException) throw ex;
                    else throw new Exception(ex.Message);
                }
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
           
            try
            {
                // The import runs only when order-tool detail rows were handed to the form.
                if (this._DataTableDetailCongCuDatHang != null)
                {
                    this.LoadDataFromCongCuDatHang();
                }              
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
            
            #region Error: Giải quyết xung đột số chứng từ
            // The base form raises this event when the voucher or slip number already exists; see
            // FrmEditRelativeChungTu_ResolveConflictSoChungTu.
            ResolveConflictSoChungTu += new OnResolveConflictSoChungTu(this.FrmEditRelativeChungTu_ResolveConflictSoChungTu);
            #endregion
        }

        /// <summary>
        /// Adds one slip line for each imported row whose code (Ma) is found and whose ordered
        /// quantity is above zero, under a progress window that is always closed in the finally
        /// block. The first failing row stops the whole import, and the exception goes back to the
        /// caller in Load.
        /// </summary>
        private void LoadDataFromCongCuDatHang()
        {
            int d = 0;
            BasicForms.FrmProgressBar.StartShowProgress();
            try
            {
            // A lone warehouse is selected automatically, since there is no choice to make.
            if (DanhMucKho.Instance.Count == 1)
                cmbKho.EditValue = Lists.DanhMucKho.Instance[0].ID;

            // Both the voucher and the slip get the same fixed description for imported data.
            _ChungTu.DienGiai = "Bù trừ từ chức năng tự sinh phiếu cân đối";
            _PhieuXuatKho.DienGiai = "Bù trừ từ chức năng tự sinh phiếu cân đối";
            // Phiếu xuất kho
            foreach (DataRow r in this._DataTableDetailCongCuDatHang.Rows) 
            {
                try
                {
                    // d is incremented after it is formatted, so with 3 rows the status reads 0/3,
                    // 1/3, then 2/3.
                    BasicForms.FrmProgressBar.Status = String.Format("Phiếu xuất kho: đã nhập được {0}/{1}",
                        d++, _DataTableDetailCongCuDatHang.Rows.Count);
                    
                    DataRow row = _PhieuXuatKho.DanhSachKhoanMuc.DataTable.NewRow();
                    VatTuHangHoa mathang = DanhMucVatTuHangHoa.GetByMa(r["Ma"].ToString());
                    // The cast expects SoLuongDat to hold a decimal; any other value or DBNull
                    // throws and ends the import.
                    decimal soluong = (decimal)r["SoLuongDat"];
                    if (soluong > 0 && mathang != null) 
                    {
                        // A row whose Ma is not in the catalogue is skipped, and only quantities
                        // above 0 reach this line.
                        row["VatTuHangHoa1ID"] = mathang.ID;                        
                        row["Value1"] = soluong;
                        // Each imported line stores the quantity in Value1 and a fixed 100 in
                        // Value8.
                        row["Value8"]= 100;                                 
                        _PhieuXuatKho.DanhSachKhoanMuc.DataTable.Rows.Add(row);
                    }
                    
                }
                catch (SqlException ex)
                {
                    throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
                }
                catch (Exception ex)
                {
                    if (ex is CustomException) throw ex;
                    else throw new Exception(ex.Message);
                }
            }  
            }
            finally
            {
                BasicForms.FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Renumbers the voucher (isChungTuGoc true, txtSo) or the stock issue slip (false,
        /// txtSoPhieu) by asking CommonLib.TangSoChungTuTuDong to raise the clashing number by 1.
        /// With showQuestion the user must answer Yes; answering No leaves the number unchanged.
        /// </summary>
        private void FrmEditRelativeChungTu_ResolveConflictSoChungTu(string soChungTu, bool isChungTuGoc, bool showQuestion)
        {
            try
            {
                if (isChungTuGoc)
                {
                    if (showQuestion)
                    {
                        if (MessageBox.Show(String.Format("Đã có chứng từ số {0} cùng năm tài chính tồn tại trong CSDL.\nBạn có muốn tự động tăng số chứng từ lên 1 đơn vị không?", soChungTu), "Thông báo", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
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
                        if (MessageBox.Show(String.Format("Đã có chứng từ số {0} cùng năm tài chính tồn tại trong CSDL.\nBạn có muốn tự động tăng số chứng từ lên 1 đơn vị không?", soChungTu), "Thông báo", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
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
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Copies the chosen customer's name into the header, works out payment days and the
        /// current receivable balance, moves saved prices for changed lines to the new customer,
        /// then runs the promotion check. Errors here are only logged, not shown.
        /// </summary>
        private void cmbDoiTuong_EditValueChanged(object sender, EventArgs e)
        {          
            try
            {
                // The previous customer is read before the voucher is updated below; the
                // saved-price step needs it.
                Guid oldDoiTuongID = _ChungTu.DoiTuongNghiepVu1ID;
                // Clearing the drop-down or picking a non-Guid value returns at once, so the name,
                // days and balance keep their old values.
                if (!(cmbDoiTuong.EditValue is Guid) || (Guid)cmbDoiTuong.EditValue == Guid.Empty) return;
                DoiTuongNghiepVu dtnv = DanhMucDoiTuongNghiepVu.Instance.GetByID((Guid)cmbDoiTuong.EditValue);
                txtTenDoiTuong.Text = dtnv.Ten;
                _ChungTu.DoiTuongNghiepVu1ID = (Guid)cmbDoiTuong.EditValue;

                #region Tính ngày thanh toán
                // With no fixed payment day (NgayThanhToanFix 0 or less) the days box is set to 0.
                int soNgay = 0;
                // The days run up to the customer's fixed day in the current month. For example, a
                // fixed day of 25 and a voucher date on the 10th give 15 days; a voucher date on
                // or after the 25th counts to the 25th of the next month.
                if (dtnv.NgayThanhToanFix > 0 && dateNgay.DateTime.Day < dtnv.NgayThanhToanFix)
                    soNgay = dtnv.NgayThanhToanFix - dateNgay.DateTime.Day;
                else if (dtnv.NgayThanhToanFix > 0)
                {
                    // The target is the fixed day in the next month, capped at that month's
                    // length. For example, a fixed day of 31 with a voucher dated the 28th of the
                    // month before a 28-day February gives the 28th of February, which is 31 days
                    // away.
                    DateTime htNext = new DateTime(dateNgay.DateTime.Year, dateNgay.DateTime.Month, 1).AddMonths(1);
                    htNext = htNext.AddDays(Math.Min(dtnv.NgayThanhToanFix, DateTime.DaysInMonth(htNext.Year, htNext.Month)) - 1);
                    soNgay = (htNext - dateNgay.DateTime.Date).Days;
                }
                nmrSoNgayThanhToan.Text = soNgay.ToString();  
                #endregion

                #region Hiển thị công nợ
                // The balance is the debit side on the account with number 131 for this customer,
                // as of the voucher date.
                SoDuTheoDoiTuong spdn = SoDuTheoDoiTuong.CalculateFromDB(this.dateNgay.DateTime, DanhMucTaiKhoan.Instance.GetBySoHieu("131").ID, dtnv.ID);
                txtCongNo.EditValue = spdn.DuNo;                
                #endregion

                #region Ghi lại giá mua / bán gần nhất
                // Saved prices are moved only when the voucher type keeps prices, the form is
                // creating or modifying, and there was a previous customer.
                if (DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).NhoGiaMuaBanNhapXuat
                    && (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying)
                    && oldDoiTuongID != Guid.Empty)
                {
                    Hashtable htMatHang = new Hashtable();
                    foreach (KhoanMucChungTu khoanMuc in _PhieuXuatKho.DanhSachKhoanMuc)
                    {
                        // Only lines whose row state is not Unchanged are handled. The new
                        // customer's price is saved from Value8 and Value6 of each such line.
                        if (khoanMuc.DataRow.RowState != DataRowState.Unchanged)
                        {
                            
                            // The table keeps one entry for the old customer, holding the item of
                            // the first changed line only.
                            if (!htMatHang.ContainsKey(oldDoiTuongID))
                            {                                
                                htMatHang.Add(oldDoiTuongID, khoanMuc.VatTuHangHoa1ID);        
                            }                        
                            DanhMucNhoGiaMuaBanNhapXuat.Instance.SaveSingleRow(
                                (Guid)cmbDoiTuong.EditValue, khoanMuc.VatTuHangHoa1ID, false, khoanMuc.Value8, khoanMuc.Value6);
        
                        }
                    }
                    // The old customer's entry collected above is passed to DeleteFromDB once,
                    // after all lines are saved for the new customer.
                    DanhMucNhoGiaMuaBanNhapXuat.Instance.DeleteFromDB(htMatHang, false);
                    

                }               
                #endregion                            
               
                // The promotion check is run at once with null arguments instead of waiting for
                // the next timer tick.
                timerKhuyenMai_Tick(null, null);
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.Log(ex);
            }
        }

        /// <summary>
        /// Opens an empty partner form; when it closes with OK, the new partner's ID is selected in
        /// the customer drop-down. On Cancel the selection stays as it was.
        /// </summary>
        private void cmbDoiTuong_RequestAddNewItem(CustomControls.MultiSearchDropDown sender, EventArgs e)
        {
            try
            {
                FrmEditDoiTac frmEditDoiTuongNghiepVu = new FrmEditDoiTac((DoiTuongNghiepVu)null);
                if (frmEditDoiTuongNghiepVu.ShowDialog() == DialogResult.OK)
                {
                    DoiTuongNghiepVu dtnv = (DoiTuongNghiepVu)frmEditDoiTuongNghiepVu.DoiTuong;
                    cmbDoiTuong.EditValue = dtnv.ID;
                }
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }

        }

        /// <summary>
        /// After a tax rate change on a voucher being created or modified, writes Value8 back to
        /// every grid row as a decimal and refills the totals. The progress window is closed in the
        /// finally block.
        /// </summary>
        private void cmbThueSuat_EditValueChanged(object sender, EventArgs e)
        {
            // Khi thay doi Thue suat se thay doi theo
            try 
            {
                try
                {
                    // Saved, posted and undefined vouchers keep their line values when the tax
                    // rate drop-down changes.
                    if (_EditState == EditState.SavedInLedger || _EditState == EditState.Saved || _EditState == EditState.Undefined)
                        return;

                    if (!(cmbThueSuat.EditValue is Guid) || (Guid)cmbThueSuat.EditValue == Guid.Empty) return;

                    BasicForms.FrmProgressBar.StartShowProgress("Đang tính lại thuế suất cho từng hàng hóa");

                    foreach (DataRow r in this._GridDataSouce.Rows) 
                    {
                        // ConvertToDecimal parses the cell's string form, so a value stored as
                        // text is written back as a decimal.
                        decimal vatGTGT = CommonLib.ConvertToDecimal(r["Value8"].ToString());
                        r["Value8"] = vatGTGT;
                    }
                    FillTongCong();
                }
                catch (Exception ex)
                {
                    BasicForms.FrmExceptionNotifier.Log(ex);
                }
            }
            finally
            {
                BasicForms.FrmProgressBar.FinishShowProgress();
            }
        }

        void cmbTienTe_EditValueChanged(object sender, EventArgs e)
        {         
            try
            {
                // The exchange rate is taken from the chosen currency. Its box and label are
                // hidden for the accounting currency, where the rate needs no entry.
                if (!(cmbTienTe.EditValue is Guid) || (Guid)cmbTienTe.EditValue == Guid.Empty) return;
                TienTe tienTe = DanhMucTienTe.Instance.GetByID((Guid)cmbTienTe.EditValue);
                txtTyGia.EditValue = tienTe.TyGia; 
                this.txtTyGia.Visible = (!tienTe.LaTienHoachToan);
                this.lblTyGia.Visible = (!tienTe.LaTienHoachToan);
            }
            catch(Exception ex)
            {
                BasicForms.FrmExceptionNotifier.Log(ex);
            }
        }

        private void txtTyGia_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // An empty box leaves the voucher's rate unchanged. A non-empty box must hold a
                // decimal EditValue, otherwise the cast fails and the error is shown.
                if (txtTyGia.Text != "")
                {
                    decimal newTyGia = (decimal)txtTyGia.EditValue;
                    _ChungTu.TyGiaThucTe = newTyGia;
                }
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void dateNgay_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The slip's date follows the voucher date on every change, keeping the two
                // documents on the same day.
                this.dateNgayPhieu.DateTime = this.dateNgay.DateTime;
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
           
        }        

    }

}
