namespace KeToanTongHop
{
    partial class FrmEditPhieuKetChuyen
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEditPhieuKetChuyen));
            this.tblPnlGeneral = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtSo = new DevExpress.XtraEditors.TextEdit();
            this.dateNgay = new DevExpress.XtraEditors.DateEdit();
            this.label5 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.divider2 = new DividerPanel.Divider();
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.label17 = new System.Windows.Forms.Label();
            this.txtLyDo = new DevExpress.XtraEditors.TextEdit();
            this.divider7 = new DividerPanel.Divider();
            this.lblTaiKhoanChung = new System.Windows.Forms.Label();
            this.divider5 = new DividerPanel.Divider();
            this.radioNNo1Co = new System.Windows.Forms.RadioButton();
            this.radio1No1Co = new System.Windows.Forms.RadioButton();
            this.divider3 = new DividerPanel.Divider();
            this.txtSoTienQD = new DevExpress.XtraEditors.TextEdit();
            this.txtSoTienNT = new DevExpress.XtraEditors.TextEdit();
            this.lblQuyDoi = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.cmbTaiKhoanChung = new CustomControls.MultiSearchDropDown();
            this.customGridKhoanMuc = new CustomControls.CustomGrid();
            this.radio1NoNCo = new System.Windows.Forms.RadioButton();
            this.tblPnlGeneral.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateNgay.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateNgay.Properties)).BeginInit();
            this.pnlLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtLyDo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoTienQD.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoTienNT.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Appearance.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblTitle.Location = new System.Drawing.Point(0, 78);
            this.lblTitle.Text = "Phiếu kết chuyển";
            // 
            // toolTipShortCut
            // 
            this.toolTipShortCut.SetToolTip(this.btnPrint, "Phím tắt:  Ctrl + P");
            this.toolTipShortCut.SetToolTip(this.btnCreateNew, "Phím tắt: F2");
            this.toolTipShortCut.SetToolTip(this.btnSaveLedger, "Phím tắt: F6");
            this.toolTipShortCut.SetToolTip(this.btnClose, "Esc");
            // 
            // tblPnlGeneral
            // 
            this.tblPnlGeneral.ColumnCount = 2;
            this.tblPnlGeneral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblPnlGeneral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblPnlGeneral.Controls.Add(this.panel1, 1, 0);
            this.tblPnlGeneral.Controls.Add(this.pnlLeft, 0, 0);
            this.tblPnlGeneral.Dock = System.Windows.Forms.DockStyle.Top;
            this.tblPnlGeneral.Location = new System.Drawing.Point(0, 0);
            this.tblPnlGeneral.Margin = new System.Windows.Forms.Padding(0);
            this.tblPnlGeneral.Name = "tblPnlGeneral";
            this.tblPnlGeneral.RowCount = 1;
            this.tblPnlGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblPnlGeneral.Size = new System.Drawing.Size(692, 78);
            this.tblPnlGeneral.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txtSo);
            this.panel1.Controls.Add(this.dateNgay);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.divider2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(346, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(346, 78);
            this.panel1.TabIndex = 2;
            // 
            // txtSo
            // 
            this.txtSo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSo.Location = new System.Drawing.Point(46, 54);
            this.txtSo.Name = "txtSo";
            this.txtSo.Size = new System.Drawing.Size(288, 20);
            this.txtSo.TabIndex = 6;
            // 
            // dateNgay
            // 
            this.dateNgay.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dateNgay.EditValue = null;
            this.dateNgay.Location = new System.Drawing.Point(46, 28);
            this.dateNgay.Name = "dateNgay";
            this.dateNgay.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateNgay.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateNgay.Size = new System.Drawing.Size(288, 20);
            this.dateNgay.TabIndex = 5;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(17, 57);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(19, 13);
            this.label5.TabIndex = 2013;
            this.label5.Text = "Số";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 31);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(32, 13);
            this.label2.TabIndex = 2012;
            this.label2.Text = "Ngày";
            // 
            // divider2
            // 
            this.divider2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.divider2.Border3DStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.divider2.DisplayText = "Chứng từ";
            this.divider2.Location = new System.Drawing.Point(11, 3);
            this.divider2.Name = "divider2";
            this.divider2.Size = new System.Drawing.Size(323, 19);
            this.divider2.TabIndex = 1000;
            this.divider2.TabStop = false;
            this.divider2.TextColour = System.Drawing.SystemColors.Highlight;
            this.divider2.TextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.divider2.TextSide = System.Windows.Forms.DockStyle.Left;
            // 
            // pnlLeft
            // 
            this.pnlLeft.Controls.Add(this.label17);
            this.pnlLeft.Controls.Add(this.txtLyDo);
            this.pnlLeft.Controls.Add(this.divider7);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlLeft.Margin = new System.Windows.Forms.Padding(0);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(346, 78);
            this.pnlLeft.TabIndex = 1;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(9, 27);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(127, 13);
            this.label17.TabIndex = 1001;
            this.label17.Text = "Thông tin đợt kết chuyển";
            // 
            // txtLyDo
            // 
            this.txtLyDo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLyDo.Location = new System.Drawing.Point(142, 24);
            this.txtLyDo.Name = "txtLyDo";
            this.txtLyDo.Size = new System.Drawing.Size(193, 20);
            this.txtLyDo.TabIndex = 4;
            // 
            // divider7
            // 
            this.divider7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.divider7.Border3DStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.divider7.DisplayText = "Thông tin";
            this.divider7.Location = new System.Drawing.Point(12, 3);
            this.divider7.Name = "divider7";
            this.divider7.Size = new System.Drawing.Size(323, 19);
            this.divider7.TabIndex = 1000;
            this.divider7.TabStop = false;
            this.divider7.TextColour = System.Drawing.SystemColors.Highlight;
            this.divider7.TextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.divider7.TextSide = System.Windows.Forms.DockStyle.Left;
            // 
            // lblTaiKhoanChung
            // 
            this.lblTaiKhoanChung.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTaiKhoanChung.AutoSize = true;
            this.lblTaiKhoanChung.Location = new System.Drawing.Point(369, 133);
            this.lblTaiKhoanChung.Name = "lblTaiKhoanChung";
            this.lblTaiKhoanChung.Size = new System.Drawing.Size(67, 13);
            this.lblTaiKhoanChung.TabIndex = 2008;
            this.lblTaiKhoanChung.Text = "Tài khoản có";
            // 
            // divider5
            // 
            this.divider5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.divider5.Border3DStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.divider5.DisplayText = "Kiểu viết bút toán";
            this.divider5.Location = new System.Drawing.Point(12, 105);
            this.divider5.Name = "divider5";
            this.divider5.Size = new System.Drawing.Size(663, 19);
            this.divider5.TabIndex = 2007;
            this.divider5.TabStop = false;
            this.divider5.TextColour = System.Drawing.SystemColors.Highlight;
            this.divider5.TextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.divider5.TextSide = System.Windows.Forms.DockStyle.Left;
            // 
            // radioNNo1Co
            // 
            this.radioNNo1Co.AutoSize = true;
            this.radioNNo1Co.Location = new System.Drawing.Point(231, 130);
            this.radioNNo1Co.Name = "radioNNo1Co";
            this.radioNNo1Co.Size = new System.Drawing.Size(102, 17);
            this.radioNNo1Co.TabIndex = 5;
            this.radioNNo1Co.TabStop = true;
            this.radioNNo1Co.Text = "Nhiều nợ một có";
            this.radioNNo1Co.UseVisualStyleBackColor = true;
            this.radioNNo1Co.CheckedChanged += new System.EventHandler(this.radioNNo1Co_CheckedChanged);
            // 
            // radio1No1Co
            // 
            this.radio1No1Co.AutoSize = true;
            this.radio1No1Co.Location = new System.Drawing.Point(26, 130);
            this.radio1No1Co.Name = "radio1No1Co";
            this.radio1No1Co.Size = new System.Drawing.Size(93, 17);
            this.radio1No1Co.TabIndex = 3;
            this.radio1No1Co.TabStop = true;
            this.radio1No1Co.Text = "Một nợ một có";
            this.radio1No1Co.UseVisualStyleBackColor = true;
            this.radio1No1Co.CheckedChanged += new System.EventHandler(this.radio1No1Co_CheckedChanged);
            // 
            // divider3
            // 
            this.divider3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.divider3.Border3DStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.divider3.DisplayText = "Chi tiết các khoản mục";
            this.divider3.Location = new System.Drawing.Point(12, 147);
            this.divider3.Name = "divider3";
            this.divider3.Size = new System.Drawing.Size(670, 19);
            this.divider3.TabIndex = 2035;
            this.divider3.TabStop = false;
            this.divider3.TextColour = System.Drawing.SystemColors.Highlight;
            this.divider3.TextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.divider3.TextSide = System.Windows.Forms.DockStyle.Left;
            // 
            // txtSoTienQD
            // 
            this.txtSoTienQD.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSoTienQD.Location = new System.Drawing.Point(594, 409);
            this.txtSoTienQD.Name = "txtSoTienQD";
            this.txtSoTienQD.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtSoTienQD.Size = new System.Drawing.Size(86, 20);
            this.txtSoTienQD.TabIndex = 9;
            // 
            // txtSoTienNT
            // 
            this.txtSoTienNT.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSoTienNT.Location = new System.Drawing.Point(448, 409);
            this.txtSoTienNT.Name = "txtSoTienNT";
            this.txtSoTienNT.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtSoTienNT.Size = new System.Drawing.Size(81, 20);
            this.txtSoTienNT.TabIndex = 8;
            // 
            // lblQuyDoi
            // 
            this.lblQuyDoi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblQuyDoi.AutoSize = true;
            this.lblQuyDoi.Location = new System.Drawing.Point(544, 412);
            this.lblQuyDoi.Name = "lblQuyDoi";
            this.lblQuyDoi.Size = new System.Drawing.Size(44, 13);
            this.lblQuyDoi.TabIndex = 2031;
            this.lblQuyDoi.Text = "Quy đổi";
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(386, 412);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(57, 13);
            this.label7.TabIndex = 2032;
            this.label7.Text = "Nguyên tệ";
            // 
            // cmbTaiKhoanChung
            // 
            this.cmbTaiKhoanChung.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbTaiKhoanChung.DataSource = null;
            this.cmbTaiKhoanChung.DisplayColumn = null;
            this.cmbTaiKhoanChung.EditValue = null;
            this.cmbTaiKhoanChung.Location = new System.Drawing.Point(445, 127);
            this.cmbTaiKhoanChung.Name = "cmbTaiKhoanChung";
            this.cmbTaiKhoanChung.PopupHeight = 293;
            this.cmbTaiKhoanChung.PopupWidth = 328;
            this.cmbTaiKhoanChung.SearchWithNumber = true;
            this.cmbTaiKhoanChung.ShouldSkipChangingEnterToTab = false;
            this.cmbTaiKhoanChung.ShowAddButton = false;
            this.cmbTaiKhoanChung.Size = new System.Drawing.Size(235, 20);
            this.cmbTaiKhoanChung.SortColumn = "";
            this.cmbTaiKhoanChung.TabIndex = 6;
            this.cmbTaiKhoanChung.ValueColumn = null;
            this.cmbTaiKhoanChung.EditValueChanged += new CustomControls.MultiSearchDropDown.OnEditValueChanged(this.cmbTaiKhoanChung_EditValueChanged);
            // 
            // customGridKhoanMuc
            // 
            this.customGridKhoanMuc.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.customGridKhoanMuc.DataSource = null;
            this.customGridKhoanMuc.HtDataForGrid = ((System.Collections.Hashtable)(resources.GetObject("customGridKhoanMuc.HtDataForGrid")));
            this.customGridKhoanMuc.Location = new System.Drawing.Point(12, 172);
            this.customGridKhoanMuc.Name = "customGridKhoanMuc";
            this.customGridKhoanMuc.PopupHeight = 207;
            this.customGridKhoanMuc.PopupWidth = 337;
            this.customGridKhoanMuc.ShowFooter = false;
            this.customGridKhoanMuc.Size = new System.Drawing.Size(668, 231);
            this.customGridKhoanMuc.TabIndex = 7;
            // 
            // radio1NoNCo
            // 
            this.radio1NoNCo.AutoSize = true;
            this.radio1NoNCo.Location = new System.Drawing.Point(123, 130);
            this.radio1NoNCo.Name = "radio1NoNCo";
            this.radio1NoNCo.Size = new System.Drawing.Size(101, 17);
            this.radio1NoNCo.TabIndex = 4;
            this.radio1NoNCo.TabStop = true;
            this.radio1NoNCo.Text = "Một nợ nhiều có";
            this.radio1NoNCo.UseVisualStyleBackColor = true;
            this.radio1NoNCo.CheckedChanged += new System.EventHandler(this.radio1NoNCo_CheckedChanged);
            // 
            // FrmEditPhieuKetChuyen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(692, 491);
            this.Controls.Add(this.customGridKhoanMuc);
            this.Controls.Add(this.cmbTaiKhoanChung);
            this.Controls.Add(this.divider3);
            this.Controls.Add(this.txtSoTienQD);
            this.Controls.Add(this.txtSoTienNT);
            this.Controls.Add(this.lblQuyDoi);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.lblTaiKhoanChung);
            this.Controls.Add(this.divider5);
            this.Controls.Add(this.radioNNo1Co);
            this.Controls.Add(this.radio1NoNCo);
            this.Controls.Add(this.radio1No1Co);
            this.Controls.Add(this.tblPnlGeneral);
            this.Name = "FrmEditPhieuKetChuyen";
            this.Load += new System.EventHandler(this.FrmEditPhieuKetChuyen_Load);
            this.Controls.SetChildIndex(this.tblPnlGeneral, 0);
            this.Controls.SetChildIndex(this.radio1No1Co, 0);
            this.Controls.SetChildIndex(this.radio1NoNCo, 0);
            this.Controls.SetChildIndex(this.radioNNo1Co, 0);
            this.Controls.SetChildIndex(this.divider5, 0);
            this.Controls.SetChildIndex(this.lblTaiKhoanChung, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.lblQuyDoi, 0);
            this.Controls.SetChildIndex(this.txtSoTienNT, 0);
            this.Controls.SetChildIndex(this.txtSoTienQD, 0);
            this.Controls.SetChildIndex(this.divider3, 0);
            this.Controls.SetChildIndex(this.cmbTaiKhoanChung, 0);
            this.Controls.SetChildIndex(this.customGridKhoanMuc, 0);
            this.Controls.SetChildIndex(this.btnExportToExcel, 0);
            this.Controls.SetChildIndex(this.lblTitle, 0);
            this.Controls.SetChildIndex(this.btnSaveLedger, 0);
            this.Controls.SetChildIndex(this.btnPrint, 0);
            this.Controls.SetChildIndex(this.btnCreateNew, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.divBottom, 0);
            this.tblPnlGeneral.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateNgay.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateNgay.Properties)).EndInit();
            this.pnlLeft.ResumeLayout(false);
            this.pnlLeft.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtLyDo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoTienQD.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoTienNT.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        protected System.Windows.Forms.TableLayoutPanel tblPnlGeneral;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.TextEdit txtSo;
        protected DevExpress.XtraEditors.DateEdit dateNgay;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label2;
        private DividerPanel.Divider divider2;
        private System.Windows.Forms.Label lblTaiKhoanChung;
        private DividerPanel.Divider divider5;
        private System.Windows.Forms.RadioButton radioNNo1Co;
        protected System.Windows.Forms.RadioButton radio1No1Co;
        private DividerPanel.Divider divider3;
        private DevExpress.XtraEditors.TextEdit txtSoTienQD;
        private DevExpress.XtraEditors.TextEdit txtSoTienNT;
        private System.Windows.Forms.Label lblQuyDoi;
        private System.Windows.Forms.Label label7;
        private CustomControls.MultiSearchDropDown cmbTaiKhoanChung;
        private CustomControls.CustomGrid customGridKhoanMuc;
        private System.Windows.Forms.Panel pnlLeft;
        private System.Windows.Forms.Label label17;
        protected DevExpress.XtraEditors.TextEdit txtLyDo;
        private DividerPanel.Divider divider7;
        private System.Windows.Forms.RadioButton radio1NoNCo;
    }
}
