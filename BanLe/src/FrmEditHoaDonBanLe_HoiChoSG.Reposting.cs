using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using BasicForms;
using GeneralLibs;

namespace BanLe
{
    public partial class FrmEditHoaDonBanLe_HoiChoSG
    {
        /// <summary>
        /// Ghi sổ lại hóa đơn (gọi từ màn hình ghi sổ lại các chứng từ): mở ẩn màn hình với hóa
        /// đơn, sửa rồi lưu lại; không có màn hình thì nạp lại khoản mục và định khoản lại.
        /// </summary>
        public void GhiSoLaiChungTu(FrmEditHoaDonBanLe_HoiChoSG frm, SqlCommand cmd)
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
                    frm.Location = new Point(-10000, -10000);
                    frm.Show();
                    frm.Visible = false;
                    try
                    {
                        frm.btnEdit_Click(null, null);
                        frm.btnSave_Click(null, null);
                    }
                    catch (Exception ex)
                    {
                        MessageBoxEx.Show(ex.Message, 4000u);
                    }
                    frm.Close();
                }
                else
                {
                    _ChungTu.LoadKhoanMuc(cmd);
                    _ChungTu.LoadDanhSachChungTuPhuThuoc(cmd);
                    _ChungTu.DinhKhoanButToan(cmd);
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                if (con != null) con.Close();
                FrmProgressBar.FinishShowProgress();
            }
        }
    }
}
