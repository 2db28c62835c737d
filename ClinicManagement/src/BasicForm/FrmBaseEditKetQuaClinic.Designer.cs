namespace ClinicManagement.BasicForm
{
    partial class FrmBaseEditKetQuaClinic
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBaseEditKetQuaClinic));
            this.imgListIcons = new System.Windows.Forms.ImageList();
            this.toolTipShortCut = new System.Windows.Forms.ToolTip();
            this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.lblTitle = new DevExpress.XtraEditors.LabelControl();
            this.divBottom = new DividerPanel.Divider();
            this.btnSinhPhieu = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.printableComponentLink.ImageCollection)).BeginInit();
            this.SuspendLayout();
            // 
            // printableComponentLink
            // 
            this.printableComponentLink.ImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("printableComponentLink.ImageCollection.ImageStream")));
            // 
            // imgListIcons
            // 
            this.imgListIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListIcons.ImageStream")));
            this.imgListIcons.TransparentColor = System.Drawing.Color.Transparent;
            this.imgListIcons.Images.SetKeyName(0, "GhiSo.ico");
            this.imgListIcons.Images.SetKeyName(1, "BoGhiSo.ico");
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.Image")));
            this.btnPrint.Location = new System.Drawing.Point(12, 638);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(63, 23);
            this.btnPrint.TabIndex = 2008;
            this.btnPrint.TabStop = false;
            this.btnPrint.Text = "In";
            this.toolTipShortCut.SetToolTip(this.btnPrint, "Phím tắt:  Ctrl + P");
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.ImageIndex = 0;
            this.btnSave.Location = new System.Drawing.Point(854, 638);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(81, 23);
            this.btnSave.TabIndex = 2000;
            this.btnSave.Text = "&Lưu";
            this.toolTipShortCut.SetToolTip(this.btnSave, "Phím tắt: F6");
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Appearance.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(1016, 24);
            this.lblTitle.TabIndex = 2002;
            this.lblTitle.Text = "Phiếu kết quả";
            // 
            // divBottom
            // 
            this.divBottom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.divBottom.Border3DStyle = System.Windows.Forms.Border3DStyle.Etched;
            this.divBottom.DisplayText = "";
            this.divBottom.Location = new System.Drawing.Point(-3, 617);
            this.divBottom.Name = "divBottom";
            this.divBottom.Size = new System.Drawing.Size(1019, 15);
            this.divBottom.TabIndex = 118;
            this.divBottom.TabStop = false;
            this.divBottom.TextColour = System.Drawing.SystemColors.Highlight;
            this.divBottom.TextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.divBottom.TextSide = System.Windows.Forms.DockStyle.Left;
            // 
            // btnSinhPhieu
            // 
            this.btnSinhPhieu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSinhPhieu.Image = ((System.Drawing.Image)(resources.GetObject("btnSinhPhieu.Image")));
            this.btnSinhPhieu.Location = new System.Drawing.Point(96, 638);
            this.btnSinhPhieu.Name = "btnSinhPhieu";
            this.btnSinhPhieu.Size = new System.Drawing.Size(152, 23);
            this.btnSinhPhieu.TabIndex = 2006;
            this.btnSinhPhieu.TabStop = false;
            this.btnSinhPhieu.Text = "&Sinh phiếu xuất vật tư";
            this.btnSinhPhieu.Click += new System.EventHandler(this.btnSinhPhieu_Click);
            // 
            // FrmBaseEditKetQuaClinic
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1016, 673);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnSinhPhieu);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.divBottom);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "FrmBaseEditKetQuaClinic";
            this.Tag = "PhieuClinic";
            this.Text = "Phiếu kết quả";
            this.Load += new System.EventHandler(this.FrmBaseEditForm_Load);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.divBottom, 0);
            this.Controls.SetChildIndex(this.lblTitle, 0);
            this.Controls.SetChildIndex(this.btnSinhPhieu, 0);
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.btnPrint, 0);
            ((System.ComponentModel.ISupportInitialize)(this.printableComponentLink.ImageCollection)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ImageList imgListIcons;
        public System.Windows.Forms.ToolTip toolTipShortCut;
        protected DividerPanel.Divider divBottom;
        public DevExpress.XtraEditors.LabelControl lblTitle;
        protected DevExpress.XtraEditors.SimpleButton btnSinhPhieu;
        protected DevExpress.XtraEditors.SimpleButton btnPrint;
        protected DevExpress.XtraEditors.SimpleButton btnSave;
    }
}
