/*
 * Shows the configured server and takes a new database name. It creates that database through the
 * connection string from FrmCauHinhCoSoDuLieu.ChuoiKetNoiMaster, and can optionally point the
 * local settings at it. TaoCSDL does the name checks and the CREATE DATABASE and throws
 * CustomException for a bad or existing name. The OK handler reports any exception through the
 * notifier.
 */
using System;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using GeneralLibs;

namespace BasicForms
{
    /// <summary>
    /// Tạo cơ sở dữ liệu mới trên máy chủ đang cấu hình (CREATE DATABASE) và, nếu chọn, chuyển
    /// chương trình sang dùng CSDL đó.
    /// </summary>
    public partial class FrmCreateDatabase : FrmOKCancel
    {
        public FrmCreateDatabase()
        {
            InitializeComponent();
        }

        private void FrmCreateDatabase_Load(object sender, EventArgs e)
        {
            if (this.DesignMode) return;
            txtServer.Text = LocalSettings.HeThong.DB_Server ?? "";
            chkSuDung.Checked = true;
        }

        /// <summary>
        /// Tạo CSDL tên database. Tên chỉ gồm chữ, số, gạch dưới, gạch ngang.
        /// </summary>
        public static void TaoCSDL(string database)
        {
            // Null is treated as empty, which the pattern rejects because + needs at least one
            // character. For example "Kho_2024" passes while "my db" or "a]b" fails, so the name
            // cannot break out of the bracket quoting below.
            if (!Regex.IsMatch(database ?? "", @"^[A-Za-z0-9_\-]+$"))
                throw new CustomException("Tên cơ sở dữ liệu chỉ được gồm chữ cái không dấu, chữ số, dấu gạch dưới và gạch ngang", ExceptionType.InvalidInputInfo);
            using (SqlConnection cn = new SqlConnection(FrmCauHinhCoSoDuLieu.ChuoiKetNoiMaster()))
            {
                cn.Open();
                SqlCommand cmd = new SqlCommand("SELECT COUNT(*) FROM sys.databases WHERE name = @TenCSDL", cn);
                cmd.Parameters.AddWithValue("@TenCSDL", database);
                // Checks sys.databases first so an existing name gives a readable message rather
                // than a server error.
                if (Convert.ToInt32(cmd.ExecuteScalar()) > 0)
                    throw new CustomException(string.Format("Cơ sở dữ liệu '{0}' đã có trên máy chủ", database), ExceptionType.InvalidInputInfo);
                // Tên CSDL là định danh, không truyền được bằng tham số; đã kiểm tra ở trên
                cmd = new SqlCommand("CREATE DATABASE [" + database + "]", cn);
                // A timeout of 0 means no limit, because creating the database files can take
                // longer than the default 30 seconds.
                cmd.CommandTimeout = 0;
                cmd.ExecuteNonQuery();
            }
        }

        protected override void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                string db = txtDatabase.Text.Trim();
                // txtServer is read-only and filled from settings, so an empty value means no
                // server is configured and the user cannot fix it on this form.
                if (txtServer.Text.Trim() == "")
                {
                    FrmWarning.Show("Thông báo", "Chưa cấu hình máy chủ cơ sở dữ liệu");
                    return;
                }
                if (db == "")
                {
                    FrmWarning.Show("Thông báo", "Chưa nhập tên cơ sở dữ liệu mới");
                    txtDatabase.Focus();
                    return;
                }
                // The catch also restores the cursor, because an exception thrown by TaoCSDL skips
                // the reset below.
                Cursor = Cursors.WaitCursor;
                TaoCSDL(db);
                Cursor = Cursors.Default;
                if (chkSuDung.Checked)
                {
                    // Saves the new name and regenerates the connection file. The running program
                    // keeps its current connection, hence the restart message.
                    LocalSettings.HeThong.DB_Name = db;
                    LocalSettings.HeThong.Save2File();
                    LocalSettings.CreateConnectionFile();
                    FrmWarning.Show("Thông báo", "Đã tạo cơ sở dữ liệu '" + db + "' và chuyển sang dùng nó. Hãy khởi động lại chương trình.");
                }
                else
                    FrmWarning.Show("Thông báo", "Đã tạo cơ sở dữ liệu '" + db + "'");
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
    }
}
