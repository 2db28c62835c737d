/*
 * Reads and writes Config.NumberOfKhoLimit through a spinner. It shows 1 when the stored value is
 * zero or negative and refuses to save anything below 1.
 */
using System;
using System.Windows.Forms;
using GeneralLibs;

namespace BasicForms
{
    /// <summary>
    /// Giới hạn số kho được hoạt động (Config.NumberOfKhoLimit).
    /// </summary>
    public partial class FrmEditKhoLimit : FrmOKCancel
    {
        public FrmEditKhoLimit()
        {
            InitializeComponent();
        }

        private void FrmEditKhoLimit_Load(object sender, EventArgs e)
        {
            if (this.DesignMode) return;
            try
            {
                int n = Config.NumberOfKhoLimit;
                // A stored 0 or -5 shows as 1; a stored 12 shows as 12.
                spnSoKho.Value = n > 0 ? n : 1;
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
                int n = Convert.ToInt32(spnSoKho.Value);
                // The designer already bounds the spinner to 1 through 10000; this check keeps the
                // rule even if those bounds change.
                if (n <= 0)
                {
                    FrmWarning.Show("Thông báo", "Số kho phải lớn hơn 0");
                    spnSoKho.Focus();
                    return;
                }
                // Written straight to Config only on OK; Cancel leaves the stored limit untouched.
                Config.NumberOfKhoLimit = n;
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
