using System;
using System.Windows.Forms;
using GeneralLibs;

namespace BanHang
{
    /// <summary>
    /// Asks for the discount (%) that the invoice form then writes on every line
    /// ("Tính chiết khấu tối đa"). OK keeps the entered value in _ChietKhauToiDa.
    /// </summary>
    public partial class FrmChietKhauToiDa : Form
    {
        public decimal _ChietKhauToiDa = 0;

        public FrmChietKhauToiDa()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            decimal giaTri;
            if (!decimal.TryParse(CommonLib.ConvertToString(txtChietKhau.EditValue), out giaTri) || giaTri < 0 || giaTri > 100)
            {
                MessageBox.Show("Chiết khấu phải là số từ 0 đến 100", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtChietKhau.Focus();
                return;
            }
            _ChietKhauToiDa = giaTri;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
