/*
 * A modal dialog that returns a file path. The user types the path or browses to it, and OK closes
 * the dialog with DialogResult.OK only when the path names an existing file. Cancel or Esc closes
 * it with Cancel through CancelButton.
 */
using System;
using System.Windows.Forms;

namespace KiemKe
{
    /// <summary>
    /// Asks for the text file of scanned codes ("code,quantity" per line) that the stock count
    /// reads; FileName holds the chosen path after OK.
    /// </summary>
    public class FrmChooseFile : Form
    {
        private Label label1;
        private TextBox txtFileName;
        private Button btnBrowse;
        private Button btnOK;
        private Button btnCancel;

        public FrmChooseFile()
        {
            InitializeComponent();
        }

        /// <summary>The chosen file.</summary>
        public string FileName
        {
            // Reads and writes the text box directly, so a caller can preset a path before
            // ShowDialog and read it afterwards; the value is not trimmed.
            get { return txtFileName.Text; }
            set { txtFileName.Text = value; }
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Text = "File";
            this.txtFileName.Location = new System.Drawing.Point(50, 12);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.Size = new System.Drawing.Size(300, 20);
            this.txtFileName.TabIndex = 0;
            this.btnBrowse.Location = new System.Drawing.Point(356, 10);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(30, 23);
            this.btnBrowse.TabIndex = 1;
            this.btnBrowse.Text = "...";
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            this.btnOK.Location = new System.Drawing.Point(230, 45);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "&Đồng ý";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(311, 45);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "&Hủy";
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(398, 80);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtFileName);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmChooseFile";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Chọn file dữ liệu kiểm kê";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "Text file|*.txt;*.csv|All files|*.*";
                // Only a confirmed choice replaces the text; cancelling the browse dialog keeps
                // what was typed.
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    txtFileName.Text = dlg.FileName;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // File.Exists also returns false for an empty or malformed path, so the dialog stays
            // open and its result stays unset.
            if (!System.IO.File.Exists(txtFileName.Text))
            {
                MessageBox.Show("Hãy chọn một file có sẵn");
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
