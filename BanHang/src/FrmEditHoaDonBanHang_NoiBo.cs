/*
 * Drives an edit form for an internal sales invoice (_ChungTu) that is paired with a warehouse
 * issue slip (_PhieuXuatKho). The Load handler binds lookup lists to the combos and the item grid,
 * fills the slip fields and then the invoice header, either from saved data or from defaults, and
 * picks the edit state. It then may import item rows from _DataTableDetailCongCuDatHang and
 * finally subscribes to document-number conflicts. Change handlers keep the header in step: a
 * customer choice fills name, payment days and receivable balance and may store remembered prices,
 * a currency choice sets the rate, and the date is copied to the slip's date. The customer,
 * tax-rate and currency handlers only log errors; the other handlers show and log them.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GeneralLibs;
using Lists;
using System.Collections;
using CustomControls;
using BasicForms;
using CustomSecurity;
using Vouchers;

namespace BanHang
{
    public partial class FrmEditHoaDonBanHang_NoiBo : FrmEditChungTu
    {
        /// <summary>
        /// Runs three independent try blocks, so a failure in one is shown and logged and the next
        /// still runs. The grid's change handlers are attached in the first block, before the row
        /// import in the third, so imported rows raise them. An early return after the concurrency
        /// check skips the import and the conflict subscription.
        /// </summary>
        private void FrmEditHoaDonBanHang_NoiBo_Load(object sender, EventArgs e)
        {
            // Stops at design time so the designer does not query the lists below.
            if (DesignMode) return;
 
            #region =====Set constraint cho combo danh sách mã từ GeneralLibs.Config=====
            // Image display and the connection string it needs are set on both the product combo
            // and the item grid, and only when the configuration allows items with pictures.
            if (Config.HangHoaKemAnh == DuocPhepHangHoaKemAnh.DuocPhep)
            {
                this.cmbMaHang._ShowImage = this.customGridKhoanMuc._ShowImage = true;
                this.cmbMaHang._ConnectionString = this.customGridKhoanMuc._ConnectionString = LocalSettings.ConnectString;
            }

            // The tax-rate combo is locked whenever the current store's name, upper-cased,
            // contains the given text; otherwise it stays editable.
            if (DanhMucStore.CurrentStore().Ten.ToUpper().Contains("TTSHN")) this.cmbThueSuat.Enabled = false; else this.cmbThueSuat.Enabled = true;

            // Only the named super-admin account or a user whose role list contains Admin sees the
            // total cost label and the slip amount field.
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

            #endregion

            // Only the interval is set here; the tick handler is also called directly when the
            // customer changes.
            this.timerKhuyenMai.Interval = 1000;

            #region Lưới nhập khoản mục chứng từ
            try
            {
                cmbKho.DataSource = DanhMucKho.GetAll().DataView;
                cmbKho.DisplayColumn = "Ten";
                cmbKho.ValueColumn = "ID";
                cmbKho.AddVisibleColumn("Ma", "Mã");
                cmbKho.AddVisibleColumn("Ten", "Tên");

                // Each account combo and grid column gets its own DataView from a separate
                // GetByLoaiTaiKhoan call, all filtered to the same expense account type.
                DataView dtTaiKhoanGiaVon = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.ChiPhi).DataView;
                cmbTaiKhoanGiaVon.DataSource = dtTaiKhoanGiaVon;
                cmbTaiKhoanGiaVon.DisplayColumn = "SoHieu";
                cmbTaiKhoanGiaVon.ValueColumn = "ID";
                cmbTaiKhoanGiaVon.AddVisibleColumn("SoHieu", "Số hiệu");
                cmbTaiKhoanGiaVon.AddVisibleColumn("Ten", "Tên");

                DataView dtTaiKhoanKho = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.ChiPhi).DataView;
                cmbTaiKhoanKho.DataSource = dtTaiKhoanKho;
                cmbTaiKhoanKho.DisplayColumn = "SoHieu";
                cmbTaiKhoanKho.ValueColumn = "ID";
                cmbTaiKhoanKho.AddVisibleColumn("SoHieu", "Số hiệu");
                cmbTaiKhoanKho.AddVisibleColumn("Ten", "Tên");

                cmbMaHang.DataSource = DanhMucVatTuHangHoa.GetDanhMucHangHoaDangSuDung().DataView;
                cmbMaHang.PopupWidth = 500;
                cmbMaHang.PopupHeight = 200;

                cmbMaHang.DisplayColumn = "Ma";
                cmbMaHang.ValueColumn = "ID";
                cmbMaHang.AddVisibleColumn("Ma", "Mã", 100, 1);
                cmbMaHang.AddVisibleColumn("Ten", "Tên", 320, 2);
                cmbMaHang.AddVisibleColumn("GiaBia", "Giá bán", 80, 3);

                // Numeric search on the product combo follows the global configuration switch.
                if (GeneralLibs.Config.SuDungSearchWithNumberChoCombo == SuDungSearchWithNumberChoCombo.DuocPhep)
                    cmbMaHang.SearchWithNumber = true;
                else cmbMaHang.SearchWithNumber = false;


                // An existing slip is one that is non-null with a non-empty ChungTuID; its
                // warehouse, amount, accounts, number and date are loaded. Otherwise defaults come
                // from local settings and the default-account configuration.
                if (_PhieuXuatKho != null && _PhieuXuatKho.ChungTuID != Guid.Empty)
                {
                    cmbKho.EditValue = _PhieuXuatKho.Kho1ID;
                    txtSoTienNTPhieu.EditValue = _PhieuXuatKho.SoTienNT;
                    cmbTaiKhoanGiaVon.EditValue = _PhieuXuatKho.TaiKhoan1ID;
                    cmbTaiKhoanKho.EditValue = _PhieuXuatKho.TaiKhoan2ID;
                    txtSoPhieu.Text = _PhieuXuatKho.So;
                    dateNgay.DateTime = _PhieuXuatKho.Ngay.Date;
                }
                else
                {
                    // This date is provisional: the header block below sets dateNgay again from
                    // the saved invoice or from the system date.
                    dateNgay.DateTime = _ChungTu.Ngay.Date;
                    if (LocalSettings.HeThong.KhoID != Guid.Empty && LocalSettings.HeThong.KhoID != Guid.Empty)
                        cmbKho.EditValue = LocalSettings.HeThong.KhoID;
                    txtSoTienNTPhieu.EditValue = new decimal(0);
                    cmbTaiKhoanKho.EditValue = DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("BanLe_CoXuatKho");
                    cmbTaiKhoanGiaVon.EditValue = DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("BanLe_NoGiaVon");
                }
                // Loads the slip's item rows, which become the grid's data source; the grid
                // columns are then formatted with the layout filtered by the invoice's document
                // type.
                _PhieuXuatKho.LoadKhoanMuc();
                customGridKhoanMuc.DataSource = _PhieuXuatKho.DanhSachKhoanMuc.DataTable;
                customGridKhoanMuc.FormatColumns(Config.GiaoDienChungTu.Filter(_ChungTu.LoaiChungTuID));
                // These handlers are attached to the slip's item table, so they run for edits made
                // in the grid and for rows added later by LoadDataFromCongCuDatHang.
                _PhieuXuatKho.DanhSachKhoanMuc.DataTable.ColumnChanged += new DataColumnChangeEventHandler(DataTable_ColumnChanged);
                _PhieuXuatKho.DanhSachKhoanMuc.DataTable.RowChanged += new DataRowChangeEventHandler(DataTable_RowChanged);
                _PhieuXuatKho.DanhSachKhoanMuc.DataTable.RowDeleted += new DataRowChangeEventHandler(DataTable_RowDeleted);


                // Lookup definitions for grid columns are registered in HtDataForGrid under the
                // grid column name; the five account columns TaiKhoan1ID to TaiKhoan5ID all list
                // expense accounts by SoHieu.
                DataForGrid dataForGrid = null;
                dataForGrid = new DataForGrid();
                dataForGrid.DataSource = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.ChiPhi).DataView;
                dataForGrid.AddVisibleColumn("SoHieu", "Số hiệu");
                dataForGrid.AddVisibleColumn("Ten", "Tên");
                dataForGrid.DisplayColumn = "SoHieu";
                dataForGrid.ValueColumn = "ID";
                customGridKhoanMuc.HtDataForGrid.Add("TaiKhoan1ID", dataForGrid);

                dataForGrid = new DataForGrid();
                dataForGrid.DataSource = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.ChiPhi).DataView;
                dataForGrid.AddVisibleColumn("SoHieu", "Số hiệu");
                dataForGrid.AddVisibleColumn("Ten", "Tên");
                dataForGrid.DisplayColumn = "SoHieu";
                dataForGrid.ValueColumn = "ID";
                customGridKhoanMuc.HtDataForGrid.Add("TaiKhoan2ID", dataForGrid);

                dataForGrid = new DataForGrid();
                dataForGrid.DataSource = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.ChiPhi).DataView;
                dataForGrid.AddVisibleColumn("SoHieu", "Số hiệu");
                dataForGrid.AddVisibleColumn("Ten", "Tên");
                dataForGrid.DisplayColumn = "SoHieu";
                dataForGrid.ValueColumn = "ID";
                customGridKhoanMuc.HtDataForGrid.Add("TaiKhoan3ID", dataForGrid);

                dataForGrid = new DataForGrid();
                dataForGrid.DataSource = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.ChiPhi).DataView;
                dataForGrid.AddVisibleColumn("SoHieu", "Số hiệu");
                dataForGrid.AddVisibleColumn("Ten", "Tên");
                dataForGrid.DisplayColumn = "SoHieu";
                dataForGrid.ValueColumn = "ID";
                customGridKhoanMuc.HtDataForGrid.Add("TaiKhoan4ID", dataForGrid);

                dataForGrid = new DataForGrid();
                dataForGrid.DataSource = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.ChiPhi).DataView;
                dataForGrid.AddVisibleColumn("SoHieu", "Số hiệu");
                dataForGrid.AddVisibleColumn("Ten", "Tên");
                dataForGrid.DisplayColumn = "SoHieu";
                dataForGrid.ValueColumn = "ID";
                customGridKhoanMuc.HtDataForGrid.Add("TaiKhoan5ID", dataForGrid);

                dataForGrid = new DataForGrid();
                dataForGrid = new DataForGrid();
                customGridKhoanMuc.PopupHeight = 200;
                customGridKhoanMuc.PopupWidth = 500;
                dataForGrid = new DataForGrid();
                // The product column in the grid shows Ten after selection, while the product
                // combo above shows Ma; GiaBia is added with an extra false argument here.
                dataForGrid.DataSource = DanhMucVatTuHangHoa.GetDanhMucHangHoaDangSuDung().DataView;
                dataForGrid.AddVisibleColumn("Ma", "Mã", 100, 1);
                dataForGrid.AddVisibleColumn("Ten", "Tên", 320, 2);
                dataForGrid.AddVisibleColumn("GiaBia", "Giá bán", 80, 3, false);
                dataForGrid.DisplayColumn = "Ten";
                dataForGrid.ValueColumn = "ID";
                customGridKhoanMuc.HtDataForGrid.Add("VatTuHangHoa1ID", dataForGrid);

                // Totals are filled after the grid has its data, so they reflect the loaded slip
                // rows.
                SetNumberDisplayFormat();
                this.FillTongCong();

                // The state is set before the header combos get their values below, so for a saved
                // invoice cmbThueSuat_EditValueChanged returns at once when the saved tax rate is
                // loaded. Posted invoices become SavedInLedger, unposted saved ones Saved, and new
                // ones CreatingNew.
                if (_ChungTu.ChungTuID != Guid.Empty)
                {
                    if (_ChungTu.GhiSo) SetEditState(EditState.SavedInLedger); else SetEditState(EditState.Saved);
                }
                else
                {
                    this.SetEditState(EditState.CreatingNew);
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            #endregion

            try
            {
                bool logOut = false;
                // If the base-form check sets logOut, the method returns here, leaving the
                // customer and other header combos unbound and skipping the import and the
                // conflict subscription.
                this.PreventOpenMultiSameChungTuConcurrency(out logOut);
                if (logOut) return;

                this.cmbDoiTuong.Focus();

                try
                {
                    // Payment days are limited to 1 through 90, with an error message shown
                    // outside that range.
                    this.nmrSoNgayThanhToan.Max = 90;
                    this.nmrSoNgayThanhToan.Min = 1;
                    this.nmrSoNgayThanhToan.ShowErrorMessage = true;

                    this.cmbDoiTuong.DataSource = DanhMucDoiTuongNghiepVu.GetDanhMucKhachHang().DataView;
                    this.cmbDoiTuong.DisplayColumn = "Ten";
                    this.cmbDoiTuong.ValueColumn = "ID";
                    this.cmbDoiTuong.AddVisibleColumn("Ma", "Mã");
                    this.cmbDoiTuong.AddVisibleColumn("Ten", "Tên");
                    // The add button lets the user create a customer from the combo;
                    // cmbDoiTuong_RequestAddNewItem handles it.
                    this.cmbDoiTuong.ShowAddButton = true;
                    this.cmbDoiTuong.RequestAddNewItem +=new CustomControls.MultiSearchDropDown.OnRequestAddNewItem(cmbDoiTuong_RequestAddNewItem);

                    this.cmbPhuongThucThanhToan.DataSource = DanhMucPhuongThucThanhToanBanHang.Instance.DataView;
                    this.cmbPhuongThucThanhToan.DisplayColumn = "Ten";
                    this.cmbPhuongThucThanhToan.ValueColumn = "ID";
                    this.cmbPhuongThucThanhToan.AddVisibleColumn("Ma", "Mã");
                    this.cmbPhuongThucThanhToan.AddVisibleColumn("Ten", "Tên");

                    DataView dtTaiKhoanNo = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.ChiPhi).DataView;
                    this.cmbTaiKhoanNo.DataSource = dtTaiKhoanNo;
                    this.cmbTaiKhoanNo.DisplayColumn = "SoHieu";
                    this.cmbTaiKhoanNo.ValueColumn = "ID";
                    this.cmbTaiKhoanNo.AddVisibleColumn("SoHieu", "Số hiệu");
                    this.cmbTaiKhoanNo.AddVisibleColumn("Ten", "Tên");


                    DataView dtTaiKhoanVat = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.ChiPhi).DataView;
                    this.cmbTaiKhoanVat.DataSource = dtTaiKhoanVat;
                    this.cmbTaiKhoanVat.DisplayColumn = "SoHieu";
                    this.cmbTaiKhoanVat.ValueColumn = "ID";
                    this.cmbTaiKhoanVat.AddVisibleColumn("SoHieu", "Số hiệu");
                    this.cmbTaiKhoanVat.AddVisibleColumn("Ten", "Tên");

                    DataView dtTienTe = DanhMucTienTe.GetAll().DataView;
                    this.cmbTienTe.DataSource = dtTienTe;
                    this.cmbTienTe.DisplayColumn = "Ma";
                    this.cmbTienTe.ValueColumn = "ID";
                    this.cmbTienTe.AddVisibleColumn("Ma", "Mã");
                    this.cmbTienTe.AddVisibleColumn("Ten", "Tên");

                    DataView dtThueSuat = DanhMucThueSuat.GetAll().DataView;
                    this.cmbThueSuat.DataSource = dtThueSuat;
                    this.cmbThueSuat.DisplayColumn = "Ma";
                    this.cmbThueSuat.ValueColumn = "ID";
                    this.cmbThueSuat.AddVisibleColumn("Ma", "Mã");
                    this.cmbThueSuat.AddVisibleColumn("Ten", "Tên");

                    // The invoice's items are loaded before the header fields are filled from the
                    // saved document.
                    _ChungTu.LoadKhoanMuc();
                    if (_ChungTu.ChungTuID != Guid.Empty)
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
                        nmrSoNgayThanhToan.EditValue = _ChungTu.SoNgayThanhToan;
                    }
                    else
                    {
                        // A new invoice defaults to the accounting currency.
                        cmbTienTe.EditValue = DanhMucTienTe.Instance.GetTienHoachToan().ID;

                        // A null warehouse value is replaced with Guid.Empty so the cast on the
                        // next line does not throw; GetByID's result is then checked for null
                        // before use.
                        if (cmbKho.EditValue == null) cmbKho.EditValue = Guid.Empty;
                        Kho userStore = DanhMucKho.Instance.GetByID((Guid)cmbKho.EditValue);
                        Store store = DanhMucStore.Instance.GetByStoreID(Config.StoreID);

                        // When the configured store's name contains the given text and a warehouse
                        // was found, the number is generated for the PhieuBanNoiBo document type
                        // with a prefix of the warehouse code plus fixed letters; otherwise it
                        // uses the invoice's own type.
                        if (store.Ten.ToUpper().Contains("VALRAREL") && userStore != null)
                            txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("PhieuBanNoiBo").ID, userStore.Ma + "HĐB", 4, true);
                        else
                            txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(_ChungTu.LoaiChungTuID, true);

                        // Overrides the date set earlier from _ChungTu.Ngay in the slip block.
                        dateNgay.DateTime = CommonLib.GetSystemDateTime();

                        cmbTaiKhoanVat.EditValue = DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("VatDauRa");

                        // All header totals start at zero so FillTongCong and the fields agree for
                        // an empty invoice.
                        txtTienHangNT.EditValue = new decimal(0);
                        txtTienChietKhauNT.EditValue = new decimal(0);
                        txtTienVatNT.EditValue = new decimal(0);
                        txtSoTienNT.EditValue = new decimal(0);
                        txtTienTheoGiaBiaNT.EditValue = new decimal(0);
                        txtTongSoLuong.EditValue = new decimal(0);

                        // Any exception in these default lookups is swallowed, and the defaults
                        // after the failing one are skipped; for example, if the tax-rate lookup
                        // throws, the warehouse fallback is not applied.
                        try
                        {
                            PhuongThucThanhToanBanHang phuongThucTT = DanhMucPhuongThucThanhToanBanHang.Instance.GetByProperty("Ten", "Thanh toán nội bộ");
                            if (phuongThucTT != null)
                                cmbPhuongThucThanhToan.EditValue = phuongThucTT.ID;

                            cmbThueSuat.EditValue = DanhMucThueSuat.Instance.GetByProperty("Ma", "V00").ID;

                            // With no warehouse from settings, the first warehouse in the list is
                            // used.
                            if (cmbKho.EditValue == null || (Guid)cmbKho.EditValue == Guid.Empty)
                                cmbKho.EditValue = DanhMucKho.Instance[0].ID;
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                catch (System.Data.SqlClient.SqlException ex)
                {
                    // SQL errors are turned into a CustomException with a readable message; other
                    // exceptions are rethrown with only their message and reach the outer catch,
                    // which shows and logs them.
                    throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
                }
                catch (Exception ex)
                {
                    if (ex is CustomException) throw ex;
                    throw new System.Exception(ex.Message);
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }

            try
            {
                // The import runs only when a detail table was supplied to the form.
                if (_DataTableDetailCongCuDatHang != null)
                {
                    LoadDataFromCongCuDatHang();
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            // Subscribed last, so number conflicts are handled by
            // FrmEditRelativeChungTu_ResolveConflictSoChungTu only after a load that got past the
            // concurrency check.
            ResolveConflictSoChungTu += new FrmEditChungTu.OnResolveConflictSoChungTu(FrmEditRelativeChungTu_ResolveConflictSoChungTu);
        }

        /// <summary>
        /// Adds one slip item per source row using the product found by code in the Ma column and
        /// the quantity in SoLuongDat; the rows go straight into the slip's item table and raise
        /// its change handlers.
        /// </summary>
        private void LoadDataFromCongCuDatHang()
        {
            int Count = 0;
            FrmProgressBar.StartShowProgress();
            // The warehouse is chosen automatically only when exactly one warehouse exists.
            if (DanhMucKho.Instance.Count == 1)
                cmbKho.EditValue = DanhMucKho.Instance[0].ID;
            // Both the invoice and the slip get the same fixed description marking them as
            // generated.
            _ChungTu.DienGiai = "Bù trừ từ chức năng tự sinh phiếu cân đối";
            _PhieuXuatKho.DienGiai = "Bù trừ từ chức năng tự sinh phiếu cân đối";
            // Any row that fails stops the whole import, so rows before it stay added. The
            // progress bar is closed by the finally block. A row with an unknown code is skipped.
            try
            {
            foreach (DataRow sourceRow in _DataTableDetailCongCuDatHang.Rows)
            {
                try
                {
                    // Count is post-incremented, so the status shows rows done before the current
                    // one: with 3 source rows it reads 0/3, 1/3, then 2/3.
                    FrmProgressBar.Status = string.Format("Phiếu xuất kho: đã nhập được {0}/{1}", Count++, _DataTableDetailCongCuDatHang.Rows.Count);
                    DataRow dataRow = _PhieuXuatKho.DanhSachKhoanMuc.DataTable.NewRow();
                    VatTuHangHoa vatTuHangHoa = DanhMucVatTuHangHoa.GetByMa(sourceRow["Ma"].ToString());
                    // A SoLuongDat value that is not a boxed decimal makes this cast throw, which
                    // ends the import.
                    decimal Soluong = (decimal)sourceRow["SoLuongDat"];
                    // Rows with zero or negative quantity are also skipped, not only rows with an
                    // unknown code.
                    if (Soluong > 0 && vatTuHangHoa != null)
                    {
                        dataRow["VatTuHangHoa1ID"] = vatTuHangHoa.ID;
                        dataRow["Value1"] = Soluong; //sl
                        // Value8 is set to the fixed value 100 for every imported row.
                        dataRow["Value8"] = 100;
                        _PhieuXuatKho.DanhSachKhoanMuc.DataTable.Rows.Add(dataRow);
                    }
                }
                catch (System.Data.SqlClient.SqlException ex)
                {
                    throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
                }
                catch (Exception ex)
                {
                    if (ex is CustomException) throw ex;
                    throw new System.Exception(ex.Message);
                }
            }
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// The isChungTuGoc flag chooses which number is replaced: true updates the invoice number
        /// in txtSo, false the slip number in txtSoPhieu. With showQuestion set, the user is asked
        /// first and answering No leaves the number unchanged; without it, the new number is
        /// applied directly. The new value comes from CommonLib.TangSoChungTuTuDong called with the
        /// conflicting number and 1, and the prompt offers to raise the number by one.
        /// </summary>
        private void FrmEditRelativeChungTu_ResolveConflictSoChungTu(string soChungTu, bool isChungTuGoc, bool showQuestion)
        {
            try
            {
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
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void cmbDoiTuong_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The previous customer ID is read before it is overwritten below; it decides
                // whether remembered prices are processed at the end.
                Guid oldID = _ChungTu.DoiTuongNghiepVu1ID;
                // A non-Guid or empty value returns before any field changes, so clearing the
                // combo leaves the name, days and balance as they were.
                if (!(cmbDoiTuong.EditValue is Guid) || (Guid)cmbDoiTuong.EditValue == Guid.Empty) return;
                DoiTuongNghiepVu doiTuong = DanhMucDoiTuongNghiepVu.Instance.GetByID((Guid)cmbDoiTuong.EditValue);
                // GetByID returning null would throw here; the exception is only logged, not
                // shown.
                txtTenDoiTuong.Text = doiTuong.Ten;
                _ChungTu.DoiTuongNghiepVu1ID = (Guid)cmbDoiTuong.EditValue;

                //Kiểm tra tiêu chí Số ngày khách hàng cần thanh toán để gán mặc định
                int numberInDay = 0;
                // Fills in the days remaining until the customer's fixed payment day of the month.
                // For example, fixed day 25 and document date the 10th gives 15; on or after the
                // 25th it counts to the 25th of the next month. With no fixed day the result is 0,
                // which is below the control's minimum of 1 that is set in Load.
                if (doiTuong.NgayThanhToanFix > 0 && dateNgay.DateTime.Day < doiTuong.NgayThanhToanFix)
                    numberInDay = doiTuong.NgayThanhToanFix - dateNgay.DateTime.Day;
                else if (doiTuong.NgayThanhToanFix > 0)
                {
                    // Worked case for the next-month branch: date 31 January, fixed day 30. htNext
                    // starts at 1 February; in a 28-day February min(30, 28) - 1 = 27 days are
                    // added, giving 28 February, and the result is 28 days.
                    DateTime htNext = new DateTime(dateNgay.DateTime.Year, dateNgay.DateTime.Month, 1).AddMonths(1);
                    htNext = htNext.AddDays(Math.Min(doiTuong.NgayThanhToanFix, DateTime.DaysInMonth(htNext.Year, htNext.Month)) - 1);
                    numberInDay = (htNext - dateNgay.DateTime.Date).Days;
                }
                // Written through Text, not EditValue; a 0 from a customer with no fixed day is
                // outside the 1 to 90 range set in Load.
                nmrSoNgayThanhToan.Text = numberInDay.ToString();

                // The balance is computed as of the document date on the account with number 131
                // for this customer, and its debit side is shown.
                SoDuTheoDoiTuong soDu = SoDuTheoDoiTuong.CalculateFromDB(dateNgay.DateTime, DanhMucTaiKhoan.Instance.GetBySoHieu("131").ID, doiTuong.ID);
                txtCongNo.EditValue = soDu.DuNo;


                //Nếu là phiếu bán nội bộ thì chekc và lưu giá nhớ
                if (DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).NhoGiaMuaBanNhapXuat && (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying) && oldID != Guid.Empty)
                {
                    Hashtable hashtable = new Hashtable();
                    foreach (KhoanMucChungTu item in _PhieuXuatKho.DanhSachKhoanMuc)
                    {
                        // Only slip rows added or changed since loading are processed.
                        if (item.DataRow.RowState == DataRowState.Unchanged) continue;
                        // The Hashtable holds one entry at most, keyed by the old customer, with
                        // the product of the first changed row; the check avoids the duplicate-key
                        // exception from Hashtable.Add.
                        if (!hashtable.ContainsKey(oldID))
                            hashtable.Add(oldID, item.VatTuHangHoa1ID);
                        // Each changed row is saved for the newly chosen customer with its product
                        // and its Value8 and Value6 values.
                        DanhMucNhoGiaMuaBanNhapXuat.Instance.SaveSingleRow((Guid)cmbDoiTuong.EditValue, item.VatTuHangHoa1ID, false, item.Value8, item.Value6);
                    }
                    DanhMucNhoGiaMuaBanNhapXuat.Instance.DeleteFromDB(hashtable, false);
                }

                // The timer's Tick handler is run once right away, with null sender and event
                // args.
                timerKhuyenMai_Tick(null, null);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.Log(ex);
            }
        }

        private void cmbDoiTuong_RequestAddNewItem(MultiSearchDropDown sender, EventArgs e)
        {
            try
            {
                // Opens the partner editor with a null entity to create a new one; on OK the new
                // ID becomes the combo's value.
                ListForms.FrmEditDoiTac frm = new ListForms.FrmEditDoiTac((Lists.DoiTuongNghiepVu)null);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    Lists.DoiTuongNghiepVu newDoiTuong = (Lists.DoiTuongNghiepVu)frm.DoiTuong;
                    cmbDoiTuong.EditValue = newDoiTuong.ID;
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void cmbThueSuat_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Saved or posted invoices are not recalculated when the tax rate changes; this
                // also covers the value set while loading a saved invoice.
                if (_EditState == EditState.Saved || _EditState == EditState.SavedInLedger) return;

                if (!(cmbThueSuat.EditValue is Guid) || (Guid)cmbThueSuat.EditValue == Guid.Empty) return;
                FrmProgressBar.StartShowProgress("Đang tính lại thuế suất cho từng hàng hóa");
                // Each row's Value8 is parsed and written back; writing through the DataRow
                // indexer raises the table's ColumnChanged event, so handlers on that table run
                // for every row before the totals are refilled.
                foreach (DataRow dr in _GridDataSouce.Rows)
                {
                    decimal Value8 = CommonLib.ConvertToDecimal(dr["Value8"].ToString());
                    dr["Value8"] = Value8;
                }
                FillTongCong();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.Log(ex);
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }

        private void cmbTienTe_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // A non-Guid or empty currency leaves the rate and its visibility unchanged.
                if (!(cmbTienTe.EditValue is Guid) || (Guid)cmbTienTe.EditValue == Guid.Empty) return;
                TienTe tienTe = DanhMucTienTe.Instance.GetByID((Guid)cmbTienTe.EditValue);

                // The rate comes from the currency list, and the rate field and label are hidden
                // for the accounting currency.
                txtTyGia.EditValue = tienTe.TyGia;
                txtTyGia.Visible = !tienTe.LaTienHoachToan;
                lblTyGia.Visible = !tienTe.LaTienHoachToan;
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.Log(ex);
            }
        }

        private void txtTyGia_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // An empty text is ignored; a non-empty text whose EditValue is not a boxed
                // decimal makes the cast throw, which is shown and logged.
                if (txtTyGia.Text != "")
                {
                    decimal tygiaAmount = (decimal)txtTyGia.EditValue;
                    _ChungTu.TyGiaThucTe = tygiaAmount;
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void dateNgay_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Keeps the slip's date equal to the invoice date, including each time Load sets
                // dateNgay.
                dateNgayPhieu.DateTime = dateNgay.DateTime;
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
    }
}
