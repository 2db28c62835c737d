using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using GeneralLibs;

namespace SOPStandard
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Visual styles and text rendering have to be set up before any window is created.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Lỗi không bắt được hiện trong hộp lỗi của .NET như trên Windows (Mono không có thì thoát chương trình)
            Application.ThreadException += (s, e) => new ThreadExceptionDialog(e.Exception).ShowDialog();

            // Kết nối CSDL theo thông số của máy này (Settings.dat, LocalSettings) như chương trình chính.
            try
            {
                using (SqlConnection con = new SqlConnection(LocalSettings.ConnectString))
                    con.Open();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Không kết nối được cơ sở dữ liệu (Settings.dat):\n" + ex.Message, "SOP");
                return;
            }

            // Đăng nhập (CustomSecurity.User), rồi chọn sổ SOP để mở.
            using (FrmDangNhap frmDangNhap = new FrmDangNhap())
            {
                if (frmDangNhap.ShowDialog() != DialogResult.OK) return;
            }
            Application.Run(new FrmChonSoSOP());
        }
    }
}
