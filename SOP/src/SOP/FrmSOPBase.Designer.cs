using BasicForms;
using CustomControls;
namespace SOP
{
    partial class FrmSOPBase
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ImageList imgListIcons;
        public System.Windows.Forms.ToolTip toolTipShortCut;
        protected DividerPanel.Divider divBottom;
        protected DevExpress.XtraEditors.LabelControl lblTitle;
        protected DevExpress.XtraEditors.SimpleButton btnPrint;
        private System.Windows.Forms.Timer timerAutoSaveChungTu;
        protected DevExpress.XtraEditors.SimpleButton btnExportToExcel;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripExportExcel;
        private System.Windows.Forms.ToolStripMenuItem danhSáchTrongHoaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mẫuNhậpExcelCủaPhầnMềmToolStripMenuItem;
        protected DevExpress.XtraEditors.SimpleButton btnEdit;
        protected DevExpress.XtraEditors.SimpleButton btnSaveLedger;
        protected DevExpress.XtraEditors.SimpleButton btnClose;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSOPBase));
            this.imgListIcons = new System.Windows.Forms.ImageList(this.components);
            this.toolTipShortCut = new System.Windows.Forms.ToolTip(this.components);
            this.btnEdit = new DevExpress.XtraEditors.SimpleButton();
            this.btnSaveLedger = new DevExpress.XtraEditors.SimpleButton();
            this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
            this.divBottom = new DividerPanel.Divider();
            this.lblTitle = new DevExpress.XtraEditors.LabelControl();
            this.timerAutoSaveChungTu = new System.Windows.Forms.Timer(this.components);
            this.btnExportToExcel = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.contextMenuStripExportExcel = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.danhSáchTrongHoaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mẫuNhậpExcelCủaPhầnMềmToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripExportExcel.SuspendLayout();
            this.SuspendLayout();
            // 
            // imgListIcons
            // 
            this.imgListIcons.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imgListIcons.ImageSize = new System.Drawing.Size(16, 16);
            this.imgListIcons.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // btnEdit
            // 
            this.btnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEdit.Image = ((System.Drawing.Image)(resources.GetObject("btnEdit.Image")));
            this.btnEdit.Location = new System.Drawing.Point(479, 451);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(63, 23);
            this.btnEdit.TabIndex = 2001;
            this.btnEdit.TabStop = false;
            this.btnEdit.Text = "Sửa";
            this.toolTipShortCut.SetToolTip(this.btnEdit, "Phím tắt: F2");
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnSaveLedger
            // 
            this.btnSaveLedger.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSaveLedger.Image = ((System.Drawing.Image)(resources.GetObject("btnSaveLedger.Image")));
            this.btnSaveLedger.ImageIndex = 0;
            this.btnSaveLedger.Location = new System.Drawing.Point(548, 451);
            this.btnSaveLedger.Name = "btnSaveLedger";
            this.btnSaveLedger.Size = new System.Drawing.Size(63, 23);
            this.btnSaveLedger.TabIndex = 2001;
            this.btnSaveLedger.TabStop = false;
            this.btnSaveLedger.Text = "&Lưu";
            this.toolTipShortCut.SetToolTip(this.btnSaveLedger, "Phím tắt: F6");
            this.btnSaveLedger.Click += new System.EventHandler(this.btnSaveLedger_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.Image")));
            this.btnPrint.Location = new System.Drawing.Point(12, 451);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(63, 23);
            this.btnPrint.TabIndex = 2005;
            this.btnPrint.TabStop = false;
            this.btnPrint.Text = "In";
            this.toolTipShortCut.SetToolTip(this.btnPrint, "Phím tắt:  Ctrl + P");
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // divBottom
            // 
            this.divBottom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.divBottom.Border3DStyle = System.Windows.Forms.Border3DStyle.Etched;
            this.divBottom.DisplayText = "";
            this.divBottom.Location = new System.Drawing.Point(-3, 430);
            this.divBottom.Name = "divBottom";
            this.divBottom.Size = new System.Drawing.Size(695, 15);
            this.divBottom.TabIndex = 118;
            this.divBottom.TabStop = false;
            this.divBottom.TextColour = System.Drawing.SystemColors.Highlight;
            this.divBottom.TextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.divBottom.TextSide = System.Windows.Forms.DockStyle.Left;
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
            this.lblTitle.Size = new System.Drawing.Size(692, 24);
            this.lblTitle.TabIndex = 2002;
            this.lblTitle.Text = "Sổ SOP";
            // 
            // btnExportToExcel
            // 
            this.btnExportToExcel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnExportToExcel.Image = ((System.Drawing.Image)(resources.GetObject("btnExportToExcel.Image")));
            this.btnExportToExcel.Location = new System.Drawing.Point(81, 452);
            this.btnExportToExcel.Name = "btnExportToExcel";
            this.btnExportToExcel.Size = new System.Drawing.Size(103, 23);
            this.btnExportToExcel.TabIndex = 2005;
            this.btnExportToExcel.TabStop = false;
            this.btnExportToExcel.Text = "Xuất ra Excel";
            this.btnExportToExcel.Visible = false;
            this.btnExportToExcel.Click += new System.EventHandler(this.btnExportToExcel_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.ImageList = this.imgListIcons;
            this.btnClose.Location = new System.Drawing.Point(617, 451);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(63, 23);
            this.btnClose.TabIndex = 2004;
            this.btnClose.TabStop = false;
            this.btnClose.Text = "&Đóng";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // contextMenuStripExportExcel
            // 
            this.contextMenuStripExportExcel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.danhSáchTrongHoaToolStripMenuItem,
            this.mẫuNhậpExcelCủaPhầnMềmToolStripMenuItem});
            this.contextMenuStripExportExcel.Name = "contextMenuStripExportExcel";
            this.contextMenuStripExportExcel.Size = new System.Drawing.Size(243, 48);
            // 
            // danhSáchTrongHoaToolStripMenuItem
            // 
            this.danhSáchTrongHoaToolStripMenuItem.Name = "danhSáchTrongHoaToolStripMenuItem";
            this.danhSáchTrongHoaToolStripMenuItem.Size = new System.Drawing.Size(242, 22);
            this.danhSáchTrongHoaToolStripMenuItem.Text = "Danh sách thuốc trong hóa đơn";
            this.danhSáchTrongHoaToolStripMenuItem.Click += new System.EventHandler(this.danhSáchTrongHoaToolStripMenuItem_Click);
            // 
            // mẫuNhậpExcelCủaPhầnMềmToolStripMenuItem
            // 
            this.mẫuNhậpExcelCủaPhầnMềmToolStripMenuItem.Name = "mẫuNhậpExcelCủaPhầnMềmToolStripMenuItem";
            this.mẫuNhậpExcelCủaPhầnMềmToolStripMenuItem.Size = new System.Drawing.Size(242, 22);
            this.mẫuNhậpExcelCủaPhầnMềmToolStripMenuItem.Text = "Mẫu nhập excel của phần mềm";
            this.mẫuNhậpExcelCủaPhầnMềmToolStripMenuItem.Click += new System.EventHandler(this.mẫuNhậpExcelCủaPhầnMềmToolStripMenuItem_Click);
            // 
            // FrmSOPBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(692, 486);
            this.Controls.Add(this.btnExportToExcel);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.btnSaveLedger);
            this.Controls.Add(this.divBottom);
            this.Controls.Add(this.btnEdit);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmSOPBase";
            this.Text = "Sổ SOP";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmSOPBase_FormClosing);
            this.Load += new System.EventHandler(this.FrmSOPBase_Load);
            this.contextMenuStripExportExcel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
