using System;
using System.Windows.Forms;
using BasicForms;

namespace ListForms
{
    /// <summary>
    /// Small entry dialogs whose controls are laid out in code (FrmEditKhachHangTichDiem,
    /// FrmEditTheThanhVien_Online): Escape and the close button close the dialog, and AddLabel
    /// puts a field's caption at the left of its row (a red * marks a required field).
    /// </summary>
    public class FrmHopThoaiNho : FrmBase
    {
        protected System.ComponentModel.IContainer components = null;

        protected void btnClose_Click(object sender, EventArgs e)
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

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        protected void AddLabel(string name, string text, int y, bool required)
        {
            DevExpress.XtraEditors.LabelControl lbl = new DevExpress.XtraEditors.LabelControl();
            lbl.AllowHtmlString = required;
            lbl.Location = new System.Drawing.Point(12, y + 3);
            lbl.Name = name;
            lbl.Text = required ? text + " <color=255, 0, 0>*</color>" : text;
            this.Controls.Add(lbl);
        }
    }
}
