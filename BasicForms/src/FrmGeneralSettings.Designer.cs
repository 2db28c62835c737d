namespace BasicForms
{
    partial class FrmGeneralSettings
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmGeneralSettings));
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.btnReUpdateAllNhoGia = new DevExpress.XtraEditors.SimpleButton();
            this.cmbLoaiHangHoa = new DevExpress.XtraEditors.ComboBoxEdit();
            this.label31 = new System.Windows.Forms.Label();
            this.cmbCachTinhGiaMuaBanBuon = new DevExpress.XtraEditors.ComboBoxEdit();
            this.label10 = new System.Windows.Forms.Label();
            this.radioButtonKhongDuocPhepChiTienAm = new System.Windows.Forms.RadioButton();
            this.radioButtonDuocPhepChiTienAm = new System.Windows.Forms.RadioButton();
            this.radioButtonKhongDuocPhepXuatHangAm = new System.Windows.Forms.RadioButton();
            this.radioButtonDuocPhepXuatHangAm = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.panel18 = new System.Windows.Forms.Panel();
            this.nmrTypeThuChi = new CustomControls.NumericTextEdit();
            this.label29 = new System.Windows.Forms.Label();
            this.panel11 = new System.Windows.Forms.Panel();
            this.panel12 = new System.Windows.Forms.Panel();
            this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
            this.panel17 = new System.Windows.Forms.Panel();
            this.label16 = new System.Windows.Forms.Label();
            this.rdoCoPhanQuyenKho = new System.Windows.Forms.RadioButton();
            this.rdoKhongPhanQuyenKho = new System.Windows.Forms.RadioButton();
            this.panel16 = new System.Windows.Forms.Panel();
            this.label25 = new System.Windows.Forms.Label();
            this.rdoDuocPhepHangKemAnh = new System.Windows.Forms.RadioButton();
            this.rdoKhongDuocPhepHangKemAnh = new System.Windows.Forms.RadioButton();
            this.panel10 = new System.Windows.Forms.Panel();
            this.label19 = new System.Windows.Forms.Label();
            this.rdoDuocMoPhieuTrucTiep = new System.Windows.Forms.RadioButton();
            this.rdoKhongDuocMoPhieuTrucTiep = new System.Windows.Forms.RadioButton();
            this.groupControl4 = new DevExpress.XtraEditors.GroupControl();
            this.panel19 = new System.Windows.Forms.Panel();
            this.label30 = new System.Windows.Forms.Label();
            this.rdoCoCheckSumBanLe = new System.Windows.Forms.RadioButton();
            this.rdoKhongCheckSumBanLe = new System.Windows.Forms.RadioButton();
            this.panel14 = new System.Windows.Forms.Panel();
            this.label21 = new System.Windows.Forms.Label();
            this.rdoMoXoaHangCanQuetThe = new System.Windows.Forms.RadioButton();
            this.rdoKhongMoXoaHangCanQuetThe = new System.Windows.Forms.RadioButton();
            this.panel13 = new System.Windows.Forms.Panel();
            this.label20 = new System.Windows.Forms.Label();
            this.rdoMoKhuyenMaiHD = new System.Windows.Forms.RadioButton();
            this.rdoKhongMoKhuyenMaiHD = new System.Windows.Forms.RadioButton();
            this.panel8 = new System.Windows.Forms.Panel();
            this.label17 = new System.Windows.Forms.Label();
            this.rdoCheckHoaDonKhongLuu = new System.Windows.Forms.RadioButton();
            this.rdoKhongCheckHoaDonKhongLuu = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.radioButtonDuocLuuBanLeKhiTienKhachDuaChuaDu = new System.Windows.Forms.RadioButton();
            this.radioButtonKhongDuocLuuBanLeKhiTienKhachDuaChuaDu = new System.Windows.Forms.RadioButton();
            this.groupControl5 = new DevExpress.XtraEditors.GroupControl();
            this.panel7 = new System.Windows.Forms.Panel();
            this.label13 = new System.Windows.Forms.Label();
            this.rdoAllowTaoHangTuBanLe = new System.Windows.Forms.RadioButton();
            this.rdoNotAllowTaoHangTuBanLe = new System.Windows.Forms.RadioButton();
            this.panel5 = new System.Windows.Forms.Panel();
            this.label11 = new System.Windows.Forms.Label();
            this.rdoDuocSuaDanhMuc = new System.Windows.Forms.RadioButton();
            this.rdoKhongDuocSuaDanhMuc = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.panel9 = new System.Windows.Forms.Panel();
            this.label18 = new System.Windows.Forms.Label();
            this.rdoCheckMaTheoNCC = new System.Windows.Forms.RadioButton();
            this.rdoKhongCheckMaTheoNCC = new System.Windows.Forms.RadioButton();
            this.radioButtonDuocPhepSuaMaHangKhiDaGiaoDich = new System.Windows.Forms.RadioButton();
            this.radioButtonKhongDuocPhepSuaMaHangKhiDaGiaoDich = new System.Windows.Forms.RadioButton();
            this.groupControl6 = new DevExpress.XtraEditors.GroupControl();
            this.panel6 = new System.Windows.Forms.Panel();
            this.label12 = new System.Windows.Forms.Label();
            this.rdoChoPhepSuaHĐTienMat = new System.Windows.Forms.RadioButton();
            this.rdoKhongChoPhepSuaHĐTienMat = new System.Windows.Forms.RadioButton();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.rdoAllowSearchWithNumber = new System.Windows.Forms.RadioButton();
            this.rdoNotAllowSearchWithNumber = new System.Windows.Forms.RadioButton();
            this.panel15 = new System.Windows.Forms.Panel();
            this.cmbPhuongPhapTinhGiaTonKho = new DevExpress.XtraEditors.ComboBoxEdit();
            this.label24 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.cmbConfigTangSoChungTu = new DevExpress.XtraEditors.ComboBoxEdit();
            this.label7 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label15 = new System.Windows.Forms.Label();
            this.nmrNgayKhoaHoaDon = new CustomControls.NumericTextEdit();
            this.label14 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.nmrSuaChungTuKeToanTrongVong = new CustomControls.NumericTextEdit();
            this.label9 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.numericTexBoxSuaHoaDonTrongVong = new CustomControls.NumericTextEdit();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.radioButtonDuocSuaNgayHoaDon = new System.Windows.Forms.RadioButton();
            this.radioButtonKhongDuocSuaNgayHoaDon = new System.Windows.Forms.RadioButton();
            this.txtLinkAutoUpdate = new System.Windows.Forms.TextBox();
            this.groupControl7 = new DevExpress.XtraEditors.GroupControl();
            this.label26 = new System.Windows.Forms.Label();
            this.txtCamOnDong1 = new DevExpress.XtraEditors.TextEdit();
            this.groupControl9 = new DevExpress.XtraEditors.GroupControl();
            this.txtCamOnDong2 = new DevExpress.XtraEditors.TextEdit();
            this.label27 = new System.Windows.Forms.Label();
            this.groupControl10 = new DevExpress.XtraEditors.GroupControl();
            this.txtNumberFormatString = new DevExpress.XtraEditors.TextEdit();
            this.label28 = new System.Windows.Forms.Label();
            this.groupControl12 = new DevExpress.XtraEditors.GroupControl();
            this.rdoDuocNhieuLoaiThue = new System.Windows.Forms.RadioButton();
            this.rdoKhongDuocNhieuLoaiThue = new System.Windows.Forms.RadioButton();
            this.panel20 = new System.Windows.Forms.Panel();
            this.label37 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.txtConnectionStringDmInvoice = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.txtLinkAPIInvoice = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.txtPasswordInvoice = new System.Windows.Forms.TextBox();
            this.txtUserNameInvoice = new System.Windows.Forms.TextBox();
            this.btnShowConnString = new System.Windows.Forms.Button();
            this.label38 = new System.Windows.Forms.Label();
            this.txtKyHieuMacDinh = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbLoaiHangHoa.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCachTinhGiaMuaBanBuon.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            this.panel18.SuspendLayout();
            this.panel12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
            this.groupControl3.SuspendLayout();
            this.panel17.SuspendLayout();
            this.panel16.SuspendLayout();
            this.panel10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).BeginInit();
            this.groupControl4.SuspendLayout();
            this.panel19.SuspendLayout();
            this.panel14.SuspendLayout();
            this.panel13.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl5)).BeginInit();
            this.groupControl5.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl6)).BeginInit();
            this.groupControl6.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel15.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPhuongPhapTinhGiaTonKho.Properties)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbConfigTangSoChungTu.Properties)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl7)).BeginInit();
            this.groupControl7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCamOnDong1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl9)).BeginInit();
            this.groupControl9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCamOnDong2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl10)).BeginInit();
            this.groupControl10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumberFormatString.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl12)).BeginInit();
            this.groupControl12.SuspendLayout();
            this.panel20.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(1044, 602);
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(1116, 602);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(1255, 394);
            // 
            // groupControl1
            // 
            this.groupControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.groupControl1.Appearance.ForeColor = System.Drawing.Color.Red;
            this.groupControl1.Appearance.Options.UseBackColor = true;
            this.groupControl1.Appearance.Options.UseForeColor = true;
            this.groupControl1.Controls.Add(this.btnReUpdateAllNhoGia);
            this.groupControl1.Controls.Add(this.cmbLoaiHangHoa);
            this.groupControl1.Controls.Add(this.label31);
            this.groupControl1.Controls.Add(this.cmbCachTinhGiaMuaBanBuon);
            this.groupControl1.Controls.Add(this.label10);
            this.groupControl1.Location = new System.Drawing.Point(12, 12);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(389, 88);
            this.groupControl1.TabIndex = 103;
            this.groupControl1.Text = "Nhớ giá";
            // 
            // btnReUpdateAllNhoGia
            // 
            this.btnReUpdateAllNhoGia.Image = ((System.Drawing.Image)(resources.GetObject("btnReUpdateAllNhoGia.Image")));
            this.btnReUpdateAllNhoGia.Location = new System.Drawing.Point(244, 23);
            this.btnReUpdateAllNhoGia.Name = "btnReUpdateAllNhoGia";
            this.btnReUpdateAllNhoGia.Size = new System.Drawing.Size(127, 21);
            this.btnReUpdateAllNhoGia.TabIndex = 2044;
            this.btnReUpdateAllNhoGia.TabStop = false;
            this.btnReUpdateAllNhoGia.Text = "Cập nhật lại toàn bộ";
            this.btnReUpdateAllNhoGia.ToolTipTitle = "F4";
            this.btnReUpdateAllNhoGia.Click += new System.EventHandler(this.btnReUpdateAllNhoGia_Click);
            // 
            // cmbLoaiHangHoa
            // 
            this.cmbLoaiHangHoa.EditValue = "";
            this.cmbLoaiHangHoa.Location = new System.Drawing.Point(87, 52);
            this.cmbLoaiHangHoa.Name = "cmbLoaiHangHoa";
            this.cmbLoaiHangHoa.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbLoaiHangHoa.Properties.Items.AddRange(new object[] {
            "Sách - Văn phòng phẩm",
            "Rượu"});
            this.cmbLoaiHangHoa.Size = new System.Drawing.Size(284, 20);
            this.cmbLoaiHangHoa.TabIndex = 142;
            this.cmbLoaiHangHoa.EditValueChanged += new System.EventHandler(this.cmbCachTinhGiaMuaBanBuon_EditValueChanged);
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(12, 55);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(74, 13);
            this.label31.TabIndex = 141;
            this.label31.Text = "Loại hàng hóa";
            // 
            // cmbCachTinhGiaMuaBanBuon
            // 
            this.cmbCachTinhGiaMuaBanBuon.EditValue = "";
            this.cmbCachTinhGiaMuaBanBuon.Location = new System.Drawing.Point(87, 25);
            this.cmbCachTinhGiaMuaBanBuon.Name = "cmbCachTinhGiaMuaBanBuon";
            this.cmbCachTinhGiaMuaBanBuon.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbCachTinhGiaMuaBanBuon.Properties.Items.AddRange(new object[] {
            "Lấy trực tiếp từ danh mục",
            "Nhớ chiết khấu theo khách hàng",
            "Nhớ giá theo khách hàng",
            "Nhớ theo chiết khấu mua gần nhất",
            "Không chiết khấu"});
            this.cmbCachTinhGiaMuaBanBuon.Size = new System.Drawing.Size(151, 20);
            this.cmbCachTinhGiaMuaBanBuon.TabIndex = 142;
            this.cmbCachTinhGiaMuaBanBuon.EditValueChanged += new System.EventHandler(this.cmbCachTinhGiaMuaBanBuon_EditValueChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(12, 28);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(69, 13);
            this.label10.TabIndex = 141;
            this.label10.Text = "Cách tính giá";
            // 
            // radioButtonKhongDuocPhepChiTienAm
            // 
            this.radioButtonKhongDuocPhepChiTienAm.AutoSize = true;
            this.radioButtonKhongDuocPhepChiTienAm.Location = new System.Drawing.Point(286, 7);
            this.radioButtonKhongDuocPhepChiTienAm.Name = "radioButtonKhongDuocPhepChiTienAm";
            this.radioButtonKhongDuocPhepChiTienAm.Size = new System.Drawing.Size(55, 17);
            this.radioButtonKhongDuocPhepChiTienAm.TabIndex = 143;
            this.radioButtonKhongDuocPhepChiTienAm.TabStop = true;
            this.radioButtonKhongDuocPhepChiTienAm.Text = "Không";
            this.radioButtonKhongDuocPhepChiTienAm.UseVisualStyleBackColor = true;
            // 
            // radioButtonDuocPhepChiTienAm
            // 
            this.radioButtonDuocPhepChiTienAm.AutoSize = true;
            this.radioButtonDuocPhepChiTienAm.Location = new System.Drawing.Point(229, 7);
            this.radioButtonDuocPhepChiTienAm.Name = "radioButtonDuocPhepChiTienAm";
            this.radioButtonDuocPhepChiTienAm.Size = new System.Drawing.Size(51, 17);
            this.radioButtonDuocPhepChiTienAm.TabIndex = 143;
            this.radioButtonDuocPhepChiTienAm.TabStop = true;
            this.radioButtonDuocPhepChiTienAm.Text = "Được";
            this.radioButtonDuocPhepChiTienAm.UseVisualStyleBackColor = true;
            // 
            // radioButtonKhongDuocPhepXuatHangAm
            // 
            this.radioButtonKhongDuocPhepXuatHangAm.AutoSize = true;
            this.radioButtonKhongDuocPhepXuatHangAm.Location = new System.Drawing.Point(290, 29);
            this.radioButtonKhongDuocPhepXuatHangAm.Name = "radioButtonKhongDuocPhepXuatHangAm";
            this.radioButtonKhongDuocPhepXuatHangAm.Size = new System.Drawing.Size(55, 17);
            this.radioButtonKhongDuocPhepXuatHangAm.TabIndex = 143;
            this.radioButtonKhongDuocPhepXuatHangAm.TabStop = true;
            this.radioButtonKhongDuocPhepXuatHangAm.Text = "Không";
            this.radioButtonKhongDuocPhepXuatHangAm.UseVisualStyleBackColor = true;
            // 
            // radioButtonDuocPhepXuatHangAm
            // 
            this.radioButtonDuocPhepXuatHangAm.AutoSize = true;
            this.radioButtonDuocPhepXuatHangAm.Location = new System.Drawing.Point(233, 29);
            this.radioButtonDuocPhepXuatHangAm.Name = "radioButtonDuocPhepXuatHangAm";
            this.radioButtonDuocPhepXuatHangAm.Size = new System.Drawing.Size(51, 17);
            this.radioButtonDuocPhepXuatHangAm.TabIndex = 143;
            this.radioButtonDuocPhepXuatHangAm.TabStop = true;
            this.radioButtonDuocPhepXuatHangAm.Text = "Được";
            this.radioButtonDuocPhepXuatHangAm.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(114, 13);
            this.label2.TabIndex = 141;
            this.label2.Text = "Được phép chi tiền âm";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 31);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(129, 13);
            this.label1.TabIndex = 141;
            this.label1.Text = "Được phép xuất hàng âm";
            // 
            // groupControl2
            // 
            this.groupControl2.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.groupControl2.Appearance.ForeColor = System.Drawing.Color.Red;
            this.groupControl2.Appearance.Options.UseBackColor = true;
            this.groupControl2.Appearance.Options.UseForeColor = true;
            this.groupControl2.Controls.Add(this.panel18);
            this.groupControl2.Controls.Add(this.label1);
            this.groupControl2.Controls.Add(this.radioButtonDuocPhepXuatHangAm);
            this.groupControl2.Controls.Add(this.radioButtonKhongDuocPhepXuatHangAm);
            this.groupControl2.Controls.Add(this.panel11);
            this.groupControl2.Controls.Add(this.panel12);
            this.groupControl2.Location = new System.Drawing.Point(407, 330);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(373, 121);
            this.groupControl2.TabIndex = 103;
            this.groupControl2.Text = "Quản lý kho - quỹ";
            // 
            // panel18
            // 
            this.panel18.Controls.Add(this.nmrTypeThuChi);
            this.panel18.Controls.Add(this.label29);
            this.panel18.Location = new System.Drawing.Point(4, 78);
            this.panel18.Name = "panel18";
            this.panel18.Size = new System.Drawing.Size(356, 32);
            this.panel18.TabIndex = 157;
            // 
            // nmrTypeThuChi
            // 
            this.nmrTypeThuChi.InputType = CustomControls.NumericTextEdit.NumEditType.Integer;
            this.nmrTypeThuChi.Location = new System.Drawing.Point(267, 7);
            this.nmrTypeThuChi.Name = "nmrTypeThuChi";
            this.nmrTypeThuChi.Size = new System.Drawing.Size(73, 21);
            this.nmrTypeThuChi.TabIndex = 152;
            this.nmrTypeThuChi.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(10, 10);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(115, 13);
            this.label29.TabIndex = 144;
            this.label29.Text = "Type của phiếu thu chi";
            // 
            // panel11
            // 
            this.panel11.Location = new System.Drawing.Point(4, 23);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(356, 27);
            this.panel11.TabIndex = 156;
            // 
            // panel12
            // 
            this.panel12.Controls.Add(this.label2);
            this.panel12.Controls.Add(this.radioButtonDuocPhepChiTienAm);
            this.panel12.Controls.Add(this.radioButtonKhongDuocPhepChiTienAm);
            this.panel12.Location = new System.Drawing.Point(4, 51);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(356, 27);
            this.panel12.TabIndex = 156;
            // 
            // groupControl3
            // 
            this.groupControl3.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.groupControl3.Appearance.ForeColor = System.Drawing.Color.Red;
            this.groupControl3.Appearance.Options.UseBackColor = true;
            this.groupControl3.Appearance.Options.UseForeColor = true;
            this.groupControl3.Controls.Add(this.panel17);
            this.groupControl3.Controls.Add(this.panel16);
            this.groupControl3.Controls.Add(this.panel10);
            this.groupControl3.Location = new System.Drawing.Point(407, 194);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new System.Drawing.Size(373, 130);
            this.groupControl3.TabIndex = 103;
            this.groupControl3.Text = "Cấu hình chung";
            // 
            // panel17
            // 
            this.panel17.Controls.Add(this.label16);
            this.panel17.Controls.Add(this.rdoCoPhanQuyenKho);
            this.panel17.Controls.Add(this.rdoKhongPhanQuyenKho);
            this.panel17.Location = new System.Drawing.Point(5, 85);
            this.panel17.Name = "panel17";
            this.panel17.Size = new System.Drawing.Size(356, 35);
            this.panel17.TabIndex = 158;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(12, 10);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(168, 13);
            this.label16.TabIndex = 144;
            this.label16.Text = "Phân quyền Người dùng theo Kho";
            // 
            // rdoCoPhanQuyenKho
            // 
            this.rdoCoPhanQuyenKho.AutoSize = true;
            this.rdoCoPhanQuyenKho.Location = new System.Drawing.Point(228, 8);
            this.rdoCoPhanQuyenKho.Name = "rdoCoPhanQuyenKho";
            this.rdoCoPhanQuyenKho.Size = new System.Drawing.Size(38, 17);
            this.rdoCoPhanQuyenKho.TabIndex = 146;
            this.rdoCoPhanQuyenKho.TabStop = true;
            this.rdoCoPhanQuyenKho.Text = "Có";
            this.rdoCoPhanQuyenKho.UseVisualStyleBackColor = true;
            // 
            // rdoKhongPhanQuyenKho
            // 
            this.rdoKhongPhanQuyenKho.AutoSize = true;
            this.rdoKhongPhanQuyenKho.Location = new System.Drawing.Point(290, 8);
            this.rdoKhongPhanQuyenKho.Name = "rdoKhongPhanQuyenKho";
            this.rdoKhongPhanQuyenKho.Size = new System.Drawing.Size(55, 17);
            this.rdoKhongPhanQuyenKho.TabIndex = 145;
            this.rdoKhongPhanQuyenKho.TabStop = true;
            this.rdoKhongPhanQuyenKho.Text = "Không";
            this.rdoKhongPhanQuyenKho.UseVisualStyleBackColor = true;
            // 
            // panel16
            // 
            this.panel16.Controls.Add(this.label25);
            this.panel16.Controls.Add(this.rdoDuocPhepHangKemAnh);
            this.panel16.Controls.Add(this.rdoKhongDuocPhepHangKemAnh);
            this.panel16.Location = new System.Drawing.Point(5, 52);
            this.panel16.Name = "panel16";
            this.panel16.Size = new System.Drawing.Size(356, 35);
            this.panel16.TabIndex = 157;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(12, 10);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(113, 13);
            this.label25.TabIndex = 144;
            this.label25.Text = "Hàng hóa có kèm ẢNH";
            // 
            // rdoDuocPhepHangKemAnh
            // 
            this.rdoDuocPhepHangKemAnh.AutoSize = true;
            this.rdoDuocPhepHangKemAnh.Location = new System.Drawing.Point(228, 8);
            this.rdoDuocPhepHangKemAnh.Name = "rdoDuocPhepHangKemAnh";
            this.rdoDuocPhepHangKemAnh.Size = new System.Drawing.Size(38, 17);
            this.rdoDuocPhepHangKemAnh.TabIndex = 146;
            this.rdoDuocPhepHangKemAnh.TabStop = true;
            this.rdoDuocPhepHangKemAnh.Text = "Có";
            this.rdoDuocPhepHangKemAnh.UseVisualStyleBackColor = true;
            // 
            // rdoKhongDuocPhepHangKemAnh
            // 
            this.rdoKhongDuocPhepHangKemAnh.AutoSize = true;
            this.rdoKhongDuocPhepHangKemAnh.Location = new System.Drawing.Point(290, 8);
            this.rdoKhongDuocPhepHangKemAnh.Name = "rdoKhongDuocPhepHangKemAnh";
            this.rdoKhongDuocPhepHangKemAnh.Size = new System.Drawing.Size(55, 17);
            this.rdoKhongDuocPhepHangKemAnh.TabIndex = 145;
            this.rdoKhongDuocPhepHangKemAnh.TabStop = true;
            this.rdoKhongDuocPhepHangKemAnh.Text = "Không";
            this.rdoKhongDuocPhepHangKemAnh.UseVisualStyleBackColor = true;
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.label19);
            this.panel10.Controls.Add(this.rdoDuocMoPhieuTrucTiep);
            this.panel10.Controls.Add(this.rdoKhongDuocMoPhieuTrucTiep);
            this.panel10.Location = new System.Drawing.Point(5, 19);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(356, 35);
            this.panel10.TabIndex = 156;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(12, 10);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(149, 13);
            this.label19.TabIndex = 144;
            this.label19.Text = "Mở phiếu trực tiếp từ báo cáo";
            // 
            // rdoDuocMoPhieuTrucTiep
            // 
            this.rdoDuocMoPhieuTrucTiep.AutoSize = true;
            this.rdoDuocMoPhieuTrucTiep.Location = new System.Drawing.Point(228, 8);
            this.rdoDuocMoPhieuTrucTiep.Name = "rdoDuocMoPhieuTrucTiep";
            this.rdoDuocMoPhieuTrucTiep.Size = new System.Drawing.Size(38, 17);
            this.rdoDuocMoPhieuTrucTiep.TabIndex = 146;
            this.rdoDuocMoPhieuTrucTiep.TabStop = true;
            this.rdoDuocMoPhieuTrucTiep.Text = "Có";
            this.rdoDuocMoPhieuTrucTiep.UseVisualStyleBackColor = true;
            // 
            // rdoKhongDuocMoPhieuTrucTiep
            // 
            this.rdoKhongDuocMoPhieuTrucTiep.AutoSize = true;
            this.rdoKhongDuocMoPhieuTrucTiep.Location = new System.Drawing.Point(290, 8);
            this.rdoKhongDuocMoPhieuTrucTiep.Name = "rdoKhongDuocMoPhieuTrucTiep";
            this.rdoKhongDuocMoPhieuTrucTiep.Size = new System.Drawing.Size(55, 17);
            this.rdoKhongDuocMoPhieuTrucTiep.TabIndex = 145;
            this.rdoKhongDuocMoPhieuTrucTiep.TabStop = true;
            this.rdoKhongDuocMoPhieuTrucTiep.Text = "Không";
            this.rdoKhongDuocMoPhieuTrucTiep.UseVisualStyleBackColor = true;
            // 
            // groupControl4
            // 
            this.groupControl4.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.groupControl4.Appearance.ForeColor = System.Drawing.Color.Red;
            this.groupControl4.Appearance.Options.UseBackColor = true;
            this.groupControl4.Appearance.Options.UseForeColor = true;
            this.groupControl4.Controls.Add(this.panel19);
            this.groupControl4.Controls.Add(this.panel14);
            this.groupControl4.Controls.Add(this.panel13);
            this.groupControl4.Controls.Add(this.panel8);
            this.groupControl4.Controls.Add(this.panel1);
            this.groupControl4.Location = new System.Drawing.Point(12, 106);
            this.groupControl4.Name = "groupControl4";
            this.groupControl4.Size = new System.Drawing.Size(389, 218);
            this.groupControl4.TabIndex = 104;
            this.groupControl4.Text = "Bán lẻ";
            // 
            // panel19
            // 
            this.panel19.Controls.Add(this.label30);
            this.panel19.Controls.Add(this.rdoCoCheckSumBanLe);
            this.panel19.Controls.Add(this.rdoKhongCheckSumBanLe);
            this.panel19.Location = new System.Drawing.Point(0, 166);
            this.panel19.Name = "panel19";
            this.panel19.Size = new System.Drawing.Size(356, 35);
            this.panel19.TabIndex = 150;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(12, 10);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(88, 13);
            this.label30.TabIndex = 144;
            this.label30.Text = "CheckSum bán lẻ";
            // 
            // rdoCoCheckSumBanLe
            // 
            this.rdoCoCheckSumBanLe.AutoSize = true;
            this.rdoCoCheckSumBanLe.Location = new System.Drawing.Point(233, 8);
            this.rdoCoCheckSumBanLe.Name = "rdoCoCheckSumBanLe";
            this.rdoCoCheckSumBanLe.Size = new System.Drawing.Size(38, 17);
            this.rdoCoCheckSumBanLe.TabIndex = 146;
            this.rdoCoCheckSumBanLe.TabStop = true;
            this.rdoCoCheckSumBanLe.Text = "Có";
            this.rdoCoCheckSumBanLe.UseVisualStyleBackColor = true;
            // 
            // rdoKhongCheckSumBanLe
            // 
            this.rdoKhongCheckSumBanLe.AutoSize = true;
            this.rdoKhongCheckSumBanLe.Location = new System.Drawing.Point(290, 8);
            this.rdoKhongCheckSumBanLe.Name = "rdoKhongCheckSumBanLe";
            this.rdoKhongCheckSumBanLe.Size = new System.Drawing.Size(55, 17);
            this.rdoKhongCheckSumBanLe.TabIndex = 145;
            this.rdoKhongCheckSumBanLe.TabStop = true;
            this.rdoKhongCheckSumBanLe.Text = "Không";
            this.rdoKhongCheckSumBanLe.UseVisualStyleBackColor = true;
            // 
            // panel14
            // 
            this.panel14.Controls.Add(this.label21);
            this.panel14.Controls.Add(this.rdoMoXoaHangCanQuetThe);
            this.panel14.Controls.Add(this.rdoKhongMoXoaHangCanQuetThe);
            this.panel14.Location = new System.Drawing.Point(0, 129);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(356, 35);
            this.panel14.TabIndex = 150;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(12, 10);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(116, 13);
            this.label21.TabIndex = 144;
            this.label21.Text = "Xóa hàng cần quét thẻ";
            // 
            // rdoMoXoaHangCanQuetThe
            // 
            this.rdoMoXoaHangCanQuetThe.AutoSize = true;
            this.rdoMoXoaHangCanQuetThe.Location = new System.Drawing.Point(233, 8);
            this.rdoMoXoaHangCanQuetThe.Name = "rdoMoXoaHangCanQuetThe";
            this.rdoMoXoaHangCanQuetThe.Size = new System.Drawing.Size(39, 17);
            this.rdoMoXoaHangCanQuetThe.TabIndex = 146;
            this.rdoMoXoaHangCanQuetThe.TabStop = true;
            this.rdoMoXoaHangCanQuetThe.Text = "Mở";
            this.rdoMoXoaHangCanQuetThe.UseVisualStyleBackColor = true;
            // 
            // rdoKhongMoXoaHangCanQuetThe
            // 
            this.rdoKhongMoXoaHangCanQuetThe.AutoSize = true;
            this.rdoKhongMoXoaHangCanQuetThe.Location = new System.Drawing.Point(290, 8);
            this.rdoKhongMoXoaHangCanQuetThe.Name = "rdoKhongMoXoaHangCanQuetThe";
            this.rdoKhongMoXoaHangCanQuetThe.Size = new System.Drawing.Size(41, 17);
            this.rdoKhongMoXoaHangCanQuetThe.TabIndex = 145;
            this.rdoKhongMoXoaHangCanQuetThe.TabStop = true;
            this.rdoKhongMoXoaHangCanQuetThe.Text = "Tắt";
            this.rdoKhongMoXoaHangCanQuetThe.UseVisualStyleBackColor = true;
            // 
            // panel13
            // 
            this.panel13.Controls.Add(this.label20);
            this.panel13.Controls.Add(this.rdoMoKhuyenMaiHD);
            this.panel13.Controls.Add(this.rdoKhongMoKhuyenMaiHD);
            this.panel13.Location = new System.Drawing.Point(0, 92);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(356, 35);
            this.panel13.TabIndex = 149;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(12, 10);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(154, 13);
            this.label20.TabIndex = 144;
            this.label20.Text = "Khuyến mại theo tổng hóa đơn";
            // 
            // rdoMoKhuyenMaiHD
            // 
            this.rdoMoKhuyenMaiHD.AutoSize = true;
            this.rdoMoKhuyenMaiHD.Location = new System.Drawing.Point(233, 8);
            this.rdoMoKhuyenMaiHD.Name = "rdoMoKhuyenMaiHD";
            this.rdoMoKhuyenMaiHD.Size = new System.Drawing.Size(39, 17);
            this.rdoMoKhuyenMaiHD.TabIndex = 146;
            this.rdoMoKhuyenMaiHD.TabStop = true;
            this.rdoMoKhuyenMaiHD.Text = "Mở";
            this.rdoMoKhuyenMaiHD.UseVisualStyleBackColor = true;
            // 
            // rdoKhongMoKhuyenMaiHD
            // 
            this.rdoKhongMoKhuyenMaiHD.AutoSize = true;
            this.rdoKhongMoKhuyenMaiHD.Location = new System.Drawing.Point(290, 8);
            this.rdoKhongMoKhuyenMaiHD.Name = "rdoKhongMoKhuyenMaiHD";
            this.rdoKhongMoKhuyenMaiHD.Size = new System.Drawing.Size(41, 17);
            this.rdoKhongMoKhuyenMaiHD.TabIndex = 145;
            this.rdoKhongMoKhuyenMaiHD.TabStop = true;
            this.rdoKhongMoKhuyenMaiHD.Text = "Tắt";
            this.rdoKhongMoKhuyenMaiHD.UseVisualStyleBackColor = true;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.label17);
            this.panel8.Controls.Add(this.rdoCheckHoaDonKhongLuu);
            this.panel8.Controls.Add(this.rdoKhongCheckHoaDonKhongLuu);
            this.panel8.Location = new System.Drawing.Point(0, 56);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(356, 35);
            this.panel8.TabIndex = 148;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(12, 10);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(218, 13);
            this.label17.TabIndex = 144;
            this.label17.Text = "Thông báo các hóa đơn thu ngân không lưu ";
            // 
            // rdoCheckHoaDonKhongLuu
            // 
            this.rdoCheckHoaDonKhongLuu.AutoSize = true;
            this.rdoCheckHoaDonKhongLuu.Location = new System.Drawing.Point(233, 8);
            this.rdoCheckHoaDonKhongLuu.Name = "rdoCheckHoaDonKhongLuu";
            this.rdoCheckHoaDonKhongLuu.Size = new System.Drawing.Size(38, 17);
            this.rdoCheckHoaDonKhongLuu.TabIndex = 146;
            this.rdoCheckHoaDonKhongLuu.TabStop = true;
            this.rdoCheckHoaDonKhongLuu.Text = "Có";
            this.rdoCheckHoaDonKhongLuu.UseVisualStyleBackColor = true;
            // 
            // rdoKhongCheckHoaDonKhongLuu
            // 
            this.rdoKhongCheckHoaDonKhongLuu.AutoSize = true;
            this.rdoKhongCheckHoaDonKhongLuu.Location = new System.Drawing.Point(290, 8);
            this.rdoKhongCheckHoaDonKhongLuu.Name = "rdoKhongCheckHoaDonKhongLuu";
            this.rdoKhongCheckHoaDonKhongLuu.Size = new System.Drawing.Size(55, 17);
            this.rdoKhongCheckHoaDonKhongLuu.TabIndex = 145;
            this.rdoKhongCheckHoaDonKhongLuu.TabStop = true;
            this.rdoKhongCheckHoaDonKhongLuu.Text = "Không";
            this.rdoKhongCheckHoaDonKhongLuu.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.radioButtonDuocLuuBanLeKhiTienKhachDuaChuaDu);
            this.panel1.Controls.Add(this.radioButtonKhongDuocLuuBanLeKhiTienKhachDuaChuaDu);
            this.panel1.Location = new System.Drawing.Point(0, 20);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(356, 35);
            this.panel1.TabIndex = 147;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 10);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(210, 13);
            this.label3.TabIndex = 144;
            this.label3.Text = "Được phép lưu khi tiền khách đưa chưa đủ";
            // 
            // radioButtonDuocLuuBanLeKhiTienKhachDuaChuaDu
            // 
            this.radioButtonDuocLuuBanLeKhiTienKhachDuaChuaDu.AutoSize = true;
            this.radioButtonDuocLuuBanLeKhiTienKhachDuaChuaDu.Location = new System.Drawing.Point(233, 8);
            this.radioButtonDuocLuuBanLeKhiTienKhachDuaChuaDu.Name = "radioButtonDuocLuuBanLeKhiTienKhachDuaChuaDu";
            this.radioButtonDuocLuuBanLeKhiTienKhachDuaChuaDu.Size = new System.Drawing.Size(51, 17);
            this.radioButtonDuocLuuBanLeKhiTienKhachDuaChuaDu.TabIndex = 146;
            this.radioButtonDuocLuuBanLeKhiTienKhachDuaChuaDu.TabStop = true;
            this.radioButtonDuocLuuBanLeKhiTienKhachDuaChuaDu.Text = "Được";
            this.radioButtonDuocLuuBanLeKhiTienKhachDuaChuaDu.UseVisualStyleBackColor = true;
            // 
            // radioButtonKhongDuocLuuBanLeKhiTienKhachDuaChuaDu
            // 
            this.radioButtonKhongDuocLuuBanLeKhiTienKhachDuaChuaDu.AutoSize = true;
            this.radioButtonKhongDuocLuuBanLeKhiTienKhachDuaChuaDu.Location = new System.Drawing.Point(290, 8);
            this.radioButtonKhongDuocLuuBanLeKhiTienKhachDuaChuaDu.Name = "radioButtonKhongDuocLuuBanLeKhiTienKhachDuaChuaDu";
            this.radioButtonKhongDuocLuuBanLeKhiTienKhachDuaChuaDu.Size = new System.Drawing.Size(55, 17);
            this.radioButtonKhongDuocLuuBanLeKhiTienKhachDuaChuaDu.TabIndex = 145;
            this.radioButtonKhongDuocLuuBanLeKhiTienKhachDuaChuaDu.TabStop = true;
            this.radioButtonKhongDuocLuuBanLeKhiTienKhachDuaChuaDu.Text = "Không";
            this.radioButtonKhongDuocLuuBanLeKhiTienKhachDuaChuaDu.UseVisualStyleBackColor = true;
            // 
            // groupControl5
            // 
            this.groupControl5.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.groupControl5.Appearance.ForeColor = System.Drawing.Color.Red;
            this.groupControl5.Appearance.Options.UseBackColor = true;
            this.groupControl5.Appearance.Options.UseForeColor = true;
            this.groupControl5.Controls.Add(this.panel7);
            this.groupControl5.Controls.Add(this.panel5);
            this.groupControl5.Controls.Add(this.label4);
            this.groupControl5.Controls.Add(this.panel9);
            this.groupControl5.Controls.Add(this.radioButtonDuocPhepSuaMaHangKhiDaGiaoDich);
            this.groupControl5.Controls.Add(this.radioButtonKhongDuocPhepSuaMaHangKhiDaGiaoDich);
            this.groupControl5.Location = new System.Drawing.Point(407, 12);
            this.groupControl5.Name = "groupControl5";
            this.groupControl5.Size = new System.Drawing.Size(373, 171);
            this.groupControl5.TabIndex = 103;
            this.groupControl5.Text = "Danh mục hàng";
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.label13);
            this.panel7.Controls.Add(this.rdoAllowTaoHangTuBanLe);
            this.panel7.Controls.Add(this.rdoNotAllowTaoHangTuBanLe);
            this.panel7.Location = new System.Drawing.Point(0, 84);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(356, 35);
            this.panel7.TabIndex = 154;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(12, 10);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(174, 13);
            this.label13.TabIndex = 144;
            this.label13.Text = "Được phép tạo danh mục từ bán lẻ";
            // 
            // rdoAllowTaoHangTuBanLe
            // 
            this.rdoAllowTaoHangTuBanLe.AutoSize = true;
            this.rdoAllowTaoHangTuBanLe.Location = new System.Drawing.Point(233, 8);
            this.rdoAllowTaoHangTuBanLe.Name = "rdoAllowTaoHangTuBanLe";
            this.rdoAllowTaoHangTuBanLe.Size = new System.Drawing.Size(51, 17);
            this.rdoAllowTaoHangTuBanLe.TabIndex = 146;
            this.rdoAllowTaoHangTuBanLe.TabStop = true;
            this.rdoAllowTaoHangTuBanLe.Text = "Được";
            this.rdoAllowTaoHangTuBanLe.UseVisualStyleBackColor = true;
            // 
            // rdoNotAllowTaoHangTuBanLe
            // 
            this.rdoNotAllowTaoHangTuBanLe.AutoSize = true;
            this.rdoNotAllowTaoHangTuBanLe.Location = new System.Drawing.Point(290, 8);
            this.rdoNotAllowTaoHangTuBanLe.Name = "rdoNotAllowTaoHangTuBanLe";
            this.rdoNotAllowTaoHangTuBanLe.Size = new System.Drawing.Size(55, 17);
            this.rdoNotAllowTaoHangTuBanLe.TabIndex = 145;
            this.rdoNotAllowTaoHangTuBanLe.TabStop = true;
            this.rdoNotAllowTaoHangTuBanLe.Text = "Không";
            this.rdoNotAllowTaoHangTuBanLe.UseVisualStyleBackColor = true;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.label11);
            this.panel5.Controls.Add(this.rdoDuocSuaDanhMuc);
            this.panel5.Controls.Add(this.rdoKhongDuocSuaDanhMuc);
            this.panel5.Location = new System.Drawing.Point(0, 48);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(356, 35);
            this.panel5.TabIndex = 153;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(12, 10);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(130, 13);
            this.label11.TabIndex = 144;
            this.label11.Text = "Được phép sửa danh mục";
            // 
            // rdoDuocSuaDanhMuc
            // 
            this.rdoDuocSuaDanhMuc.AutoSize = true;
            this.rdoDuocSuaDanhMuc.Location = new System.Drawing.Point(233, 8);
            this.rdoDuocSuaDanhMuc.Name = "rdoDuocSuaDanhMuc";
            this.rdoDuocSuaDanhMuc.Size = new System.Drawing.Size(51, 17);
            this.rdoDuocSuaDanhMuc.TabIndex = 146;
            this.rdoDuocSuaDanhMuc.TabStop = true;
            this.rdoDuocSuaDanhMuc.Text = "Được";
            this.rdoDuocSuaDanhMuc.UseVisualStyleBackColor = true;
            // 
            // rdoKhongDuocSuaDanhMuc
            // 
            this.rdoKhongDuocSuaDanhMuc.AutoSize = true;
            this.rdoKhongDuocSuaDanhMuc.Location = new System.Drawing.Point(290, 8);
            this.rdoKhongDuocSuaDanhMuc.Name = "rdoKhongDuocSuaDanhMuc";
            this.rdoKhongDuocSuaDanhMuc.Size = new System.Drawing.Size(55, 17);
            this.rdoKhongDuocSuaDanhMuc.TabIndex = 145;
            this.rdoKhongDuocSuaDanhMuc.TabStop = true;
            this.rdoKhongDuocSuaDanhMuc.Text = "Không";
            this.rdoKhongDuocSuaDanhMuc.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 31);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(201, 13);
            this.label4.TabIndex = 141;
            this.label4.Text = "Được phép sửa mã khi hàng đã giao dịch";
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.label18);
            this.panel9.Controls.Add(this.rdoCheckMaTheoNCC);
            this.panel9.Controls.Add(this.rdoKhongCheckMaTheoNCC);
            this.panel9.Location = new System.Drawing.Point(0, 123);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(356, 35);
            this.panel9.TabIndex = 155;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(12, 10);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(186, 13);
            this.label18.TabIndex = 144;
            this.label18.Text = "Kiểm tra hàng hóa theo nhà cung cấp";
            // 
            // rdoCheckMaTheoNCC
            // 
            this.rdoCheckMaTheoNCC.AutoSize = true;
            this.rdoCheckMaTheoNCC.Location = new System.Drawing.Point(233, 8);
            this.rdoCheckMaTheoNCC.Name = "rdoCheckMaTheoNCC";
            this.rdoCheckMaTheoNCC.Size = new System.Drawing.Size(38, 17);
            this.rdoCheckMaTheoNCC.TabIndex = 146;
            this.rdoCheckMaTheoNCC.TabStop = true;
            this.rdoCheckMaTheoNCC.Text = "Có";
            this.rdoCheckMaTheoNCC.UseVisualStyleBackColor = true;
            // 
            // rdoKhongCheckMaTheoNCC
            // 
            this.rdoKhongCheckMaTheoNCC.AutoSize = true;
            this.rdoKhongCheckMaTheoNCC.Location = new System.Drawing.Point(290, 8);
            this.rdoKhongCheckMaTheoNCC.Name = "rdoKhongCheckMaTheoNCC";
            this.rdoKhongCheckMaTheoNCC.Size = new System.Drawing.Size(55, 17);
            this.rdoKhongCheckMaTheoNCC.TabIndex = 145;
            this.rdoKhongCheckMaTheoNCC.TabStop = true;
            this.rdoKhongCheckMaTheoNCC.Text = "Không";
            this.rdoKhongCheckMaTheoNCC.UseVisualStyleBackColor = true;
            // 
            // radioButtonDuocPhepSuaMaHangKhiDaGiaoDich
            // 
            this.radioButtonDuocPhepSuaMaHangKhiDaGiaoDich.AutoSize = true;
            this.radioButtonDuocPhepSuaMaHangKhiDaGiaoDich.Location = new System.Drawing.Point(233, 29);
            this.radioButtonDuocPhepSuaMaHangKhiDaGiaoDich.Name = "radioButtonDuocPhepSuaMaHangKhiDaGiaoDich";
            this.radioButtonDuocPhepSuaMaHangKhiDaGiaoDich.Size = new System.Drawing.Size(51, 17);
            this.radioButtonDuocPhepSuaMaHangKhiDaGiaoDich.TabIndex = 143;
            this.radioButtonDuocPhepSuaMaHangKhiDaGiaoDich.TabStop = true;
            this.radioButtonDuocPhepSuaMaHangKhiDaGiaoDich.Text = "Được";
            this.radioButtonDuocPhepSuaMaHangKhiDaGiaoDich.UseVisualStyleBackColor = true;
            // 
            // radioButtonKhongDuocPhepSuaMaHangKhiDaGiaoDich
            // 
            this.radioButtonKhongDuocPhepSuaMaHangKhiDaGiaoDich.AutoSize = true;
            this.radioButtonKhongDuocPhepSuaMaHangKhiDaGiaoDich.Location = new System.Drawing.Point(290, 29);
            this.radioButtonKhongDuocPhepSuaMaHangKhiDaGiaoDich.Name = "radioButtonKhongDuocPhepSuaMaHangKhiDaGiaoDich";
            this.radioButtonKhongDuocPhepSuaMaHangKhiDaGiaoDich.Size = new System.Drawing.Size(55, 17);
            this.radioButtonKhongDuocPhepSuaMaHangKhiDaGiaoDich.TabIndex = 143;
            this.radioButtonKhongDuocPhepSuaMaHangKhiDaGiaoDich.TabStop = true;
            this.radioButtonKhongDuocPhepSuaMaHangKhiDaGiaoDich.Text = "Không";
            this.radioButtonKhongDuocPhepSuaMaHangKhiDaGiaoDich.UseVisualStyleBackColor = true;
            // 
            // groupControl6
            // 
            this.groupControl6.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.groupControl6.Appearance.ForeColor = System.Drawing.Color.Red;
            this.groupControl6.Appearance.Options.UseBackColor = true;
            this.groupControl6.Appearance.Options.UseForeColor = true;
            this.groupControl6.Controls.Add(this.panel6);
            this.groupControl6.Controls.Add(this.panel4);
            this.groupControl6.Controls.Add(this.panel15);
            this.groupControl6.Controls.Add(this.panel3);
            this.groupControl6.Controls.Add(this.panel2);
            this.groupControl6.Controls.Add(this.label6);
            this.groupControl6.Controls.Add(this.radioButtonDuocSuaNgayHoaDon);
            this.groupControl6.Controls.Add(this.radioButtonKhongDuocSuaNgayHoaDon);
            this.groupControl6.Location = new System.Drawing.Point(12, 330);
            this.groupControl6.Name = "groupControl6";
            this.groupControl6.Size = new System.Drawing.Size(389, 293);
            this.groupControl6.TabIndex = 105;
            this.groupControl6.Text = "Chứng từ";
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.label12);
            this.panel6.Controls.Add(this.rdoChoPhepSuaHĐTienMat);
            this.panel6.Controls.Add(this.rdoKhongChoPhepSuaHĐTienMat);
            this.panel6.Location = new System.Drawing.Point(0, 215);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(356, 35);
            this.panel6.TabIndex = 153;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(12, 10);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(199, 13);
            this.label12.TabIndex = 144;
            this.label12.Text = "Được phép sửa HĐ thanh toán Tiền Mặt";
            // 
            // rdoChoPhepSuaHĐTienMat
            // 
            this.rdoChoPhepSuaHĐTienMat.AutoSize = true;
            this.rdoChoPhepSuaHĐTienMat.Location = new System.Drawing.Point(233, 8);
            this.rdoChoPhepSuaHĐTienMat.Name = "rdoChoPhepSuaHĐTienMat";
            this.rdoChoPhepSuaHĐTienMat.Size = new System.Drawing.Size(38, 17);
            this.rdoChoPhepSuaHĐTienMat.TabIndex = 146;
            this.rdoChoPhepSuaHĐTienMat.TabStop = true;
            this.rdoChoPhepSuaHĐTienMat.Text = "Có";
            this.rdoChoPhepSuaHĐTienMat.UseVisualStyleBackColor = true;
            // 
            // rdoKhongChoPhepSuaHĐTienMat
            // 
            this.rdoKhongChoPhepSuaHĐTienMat.AutoSize = true;
            this.rdoKhongChoPhepSuaHĐTienMat.Location = new System.Drawing.Point(290, 8);
            this.rdoKhongChoPhepSuaHĐTienMat.Name = "rdoKhongChoPhepSuaHĐTienMat";
            this.rdoKhongChoPhepSuaHĐTienMat.Size = new System.Drawing.Size(55, 17);
            this.rdoKhongChoPhepSuaHĐTienMat.TabIndex = 145;
            this.rdoKhongChoPhepSuaHĐTienMat.TabStop = true;
            this.rdoKhongChoPhepSuaHĐTienMat.Text = "Không";
            this.rdoKhongChoPhepSuaHĐTienMat.UseVisualStyleBackColor = true;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.label8);
            this.panel4.Controls.Add(this.rdoAllowSearchWithNumber);
            this.panel4.Controls.Add(this.rdoNotAllowSearchWithNumber);
            this.panel4.Location = new System.Drawing.Point(0, 148);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(356, 35);
            this.panel4.TabIndex = 152;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 10);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(217, 13);
            this.label8.TabIndex = 144;
            this.label8.Text = "Cho phép SearchWithNumber (cmbMaHang)";
            // 
            // rdoAllowSearchWithNumber
            // 
            this.rdoAllowSearchWithNumber.AutoSize = true;
            this.rdoAllowSearchWithNumber.Location = new System.Drawing.Point(233, 8);
            this.rdoAllowSearchWithNumber.Name = "rdoAllowSearchWithNumber";
            this.rdoAllowSearchWithNumber.Size = new System.Drawing.Size(38, 17);
            this.rdoAllowSearchWithNumber.TabIndex = 146;
            this.rdoAllowSearchWithNumber.TabStop = true;
            this.rdoAllowSearchWithNumber.Text = "Có";
            this.rdoAllowSearchWithNumber.UseVisualStyleBackColor = true;
            // 
            // rdoNotAllowSearchWithNumber
            // 
            this.rdoNotAllowSearchWithNumber.AutoSize = true;
            this.rdoNotAllowSearchWithNumber.Location = new System.Drawing.Point(290, 8);
            this.rdoNotAllowSearchWithNumber.Name = "rdoNotAllowSearchWithNumber";
            this.rdoNotAllowSearchWithNumber.Size = new System.Drawing.Size(55, 17);
            this.rdoNotAllowSearchWithNumber.TabIndex = 145;
            this.rdoNotAllowSearchWithNumber.TabStop = true;
            this.rdoNotAllowSearchWithNumber.Text = "Không";
            this.rdoNotAllowSearchWithNumber.UseVisualStyleBackColor = true;
            // 
            // panel15
            // 
            this.panel15.Controls.Add(this.cmbPhuongPhapTinhGiaTonKho);
            this.panel15.Controls.Add(this.label24);
            this.panel15.Location = new System.Drawing.Point(0, 250);
            this.panel15.Name = "panel15";
            this.panel15.Size = new System.Drawing.Size(356, 35);
            this.panel15.TabIndex = 151;
            // 
            // cmbPhuongPhapTinhGiaTonKho
            // 
            this.cmbPhuongPhapTinhGiaTonKho.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbPhuongPhapTinhGiaTonKho.Location = new System.Drawing.Point(136, 6);
            this.cmbPhuongPhapTinhGiaTonKho.Name = "cmbPhuongPhapTinhGiaTonKho";
            this.cmbPhuongPhapTinhGiaTonKho.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbPhuongPhapTinhGiaTonKho.Properties.Items.AddRange(new object[] {
            "Bình quân cuối kì - theo giá nhập",
            "Bình quân cuối kì - theo giá mua",
            "Bình quân cuối kì - theo giá mua + PNK (trừ Chuyển kho)",
            "Nhập trước xuất trước (FIFO)"});
            this.cmbPhuongPhapTinhGiaTonKho.Size = new System.Drawing.Size(209, 20);
            this.cmbPhuongPhapTinhGiaTonKho.TabIndex = 151;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(12, 9);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(118, 13);
            this.label24.TabIndex = 150;
            this.label24.Text = "P.pháp tính giá tồn kho";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.cmbConfigTangSoChungTu);
            this.panel3.Controls.Add(this.label7);
            this.panel3.Location = new System.Drawing.Point(0, 183);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(356, 35);
            this.panel3.TabIndex = 151;
            // 
            // cmbConfigTangSoChungTu
            // 
            this.cmbConfigTangSoChungTu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbConfigTangSoChungTu.Location = new System.Drawing.Point(110, 6);
            this.cmbConfigTangSoChungTu.Name = "cmbConfigTangSoChungTu";
            this.cmbConfigTangSoChungTu.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbConfigTangSoChungTu.Properties.Items.AddRange(new object[] {
            "Fix trước trong code",
            "Tăng theo từng số máy",
            "Tăng theo toàn bộ hệ thống không kèm số máy",
            "Tăng theo toàn bộ hệ thống có kèm số máy"});
            this.cmbConfigTangSoChungTu.Size = new System.Drawing.Size(235, 20);
            this.cmbConfigTangSoChungTu.TabIndex = 151;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 9);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(92, 13);
            this.label7.TabIndex = 150;
            this.label7.Text = "Tăng số chứng từ";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label15);
            this.panel2.Controls.Add(this.nmrNgayKhoaHoaDon);
            this.panel2.Controls.Add(this.label14);
            this.panel2.Controls.Add(this.label23);
            this.panel2.Controls.Add(this.nmrSuaChungTuKeToanTrongVong);
            this.panel2.Controls.Add(this.label9);
            this.panel2.Controls.Add(this.label22);
            this.panel2.Controls.Add(this.numericTexBoxSuaHoaDonTrongVong);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Location = new System.Drawing.Point(0, 49);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(379, 93);
            this.panel2.TabIndex = 150;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(312, 65);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(62, 13);
            this.label15.TabIndex = 155;
            this.label15.Text = "hàng tháng";
            // 
            // nmrNgayKhoaHoaDon
            // 
            this.nmrNgayKhoaHoaDon.InputType = CustomControls.NumericTextEdit.NumEditType.Integer;
            this.nmrNgayKhoaHoaDon.Location = new System.Drawing.Point(270, 61);
            this.nmrNgayKhoaHoaDon.Name = "nmrNgayKhoaHoaDon";
            this.nmrNgayKhoaHoaDon.Size = new System.Drawing.Size(36, 21);
            this.nmrNgayKhoaHoaDon.TabIndex = 154;
            this.nmrNgayKhoaHoaDon.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(12, 65);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(258, 13);
            this.label14.TabIndex = 153;
            this.label14.Text = "Khóa sửa HĐ tạo từ cuối tháng trước trở về từ ngày";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(340, 34);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(31, 13);
            this.label23.TabIndex = 152;
            this.label23.Text = "ngày";
            // 
            // nmrSuaChungTuKeToanTrongVong
            // 
            this.nmrSuaChungTuKeToanTrongVong.InputType = CustomControls.NumericTextEdit.NumEditType.Integer;
            this.nmrSuaChungTuKeToanTrongVong.Location = new System.Drawing.Point(261, 30);
            this.nmrSuaChungTuKeToanTrongVong.Name = "nmrSuaChungTuKeToanTrongVong";
            this.nmrSuaChungTuKeToanTrongVong.Size = new System.Drawing.Size(73, 21);
            this.nmrSuaChungTuKeToanTrongVong.TabIndex = 151;
            this.nmrSuaChungTuKeToanTrongVong.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(340, 10);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(31, 13);
            this.label9.TabIndex = 152;
            this.label9.Text = "ngày";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(12, 33);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(211, 13);
            this.label22.TabIndex = 150;
            this.label22.Text = "Được sửa lại Chứng từ kế toán trong vòng";
            // 
            // numericTexBoxSuaHoaDonTrongVong
            // 
            this.numericTexBoxSuaHoaDonTrongVong.InputType = CustomControls.NumericTextEdit.NumEditType.Integer;
            this.numericTexBoxSuaHoaDonTrongVong.Location = new System.Drawing.Point(261, 6);
            this.numericTexBoxSuaHoaDonTrongVong.Name = "numericTexBoxSuaHoaDonTrongVong";
            this.numericTexBoxSuaHoaDonTrongVong.Size = new System.Drawing.Size(73, 21);
            this.numericTexBoxSuaHoaDonTrongVong.TabIndex = 151;
            this.numericTexBoxSuaHoaDonTrongVong.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 9);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(245, 13);
            this.label5.TabIndex = 150;
            this.label5.Text = "Được sửa lại Hóa đơn nhập xuất hàng trong vòng";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 30);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(207, 13);
            this.label6.TabIndex = 141;
            this.label6.Text = "Được phép sửa ngày hóa đơn - chứng từ ";
            // 
            // radioButtonDuocSuaNgayHoaDon
            // 
            this.radioButtonDuocSuaNgayHoaDon.AutoSize = true;
            this.radioButtonDuocSuaNgayHoaDon.Location = new System.Drawing.Point(233, 29);
            this.radioButtonDuocSuaNgayHoaDon.Name = "radioButtonDuocSuaNgayHoaDon";
            this.radioButtonDuocSuaNgayHoaDon.Size = new System.Drawing.Size(51, 17);
            this.radioButtonDuocSuaNgayHoaDon.TabIndex = 143;
            this.radioButtonDuocSuaNgayHoaDon.TabStop = true;
            this.radioButtonDuocSuaNgayHoaDon.Text = "Được";
            this.radioButtonDuocSuaNgayHoaDon.UseVisualStyleBackColor = true;
            // 
            // radioButtonKhongDuocSuaNgayHoaDon
            // 
            this.radioButtonKhongDuocSuaNgayHoaDon.AutoSize = true;
            this.radioButtonKhongDuocSuaNgayHoaDon.Location = new System.Drawing.Point(290, 29);
            this.radioButtonKhongDuocSuaNgayHoaDon.Name = "radioButtonKhongDuocSuaNgayHoaDon";
            this.radioButtonKhongDuocSuaNgayHoaDon.Size = new System.Drawing.Size(55, 17);
            this.radioButtonKhongDuocSuaNgayHoaDon.TabIndex = 143;
            this.radioButtonKhongDuocSuaNgayHoaDon.TabStop = true;
            this.radioButtonKhongDuocSuaNgayHoaDon.Text = "Không";
            this.radioButtonKhongDuocSuaNgayHoaDon.UseVisualStyleBackColor = true;
            // 
            // txtLinkAutoUpdate
            // 
            this.txtLinkAutoUpdate.Location = new System.Drawing.Point(5, 25);
            this.txtLinkAutoUpdate.Multiline = true;
            this.txtLinkAutoUpdate.Name = "txtLinkAutoUpdate";
            this.txtLinkAutoUpdate.Size = new System.Drawing.Size(386, 24);
            this.txtLinkAutoUpdate.TabIndex = 106;
            // 
            // groupControl7
            // 
            this.groupControl7.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.groupControl7.Appearance.ForeColor = System.Drawing.Color.Red;
            this.groupControl7.Appearance.Options.UseBackColor = true;
            this.groupControl7.Appearance.Options.UseForeColor = true;
            this.groupControl7.Controls.Add(this.txtLinkAutoUpdate);
            this.groupControl7.Location = new System.Drawing.Point(786, 170);
            this.groupControl7.Name = "groupControl7";
            this.groupControl7.Size = new System.Drawing.Size(396, 59);
            this.groupControl7.TabIndex = 103;
            this.groupControl7.Text = "Đường link tự động cập nhật - danh cho nhà phát triển";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(5, 27);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(79, 13);
            this.label26.TabIndex = 2066;
            this.label26.Text = "Cảm ơn dòng 1";
            // 
            // txtCamOnDong1
            // 
            this.txtCamOnDong1.EnterMoveNextControl = true;
            this.txtCamOnDong1.Location = new System.Drawing.Point(82, 24);
            this.txtCamOnDong1.Name = "txtCamOnDong1";
            this.txtCamOnDong1.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCamOnDong1.Size = new System.Drawing.Size(309, 20);
            this.txtCamOnDong1.TabIndex = 2065;
            // 
            // groupControl9
            // 
            this.groupControl9.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.groupControl9.Appearance.ForeColor = System.Drawing.Color.Red;
            this.groupControl9.Appearance.Options.UseBackColor = true;
            this.groupControl9.Appearance.Options.UseForeColor = true;
            this.groupControl9.Controls.Add(this.txtCamOnDong2);
            this.groupControl9.Controls.Add(this.label27);
            this.groupControl9.Controls.Add(this.txtCamOnDong1);
            this.groupControl9.Controls.Add(this.label26);
            this.groupControl9.Location = new System.Drawing.Point(786, 12);
            this.groupControl9.Name = "groupControl9";
            this.groupControl9.Size = new System.Drawing.Size(396, 78);
            this.groupControl9.TabIndex = 2067;
            this.groupControl9.Text = "Hiện lời cảm ơn sau hóa đơn bán buôn";
            // 
            // txtCamOnDong2
            // 
            this.txtCamOnDong2.EnterMoveNextControl = true;
            this.txtCamOnDong2.Location = new System.Drawing.Point(82, 50);
            this.txtCamOnDong2.Name = "txtCamOnDong2";
            this.txtCamOnDong2.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCamOnDong2.Size = new System.Drawing.Size(309, 20);
            this.txtCamOnDong2.TabIndex = 2065;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(5, 53);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(79, 13);
            this.label27.TabIndex = 2066;
            this.label27.Text = "Cảm ơn dòng 2";
            // 
            // groupControl10
            // 
            this.groupControl10.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.groupControl10.Appearance.ForeColor = System.Drawing.Color.Red;
            this.groupControl10.Appearance.Options.UseBackColor = true;
            this.groupControl10.Appearance.Options.UseForeColor = true;
            this.groupControl10.Controls.Add(this.txtNumberFormatString);
            this.groupControl10.Controls.Add(this.label28);
            this.groupControl10.Location = new System.Drawing.Point(786, 96);
            this.groupControl10.Name = "groupControl10";
            this.groupControl10.Size = new System.Drawing.Size(396, 54);
            this.groupControl10.TabIndex = 2067;
            this.groupControl10.Text = "Định dạng cho số";
            // 
            // txtNumberFormatString
            // 
            this.txtNumberFormatString.EnterMoveNextControl = true;
            this.txtNumberFormatString.Location = new System.Drawing.Point(120, 24);
            this.txtNumberFormatString.Name = "txtNumberFormatString";
            this.txtNumberFormatString.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtNumberFormatString.Size = new System.Drawing.Size(271, 20);
            this.txtNumberFormatString.TabIndex = 2065;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(5, 27);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(109, 13);
            this.label28.TabIndex = 2066;
            this.label28.Text = "Number FormatString";
            // 
            // groupControl12
            // 
            this.groupControl12.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.groupControl12.Appearance.ForeColor = System.Drawing.Color.Red;
            this.groupControl12.Appearance.Options.UseBackColor = true;
            this.groupControl12.Appearance.Options.UseForeColor = true;
            this.groupControl12.Controls.Add(this.label38);
            this.groupControl12.Controls.Add(this.panel20);
            this.groupControl12.Controls.Add(this.txtKyHieuMacDinh);
            this.groupControl12.Controls.Add(this.label36);
            this.groupControl12.Controls.Add(this.label35);
            this.groupControl12.Controls.Add(this.txtConnectionStringDmInvoice);
            this.groupControl12.Controls.Add(this.label34);
            this.groupControl12.Controls.Add(this.txtLinkAPIInvoice);
            this.groupControl12.Controls.Add(this.label32);
            this.groupControl12.Controls.Add(this.label33);
            this.groupControl12.Controls.Add(this.txtPasswordInvoice);
            this.groupControl12.Controls.Add(this.txtUserNameInvoice);
            this.groupControl12.Location = new System.Drawing.Point(786, 237);
            this.groupControl12.Name = "groupControl12";
            this.groupControl12.Size = new System.Drawing.Size(396, 214);
            this.groupControl12.TabIndex = 103;
            this.groupControl12.Text = "Kết nối thuế online";
            // 
            // rdoDuocNhieuLoaiThue
            // 
            this.rdoDuocNhieuLoaiThue.AutoSize = true;
            this.rdoDuocNhieuLoaiThue.Location = new System.Drawing.Point(236, 5);
            this.rdoDuocNhieuLoaiThue.Name = "rdoDuocNhieuLoaiThue";
            this.rdoDuocNhieuLoaiThue.Size = new System.Drawing.Size(51, 17);
            this.rdoDuocNhieuLoaiThue.TabIndex = 159;
            this.rdoDuocNhieuLoaiThue.TabStop = true;
            this.rdoDuocNhieuLoaiThue.Text = "Được";
            this.rdoDuocNhieuLoaiThue.UseVisualStyleBackColor = true;
            // 
            // rdoKhongDuocNhieuLoaiThue
            // 
            this.rdoKhongDuocNhieuLoaiThue.AutoSize = true;
            this.rdoKhongDuocNhieuLoaiThue.Location = new System.Drawing.Point(293, 5);
            this.rdoKhongDuocNhieuLoaiThue.Name = "rdoKhongDuocNhieuLoaiThue";
            this.rdoKhongDuocNhieuLoaiThue.Size = new System.Drawing.Size(55, 17);
            this.rdoKhongDuocNhieuLoaiThue.TabIndex = 158;
            this.rdoKhongDuocNhieuLoaiThue.TabStop = true;
            this.rdoKhongDuocNhieuLoaiThue.Text = "Không";
            this.rdoKhongDuocNhieuLoaiThue.UseVisualStyleBackColor = true;
            // 
            // panel20
            // 
            this.panel20.Controls.Add(this.rdoDuocNhieuLoaiThue);
            this.panel20.Controls.Add(this.label37);
            this.panel20.Controls.Add(this.rdoKhongDuocNhieuLoaiThue);
            this.panel20.Location = new System.Drawing.Point(5, 137);
            this.panel20.Name = "panel20";
            this.panel20.Size = new System.Drawing.Size(386, 27);
            this.panel20.TabIndex = 160;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(7, 8);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(207, 13);
            this.label37.TabIndex = 157;
            this.label37.Text = "Được phép nhiều loại thuế trên 1 hóa đơn";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(8, 188);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(95, 13);
            this.label36.TabIndex = 151;
            this.label36.Text = "đồng bộ danh mục";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(12, 171);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(89, 13);
            this.label35.TabIndex = 150;
            this.label35.Text = "ConnectionString";
            // 
            // txtConnectionStringDmInvoice
            // 
            this.txtConnectionStringDmInvoice.Location = new System.Drawing.Point(107, 170);
            this.txtConnectionStringDmInvoice.Multiline = true;
            this.txtConnectionStringDmInvoice.Name = "txtConnectionStringDmInvoice";
            this.txtConnectionStringDmInvoice.Size = new System.Drawing.Size(284, 35);
            this.txtConnectionStringDmInvoice.TabIndex = 149;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(12, 85);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(45, 13);
            this.label34.TabIndex = 148;
            this.label34.Text = "Link API";
            // 
            // txtLinkAPIInvoice
            // 
            this.txtLinkAPIInvoice.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtLinkAPIInvoice.Location = new System.Drawing.Point(107, 81);
            this.txtLinkAPIInvoice.Name = "txtLinkAPIInvoice";
            this.txtLinkAPIInvoice.Size = new System.Drawing.Size(284, 21);
            this.txtLinkAPIInvoice.TabIndex = 147;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(12, 57);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(51, 13);
            this.label32.TabIndex = 145;
            this.label32.Text = "Mật khẩu";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(12, 31);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(53, 13);
            this.label33.TabIndex = 146;
            this.label33.Text = "Tài khoản";
            // 
            // txtPasswordInvoice
            // 
            this.txtPasswordInvoice.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtPasswordInvoice.Location = new System.Drawing.Point(107, 54);
            this.txtPasswordInvoice.Name = "txtPasswordInvoice";
            this.txtPasswordInvoice.PasswordChar = '●';
            this.txtPasswordInvoice.Size = new System.Drawing.Size(168, 21);
            this.txtPasswordInvoice.TabIndex = 110;
            // 
            // txtUserNameInvoice
            // 
            this.txtUserNameInvoice.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtUserNameInvoice.Location = new System.Drawing.Point(107, 27);
            this.txtUserNameInvoice.Name = "txtUserNameInvoice";
            this.txtUserNameInvoice.Size = new System.Drawing.Size(168, 21);
            this.txtUserNameInvoice.TabIndex = 109;
            // 
            // btnShowConnString
            // 
            this.btnShowConnString.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnShowConnString.Location = new System.Drawing.Point(876, 602);
            this.btnShowConnString.Name = "btnShowConnString";
            this.btnShowConnString.Size = new System.Drawing.Size(162, 23);
            this.btnShowConnString.TabIndex = 2068;
            this.btnShowConnString.Text = "Show ConnectionString";
            this.btnShowConnString.UseVisualStyleBackColor = true;
            this.btnShowConnString.Click += new System.EventHandler(this.btnShowConnString_Click);
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(12, 111);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(87, 13);
            this.label38.TabIndex = 2070;
            this.label38.Text = "Ký hiệu mặc định";
            // 
            // txtKyHieuMacDinh
            // 
            this.txtKyHieuMacDinh.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtKyHieuMacDinh.Location = new System.Drawing.Point(107, 108);
            this.txtKyHieuMacDinh.Name = "txtKyHieuMacDinh";
            this.txtKyHieuMacDinh.Size = new System.Drawing.Size(168, 21);
            this.txtKyHieuMacDinh.TabIndex = 2069;
            // 
            // FrmGeneralSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1194, 637);
            this.Controls.Add(this.btnShowConnString);
            this.Controls.Add(this.groupControl10);
            this.Controls.Add(this.groupControl9);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.groupControl5);
            this.Controls.Add(this.groupControl4);
            this.Controls.Add(this.groupControl3);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.groupControl6);
            this.Controls.Add(this.groupControl7);
            this.Controls.Add(this.groupControl12);
            this.Name = "FrmGeneralSettings";
            this.Text = "Cấu hình ";
            this.Load += new System.EventHandler(this.FrmGeneralSettings_Load);
            this.Controls.SetChildIndex(this.groupControl12, 0);
            this.Controls.SetChildIndex(this.groupControl7, 0);
            this.Controls.SetChildIndex(this.groupControl6, 0);
            this.Controls.SetChildIndex(this.groupControl2, 0);
            this.Controls.SetChildIndex(this.groupControl3, 0);
            this.Controls.SetChildIndex(this.groupControl4, 0);
            this.Controls.SetChildIndex(this.groupControl5, 0);
            this.Controls.SetChildIndex(this.groupControl1, 0);
            this.Controls.SetChildIndex(this.groupControl9, 0);
            this.Controls.SetChildIndex(this.groupControl10, 0);
            this.Controls.SetChildIndex(this.btnShowConnString, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbLoaiHangHoa.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCachTinhGiaMuaBanBuon.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            this.panel18.ResumeLayout(false);
            this.panel18.PerformLayout();
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
            this.groupControl3.ResumeLayout(false);
            this.panel17.ResumeLayout(false);
            this.panel17.PerformLayout();
            this.panel16.ResumeLayout(false);
            this.panel16.PerformLayout();
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).EndInit();
            this.groupControl4.ResumeLayout(false);
            this.panel19.ResumeLayout(false);
            this.panel19.PerformLayout();
            this.panel14.ResumeLayout(false);
            this.panel14.PerformLayout();
            this.panel13.ResumeLayout(false);
            this.panel13.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl5)).EndInit();
            this.groupControl5.ResumeLayout(false);
            this.groupControl5.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl6)).EndInit();
            this.groupControl6.ResumeLayout(false);
            this.groupControl6.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel15.ResumeLayout(false);
            this.panel15.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPhuongPhapTinhGiaTonKho.Properties)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbConfigTangSoChungTu.Properties)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl7)).EndInit();
            this.groupControl7.ResumeLayout(false);
            this.groupControl7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCamOnDong1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl9)).EndInit();
            this.groupControl9.ResumeLayout(false);
            this.groupControl9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCamOnDong2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl10)).EndInit();
            this.groupControl10.ResumeLayout(false);
            this.groupControl10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumberFormatString.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl12)).EndInit();
            this.groupControl12.ResumeLayout(false);
            this.groupControl12.PerformLayout();
            this.panel20.ResumeLayout(false);
            this.panel20.PerformLayout();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.ComboBoxEdit cmbCachTinhGiaMuaBanBuon;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.RadioButton radioButtonKhongDuocPhepXuatHangAm;
        private System.Windows.Forms.RadioButton radioButtonDuocPhepXuatHangAm;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton radioButtonKhongDuocPhepChiTienAm;
        private System.Windows.Forms.RadioButton radioButtonDuocPhepChiTienAm;
        private System.Windows.Forms.Label label2;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private DevExpress.XtraEditors.GroupControl groupControl4;
        private DevExpress.XtraEditors.GroupControl groupControl5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.RadioButton radioButtonDuocPhepSuaMaHangKhiDaGiaoDich;
        private System.Windows.Forms.RadioButton radioButtonKhongDuocPhepSuaMaHangKhiDaGiaoDich;
        private DevExpress.XtraEditors.GroupControl groupControl6;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.RadioButton radioButtonDuocSuaNgayHoaDon;
        private System.Windows.Forms.RadioButton radioButtonKhongDuocSuaNgayHoaDon;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RadioButton radioButtonDuocLuuBanLeKhiTienKhachDuaChuaDu;
        private System.Windows.Forms.RadioButton radioButtonKhongDuocLuuBanLeKhiTienKhachDuaChuaDu;
        protected DevExpress.XtraEditors.SimpleButton btnReUpdateAllNhoGia;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label5;
        private DevExpress.XtraEditors.ComboBoxEdit cmbConfigTangSoChungTu;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.RadioButton rdoAllowSearchWithNumber;
        private System.Windows.Forms.RadioButton rdoNotAllowSearchWithNumber;
        private System.Windows.Forms.Label label9;
        private CustomControls.NumericTextEdit numericTexBoxSuaHoaDonTrongVong;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.RadioButton rdoDuocSuaDanhMuc;
        private System.Windows.Forms.RadioButton rdoKhongDuocSuaDanhMuc;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.RadioButton rdoChoPhepSuaHĐTienMat;
        private System.Windows.Forms.RadioButton rdoKhongChoPhepSuaHĐTienMat;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.RadioButton rdoAllowTaoHangTuBanLe;
        private System.Windows.Forms.RadioButton rdoNotAllowTaoHangTuBanLe;
        private CustomControls.NumericTextEdit nmrNgayKhoaHoaDon;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txtLinkAutoUpdate;
        private DevExpress.XtraEditors.GroupControl groupControl7;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.RadioButton rdoCheckHoaDonKhongLuu;
        private System.Windows.Forms.RadioButton rdoKhongCheckHoaDonKhongLuu;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.RadioButton rdoCheckMaTheoNCC;
        private System.Windows.Forms.RadioButton rdoKhongCheckMaTheoNCC;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.RadioButton rdoDuocMoPhieuTrucTiep;
        private System.Windows.Forms.RadioButton rdoKhongDuocMoPhieuTrucTiep;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.RadioButton rdoMoKhuyenMaiHD;
        private System.Windows.Forms.RadioButton rdoKhongMoKhuyenMaiHD;
        private System.Windows.Forms.Panel panel14;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.RadioButton rdoMoXoaHangCanQuetThe;
        private System.Windows.Forms.RadioButton rdoKhongMoXoaHangCanQuetThe;
        private System.Windows.Forms.Label label23;
        private CustomControls.NumericTextEdit nmrSuaChungTuKeToanTrongVong;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Panel panel15;
        private DevExpress.XtraEditors.ComboBoxEdit cmbPhuongPhapTinhGiaTonKho;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label26;
        private DevExpress.XtraEditors.TextEdit txtCamOnDong1;
        private DevExpress.XtraEditors.GroupControl groupControl9;
        private DevExpress.XtraEditors.TextEdit txtCamOnDong2;
        private System.Windows.Forms.Label label27;
        private DevExpress.XtraEditors.GroupControl groupControl10;
        private DevExpress.XtraEditors.TextEdit txtNumberFormatString;
        private System.Windows.Forms.Label label28;
        private DevExpress.XtraEditors.GroupControl groupControl12;
        private System.Windows.Forms.Panel panel19;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.RadioButton rdoCoCheckSumBanLe;
        private System.Windows.Forms.RadioButton rdoKhongCheckSumBanLe;
        private DevExpress.XtraEditors.ComboBoxEdit cmbLoaiHangHoa;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Panel panel18;
        private CustomControls.NumericTextEdit nmrTypeThuChi;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Panel panel17;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.RadioButton rdoCoPhanQuyenKho;
        private System.Windows.Forms.RadioButton rdoKhongPhanQuyenKho;
        private System.Windows.Forms.Panel panel16;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.RadioButton rdoDuocPhepHangKemAnh;
        private System.Windows.Forms.RadioButton rdoKhongDuocPhepHangKemAnh;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.TextBox txtLinkAPIInvoice;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.TextBox txtPasswordInvoice;
        private System.Windows.Forms.TextBox txtUserNameInvoice;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.TextBox txtConnectionStringDmInvoice;
        private System.Windows.Forms.Button btnShowConnString;
        private System.Windows.Forms.RadioButton rdoDuocNhieuLoaiThue;
        private System.Windows.Forms.RadioButton rdoKhongDuocNhieuLoaiThue;
        private System.Windows.Forms.Panel panel20;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.TextBox txtKyHieuMacDinh;
    }
}
