using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using BasicForms;
using CustomControls;
using DevExpress.XtraGrid.Columns;
using Lists;
using Vouchers;

namespace BanLe
{
    public partial class FrmEditHoaDonBanLe_TheThanhVien : FrmBase
    {
        private static void ReloadDanhMucVatTuHangHoa()
        {
            DanhMucVatTuHangHoa.Instance.LoadFromDB();
        }

        public delegate void OnRequestAddNew();
        public delegate void OnVoucherChanged(ChungTu chungTu);
        private delegate void dlReloadDanhMuc();

        /// <summary>
        /// Hàm này giúp đảm bảo dữ liệu được ghi sổ đúng, hàm này sẽ chiếm quyền điều khiển UI
        /// Hàm này phải được gọi từ Main thread trong phương thức liên quan đến phần hiển thị/UI
        /// </summary>
        public void GhiSoLaiChungTu( FrmEditHoaDonBanLe_TheThanhVien frm, SqlCommand cmd)
        {
            FrmProgressBar.StartShowProgress();
            try
            {
                if (frm != null)
                {
                    frm.FormBorderStyle = FormBorderStyle.None;
                    frm.WindowState = FormWindowState.Normal;
                    frm.ShowInTaskbar = false;
                    frm.Width = 0;
                    frm.Height = 0;
                    // The form is shown with no border, zero size and an off-screen position so
                    // that edit and save can run through its normal UI handlers without the user
                    // seeing it.
                    frm.Location = new Point(-10000, -10000);  // Ẩn form ra ngoài màn hình                
                    // Show creates the window and its controls before the click handlers run. The
                    // form is then hidden right away.
                    frm.Show();
                    frm.Visible = false;
                    try
                    {
                        // Edit must run before save, mirroring the user's click order. A failure
                        // is reported, and the form is still closed.
                        frm.btnEdit_Click(null, null);
                        frm.btnSave_Click(null, null);
                    }
                    catch (Exception exception)
                    {
                        MessageBoxEx.Show(exception.Message, 4000u);
                    }
                    frm.Close();
                }
                else
                {
                    // Items and dependent vouchers are loaded first because the accounting entries
                    // are regenerated from them.
                    _ChungTu.LoadKhoanMuc(cmd);
                    _ChungTu.LoadDanhSachChungTuPhuThuoc(cmd);
                    _ChungTu.DinhKhoanButToan(cmd);
                }
            }
            catch (Exception exception)
            {
                FrmExceptionNotifier.ShowAndLog(exception);
            }
            finally
            {
                // This runs on both paths and on failure, so the progress bar always ends.
                con.Close();
                FrmProgressBar.FinishShowProgress();
            }
        }
    }
}
