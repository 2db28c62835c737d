namespace ListForms
{
    partial class FrmUploadFileStatus
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelUpload = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.button1 = new System.Windows.Forms.Button();
            this.panelLuuLink = new System.Windows.Forms.Panel();
            this.txtLuuLink = new DevExpress.XtraEditors.MemoEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.rdoFTP = new System.Windows.Forms.RadioButton();
            this.rdoLuuLink = new System.Windows.Forms.RadioButton();
            this.label11 = new System.Windows.Forms.Label();
            this.txtMoTa = new DevExpress.XtraEditors.MemoEdit();
            this.panelUpload.SuspendLayout();
            this.panelLuuLink.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtLuuLink.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMoTa.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // divBottom
            // 
            this.divBottom.Location = new System.Drawing.Point(-3, 470);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(387, 186);
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(494, 186);
            this.toolTipShortCut.SetToolTip(this.btnClose, "Esc");
            // 
            // btnLuuThem
            // 
            this.btnLuuThem.Location = new System.Drawing.Point(506, 491);
            this.toolTipShortCut.SetToolTip(this.btnLuuThem, "F2");
            // 
            // lblTitle
            // 
            this.lblTitle.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Appearance.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblTitle.Size = new System.Drawing.Size(567, 24);
            this.lblTitle.Visible = false;
            // 
            // panelUpload
            // 
            this.panelUpload.Controls.Add(this.label1);
            this.panelUpload.Controls.Add(this.progressBar1);
            this.panelUpload.Controls.Add(this.button1);
            this.panelUpload.Location = new System.Drawing.Point(16, 83);
            this.panelUpload.Name = "panelUpload";
            this.panelUpload.Size = new System.Drawing.Size(545, 96);
            this.panelUpload.TabIndex = 2044;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 38);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(58, 13);
            this.label1.TabIndex = 2045;
            this.label1.Text = "Thông báo";
            // 
            // progressBar1
            // 
            this.progressBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar1.Location = new System.Drawing.Point(78, 5);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(467, 16);
            this.progressBar1.TabIndex = 2044;
            this.progressBar1.Visible = false;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(0, 0);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(71, 26);
            this.button1.TabIndex = 2043;
            this.button1.Text = "Chọn file";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // panelLuuLink
            // 
            this.panelLuuLink.Controls.Add(this.txtLuuLink);
            this.panelLuuLink.Controls.Add(this.label2);
            this.panelLuuLink.Location = new System.Drawing.Point(16, 78);
            this.panelLuuLink.Name = "panelLuuLink";
            this.panelLuuLink.Size = new System.Drawing.Size(545, 55);
            this.panelLuuLink.TabIndex = 2048;
            this.panelLuuLink.Visible = false;
            // 
            // txtLuuLink
            // 
            this.txtLuuLink.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLuuLink.Location = new System.Drawing.Point(78, 3);
            this.txtLuuLink.Name = "txtLuuLink";
            this.txtLuuLink.Size = new System.Drawing.Size(467, 47);
            this.txtLuuLink.TabIndex = 2046;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(-3, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(69, 13);
            this.label2.TabIndex = 2047;
            this.label2.Text = "Link file (*)";
            // 
            // rdoFTP
            // 
            this.rdoFTP.AutoSize = true;
            this.rdoFTP.Checked = true;
            this.rdoFTP.Location = new System.Drawing.Point(26, 6);
            this.rdoFTP.Name = "rdoFTP";
            this.rdoFTP.Size = new System.Drawing.Size(178, 17);
            this.rdoFTP.TabIndex = 2045;
            this.rdoFTP.TabStop = true;
            this.rdoFTP.Text = "Upload chứng từ lên FTP Server";
            this.rdoFTP.UseVisualStyleBackColor = true;
            this.rdoFTP.CheckedChanged += new System.EventHandler(this.rdoFTP_CheckedChanged);
            // 
            // rdoLuuLink
            // 
            this.rdoLuuLink.AutoSize = true;
            this.rdoLuuLink.Location = new System.Drawing.Point(209, 6);
            this.rdoLuuLink.Name = "rdoLuuLink";
            this.rdoLuuLink.Size = new System.Drawing.Size(144, 17);
            this.rdoLuuLink.TabIndex = 2045;
            this.rdoLuuLink.Text = "Lưu đường link download";
            this.rdoLuuLink.UseVisualStyleBackColor = true;
            this.rdoLuuLink.CheckedChanged += new System.EventHandler(this.rdoLuuLink_CheckedChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.label11.ForeColor = System.Drawing.Color.Red;
            this.label11.Location = new System.Drawing.Point(13, 44);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(56, 13);
            this.label11.TabIndex = 2047;
            this.label11.Text = "Mô tả (*)";
            // 
            // txtMoTa
            // 
            this.txtMoTa.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMoTa.Location = new System.Drawing.Point(76, 29);
            this.txtMoTa.Name = "txtMoTa";
            this.txtMoTa.Size = new System.Drawing.Size(485, 47);
            this.txtMoTa.TabIndex = 2046;
            // 
            // FrmUploadFileStatus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(567, 213);
            this.Controls.Add(this.panelUpload);
            this.Controls.Add(this.panelLuuLink);
            this.Controls.Add(this.txtMoTa);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.rdoLuuLink);
            this.Controls.Add(this.rdoFTP);
            this.Name = "FrmUploadFileStatus";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Trình upload file lên FTP Server";
            this.Load += new System.EventHandler(this.FrmUploadFileStatus_Load);
            this.Controls.SetChildIndex(this.lblTitle, 0);
            this.Controls.SetChildIndex(this.rdoFTP, 0);
            this.Controls.SetChildIndex(this.rdoLuuLink, 0);
            this.Controls.SetChildIndex(this.label11, 0);
            this.Controls.SetChildIndex(this.txtMoTa, 0);
            this.Controls.SetChildIndex(this.panelLuuLink, 0);
            this.Controls.SetChildIndex(this.divBottom, 0);
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.btnLuuThem, 0);
            this.Controls.SetChildIndex(this.panelUpload, 0);
            this.panelUpload.ResumeLayout(false);
            this.panelUpload.PerformLayout();
            this.panelLuuLink.ResumeLayout(false);
            this.panelLuuLink.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtLuuLink.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMoTa.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panelUpload;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.RadioButton rdoFTP;
        private System.Windows.Forms.RadioButton rdoLuuLink;
        private System.Windows.Forms.Label label11;
        private DevExpress.XtraEditors.MemoEdit txtMoTa;
        private System.Windows.Forms.Panel panelLuuLink;
        private DevExpress.XtraEditors.MemoEdit txtLuuLink;
        private System.Windows.Forms.Label label2;
    }
}
