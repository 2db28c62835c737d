/*
 * Edits the company details held in Config. On Load, each Config value is copied into its text
 * box, with null shown as an empty box. OK requires a non-blank company name, then writes every
 * box back to Config trimmed and closes the dialog with DialogResult.OK. Exceptions from either
 * handler go to FrmExceptionNotifier.ShowAndLog, and the form stays open.
 */
using System;
using System.Windows.Forms;
using GeneralLibs;

namespace BasicForms
{
    /// <summary>
    /// Thông tin doanh nghiệp in trên chứng từ và báo cáo (các khóa TenDoanhNghiep, DiaChi,
    /// MaSoThue... của bảng Config).
    /// </summary>
    public partial class FrmThongTinDoanhNghiep : FrmOKCancel
    {
        public FrmThongTinDoanhNghiep()
        {
            InitializeComponent();
        }

        private void FrmThongTinDoanhNghiep_Load(object sender, EventArgs e)
        {
            // In the Visual Studio designer, Load returns at once so nothing is read from Config.
            if (this.DesignMode) return;
            try
            {
                txtTenDoanhNghiep.Text = Config.TenDoanhNghiep ?? "";
                txtDiaChi.Text = Config.DiaChi ?? "";
                txtQuanHuyen.Text = Config.QuanHuyen ?? "";
                txtTinhThanh.Text = Config.TinhThanh ?? "";
                txtMaSoThue.Text = Config.MaSoThue ?? "";
                txtDienThoai.Text = Config.DienThoai ?? "";
                txtFax.Text = Config.Fax ?? "";
                txtEmail.Text = Config.Email ?? "";
                txtSoTaiKhoan.Text = Config.SoTaiKhoan ?? "";
                txtTenNganHang.Text = Config.TenNganHang ?? "";
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        protected override void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // A name of only spaces counts as empty. The method returns before any Config
                // value is written, and the form stays open with the cursor in the name box.
                if (txtTenDoanhNghiep.Text.Trim() == "")
                {
                    FrmWarning.Show("Thông báo", "Chưa nhập tên doanh nghiệp");
                    txtTenDoanhNghiep.Focus();
                    return;
                }
                // Values are stored trimmed, so "  Hà Nội " is saved as "Hà Nội". Fields other
                // than the name may be saved as empty strings.
                Config.TenDoanhNghiep = txtTenDoanhNghiep.Text.Trim();
                Config.DiaChi = txtDiaChi.Text.Trim();
                Config.QuanHuyen = txtQuanHuyen.Text.Trim();
                Config.TinhThanh = txtTinhThanh.Text.Trim();
                Config.MaSoThue = txtMaSoThue.Text.Trim();
                Config.DienThoai = txtDienThoai.Text.Trim();
                Config.Fax = txtFax.Text.Trim();
                Config.Email = txtEmail.Text.Trim();
                Config.SoTaiKhoan = txtSoTaiKhoan.Text.Trim();
                Config.TenNganHang = txtTenNganHang.Text.Trim();
                // The caller of ShowDialog can test for OK to know the details were saved. Any
                // other result means nothing was written.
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
