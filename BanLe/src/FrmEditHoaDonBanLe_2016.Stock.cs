/*
 * Runs this form's timed reload, the per-minute KhuyenMai matching for the customer in
 * cmbDoiTuong, the Value2 recalculation for changed lines, document-number generation and
 * duplicate checks, TonKho and discount labels, and line deletion with a NhatKySuDung entry. Timer
 * ticks go through btnReload_Click to ReloadDanhMuc, and a change in cmbDoiTuong reruns the
 * KhuyenMai tick at once. Every TonKho display goes through TinhToanVaHienThiTon. The tick stores
 * the matched program in _ActiveChuongTrinhKhuyenMai, and the product-search handler reads that
 * field to build its discount text, so that text depends on the last tick. Most handlers catch
 * their own errors and pass them to FrmExceptionNotifier.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BasicForms;
using CustomControls;
using GeneralLibs;
using DevExpress.XtraEditors;
using Excel = Microsoft.Office.Interop.Excel;

namespace BanLe
{
    public partial class FrmEditHoaDonBanLe_2016 : FrmBase
    {
        #region Methods
        /// <summary>
        /// Returns before the reload finishes, because the work runs on a separate thread that is
        /// not joined. An exception thrown inside that thread does not reach this catch block.
        /// </summary>
        private void ReloadDanhMuc()
        {
            try
            {
                // Called from a non-UI thread, the method marshals itself onto the UI thread, so
                // the worker thread is always started from the UI thread.
                if (InvokeRequired)
                {
                    Invoke(new dlReloadDanhMuc(ReloadDanhMuc));
                }
                else
                {
                    Thread threadReloadDanhMuc = new Thread(FrmList_2011.ReloadDanhMuc);
                    threadReloadDanhMuc.Start();
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                // Runs on every call, including the outer call that only invoked, so a call from a
                // background thread reaches FinishShowProgress twice.
                FrmProgressBar.FinishShowProgress();
            }
        }
        #endregion

        #region ControlEvent
        private void btnReload_Click(object sender, EventArgs e)
        {
            try
            {
                ReloadDanhMuc();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
            }
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            try
            {
                // Shares the button's path, so a timer reload and a manual reload behave the same.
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
                // 1 phút tính 1 lần
                timerKhuyenMai.Interval = 60000;
                DateTime now = CommonLib.GetSystemDateTime();
                KhuyenMai.ChuongTrinhKhuyenMai ck = null;
                // Looks for the first program whose DanhMucDoiTuongKhuyenMai rows contain the
                // selected cmbDoiTuong value while now is in range. The start is inclusive and the
                // end exclusive, so a tick exactly at NgayKetThuc no longer matches.
                foreach (KhuyenMai.ChuongTrinhKhuyenMai k in KhuyenMai.DanhMucChuongTrinhKhuyenMai.Instance)
                {
                    bool exit = false;
                    KhuyenMai.DanhMucDoiTuongKhuyenMai dmdt = KhuyenMai.DanhMucDoiTuongKhuyenMai.GetByChuongTrinhKhuyenMaiID(k.ID);
                    foreach (DataRow dr in dmdt.DataTable.Rows)
                    {
                        Guid doiTuongNghiepVuID = (Guid)dr["DoiTuongNghiepVuID"];
                        // cmbDoiTuong.EditValue is unboxed as a Guid here, so a non-Guid value
                        // throws and the exception goes to the catch block below.
                        if (dr != null && cmbDoiTuong.EditValue != null && doiTuongNghiepVuID == (Guid)cmbDoiTuong.EditValue
                            && k.NgayBatDau <= now && now < k.NgayKetThuc)
                        {
                            // A match leaves both loops through the exit flag. Any row that does
                            // not match resets the field to null, so after the loops it holds
                            // either the matched program or null, as long as at least one row was
                            // examined.
                            _ActiveChuongTrinhKhuyenMai = k;
                            exit = true;
                            break;
                        }
                        else
                        {
                            _ActiveChuongTrinhKhuyenMai = null;
                        }
                    }
                    if (exit)
                    {
                        break;
                    }
                }
                // The label is only kept visible while the document is being created or modified.
                // In Saved or any other state it is hidden.
                if (_ActiveChuongTrinhKhuyenMai != null && (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying))
                {
                    KhuyenMai.DoiTuongKhuyenMai dtkm = null;
                    // Without a non-empty customer Guid there is nothing to display, so the label
                    // is hidden and the method returns before GetByIDs is called.
                    if (!(cmbDoiTuong.EditValue is Guid) || (Guid)cmbDoiTuong.EditValue == Guid.Empty)
                    {
                        if (lblKhuyenMai.Visible)
                        {
                            lblKhuyenMai.Visible = false;
                        }
                        return;
                    }

                    dtkm = KhuyenMai.DanhMucDoiTuongKhuyenMai.Instance.GetByIDs(_ActiveChuongTrinhKhuyenMai.ID, (Guid)cmbDoiTuong.EditValue);
                    // GetByIDs can return null even when a program matched. The label is then
                    // shown with empty text instead of being hidden.
                    if (dtkm != null)
                    {
                        lblKhuyenMai.Text = string.Format("{0} đang tham gia chương trình khuyến mại: {1}. Thời gian từ {2} đến {3}"
                            , dtkm.DoiTuongNghiepVu.Ten, _ActiveChuongTrinhKhuyenMai.Ma, _ActiveChuongTrinhKhuyenMai.NgayBatDau
                            , _ActiveChuongTrinhKhuyenMai.NgayKetThuc);
                    }
                    else
                    {
                        lblKhuyenMai.Text = "";
                    }
                    if (!lblKhuyenMai.Visible)
                    {
                        lblKhuyenMai.Visible = true;
                    }
                }
                else if (lblKhuyenMai.Visible)
                {
                    lblKhuyenMai.Visible = false;
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void cmbDoiTuong_EditValueChanged(object sender, EventArgs e)
        {
            // Reruns the match at once so the label follows the new customer without waiting up to
            // a minute for the next tick.
            timerKhuyenMai_Tick(null, null);
        }

        private void btnTinhGiaXuatKho_Click(object sender, EventArgs e)
        {
            try
            {
                FrmProgressBar.StartShowProgress();
                FrmProgressBar.Status = "Đang tính giá vốn hàng xuất kho";

                try
                {
                    int so = 0;
                    foreach (Vouchers.KhoanMucChungTu km in _ChungTu.DanhSachKhoanMuc)
                    {
                        // Only lines whose DataRow is not Unchanged are recalculated. Because the
                        // counter still advances for every line, the status always ends at n/n.
                        // For example, with 5 lines of which 2 are unchanged, 3 are recalculated
                        // and the status ends at "5/5".
                        if (km.DataRow.RowState != DataRowState.Unchanged)
                        {
                            // Value2 is computed from the item, the warehouse in cmbKho, the date
                            // in dateNgay and the quantity in Value1. If cmbKho holds no Guid, the
                            // cast throws and the outer catch reports it.
                            km.Value2 = Lists.VatTuHangHoa.CalculateGiaXuatKho(km.VatTuHangHoa1ID, (System.Guid)cmbKho.EditValue, dateNgay.DateTime, km.Value1);
                        }
                        so++;
                        FrmProgressBar.Status = string.Format("Đã tính {0}/{1}", so, _ChungTu.DanhSachKhoanMuc.Count);
                    }
                }
                catch (SqlException sqlE)
                {
                    // SQL errors are turned into a CustomException with a readable message. A
                    // CustomException is rethrown as is, and any other exception becomes a plain
                    // Exception that carries only its message.
                    throw new CustomException(CustomException.GetSqlExceptionMessage(sqlE));
                }
                catch (Exception ex)
                {
                    if (ex is CustomException)
                    {
                        throw ex;
                    }
                    throw new Exception(ex.Message);
                }

                FrmProgressBar.FinishShowProgress();
            }
            catch (Exception ex)
            {
                // Closes the progress bar on the error path too, since the close call after the
                // loop is skipped when an exception is thrown.
                FrmProgressBar.FinishShowProgress();
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        #endregion

        #region Other
        /// <summary>
        /// Maps Config.CachSinhSoChungTu to the two flags passed to GetSoChungTuMacDinh:
        /// FixTrongCode passes the caller's flag as both, TangTheoTungSoMay passes true/true,
        /// TangTheoToanBoHeThong_KhongCoSoMay passes false/false, and TangTheoToanBoHeThong_CoSoMay
        /// passes true/false. Any other mode returns "".
        /// </summary>
        public string GenerateSoChungTuFromConfigInCauHinhKhac(System.Guid loaiChungTuID, bool tangTheoTungSoMay_ChiDungKhiChonFixTrongCode)
        {
            try
            {
                if (Config.CachSinhSoChungTu == CachSinhSoChungTu.FixTrongCode)
                {
                    return CommonLib.GetSoChungTuMacDinh(loaiChungTuID, tangTheoTungSoMay_ChiDungKhiChonFixTrongCode, tangTheoTungSoMay_ChiDungKhiChonFixTrongCode);
                }
                if (Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoTungSoMay)
                {
                    bool prefix = true, tangTheoTungSoMay_ChiDungKhiChonFixTrongCode_addPrefix = true;
                    return CommonLib.GetSoChungTuMacDinh(loaiChungTuID, prefix, tangTheoTungSoMay_ChiDungKhiChonFixTrongCode_addPrefix);
                }
                if (Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoToanBoHeThong_KhongCoSoMay)
                {
                    bool prefix = false, tangTheoTungSoMay_ChiDungKhiChonFixTrongCode_addPrefix = false;
                    return CommonLib.GetSoChungTuMacDinh(loaiChungTuID, prefix, tangTheoTungSoMay_ChiDungKhiChonFixTrongCode_addPrefix);
                }
                if (Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoToanBoHeThong_CoSoMay)
                {
                    bool prefix = true, tangTheoTungSoMay_ChiDungKhiChonFixTrongCode_addPrefix = false;
                    return CommonLib.GetSoChungTuMacDinh(loaiChungTuID, prefix, tangTheoTungSoMay_ChiDungKhiChonFixTrongCode_addPrefix);
                }
                return "";
            }
            catch (SqlException sqlE)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlE));
            }
            catch (Exception)
            {
                return "";
            }
        }
        /// <summary>
        /// Follows the same mode-to-flags mapping as the overload above, and passes the caller's
        /// prefix and noDigits through unchanged.
        /// </summary>
        public string GenerateSoChungTuFromConfigInCauHinhKhac(System.Guid loaiChungTuID, string prefix, int noDigits, bool tangTheoTungSoMay_ChiDungKhiChonFixTrongCode)
        {
            try
            {
                if (Config.CachSinhSoChungTu == CachSinhSoChungTu.FixTrongCode)
                {
                    return CommonLib.GetSoChungTuMacDinh(loaiChungTuID, prefix, noDigits, tangTheoTungSoMay_ChiDungKhiChonFixTrongCode, tangTheoTungSoMay_ChiDungKhiChonFixTrongCode);
                }
                if (Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoTungSoMay)
                {
                    bool addPrefix = true, tangTheoTungSoMay_ChiDungKhiChonFixTrongCode_addPrefix = true;
                    return CommonLib.GetSoChungTuMacDinh(loaiChungTuID, prefix, noDigits, addPrefix, tangTheoTungSoMay_ChiDungKhiChonFixTrongCode_addPrefix);
                }
                if (Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoToanBoHeThong_KhongCoSoMay)
                {
                    bool addPrefix = false, tangTheoTungSoMay_ChiDungKhiChonFixTrongCode_addPrefix = false;
                    return CommonLib.GetSoChungTuMacDinh(loaiChungTuID, prefix, noDigits, addPrefix, tangTheoTungSoMay_ChiDungKhiChonFixTrongCode_addPrefix);
                }
                if (Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoToanBoHeThong_CoSoMay)
                {
                    bool addPrefix = true, tangTheoTungSoMay_ChiDungKhiChonFixTrongCode_addPrefix = false;
                    return CommonLib.GetSoChungTuMacDinh(loaiChungTuID, prefix, noDigits, addPrefix, tangTheoTungSoMay_ChiDungKhiChonFixTrongCode_addPrefix);
                }
                return "";
            }
            catch (SqlException sqlE)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlE));
            }
            catch (Exception)
            {
                return "";
            }
        }
        /// <summary>
        /// Returns true when another ChungTu row in the year Config.NamTaiChinh already has this
        /// SoKhongKemSoMay. The ChungTuID &lt;&gt; condition keeps the document being edited from
        /// counting as a duplicate of itself.
        /// </summary>
        public bool CheckExistedSoChungTuKhongKemSoMayInDB(string soChungTu, System.Guid chungTuID)
        {
            SqlConnection conn = new SqlConnection(GeneralLibs.LocalSettings.ConnectString);

            try
            {
                conn.Open();
                // The comparison is made against SoKhongKemSoMay, so a leading machine-number part
                // is removed first and a number entered with or without it gives the same answer.
                if (CommonLib.StartWithSoMay(soChungTu)) soChungTu = CommonLib.CutSoMayWithOutSoChungTu(soChungTu);
                SqlCommand cmd = conn.CreateCommand();
                cmd.CommandText = "SELECT * FROM ChungTu WHERE DATEPART(yyyy, Ngay) = @NamTaiChinh AND SoKhongKemSoMay = @SoChungTu AND ChungTuID <> @ChungTuID";
                cmd.Parameters.AddWithValue("@NamTaiChinh", Config.NamTaiChinh);
                // A null number is sent as an empty string, because a parameter whose value is
                // null is not sent with the command.
                cmd.Parameters.AddWithValue("@SoChungTu", (object)soChungTu ?? string.Empty);
                cmd.Parameters.AddWithValue("@ChungTuID", chungTuID);
                SqlDataReader myReader = cmd.ExecuteReader();
                if (myReader.Read()) return true;
                return false;
            }
            finally
            {
                // Closes the connection on both the true and the false return paths, and also when
                // the query throws.
                conn.Close();
            }
        }
        /// <summary>
        /// Acts only on the root document, and any other call returns without a change.
        /// showQuestion decides whether the user must confirm before txtSo is replaced with a fresh
        /// number for the "HoaDonBanLe" document type. Answering No leaves the conflicting number
        /// in place.
        /// </summary>
        private void FrmEditRelativeChungTu_ResolveConflictSoChungTu(string soChungTu, bool isChungTuGoc, bool showQuestion)
        {
            try
            {
                if (!isChungTuGoc)
                {
                    return;
                }
                if (showQuestion)
                {
                    if (System.Windows.Forms.MessageBox.Show(String.Format("Đã có chứng từ số {0} cùng năm tài chính tồn tại trong CSDL.\nBạn có muốn tự động tăng số chứng từ lên không?", soChungTu), "Thông báo", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes)
                    {
                        txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(Lists.DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe").ID, true);
                    }
                }
                else
                {
                    txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(Lists.DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe").ID, true);
                }

            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        #endregion

        #region Events
        /// <summary>
        /// This handler does nothing without a non-empty warehouse Guid, and errors raised here are
        /// not shown. The grid and tooltip variants below report their errors instead.
        /// </summary>
        private void cmbMaHang_RequireShowThongTinTonKho(object sender, System.Guid vatTuHangHoaID)
        {
            if (!(cmbKho.EditValue is System.Guid) || (System.Guid)cmbKho.EditValue == System.Guid.Empty)
            {
                return;
            }
            try
            {
                TinhToanVaHienThiTon((System.Guid)cmbKho.EditValue, vatTuHangHoaID, lblThongTinTonKho);
            }
            catch (Exception ex)
            {

            }
        }

        private void cmbMaHang_RequireHideThongTinTonKho(object sender)
        {
            lblThongTinTonKho.Visible = false;
        }

        private void customGridKhoanMuc_RequireShowThongTinTonKho(object sender, System.Guid vatTuHangHoaID)
        {
            if (!(cmbKho.EditValue is System.Guid) || (System.Guid)cmbKho.EditValue == System.Guid.Empty)
            {

                return;
            }
            try
            {
                TinhToanVaHienThiTon((System.Guid)cmbKho.EditValue, vatTuHangHoaID, lblThongTinTonKho);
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
        /// Shows the TonKho quantity for one item in one warehouse on the given label. The method
        /// returns silently on empty IDs, and on any error the label keeps its previous text.
        /// </summary>
        private void TinhToanVaHienThiTon(System.Guid khoID, System.Guid vatTuHangHoaID, LabelControl label)
        {
            if (khoID == System.Guid.Empty || vatTuHangHoaID == System.Guid.Empty)
            {
                return;
            }
            // While a document is being created, each call moves dateNgay to the current system
            // time, so the quantity shown is as of now and the form's date changes as a side
            // effect.
            if (_EditState == EditState.CreatingNew)
            {
                dateNgay.EditValue = CommonLib.GetSystemDateTime();
            }
            SqlConnection conn = new SqlConnection(GeneralLibs.LocalSettings.ConnectString);
            try
            {
                conn.Open();
                SqlCommand cmd = conn.CreateCommand();
                Lists.VatTuHangHoa vt = Lists.DanhMucVatTuHangHoa.Instance.GetByID(vatTuHangHoaID);
                // The quantity is computed as of one second before dateNgay, using the command
                // created on this connection.
                Lists.TonKho t = Lists.TonKho.CalculateTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVaoTheoKho(cmd, dateNgay.DateTime.AddSeconds(-1), khoID, vatTuHangHoaID);
                // The cast to int truncates any fractional part, so a quantity of 2.7 is shown as
                // 2.
                label.Text = string.Format(" Tồn kho: {0}", (int)t.SoLuong);
                label.Visible = true;
            }
            catch (Exception ex)
            {

            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Writes a NhatKySuDung "Xóa" entry before deleting the row from the database. If the log
        /// write throws, the exception reaches the outer catch and the delete is skipped.
        /// </summary>
        private void customGridKhoanMuc_XoaKhoanMuc(object sender, System.Data.DataRow row)
        {
            try
            {
                Guid vatTuHangHoaID = System.Guid.Empty;
                Guid chungTuID = System.Guid.Empty;
                if (row["VatTuHangHoa1ID"] is Guid)
                {
                    vatTuHangHoaID = (Guid)row["VatTuHangHoa1ID"];
                }
                if (cmbKho.EditValue != null && cmbKho.EditValue is Guid && (Guid)cmbKho.EditValue != Guid.Empty)
                {
                    chungTuID = (Guid)cmbKho.EditValue;
                }
                Lists.VatTuHangHoa vth = Lists.DanhMucVatTuHangHoa.Instance.GetByID(vatTuHangHoaID);
                string noiDung = "";
                try
                {
                    // If the item cannot be found, the log text falls back to the row's
                    // KhoanMucChungTuID and _ChungTu.So. Otherwise it records the item's Ma,
                    // GiaBia and Value1 as an int, plus the number currently shown in txtSo.
                    noiDung = vth == null ? string.Format("Khoản mục HĐBL mà chưa lưu: {0}, trong chứng từ {1}"
                        , row["KhoanMucChungTuID"], _ChungTu.So)
                        : string.Format("Khoản mục HĐBL mà chưa lưu: {0}, Giá bán lẻ: {1} đ,SL: {2}, trong chứng từ {3}"
                        , vth.Ma, vth.GiaBia, Convert.ToInt32(row["Value1"]), txtSo.Text);
                    Lists.NhatKySuDung.Insert2DB("Xóa", noiDung);
                }
                catch (SqlException sqlE)
                {
                    throw new CustomException(CustomException.GetSqlExceptionMessage(sqlE));
                }
                catch (Exception ex)
                {
                    if (ex is CustomException)
                    {
                        throw ex;
                    }
                    throw new Exception(ex.Message);
                }
                _ChungTu.DanhSachKhoanMuc.DeleteSingleKhoanMucFromDB(row);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        private void customGridKhoanMuc_RequireShowToolTipTonKho(object sender, Guid vatTuHangHoaID)
        {
            if (!(cmbKho.EditValue is Guid) || (Guid)cmbKho.EditValue == Guid.Empty)
            {
                return;
            }
            try
            {
                TinhToanVaHienThiTon((Guid)cmbKho.EditValue, vatTuHangHoaID, lblThongTinTonKho);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void cmbMaHang_RequireShowToolTipTonKho(object sender, Guid vatTuHangHoaID)
        {
            if (!(cmbKho.EditValue is Guid) || (Guid)cmbKho.EditValue == Guid.Empty)
            {
                return;
            }
            try
            {
                TinhToanVaHienThiTon((Guid)cmbKho.EditValue, vatTuHangHoaID, lblThongTinTonKho);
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
                // Nothing is recalculated in the Saved or Undefined states, or when no tax-rate
                // Guid is selected.
                if (_EditState == EditState.Saved || _EditState == EditState.Undefined
                    || (!(cmbThueSuat.EditValue is Guid) || (Guid)cmbThueSuat.EditValue == Guid.Empty))
                {
                    return;
                }
                FrmProgressBar.StartShowProgress("Đang tính lại thuế suất cho từng hàng hóa");

                foreach (DataRow dr in _GridDataSouce.Rows)
                {
                    // Each row's Value8 is parsed and written back as the same number, so the
                    // write itself is the only change. An empty or non-numeric Value8 stops the
                    // loop at that row, and the error is only logged.
                    decimal thanhTien = Convert.ToDecimal(dr["Value8"].ToString());
                    dr["Value8"] = thanhTien;
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.Log(ex);
            }
            finally
            {
                // Closes the progress bar on every path, including the early return above.
                FrmProgressBar.FinishShowProgress();
            }
        }

        private void cmbTimKiemHangHoa_RequireHideThongTinTonKho(object sender)
        {
            // The search label is hidden only when the current store's upper-cased name contains
            // one of four fixed substrings. That is the same test that enables showing the label
            // below.
            Lists.Store store = Lists.DanhMucStore.Instance.GetByStoreID(Config.StoreID);
            string storeName = store.Ten.ToUpper();
            if (storeName.Contains("MIREVEX") || storeName.Contains("VINH") || storeName.Contains("TALLATO") || storeName.Contains("CPIN"))
            {
                lblThongTinTonKhoTimKiem.Visible = false;
            }
        }

        private void cmbTimKiemHangHoa_RequireShowThongTinTonKho(object sender, System.Guid vatTuHangHoaID)
        {
            Lists.Store store = Lists.DanhMucStore.Instance.GetByStoreID(Config.StoreID);
            string storeName = store.Ten.ToUpper();
            // The handler returns unless the store name matches one of those substrings and a
            // non-empty warehouse Guid is selected.
            if (!(storeName.Contains("MIREVEX") || storeName.Contains("VINH") || storeName.Contains("TALLATO") || storeName.Contains("CPIN")) || !(cmbKho.EditValue is System.Guid) || (System.Guid)cmbKho.EditValue == System.Guid.Empty)
            {
                return;
            }
            try
            {
                // Writes the TonKho text first. The discount part is appended to whatever the
                // label then holds.
                TinhToanVaHienThiTon((System.Guid)cmbKho.EditValue, vatTuHangHoaID, lblThongTinTonKhoTimKiem);
                string discountText = " | CK Khuyến mại: ";
                KhuyenMai.DoiTuongKhuyenMai dtkm = null;
                if (_ActiveChuongTrinhKhuyenMai != null && cmbDoiTuong.EditValue is System.Guid)
                {
                    dtkm = KhuyenMai.DanhMucDoiTuongKhuyenMai.Instance.GetByIDs(_ActiveChuongTrinhKhuyenMai.ID, (System.Guid)cmbDoiTuong.EditValue);
                }
                if (dtkm != null)
                {
                    // TheoThoiGian programs take the per-item ChietKhauKhuyenMai, truncated to an
                    // int. If the item has no entry, nothing is appended.
                    if (_ActiveChuongTrinhKhuyenMai != null && _ActiveChuongTrinhKhuyenMai.KieuKhuyenMai == (int)GeneralLibs.KieuKhuyenMai.TheoThoiGian)
                    {
                        KhuyenMai.ChiTietKhuyenMaiTheoThoiGian ctkm = KhuyenMai.DanhMucChiTietKhuyenMaiTheoThoiGian.Instance.GetByKey(_ActiveChuongTrinhKhuyenMai.ID, vatTuHangHoaID);
                        if (ctkm != null)
                        {
                            discountText += (int)ctkm.ChietKhauKhuyenMai + "%";
                        }
                    }
                    else if (_ActiveChuongTrinhKhuyenMai != null && _ActiveChuongTrinhKhuyenMai.KieuKhuyenMai == (int)GeneralLibs.KieuKhuyenMai.TheoTongTienTichLuy && cmbDoiTuong.EditValue is Guid && dtkm != null)
                    {
                        decimal chietKhau = 0;
                        decimal tongTien = 0;
                        // TheoTongTienTichLuy programs sum the customer's total over the program's
                        // NgayBatDauTinhTongTien–NgayKetThucTinhTongTien window. The first tier
                        // with TongTienTu <= total < TongTienDen then sets the discount. For
                        // example, with tiers [0, 5,000,000) at 5 and [5,000,000, 10,000,000) at
                        // 10, a total of 7,000,000 gives "10%".
                        tongTien = KhuyenMai.DanhMucChiTietKhuyenMaiTheoTongTienTichLuy.Instance.CalculateTongTienTichLuyTheoKhachHang((System.Guid)cmbDoiTuong.EditValue, _ActiveChuongTrinhKhuyenMai.NgayBatDauTinhTongTien, _ActiveChuongTrinhKhuyenMai.NgayKetThucTinhTongTien);
                        foreach (KhuyenMai.ChiTietKhuyenMaiTheoTongTienTichLuy c in KhuyenMai.DanhMucChiTietKhuyenMaiTheoTongTienTichLuy.Filter(string.Format("ChuongTrinhKhuyenMaiID = '{0}'", _ActiveChuongTrinhKhuyenMai.ID)))
                        {
                            if (c.TongTienTu <= tongTien && tongTien < c.TongTienDen)
                            {
                                if (c != null)
                                {
                                    chietKhau = c.ChietKhauKhuyenMai;
                                }
                                break;
                            }
                        }
                        // chietKhau starts at 0, so a total that falls in no tier still appends
                        // "0%".
                        if (chietKhau >= 0)
                        {
                            discountText += (int)chietKhau + "%";
                        }
                    }
                }
                // The text is appended only when a percentage was added to the fixed prefix.
                if (discountText != " | CK Khuyến mại: ")
                {
                    lblThongTinTonKhoTimKiem.Text += discountText;
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        #endregion

        #region Hidden
        /// <summary>
        /// Builds an empty table with columns "Mã", "Số lượng", "Giá bán" and "Chiết khấu". A "Ghi
        /// chú" column is added only when _Store's upper-cased name contains a fixed substring, so
        /// callers must allow for either four or five columns.
        /// </summary>
        private DataTable PreparingTable()
        {
            DataTable table = new DataTable();
            try
            {
                table.Columns.Add("Mã", typeof(string));
                table.Columns.Add("Số lượng", typeof(decimal));
                table.Columns.Add("Giá bán", typeof(decimal));
                table.Columns.Add("Chiết khấu", typeof(int));
                if (_Store.Ten.ToUpper().Contains("VALRAREL"))
                {
                    table.Columns.Add("Ghi chú", typeof(string));
                }
            }
            catch (SqlException sqlE)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlE));
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                {
                    throw ex;
                }
                throw new Exception(ex.Message);
            }
            return table;
        }
        #endregion
    }
}
