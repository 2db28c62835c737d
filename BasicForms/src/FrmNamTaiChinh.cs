/*
 * Loads the current fiscal year from Config.NamTaiChinh into the spin editor, using today's year
 * when none is set, and writes the edited year back on OK. Errors are shown and logged; a failed
 * load still leaves today's year.
 */
using System;
using System.Windows.Forms;
using GeneralLibs;

namespace BasicForms
{
    /// <summary>
    /// Xem và đặt năm tài chính hiện tại (Config.NamTaiChinh, khóa NamTC trong bảng Config).
    /// </summary>
    public partial class FrmNamTaiChinh : FrmOKCancel
    {
        public FrmNamTaiChinh()
        {
            InitializeComponent();
        }

        private void FrmNamTaiChinh_Load(object sender, EventArgs e)
        {
            if (this.DesignMode) return;
            try
            {
                int nam = Config.NamTaiChinh;
                // A stored value of 0 or less counts as unset, so 0 shows the current calendar
                // year.
                spnNam.Value = nam > 0 ? nam : DateTime.Today.Year;
            }
            catch (Exception ex)
            {
                spnNam.Value = DateTime.Today.Year;
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        protected override void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                int nam = Convert.ToInt32(spnNam.Value);
                if (nam < 1900 || nam > 9999)
                {
                    FrmWarning.Show("Thông báo", "Năm tài chính không hợp lệ");
                    spnNam.Focus();
                    return;
                }
                // Config is written before DialogResult is set, so if the write throws, the catch
                // keeps the dialog open.
                Config.NamTaiChinh = nam;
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
