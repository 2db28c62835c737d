using System;
using System.Windows.Forms;
using GeneralLibs;

namespace BasicForms
{
    /// <summary>
    /// Nhập mã sản phẩm (serial) do nhà cung cấp phần mềm cấp. Form hiện mã máy của máy này để
    /// người dùng gửi cho nhà cung cấp; mã nhập vào chỉ được nhận khi đúng là một trong hai loại
    /// mã mà bước kiểm tra bản quyền lúc đăng nhập chấp nhận (vô hạn theo máy, hoặc theo tên
    /// doanh nghiệp có hạn sử dụng). Form không tạo ra mã.
    /// </summary>
    public partial class FrmSerial : FrmOKCancel
    {
        public FrmSerial()
        {
            InitializeComponent();
        }

        private void FrmSerial_Load(object sender, EventArgs e)
        {
            if (this.DesignMode) return;
            try
            {
                txtMaMay.Text = CommonLib.GetMacAddressID();
                txtSerial.Text = LocalSettings.HeThong.SerialKey ?? "";
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Mã có phải là một mã hợp lệ cho máy / doanh nghiệp này không (cùng phép so với
        /// UcDangNhap.CheckLicence).
        /// </summary>
        private static bool MaHopLe(string serial)
        {
            if (string.IsNullOrEmpty(serial)) return false;
            string maVoHan = CommonLib.MaHoaMD5("Accounting" + CommonLib.MaHoaMD5("Accounting" + CommonLib.GetMacAddressID())) + "C";
            if (serial == maVoHan) return true;
            string maCoHan = CommonLib.MaHoaMD5("Accounting" + Config.TenDoanhNghiep) + "B";
            return serial == maCoHan;
        }

        protected override void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                string serial = txtSerial.Text.Trim();
                if (serial == "")
                {
                    FrmWarning.Show("Thông báo", "Chưa nhập mã sản phẩm");
                    txtSerial.Focus();
                    return;
                }
                if (!MaHopLe(serial))
                {
                    FrmWarning.Show("Thông báo", "Mã sản phẩm không đúng. Hãy liên hệ nhà cung cấp phần mềm và gửi kèm mã máy.");
                    txtSerial.Focus();
                    return;
                }
                LocalSettings.HeThong.SerialKey = serial;
                LocalSettings.HeThong.Save2File();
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
