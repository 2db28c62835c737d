namespace QuanLyKho
{
    partial class FrmEditPhieuXuatKho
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEditPhieuXuatKho));
            this.tblPnlGeneral = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmbTaiKhoanCo = new CustomControls.MultiSearchDropDown();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbTaiKhoanNo = new CustomControls.MultiSearchDropDown();
            this.divider8 = new DividerPanel.Divider();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbKho = new CustomControls.MultiSearchDropDown();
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
            this.divider6 = new DividerPanel.Divider();
            this.Kho = new System.Windows.Forms.Label();
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.cmbDangXuat = new CustomControls.MultiSearchDropDown();
            this.cmbDoiTuong = new CustomControls.MultiSearchDropDown();
            this.txtSoChungTuGoc = new DevExpress.XtraEditors.TextEdit();
            this.txtLyDo = new DevExpress.XtraEditors.TextEdit();
            this.label10 = new System.Windows.Forms.Label();
            this.txtTenDoiTuong = new DevExpress.XtraEditors.TextEdit();
            this.label4 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.divider1 = new DividerPanel.Divider();
            this.label20 = new System.Windows.Forms.Label();
            this.divider7 = new DividerPanel.Divider();
            this.txtSoTienQD = new DevExpress.XtraEditors.TextEdit();
            this.txtSoTienNT = new DevExpress.XtraEditors.TextEdit();
            this.lblQuyDoi = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.customGridKhoanMuc = new CustomControls.CustomGrid();
            this.divider3 = new DividerPanel.Divider();
            this.btnReadFromExcelFile = new DevExpress.XtraEditors.SimpleButton();
            this.btnTinhGiaXuatKho = new DevExpress.XtraEditors.SimpleButton();
            this.lblThongTinTonKho = new DevExpress.XtraEditors.LabelControl();
            this.label9 = new System.Windows.Forms.Label();
            this.cmbMaHang = new CustomControls.MultiSearchDropDown();
            this.btnPrintHoaDonMauPhu = new DevExpress.XtraEditors.SimpleButton();
            this.tblPnlGeneral.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTyGia.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateNgay.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateNgay.Properties)).BeginInit();
            this.pnlLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoChungTuGoc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLyDo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTenDoiTuong.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoTienQD.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoTienNT.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // divBottom
            // 
            this.divBottom.Location = new System.Drawing.Point(-3, 539);
            this.divBottom.Size = new System.Drawing.Size(795, 15);
            // 
            // lblTitle
            // 
            this.lblTitle.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Appearance.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblTitle.Size = new System.Drawing.Size(792, 24);
            this.lblTitle.Text = "Phiếu xuất kho";
            // 
            // btnCreateNew
            // 
            this.btnCreateNew.Location = new System.Drawing.Point(441, 557);
            // 
            // btnEdit
            // 
            this.btnEdit.Location = new System.Drawing.Point(510, 557);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(579, 557);
            // 
            // btnSaveLedger
            // 
            this.btnSaveLedger.Location = new System.Drawing.Point(648, 557);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(0, 6);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(717, 557);
            // 
            // btnExportToExcel
            // 
            this.btnExportToExcel.Location = new System.Drawing.Point(10, 517);
            this.btnExportToExcel.Visible = true;
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(12, 557);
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
            this.tblPnlGeneral.Size = new System.Drawing.Size(792, 211);
            this.tblPnlGeneral.TabIndex = 0;
            this.tblPnlGeneral.TabStop = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cmbTaiKhoanCo);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.cmbTaiKhoanNo);
            this.panel1.Controls.Add(this.divider8);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.cmbKho);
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
            this.panel1.Controls.Add(this.divider6);
            this.panel1.Controls.Add(this.Kho);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(396, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(396, 211);
            this.panel1.TabIndex = 2;
            // 
            // cmbTaiKhoanCo
            // 
            this.cmbTaiKhoanCo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbTaiKhoanCo.DataSource = null;
            this.cmbTaiKhoanCo.DataSourceRef = null;
            this.cmbTaiKhoanCo.DisplayColumn = null;
            this.cmbTaiKhoanCo.EditValue = null;
            this.cmbTaiKhoanCo.Location = new System.Drawing.Point(239, 184);
            this.cmbTaiKhoanCo.Name = "cmbTaiKhoanCo";
            this.cmbTaiKhoanCo.PopupHeight = 293;
            this.cmbTaiKhoanCo.PopupWidth = 328;
            this.cmbTaiKhoanCo.SearchWithNumber = true;
            this.cmbTaiKhoanCo.ShouldSkipChangingEnterToTab = false;
            this.cmbTaiKhoanCo.ShowAddButton = false;
            this.cmbTaiKhoanCo.Size = new System.Drawing.Size(145, 20);
            this.cmbTaiKhoanCo.SortColumn = "";
            this.cmbTaiKhoanCo.TabIndex = 2025;
            this.cmbTaiKhoanCo.ValueColumn = null;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(199, 187);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(36, 13);
            this.label6.TabIndex = 2028;
            this.label6.Text = "Ghi có";
            // 
            // cmbTaiKhoanNo
            // 
            this.cmbTaiKhoanNo.DataSource = null;
            this.cmbTaiKhoanNo.DataSourceRef = null;
            this.cmbTaiKhoanNo.DisplayColumn = null;
            this.cmbTaiKhoanNo.EditValue = null;
            this.cmbTaiKhoanNo.Location = new System.Drawing.Point(99, 185);
            this.cmbTaiKhoanNo.Name = "cmbTaiKhoanNo";
            this.cmbTaiKhoanNo.PopupHeight = 293;
            this.cmbTaiKhoanNo.PopupWidth = 328;
            this.cmbTaiKhoanNo.SearchWithNumber = true;
            this.cmbTaiKhoanNo.ShouldSkipChangingEnterToTab = false;
            this.cmbTaiKhoanNo.ShowAddButton = false;
            this.cmbTaiKhoanNo.Size = new System.Drawing.Size(95, 20);
            this.cmbTaiKhoanNo.SortColumn = "";
            this.cmbTaiKhoanNo.TabIndex = 2024;
            this.cmbTaiKhoanNo.ValueColumn = null;
            // 
            // divider8
            // 
            this.divider8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.divider8.Border3DStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.divider8.DisplayText = "Tài khoản";
            this.divider8.Location = new System.Drawing.Point(11, 159);
            this.divider8.Name = "divider8";
            this.divider8.Size = new System.Drawing.Size(373, 19);
            this.divider8.TabIndex = 2027;
            this.divider8.TabStop = false;
            this.divider8.TextColour = System.Drawing.SystemColors.Highlight;
            this.divider8.TextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.divider8.TextSide = System.Windows.Forms.DockStyle.Top;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(56, 188);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(37, 13);
            this.label3.TabIndex = 2026;
            this.label3.Text = "Ghi nợ";
            // 
            // cmbKho
            // 
            this.cmbKho.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbKho.DataSource = null;
            this.cmbKho.DataSourceRef = null;
            this.cmbKho.DisplayColumn = null;
            this.cmbKho.EditValue = null;
            this.cmbKho.Location = new System.Drawing.Point(99, 133);
            this.cmbKho.Name = "cmbKho";
            this.cmbKho.PopupHeight = 293;
            this.cmbKho.PopupWidth = 328;
            this.cmbKho.SearchWithNumber = true;
            this.cmbKho.ShouldSkipChangingEnterToTab = false;
            this.cmbKho.ShowAddButton = false;
            this.cmbKho.Size = new System.Drawing.Size(285, 20);
            this.cmbKho.SortColumn = "";
            this.cmbKho.TabIndex = 10;
            this.cmbKho.ValueColumn = null;
            this.cmbKho.EditValueChanged += new CustomControls.MultiSearchDropDown.OnEditValueChanged(this.cmbKho_EditValueChanged);
            // 
            // cmbTienTe
            // 
            this.cmbTienTe.DataSource = null;
            this.cmbTienTe.DataSourceRef = null;
            this.cmbTienTe.DisplayColumn = null;
            this.cmbTienTe.EditValue = null;
            this.cmbTienTe.Location = new System.Drawing.Point(99, 79);
            this.cmbTienTe.Name = "cmbTienTe";
            this.cmbTienTe.PopupHeight = 293;
            this.cmbTienTe.PopupWidth = 328;
            this.cmbTienTe.SearchWithNumber = true;
            this.cmbTienTe.ShouldSkipChangingEnterToTab = false;
            this.cmbTienTe.ShowAddButton = false;
            this.cmbTienTe.Size = new System.Drawing.Size(75, 20);
            this.cmbTienTe.SortColumn = "";
            this.cmbTienTe.TabIndex = 9;
            this.cmbTienTe.ValueColumn = null;
            this.cmbTienTe.EditValueChanged += new CustomControls.MultiSearchDropDown.OnEditValueChanged(this.cmbTienTe_EditValueChanged);
            // 
            // txtSo
            // 
            this.txtSo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSo.EnterMoveNextControl = true;
            this.txtSo.Location = new System.Drawing.Point(229, 28);
            this.txtSo.Name = "txtSo";
            this.txtSo.Size = new System.Drawing.Size(155, 20);
            this.txtSo.TabIndex = 8;
            // 
            // txtTyGia
            // 
            this.txtTyGia.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTyGia.EnterMoveNextControl = true;
            this.txtTyGia.Location = new System.Drawing.Point(260, 79);
            this.txtTyGia.Name = "txtTyGia";
            this.txtTyGia.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtTyGia.Properties.Mask.EditMask = "n";
            this.txtTyGia.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtTyGia.Size = new System.Drawing.Size(124, 20);
            this.txtTyGia.TabIndex = 10;
            this.txtTyGia.TextChanged += new System.EventHandler(this.txtTyGia_TextChanged);
            // 
            // dateNgay
            // 
            this.dateNgay.EditValue = null;
            this.dateNgay.EnterMoveNextControl = true;
            this.dateNgay.Location = new System.Drawing.Point(99, 28);
            this.dateNgay.Name = "dateNgay";
            this.dateNgay.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateNgay.Properties.Mask.EditMask = "dd/MM/yyyy HH:mm";
            this.dateNgay.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateNgay.Size = new System.Drawing.Size(95, 20);
            this.dateNgay.TabIndex = 7;
            this.dateNgay.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.dateNgay_EditValueChanging);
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
            this.lblTyGia.Location = new System.Drawing.Point(180, 82);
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
            this.divider4.Size = new System.Drawing.Size(373, 19);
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
            this.divider2.Size = new System.Drawing.Size(373, 19);
            this.divider2.TabIndex = 1000;
            this.divider2.TabStop = false;
            this.divider2.TextColour = System.Drawing.SystemColors.Highlight;
            this.divider2.TextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.divider2.TextSide = System.Windows.Forms.DockStyle.Left;
            // 
            // divider6
            // 
            this.divider6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.divider6.Border3DStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.divider6.DisplayText = "Kho";
            this.divider6.Location = new System.Drawing.Point(11, 108);
            this.divider6.Name = "divider6";
            this.divider6.Size = new System.Drawing.Size(373, 19);
            this.divider6.TabIndex = 1000;
            this.divider6.TabStop = false;
            this.divider6.TextColour = System.Drawing.SystemColors.Highlight;
            this.divider6.TextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.divider6.TextSide = System.Windows.Forms.DockStyle.Left;
            // 
            // Kho
            // 
            this.Kho.AutoSize = true;
            this.Kho.Location = new System.Drawing.Point(67, 137);
            this.Kho.Name = "Kho";
            this.Kho.Size = new System.Drawing.Size(25, 13);
            this.Kho.TabIndex = 128;
            this.Kho.Text = "Kho";
            // 
            // pnlLeft
            // 
            this.pnlLeft.Controls.Add(this.cmbDangXuat);
            this.pnlLeft.Controls.Add(this.cmbDoiTuong);
            this.pnlLeft.Controls.Add(this.txtSoChungTuGoc);
            this.pnlLeft.Controls.Add(this.txtLyDo);
            this.pnlLeft.Controls.Add(this.label10);
            this.pnlLeft.Controls.Add(this.txtTenDoiTuong);
            this.pnlLeft.Controls.Add(this.label4);
            this.pnlLeft.Controls.Add(this.label8);
            this.pnlLeft.Controls.Add(this.label17);
            this.pnlLeft.Controls.Add(this.divider1);
            this.pnlLeft.Controls.Add(this.label20);
            this.pnlLeft.Controls.Add(this.divider7);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlLeft.Margin = new System.Windows.Forms.Padding(0);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(396, 211);
            this.pnlLeft.TabIndex = 1;
            this.pnlLeft.TabStop = true;
            // 
            // cmbDangXuat
            // 
            this.cmbDangXuat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbDangXuat.DataSource = null;
            this.cmbDangXuat.DataSourceRef = null;
            this.cmbDangXuat.DisplayColumn = null;
            this.cmbDangXuat.EditValue = null;
            this.cmbDangXuat.Location = new System.Drawing.Point(112, 105);
            this.cmbDangXuat.Name = "cmbDangXuat";
            this.cmbDangXuat.PopupHeight = 293;
            this.cmbDangXuat.PopupWidth = 328;
            this.cmbDangXuat.SearchWithNumber = true;
            this.cmbDangXuat.ShouldSkipChangingEnterToTab = false;
            this.cmbDangXuat.ShowAddButton = false;
            this.cmbDangXuat.Size = new System.Drawing.Size(273, 20);
            this.cmbDangXuat.SortColumn = "";
            this.cmbDangXuat.TabIndex = 4;
            this.cmbDangXuat.ValueColumn = null;
            this.cmbDangXuat.EditValueChanged += new CustomControls.MultiSearchDropDown.OnEditValueChanged(this.cmbDangXuat_EditValueChanged);
            // 
            // cmbDoiTuong
            // 
            this.cmbDoiTuong.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbDoiTuong.DataSource = null;
            this.cmbDoiTuong.DataSourceRef = null;
            this.cmbDoiTuong.DisplayColumn = null;
            this.cmbDoiTuong.EditValue = null;
            this.cmbDoiTuong.Location = new System.Drawing.Point(112, 28);
            this.cmbDoiTuong.Name = "cmbDoiTuong";
            this.cmbDoiTuong.PopupHeight = 293;
            this.cmbDoiTuong.PopupWidth = 328;
            this.cmbDoiTuong.SearchWithNumber = true;
            this.cmbDoiTuong.ShouldSkipChangingEnterToTab = false;
            this.cmbDoiTuong.ShowAddButton = false;
            this.cmbDoiTuong.Size = new System.Drawing.Size(273, 20);
            this.cmbDoiTuong.SortColumn = "";
            this.cmbDoiTuong.TabIndex = 2;
            this.cmbDoiTuong.ValueColumn = null;
            this.cmbDoiTuong.EditValueChanged += new CustomControls.MultiSearchDropDown.OnEditValueChanged(this.cmbDoiTuong_EditValueChanged);
            // 
            // txtSoChungTuGoc
            // 
            this.txtSoChungTuGoc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSoChungTuGoc.EnterMoveNextControl = true;
            this.txtSoChungTuGoc.Location = new System.Drawing.Point(112, 157);
            this.txtSoChungTuGoc.Name = "txtSoChungTuGoc";
            this.txtSoChungTuGoc.Size = new System.Drawing.Size(273, 20);
            this.txtSoChungTuGoc.TabIndex = 6;
            // 
            // txtLyDo
            // 
            this.txtLyDo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLyDo.EnterMoveNextControl = true;
            this.txtLyDo.Location = new System.Drawing.Point(112, 131);
            this.txtLyDo.Name = "txtLyDo";
            this.txtLyDo.Size = new System.Drawing.Size(273, 20);
            this.txtLyDo.TabIndex = 5;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(23, 57);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(74, 13);
            this.label10.TabIndex = 2013;
            this.label10.Text = "Tên đối tượng";
            // 
            // txtTenDoiTuong
            // 
            this.txtTenDoiTuong.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTenDoiTuong.EnterMoveNextControl = true;
            this.txtTenDoiTuong.Location = new System.Drawing.Point(112, 54);
            this.txtTenDoiTuong.Name = "txtTenDoiTuong";
            this.txtTenDoiTuong.Properties.ReadOnly = true;
            this.txtTenDoiTuong.Size = new System.Drawing.Size(273, 20);
            this.txtTenDoiTuong.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(23, 160);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(73, 13);
            this.label4.TabIndex = 127;
            this.label4.Text = "Chứng từ gốc";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(23, 134);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(58, 13);
            this.label8.TabIndex = 127;
            this.label8.Text = "Lý do xuất";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(23, 108);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(57, 13);
            this.label17.TabIndex = 127;
            this.label17.Text = "Dạng xuất";
            // 
            // divider1
            // 
            this.divider1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.divider1.Border3DStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.divider1.DisplayText = "Người nhận";
            this.divider1.Location = new System.Drawing.Point(12, 3);
            this.divider1.Name = "divider1";
            this.divider1.Size = new System.Drawing.Size(373, 19);
            this.divider1.TabIndex = 1000;
            this.divider1.TabStop = false;
            this.divider1.TextColour = System.Drawing.SystemColors.Highlight;
            this.divider1.TextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.divider1.TextSide = System.Windows.Forms.DockStyle.Left;
            // 
            // label20
            // 
            this.label20.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(23, 31);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(70, 13);
            this.label20.TabIndex = 125;
            this.label20.Text = "Mã đối tượng";
            // 
            // divider7
            // 
            this.divider7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.divider7.Border3DStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.divider7.DisplayText = "Diễn giải lý do";
            this.divider7.Location = new System.Drawing.Point(12, 80);
            this.divider7.Name = "divider7";
            this.divider7.Size = new System.Drawing.Size(373, 19);
            this.divider7.TabIndex = 1000;
            this.divider7.TabStop = false;
            this.divider7.TextColour = System.Drawing.SystemColors.Highlight;
            this.divider7.TextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.divider7.TextSide = System.Windows.Forms.DockStyle.Left;
            // 
            // txtSoTienQD
            // 
            this.txtSoTienQD.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSoTienQD.EnterMoveNextControl = true;
            this.txtSoTienQD.Location = new System.Drawing.Point(694, 517);
            this.txtSoTienQD.Name = "txtSoTienQD";
            this.txtSoTienQD.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtSoTienQD.Properties.Mask.EditMask = "n";
            this.txtSoTienQD.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtSoTienQD.Size = new System.Drawing.Size(86, 20);
            this.txtSoTienQD.TabIndex = 13;
            // 
            // txtSoTienNT
            // 
            this.txtSoTienNT.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSoTienNT.EnterMoveNextControl = true;
            this.txtSoTienNT.Location = new System.Drawing.Point(548, 517);
            this.txtSoTienNT.Name = "txtSoTienNT";
            this.txtSoTienNT.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtSoTienNT.Size = new System.Drawing.Size(81, 20);
            this.txtSoTienNT.TabIndex = 12;
            // 
            // lblQuyDoi
            // 
            this.lblQuyDoi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblQuyDoi.AutoSize = true;
            this.lblQuyDoi.Location = new System.Drawing.Point(644, 520);
            this.lblQuyDoi.Name = "lblQuyDoi";
            this.lblQuyDoi.Size = new System.Drawing.Size(44, 13);
            this.lblQuyDoi.TabIndex = 2023;
            this.lblQuyDoi.Text = "Quy đổi";
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(486, 520);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(57, 13);
            this.label7.TabIndex = 2024;
            this.label7.Text = "Nguyên tệ";
            // 
            // customGridKhoanMuc
            // 
            this.customGridKhoanMuc.AllowDuplicate = false;
            this.customGridKhoanMuc.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.customGridKhoanMuc.DataSource = null;
            this.customGridKhoanMuc.DataSourceRef = null;
            this.customGridKhoanMuc.HtDataForGrid = ((System.Collections.Hashtable)(resources.GetObject("customGridKhoanMuc.HtDataForGrid")));
            this.customGridKhoanMuc.Location = new System.Drawing.Point(10, 278);
            this.customGridKhoanMuc.Name = "customGridKhoanMuc";
            this.customGridKhoanMuc.PopupHeight = 207;
            this.customGridKhoanMuc.PopupWidth = 337;
            this.customGridKhoanMuc.ShowButtonEditHangHoa = false;
            this.customGridKhoanMuc.Size = new System.Drawing.Size(768, 228);
            this.customGridKhoanMuc.TabIndex = 11;
            this.customGridKhoanMuc.RequireShowThongTinTonKho += new CustomControls.CustomGrid.OnRequireShowThongTinTonKhoHandler(this.customGridKhoanMuc_RequireShowThongTinTonKho);
            this.customGridKhoanMuc.RequireHideThongTinTonKho += new CustomControls.CustomGrid.RequireHideThongTinTonKhoHandler(this.customGridKhoanMuc_RequireHideThongTinTonKho);
            this.customGridKhoanMuc.XoaKhoanMuc += new CustomControls.CustomGrid.OnXoaKhoanMucHandler(this.customGridKhoanMuc_XoaKhoanMuc);
            // 
            // divider3
            // 
            this.divider3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.divider3.Border3DStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.divider3.DisplayText = "Chi tiết các khoản mục";
            this.divider3.Location = new System.Drawing.Point(10, 235);
            this.divider3.Name = "divider3";
            this.divider3.Size = new System.Drawing.Size(770, 19);
            this.divider3.TabIndex = 2029;
            this.divider3.TabStop = false;
            this.divider3.TextColour = System.Drawing.SystemColors.Highlight;
            this.divider3.TextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.divider3.TextSide = System.Windows.Forms.DockStyle.Left;
            // 
            // btnReadFromExcelFile
            // 
            this.btnReadFromExcelFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnReadFromExcelFile.Image = ((System.Drawing.Image)(resources.GetObject("btnReadFromExcelFile.Image")));
            this.btnReadFromExcelFile.Location = new System.Drawing.Point(378, 251);
            this.btnReadFromExcelFile.Name = "btnReadFromExcelFile";
            this.btnReadFromExcelFile.Size = new System.Drawing.Size(115, 23);
            this.btnReadFromExcelFile.TabIndex = 12;
            this.btnReadFromExcelFile.TabStop = false;
            this.btnReadFromExcelFile.Text = "Đọc từ file Excel";
            this.btnReadFromExcelFile.Click += new System.EventHandler(this.btnReadFromExcelFile_Click);
            // 
            // btnTinhGiaXuatKho
            // 
            this.btnTinhGiaXuatKho.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTinhGiaXuatKho.Image = ((System.Drawing.Image)(resources.GetObject("btnTinhGiaXuatKho.Image")));
            this.btnTinhGiaXuatKho.Location = new System.Drawing.Point(388, 517);
            this.btnTinhGiaXuatKho.Name = "btnTinhGiaXuatKho";
            this.btnTinhGiaXuatKho.Size = new System.Drawing.Size(92, 23);
            this.btnTinhGiaXuatKho.TabIndex = 2097;
            this.btnTinhGiaXuatKho.TabStop = false;
            this.btnTinhGiaXuatKho.Text = "Tính giá xuất";
            this.btnTinhGiaXuatKho.Click += new System.EventHandler(this.btnTinhGiaXuatKho_Click);
            // 
            // lblThongTinTonKho
            // 
            this.lblThongTinTonKho.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblThongTinTonKho.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblThongTinTonKho.Appearance.ForeColor = System.Drawing.Color.DarkRed;
            this.lblThongTinTonKho.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.RightCenter;
            this.lblThongTinTonKho.Location = new System.Drawing.Point(499, 257);
            this.lblThongTinTonKho.Name = "lblThongTinTonKho";
            this.lblThongTinTonKho.Size = new System.Drawing.Size(84, 13);
            this.lblThongTinTonKho.TabIndex = 2103;
            this.lblThongTinTonKho.Text = "Thông tin tồn kho";
            this.lblThongTinTonKho.Visible = false;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(10, 257);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(71, 13);
            this.label9.TabIndex = 2102;
            this.label9.Text = "Hàng (Alt+H)";
            // 
            // cmbMaHang
            // 
            this.cmbMaHang.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.cmbMaHang.Appearance.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.cmbMaHang.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.cmbMaHang.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.cmbMaHang.Appearance.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbMaHang.Appearance.Options.UseBackColor = true;
            this.cmbMaHang.Appearance.Options.UseBorderColor = true;
            this.cmbMaHang.Appearance.Options.UseFont = true;
            this.cmbMaHang.Appearance.Options.UseForeColor = true;
            this.cmbMaHang.DataSource = null;
            this.cmbMaHang.DataSourceRef = null;
            this.cmbMaHang.DisplayColumn = null;
            this.cmbMaHang.EditValue = null;
            this.cmbMaHang.Location = new System.Drawing.Point(99, 254);
            this.cmbMaHang.Name = "cmbMaHang";
            this.cmbMaHang.PopupHeight = 293;
            this.cmbMaHang.PopupWidth = 328;
            this.cmbMaHang.SearchWithNumber = false;
            this.cmbMaHang.ShouldSkipChangingEnterToTab = true;
            this.cmbMaHang.ShowAddButton = false;
            this.cmbMaHang.Size = new System.Drawing.Size(273, 20);
            this.cmbMaHang.SortColumn = "";
            this.cmbMaHang.TabIndex = 2101;
            this.cmbMaHang.ValueColumn = null;
            this.cmbMaHang.RequireShowThongTinTonKho += new CustomControls.MultiSearchDropDown.OnRequireShowThongTinTonKhoHandler(this.cmbMaHang_RequireShowThongTinTonKho);
            this.cmbMaHang.RequireHideThongTinTonKho += new CustomControls.MultiSearchDropDown.RequireHideThongTinTonKhoHandler(this.cmbMaHang_RequireHideThongTinTonKho);
            this.cmbMaHang.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbMaHang_KeyPress);
            // 
            // btnPrintHoaDonMauPhu
            // 
            this.btnPrintHoaDonMauPhu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPrintHoaDonMauPhu.Image = ((System.Drawing.Image)(resources.GetObject("btnPrintHoaDonMauPhu.Image")));
            this.btnPrintHoaDonMauPhu.Location = new System.Drawing.Point(81, 557);
            this.btnPrintHoaDonMauPhu.Name = "btnPrintHoaDonMauPhu";
            this.btnPrintHoaDonMauPhu.Size = new System.Drawing.Size(93, 23);
            this.btnPrintHoaDonMauPhu.TabIndex = 2104;
            this.btnPrintHoaDonMauPhu.TabStop = false;
            this.btnPrintHoaDonMauPhu.Text = "In mẫu phụ";
            this.toolTipShortCut.SetToolTip(this.btnPrintHoaDonMauPhu, "Phím tắt:  Ctrl + P");
            this.btnPrintHoaDonMauPhu.Visible = false;
            this.btnPrintHoaDonMauPhu.Click += new System.EventHandler(this.btnPrintHoaDonMauPhu_Click);
            // 
            // FrmEditPhieuXuatKho
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(792, 597);
            this.Controls.Add(this.btnPrintHoaDonMauPhu);
            this.Controls.Add(this.lblThongTinTonKho);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.cmbMaHang);
            this.Controls.Add(this.btnTinhGiaXuatKho);
            this.Controls.Add(this.btnReadFromExcelFile);
            this.Controls.Add(this.customGridKhoanMuc);
            this.Controls.Add(this.divider3);
            this.Controls.Add(this.txtSoTienQD);
            this.Controls.Add(this.txtSoTienNT);
            this.Controls.Add(this.lblQuyDoi);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.tblPnlGeneral);
            this.Name = "FrmEditPhieuXuatKho";
            this.Load += new System.EventHandler(this.FrmEditPhieuXuatKho_Load);
            this.Controls.SetChildIndex(this.chkNoiBo, 0);
            this.Controls.SetChildIndex(this.btnExportToExcel, 0);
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
            this.Controls.SetChildIndex(this.btnReadFromExcelFile, 0);
            this.Controls.SetChildIndex(this.btnTinhGiaXuatKho, 0);
            this.Controls.SetChildIndex(this.cmbMaHang, 0);
            this.Controls.SetChildIndex(this.label9, 0);
            this.Controls.SetChildIndex(this.lblThongTinTonKho, 0);
            this.Controls.SetChildIndex(this.btnPrintHoaDonMauPhu, 0);
            this.tblPnlGeneral.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTyGia.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateNgay.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateNgay.Properties)).EndInit();
            this.pnlLeft.ResumeLayout(false);
            this.pnlLeft.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoChungTuGoc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLyDo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTenDoiTuong.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoTienQD.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoTienNT.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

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
        private DividerPanel.Divider divider6;
        private System.Windows.Forms.Label Kho;
        private System.Windows.Forms.Panel pnlLeft;
        private DevExpress.XtraEditors.TextEdit txtSoChungTuGoc;
        private DevExpress.XtraEditors.TextEdit txtLyDo;
        private System.Windows.Forms.Label label10;
        private DevExpress.XtraEditors.TextEdit txtTenDoiTuong;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label17;
        private DividerPanel.Divider divider1;
        private System.Windows.Forms.Label label20;
        private DividerPanel.Divider divider7;
        private DividerPanel.Divider divider3;
        private DevExpress.XtraEditors.TextEdit txtSoTienQD;
        private DevExpress.XtraEditors.TextEdit txtSoTienNT;
        private System.Windows.Forms.Label lblQuyDoi;
        private System.Windows.Forms.Label label7;
        private CustomControls.CustomGrid customGridKhoanMuc;
        private CustomControls.MultiSearchDropDown cmbDoiTuong;
        private CustomControls.MultiSearchDropDown cmbKho;
        private CustomControls.MultiSearchDropDown cmbTienTe;
        private CustomControls.MultiSearchDropDown cmbDangXuat;
        private CustomControls.MultiSearchDropDown cmbTaiKhoanCo;
        private System.Windows.Forms.Label label6;
        private CustomControls.MultiSearchDropDown cmbTaiKhoanNo;
        private DividerPanel.Divider divider8;
        private System.Windows.Forms.Label label3;
        private DevExpress.XtraEditors.SimpleButton btnReadFromExcelFile;
        private DevExpress.XtraEditors.SimpleButton btnTinhGiaXuatKho;
        private DevExpress.XtraEditors.LabelControl lblThongTinTonKho;
        private System.Windows.Forms.Label label9;
        private CustomControls.MultiSearchDropDown cmbMaHang;
        protected DevExpress.XtraEditors.SimpleButton btnPrintHoaDonMauPhu;
    }
}
