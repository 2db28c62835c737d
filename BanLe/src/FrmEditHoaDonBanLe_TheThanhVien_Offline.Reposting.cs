/*
 * Reposts a retail invoice's accounting entries in one of two ways. If a form is passed, its edit
 * and save handlers are run while the form stays out of sight. If no form is passed, this
 * instance's _ChungTu is reloaded and its entries are rebuilt on the supplied command. A progress
 * indicator covers the work, and con is closed afterwards on every path.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using BasicForms;
using BanHang;
using GeneralLibs;
using ListForms;
using Vouchers;

namespace BanLe
{
    public partial class FrmEditHoaDonBanLe_TheThanhVien_Offline : FrmBase
    {
        #region Auto Posting

        #region Auto Posting Without Prompt and Without Form

        public void GhiSoLaiChungTu(FrmEditHoaDonBanLe_TheThanhVien_Offline frm, SqlCommand cmd)
        {
            FrmProgressBar.StartShowProgress();
            try
            {
                if (frm != null)
                {
                    // The form is borderless, zero-sized and far off-screen before Show, so it can
                    // load without being seen.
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
                        // Edit runs before Save. An error from either is shown in a message box,
                        // and the form is still closed.
                        frm.btnEdit_Click(null, null);
                        frm.btnSave_Click(null, null);
                    }
                    catch (Exception exx)
                    {
                        MessageBoxEx.Show(exx.Message, 4000u);
                    }
                    frm.Close();
                }
                else
                {
                    // ReSharper disable PossibleNullReferenceException
                    _ChungTu.LoadKhoanMuc(cmd);
                    // Both loads run before DinhKhoanButToan, all on the same cmd.
                    _ChungTu.LoadDanhSachChungTuPhuThuoc(cmd);
                    _ChungTu.DinhKhoanButToan(cmd);
                    // ReSharper restore PossibleNullReferenceException
                }
            }
            catch (Exception exception)
            {
                // Errors are shown and logged, not rethrown.
                FrmExceptionNotifier.ShowAndLog(exception);
            }
            finally
            {
                con.Close();
                FrmProgressBar.FinishShowProgress();
            }
        }

        #endregion

        #endregion

        #region Standard procedures :  Dispose

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on explicit disposal.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
