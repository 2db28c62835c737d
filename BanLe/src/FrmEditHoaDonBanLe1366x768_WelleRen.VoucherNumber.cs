/*
 * Event handlers for a retail sale invoice edit form, sharing the form's current voucher
 * `_ChungTu`, its edit state `_EditState`, the current store `_Store` and several labels. Pressing
 * Enter on a product code adds a line to the first dependent voucher's item list or increments the
 * quantity of an existing one. Timers reload the product catalog and show the customer's active
 * promotion. Other handlers compute cost prices, generate voucher numbers and check them for
 * duplicates in SQL Server, and attach or open a prescription image. When an invoice number is
 * typed in for one particular store, the handlers fill patient details and prescription lines from
 * an Oracle database.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using CustomControls;
using BasicForms;
using GeneralLibs;
using Vouchers;
using KhuyenMai;
using Lists;
using System.IO;
using Oracle.DataAccess.Client;

namespace BanLe
{
    public partial class FrmEditHoaDonBanLe1366x768_WelleRen : FrmBase
    {
        #region Event tùy biến


        /// <summary>
        /// Validation runs before the Enter check, so every keystroke without a warehouse or tax
        /// rate shows a warning; only Enter in create or modify state looks up the typed code and
        /// changes the item list.
        /// </summary>
        private void cmbMaHang_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // The key is not marked handled on this early return, so the character still
                // reaches the editor after the warning.
                if (!(cmbKho.EditValue is Guid) || (Guid)cmbKho.EditValue == Guid.Empty)
                {
                    FrmWarning.Show("Thông báo", "Chưa chọn kho.");
                    return;
                }
                if (cmbThueSuat.EditValue==null || (Guid)cmbThueSuat.EditValue==Guid.Empty)
                {
                    FrmWarning.Show("Thông báo", "Chưa chọn thuế suất");
                    cmbThueSuat.Focus();
                    return;
                }
                // (char)13 is the Enter key; items are only added while the voucher is being
                // created or modified.
                if (e.KeyChar == (char)13 && (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying))
                {
                    VatTuHangHoa vthh = DanhMucVatTuHangHoa.GetByMaInHangHoaDangSuDung(cmbMaHang.Text);                    
                    if (vthh != null && _ChungTu != null)
                    {
                        
                        // Items live in the first dependent voucher's item table, so that list
                        // must have at least one entry; filtering on the item ID string finds a
                        // line the same product already occupies.
                        DataRow[] rows = _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.Select("VatTuHangHoa1ID = '" + vthh.ID.ToString() + "'");
                        if (rows.Length > 0)
                        {
                            // Any Value1 that is not a boxed decimal (for example DBNull) is
                            // treated as 0 so the cast below succeeds: empty becomes 1, 2 becomes
                            // 3.
                            if (!(rows[0]["Value1"] is decimal)) rows[0]["Value1"] = 0;
                            rows[0]["Value1"] = (decimal)rows[0]["Value1"] + 1;
                            // The stock label gets a quantity-plus marker: an existing "SL-" is
                            // flipped to "SL+", otherwise "SL+ | " is prefixed to the current
                            // text.
                            if (lblThongTinTonKho.Text.Contains("SL"))
                                lblThongTinTonKho.Text = lblThongTinTonKho.Text.Replace("SL-", "SL+");
                            else
                                if (!lblThongTinTonKho.Text.Contains("SL+"))
                                    lblThongTinTonKho.Text = string.Format("SL+ | {0}", lblThongTinTonKho.Text);
                            // Returning here skips the refocus at the end, since the scanned line
                            // already existed.
                            return;
                        }

                        KhoanMucChungTu khoanMuc = _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.CreateNew();
                        khoanMuc.VatTuHangHoa1ID = vthh.ID;
                        // A freshly created line whose quantity converts to 0 starts at quantity
                        // 1.
                        if (CommonLib.convertInt(khoanMuc.Value1) == 0) khoanMuc.Value1 = 1;
                        _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.Add(khoanMuc);
                    }
                    else
                        if (vthh == null)
                        {
                            // The missing-item message is suppressed for a store whose upper-cased
                            // name contains a fixed marker.
                            if (!_Store.Ten.ToUpper().Contains("VALRAREL"))
                            {
                                MessageBox.Show("thuốc chưa có trong danh mục.");
                            }                           
                        }          
                    
                    // Refocusing the code box lets the next code be entered straight away.
                    cmbMaHang.Select();
                    cmbMaHang.Focus();
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void cmbMaHang_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Only Guid values are looked up in the catalog singleton; text typed but not yet
                // resolved to an ID is ignored.
                if (cmbMaHang.EditValue is Guid)
                {
                    VatTuHangHoa vthh =(VatTuHangHoa) DanhMucVatTuHangHoa.Instance.GetByID((Guid)cmbMaHang.EditValue);
                    if (vthh == null)
                    {
                        MessageBox.Show("thuốc chưa có trong danh mục");
                    }
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Reloads the product catalog singleton: off the UI thread it marshals the load onto the
        /// UI thread and waits, on the UI thread it starts a new thread and returns before loading
        /// ends.
        /// </summary>
        private void ReloadDanhMuc()
        {
            try
            {
                // Set before loading starts, so this records when a reload was requested, not when
                // it completed.
                _TimeReloadLatest = DateTime.Now;
                if (InvokeRequired)
                {
                    Invoke((MethodInvoker)(delegate { DanhMucVatTuHangHoa.Instance.LoadFromDB(); }));
                }
                else
                {
                    // A thread created this way is a foreground thread, so a running load keeps
                    // the process alive until it finishes.
                    Thread thrAAA = new Thread(DanhMucVatTuHangHoa.Instance.LoadFromDB);
                    thrAAA.Start();
                }
            }
            catch (Exception)
            {
                // If starting the load fails, the catalog is loaded synchronously on the current
                // thread behind the progress window.
                FrmProgressBar.StartShowProgress();
                DanhMucVatTuHangHoa.Instance.LoadFromDB();
            }
            finally
            {
               // Runs on every path, including the threaded ones that never opened the progress
               // window.
               FrmProgressBar.FinishShowProgress();
            }
        }

        private void btnReload_Click(object sender, EventArgs e)
        {
            try
            {
                DoReloadDanhMucHangHoa();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            try
            {
                // The periodic reload is skipped for a store whose upper-cased name contains a
                // fixed marker; otherwise it goes through the reload button handler, which ignores
                // its null arguments.
                if (DanhMucStore.CurrentStoreNameUpper().Contains("WELLEREN")) return;
                btnReload_Click(null, null);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void timerKhuyenMai_Tick(object sender, EventArgs e)
        {
            try
            {
                // The interval is set on each tick, so after the first tick (whose delay comes
                // from the designer) the check repeats every 60 000 ms.
                timerKhuyenMai.Interval = 60000;

                DateTime currentTime = CommonLib.GetSystemDateTime();
                // The first program whose range contains the current time wins; the start is
                // inclusive and the end exclusive. Each non-matching program resets the field to
                // null, but an empty catalog leaves the previous value untouched.
                foreach (ChuongTrinhKhuyenMai chuongTrinhKhuyenMai in DanhMucChuongTrinhKhuyenMai.Instance)
                {
                    if (chuongTrinhKhuyenMai.NgayBatDau <= currentTime && currentTime < chuongTrinhKhuyenMai.NgayKetThuc)
                    {
                        _ActiveChuongTrinhKhuyenMai = chuongTrinhKhuyenMai;
                        break;
                    }
                    else
                        _ActiveChuongTrinhKhuyenMai = null;
                }

                // The promotion banner is only shown while editing; with no customer chosen it is
                // hidden.
                if (_ActiveChuongTrinhKhuyenMai != null && (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying))
                {
                    DoiTuongKhuyenMai doiTuongKhuyenMai = null;
                    if (!(cmbDoiTuong.EditValue is Guid) || (Guid)cmbDoiTuong.EditValue == Guid.Empty)
                    {
                        if (lblKhuyenMai.Visible)
                            lblKhuyenMai.Visible = false;
                        return;
                    }
                    // Looks up the chosen customer's enrolment in the active program; when not
                    // enrolled the label text is cleared but the label is still made visible.
                    doiTuongKhuyenMai = DanhMucDoiTuongKhuyenMai.Instance.GetByIDs(_ActiveChuongTrinhKhuyenMai.ID, (Guid)cmbDoiTuong.EditValue);
                    if (doiTuongKhuyenMai != null)
                    {

                        lblKhuyenMai.Text = string.Format("{0} đang tham gia chương trình khuyến mại: {1}. Thời gian từ {2} dến {3}",
                                                                            doiTuongKhuyenMai.DoiTuongNghiepVu.Ten,
                                                                            _ActiveChuongTrinhKhuyenMai.Ma,
                                                                            _ActiveChuongTrinhKhuyenMai.NgayBatDau,
                                                                            _ActiveChuongTrinhKhuyenMai.NgayKetThuc);
                    }
                    else
                        lblKhuyenMai.Text = "";
                    if (!lblKhuyenMai.Visible)
                        lblKhuyenMai.Visible = true;
                    return;
                }
                // Reached when no program is active or the form is not editing. Exceptions below
                // are discarded without logging, leaving the label as it was.
                if (lblKhuyenMai.Visible)
                    lblKhuyenMai.Visible = false;
            }
            catch (Exception)
            {
            }
        }

        private void cmbDoiTuong_EditValueChanged(object sender, EventArgs e)
        {
            // Re-evaluating immediately on customer change updates the banner without waiting up
            // to a minute; this also resets the timer interval.
            timerKhuyenMai_Tick(null, null);
        }

        /// <summary>
        /// For every line of the voucher's top-level item list, computes an all-warehouse average
        /// cost up to the invoice date, starting from the latest closing point, and stores it in
        /// Value2 while the progress status counts lines done.
        /// </summary>
        private void btnTinhGiaXuatKho_Click(object sender, EventArgs e)
        {
            try
            {
                FrmProgressBar.StartShowProgress();
                FrmProgressBar.Status = "Đang tính giá vốn thuốc xuất kho";
                try
                {
                    int sothuoc = 0;
                    foreach (KhoanMucChungTu khoanMuc in _ChungTu.DanhSachKhoanMuc)
                    {
                        // The closing point depends only on the invoice date, yet it is fetched
                        // again for each line.
                        ThoiDiemKhoaSo thoiDiemChotSoDuGanNhat = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemChotSoDuGanNhat(dateNgay.DateTime);
                        decimal giaVon = 0;
                        // Under the average-import-price method the import average is used
                        // directly. Otherwise the purchase average is tried first, and a result of
                        // 0 or below falls back to the import average.
                        if (Config.PhuongPhapTinhGiaTonKho == GeneralLibs.PhuongPhapTinhGiaTonKho.BinhQuanGiaNhap)
                        {
                            giaVon = DanhMucVatTuHangHoa.Instance.GetGiaVonNhapTrungBinhToanBoCacKhoByID(
                                khoanMuc.VatTuHangHoa1ID, 
                                thoiDiemChotSoDuGanNhat.ID, 
                                thoiDiemChotSoDuGanNhat.ThoiDiem, 
                                dateNgay.DateTime);
                        }
                        else
                        {
                            giaVon = DanhMucVatTuHangHoa.Instance.GetGiaVonMuaTrungBinhToanBoCacKhoByID(
                                khoanMuc.VatTuHangHoa1ID, 
                                thoiDiemChotSoDuGanNhat.ID, 
                                thoiDiemChotSoDuGanNhat.ThoiDiem, 
                                dateNgay.DateTime);
                            if (giaVon <= 0) giaVon = DanhMucVatTuHangHoa.Instance.GetGiaVonNhapTrungBinhToanBoCacKhoByID(khoanMuc.VatTuHangHoa1ID, thoiDiemChotSoDuGanNhat.ID, thoiDiemChotSoDuGanNhat.ThoiDiem, dateNgay.DateTime);
                        }
                        khoanMuc.Value2 = giaVon;
                        sothuoc++;
                        FrmProgressBar.Status = string.Format("Đã tính {0}/{1}", sothuoc, _ChungTu.DanhSachKhoanMuc.Count);
                    }
                }
                catch (System.Data.SqlClient.SqlException ex)
                {
                    // Database errors are turned into a CustomException carrying a readable
                    // message, which the outer handler reports.
                    throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
                }
                catch (Exception Ex)
                {
                    // A CustomException passes through unchanged; any other exception is replaced
                    // by a new Exception that keeps only the message.
                    if (Ex is CustomException)
                        throw Ex;
                    else
                        throw new Exception(Ex.Message);
                }
                // The progress bar is closed here on success; when the inner block rethrows, the
                // outer handler closes it and reports the error.
                FrmProgressBar.FinishShowProgress();
            }
            catch (Exception ex)
            {
                FrmProgressBar.FinishShowProgress();
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// cấu hình của sale để sinh số chứng từ mặc định
        /// </summary>
        /// <param name="loaiChungTuID"></param>
        /// <param name="tangTheoTungSoMay_ChiDungKhiChonFixTrongCode"></param>
        /// <returns></returns>
        public string GenerateSoChungTuFromConfigInCauHinhKhac(Guid loaiChungTuID, bool tangTheoTungSoMay_ChiDungKhiChonFixTrongCode)
        {
            // The configured numbering mode picks the two flags passed to GetSoChungTuMacDinh:
            // FixTrongCode passes the caller's flag for both, per-machine passes true/true,
            // system-wide without machine passes false/false, and system-wide with machine or any
            // other mode passes true/false.
            try
            {
                if (Config.CachSinhSoChungTu == CachSinhSoChungTu.FixTrongCode)
                {
                    return CommonLib.GetSoChungTuMacDinh(loaiChungTuID, tangTheoTungSoMay_ChiDungKhiChonFixTrongCode, tangTheoTungSoMay_ChiDungKhiChonFixTrongCode);
                }
                else if (Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoTungSoMay)
                {
                    return CommonLib.GetSoChungTuMacDinh(loaiChungTuID, true, true);
                }
                else if (Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoToanBoHeThong_KhongCoSoMay)
                {
                    return CommonLib.GetSoChungTuMacDinh(loaiChungTuID, false, false);
                }
                else if (Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoToanBoHeThong_CoSoMay)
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
                // Database errors propagate as CustomException, so callers see them.
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception)
            {
                // Any other failure yields an empty string, which callers such as the conflict
                // resolver write straight into the number box.
                return "";
            }
        }

        /// <summary>
        /// cấu hình của sale để sinh số chứng từ mặc định
        /// </summary>
        /// <param name="loaiChungTuID"></param>
        /// <param name="tangTheoTungSoMay_ChiDungKhiChonFixTrongCode"></param>
        /// <returns></returns>
        public string GenerateSoChungTuFromConfigInCauHinhKhac(Guid loaiChungTuID, string prefix, int noDigits, bool tangTheoTungSoMay_ChiDungKhiChonFixTrongCode)
        {
            // Same mode-to-flags mapping as the overload above, with prefix and digit count
            // forwarded unchanged.
            try
            {
                if (Config.CachSinhSoChungTu == CachSinhSoChungTu.FixTrongCode)
                {
                    return CommonLib.GetSoChungTuMacDinh(loaiChungTuID, prefix, noDigits, tangTheoTungSoMay_ChiDungKhiChonFixTrongCode, tangTheoTungSoMay_ChiDungKhiChonFixTrongCode);
                }
                else if (Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoTungSoMay)
                {
                    return CommonLib.GetSoChungTuMacDinh(loaiChungTuID, prefix, noDigits, true, true);
                }
                else if (Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoToanBoHeThong_KhongCoSoMay)
                {
                    return CommonLib.GetSoChungTuMacDinh(loaiChungTuID, prefix, noDigits, false, false);
                }
                else if (Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoToanBoHeThong_CoSoMay)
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
            catch (Exception)
            {
                return "";
            }
        }

        public bool CheckExistedSoChungTuKhongKemSoMayInDB(string soChungTu, Guid chungTuID)
        {
            // Checks whether another voucher in the database uses the same number without its
            // machine-number prefix. The connection is closed in finally even when the query
            // throws, and such exceptions propagate to the caller.
            System.Data.SqlClient.SqlConnection CnN = new System.Data.SqlClient.SqlConnection(LocalSettings.ConnectString);
            try
            {
                CnN.Open();

                // A leading machine number is removed so the number compares against the
                // SoKhongKemSoMay column.
                if (CommonLib.StartWithSoMay(soChungTu))
                    soChungTu = CommonLib.CutSoMayWithOutSoChungTu(soChungTu);

                System.Data.SqlClient.SqlCommand SqlCmd = CnN.CreateCommand();
                // The year of the voucher date must equal the configured fiscal year. Excluding
                // the given ChungTuID stops a voucher being edited from matching itself.
                SqlCmd.CommandText = "SELECT * FROM ChungTu WHERE DATEPART(yyyy, Ngay) = @NamTaiChinh AND SoKhongKemSoMay = @SoKhongKemSoMay AND ChungTuID <> @ChungTuID";
                SqlCmd.Parameters.AddWithValue("@NamTaiChinh", Config.NamTaiChinh);
                SqlCmd.Parameters.AddWithValue("@SoKhongKemSoMay", (object)soChungTu ?? DBNull.Value);
                SqlCmd.Parameters.AddWithValue("@ChungTuID", chungTuID);
                System.Data.SqlClient.SqlDataReader dr = SqlCmd.ExecuteReader();
                // Any single matching row means a duplicate; the row contents are not read.
                if (dr.Read()) return true;
                return false;

            }
            finally
            {
                CnN.Close();
            }
        }

        private void FrmEditRelativeChungTu_ResolveConflictSoChungTu(string soChungTu, bool isChungTuGoc, bool showQuestion)
        {
            try
            {
                // Only the root voucher is renumbered. With showQuestion the user must confirm,
                // and answering No leaves the number as typed; without it the number is replaced
                // silently.
                if (isChungTuGoc)
                {
                    if (showQuestion)
                    {
                        if (MessageBox.Show(string.Format("Đã có chứng từ số {0} cùng năm tài chính tồn tại trong CSDL.\nBạn có muốn tự động tăng số chứng từ lên không?", soChungTu),
                            "Thông báo", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                        {
                            txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(Lists.DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe").ID, true);
                        }
                    }
                    else
                    {
                        txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(Lists.DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe").ID, true);
                    }
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        #endregion

        private void cmbMaHang_RequireShowThongTinTonKho(object sender, Guid vatTuHangHoaID)
        {
            // With no warehouse chosen the handler returns without touching the stock label.
            if (!(cmbKho.EditValue is Guid) || (Guid)cmbKho.EditValue == Guid.Empty)
            {
                return;
            }
            try
            {
                TinhToanVaHienThiTon((Guid)cmbKho.EditValue, vatTuHangHoaID);
            }
            catch (Exception ex)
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
            if (!(cmbKho.EditValue is Guid) || (Guid)cmbKho.EditValue == Guid.Empty)
            {
                return;
            }
            try
            {
                TinhToanVaHienThiTon((Guid)cmbKho.EditValue, vatTuHangHoaID);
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

        private void TinhToanVaHienThiTon(Guid khoID, Guid vatTuHangHoaID)
        {
        }

        private void customGridKhoanMuc_XoaKhoanMuc(object sender, DataRow row)
        {
            try
            {
                // The grid's delete event passes the removed row to the top-level item list's
                // single-line delete; errors are reported and the grid is not restored.
                _ChungTu.DanhSachKhoanMuc.DeleteSingleKhoanMucFromDB(row);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void nmrTuoi_TextChanged(object sender, EventArgs e)
        {
            try
            {
                int iTuoi = -1;
                // TryParse sets iTuoi to 0 when parsing fails, overwriting the -1. Empty or
                // non-numeric text therefore counts as age 0.
                int.TryParse(nmrTuoi.Text, out iTuoi);

                // Ages 6 and below make the guardian field editable: "" gives 0 (editable), "6"
                // stays editable, "7" becomes read-only.
                if (iTuoi <= 6)
                {
                    txtNguoiGiamHo.Properties.ReadOnly = false;
                }
                else
                {
                    txtNguoiGiamHo.Properties.ReadOnly = true;
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void chkIsETC_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The image buttons only appear for the checked mode. Unchecked uses the OTC
                // product list and checked the non-OTC list, both for the code box and the grid
                // popup.
                btnLuuAnh.Visible = chkIsETC.Checked;
                btnXemAnh.Visible = chkIsETC.Checked;
                if (!chkIsETC.Checked)
                    cmbMaHang.DataSource = DanhMucVatTuHangHoa.GetDanhMucHangHoaForOTC().DataView;
                else
                    cmbMaHang.DataSource = DanhMucVatTuHangHoa.GetDanhMucHangHoaForNoneOTC().DataView;
                DataForGrid dataHangHoa = null;
                dataHangHoa = new DataForGrid();
                // The popup size is fixed at 550 by 297 whichever list is loaded.
                customGridKhoanMuc.PopupHeight = 297;
                customGridKhoanMuc.PopupWidth = 550;
                if (!chkIsETC.Checked)
                    dataHangHoa.DataSource = DanhMucVatTuHangHoa.GetDanhMucHangHoaForOTC().DataView;
                else
                    dataHangHoa.DataSource = DanhMucVatTuHangHoa.GetDanhMucHangHoaForNoneOTC().DataView;
                dataHangHoa.AddVisibleColumn("Ma", "Mã", 100, 1);
                dataHangHoa.AddVisibleColumn("Ten", "Tên", 150, 2);
                dataHangHoa.AddVisibleColumn("HoatChat", "Hoạt chất", 150, 3);
                dataHangHoa.AddVisibleColumn("GiaBia", "Giá bán", 35, 4);
                // Grid cells store the product ID but display its code. Clearing the table first
                // ensures VatTuHangHoa1ID maps only to the newly chosen list.
                dataHangHoa.DisplayColumn = "Ma";
                dataHangHoa.ValueColumn = "ID";
                customGridKhoanMuc.HtDataForGrid.Clear();
                customGridKhoanMuc.HtDataForGrid.Add("VatTuHangHoa1ID", dataHangHoa);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void btnLuuAnh_Click(object sender, EventArgs e)
        {
            string strFile = "";
            OpenFileDialog ofd = new System.Windows.Forms.OpenFileDialog();
            // Any result other than Cancel passes the chosen file name on; cancelling keeps
            // whatever image the voucher already has.
            if (ofd.ShowDialog() != System.Windows.Forms.DialogResult.Cancel)
            {
                CreateAttachment(ofd.FileName);
            }
        }

        private void btnXemAnh_Click(object sender, EventArgs e)
        {
            SaveAttachment();
        }

        private void CreateAttachment(string strFile)
        {
            try
            {
                // The whole file is loaded into memory and assigned to the voucher; nothing is
                // written to the database here.
                FileStream objFSt1 = new FileStream(strFile, FileMode.Open, FileAccess.Read);
                // Convert.ToInt32 throws OverflowException for files longer than int.MaxValue
                // bytes, which the catch reports.
                int intLength = Convert.ToInt32(objFSt1.Length);
                byte[] intRawData = new byte[intLength];
                // The stored name is the text after the last backslash, for example
                // "C:\scan\don.jpg" gives "don.jpg".
                string[] strTemp = strFile.Split(Convert.ToChar("\\"));

                objFSt1.Read(intRawData, 0, intLength);
                objFSt1.Close();
                _ChungTu.AnhHoaDon = intRawData;
                _ChungTu.TenAnh = strTemp[strTemp.Length - 1];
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
                if (_ChungTu.AnhHoaDon.GetType().ToString() == "System.DBNull" || _ChungTu.AnhHoaDon.Length <= 0)
                {
                    MessageBox.Show("Hóa đơn này không có đơn thuốc lưu kèm");
                    return;
                }
                byte[] intRawData = _ChungTu.AnhHoaDon;
                string strFile = "";
                // The file goes in an AnhKemHoaDon folder beside the executable, named voucher
                // number, dash, image name, for example "HD01-don.jpg".
                strFile = Application.StartupPath + string.Format("\\AnhKemHoaDon\\{0}-{1}", _ChungTu.So, _ChungTu.TenAnh);
                string dirPath = Application.StartupPath + "\\AnhKemHoaDon";
                if (!System.IO.Directory.Exists(dirPath))
                {
                    System.IO.Directory.CreateDirectory(dirPath);
                }
                // FileMode.Create overwrites an earlier copy with the same name.
                FileStream objFSt1 = new FileStream(strFile, FileMode.Create, FileAccess.Write);
                objFSt1.Write(intRawData, 0, intRawData.Length);
                objFSt1.Close();

                Process p = new Process();
                try
                {
                    if (strFile != "")
                    {

                        // Process.Start on a file path opens it with the shell's default program.
                        // Failures here appear in a plain message box, separately from write
                        // errors.
                        Process.Start(strFile);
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

        private void cmbThueSuat_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    // Nothing is recalculated for saved or undefined forms or when no tax rate is
                    // chosen.
                    if (_EditState == EditState.Saved || _EditState == EditState.Undefined) return;
                    if (!(cmbThueSuat.EditValue is Guid) || (Guid)cmbThueSuat.EditValue == Guid.Empty) return;

                    FrmProgressBar.StartShowProgress("Đang tính lại thuế suất cho từng hàng hóa");

                    foreach (DataRow row in _GridDataSouce.Rows)
                    {
                        // Each Value8 is read through its string form and written back as a
                        // decimal. A DBNull cell gives "", which makes Convert.ToDecimal throw,
                        // and the remaining rows are then skipped with the error only logged.
                        decimal soTienThanhToan = Convert.ToDecimal(row["Value8"].ToString());
                                                                        
                        row["Value8"] = soTienThanhToan;
                    }
                }
                catch (Exception ex)
                {
                    FrmExceptionNotifier.Log(ex);
                }
            }
            finally
            {
               // Closes the progress window on every path, including the early returns that never
               // opened it.
               FrmProgressBar.FinishShowProgress();
            }
        }

        private void txtSo_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                #region check store
                // The prescription import only runs for a store whose upper-cased name contains a
                // fixed marker.
                if (!_Store.Ten.ToUpper().Contains("QUAMEVIA")) return;
                #endregion

                // Within this branch the state is CreatingNew or Undefined, so the Reset below
                // only runs for Undefined.
                if (_EditState == EditState.CreatingNew || _EditState == EditState.Undefined)
                {
                    int so_phieu_spl = 4;
                    string so_phieu_tg = "";
                    string so_phieu_stt = "";

                    #region Xac dinh phan cat so phieu

                    string soPhieuPhongKham = txtSo.Text;
                    // The first four and last four characters form the lookup key: "ABCD12340007"
                    // gives "ABCD" and "0007". Text shorter than four characters makes Substring
                    // throw, and the error is only logged.
                    so_phieu_tg = soPhieuPhongKham.Substring(0, so_phieu_spl);
                    so_phieu_stt = soPhieuPhongKham.Substring(txtSo.Text.Length - 4, so_phieu_spl);

                    #endregion

                    #region DbQuery
                    // The query runs on every change of the number box, so each keystroke queries
                    // Oracle.
                    using (Oracle.DataAccess.Client.OracleConnection CnAcc = new Oracle.DataAccess.Client.OracleConnection())
                    {
                        CnAcc.ConnectionString = LocalSettings.OracleConnectionString;
                        CnAcc.Open();

                        Oracle.DataAccess.Client.OracleCommand Sql = CnAcc.CreateCommand();
                        string strSql = "SELECT * FROM thuoc_xuat WHERE so_phieu_tg = :so_phieu_tg and so_phieu_stt = :so_phieu_stt";
                        Sql.CommandText = strSql;
                        Sql.Parameters.Add("so_phieu_tg", so_phieu_tg);
                        Sql.Parameters.Add("so_phieu_stt", so_phieu_stt);

                        Oracle.DataAccess.Client.OracleDataAdapter adapter = new Oracle.DataAccess.Client.OracleDataAdapter();
                        adapter.SelectCommand = Sql;

                        DataTable dtbl = new DataTable();

                        adapter.Fill(dtbl);

                        DataRow row = null;
                        // Only the first matching prescription header is used.
                        if (dtbl.Rows.Count > 0)
                            row = dtbl.Rows[0];

                        #region Thông tin về đơn thuốc

                        if (row != null)
                        {

                            if (!(_EditState == EditState.CreatingNew)) Reset(false);

                            #region đọc dữ liệu từ dataTable
                            int thuoc_xuat_id = Convert.ToInt32(row["THUOC_XUAT_ID"].ToString());
                            string ten_bnhan = (string)row["TEN_BNHAN"];
                            DateTime ngay_sinh = (DateTime)row["NGAY_SINH"];
                            string gioi_tinh = (string)row["GIOI_TINH"];
                            string dia_chi = CommonLib.ConvertToString(row["DIA_CHI"]);
                            string so_dthoai = CommonLib.ConvertToString(row["SO_DTHOAI"]);
                            string ten_bsy = (string)row["TEN_BSY_KE"];
                            // Age is the difference of calendar years only, so a patient born late
                            // in the year counts one year older early the next year.
                            int tuoi = DateTime.Now.Year - ngay_sinh.Year;
                            #endregion

                            #region Gán thông tin bệnh nhân mua hàng...
                            cmbHoTenBenhNhan.EditValue = ten_bnhan + " - " + dia_chi + " - " + so_dthoai;
                            nmrTuoi.EditValue = tuoi;
                            txtDiaChi_SDT.Text = dia_chi + " - " + so_dthoai;
                            txtHoTenBacSy.Text = ten_bsy;
                            // Codes other than "F" and "M" leave the previous gender text in
                            // place.
                            if (gioi_tinh == "F")
                                txtGioiTinhBN.Text = "Nữ";
                            else if (gioi_tinh == "M")
                                txtGioiTinhBN.Text = "Nam";
                            #endregion


                            strSql = "SELECT * FROM thuoc_xuat_ctiet WHERE thuoc_xuat_id = :thuoc_xuat_id";
                            Sql.CommandText = strSql;
                            // The same command object is reused, so the header parameters are
                            // cleared before binding the detail ID.
                            Sql.Parameters.Clear();
                            Sql.Parameters.Add("thuoc_xuat_id", thuoc_xuat_id);

                            OracleDataAdapter adapterCT = new OracleDataAdapter();
                            adapterCT.SelectCommand = Sql;

                            DataTable dtblCT = new DataTable();

                            adapterCT.Fill(dtblCT);

                            if (dtblCT.Rows.Count > 0)
                            {
                                string ma_thuoc = "";
                                string cachdung = "";
                                int so_luong = 0;
                                foreach (DataRow rowCT in dtblCT.Rows)
                                {
                                    #region Thông tin chi tiết thuốc

                                    #region Đọc data từ dtbl
                                    ma_thuoc = (string)rowCT["MA_THUOC"];
                                    so_luong = Convert.ToInt32(rowCT["SO_LUONG"].ToString());
                                    cachdung = (string)rowCT["CACH_DUNG"];
                                    #endregion


                                    // Prescription drug codes are matched against the in-use
                                    // items' GhiChu field, whereas the code box matches by product
                                    // code.
                                    VatTuHangHoa vthh = DanhMucVatTuHangHoa.GetByGhiChuInHangHoaDangSuDung(ma_thuoc);
                                    if (vthh != null && _ChungTu != null)
                                    {

                                        DataRow[] rows = _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.Select("VatTuHangHoa1ID = '" + vthh.ID.ToString() + "'");
                                        if (rows.Length > 0)
                                        {
                                            rows[0]["Value1"] = so_luong;
                                            rows[0]["CachDung"] = cachdung;
                                            // A drug already on the invoice is updated in place and
                                            // the loop moves on to the next prescription line; the
                                            // quantity is overwritten with the prescribed amount,
                                            // not added to.
                                            continue;
                                        }

                                        KhoanMucChungTu khoanMuc = _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.CreateNew();
                                        khoanMuc.VatTuHangHoa1ID = vthh.ID;
                                        khoanMuc.Value1 = so_luong;
                                        khoanMuc.CachDung = cachdung;
                                        _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.Add(khoanMuc);                                        
                                    }
                                    else if (vthh == null)
                                    {
                                        if (!_Store.Ten.ToUpper().Contains("VALRAREL"))
                                        {
                                            MessageBox.Show(string.Format("Thuốc có ký hiệu {0} chưa có trong danh mục.", ma_thuoc));
                                        }
                                    }
                                    #endregion
                                }
                                // The number box is refocused only when detail lines were found;
                                // the finally block then also focuses and selects the form.
                                txtSo.Select();
                                txtSo.Focus();
                            }
                        }
                        #endregion
                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.Log(ex);
            }
            finally
            {
                // Runs for every change, including the early return for other stores.
                FrmProgressBar.FinishShowProgress();
                this.Focus();
                this.Select();
            }
        }

        private void btnSinhSoHoaDonNew_Click(object sender, EventArgs e)
        {
            try
            {
                // Any error is only logged, so a failed generation leaves the box unchanged
                // without a message.
                txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(Lists.DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe").ID, true);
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
                // Keeps a single secondary display form: an open instance is brought to the front,
                // otherwise a new one is shown modelessly.
                FormCollection fc = Application.OpenForms;

                foreach (Form frm in fc)
                {
                    if (frm is FrmEditHoaDonBanLe_ForShow)
                    {
                        frm.BringToFront();
                        return;
                    }
                }

                Form frmNew = new FrmEditHoaDonBanLe_ForShow();
                frmNew.Show();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.Log(ex);
            }
        }
    }
}
