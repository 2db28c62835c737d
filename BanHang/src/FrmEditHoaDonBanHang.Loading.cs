/*
 * Loads and wires the sales invoice editing form, which edits a sales voucher (_ChungTu) and its
 * linked stock issue slip (_PhieuXuatKho) side by side. The Load handler runs three guarded
 * stages: it first binds the slip's warehouse, account and goods lists and its line grid and sets
 * the edit state, then binds the invoice's customer, currency, account and tax lists and fills
 * header fields, and finally imports order-tool rows when a detail table was supplied. Event
 * handlers then keep the two documents in step as the user edits: the customer sets the payment
 * term, receivable balance and remembered prices, the currency sets the exchange rate, and the
 * invoice date is copied to the slip date. Each stage and handler catches its own exceptions, so
 * one failure does not stop the others.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using DevExpress.Data;
using ListForms;
using Lists;
using Vouchers;
using BasicForms;
using GeneralLibs;

namespace BanHang
{
    public partial class FrmEditHoaDonBanHang : FrmEditChungTu
    {
        private void FrmEditHoaDonBanHang_Load(object sender, EventArgs e)
        {
            // The designer also raises Load, and none of the catalogue or database work below may
            // run there.
            if (this.DesignMode) return;

            #region Load danh muc for grid and controls
            // The goods combo and the line grid both get image display and a connection string
            // unless the configuration forbids goods images.
            if (Config.HangHoaKemAnh != DuocPhepHangHoaKemAnh.KhongDuocPhep)
            {
                cmbMaHang._ShowImage = customGridKhoanMuc._ShowImage = true;
                cmbMaHang._ConnectionString = customGridKhoanMuc._ConnectionString = LocalSettings.ConnectString;
            }

            // Comparing the upper-cased store name makes the marker match in any letter case;
            // matching stores lock the tax-rate combo.
            if (DanhMucStore.CurrentStore().Ten.ToUpper().Contains("VELRIDEX"))
                cmbThueSuat.Enabled = false;
            else cmbThueSuat.Enabled = true;

            // The cost total and the slip amount box appear only for the SupAdmin user name or a
            // user whose role list contains Admin.
            if (CustomSecurity.User.CurUser.UserName == "SupAdmin" || CustomSecurity.User.CurUser.RoleList.Contains("Admin"))
            {
                lblTongGiaVon.Visible = true;
                txtSoTienNTPhieu.Visible = true;
            }
            else
            {
                lblTongGiaVon.Visible = false;
                txtSoTienNTPhieu.Visible = false;
            }
            // Only the interval is set here, at 1000 ms; this handler never starts the timer.
            timerKhuyenMai.Interval = 1000;
            try
            {
                cmbKho.DataSource = DanhMucKho.GetAll().DataView;
                cmbKho.DisplayColumn = "Ten";
                cmbKho.ValueColumn = "ID";
                cmbKho.AddVisibleColumn("Ma", "Mã");
                cmbKho.AddVisibleColumn("Ten", "Tên");

                // The cost-account and stock-account combos each bind a view from a separate call
                // instead of one shared view.
                DataView dataView111 = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
                DataView dataView112 = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
                cmbTaiKhoanGiaVon.DataSource = dataView111;
                cmbTaiKhoanGiaVon.DisplayColumn = "SoHieu";
                cmbTaiKhoanGiaVon.ValueColumn = "ID";
                cmbTaiKhoanGiaVon.AddVisibleColumn("SoHieu", "Số hiệu");
                cmbTaiKhoanGiaVon.AddVisibleColumn("Ten", "Tên");

                cmbTaiKhoanKho.DataSource = dataView112;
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

                // SearchWithNumber follows the configuration flag, and any value other than
                // DuocPhep turns it off.
                if (Config.SuDungSearchWithNumberChoCombo == SuDungSearchWithNumberChoCombo.DuocPhep)
                    cmbMaHang.SearchWithNumber = true;
                else cmbMaHang.SearchWithNumber = false;

                // An existing slip, meaning a non-null one with a non-empty ChungTuID, supplies
                // its own warehouse, amount, accounts, number and date; otherwise the defaults
                // below are used.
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
                    dateNgay.DateTime = _ChungTu.Ngay.Date;
                    Guid loginIDKho = LocalSettings.HeThong.KhoID;
                    // The warehouse is preset only when the local system setting holds a non-empty
                    // warehouse ID, so a new slip can still have no warehouse at this point.
                    if (LocalSettings.HeThong.KhoID != Guid.Empty)
                        cmbKho.EditValue = LocalSettings.HeThong.KhoID;
                    txtSoTienNTPhieu.EditValue = 0.0M;
                    // Default accounts are found through fixed property keys in the default
                    // account configuration, one for the stock side and one for the cost side.
                    cmbTaiKhoanKho.EditValue = DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("BanLe_CoXuatKho");
                    cmbTaiKhoanGiaVon.EditValue = DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("BanLe_NoGiaVon");
                }
                // The slip lines load before the table handlers are attached at the next lines, so
                // filling the table does not fire DataTable_ColumnChanged, RowChanged or
                // RowDeleted.
                _PhieuXuatKho.LoadKhoanMuc();
                customGridKhoanMuc.DataSource = _PhieuXuatKho.DanhSachKhoanMuc.DataTable;
                // Grid columns are laid out from the voucher layout configuration filtered by this
                // voucher's type.
                customGridKhoanMuc.FormatColumns(Config.GiaoDienChungTu.Filter(this._ChungTu.LoaiChungTuID));
                _PhieuXuatKho.DanhSachKhoanMuc.DataTable.ColumnChanged += new DataColumnChangeEventHandler(DataTable_ColumnChanged);
                _PhieuXuatKho.DanhSachKhoanMuc.DataTable.RowChanged += new DataRowChangeEventHandler(DataTable_RowChanged);
                _PhieuXuatKho.DanhSachKhoanMuc.DataTable.RowDeleted += new DataRowChangeEventHandler(DataTable_RowDeleted);

                #region Cấu hình cho grid
                // Each entry maps a grid column name to its lookup source, so the five account
                // columns TaiKhoan1ID to TaiKhoan5ID each get a list of lowest-level accounts
                // shown by account number.
                CustomControls.DataForGrid data1 = null;
                data1 = new CustomControls.DataForGrid();
                data1.DataSource = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
                data1.AddVisibleColumn("SoHieu", "Số hiệu");
                data1.AddVisibleColumn("Ten", "Tên");
                data1.DisplayColumn = "SoHieu";
                data1.ValueColumn = "ID";
                customGridKhoanMuc.HtDataForGrid.Add("TaiKhoan1ID", data1);

                data1 = new CustomControls.DataForGrid();
                data1.DataSource = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
                data1.AddVisibleColumn("SoHieu", "Số hiệu");
                data1.AddVisibleColumn("Ten", "Tên");
                data1.DisplayColumn = "SoHieu";
                data1.ValueColumn = "ID";
                customGridKhoanMuc.HtDataForGrid.Add("TaiKhoan2ID", data1);

                data1 = new CustomControls.DataForGrid();
                data1.DataSource = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
                data1.AddVisibleColumn("SoHieu", "Số hiệu");
                data1.AddVisibleColumn("Ten", "Tên");
                data1.DisplayColumn = "SoHieu";
                data1.ValueColumn = "ID";
                customGridKhoanMuc.HtDataForGrid.Add("TaiKhoan3ID", data1);

                data1 = new CustomControls.DataForGrid();
                data1.DataSource = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
                data1.AddVisibleColumn("SoHieu", "Số hiệu");
                data1.AddVisibleColumn("Ten", "Tên");
                data1.DisplayColumn = "SoHieu";
                data1.ValueColumn = "ID";
                customGridKhoanMuc.HtDataForGrid.Add("TaiKhoan4ID", data1);

                data1 = new CustomControls.DataForGrid();
                data1.DataSource = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
                data1.AddVisibleColumn("SoHieu", "Số hiệu");
                data1.AddVisibleColumn("Ten", "Tên");
                data1.DisplayColumn = "SoHieu";
                data1.ValueColumn = "ID";
                customGridKhoanMuc.HtDataForGrid.Add("TaiKhoan5ID", data1);

                data1 = new CustomControls.DataForGrid();
                data1 = new CustomControls.DataForGrid();
                customGridKhoanMuc.PopupHeight = 200;
                customGridKhoanMuc.PopupWidth = 500;
                // The grid's goods lookup shows the goods name in the cell, while the header goods
                // combo shows the code.
                data1 = new CustomControls.DataForGrid();
                data1.DataSource = DanhMucVatTuHangHoa.GetDanhMucHangHoaDangSuDung().DataView;
                data1.AddVisibleColumn("Ma", "Mã", 100, 1);
                data1.AddVisibleColumn("Ten", "Tên", 320, 2);
                data1.AddVisibleColumn("GiaBia", "Giá bán", 80, 3, false);
                data1.DisplayColumn = "Ten";
                data1.ValueColumn = "ID";
                customGridKhoanMuc.HtDataForGrid.Add("VatTuHangHoa1ID", data1);
                #endregion

                this.SetNumberDisplayFormat();

                // Totals are filled before the edit state is set, and the state depends only on
                // the invoice: an existing voucher that is posted becomes SavedInLedger, an
                // existing one that is not becomes Saved, and an unsaved one becomes CreatingNew.
                FillTongCong();
                if (_ChungTu.ChungTuID != Guid.Empty)
                {
                    if (_ChungTu.GhiSo)
                        SetEditState(EditState.SavedInLedger);
                    else
                        SetEditState(EditState.Saved);
                }
                else
                {
                    SetEditState(EditState.CreatingNew);
                }
            }
            catch (Exception ex)
            {
                // A failure in this first stage is shown and logged, and Load still goes on to the
                // second stage.
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            #endregion

            try
            {
                bool success = false;
                PreventOpenMultiSameChungTuConcurrency(out success);
                // When the out flag comes back true, Load returns at once, so the customer and
                // currency lists, the header fields, the order-tool import and the number-conflict
                // subscription at the end are all skipped.
                if (success == true) return;
                this.cmbDoiTuong.Focus();

                #region Load danh muc len controls

                try
                {
                    // The payment term is limited to 1 to 90 days, and ShowErrorMessage reports
                    // values outside that range.
                    nmrSoNgayThanhToan.Max = 90;
                    nmrSoNgayThanhToan.Min = 1;
                    nmrSoNgayThanhToan.ShowErrorMessage = true;

                    cmbDoiTuong.DataSource = DanhMucDoiTuongNghiepVu.GetDanhMucKhachHang().DataView;
                    cmbDoiTuong.DisplayColumn = "Ten";
                    cmbDoiTuong.ValueColumn = "ID";
                    cmbDoiTuong.AddVisibleColumn("Ma", "Mã");
                    cmbDoiTuong.AddVisibleColumn("Ten", "Tên");
                    cmbDoiTuong.ShowAddButton = true;
                    // The add button on the customer combo opens the partner editor through
                    // cmbDoiTuong_RequestAddNewItem.
                    cmbDoiTuong.RequestAddNewItem += new CustomControls.MultiSearchDropDown.OnRequestAddNewItem(cmbDoiTuong_RequestAddNewItem);

                    cmbPhuongThucThanhToan.DataSource = DanhMucPhuongThucThanhToanBanHang.Instance.DataView;
                    cmbPhuongThucThanhToan.DisplayColumn = "Ten";
                    cmbPhuongThucThanhToan.ValueColumn = "ID";
                    cmbPhuongThucThanhToan.AddVisibleColumn("Ma", "Mã");
                    cmbPhuongThucThanhToan.AddVisibleColumn("Ten", "Tên");

                    // Debit and VAT accounts are bound the same way as the slip's accounts, each
                    // to its own view of lowest-level accounts.
                    DataView dataView111 = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
                    DataView dataView112 = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
                    cmbTaiKhoanNo.DataSource = dataView111;
                    cmbTaiKhoanNo.DisplayColumn = "SoHieu";
                    cmbTaiKhoanNo.ValueColumn = "ID";
                    cmbTaiKhoanNo.AddVisibleColumn("SoHieu", "Số hiệu");
                    cmbTaiKhoanNo.AddVisibleColumn("Ten", "Tên");

                    cmbTaiKhoanVat.DataSource = dataView112;
                    cmbTaiKhoanVat.DisplayColumn = "SoHieu";
                    cmbTaiKhoanVat.ValueColumn = "ID";
                    cmbTaiKhoanVat.AddVisibleColumn("SoHieu", "Số hiệu");
                    cmbTaiKhoanVat.AddVisibleColumn("Ten", "Tên");

                    DataView dataView121 = DanhMucTienTe.GetAll().DataView;
                    cmbTienTe.DataSource = dataView121;
                    cmbTienTe.DisplayColumn = "Ma";
                    cmbTienTe.ValueColumn = "ID";
                    cmbTienTe.AddVisibleColumn("Ma", "Mã");
                    cmbTienTe.AddVisibleColumn("Ten", "Tên");

                    DataView dataView13 = DanhMucThueSuat.GetAll().DataView;
                    cmbThueSuat.DataSource = dataView13;
                    cmbThueSuat.DisplayColumn = "Ma";
                    cmbThueSuat.ValueColumn = "ID";
                    cmbThueSuat.AddVisibleColumn("Ma", "Mã");
                    cmbThueSuat.AddVisibleColumn("Ten", "Tên");

                    #endregion
                    // Invoice lines are loaded after the lists are bound and before the header
                    // fields are filled.
                    _ChungTu.LoadKhoanMuc();

                    #region Load du lieu tu Doi tuong Chung tu
                    // For a saved invoice, header fields come from the voucher itself, including
                    // its date, which overwrites the slip date set in the first stage.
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
                        // A new invoice starts in the accounting currency.
                        cmbTienTe.EditValue = DanhMucTienTe.Instance.GetTienHoachToan().ID;
                        // A null warehouse is replaced by Guid.Empty so the Guid cast on the next
                        // line cannot throw; the warehouse lookup may then return null, which the
                        // store check below tests.
                        if (cmbKho.EditValue == null) cmbKho.EditValue = Guid.Empty;
                        Kho kho = DanhMucKho.Instance.GetByID((Guid)cmbKho.EditValue);
                        Store store = DanhMucStore.Instance.GetByStoreID(Config.StoreID);
                        // For a store whose name contains the marker and a warehouse that was
                        // found, the number is built from the HoaDonBanHang voucher type with the
                        // warehouse code followed by HĐB as prefix; every other case uses this
                        // form's voucher type.
                        if (store.Ten.ToUpper().Contains("VALRAREL") && kho != null)
                            txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(((Lists.DoiTuong)DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanHang")).ID, kho.Ma + "HĐB", 4, true);
                        else
                            txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(this._ChungTu.LoaiChungTuID, true);
                        // A new invoice takes the system date, not the slip date set earlier.
                        dateNgay.DateTime = CommonLib.GetSystemDateTime();
                        cmbTaiKhoanVat.EditValue = DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("VatDauRa");
                        // All money and quantity totals start at zero for a new invoice.
                        txtTienHangNT.EditValue = 0.0M;
                        txtTienChietKhauNT.EditValue = 0.0M;
                        txtTienVatNT.EditValue = 0.0M;
                        txtSoTienNT.EditValue = 0.0M;
                        txtTienTheoGiaBiaNT.EditValue = 0.0M;
                        txtTongSoLuong.EditValue = 0.0M;
                        // Every step in this block is optional: the first exception, for example a
                        // missing V00 tax code, silently skips the steps after it, including the
                        // warehouse fallback.
                        try
                        {
                            PhuongThucThanhToanBanHang ptttbh = DanhMucPhuongThucThanhToanBanHang.Instance.GetByMa("CONGNO");
                            if (ptttbh != null)
                                cmbPhuongThucThanhToan.EditValue = ptttbh.ID;
                            cmbThueSuat.EditValue = ((Lists.DoiTuong)(DanhMucThueSuat.Instance.GetByProperty("Ma", "V00"))).ID;
                            // When still no warehouse is chosen, the first warehouse in the
                            // catalogue is used.
                            if (cmbKho.EditValue == null || (Guid)cmbKho.EditValue == Guid.Empty)
                                cmbKho.EditValue = DanhMucKho.Instance[0].ID;
                        }
                        catch (Exception) { }
                    }
                    #endregion
                }
                catch (SqlException exSqlDatabase)
                {
                    // SQL errors become a CustomException carrying a readable message, and the
                    // outer catch then shows and logs it.
                    throw (new CustomException(CustomException.GetSqlExceptionMessage(exSqlDatabase)));
                }
                catch (Exception exCommon)
                {
                    // A CustomException passes through unchanged; any other exception is rethrown
                    // as a plain Exception that keeps only the message.
                    if (exCommon is CustomException) throw exCommon;
                    throw (new Exception(exCommon.Message));
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }

            try
            {
                // The import runs last, after both documents are initialised, and only when a
                // detail table from the order tool was given.
                if (_DataTableDetailCongCuDatHang != null)
                {
                    LoadDataFromCongCuDatHang();
                }
            }
            catch (Exception ex) { FrmExceptionNotifier.ShowAndLog(ex); }

            // This subscription is reached only when Load did not return early.
            this.ResolveConflictSoChungTu += FrmEditRelativeChungTu_ResolveConflictSoChungTu;

        }

        /// <summary>
        /// Turns each row of the order-tool detail table into a slip line, while a progress window
        /// shows how far the import has got.
        /// </summary>
        private void LoadDataFromCongCuDatHang()
        {
            int IdRowTable = 0;
            FrmProgressBar.StartShowProgress();
            // With exactly one warehouse in the catalogue, that warehouse is selected; with
            // several, the current choice stays.
            if (DanhMucKho.Instance.Count == 1)
                cmbKho.EditValue = DanhMucKho.Instance[0].ID; ;
            // Both documents get the same fixed description before any rows are added.
            _ChungTu.DienGiai = "Bù trừ từ chức năng tự sinh phiếu cân đối";
            _PhieuXuatKho.DienGiai = "Bù trừ từ chức năng tự sinh phiếu cân đối";

            try
            {
            foreach (DataRow row in _DataTableDetailCongCuDatHang.Rows)
                try
                {
                    // The counter is incremented after formatting, so with 3 rows the status reads
                    // 0/3, 1/3 and then 2/3.
                    FrmProgressBar.Status = string.Format("Phiếu xuất kho: đã nhập được {0}/{1}", IdRowTable++, _DataTableDetailCongCuDatHang.Rows.Count);
                    DataRow dr = _PhieuXuatKho.DanhSachKhoanMuc.DataTable.NewRow();

                    // A row whose goods code is not in the catalogue is skipped.
                    VatTuHangHoa vtuhh = DanhMucVatTuHangHoa.GetByMa(row["Ma"].ToString());
                    // The cast expects a decimal in SoLuongDat; any other value, DBNull included,
                    // throws and ends the whole import.
                    decimal SoLuongDat = (decimal)row["SoLuongDat"];
                    // Rows with a zero or negative ordered quantity add nothing, and the new row
                    // made above is simply not added.
                    if (SoLuongDat > 0 && vtuhh != null)
                    {
                        dr["VatTuHangHoa1ID"] = vtuhh.ID;
                        dr["Value1"] = SoLuongDat;
                        dr["Value8"] = 100;
                        _PhieuXuatKho.DanhSachKhoanMuc.DataTable.Rows.Add(dr);
                    }
                }
                catch (SqlException exception)
                {
                    // If any row throws, the exception leaves the method and the progress
                    // window is closed by the finally block below.
                    throw new CustomException(CustomException.GetSqlExceptionMessage(exception));
                }
                catch (Exception exception)
                {
                    // A CustomException keeps its type; any other error is rethrown with only its
                    // message.
                    if (exception is CustomException)
                        throw exception;
                    throw new Exception(exception.Message);
                }
            }
            finally
            {
                // The progress window is closed whether the loop finishes or throws.
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Raised when a voucher number is already in use in the same fiscal year: isChungTuGoc
        /// picks the invoice number box and otherwise the slip number box, and showQuestion decides
        /// whether the user is asked first.
        /// </summary>
        void FrmEditRelativeChungTu_ResolveConflictSoChungTu(string soChungTu, bool isChungTuGoc, bool showQuestion)
        {
            try
            {
                if (isChungTuGoc == true)
                {
                    if (showQuestion == true)
                    {
                        // Answering No leaves the number as it is, so the conflict stays for the
                        // user to resolve.
                        if (MessageBox.Show(string.Format("Đã có chứng từ số {0} cùng năm tài chính tồn tại trong CSDL.\nBạn có muốn tự động tăng số chứng từ lên 1 đơn vị không?",
                                            soChungTu), "Thông báo", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                        {
                            // The new number is computed from the conflicting number with a step
                            // of 1 and written back to the invoice number box.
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
                    if (showQuestion == true)
                    {
                        if (MessageBox.Show(string.Format("Đã có chứng từ số {0} cùng năm tài chính tồn tại trong CSDL.\nBạn có muốn tự động tăng số chứng từ lên 1 đơn vị không?",
                                        soChungTu), "Thông báo", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                        {
                            // The same step of 1 is applied to the slip number box when the
                            // conflict is on the slip.
                            txtSoPhieu.EditValue = CommonLib.TangSoChungTuTuDong(soChungTu, 1);
                        }
                    }
                    else
                    {
                        txtSoPhieu.EditValue = CommonLib.TangSoChungTuTuDong(soChungTu, 1);
                    }

                }
            }
            catch (Exception ex) { FrmExceptionNotifier.ShowAndLog(ex); }
        }

        /// <summary>
        /// Updates name, payment term, receivable balance and remembered prices when the customer
        /// changes, then reruns the promotion check.
        /// </summary>
        private void cmbDoiTuong_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // lưu giá mua bán nhập xuất
                Guid recentDoiTuongID = _ChungTu.DoiTuongNghiepVu1ID;

                // Only a non-empty Guid goes on, so clearing the combo leaves the previous name,
                // term and balance showing.
                if (!(cmbDoiTuong.EditValue is Guid) || (Guid)cmbDoiTuong.EditValue == Guid.Empty) return;
                DoiTuongNghiepVu doiTuong = DanhMucDoiTuongNghiepVu.Instance.GetByID((Guid)cmbDoiTuong.EditValue);
                txtTenDoiTuong.Text = doiTuong.Ten;
                // The voucher's customer is replaced only after the previous ID was captured
                // above, which the price memory further down needs.
                _ChungTu.DoiTuongNghiepVu1ID = (Guid)cmbDoiTuong.EditValue;
                int ngaythanhtoancongno = 0;
                // The payment term counts days from the invoice day up to the customer's fixed
                // payment day in the same month. For example, a fixed day of 25 and an invoice on
                // the 10th give 15; an invoice on or after the 25th counts to the 25th of the next
                // month; a fixed day of 0 gives 0.
                if (doiTuong.NgayThanhToanFix > 0 && dateNgay.DateTime.Day < doiTuong.NgayThanhToanFix)
                    ngaythanhtoancongno = doiTuong.NgayThanhToanFix - dateNgay.DateTime.Day;
                else if (doiTuong.NgayThanhToanFix > 0)
                {
                    DateTime htNext = new DateTime(dateNgay.DateTime.Year, dateNgay.DateTime.Month, 1).AddMonths(1);
                    // Math.Min caps the day at the length of the next month, so a fixed day of 31
                    // with a 30-day next month lands on the 30th; for example an invoice on the
                    // 28th of a 31-day month with a fixed day of 25 gives 28 days.
                    htNext = htNext.AddDays(Math.Min(doiTuong.NgayThanhToanFix, DateTime.DaysInMonth(htNext.Year, htNext.Month)) - 1);
                    ngaythanhtoancongno = (htNext - dateNgay.DateTime.Date).Days;
                }

                // This is set after the 1 to 90 range was configured in Load, and ShowErrorMessage
                // is on, so a computed 0 (no fixed day) lands outside that range.
                nmrSoNgayThanhToan.Text = ngaythanhtoancongno.ToString();

                // hiển thị công nợ khách hàng
                SoDuTheoDoiTuong sodudtdt = SoDuTheoDoiTuong.CalculateFromDB(dateNgay.DateTime, DanhMucTaiKhoan.Instance.GetBySoHieu("131").ID, doiTuong.ID);
                txtCongNo.EditValue = sodudtdt.DuNo;

                // lưu giá mua bán nhập xuất
                if (DanhMucLoaiChungTu.Instance.GetByID(this._ChungTu.LoaiChungTuID).NhoGiaMuaBanNhapXuat)
                    if (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying)
                        if (recentDoiTuongID != Guid.Empty)
                        {
                            Hashtable UnchangedValues = new Hashtable();
                            // Only lines whose DataRow is not Unchanged are saved under the new
                            // customer, with their Value8 and Value6 values.
                            foreach (KhoanMucChungTu kmct in _PhieuXuatKho.DanhSachKhoanMuc)
                            {
                                if (kmct.DataRow.RowState != DataRowState.Unchanged)
                                {
                                    // The table keeps at most one entry, the previous customer
                                    // mapped to the goods of the first changed line, and it is
                                    // passed on even when empty.
                                    if (!UnchangedValues.ContainsKey(recentDoiTuongID))
                                        UnchangedValues.Add(recentDoiTuongID, kmct.VatTuHangHoa1ID);
                                    DanhMucNhoGiaMuaBanNhapXuat.Instance.SaveSingleRow((Guid)cmbDoiTuong.EditValue, kmct.VatTuHangHoa1ID, false, kmct.Value8, kmct.Value6);
                                }
                            }
                            DanhMucNhoGiaMuaBanNhapXuat.Instance.DeleteFromDB(UnchangedValues, false);
                        }

                // The promotion timer's tick handler is called directly with null arguments so it
                // runs at once instead of waiting for the timer.
                timerKhuyenMai_Tick(null, null);
            }
            catch (Exception exc)
            {
                // Errors here are only logged, never shown to the user.
                FrmExceptionNotifier.Log(exc);
            }
        }

        /// <summary>
        /// Opens the partner editor with no existing partner and, on OK, selects the saved partner
        /// in the customer combo.
        /// </summary>
        private void cmbDoiTuong_RequestAddNewItem(CustomControls.MultiSearchDropDown sender, EventArgs e)
        {
            try
            {
                FrmEditDoiTac frm = new FrmEditDoiTac(null);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // The cast throws when the editor returns another kind of partner, and the
                    // catch below shows that error.
                    DoiTuongNghiepVu item = (DoiTuongNghiepVu)frm.DoiTuong;
                    cmbDoiTuong.EditValue = item.ID;
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Rewrites each grid row's Value8 when the tax rate changes, then recomputes the totals.
        /// </summary>
        private void cmbThueSuat_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Saved, posted and undefined forms are left alone, which also keeps the values
                // filled during Load from being rewritten.
                if (_EditState == EditState.SavedInLedger ||
                    _EditState == EditState.Saved ||
                    _EditState == EditState.Undefined)
                    return;
                if (!(cmbThueSuat.EditValue is Guid) || (Guid)cmbThueSuat.EditValue == Guid.Empty) return;
                FrmProgressBar.StartShowProgress("Đang tính lại thuế suất cho từng hàng hóa");
                // Writing each value back, converted to decimal, raises the table's column-change
                // events row by row before FillTongCong sums the totals.
                foreach (DataRow dr in _GridDataSouce.Rows)
                {
                    decimal thue;
                    thue = CommonLib.ConvertToDecimal(dr["Value8"].ToString());
                    dr["Value8"] = thue;
                }
                FillTongCong();
            }
            catch (Exception exc)
            {
                FrmExceptionNotifier.Log(exc);
            }
            finally
            {
                // FinishShowProgress also runs after the early returns above, before any progress
                // window was started.
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Sets the exchange rate from the chosen currency and shows the rate field and its label
        /// only for a currency other than the accounting one.
        /// </summary>
        private void cmbTienTe_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (!(cmbTienTe.EditValue is Guid) || (Guid)cmbTienTe.EditValue == Guid.Empty) return;
                TienTe tt = DanhMucTienTe.Instance.GetByID((Guid)cmbTienTe.EditValue);
                txtTyGia.EditValue = tt.TyGia;
                txtTyGia.Visible = !tt.LaTienHoachToan;
                lblTyGia.Visible = !tt.LaTienHoachToan;
            }
            catch (Exception exc)
            {
                FrmExceptionNotifier.Log(exc);
            }
        }

        /// <summary>
        /// Copies the typed exchange rate into the voucher's actual rate whenever the text is not
        /// empty.
        /// </summary>
        private void txtTyGia_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtTyGia.Text != "")
                {
                    // The cast needs a boxed decimal in EditValue; any other value throws, and the
                    // error is shown.
                    decimal TyGia = (decimal)txtTyGia.EditValue;
                    _ChungTu.TyGiaThucTe = TyGia;
                }
            }
            catch (Exception exc)
            {
                FrmExceptionNotifier.ShowAndLog(exc);
            }
        }

        /// <summary>
        /// Keeps the slip date equal to the invoice date, so a change to the invoice date also
        /// moves the slip date.
        /// </summary>
        private void dateNgay_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                this.dateNgayPhieu.DateTime = this.dateNgay.DateTime;
            }
            catch (Exception exc)
            {
                FrmExceptionNotifier.ShowAndLog(exc);
            }
        }
    }
}
