namespace KiemKe
{
    partial class FrmEditPhieuKiemKe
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEditPhieuKiemKe));
            this.divider3 = new DividerPanel.Divider();
            this.customGridKhoanMuc = new CustomControls.CustomGrid();
            this.txtSoTienVon = new DevExpress.XtraEditors.TextEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.cmbMaHang = new CustomControls.MultiSearchDropDown();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.txtGhiChu = new DevExpress.XtraEditors.TextEdit();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbKho = new CustomControls.MultiSearchDropDown();
            this.dateNgay = new DevExpress.XtraEditors.DateEdit();
            this.label14 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtSo = new DevExpress.XtraEditors.TextEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.txtTongTienGiaBia = new DevExpress.XtraEditors.TextEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.txtTongSoLuong = new DevExpress.XtraEditors.TextEdit();
            this.label5 = new System.Windows.Forms.Label();
            this.btnImportFromTextFile = new DevExpress.XtraEditors.SimpleButton();
            this.btnReadFromExcelFile = new DevExpress.XtraEditors.SimpleButton();
            this.lblThongTinTonKho = new DevExpress.XtraEditors.LabelControl();
            this.btnDienLaiGiaVon = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoTienVon.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtGhiChu.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateNgay.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateNgay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTongTienGiaBia.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTongSoLuong.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // divBottom
            // 
            this.divBottom.Location = new System.Drawing.Point(-3, 538);
            this.divBottom.Size = new System.Drawing.Size(1003, 15);
            // 
            // lblTitle
            // 
            this.lblTitle.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Appearance.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblTitle.Size = new System.Drawing.Size(1000, 24);
            this.lblTitle.Text = "Phiếu kiểm kê hàng theo kho";
            // 
            // btnCreateNew
            // 
            this.btnCreateNew.Location = new System.Drawing.Point(649, 556);
            // 
            // btnEdit
            // 
            this.btnEdit.Location = new System.Drawing.Point(718, 556);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(787, 556);
            // 
            // btnSaveLedger
            // 
            this.btnSaveLedger.Location = new System.Drawing.Point(856, 556);
            this.btnSaveLedger.Visible = false;
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(89, 556);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(925, 556);
            this.toolTipShortCut.SetToolTip(this.btnClose, "Esc");
            // 
            // btnExportToExcel
            // 
            this.btnExportToExcel.Location = new System.Drawing.Point(158, 556);
            this.btnExportToExcel.Visible = true;
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(12, 556);
            // 
            // divider3
            // 
            this.divider3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.divider3.Border3DStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.divider3.DisplayText = "Chi tiết các khoản mục";
            this.divider3.Location = new System.Drawing.Point(9, 97);
            this.divider3.Name = "divider3";
            this.divider3.Size = new System.Drawing.Size(978, 19);
            this.divider3.TabIndex = 2029;
            this.divider3.TabStop = false;
            this.divider3.TextColour = System.Drawing.SystemColors.Highlight;
            this.divider3.TextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.divider3.TextSide = System.Windows.Forms.DockStyle.Left;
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
            this.customGridKhoanMuc.Location = new System.Drawing.Point(12, 148);
            this.customGridKhoanMuc.Name = "customGridKhoanMuc";
            this.customGridKhoanMuc.PopupHeight = 207;
            this.customGridKhoanMuc.PopupWidth = 337;
            this.customGridKhoanMuc.ShowButtonEditHangHoa = false;
            this.customGridKhoanMuc.Size = new System.Drawing.Size(976, 364);
            this.customGridKhoanMuc.TabIndex = 11;
            this.customGridKhoanMuc.InvalidValueException += new CustomControls.CustomGrid.OnInvalidValueException(this.customGridKhoanMuc_InvalidValueException);
            this.customGridKhoanMuc.RequireShowThongTinTonKho += new CustomControls.CustomGrid.OnRequireShowThongTinTonKhoHandler(this.customGridKhoanMuc_RequireShowThongTinTonKho);
            this.customGridKhoanMuc.RequireHideThongTinTonKho += new CustomControls.CustomGrid.RequireHideThongTinTonKhoHandler(this.customGridKhoanMuc_RequireHideThongTinTonKho);
            this.customGridKhoanMuc.XoaKhoanMuc += new CustomControls.CustomGrid.OnXoaKhoanMucHandler(this.customGridKhoanMuc_XoaKhoanMuc);
            // 
            // txtSoTienVon
            // 
            this.txtSoTienVon.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSoTienVon.EnterMoveNextControl = true;
            this.txtSoTienVon.Location = new System.Drawing.Point(855, 519);
            this.txtSoTienVon.Name = "txtSoTienVon";
            this.txtSoTienVon.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtSoTienVon.Properties.Mask.EditMask = "n";
            this.txtSoTienVon.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtSoTienVon.Size = new System.Drawing.Size(132, 20);
            this.txtSoTienVon.TabIndex = 2033;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(759, 521);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(90, 13);
            this.label3.TabIndex = 2032;
            this.label3.Text = "Tổng tiền giá vốn";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(10, 125);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(71, 13);
            this.label9.TabIndex = 2093;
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
            this.cmbMaHang.Location = new System.Drawing.Point(89, 122);
            this.cmbMaHang.Name = "cmbMaHang";
            this.cmbMaHang.PopupHeight = 293;
            this.cmbMaHang.PopupWidth = 328;
            this.cmbMaHang.SearchWithNumber = false;
            this.cmbMaHang.ShouldSkipChangingEnterToTab = true;
            this.cmbMaHang.ShowAddButton = false;
            this.cmbMaHang.Size = new System.Drawing.Size(256, 20);
            this.cmbMaHang.SortColumn = "";
            this.cmbMaHang.TabIndex = 2092;
            this.cmbMaHang.ValueColumn = null;
            this.cmbMaHang.RequireShowThongTinTonKho += new CustomControls.MultiSearchDropDown.OnRequireShowThongTinTonKhoHandler(this.cmbMaHang_RequireShowThongTinTonKho);
            this.cmbMaHang.RequireHideThongTinTonKho += new CustomControls.MultiSearchDropDown.RequireHideThongTinTonKhoHandler(this.cmbMaHang_RequireHideThongTinTonKho);
            this.cmbMaHang.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbMaHang_KeyPress);
            // 
            // groupControl1
            // 
            this.groupControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.groupControl1.Controls.Add(this.txtGhiChu);
            this.groupControl1.Controls.Add(this.label6);
            this.groupControl1.Controls.Add(this.cmbKho);
            this.groupControl1.Controls.Add(this.dateNgay);
            this.groupControl1.Controls.Add(this.label14);
            this.groupControl1.Controls.Add(this.label4);
            this.groupControl1.Controls.Add(this.txtSo);
            this.groupControl1.Controls.Add(this.label1);
            this.groupControl1.Location = new System.Drawing.Point(9, 40);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(978, 51);
            this.groupControl1.TabIndex = 2094;
            this.groupControl1.Text = "Thông tin phiếu";
            // 
            // txtGhiChu
            // 
            this.txtGhiChu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtGhiChu.EnterMoveNextControl = true;
            this.txtGhiChu.Location = new System.Drawing.Point(252, 23);
            this.txtGhiChu.Name = "txtGhiChu";
            this.txtGhiChu.Size = new System.Drawing.Size(302, 20);
            this.txtGhiChu.TabIndex = 138;
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label6.Location = new System.Drawing.Point(178, 26);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(55, 13);
            this.label6.TabIndex = 139;
            this.label6.Text = "Diễn giải";
            // 
            // cmbKho
            // 
            this.cmbKho.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbKho.DataSource = null;
            this.cmbKho.DataSourceRef = null;
            this.cmbKho.DisplayColumn = null;
            this.cmbKho.EditValue = null;
            this.cmbKho.Location = new System.Drawing.Point(34, 23);
            this.cmbKho.Name = "cmbKho";
            this.cmbKho.PopupHeight = 293;
            this.cmbKho.PopupWidth = 328;
            this.cmbKho.SearchWithNumber = true;
            this.cmbKho.ShouldSkipChangingEnterToTab = false;
            this.cmbKho.ShowAddButton = false;
            this.cmbKho.Size = new System.Drawing.Size(133, 20);
            this.cmbKho.SortColumn = "";
            this.cmbKho.TabIndex = 3;
            this.cmbKho.TabStop = false;
            this.cmbKho.ValueColumn = null;
            this.cmbKho.EditValueChanged += new CustomControls.MultiSearchDropDown.OnEditValueChanged(this.cmbKho_EditValueChanged);
            // 
            // dateNgay
            // 
            this.dateNgay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dateNgay.EditValue = new System.DateTime(2010, 10, 5, 15, 22, 21, 60);
            this.dateNgay.EnterMoveNextControl = true;
            this.dateNgay.Location = new System.Drawing.Point(849, 23);
            this.dateNgay.Name = "dateNgay";
            this.dateNgay.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateNgay.Properties.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.dateNgay.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateNgay.Properties.Mask.EditMask = "dd/MM/yyyy HH:mm";
            this.dateNgay.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateNgay.Size = new System.Drawing.Size(124, 20);
            this.dateNgay.TabIndex = 3;
            // 
            // label14
            // 
            this.label14.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label14.Location = new System.Drawing.Point(0, 26);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(28, 13);
            this.label14.TabIndex = 125;
            this.label14.Text = "Kho";
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label4.Location = new System.Drawing.Point(808, 26);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(35, 13);
            this.label4.TabIndex = 136;
            this.label4.Text = "Ngày";
            // 
            // txtSo
            // 
            this.txtSo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSo.EnterMoveNextControl = true;
            this.txtSo.Location = new System.Drawing.Point(640, 23);
            this.txtSo.Name = "txtSo";
            this.txtSo.Size = new System.Drawing.Size(153, 20);
            this.txtSo.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(579, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 13);
            this.label1.TabIndex = 137;
            this.label1.Text = "Số phiếu";
            // 
            // txtTongTienGiaBia
            // 
            this.txtTongTienGiaBia.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTongTienGiaBia.EnterMoveNextControl = true;
            this.txtTongTienGiaBia.Location = new System.Drawing.Point(569, 519);
            this.txtTongTienGiaBia.Name = "txtTongTienGiaBia";
            this.txtTongTienGiaBia.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtTongTienGiaBia.Properties.Mask.EditMask = "n";
            this.txtTongTienGiaBia.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtTongTienGiaBia.Size = new System.Drawing.Size(132, 20);
            this.txtTongTienGiaBia.TabIndex = 2096;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(477, 521);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(102, 13);
            this.label2.TabIndex = 2095;
            this.label2.Text = "Tổng tiền Giá bán lẻ";
            // 
            // txtTongSoLuong
            // 
            this.txtTongSoLuong.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTongSoLuong.EnterMoveNextControl = true;
            this.txtTongSoLuong.Location = new System.Drawing.Point(297, 518);
            this.txtTongSoLuong.Name = "txtTongSoLuong";
            this.txtTongSoLuong.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtTongSoLuong.Properties.Mask.EditMask = "n";
            this.txtTongSoLuong.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtTongSoLuong.Size = new System.Drawing.Size(132, 20);
            this.txtTongSoLuong.TabIndex = 2098;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(218, 521);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(75, 13);
            this.label5.TabIndex = 2097;
            this.label5.Text = "Tổng số lượng";
            // 
            // btnImportFromTextFile
            // 
            this.btnImportFromTextFile.Location = new System.Drawing.Point(746, 119);
            this.btnImportFromTextFile.Name = "btnImportFromTextFile";
            this.btnImportFromTextFile.Size = new System.Drawing.Size(129, 23);
            this.btnImportFromTextFile.TabIndex = 2099;
            this.btnImportFromTextFile.Text = "&Nhập từ máy kiểm kê";
            this.btnImportFromTextFile.Click += new System.EventHandler(this.btnImportFromTextFile_Click);
            // 
            // btnReadFromExcelFile
            // 
            this.btnReadFromExcelFile.Image = ((System.Drawing.Image)(resources.GetObject("btnReadFromExcelFile.Image")));
            this.btnReadFromExcelFile.Location = new System.Drawing.Point(895, 119);
            this.btnReadFromExcelFile.Name = "btnReadFromExcelFile";
            this.btnReadFromExcelFile.Size = new System.Drawing.Size(89, 23);
            this.btnReadFromExcelFile.TabIndex = 2100;
            this.btnReadFromExcelFile.TabStop = false;
            this.btnReadFromExcelFile.Text = "Đọc từ Excel";
            this.btnReadFromExcelFile.Click += new System.EventHandler(this.btnReadFromExcelFile_Click);
            // 
            // lblThongTinTonKho
            // 
            this.lblThongTinTonKho.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblThongTinTonKho.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblThongTinTonKho.Appearance.ForeColor = System.Drawing.Color.DarkRed;
            this.lblThongTinTonKho.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.RightCenter;
            this.lblThongTinTonKho.Location = new System.Drawing.Point(351, 125);
            this.lblThongTinTonKho.Name = "lblThongTinTonKho";
            this.lblThongTinTonKho.Size = new System.Drawing.Size(84, 13);
            this.lblThongTinTonKho.TabIndex = 2121;
            this.lblThongTinTonKho.Text = "Thông tin tồn kho";
            this.lblThongTinTonKho.Visible = false;
            // 
            // btnDienLaiGiaVon
            // 
            this.btnDienLaiGiaVon.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDienLaiGiaVon.Image = ((System.Drawing.Image)(resources.GetObject("btnDienLaiGiaVon.Image")));
            this.btnDienLaiGiaVon.Location = new System.Drawing.Point(267, 556);
            this.btnDienLaiGiaVon.Name = "btnDienLaiGiaVon";
            this.btnDienLaiGiaVon.Size = new System.Drawing.Size(119, 23);
            this.btnDienLaiGiaVon.TabIndex = 2122;
            this.btnDienLaiGiaVon.TabStop = false;
            this.btnDienLaiGiaVon.Text = "Điền lại giá vốn";
            this.btnDienLaiGiaVon.Click += new System.EventHandler(this.btnDienLaiGiaVon_Click);
            // 
            // FrmEditPhieuKiemKe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1000, 596);
            this.Controls.Add(this.btnDienLaiGiaVon);
            this.Controls.Add(this.lblThongTinTonKho);
            this.Controls.Add(this.btnReadFromExcelFile);
            this.Controls.Add(this.btnImportFromTextFile);
            this.Controls.Add(this.txtTongSoLuong);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtTongTienGiaBia);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.cmbMaHang);
            this.Controls.Add(this.txtSoTienVon);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.customGridKhoanMuc);
            this.Controls.Add(this.divider3);
            this.Name = "FrmEditPhieuKiemKe";
            this.ReceivedSaveCommandFromUser += new BasicForms.FrmEditChungTu.OnReceivedSaveCommandFromUser(this.FrmEditPhieuKiemKe_ReceivedSaveCommandFromUser);
            this.Load += new System.EventHandler(this.FrmEditPhieuKiemKe_Load);
            this.Controls.SetChildIndex(this.chkNoiBo, 0);
            this.Controls.SetChildIndex(this.btnExportToExcel, 0);
            this.Controls.SetChildIndex(this.divider3, 0);
            this.Controls.SetChildIndex(this.customGridKhoanMuc, 0);
            this.Controls.SetChildIndex(this.lblTitle, 0);
            this.Controls.SetChildIndex(this.btnDelete, 0);
            this.Controls.SetChildIndex(this.btnSaveLedger, 0);
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.btnEdit, 0);
            this.Controls.SetChildIndex(this.btnPrint, 0);
            this.Controls.SetChildIndex(this.btnCreateNew, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.divBottom, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.txtSoTienVon, 0);
            this.Controls.SetChildIndex(this.cmbMaHang, 0);
            this.Controls.SetChildIndex(this.label9, 0);
            this.Controls.SetChildIndex(this.groupControl1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.txtTongTienGiaBia, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.txtTongSoLuong, 0);
            this.Controls.SetChildIndex(this.btnImportFromTextFile, 0);
            this.Controls.SetChildIndex(this.btnReadFromExcelFile, 0);
            this.Controls.SetChildIndex(this.lblThongTinTonKho, 0);
            this.Controls.SetChildIndex(this.btnDienLaiGiaVon, 0);
            ((System.ComponentModel.ISupportInitialize)(this.txtSoTienVon.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtGhiChu.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateNgay.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateNgay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTongTienGiaBia.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTongSoLuong.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DividerPanel.Divider divider3;
        private CustomControls.CustomGrid customGridKhoanMuc;
        private DevExpress.XtraEditors.TextEdit txtSoTienVon;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label9;
        private CustomControls.MultiSearchDropDown cmbMaHang;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private CustomControls.MultiSearchDropDown cmbKho;
        private DevExpress.XtraEditors.DateEdit dateNgay;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label4;
        private DevExpress.XtraEditors.TextEdit txtSo;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.TextEdit txtTongTienGiaBia;
        private System.Windows.Forms.Label label2;
        private DevExpress.XtraEditors.TextEdit txtTongSoLuong;
        private System.Windows.Forms.Label label5;
        private DevExpress.XtraEditors.TextEdit txtGhiChu;
        private System.Windows.Forms.Label label6;
        private DevExpress.XtraEditors.SimpleButton btnImportFromTextFile;
        private DevExpress.XtraEditors.SimpleButton btnReadFromExcelFile;
        private DevExpress.XtraEditors.LabelControl lblThongTinTonKho;
        private DevExpress.XtraEditors.SimpleButton btnDienLaiGiaVon;
    }
}
