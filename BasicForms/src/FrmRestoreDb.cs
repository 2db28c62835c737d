/*
 * Restores the configured database from a backup file the user picks, replacing all of its current
 * data. Load fills the database name, the browse button fills the path, and OK validates both and
 * asks for confirmation. It then calls the static PhucHoi, which runs RESTORE DATABASE ... WITH
 * REPLACE on its own connection, and closes with OK after asking the user to restart.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;
using GeneralLibs;

namespace BasicForms
{
    /// <summary>
    /// Phục hồi cơ sở dữ liệu đang dùng từ một tập tin sao lưu (RESTORE DATABASE ... FROM DISK).
    /// Dữ liệu hiện có của CSDL bị thay bằng dữ liệu trong tập tin.
    /// </summary>
    public partial class FrmRestoreDb : FrmOKCancel
    {
        public FrmRestoreDb()
        {
            InitializeComponent();
        }

        private void FrmRestoreDb_Load(object sender, EventArgs e)
        {
            if (this.DesignMode) return;
            // A missing name becomes an empty string, which OK rejects before any restore starts.
            txtDatabase.Text = LocalSettings.HeThong.DB_Name ?? "";
        }

        private void btnChon_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "Tập tin sao lưu (*.bak)|*.bak|Tất cả (*.*)|*.*";
                string thuMuc = Path.Combine(CommonLib.ThuMucGoc, "Backup");
                // The Backup folder is used as the start folder only if it already exists.
                if (Directory.Exists(thuMuc)) dlg.InitialDirectory = thuMuc;
                if (dlg.ShowDialog() == DialogResult.OK)
                    txtDuongDan.Text = dlg.FileName;
            }
        }

        /// <summary>
        /// Phục hồi CSDL tên database từ tập tin path.
        /// </summary>
        public static void PhucHoi(string database, string path)
        {
            // Clearing the pools first closes idle pooled connections whose open sessions on the
            // target database would block the restore. Clearing again afterwards drops connections
            // made to the replaced database.
            SqlConnection.ClearAllPools();
            using (SqlConnection cn = new SqlConnection(FrmCauHinhCoSoDuLieu.ChuoiKetNoiMaster()))
            {
                cn.Open();
                // FROM DISK is read by the SQL Server service, so the path must be reachable from
                // the server. WITH REPLACE lets the restore overwrite the existing database.
                SqlCommand cmd = new SqlCommand("RESTORE DATABASE @TenCSDL FROM DISK = @DuongDan WITH REPLACE", cn);
                // Zero means no time limit, since a large restore can outlast the default command
                // timeout.
                cmd.CommandTimeout = 0;
                cmd.Parameters.AddWithValue("@TenCSDL", database);
                cmd.Parameters.AddWithValue("@DuongDan", path);
                cmd.ExecuteNonQuery();
            }
            SqlConnection.ClearAllPools();
        }

        protected override void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                string path = txtDuongDan.Text.Trim();
                string db = txtDatabase.Text.Trim();
                if (db == "")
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
                // No is the default button, so pressing Enter does not start the restore.
                if (MessageBox.Show(string.Format("Toàn bộ dữ liệu hiện có của '{0}' sẽ bị thay bằng dữ liệu trong tập tin sao lưu. Bạn có chắc muốn phục hồi?", db),
                    "Phục hồi cơ sở dữ liệu", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                    return;
                Cursor = Cursors.WaitCursor;
                PhucHoi(db, path);
                Cursor = Cursors.Default;
                FrmWarning.Show("Thông báo", "Đã phục hồi cơ sở dữ liệu '" + db + "'. Hãy khởi động lại chương trình để nạp lại dữ liệu.");
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                // The cursor is reset here too because an exception from PhucHoi skips the reset
                // after it.
                Cursor = Cursors.Default;
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
    }
}
