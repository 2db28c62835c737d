namespace KeToanTongHop
{
    partial class FrmEditPhieuBuTruCongNo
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
            this.tblPnlGeneral = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmbTienTe = new CustomControls.MultiSearchDropDown();
            this.txtSo = new DevExpress.XtraEditors.TextEdit();
            this.txtTyGia = new DevExpress.XtraEditors.TextEdit();
            this.dateNgay = new DevExpress.XtraEditors.DateEdit();
            this.label5 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblTyGia = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.divider4 = new DividerPanel.Divider();
            this.divider2 = new DividerPanel.Divider();
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.cmbDoiTac2 = new CustomControls.MultiSearchDropDown();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbDoiTac1 = new CustomControls.MultiSearchDropDown();
            this.label20 = new System.Windows.Forms.Label();
            this.txtLyDo = new DevExpress.XtraEditors.TextEdit();
            this.label17 = new System.Windows.Forms.Label();
            this.divider1 = new DividerPanel.Divider();
            this.divider7 = new DividerPanel.Divider();
            this.divider3 = new DividerPanel.Divider();
            this.txtSoTienQD = new DevExpress.XtraEditors.TextEdit();
            this.txtSoTienNT = new DevExpress.XtraEditors.TextEdit();
            this.lblQuyDoi = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.customGridKhoanMuc = new CustomControls.CustomGrid();
            this.tblPnlGeneral.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTyGia.Properties)).BeginInit();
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
            this.lblTitle.Appearance.Options.UseBackColor = true;
            this.lblTitle.Appearance.Options.UseFont = true;
            this.lblTitle.Appearance.Options.UseForeColor = true;
            this.lblTitle.Appearance.Options.UseTextOptions = true;
            this.lblTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblTitle.Text = "Phiếu bù trừ công nợ giữa các đối tác";
            this.toolTipShortCut.SetToolTip(this.btnCreateNew, "");
            this.toolTipShortCut.SetToolTip(this.btnEdit, "F4");
            this.toolTipShortCut.SetToolTip(this.btnSave, "F5");
            this.toolTipShortCut.SetToolTip(this.btnSaveLedger, "F6");
            this.toolTipShortCut.SetToolTip(this.btnDelete, "F8");
            this.toolTipShortCut.SetToolTip(this.btnClose, "Esc");
            this.toolTipShortCut.SetToolTip(this.btnPrint, "F12");
            // 
            // tblPnlGeneral
            // 
            this.tblPnlGeneral.ColumnCount = 2;
            this.tblPnlGeneral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblPnlGeneral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblPnlGeneral.Controls.Add(this.panel1, 1, 0);
            this.tblPnlGeneral.Controls.Add(this.pnlLeft, 0, 0);
            this.tblPnlGeneral.Dock = System.Windows.Forms.DockStyle.Top;
            this.tblPnlGeneral.Location = new System.Drawing.Point(0, 24);
            this.tblPnlGeneral.Margin = new System.Windows.Forms.Padding(0);
            this.tblPnlGeneral.Name = "tblPnlGeneral";
            this.tblPnlGeneral.RowCount = 1;
            this.tblPnlGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblPnlGeneral.Size = new System.Drawing.Size(692, 136);
            this.tblPnlGeneral.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cmbTienTe);
            this.panel1.Controls.Add(this.txtSo);
            this.panel1.Controls.Add(this.txtTyGia);
            this.panel1.Controls.Add(this.dateNgay);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.lblTyGia);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.divider4);
            this.panel1.Controls.Add(this.divider2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(346, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(346, 136);
            this.panel1.TabIndex = 2;
            // 
            // cmbTienTe
            // 
            this.cmbTienTe.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbTienTe.DataSource = null;
            this.cmbTienTe.DisplayColumn = null;
            this.cmbTienTe.EditValue = null;
            this.cmbTienTe.Location = new System.Drawing.Point(99, 75);
            this.cmbTienTe.Name = "cmbTienTe";
            this.cmbTienTe.SearchWithNumber = true;
            this.cmbTienTe.ShowAddButton = false;
            this.cmbTienTe.Size = new System.Drawing.Size(235, 20);
            this.cmbTienTe.SortColumn = "";
            this.cmbTienTe.TabIndex = 7;
            this.cmbTienTe.ValueColumn = null;
            this.cmbTienTe.EditValueChanged += new CustomControls.MultiSearchDropDown.OnEditValueChanged(this.cmbTienTe_EditValueChanged);
            // 
            // txtSo
            // 
            this.txtSo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSo.Location = new System.Drawing.Point(229, 28);
            this.txtSo.Name = "txtSo";
            this.txtSo.Size = new System.Drawing.Size(105, 20);
            this.txtSo.TabIndex = 6;
            // 
            // txtTyGia
            // 
            this.txtTyGia.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTyGia.Location = new System.Drawing.Point(99, 105);
            this.txtTyGia.Name = "txtTyGia";
            this.txtTyGia.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtTyGia.Properties.Mask.EditMask = "n";
            this.txtTyGia.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtTyGia.Size = new System.Drawing.Size(235, 20);
            this.txtTyGia.TabIndex = 8;
            this.txtTyGia.TextChanged += new System.EventHandler(this.txtTyGia_TextChanged);
            // 
            // dateNgay
            // 
            this.dateNgay.EditValue = null;
            this.dateNgay.Location = new System.Drawing.Point(99, 28);
            this.dateNgay.Name = "dateNgay";
            this.dateNgay.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateNgay.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateNgay.Size = new System.Drawing.Size(95, 20);
            this.dateNgay.TabIndex = 5;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(200, 31);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(19, 13);
            this.label5.TabIndex = 2013;
            this.label5.Text = "Số";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(61, 31);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(32, 13);
            this.label2.TabIndex = 2012;
            this.label2.Text = "Ngày";
            // 
            // lblTyGia
            // 
            this.lblTyGia.AutoSize = true;
            this.lblTyGia.Location = new System.Drawing.Point(21, 108);
            this.lblTyGia.Name = "lblTyGia";
            this.lblTyGia.Size = new System.Drawing.Size(74, 13);
            this.lblTyGia.TabIndex = 131;
            this.lblTyGia.Text = "Tỷ giá thực tế";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(53, 82);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 13);
            this.label1.TabIndex = 128;
            this.label1.Text = "Tiền tệ";
            // 
            // divider4
            // 
            this.divider4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.divider4.Border3DStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.divider4.DisplayText = "Tiền tệ";
            this.divider4.Location = new System.Drawing.Point(11, 54);
            this.divider4.Name = "divider4";
            this.divider4.Size = new System.Drawing.Size(323, 19);
            this.divider4.TabIndex = 1000;
            this.divider4.TabStop = false;
            this.divider4.TextColour = System.Drawing.SystemColors.Highlight;
            this.divider4.TextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.divider4.TextSide = System.Windows.Forms.DockStyle.Left;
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
            this.pnlLeft.Controls.Add(this.cmbDoiTac2);
            this.pnlLeft.Controls.Add(this.label3);
            this.pnlLeft.Controls.Add(this.cmbDoiTac1);
            this.pnlLeft.Controls.Add(this.label20);
            this.pnlLeft.Controls.Add(this.txtLyDo);
            this.pnlLeft.Controls.Add(this.label17);
            this.pnlLeft.Controls.Add(this.divider1);
            this.pnlLeft.Controls.Add(this.divider7);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlLeft.Margin = new System.Windows.Forms.Padding(0);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(346, 136);
            this.pnlLeft.TabIndex = 1;
            // 
            // cmbDoiTac2
            // 
            this.cmbDoiTac2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbDoiTac2.DataSource = null;
            this.cmbDoiTac2.DisplayColumn = null;
            this.cmbDoiTac2.EditValue = null;
            this.cmbDoiTac2.Location = new System.Drawing.Point(123, 54);
            this.cmbDoiTac2.Name = "cmbDoiTac2";
            this.cmbDoiTac2.SearchWithNumber = true;
            this.cmbDoiTac2.ShowAddButton = false;
            this.cmbDoiTac2.Size = new System.Drawing.Size(212, 20);
            this.cmbDoiTac2.SortColumn = "";
            this.cmbDoiTac2.TabIndex = 1001;
            this.cmbDoiTac2.ValueColumn = null;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(23, 57);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(50, 13);
            this.label3.TabIndex = 1002;
            this.label3.Text = "Đối tác 2";
            // 
            // cmbDoiTac1
            // 
            this.cmbDoiTac1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbDoiTac1.DataSource = null;
            this.cmbDoiTac1.DisplayColumn = null;
            this.cmbDoiTac1.EditValue = null;
            this.cmbDoiTac1.Location = new System.Drawing.Point(123, 28);
            this.cmbDoiTac1.Name = "cmbDoiTac1";
            this.cmbDoiTac1.SearchWithNumber = true;
            this.cmbDoiTac1.ShowAddButton = false;
            this.cmbDoiTac1.Size = new System.Drawing.Size(212, 20);
            this.cmbDoiTac1.SortColumn = "";
            this.cmbDoiTac1.TabIndex = 1001;
            this.cmbDoiTac1.ValueColumn = null;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(23, 31);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(50, 13);
            this.label20.TabIndex = 1002;
            this.label20.Text = "Đối tác 1";
            // 
            // txtLyDo
            // 
            this.txtLyDo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLyDo.Location = new System.Drawing.Point(123, 101);
            this.txtLyDo.Name = "txtLyDo";
            this.txtLyDo.Size = new System.Drawing.Size(212, 20);
            this.txtLyDo.TabIndex = 4;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(23, 108);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(91, 13);
            this.label17.TabIndex = 127;
            this.label17.Text = "Nội dung diễn giải";
            // 
            // divider1
            // 
            this.divider1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.divider1.Border3DStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.divider1.DisplayText = "Bù trừ giữa hai đối tác";
            this.divider1.Location = new System.Drawing.Point(12, 3);
            this.divider1.Name = "divider1";
            this.divider1.Size = new System.Drawing.Size(323, 19);
            this.divider1.TabIndex = 1000;
            this.divider1.TabStop = false;
            this.divider1.TextColour = System.Drawing.SystemColors.Highlight;
            this.divider1.TextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.divider1.TextSide = System.Windows.Forms.DockStyle.Left;
            // 
            // divider7
            // 
            this.divider7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.divider7.Border3DStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.divider7.DisplayText = "Diễn giải lý do";
            this.divider7.Location = new System.Drawing.Point(12, 80);
            this.divider7.Name = "divider7";
            this.divider7.Size = new System.Drawing.Size(323, 19);
            this.divider7.TabIndex = 1000;
            this.divider7.TabStop = false;
            this.divider7.TextColour = System.Drawing.SystemColors.Highlight;
            this.divider7.TextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.divider7.TextSide = System.Windows.Forms.DockStyle.Left;
            // 
            // divider3
            // 
            this.divider3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.divider3.Border3DStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.divider3.DisplayText = "Các bút toán (mặc định nợ 331 NCC - có 131 KH)";
            this.divider3.Location = new System.Drawing.Point(10, 163);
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
            // customGridKhoanMuc
            // 
            this.customGridKhoanMuc.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.customGridKhoanMuc.DataSource = null;
            this.customGridKhoanMuc.HtDataForGrid = null;
            this.customGridKhoanMuc.Location = new System.Drawing.Point(12, 188);
            this.customGridKhoanMuc.Name = "customGridKhoanMuc";
            this.customGridKhoanMuc.Size = new System.Drawing.Size(668, 215);
            this.customGridKhoanMuc.TabIndex = 7;
            // 
            // FrmEditPhieuBuTruCongNo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(692, 491);
            this.Controls.Add(this.customGridKhoanMuc);
            this.Controls.Add(this.divider3);
            this.Controls.Add(this.txtSoTienQD);
            this.Controls.Add(this.txtSoTienNT);
            this.Controls.Add(this.lblQuyDoi);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.tblPnlGeneral);
            this.Name = "FrmEditPhieuBuTruCongNo";
            this.Load += new System.EventHandler(this.FrmEditPhieuBuTruCongNo_Load);
            this.Controls.SetChildIndex(this.lblTitle, 0);
            this.Controls.SetChildIndex(this.btnDelete, 0);
            this.Controls.SetChildIndex(this.btnSaveLedger, 0);
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.btnEdit, 0);
            this.Controls.SetChildIndex(this.btnPrint, 0);
            this.Controls.SetChildIndex(this.btnCreateNew, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.divBottom, 0);
            this.Controls.SetChildIndex(this.tblPnlGeneral, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.lblQuyDoi, 0);
            this.Controls.SetChildIndex(this.txtSoTienNT, 0);
            this.Controls.SetChildIndex(this.txtSoTienQD, 0);
            this.Controls.SetChildIndex(this.divider3, 0);
            this.Controls.SetChildIndex(this.customGridKhoanMuc, 0);
            this.tblPnlGeneral.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTyGia.Properties)).EndInit();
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
        private DevExpress.XtraEditors.TextEdit txtTyGia;
        private DevExpress.XtraEditors.DateEdit dateNgay;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblTyGia;
        private System.Windows.Forms.Label label1;
        private DividerPanel.Divider divider4;
        private DividerPanel.Divider divider2;
        private System.Windows.Forms.Panel pnlLeft;
        private DevExpress.XtraEditors.TextEdit txtLyDo;
        private System.Windows.Forms.Label label17;
        private DividerPanel.Divider divider1;
        private DividerPanel.Divider divider7;
        private DividerPanel.Divider divider3;
        private DevExpress.XtraEditors.TextEdit txtSoTienQD;
        private DevExpress.XtraEditors.TextEdit txtSoTienNT;
        private System.Windows.Forms.Label lblQuyDoi;
        private System.Windows.Forms.Label label7;
        private CustomControls.MultiSearchDropDown cmbTienTe;
        private CustomControls.CustomGrid customGridKhoanMuc;
        private CustomControls.MultiSearchDropDown cmbDoiTac2;
        private System.Windows.Forms.Label label3;
        private CustomControls.MultiSearchDropDown cmbDoiTac1;
        private System.Windows.Forms.Label label20;
    }
}
