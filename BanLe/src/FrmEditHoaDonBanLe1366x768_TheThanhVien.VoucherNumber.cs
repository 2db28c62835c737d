/*
 * Partial form logic for a retail invoice screen with membership points. It checks and regenerates
 * voucher numbers, adds scanned items to the first dependent voucher's item list, and computes
 * per-item cost. It also attaches and opens invoice images, spreads a total discount over rows as
 * a percentage, and backfills missing point-tracking records from past invoices. Point backfilling
 * and catalogue reloading run on a new thread when called from the UI thread, and run
 * synchronously through Invoke otherwise. Most handlers catch their own exceptions and report or
 * log them through FrmExceptionNotifier, so a failure stays inside the handler that raised it.
 */
using System;
using System.IO;
using System.Data;
using System.Data.SqlClient;
using System.Threading;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using CustomControls;
using System.Diagnostics;

using GeneralLibs;
using BasicForms;
using Vouchers;
using Lists;
using KhuyenMai;
namespace BanLe
{    
    public partial class FrmEditHoaDonBanLe1366x768_TheThanhVien : FrmBase
    {
        /// <summary>
        /// Kiểm tra trùng số không kèm số máy
        /// </summary>        
        public bool CheckExistedSoChungTuKhongKemSoMayInDB(string soChungTu, Guid chungTuID)
        {
            // The connection is opened inside the try so the finally closes it on every path,
            // including the early return when a duplicate is found.
            SqlConnection con = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                con.Open();
                // Any leading machine-number part is stripped first, because the query compares
                // against SoKhongKemSoMay, the number stored without that prefix.
                if (CommonLib.StartWithSoMay(soChungTu)) soChungTu = CommonLib.CutSoMayWithOutSoChungTu(soChungTu);
                SqlCommand cmd = con.CreateCommand();                                  
                // A duplicate is any voucher in the configured financial year with the same bare
                // number, excluding the voucher being edited. Passing that voucher's own ID keeps
                // an edit from matching itself.
                cmd.CommandText = "SELECT * FROM ChungTu WHERE DATEPART(yyyy, Ngay) = @NamTaiChinh AND SoKhongKemSoMay = @SoChungTu AND ChungTuID <> @ChungTuID";
                cmd.Parameters.AddWithValue("@NamTaiChinh", Config.NamTaiChinh);
                // A null number is sent as an empty string, so the comparison only finds vouchers
                // whose bare number is empty.
                cmd.Parameters.AddWithValue("@SoChungTu", soChungTu ?? "");
                cmd.Parameters.AddWithValue("@ChungTuID", chungTuID);
                SqlDataReader reader = cmd.ExecuteReader();
                // Only whether at least one row exists matters. The first successful Read means
                // the number is taken and the method returns true.
                if (reader.Read()) return true;
                return false;
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Reacts to a number conflict by regenerating txtSo from the retail-invoice voucher type.
        /// It acts only for the root voucher; for a dependent voucher it does nothing.
        /// </summary>
        private void FrmEditRelativeChungTu_ResolveConflictSoChungTu(string soChungTu, bool isChungTuGoc, bool showQuestion)
        {
            try
            {
                if (isChungTuGoc)
                {
                    // When showQuestion is true the user is asked first and the number changes
                    // only on Yes. When it is false the number is replaced silently.
                    if (showQuestion) // cho phép sửa số chứng từ
                    {
                        if (MessageBox.Show(string.Format("Đã có chứng từ số {0} cùng năm tài chính tồn tại trong CSDL.\nBạn có muốn tự động tăng số chứng từ lên không?", soChungTu),
                            "Thông báo", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                        {
                            // The true argument asks for per-machine increments, which the
                            // generator honours only under the FixTrongCode numbering mode.
                            txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe").ID, true);
                        }
                    }
                    else
                    {
                        txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe").ID, true);
                    }
                }
            }
            catch (System.Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void cmbMaHang_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Warehouse and tax rate must both be chosen before any item entry. Each check
                // returns early with a warning, so a keypress without them does nothing else.
                if (!(cmbKho.EditValue is Guid) || ((Guid)cmbKho.EditValue) == Guid.Empty)
                {
                    FrmWarning.Show("Thông báo", "Chưa chọn kho.");
                    return;
                }
                if (cmbThueSuat.EditValue == null || ((Guid)cmbThueSuat.EditValue) == Guid.Empty)
                {
                    FrmWarning.Show("Thông báo", "Chưa chọn thuế suất");
                    cmbThueSuat.Focus();
                    return;
                }


                // Only Enter while creating a new invoice adds an item. Other keys and other edit
                // states fall through and change nothing.
                if (e.KeyChar == '\r'
                    && (_EditState == EditState.CreatingNew))
                {
                    VatTuHangHoa vatTuHangHoa = DanhMucVatTuHangHoa.GetByMaInHangHoaDangSuDung(cmbMaHang.Text); // bỏ qua trường mã nội bộ
                    if (vatTuHangHoa != null)
                    {
                        // The row limit applies only when the version text contains neither
                        // spelling of the advanced-edition marker and the configured limit is not
                        // -1. A limit of -1 therefore means unlimited, and the count checked is
                        // the grid's current row count.
                        if (!LocalSettings.VersionPhanMem.Contains("Nâng Cao")
                             && !LocalSettings.VersionPhanMem.Contains("Nang Cao")
                             && Config.SoLuongDongKhoanMuc != -1
                             && _GridDataSouce.Rows.Count >= Config.SoLuongDongKhoanMuc)
                        {
                            throw new Exception("Bạn chỉ có thể nhập số lượng hàng hóa tối đa là 10 trong phiên bản cơ bản");
                        }
                        // Items go into the item list of the first dependent voucher. The filter
                        // matches the item's ID in VatTuHangHoa1ID, so scanning an item that is
                        // already listed finds its existing row.
                        DataRow[] result = _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.Select(string.Format("VatTuHangHoa1ID = '{0}'", vatTuHangHoa.ID.ToString()));
                        if (result.Length > 0) // hien da co san hang trong khoanmuchang
                        {
                            // A non-decimal quantity, such as DBNull, is reset to 0 before the
                            // increment. Scanning then gives 1 instead of failing the cast.
                            if (!(result[0]["Value1"] is decimal)) result[0]["Value1"] = 0;
                            // Each repeat scan adds one to the existing row's quantity. For
                            // example, a row at 2 becomes 3, and no duplicate row is created.
                            result[0]["Value1"] = (decimal)result[0]["Value1"] + 1;
                        }
                        else
                        {
                            // For a new item, the row is created with quantity 1 and added to the
                            // same dependent voucher's list that the lookup searched.
                            KhoanMucChungTu khoanmuc = _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.CreateNew();
                            khoanmuc.VatTuHangHoa1ID = vatTuHangHoa.ID;
                            khoanmuc.Value1 = 1;
                            _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.Add(khoanmuc);
                        }
                    }
                    else
                    {
                        // The not-in-catalogue message is suppressed when the current store's
                        // upper-cased name contains a fixed marker.
                        if (!_Store.Ten.ToUpper().Contains("VALRAREL"))
                        {
                            MessageBox.Show("thuốc chưa có trong danh mục.");
                        }
                        
                    }
                    // Selecting and refocusing the code box lets the next code be scanned at once,
                    // whether or not the item was found.
                    cmbMaHang.Select();
                    cmbMaHang.Focus();                  
                }
            }
            catch (System.Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void cmbMaHang_EditValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (cmbMaHang.EditValue is Guid)
                {
                    // The edit value is treated as an item ID, and a missing catalogue entry is
                    // only reported. The value itself is left as it is.
                    VatTuHangHoa vatTuHangHoa = (VatTuHangHoa)DanhMucVatTuHangHoa.Instance.GetByID((Guid)cmbMaHang.EditValue);
                    if (vatTuHangHoa == null)
                    {
                        MessageBox.Show("thuốc chưa có trong danh mục");
                    }
                }
            }
            catch (System.Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Theodoidiembithieu
        /// </summary>
        private void InsertTheoDoiDiemBiThieu(string dbName, bool isLocal)
        {
            try
            {
                // The month floor is 0 by default, so every month of the current year qualifies.
                // In year 2020 the floor is 7, so only invoices from month 7 onward are scanned.
                int nam = 0;
                int thang = 0;
                nam = CommonLib.GetSystemDateTime().Year;
                if (nam == 2020) thang = 7;
                // Selects the current year's invoices that have a customer name other than the
                // walk-in label and are not yet referenced by a TheoDoiDiem row inserted this
                // year. The database name is spliced in as a prefix, so the same query works
                // against any of the store databases.
                string sql = string.Format(@"SELECT ChungTuID, So, Ngay, HoTenBenhNhan, DiaChi_DienThoaiBenhNhan, SoTienNT  
FROM {0}..ChungTu  
WHERE YEAR(Ngay) = {1} AND MONTH(Ngay) >= {2} 
	AND  ISNULL(HoTenBenhNhan, '') <> '' AND HoTenBenhNhan <> N'Khách lẻ' 
	AND ChungTuID NOT IN ( 
	SELECT ChungTuID FROM {0}..TheoDoiDiem WHERE YEAR(InsertDate) = {1} AND ChungTuID IS NOT NULL) --AND HoTenBenhNhan like N'%0900000000%' 
ORDER BY Ngay 
", dbName, nam, thang);

                DataTable dt = null;
                string connectString = "";
                // Local mode reads and writes through the local connection. Remote mode reads
                // through the member-card server connection and writes through a connection built
                // for the named database on that server.
                if (isLocal)
                {
                    dt = CommonLib.GetDataBySql(sql);
                    connectString = LocalSettings.ConnectString;
                }
                else
                {
                    dt = CommonLib.GetDataBySql(sql,LocalSettings.ConnectStringForTheThanhVien("WELLEREN"));
                    connectString = LocalSettings.ConnectStringForTheThanhVien("WELLEREN", dbName);
                }
                if (dt != null && dt.Rows.Count > 0)
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        Guid chungTuID = CommonLib.ConvertToGuid(row["ChungTuID"]);
                        string so= CommonLib.ConvertToString(row["So"]);
                        DateTime ngayDon = CommonLib.ConvertToDateTime(row["Ngay"]);
                        string nhom="";
                        string hoTen = CommonLib.ConvertToString(row["HoTenBenhNhan"]);
                        string dienThoai_DiaChi = CommonLib.ConvertToString(row["DiaChi_DienThoaiBenhNhan"]);
                        DateTime? ngaySinh = null;
                        decimal tongTien = CommonLib.ConvertToDecimal(row["SoTienNT"]);
                        // Points are computed from the invoice total alone, with 0 passed as the
                        // second argument.
                        decimal tongTichDiem = DanhMucTheoDoiDiem.Instance.TinhDiemChungTuHienTai(tongTien, 0);
                        // The phone number is pulled out of the customer-name text. When an
                        // existing tracking record has that phone, its name, phone, birth date and
                        // group replace the invoice's own values.
                        string dienThoaiOnly = CommonLib.ExtractPhone10NumberFromText(hoTen);
                        TheoDoiDiem theoDoiDiem = Lists.DanhMucTheoDoiDiem.GetBySDTInDB(dienThoaiOnly);
                        if (theoDoiDiem != null)
                        {
                            hoTen = theoDoiDiem.HoTen;
                            dienThoai_DiaChi = theoDoiDiem.DienThoai;
                            ngaySinh = theoDoiDiem.NgaySinh;
                            nhom = theoDoiDiem.Nhom;
                        }
                        // Each insert has its own try, so one failing row is skipped and the
                        // remaining invoices are still processed.
                        try
                        {
                            // insert vao theodoidiem server

                            if (hoTen != "") Lists.DanhMucTheoDoiDiem.InsertToDB(nhom, hoTen, dienThoai_DiaChi, ngaySinh, chungTuID, so,
                            tongTichDiem, 0, 0, tongTien, 0, connectString);
                        }
                        catch (Exception ex)
                        {
                            
                        }
                        
                    }
                }
            }
            catch (Exception ex)
            { 
            }
        }
        private void InsertTheoDoiDiemBiThieu()
        {
            try
            {
                // The member-card server is probed with a 5000 timeout. An empty return string is
                // taken to mean it is reachable.
                if (CommonLib.TestServerTheThanhVienOK(LocalSettings.IPServerTheThanhVien("WELLEREN"), 5000) == "")
                {
                    //thieu theodoidiem o nhieu cua hang
                    InsertTheoDoiDiemBiThieu("WelleRenCenter", false);
                    // The four remote store databases are backfilled one after another, each
                    // through the same query-and-insert routine.
                    InsertTheoDoiDiemBiThieu("WelleRenCS2Center", false);
                    InsertTheoDoiDiemBiThieu("WelleRenCS3Center", false);
                    InsertTheoDoiDiemBiThieu("WelleRenCS5Center", false);
                }
                else //lưu lại ở local
                {
                    // When the server is unreachable, only the local system database is
                    // backfilled.
                    InsertTheoDoiDiemBiThieu(GeneralLibs.LocalSettings.HeThong.DB_Name, true);
                }
                // update info by sdt duplicate
                DanhMucTheoDoiDiem.UpdateInfoBySDTDuplicate1();
                DanhMucTheoDoiDiem.UpdateInfoBySDTDuplicate();
            }
            catch (Exception ex)
            {                
            }
        }
        private void ThreadInsertTheoDoiDiemBiThieu()
        {            
            try
            {
                // When called off the UI thread, the backfill runs synchronously on the UI thread
                // through Invoke. On the UI thread it starts a new thread and returns at once.
                if (this.InvokeRequired)
                {
                    MethodInvoker myMethodInvoker = () =>
                    {
                        InsertTheoDoiDiemBiThieu();
                    };
                    this.Invoke(myMethodInvoker);
                    return;
                }
                Thread t = new Thread(new ThreadStart(InsertTheoDoiDiemBiThieu));
                t.Start();
            }
            catch (Exception ex)
            {
            }
            finally
            {
                // The progress bar is closed as soon as the thread starts, not when the backfill
                // finishes.
                BasicForms.FrmProgressBar.FinishShowProgress();
            }
        }
        private void ReloadDanhMuc()
        {
            try
            {
                // The reload time is stamped before loading starts, so it records the attempt even
                // if the load later fails.
                _TimeReloadLatest = DateTime.Now;
                if (this.InvokeRequired)
                {
                    MethodInvoker myMethodInvoker = () =>
                    {
                        DanhMucVatTuHangHoa.Instance.LoadFromDB();
                    };
                    this.Invoke(myMethodInvoker);
                }
                else
                {
                    // On the UI thread, the catalogue is reloaded on a new thread so the form
                    // stays responsive. From other threads it is loaded synchronously through
                    // Invoke.
                    Thread t = new Thread(new ThreadStart(DanhMucVatTuHangHoa.Instance.LoadFromDB));
                    t.Start();
                }
            }
            catch (Exception ex)
            {
                // If starting the reload throws, the catalogue is loaded synchronously on the
                // calling thread with a progress bar shown.
                FrmProgressBar.StartShowProgress();
                DanhMucVatTuHangHoa.Instance.LoadFromDB();
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }
        private void btnReload_Click(object sender, EventArgs e)
        {
            try
            {
                DoReloadDanhMucHangHoa();
            }
            catch (System.Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            try
            {
                // Automatic reloads are skipped for stores whose upper-cased name contains a fixed
                // marker. Every other store reloads on each tick, exactly as the Reload button
                // does.
                if (DanhMucStore.CurrentStoreNameUpper().Contains("WELLEREN")) return;
                btnReload_Click(null, null);
            }
            catch (System.Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Tính giá vốn tồn của hàng hóa
        /// </summary>    
        private void btnTinhGiaXuatKho_Click(object sender, System.EventArgs e)
        {
            try
            {
                FrmProgressBar.StartShowProgress();
                FrmProgressBar.Status = "Đang tính giá vốn thuốc xuất kho";                
                {
                    int _count = 0;
                    try
                    {
                        // Each item line gets its cost written to Value2. The progress text counts
                        // completed lines against the item-list total, so 3 of 8 shows as 3/8.
                        foreach (KhoanMucChungTu khoanMuc in _ChungTu.DanhSachKhoanMuc)
                        {
                            // The nearest closing point for the invoice date bounds the cost
                            // calculation, and its ID and time are passed to both average-cost
                            // functions.
                            ThoiDiemKhoaSo thoiDiemKhoaSo = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemChotSoDuGanNhat(dateNgay.DateTime);
                            decimal gvnb = 0;
                            // Under the average-import-price method the import average is used
                            // directly. Otherwise the purchase average is tried first and replaced
                            // by the import average when it is zero or negative.
                            if (Config.PhuongPhapTinhGiaTonKho == GeneralLibs.PhuongPhapTinhGiaTonKho.BinhQuanGiaNhap)
                            {
                                gvnb = DanhMucVatTuHangHoa.Instance.GetGiaVonNhapTrungBinhToanBoCacKhoByID(khoanMuc.VatTuHangHoa1ID, thoiDiemKhoaSo.ID, thoiDiemKhoaSo.ThoiDiem, dateNgay.DateTime);
                            }
                            else
                            {
                                gvnb = DanhMucVatTuHangHoa.Instance.GetGiaVonMuaTrungBinhToanBoCacKhoByID(khoanMuc.VatTuHangHoa1ID, thoiDiemKhoaSo.ID, thoiDiemKhoaSo.ThoiDiem, dateNgay.DateTime);
                                if (gvnb <= 0) gvnb = DanhMucVatTuHangHoa.Instance.GetGiaVonNhapTrungBinhToanBoCacKhoByID(khoanMuc.VatTuHangHoa1ID, thoiDiemKhoaSo.ID, thoiDiemKhoaSo.ThoiDiem, dateNgay.DateTime);
                            }
                            khoanMuc.Value2 = gvnb;                            
                            
                            _count += 1;
                            FrmProgressBar.Status = string.Format("Đã tính {0}/{1}", _count, _ChungTu.DanhSachKhoanMuc.Count);
                        }
                    }
                    catch (SqlException ex)
                    {
                        // SQL errors are rewrapped as CustomException with a translated message.
                        // Other errors are rethrown with their message only, and the outer catch
                        // reports both.
                        throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
                    }
                    catch (Exception ex)
                    {
                        if (ex is CustomException) throw ex;
                        throw new Exception(ex.Message);
                    }
                }                
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                // The progress bar is closed here, also after an error.
                FrmProgressBar.FinishShowProgress();
            }

        }

        /// <summary>
        /// Maps the configured numbering mode onto the two flags passed to GetSoChungTuMacDinh. In
        /// FixTrongCode mode both flags copy the caller's argument, so passing true gives (true,
        /// true). Per-machine mode always gives (true, true), whole-system without machine gives
        /// (false, false), and whole-system with machine or any other mode gives (true, false).
        /// </summary>
        public string GenerateSoChungTuFromConfigInCauHinhKhac(Guid loaiChungTuID, bool tangTheoTungSoMay_ChiDungKhiChonFixTrongCode)
        {
            try
            {
                if (Config.CachSinhSoChungTu == CachSinhSoChungTu.FixTrongCode) // option 1
                {
                    return CommonLib.GetSoChungTuMacDinh(loaiChungTuID, tangTheoTungSoMay_ChiDungKhiChonFixTrongCode, tangTheoTungSoMay_ChiDungKhiChonFixTrongCode);
                }
                else if (Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoTungSoMay) // option 2
                {
                    return CommonLib.GetSoChungTuMacDinh(loaiChungTuID, true, true);
                }   
                else if (Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoToanBoHeThong_KhongCoSoMay) // option 3
                {
                    return CommonLib.GetSoChungTuMacDinh(loaiChungTuID, false, false);
                }
                else if (Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoToanBoHeThong_CoSoMay) // option 4
                {
                    return CommonLib.GetSoChungTuMacDinh(loaiChungTuID, true, false);
                }
                else
                {
                    return CommonLib.GetSoChungTuMacDinh(loaiChungTuID, true, false);
                }

            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                // SQL failures reach the caller as CustomException. Any other failure returns an
                // empty string, which callers such as the Sinh so button write straight into
                // txtSo.
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                return "";
            }
        }
        /// <summary>
        /// Same mode-to-flag mapping as the overload above, with an explicit prefix and digit count
        /// passed through to the generator.
        /// </summary>
        public string GenerateSoChungTuFromConfigInCauHinhKhac(Guid loaiChungTuID, string prefix, int noDigits, bool tangTheoTungSoMay_ChiDungKhiChonFixTrongCode)
        {
            try
            {
                if (Config.CachSinhSoChungTu == CachSinhSoChungTu.FixTrongCode) // option 1
                {
                    return CommonLib.GetSoChungTuMacDinh(loaiChungTuID, prefix, noDigits, tangTheoTungSoMay_ChiDungKhiChonFixTrongCode, tangTheoTungSoMay_ChiDungKhiChonFixTrongCode);
                }
                else if (Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoTungSoMay) // option 2
                {
                    return CommonLib.GetSoChungTuMacDinh(loaiChungTuID, prefix, noDigits, true, true);
                }
                else if (Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoToanBoHeThong_KhongCoSoMay) // option 3
                {
                    return CommonLib.GetSoChungTuMacDinh(loaiChungTuID, prefix, noDigits, false, false);
                }
                else if (Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoToanBoHeThong_CoSoMay) // option 4
                {
                    return CommonLib.GetSoChungTuMacDinh(loaiChungTuID, prefix, noDigits, true, false);
                }
                else
                {
                    return CommonLib.GetSoChungTuMacDinh(loaiChungTuID, prefix, noDigits, true, false);
                }

            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                return "";
            }
        }

        private void cmbMaHang_RequireShowThongTinTonKho(object sender, Guid vatTuHangHoaID)
        {            
            // No warehouse means no stock lookup. The label is left in its current state and
            // nothing is computed.
            if (!(cmbKho.EditValue is Guid) || ((Guid)cmbKho.EditValue) == Guid.Empty) return;
            try
            {
                // The stock calculation is handed to the base form's threaded helper with the
                // warehouse, item, invoice date and form size. The label is made visible straight
                // away rather than when the calculation finishes.
                base.TinhToanVaHienThiTonThread((Guid)cmbKho.EditValue, vatTuHangHoaID, dateNgay.DateTime, this.Width, this.Height, lblThongTinTonKho, 0);
                lblThongTinTonKho.Visible = true;
            }
            catch (System.Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            
        }
        private void cmbMaHang_RequireHideThongTinTonKho(object sender)
        {
            lblThongTinTonKho.Visible = false;
        }
        

        private void customGridKhoanMuc_RequireShowThongTinTonKho(object sender, Guid vatTuHangHoaID)
        {
            if (!(cmbKho.EditValue is Guid) || ((Guid)cmbKho.EditValue) == Guid.Empty) return;
            try
            {
                // The grid raises the same stock-info request as the code box and is handled
                // identically.
                base.TinhToanVaHienThiTonThread((Guid)cmbKho.EditValue, vatTuHangHoaID, dateNgay.DateTime, this.Width, this.Height, lblThongTinTonKho, 0);
                lblThongTinTonKho.Visible = true;
            }
            catch (System.Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        private void customGridKhoanMuc_RequireHideThongTinTonKho(object sender)
        {
            lblThongTinTonKho.Visible = false;
        }

        private void customGridKhoanMuc_XoaKhoanMuc(object sender, DataRow row)
        {
            try
            {
                ((ChungTu)_ChungTu).DanhSachKhoanMuc.DeleteSingleKhoanMucFromDB(row);
            }
            catch (System.Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        #region Hoa don dinh kem
        private void btnLuuAnh_Click(object sender, EventArgs e)
        {
            string filename = "";
            // The dialog result decides everything. Cancel leaves the current attachment
            // untouched, and any other result loads the chosen file.
            OpenFileDialog diag = new OpenFileDialog();
            if (diag.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }
            CreateAttachment(diag.FileName);
        }

        private void btnXemAnh_Click(object sender, EventArgs e)
        {
            SaveAttachment();
        }

        private void CreateAttachment(string strFile)
        {
            try
            {
                // The whole file is read into memory in one call and stored on the voucher as the
                // invoice image. A file larger than int range fails in the conversion and is
                // reported by the catch.
                FileStream fs = new FileStream(strFile, FileMode.Open, FileAccess.Read);
                int length = System.Convert.ToInt32(fs.Length);
                byte[] achievement = new byte[length];
                string[] filename;
                // The stored name is the text after the last backslash in the path, so a path
                // ending in photo.jpg is stored as photo.jpg.
                filename = strFile.Split(System.Convert.ToChar("\\"));
                fs.Read(achievement, 0, length);
                fs.Close();

                _ChungTu.AnhHoaDon = achievement;                
                _ChungTu.TenAnh = filename[filename.Length - 1];
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void SaveAttachment()
        {
            try
            {
                // A voucher with no image, or an image of length zero, only shows a message and
                // writes no file.
                if (_ChungTu.AnhHoaDon.GetType().ToString() == "System.DBNull" || _ChungTu.AnhHoaDon.Length <= 0)
                {
                    MessageBox.Show("Hóa đơn này không có đơn thuốc lưu kèm");
                    return;
                }
                byte[] imgByteArr = _ChungTu.AnhHoaDon;
                string Desc = "";
                    // The image is written under the application folder as number-filename. Saving
                    // the same voucher twice overwrites the previous file.
                    Desc = System.Windows.Forms.Application.StartupPath + string.Format("\\AnhKemHoaDon\\{0}-{1}",_ChungTu.So, _ChungTu.TenAnh);

                string urlDocument = System.Windows.Forms.Application.StartupPath + "\\AnhKemHoaDon";
                if (!Directory.Exists(urlDocument))
                {
                    Directory.CreateDirectory(urlDocument);
                }
                FileStream fs = new FileStream(Desc, FileMode.Create, FileAccess.Write);
                fs.Write(imgByteArr, 0, imgByteArr.Length);
                fs.Close();

                System.Diagnostics.Process P = new Process();
                try
                {
                    if (Desc != "")
                    {
                        // The written file is opened with the shell's default handler. A failure
                        // here shows only its message, and the outer error report is skipped.
                        System.Diagnostics.Process.Start(Desc);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        #endregion

        #region khuyen mai

        private void cmbDoiTuong_EditValueChanged(object sender, EventArgs e)
        {
            // Changing the customer triggers the promotion timer handler directly, so any
            // promotion logic there runs without waiting for the timer.
            timerKhuyenMai_Tick(null, null);
        }

        private void timerKhuyenMai_Tick(object sender, EventArgs e)
        {
        }       
        #endregion        

        #region thue suat
        private void cmbThueSuat_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Tax recalculation runs only while the invoice is being edited, never for a saved
                // or undefined state, and only when a real tax-rate ID is selected.
                if (_EditState == EditState.Saved || _EditState == EditState.Undefined) return;
                if (!(cmbThueSuat.EditValue is Guid) || ((Guid)cmbThueSuat.EditValue) == Guid.Empty) return;
                FrmProgressBar.StartShowProgress("Đang tính lại thuế suất cho từng hàng hóa");
                foreach (DataRow row in _GridDataSouce.Rows)
                {
                    // Each row's Value8 is written back as a decimal, so the DataTable raises
                    // change events for every row even when the value is unchanged. A value that
                    // cannot convert stops the loop, and the error is logged without being shown.
                    decimal val = Convert.ToDecimal(row["Value8"].ToString());
                    row["Value8"] = val;
                }
            }
            catch (System.Exception ex)
            {
                FrmExceptionNotifier.Log(ex);
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }
        #endregion

        private void btnSinhSoHoaDonNew_Click(object sender, EventArgs e)
        {
            try
            {
                txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe").ID, true);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.Log(ex);
            }
        }

        private void btnMoFormPhu_Click(object sender, EventArgs e)
        {
            try
            {
                // Only one secondary display form is allowed. An open one is brought to the front
                // instead of opening another.
                FormCollection fc = Application.OpenForms;
                foreach (Form frm in fc)
                {
                    if (frm is FrmEditHoaDonBanLe_ForShow)
                    {
                        frm.BringToFront();
                        return;
                    }
                }
                Form toadacop = new FrmEditHoaDonBanLe_ForShow();
                toadacop.Show();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.Log(ex);
            }
        }

        private void SetReadOnlyThongTinPhieu(bool readOnly)
        {
            #region Thong tin phieu
            // The customer-name box is disabled while read-only, whereas birth date and notes keep
            // their enabled state and only switch their ReadOnly property.
            txtHoTenKH.Enabled = !readOnly;            
            this.dateEditNgaySinh.Properties.ReadOnly = readOnly;
            this.txtGhiChu.Properties.ReadOnly = readOnly;
            #endregion
        }
        private void btnLichSuNguoiMua_Click(object sender, EventArgs e)
        {
            // The purchase history is filtered by the current name, address, birth date and group
            // fields and shown modally.
            ListForms.FrmShowLichSuBanHangLe_TheThanhVien frm = new ListForms.FrmShowLichSuBanHangLe_TheThanhVien(
                CommonLib.ConvertToString(this.txtHoTenKH.EditValue),
                CommonLib.ConvertToString(this.txtDiaChi.EditValue),
                CommonLib.ConvertToDateTime(this.dateEditNgaySinh.EditValue),
                CommonLib.ConvertToString(this.txtNhom.EditValue));
            frm.ShowDialog();            
        }

        private void txtHoTenKH_EditValueChanged(object sender, EventArgs e)
        {
        }
        private void txtTongChietKhau_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // The flag is raised during the spread and cleared in finally, and FillTongCong
                // then runs once even if the spread failed.
                _PreventFillTongCong = true;
                decimal chietkhau = 0;
                decimal phantram1;
                decimal tiencoAgiamgia = 0;
                decimal tiendatinh = 0;
                // Blank or null total fields count as 0. Text that is not a number throws and is
                // reported by the catch.
                if (txtTongChietKhau.EditValue != null && txtTongChietKhau.EditValue.ToString().Trim() != "")
                    chietkhau = Convert.ToDecimal(txtTongChietKhau.EditValue.ToString().Trim());
                if (txtTongGiaBia.EditValue != null && txtTongGiaBia.EditValue.ToString().Trim() != "")
                    tiencoAgiamgia = Convert.ToDecimal(txtTongGiaBia.EditValue.ToString().Trim());
                if (txtTongSoTien.EditValue != null && txtTongSoTien.EditValue.ToString().Trim() != "")
                    tiendatinh = Convert.ToDecimal(txtTongSoTien.EditValue.ToString().Trim());
                //phan bo giam gia len thanh tien truong hop khuyen mai nhom
                if (tiencoAgiamgia != 0)
                {
                    // The discount is turned into a percentage of the list-price total and written
                    // to every row's Value8. For example, a 50,000 discount on a 500,000 total
                    // gives 10 on each row. With a zero total no row changes.
                    phantram1 = chietkhau * 100 / tiencoAgiamgia;
                    foreach (DataRow row in _GridDataSouce.Rows)
                    {
                        row["Value8"] = phantram1;                                       
                    }
                }
            }
            catch (System.Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                _PreventFillTongCong = false;
                FillTongCong();
            }
        }
      
        private void txtSoTienKhachDua_MouseClick(object sender, MouseEventArgs e)
        {
            FillTongCong();
        }      

        private void txtHoTenKH_Leave(object sender, EventArgs e)
        {
            FillTongCong();
        }
        
        private void chkTangQua_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The gift check runs only when the box is ticked during creation of a new
                // invoice. It only warns: a gift found in the last 12 months does not stop the
                // tick.
                if (chkTangQua.Checked && (EditState == EditState.CreatingNew || _EditState == EditState.CreatingNew))
                {
                    DataTable dt = DanhMucTheoDoiDiem.GetDSDaTangQua(CommonLib.ConvertToString(this.txtHoTenKH.EditValue), 12);
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        MessageBox.Show("Khách này đã được tặng quà trong vòng 12 tháng gần nhất");
                    }
                }
                // The points-deduction field becomes read-only whenever a gift is ticked and
                // editable again when it is unticked, whatever the edit state.
                this.txtDiemTruThuong.Properties.ReadOnly = chkTangQua.Checked;
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.Log(ex);
            }
        } 

    }
}
