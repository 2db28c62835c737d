using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using GeneralLibs;

namespace BasicForms
{
    /// <summary>
    /// Cấu hình kết nối cơ sở dữ liệu của máy này: máy chủ, tên CSDL, tên đăng nhập, mật khẩu.
    /// Đồng ý: thử kết nối, nếu được thì ghi vào LocalSettings (Settings.dat, C.dat) và trả về
    /// DialogResult.OK.
    /// </summary>
    public partial class FrmCauHinhCoSoDuLieu : DevExpress.XtraEditors.XtraForm
    {
        public FrmCauHinhCoSoDuLieu()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chuỗi kết nối cùng dạng với LocalSettings.ConnectString.
        /// </summary>
        internal static string TaoChuoiKetNoi(string server, string database, string uid, string pwd)
        {
            uid = uid ?? "";
            return "SERVER = " + server + "; DATABASE = " + database
                + "; UID= " + (uid == "" ? "" : uid + " ") + "; PWD=" + pwd;
        }

        /// <summary>
        /// Chuỗi kết nối tới CSDL master của máy chủ đang cấu hình (để sao lưu, phục hồi, tạo CSDL).
        /// </summary>
        internal static string ChuoiKetNoiMaster()
        {
            LocalSettings ht = LocalSettings.HeThong;
            return TaoChuoiKetNoi(ht.DB_Server, "master", ht.DB_UID, ht.DB_PASS);
        }

        /// <summary>
        /// Danh sách tên các CSDL trên máy chủ (trừ CSDL hệ thống).
        /// </summary>
        internal static List<string> LayDanhSachCSDL(string server, string uid, string pwd)
        {
            List<string> ds = new List<string>();
            using (SqlConnection cn = new SqlConnection(TaoChuoiKetNoi(server, "master", uid, pwd)))
            {
                cn.Open();
                SqlCommand cmd = new SqlCommand("SELECT name FROM sys.databases WHERE name NOT IN (N'master', N'tempdb', N'model', N'msdb') ORDER BY name", cn);
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read()) ds.Add(dr.GetString(0));
                }
            }
            return ds;
        }

        private void FrmCauHinhCoSoDuLieu_Load(object sender, EventArgs e)
        {
            if (this.DesignMode) return;
            LocalSettings ht = LocalSettings.HeThong;
            txtServer.Text = ht.DB_Server ?? "";
            cmbDatabase.Text = ht.DB_Name ?? "";
            txtUID.Text = ht.DB_UID ?? "";
            txtPassword.Text = ht.DB_PASS ?? "";
        }

        private bool KiemTraNhap()
        {
            if (txtServer.Text.Trim() == "")
            {
                FrmWarning.Show("Thông báo", "Chưa nhập tên máy chủ CSDL");
                txtServer.Focus();
                return false;
            }
            if (cmbDatabase.Text.Trim() == "")
            {
                FrmWarning.Show("Thông báo", "Chưa nhập tên cơ sở dữ liệu");
                cmbDatabase.Focus();
                return false;
            }
            return true;
        }

        private string ChuoiKetNoiDangNhap()
        {
            return TaoChuoiKetNoi(txtServer.Text.Trim(), cmbDatabase.Text.Trim(), txtUID.Text.Trim(), txtPassword.Text);
        }

        private bool ThuKetNoi(out string loi)
        {
            loi = "";
            try
            {
                using (SqlConnection cn = new SqlConnection(ChuoiKetNoiDangNhap()))
                {
                    cn.Open();
                }
                return true;
            }
            catch (Exception ex)
            {
                loi = ex.Message;
                return false;
            }
        }

        private void btnKiemTra_Click(object sender, EventArgs e)
        {
            if (!KiemTraNhap()) return;
            string loi;
            Cursor = Cursors.WaitCursor;
            bool ok = ThuKetNoi(out loi);
            Cursor = Cursors.Default;
            if (ok)
                FrmWarning.Show("Thông báo", "Kết nối thành công");
            else
                FrmWarning.Show("Thông báo", "Không kết nối được cơ sở dữ liệu: " + loi);
        }

        private void cmbDatabase_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (txtServer.Text.Trim() == "") return;
            try
            {
                List<string> ds = LayDanhSachCSDL(txtServer.Text.Trim(), txtUID.Text.Trim(), txtPassword.Text);
                LocalSettings.ListDatabaseInServer.Clear();
                LocalSettings.ListDatabaseInServer.AddRange(ds);
                cmbDatabase.Properties.Items.Clear();
                cmbDatabase.Properties.Items.AddRange(ds.ToArray());
            }
            catch (Exception ex)
            {
                FrmWarning.Show("Thông báo", "Không lấy được danh sách cơ sở dữ liệu: " + ex.Message);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (!KiemTraNhap()) return;
                string loi;
                if (!ThuKetNoi(out loi))
                {
                    FrmWarning.Show("Thông báo", "Không kết nối được cơ sở dữ liệu: " + loi);
                    return;
                }
                LocalSettings ht = LocalSettings.HeThong;
                ht.DB_Server = txtServer.Text.Trim();
                ht.DB_Name = cmbDatabase.Text.Trim();
                ht.DB_UID = txtUID.Text.Trim();
                ht.DB_PASS = txtPassword.Text;
                ht.UseExpertMode = false;
                ht.Save2File();
                LocalSettings.CreateConnectionFile();
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
    }
}
