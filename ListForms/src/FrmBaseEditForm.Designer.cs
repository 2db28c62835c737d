namespace ListForms
{
    partial class FrmBaseEditForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTipShortCut = new System.Windows.Forms.ToolTip(this.components);
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.btnLuuThem = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.lblTitle = new DevExpress.XtraEditors.LabelControl();
            this.divBottom = new DividerPanel.Divider();
            this.SuspendLayout();
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(186, 237);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 2000;
            this.btnSave.Text = "&Lưu";
            this.toolTipShortCut.SetToolTip(this.btnSave, "F5");
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnLuuThem
            // 
            this.btnLuuThem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLuuThem.Location = new System.Drawing.Point(267, 237);
            this.btnLuuThem.Name = "btnLuuThem";
            this.btnLuuThem.Size = new System.Drawing.Size(75, 23);
            this.btnLuuThem.TabIndex = 2001;
            this.btnLuuThem.Text = "Lưu && &thêm";
            this.toolTipShortCut.SetToolTip(this.btnLuuThem, "F2");
            this.btnLuuThem.Click += new System.EventHandler(this.btnLuuThem_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(348, 237);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 2002;
            this.btnClose.Text = "Đón&g";
            this.toolTipShortCut.SetToolTip(this.btnClose, "Esc");
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.Appearance.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(435, 24);
            this.lblTitle.TabIndex = 2003;
            this.lblTitle.Text = "";
            // 
            // divBottom
            // 
            this.divBottom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.divBottom.Border3DStyle = System.Windows.Forms.Border3DStyle.Etched;
            this.divBottom.DisplayText = "";
            this.divBottom.Location = new System.Drawing.Point(-3, 216);
            this.divBottom.Name = "divBottom";
            this.divBottom.Size = new System.Drawing.Size(441, 15);
            this.divBottom.TabIndex = 2004;
            this.divBottom.TabStop = false;
            // 
            // FrmBaseEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(435, 272);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnLuuThem);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.divBottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmBaseEditForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Thông tin";
            this.Load += new System.EventHandler(this.FrmBaseEditForm_Load);
            this.ResumeLayout(false);
        }

        #endregion

        protected System.Windows.Forms.ToolTip toolTipShortCut;
        protected DevExpress.XtraEditors.SimpleButton btnSave;
        protected DevExpress.XtraEditors.SimpleButton btnLuuThem;
        protected DevExpress.XtraEditors.SimpleButton btnClose;
        public DevExpress.XtraEditors.LabelControl lblTitle;
        protected DividerPanel.Divider divBottom;
    }
}
