/*
 * Sets up the online sales invoice edit form when it loads and handles edits to its header fields.
 * Load runs in three stages, each with its own error handling. The first fills the stock-issue
 * slip's lookups and detail grid and picks the edit state. The second stops if the same document
 * is already open; otherwise it fills the invoice's customer, account, currency and tax lookups
 * and loads either the saved invoice or new-invoice defaults. The third imports order rows into
 * the slip when an order table was supplied. The invoice (_ChungTu) and its linked slip
 * (_PhieuXuatKho) are state shared by the change handlers below.
 */
#region System
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
#endregion

#region Devepxress
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
#endregion

#region Project ref
using GeneralLibs;
using Lists;
using CustomControls;
using Vouchers;
using CustomSecurity;
using System.Collections;
using ListForms;
using BasicForms;
#endregion

namespace BanHang
{
    public partial class FrmEditHoaDonBanOnline : FrmEditChungTu
    {
        #region Event handlers

        /// <summary>
        /// Loads the stock-issue slip first, because the new-invoice branch of the second stage
        /// reads cmbKho.EditValue, which the first stage sets. An exception in one stage is shown
        /// and logged, and the next stage still runs. The early return for an already-open document
        /// skips both the order import and the conflict-handler subscription.
        /// </summary>
        private void FrmEditHoaDonBanOnline_Load(object sender, EventArgs e)
        {
            // Design mode
            if (DesignMode) return;

            // Image display and its connection string are turned on together for the goods combo
            // and the detail grid only when configuration allows goods images.
            if (Config.HangHoaKemAnh == DuocPhepHangHoaKemAnh.DuocPhep)
            {
                cmbMaHang._ShowImage = customGridKhoanMuc._ShowImage = true;
                cmbMaHang._ConnectionString = customGridKhoanMuc._ConnectionString = LocalSettings.ConnectString;
            }

            #region Load data for combobox and gridcontrol

            // The tax-rate combo is locked when the current store's name contains this text;
            // ToUpper makes the match case-insensitive.
            if (DanhMucStore.CurrentStore().Ten.ToUpper().Contains("TTSHN"))
                cmbThueSuat.Enabled = false;
            else
                cmbThueSuat.Enabled = true;

            // The cost-total label and the slip amount editor are shown only to the user named
            // SupAdmin or to users whose role list contains Admin.
            if (User.CurUser.UserName == "SupAdmin" || User.CurUser.RoleList.Contains("Admin"))
            {
                this.lblTongGiaVon.Visible = true;
                this.txtSoTienNTPhieu.Visible = true;
            }
            else
            {
                this.lblTongGiaVon.Visible = false;
                this.txtSoTienNTPhieu.Visible = false;
            }

            // Sets the promotion timer period to 1000 ms; starting the timer is not done here.
            timerKhuyenMai.Interval = 1000;
            try
            {
                // Kho
                cmbKho.DataSource = DanhMucKho.GetAll().DataView;
                cmbKho.DisplayColumn = "Ten";
                cmbKho.ValueColumn = "ID";
                cmbKho.AddVisibleColumn("Ma", "Mã");
                cmbKho.AddVisibleColumn("Ten", "Tên");

                //Tài khoản giá vốn
                DataView dataSource = DanhMucTaiKhoan.GetByLoaiTaiKhoan(Lists.LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
                cmbTaiKhoanGiaVon.DataSource = dataSource;
                cmbTaiKhoanGiaVon.DisplayColumn = "SoHieu";
                cmbTaiKhoanGiaVon.ValueColumn = "ID";
                cmbTaiKhoanGiaVon.AddVisibleColumn("SoHieu", "Số hiệu");
                cmbTaiKhoanGiaVon.AddVisibleColumn("Ten", "Tên");

                //Tài khoản kho
                dataSource = DanhMucTaiKhoan.GetByLoaiTaiKhoan(Lists.LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
                cmbTaiKhoanKho.DataSource = dataSource;
                cmbTaiKhoanKho.DisplayColumn = "SoHieu";
                cmbTaiKhoanKho.ValueColumn = "ID";
                cmbTaiKhoanKho.AddVisibleColumn("SoHieu", "Số hiệu");
                cmbTaiKhoanKho.AddVisibleColumn("Ten", "Tên");

                //Hàng hóa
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

                // Phiếu Xuất kho
                if (_PhieuXuatKho != null && _PhieuXuatKho.ChungTuID != System.Guid.Empty)//Lấy lên từ Store
                {
                    // A slip with a non-empty ChungTuID already exists, so its warehouse, amount,
                    // accounts, number and date are copied into the controls.
                    cmbKho.EditValue = _PhieuXuatKho.Kho1ID;
                    this.txtSoTienNTPhieu.EditValue = _PhieuXuatKho.SoTienNT;
                    cmbTaiKhoanGiaVon.EditValue = _PhieuXuatKho.TaiKhoan1ID;
                    cmbTaiKhoanKho.EditValue = _PhieuXuatKho.TaiKhoan2ID;
                    txtSoPhieu.Text = _PhieuXuatKho.So;
                    dateNgay.DateTime = _PhieuXuatKho.Ngay.Date;
                }
                else
                {
                    // For a new slip, the date comes from the invoice, and the warehouse comes
                    // from local settings only when one is configured. The amount starts at 0, and
                    // the two accounts are default accounts looked up by property code.
                    dateNgay.DateTime = _ChungTu.Ngay.Date;

                    Guid khoID = LocalSettings.HeThong.KhoID;
                    if (LocalSettings.HeThong.KhoID != Guid.Empty)
                        cmbKho.EditValue = LocalSettings.HeThong.KhoID;

                    this.txtSoTienNTPhieu.EditValue = 0;
                    cmbTaiKhoanKho.EditValue = DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("BanLe_CoXuatKho");
                    cmbTaiKhoanGiaVon.EditValue = DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("BanLe_NoGiaVon");
                }

                // Binds the grid to the slip's detail table and formats its columns with the
                // layout configured for the invoice's voucher type.
                _PhieuXuatKho.LoadKhoanMuc();
                customGridKhoanMuc.DataSource = _PhieuXuatKho.DanhSachKhoanMuc.DataTable;
                customGridKhoanMuc.FormatColumns(Config.GiaoDienChungTu.Filter(_ChungTu.LoaiChungTuID));

                // Attaching the handlers after binding and before the order import means rows
                // added later by LoadDataFromCongCuDatHang and by the user both reach these
                // handlers.
                _PhieuXuatKho.DanhSachKhoanMuc.DataTable.ColumnChanged += new DataColumnChangeEventHandler(DataTable_ColumnChanged);
                _PhieuXuatKho.DanhSachKhoanMuc.DataTable.RowChanged += new DataRowChangeEventHandler(DataTable_RowChanged);
                _PhieuXuatKho.DanhSachKhoanMuc.DataTable.RowDeleted += new DataRowChangeEventHandler(DataTable_RowDeleted);

                DataForGrid dataForGrid = null;

                //Tài khoản
                dataSource = DanhMucTaiKhoan.GetByLoaiTaiKhoan(Lists.LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
                dataForGrid = new DataForGrid();
                dataForGrid.DataSource = dataSource;
                dataForGrid.AddVisibleColumn("SoHieu", "Số hiệu");
                dataForGrid.AddVisibleColumn("Ten", "Tên");
                dataForGrid.DisplayColumn = "SoHieu";
                dataForGrid.ValueColumn = "ID";
                customGridKhoanMuc.HtDataForGrid.Add("TaiKhoan1ID", dataForGrid);

                dataSource = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
                dataForGrid = new DataForGrid();
                dataForGrid.DataSource = dataSource;
                dataForGrid.AddVisibleColumn("SoHieu", "Số hiệu");
                dataForGrid.AddVisibleColumn("Ten", "Tên");
                dataForGrid.DisplayColumn = "SoHieu";
                dataForGrid.ValueColumn = "ID";
                customGridKhoanMuc.HtDataForGrid.Add("TaiKhoan2ID", dataForGrid);

                dataSource = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
                dataForGrid = new DataForGrid();
                dataForGrid.DataSource = dataSource;
                dataForGrid.AddVisibleColumn("SoHieu", "Số hiệu");
                dataForGrid.AddVisibleColumn("Ten", "Tên");
                dataForGrid.DisplayColumn = "SoHieu";
                dataForGrid.ValueColumn = "ID";
                customGridKhoanMuc.HtDataForGrid.Add("TaiKhoan3ID", dataForGrid);

                dataSource = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
                dataForGrid = new DataForGrid();
                dataForGrid.DataSource = dataSource;
                dataForGrid.AddVisibleColumn("SoHieu", "Số hiệu");
                dataForGrid.AddVisibleColumn("Ten", "Tên");
                dataForGrid.DisplayColumn = "SoHieu";
                dataForGrid.ValueColumn = "ID";
                customGridKhoanMuc.HtDataForGrid.Add("TaiKhoan4ID", dataForGrid);

                dataSource = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
                dataForGrid = new DataForGrid();
                dataForGrid.DataSource = dataSource;
                dataForGrid.AddVisibleColumn("SoHieu", "Số hiệu");
                dataForGrid.AddVisibleColumn("Ten", "Tên");
                dataForGrid.DisplayColumn = "SoHieu";
                dataForGrid.ValueColumn = "ID";
                customGridKhoanMuc.HtDataForGrid.Add("TaiKhoan5ID", dataForGrid);

                //Hàng hóa                
                dataForGrid = new DataForGrid();
                dataForGrid = new DataForGrid();
                customGridKhoanMuc.PopupHeight = 200;
                customGridKhoanMuc.PopupWidth = 500;

                // In the grid, the goods column shows the name (Ten), while the header goods combo
                // shows the code. The list-price column is added with an extra false argument.
                dataForGrid = new DataForGrid();
                dataForGrid.DataSource = DanhMucVatTuHangHoa.GetDanhMucHangHoaDangSuDung().DataView;
                dataForGrid.AddVisibleColumn("Ma", "Mã", 100, 1);
                dataForGrid.AddVisibleColumn("Ten", "Tên", 320, 2);
                dataForGrid.AddVisibleColumn("GiaBia", "Giá bán", 80, 3, false);
                dataForGrid.DisplayColumn = "Ten";
                dataForGrid.ValueColumn = "ID";
                customGridKhoanMuc.HtDataForGrid.Add("VatTuHangHoa1ID", dataForGrid);

                SetNumberDisplayFormat();
                FillTongCong();

                // An empty ChungTuID marks a new invoice, giving CreatingNew. A saved invoice
                // becomes Saved if posted (GhiSo) and Modifying otherwise. The handlers below read
                // this state through _EditState.
                if (_ChungTu.ChungTuID != System.Guid.Empty)
                {
                    if (_ChungTu.GhiSo)//Nếu Hóa đơn bán hàng đã ghi sổ thì chỉ được phép xem
                        SetEditState(EditState.Saved);
                    else
                        SetEditState(EditState.Modifying);
                }
                else
                {
                    SetEditState(EditState.CreatingNew);
                }
            }
            catch (System.Exception ex) { FrmExceptionNotifier.ShowAndLog(ex); }
            #endregion

            #region Hoá đơn
            try
            {
                //Prevent open multi the same chungtu
                bool cancelload = false;
                // When this document is already open elsewhere, cancelload comes back true and the
                // rest of Load stops here.
                PreventOpenMultiSameChungTuConcurrency(out cancelload);
                if (cancelload)
                    return;

                cmbDoiTuong.Focus();
                try
                {
                    // Payment days are limited to 1..90 and show an error message when out of
                    // range.
                    this.nmrSoNgayThanhToan.Max = 90;
                    this.nmrSoNgayThanhToan.Min = 1;
                    this.nmrSoNgayThanhToan.ShowErrorMessage = true;

                    cmbDoiTuong.DataSource = DanhMucDoiTuongNghiepVu.GetDanhMucKhachHang().DataView;
                    cmbDoiTuong.DisplayColumn = "Ten";
                    cmbDoiTuong.ValueColumn = "ID";
                    cmbDoiTuong.AddVisibleColumn("Ma", "Mã");
                    cmbDoiTuong.AddVisibleColumn("Ten", "Tên");
                    // The add button raises RequestAddNewItem, which opens the new-customer dialog
                    // in cmbDoiTuong_RequestAddNewItem.
                    cmbDoiTuong.ShowAddButton = true;
                    cmbDoiTuong.RequestAddNewItem += new MultiSearchDropDown.OnRequestAddNewItem(cmbDoiTuong_RequestAddNewItem);

                    cmbPhuongThucThanhToan.DataSource = DanhMucPhuongThucThanhToanBanHang.Instance.DataView;
                    cmbPhuongThucThanhToan.DisplayColumn = "Ten";
                    cmbPhuongThucThanhToan.ValueColumn = "ID";
                    cmbPhuongThucThanhToan.AddVisibleColumn("Ma", "Mã");
                    cmbPhuongThucThanhToan.AddVisibleColumn("Ten", "Tên");

                    //Tài khoản nợ
                    DataView dataSource = DanhMucTaiKhoan.GetByLoaiTaiKhoan(Lists.LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
                    cmbTaiKhoanNo.DataSource = dataSource;
                    cmbTaiKhoanNo.DisplayColumn = "SoHieu";
                    cmbTaiKhoanNo.ValueColumn = "ID";
                    cmbTaiKhoanNo.AddVisibleColumn("SoHieu", "Số hiệu");
                    cmbTaiKhoanNo.AddVisibleColumn("Ten", "Tên");

                    //Tài khoản thuế
                    dataSource = DanhMucTaiKhoan.GetByLoaiTaiKhoan(Lists.LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
                    cmbTaiKhoanVat.DataSource = dataSource;
                    cmbTaiKhoanVat.DisplayColumn = "SoHieu";
                    cmbTaiKhoanVat.ValueColumn = "ID";
                    cmbTaiKhoanVat.AddVisibleColumn("SoHieu", "Số hiệu");
                    cmbTaiKhoanVat.AddVisibleColumn("Ten", "Tên");

                    //Tiền tệ
                    dataSource = DanhMucTienTe.GetAll().DataView;
                    cmbTienTe.DataSource = dataSource;
                    cmbTienTe.DisplayColumn = "Ma";
                    cmbTienTe.ValueColumn = "ID";
                    cmbTienTe.AddVisibleColumn("Ma", "Mã");
                    cmbTienTe.AddVisibleColumn("Ten", "Tên");

                    //Thuế suất
                    dataSource = DanhMucThueSuat.GetAll().DataView;
                    cmbThueSuat.DataSource = dataSource;
                    cmbThueSuat.DisplayColumn = "Ma";
                    cmbThueSuat.ValueColumn = "ID";
                    cmbThueSuat.AddVisibleColumn("Ma", "Mã");
                    cmbThueSuat.AddVisibleColumn("Ten", "Tên");

                    // Loads the invoice's detail lines before the header controls are filled from
                    // the same object.
                    _ChungTu.LoadKhoanMuc();

                    // Editing an existing invoice: the header controls take the stored values.
                    // Value1, Value8, Value5, Value13 and Value11 fill the goods, discount, VAT,
                    // list-price and total-quantity editors, and Text1 fills the original voucher
                    // number.
                    if (_ChungTu.ChungTuID != System.Guid.Empty)//Sửa
                    {
                        dateNgay.DateTime = _ChungTu.Ngay.Date;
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
                        nmrSoNgayThanhToan.EditValue=_ChungTu.SoNgayThanhToan;
                    }
                    else
                    {
                        // New invoice: the currency defaults to the accounting currency from the
                        // currency list.
                        cmbTienTe.EditValue = DanhMucTienTe.Instance.GetTienHoachToan().ID;

                        // Replacing null with Guid.Empty keeps the cast on the next line from
                        // throwing when no warehouse was selected in the first stage.
                        if (cmbKho.EditValue == null) cmbKho.EditValue = Guid.Empty;

                        Kho kho = DanhMucKho.Instance.GetByID((Guid)cmbKho.EditValue);

                        Store store = DanhMucStore.Instance.GetByStoreID(Config.StoreID);
                        // When the configured store's name contains this text and a warehouse was
                        // found, the number is built for the voucher type with code
                        // HoaDonBanOnline. It uses the warehouse code followed by HĐB, plus the
                        // arguments 4 and true. Otherwise the number comes from the invoice's own
                        // voucher type.
                        if (store.Ten.ToUpper().Contains("VALRAREL") && kho!=null)
                            txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanOnline").ID, kho.Ma + "HĐB", 4, true);
                        else
                            txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(_ChungTu.LoaiChungTuID, true);

                        // The date is replaced with CommonLib.GetSystemDateTime, overriding the
                        // slip date set from _ChungTu.Ngay in the first stage.
                        dateNgay.DateTime = CommonLib.GetSystemDateTime();
                        cmbTaiKhoanVat.EditValue = DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("VatDauRa");

                        // All invoice totals start at zero for a new invoice.
                        txtTienHangNT.EditValue = 0;
                        txtTienChietKhauNT.EditValue = 0;
                        txtTienVatNT.EditValue = 0;
                        txtSoTienNT.EditValue = 0;
                        txtTienTheoGiaBiaNT.EditValue = 0;
                        txtTongSoLuong.EditValue = 0;

                        // The empty catch means a failed lookup, such as a missing tax code or an
                        // empty warehouse list, silently leaves the remaining defaults in this
                        // block unset.
                        try
                        {
                            // The payment method with code CONGNO is preselected only if it
                            // exists.
                            PhuongThucThanhToanBanHang phuongThucThanhToan = DanhMucPhuongThucThanhToanBanHang.Instance.GetByMa("CONGNO");
                            if(phuongThucThanhToan!=null)
                                cmbPhuongThucThanhToan.EditValue = phuongThucThanhToan.ID;
                            cmbThueSuat.EditValue = DanhMucThueSuat.Instance.GetByProperty("Ma", "V00").ID;

                            // Falls back to the first warehouse in the list when none was chosen
                            // earlier.
                            if (cmbKho.EditValue == null || (Guid)cmbKho.EditValue == Guid.Empty)
                                cmbKho.EditValue = DanhMucKho.Instance[0].ID;
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                catch (SqlException sqlError)
                {
                    // SQL errors are rewrapped as CustomException with a readable message; other
                    // errors pass on as CustomException or as a new Exception with the same
                    // message, and the outer catch shows and logs them.
                    throw (new CustomException(CustomException.GetSqlExceptionMessage(sqlError)));
                }
                catch (System.Exception ex)
                {
                    if (ex is CustomException)
                        throw ex;
                    else
                        throw new Exception(ex.Message);
                }
            }
            catch (System.Exception ex) { FrmExceptionNotifier.ShowAndLog(ex); }
            #endregion

            try
            {
                // The order-tool import runs only when _DataTableDetailCongCuDatHang was supplied
                // to the form.
                if (_DataTableDetailCongCuDatHang != null)
                {
                    LoadDataFromCongCuDatHang();
                }
            }
            catch (System.Exception ex) { FrmExceptionNotifier.ShowAndLog(ex); }

            // Number conflicts are resolved by FrmEditRelativeChungTu_ResolveConflictSoChungTu,
            // which is not subscribed when Load returns early.
            ResolveConflictSoChungTu += new OnResolveConflictSoChungTu(FrmEditRelativeChungTu_ResolveConflictSoChungTu);
        }

        /// <summary>
        /// Turns each order row into a stock-issue slip detail row. The goods are found by the
        /// row's Ma, and the row is added only when the ordered quantity is above zero and the
        /// goods exist. Both documents get a fixed description. The progress bar is closed in
        /// finally even if a row fails.
        /// </summary>
        private void LoadDataFromCongCuDatHang()
        {
            int progress = 0;
            FrmProgressBar.StartShowProgress();
            // With exactly one warehouse, it is selected automatically.
            if (DanhMucKho.Instance.Count == 1)
                cmbKho.EditValue = DanhMucKho.Instance[0].ID;
            _ChungTu.DienGiai = "Bù trừ từ chức năng tự sinh phiếu cân đối";
            _PhieuXuatKho.DienGiai = "Bù trừ từ chức năng tự sinh phiếu cân đối";
            try
            {
            foreach (DataRow row in _DataTableDetailCongCuDatHang.Rows)
            {
                try
                {
                    // progress++ is a post-increment, so with 3 rows the status reads 0/3, 1/3 and
                    // 2/3.
                    FrmProgressBar.Status = string.Format("Phiếu xuất kho: đã nhập được {0}/{1}", progress++, _DataTableDetailCongCuDatHang.Rows.Count);
                    DataRow drPSK = _PhieuXuatKho.DanhSachKhoanMuc.DataTable.NewRow();
                    VatTuHangHoa vthh = DanhMucVatTuHangHoa.GetByMa((row["Ma"]).ToString());

                    // The unboxing cast throws unless the cell holds a decimal; the exception is
                    // rethrown, which ends the loop.
                    decimal soLuongDat = (decimal)row["SoLuongDat"];
                    if (soLuongDat > 0 && vthh != null)
                    {
                        // The new row takes the goods ID, the ordered quantity in Value1 and a
                        // fixed 100 in Value8. Adding it fires the RowChanged handler attached in
                        // Load.
                        drPSK["VatTuHangHoa1ID"] = ((DoiTuong)vthh).ID;
                        drPSK["Value1"] = soLuongDat;
                        drPSK["Value8"] = 100;
                        _PhieuXuatKho.DanhSachKhoanMuc.DataTable.Rows.Add(drPSK);
                    }
                }
                catch (SqlException sqlError)
                {
                    throw (new CustomException(CustomException.GetSqlExceptionMessage(sqlError)));
                }
                catch (System.Exception ex)
                {
                    if (ex is CustomException)
                        throw ex;
                    else
                        throw new Exception(ex.Message);
                }
            }
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }
        /// <summary>
        /// Chooses which number editor to bump: txtSo for the invoice when isChungTuGoc is true,
        /// and txtSoPhieu for the slip otherwise. With showQuestion the user confirms first, and a
        /// No answer leaves the number unchanged. The new value comes from
        /// CommonLib.TangSoChungTuTuDong with step 1.
        /// </summary>
        private void FrmEditRelativeChungTu_ResolveConflictSoChungTu(string soChungTu, bool isChungTuGoc, bool showQuestion)
        {
            try
            {
                if (isChungTuGoc)
                {
                    if (showQuestion)
                    {
                        if (MessageBox.Show(string.Format("Đã có chứng từ số {0} cùng năm tài chính tồn tại trong CSDL.\nBạn có muốn tự động tăng số chứng từ lên 1 đơn vị không?", soChungTu), "Thông báo", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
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
                        if (MessageBox.Show(string.Format("Đã có chứng từ số {0} cùng năm tài chính tồn tại trong CSDL.\nBạn có muốn tự động tăng số chứng từ lên 1 đơn vị không?", soChungTu), "Thông báo", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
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
            catch (System.Exception ex) { FrmExceptionNotifier.ShowAndLog(ex); }
        }

        /// <summary>
        /// Handles a new customer selection. It does nothing unless the value is a non-empty Guid.
        /// It updates the customer name and the invoice's customer, recomputes the payment days and
        /// the receivable balance, saves remembered prices for the new customer, and then runs the
        /// promotion tick immediately.
        /// </summary>
        private void cmbDoiTuong_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                Guid doiTuongIDOld = _ChungTu.DoiTuongNghiepVu1ID;
                if (!(cmbDoiTuong.EditValue is Guid) || (Guid)cmbDoiTuong.EditValue == Guid.Empty)
                    return;

                DoiTuongNghiepVu doiTuong = DanhMucDoiTuongNghiepVu.Instance.GetByID((Guid)cmbDoiTuong.EditValue);
                txtTenDoiTuong.Text = doiTuong.Ten;

                _ChungTu.DoiTuongNghiepVu1ID = (Guid)cmbDoiTuong.EditValue;

                int soNgayThanhToan = 0;
                // NgayThanhToanFix is a day of the month. Example: fixed day 15, invoice on the
                // 10th, gives 15 - 10 = 5 days. A value of 0 leaves 0 days.
                if (doiTuong.NgayThanhToanFix > 0 && dateNgay.DateTime.Day < doiTuong.NgayThanhToanFix)
                    soNgayThanhToan = doiTuong.NgayThanhToanFix - dateNgay.DateTime.Day;
                else if (doiTuong.NgayThanhToanFix > 0)
                {
                    // On or after the fixed day, the due date moves to that day of next month,
                    // clamped to the month's length. Example: fixed day 31, invoice on 20 March: 1
                    // April plus min(31,30) - 1 days gives 30 April, which is 41 days away.
                    DateTime htNext = new DateTime(dateNgay.DateTime.Year, dateNgay.DateTime.Month, 1).AddMonths(1);
                    htNext = htNext.AddDays(Math.Min(doiTuong.NgayThanhToanFix, DateTime.DaysInMonth(htNext.Year, htNext.Month)) - 1);
                    soNgayThanhToan = (htNext - dateNgay.DateTime.Date).Days;
                }

                nmrSoNgayThanhToan.Text = soNgayThanhToan.ToString();


                //Cập nhật công nợ
                SoDuTheoDoiTuong soDu =
                    SoDuTheoDoiTuong.CalculateFromDB(dateNgay.DateTime,
                                                                            DanhMucTaiKhoan.Instance.GetBySoHieu("131").ID,
                                                                            doiTuong.ID);
                txtCongNo.EditValue = soDu.DuNo;

                //Nhớ giá
                if (DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).NhoGiaMuaBanNhapXuat && (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying)
                    && doiTuongIDOld != Guid.Empty)
                {
                    Hashtable htSave = new Hashtable();
                    foreach (KhoanMucChungTu khoanMucChungTu in _PhieuXuatKho.DanhSachKhoanMuc)
                    {
                        // Only detail rows whose state is not Unchanged are saved, using the new
                        // customer, the goods, Value8 and Value6.
                        if (khoanMucChungTu.DataRow.RowState != DataRowState.Unchanged)
                        {
                            // htSave is keyed by the old customer ID, so it holds at most one
                            // entry: the goods of the first changed row. This table is then passed
                            // to DeleteFromDB.
                            if (!htSave.ContainsKey(doiTuongIDOld))
                                htSave.Add(doiTuongIDOld, khoanMucChungTu.VatTuHangHoa1ID);
                            DanhMucNhoGiaMuaBanNhapXuat.Instance.SaveSingleRow((Guid)cmbDoiTuong.EditValue,
                                khoanMucChungTu.VatTuHangHoa1ID,
                                false,
                                khoanMucChungTu.Value8,
                                khoanMucChungTu.Value6);
                        }
                    }
                    DanhMucNhoGiaMuaBanNhapXuat.Instance.DeleteFromDB(htSave, false);
                }

                timerKhuyenMai_Tick(null, null);
            }
            catch (System.Exception ex) { FrmExceptionNotifier.Log(ex); }
        }

        /// <summary>
        /// Opens the partner editor in create mode with a null customer; on OK, the new customer's
        /// ID becomes the combo's value.
        /// </summary>
        private void cmbDoiTuong_RequestAddNewItem(MultiSearchDropDown sender, EventArgs e)
        {
            try
            {
                FrmEditDoiTac frm = new FrmEditDoiTac((DoiTuongNghiepVu)null);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    DoiTuongNghiepVu doiTuong = (DoiTuongNghiepVu)frm.DoiTuong;
                    cmbDoiTuong.EditValue = doiTuong.ID;
                }
            }
            catch (System.Exception ex) { FrmExceptionNotifier.ShowAndLog(ex); }
        }
        /// <summary>
        /// Re-parses every grid row's Value8 as decimal and writes it back, then recalculates
        /// totals. It is skipped in saved or undefined states and when no tax rate is selected. The
        /// progress bar closes in finally.
        /// </summary>
        private void cmbThueSuat_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (_EditState == EditState.Saved || _EditState == EditState.SavedInLedger || _EditState == EditState.SavedButNotInLedger || _EditState == EditState.Undefined)
                    return;

                if (!(cmbThueSuat.EditValue is Guid) || (Guid)cmbThueSuat.EditValue == Guid.Empty)
                    return;

                FrmProgressBar.StartShowProgress("Đang tính lại thuế suất cho từng hàng hóa");

                foreach (DataRow row in _GridDataSouce.Rows)
                {
                    // The value goes through its string form and CommonLib.ConvertToDecimal, so
                    // the write-back stores a decimal whatever type the cell held.
                    decimal giaBan = CommonLib.ConvertToDecimal(row["Value8"].ToString());
                    row["Value8"] = giaBan;
                }
                FillTongCong();
            }
            catch (System.Exception ex) { FrmExceptionNotifier.Log(ex); }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Copies the selected currency's rate into the rate editor. The rate editor and its label
        /// are hidden when the currency is the accounting currency.
        /// </summary>
        private void cmbTienTe_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (!(cmbTienTe.EditValue is Guid) || (Guid)cmbTienTe.EditValue == Guid.Empty)
                    return;

                TienTe tienTe = DanhMucTienTe.Instance.GetByID((Guid)cmbTienTe.EditValue);

                txtTyGia.EditValue = tienTe.TyGia;

                txtTyGia.Visible = !tienTe.LaTienHoachToan;
                lblTyGia.Visible = !tienTe.LaTienHoachToan;
            }
            catch (System.Exception ex) { FrmExceptionNotifier.Log(ex); }
        }

        /// <summary>
        /// Copies a non-empty rate into the invoice's TyGiaThucTe. The cast throws unless EditValue
        /// holds a boxed decimal, and the error is then shown and logged.
        /// </summary>
        private void txtTyGia_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtTyGia.Text != "")
                {
                    decimal tyGia = (decimal)txtTyGia.EditValue;
                    _ChungTu.TyGiaThucTe = tyGia;
                }
            }
            catch (System.Exception ex) { FrmExceptionNotifier.ShowAndLog(ex); }
        }


        /// <summary>
        /// Keeps the stock-issue slip's date equal to the invoice date whenever the invoice date
        /// changes.
        /// </summary>
        private void dateNgay_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                dateNgayPhieu.DateTime = dateNgay.DateTime;
            }
            catch (System.Exception ex) { FrmExceptionNotifier.ShowAndLog(ex); }
        }
        #endregion
    }
}
