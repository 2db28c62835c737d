using System;
using System.Windows.Forms;

namespace BasicForms
{
    /// <summary>
    /// Form nền có nút Đóng: nút Đóng và phím Esc đóng form. Các form con đặt lại vị trí nút
    /// Đóng trong designer của mình.
    /// </summary>
    public partial class FrmClose : FrmBase
    {
        public FrmClose()
        {
            InitializeComponent();
        }

        protected virtual void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                this.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
