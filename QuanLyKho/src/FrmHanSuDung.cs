/*
 * Shows the key held in Config.HanSuDung in a read-only box and writes a new key typed by the user
 * back to that same setting. Enter saves and Esc closes, through AcceptButton and CancelButton.
 */
using System;
using System.Windows.Forms;
using GeneralLibs;
using BasicForms;

namespace QuanLyKho
{
    /// <summary>
    /// Expiry setting ("Cấu hình hạn sử dụng"): shows the expiry key stored in Config
    /// (row DueToUse) and stores a key the user enters. Nothing here makes or changes a key; the
    /// start-up check still judges whatever key is stored.
    /// </summary>
    public class FrmHanSuDung : Form
    {
        private Label lblKeyHienTai;
        private TextBox txtKeyHienTai;
        private Label lblKeyMoi;
        private TextBox txtKeyMoi;
        private Button btnOK;
        private Button btnCancel;

        public FrmHanSuDung()
        {
            InitializeComponent();
        }

        private void FrmHanSuDung_Load(object sender, EventArgs e)
        {
            try
            {
                // If reading the setting fails, the error is shown and logged, and the current-key
                // box stays empty.
                txtKeyHienTai.Text = Config.HanSuDung;
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // The input is trimmed both for this check and for storing. A key made only of
                // spaces is rejected, and " abc " is saved as "abc". A rejected key shows the
                // message and keeps the dialog open.
                if (txtKeyMoi.Text.Trim() == "")
                    throw new CustomException("Hãy nhập key", ExceptionType.LackOfInputInfo);
                Config.HanSuDung = txtKeyMoi.Text.Trim();
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void InitializeComponent()
        {
            this.lblKeyHienTai = new Label();
            this.txtKeyHienTai = new TextBox();
            this.lblKeyMoi = new Label();
            this.txtKeyMoi = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // lblKeyHienTai
            // 
            this.lblKeyHienTai.AutoSize = true;
            this.lblKeyHienTai.Location = new System.Drawing.Point(12, 15);
            this.lblKeyHienTai.Name = "lblKeyHienTai";
            this.lblKeyHienTai.Text = "Key hiện tại";
            // 
            // txtKeyHienTai
            // 
            this.txtKeyHienTai.Location = new System.Drawing.Point(100, 12);
            this.txtKeyHienTai.Name = "txtKeyHienTai";
            this.txtKeyHienTai.ReadOnly = true;
            this.txtKeyHienTai.Size = new System.Drawing.Size(360, 20);
            this.txtKeyHienTai.TabStop = false;
            // 
            // lblKeyMoi
            // 
            this.lblKeyMoi.AutoSize = true;
            this.lblKeyMoi.Location = new System.Drawing.Point(12, 45);
            this.lblKeyMoi.Name = "lblKeyMoi";
            this.lblKeyMoi.Text = "Key mới";
            // 
            // txtKeyMoi
            // 
            this.txtKeyMoi.Location = new System.Drawing.Point(100, 42);
            this.txtKeyMoi.Name = "txtKeyMoi";
            this.txtKeyMoi.Size = new System.Drawing.Size(360, 20);
            this.txtKeyMoi.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(304, 76);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "&Lưu";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(385, 76);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "&Đóng";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // FrmHanSuDung
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(475, 112);
            this.Controls.Add(this.lblKeyHienTai);
            this.Controls.Add(this.txtKeyHienTai);
            this.Controls.Add(this.lblKeyMoi);
            this.Controls.Add(this.txtKeyMoi);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmHanSuDung";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Cấu hình hạn sử dụng";
            this.Load += new EventHandler(this.FrmHanSuDung_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
