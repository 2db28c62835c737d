using System;
using System.Reflection;
using System.Windows.Forms;
using GeneralLibs;

namespace BasicForms
{
    /// <summary>
    /// Thông tin về chương trình: tên, phiên bản, doanh nghiệp sử dụng, cơ sở dữ liệu đang dùng.
    /// </summary>
    public partial class FrmAboutUs : FrmClose
    {
        public FrmAboutUs()
        {
            InitializeComponent();
        }

        private void FrmAboutUs_Load(object sender, EventArgs e)
        {
            if (this.DesignMode) return;
            Assembly asm = Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly();
            txtChuongTrinh.Text = asm.GetName().Name;
            txtPhienBan.Text = asm.GetName().Version.ToString();
            txtCoSoDuLieu.Text = string.Format("{0} / {1}", LocalSettings.HeThong.DB_Server, LocalSettings.HeThong.DB_Name);
            try
            {
                txtDoanhNghiep.Text = Config.TenDoanhNghiep ?? "";
            }
            catch (Exception)
            {
                txtDoanhNghiep.Text = "";
            }
        }
    }
}
