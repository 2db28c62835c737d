/*
 * Edits the display format strings held in LocalSettings.HeThong (four number formats and one date
 * format) with a live preview. Load copies the stored strings into the fields, and every edit
 * redraws the preview. OK checks each string against a sample value, then trims, saves to file and
 * closes.
 */
using System;
using System.Windows.Forms;
using GeneralLibs;

namespace BasicForms
{
    /// <summary>
    /// Định dạng hiển thị số và ngày của máy này (các chuỗi định dạng trong LocalSettings).
    /// </summary>
    public partial class FrmSetNumericDisplay : FrmOKCancel
    {
        public FrmSetNumericDisplay()
        {
            InitializeComponent();
        }

        private void FrmSetNumericDisplay_Load(object sender, EventArgs e)
        {
            if (this.DesignMode) return;
            LocalSettings ht = LocalSettings.HeThong;
            txtSo.Text = ht.NumbericFormatString;
            txtSoLamTron.Text = ht.NumbericLamTronFormatString;
            txtSo2.Text = ht.NumbericFormatString2DauPhay;
            txtSo3.Text = ht.NumbericFormatString3DauPhay;
            txtNgay.Text = ht.DateTimeVNFormatString;
            HienViDu();
        }

        /// <summary>
        /// A format is accepted when formatting the sample raises no FormatException and the string
        /// is not blank. Blank is checked second because an empty format still formats without
        /// error.
        /// </summary>
        private static bool DinhDangHopLe(string format, object giaTri)
        {
            try
            {
                string.Format("{0:" + format + "}", giaTri);
                return format.Trim() != "";
            }
            catch (FormatException)
            {
                return false;
            }
        }

        private void HienViDu()
        {
            try
            {
                // Only the general, rounded and date formats are previewed, on 1234567.891 and
                // today. For example, "#,##0" shows 1,234,568, using the current culture's group
                // separator.
                lblViDu.Text = string.Format("Ví dụ: {0}   {1}   {2}", 1234567.891m.ToString(txtSo.Text), 1234567.891m.ToString(txtSoLamTron.Text), DateTime.Today.ToString(txtNgay.Text));
            }
            catch (FormatException)
            {
                lblViDu.Text = "Định dạng không hợp lệ";
            }
        }

        private void txt_EditValueChanged(object sender, EventArgs e)
        {
            HienViDu();
        }

        protected override void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Number formats are tried on 1.5 and the date format on today's date. Checking
                // stops at the first invalid field.
                if (!DinhDangHopLe(txtSo.Text, 1.5m) || !DinhDangHopLe(txtSoLamTron.Text, 1.5m) || !DinhDangHopLe(txtSo2.Text, 1.5m)
                    || !DinhDangHopLe(txtSo3.Text, 1.5m) || !DinhDangHopLe(txtNgay.Text, DateTime.Today))
                {
                    FrmWarning.Show("Thông báo", "Có định dạng không hợp lệ");
                    return;
                }
                LocalSettings ht = LocalSettings.HeThong;
                ht.NumbericFormatString = txtSo.Text.Trim();
                ht.NumbericLamTronFormatString = txtSoLamTron.Text.Trim();
                ht.NumbericFormatString2DauPhay = txtSo2.Text.Trim();
                ht.NumbericFormatString3DauPhay = txtSo3.Text.Trim();
                ht.DateTimeVNFormatString = txtNgay.Text.Trim();
                // Values are written only after all five pass, and they are trimmed, so
                // surrounding spaces are never stored.
                ht.Save2File();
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
