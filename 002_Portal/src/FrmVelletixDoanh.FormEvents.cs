/*
 * Adds error-menu, hotkey and stock-query handlers to the main ribbon form. ChuanHoaPhieuSaiThread
 * runs the voucher normalisation from FrmGhiSoLaiCacChungTu on a background thread, or on the UI
 * thread when it is called from another thread. ProcessCmdKey maps global shortcuts to help,
 * login/logout and hidden tool dialogs. GetHangDaCoGiaoDich reuses a caller's SqlCommand to list
 * the goods that have activity or a non-zero balance since the latest stock closing.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using BasicForms;
using GeneralLibs;
using CustomControls;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using KeToanTongHop;
using Lists;
using ReportGenerators;
using Vouchers;

namespace Portal
{
    public partial class FrmVelletixDoanh : RibbonForm
    {
        #region Menu Error

        private void ChuanHoaPhieuSaiThread()
        {
            try
            {
                // When called from a worker thread, the form is created and run synchronously on
                // the UI thread through Invoke, and no extra thread is started.
                if (InvokeRequired)
                {
                    Invoke(new MethodInvoker(delegate
                    {
                        var frm = new FrmGhiSoLaiCacChungTu();
                        frm.ChuanHoaLaiCacChungTuDinhKhoanSai();
                    }));
                    return;
                }
                // On the UI thread the work is moved to a new thread so the form stays responsive
                // while the vouchers are processed.
                var f = new FrmGhiSoLaiCacChungTu();
                var thread = new System.Threading.Thread(f.ChuanHoaLaiCacChungTuDinhKhoanSai);
                thread.Start();
            }
            catch (Exception)
            {
                // Off the UI thread the error is passed up to the caller. On the UI thread, for
                // example when the thread cannot be started, the same work runs synchronously as a
                // fallback.
                if (InvokeRequired)
                    throw;
                var f = new FrmGhiSoLaiCacChungTu();
                f.ChuanHoaLaiCacChungTuDinhKhoanSai();
            }
        }

        #endregion

        #region Event Handling

        private void FrmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        #endregion

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                // Handled shortcuts still fall through to base.ProcessCmdKey, so the form's normal
                // key processing also sees them.
                switch (keyData)
                {
                    case Keys.F1:
                        CommonLib.ShowHelp(Name);
                        break;
                    case Keys.Control | Keys.D:
                    case Keys.Control | Keys.L:
                        LoginLogout();
                        break;
                    case Keys.Shift | Keys.Control | Keys.Alt | Keys.T:
                        var p = new FrmPrintTableStruture();
                        p.ShowDialog();
                        break;
                    case Keys.Shift | Keys.Control | Keys.Alt | Keys.B:
                        var bqtht = new FrmChiTieuBaoCaoTaiChinh();
                        bqtht.ShowDialog();
                        break;
                    case Keys.Shift | Keys.Control | Keys.Alt | Keys.A:
                        var config = new FrmEditThongSoAnChoDeveloper();
                        config.Show();
                        break;
                }
                return base.ProcessCmdKey(ref msg, keyData);
            }
            catch (Exception)
            {
                // Any exception from a shortcut action is swallowed, and the key is reported as
                // unhandled.
                return false;
            }
        }


        private System.Data.DataTable GetHangDaCoGiaoDich(System.Data.SqlClient.SqlCommand cmd, Guid selectedKhoID, DateTime ngayKetThuc)
        {
            try
            {
                // The window starts at the latest closing point on or before ngayKetThuc. Opening
                // balances come from TonKho rows stored for that closing point.
                var thoiDiemKhoaSo = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemChotSoDuGanNhat(ngayKetThuc);
                // With a warehouse the result has the columns VatTuHangHoaID and KhoID. With
                // Guid.Empty it covers all warehouses and returns only VatTuHangHoaID.
                if (selectedKhoID != Guid.Empty)
                {
                    cmd.CommandText =
                        @"SELECT DISTINCT VatTuHangHoaID, KhoID 
FROM NhatKyKho 
WHERE  KhoID = @KhoID AND @ThoiDiemDau <= Ngay AND Ngay <= @ThoiDiemCuoi 
   AND VatTuHangHoaID is not null  
UNION 
SELECT DISTINCT VatTuHangHoaID, KhoID 
FROM TonKho 
 WHERE KhoID = @KhoID AND SoLuong <> 0 
   AND VatTuHangHoaID is NOT NULL 
 AND ThoiDiemKhoaSoID = @ThoiDiemKhoaSoID ";
                    // The command may already hold parameters from earlier use, so they are
                    // cleared before the new ones are added.
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("KhoID", selectedKhoID);
                    cmd.Parameters.AddWithValue("ThoiDiemKhoaSoID", thoiDiemKhoaSo.ID);
                    cmd.Parameters.AddWithValue("ThoiDiemDau", thoiDiemKhoaSo.ThoiDiem);
                    cmd.Parameters.AddWithValue("ThoiDiemCuoi", ngayKetThuc);
                }
                else
                {
                    cmd.CommandText =
                        @"SELECT DISTINCT VatTuHangHoaID 
FROM NhatKyKho 
WHERE  @ThoiDiemDau <= Ngay AND Ngay <= @ThoiDiemCuoi  
	AND VatTuHangHoaID is NOT NULL 
UNION 
SELECT DISTINCT VatTuHangHoaID  
FROM TonKho  
WHERE SoLuong <> 0 
   AND VatTuHangHoaID is NOT NULL 
 AND ThoiDiemKhoaSoID = @ThoiDiemKhoaSoID ";
                    cmd.Parameters.Clear();
                    cmd.CommandType = System.Data.CommandType.Text;
                    cmd.Parameters.AddWithValue("ThoiDiemKhoaSoID", thoiDiemKhoaSo.ID);
                    cmd.Parameters.AddWithValue("ThoiDiemDau", thoiDiemKhoaSo.ThoiDiem);
                    cmd.Parameters.AddWithValue("ThoiDiemCuoi", ngayKetThuc);
                }
                // UNION removes duplicates, so an item that has both journal entries and a
                // non-zero balance appears once.
                var result = new System.Data.DataTable();
                var adp = new System.Data.SqlClient.SqlDataAdapter(cmd);
                adp.Fill(result);
                return result;
            }
            catch (Exception ex)
            {
                // The rethrown message holds the original message plus only the first line of the
                // stack trace, or the whole trace if it has no line break.
                var stackTrace = ex.StackTrace ?? string.Empty;
                var lineEnd = stackTrace.IndexOf("\n", StringComparison.Ordinal);
                string mess =
                    $"Lỗi [{ex.Message}] ở \n {(lineEnd >= 0 ? stackTrace.Substring(0, lineEnd) : stackTrace)}";
                throw new CustomException(mess);
            }
        }
    }
}
