/*
 * Backs up the database named in LocalSettings to a .bak file chosen by the user. Load proposes a
 * path in a Backup folder under CommonLib.ThuMucGoc, named after the database plus a
 * yyyyMMdd_HHmmss timestamp. btnChon lets the user replace that path, and btnOK checks both fields
 * before running SaoLuu.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;
using GeneralLibs;

namespace BasicForms
{
    /// <summary>
    /// Sao lưu cơ sở dữ liệu đang dùng ra một tập tin (BACKUP DATABASE ... TO DISK). Đường dẫn là
    /// đường dẫn trên máy chủ CSDL.
    /// </summary>
    public partial class FrmBackupDb : FrmOKCancel
    {
        public FrmBackupDb()
        {
            InitializeComponent();
        }

        private void FrmBackupDb_Load(object sender, EventArgs e)
        {
            if (this.DesignMode) return;
            string db = LocalSettings.HeThong.DB_Name ?? "";
            txtDatabase.Text = db;
            string thuMuc = Path.Combine(CommonLib.ThuMucGoc, "Backup");
            txtDuongDan.Text = Path.Combine(thuMuc, db + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".bak");
        }

        private void btnChon_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.Filter = "Tập tin sao lưu (*.bak)|*.bak|Tất cả (*.*)|*.*";
                // Only the file name is passed to the dialog, so it opens in its own default
                // folder and not in the proposed one.
                dlg.FileName = Path.GetFileName(txtDuongDan.Text);
                if (dlg.ShowDialog() == DialogResult.OK)
                    txtDuongDan.Text = dlg.FileName;
            }
        }

        /// <summary>
        /// Sao lưu CSDL tên database ra tập tin path.
        /// </summary>
        public static void SaoLuu(string database, string path)
        {
            // Connects with the string from ChuoiKetNoiMaster and not LocalSettings.ConnectString.
            // The name and the path both go in as parameters, and a CommandTimeout of 0 lets a
            // long backup run with no time limit.
            using (SqlConnection cn = new SqlConnection(FrmCauHinhCoSoDuLieu.ChuoiKetNoiMaster()))
            {
                cn.Open();
                SqlCommand cmd = new SqlCommand("BACKUP DATABASE @TenCSDL TO DISK = @DuongDan", cn);
                cmd.CommandTimeout = 0;
                cmd.Parameters.AddWithValue("@TenCSDL", database);
                cmd.Parameters.AddWithValue("@DuongDan", path);
                cmd.ExecuteNonQuery();
            }
        }

        protected override void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                string path = txtDuongDan.Text.Trim();
                // Checked before the path, so a missing database setting is reported first.
                if (txtDatabase.Text.Trim() == "")
                {
                    FrmWarning.Show("Thông báo", "Chưa cấu hình cơ sở dữ liệu");
                    return;
                }
                if (path == "")
                {
                    FrmWarning.Show("Thông báo", "Chưa chọn tập tin sao lưu");
                    txtDuongDan.Focus();
                    return;
                }
                string thuMuc = Path.GetDirectoryName(path);
                // A path with no folder part gives an empty thuMuc and skips this step. A creation
                // error is ignored, so the backup still runs.
                if (!string.IsNullOrEmpty(thuMuc) && !Directory.Exists(thuMuc))
                {
                    try { Directory.CreateDirectory(thuMuc); }
                    catch (Exception) { /* thư mục trên máy chủ CSDL khác máy này */ }
                }
                Cursor = Cursors.WaitCursor;
                SaoLuu(txtDatabase.Text.Trim(), path);
                Cursor = Cursors.Default;
                FrmWarning.Show("Thông báo", "Đã sao lưu cơ sở dữ liệu '" + txtDatabase.Text.Trim() + "' ra tập tin " + path);
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                // Resets the cursor here too, because an error thrown by SaoLuu skips the reset
                // that follows it.
                Cursor = Cursors.Default;
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
    }
}
