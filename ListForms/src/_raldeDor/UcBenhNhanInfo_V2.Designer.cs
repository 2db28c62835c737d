namespace ListForms._raldeDor
{
    partial class UcBenhNhanInfo_V2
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcBenhNhanInfo_V2));
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.dateNgaySinh = new DevExpress.XtraEditors.DateEdit();
            this.rdoKhamCapCuu = new System.Windows.Forms.RadioButton();
            this.rdoKhamTheoHen = new System.Windows.Forms.RadioButton();
            this.rdoTaiKham = new System.Windows.Forms.RadioButton();
            this.rdoKhamMoi = new System.Windows.Forms.RadioButton();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.lblTheBHYT = new DevExpress.XtraEditors.LabelControl();
            this.txtNgheNghiep = new DevExpress.XtraEditors.TextEdit();
            this.txtTonGiao = new DevExpress.XtraEditors.TextEdit();
            this.txtNguonDen = new DevExpress.XtraEditors.TextEdit();
            this.txtSDTNguoiThan = new DevExpress.XtraEditors.TextEdit();
            this.txtZalo = new DevExpress.XtraEditors.TextEdit();
            this.txtNhomMau = new DevExpress.XtraEditors.TextEdit();
            this.txtSoTheBHYT = new DevExpress.XtraEditors.TextEdit();
            this.btnSuaThongTinBenhNhan = new DevExpress.XtraEditors.SimpleButton();
            this.lblLoaiKham = new DevExpress.XtraEditors.LabelControl();
            this.lblTimBenhNhan = new DevExpress.XtraEditors.LabelControl();
            this.cmbBenhNhan = new CustomControls.MultiSearchDropDown();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.nmrTuoi = new CustomControls.NumericTextEdit();
            this.txtMa = new DevExpress.XtraEditors.TextEdit();
            this.txtTen = new DevExpress.XtraEditors.TextEdit();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.label2 = new DevExpress.XtraEditors.LabelControl();
            this.txtCCCD = new DevExpress.XtraEditors.TextEdit();
            this.lblMaSoThue = new DevExpress.XtraEditors.LabelControl();
            this.txtMaSoThue = new DevExpress.XtraEditors.TextEdit();
            this.cmbGioiTinh = new DevExpress.XtraEditors.ComboBoxEdit();
            this.label7 = new DevExpress.XtraEditors.LabelControl();
            this.label11 = new DevExpress.XtraEditors.LabelControl();
            this.label3 = new DevExpress.XtraEditors.LabelControl();
            this.label13 = new DevExpress.XtraEditors.LabelControl();
            this.txtDanToc = new DevExpress.XtraEditors.TextEdit();
            this.txtEmail = new DevExpress.XtraEditors.TextEdit();
            this.label8 = new DevExpress.XtraEditors.LabelControl();
            this.txtDiaChi = new DevExpress.XtraEditors.TextEdit();
            this.label4 = new DevExpress.XtraEditors.LabelControl();
            this.txtNguoiGioiThieu = new DevExpress.XtraEditors.TextEdit();
            this.txtNguoiThan = new DevExpress.XtraEditors.TextEdit();
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            this.txtDienTHoai = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateNgaySinh.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateNgaySinh.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNgheNghiep.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTonGiao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNguonDen.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSDTNguoiThan.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtZalo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNhomMau.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoTheBHYT.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmrTuoi.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMa.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTen.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCCCD.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaSoThue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbGioiTinh.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDanToc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiaChi.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNguoiGioiThieu.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNguoiThan.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDienTHoai.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupControl1.AppearanceCaption.ForeColor = System.Drawing.Color.DarkBlue;
            this.groupControl1.AppearanceCaption.Options.UseFont = true;
            this.groupControl1.AppearanceCaption.Options.UseForeColor = true;
            this.groupControl1.Controls.Add(this.dateNgaySinh);
            this.groupControl1.Controls.Add(this.rdoKhamCapCuu);
            this.groupControl1.Controls.Add(this.rdoKhamTheoHen);
            this.groupControl1.Controls.Add(this.rdoTaiKham);
            this.groupControl1.Controls.Add(this.rdoKhamMoi);
            this.groupControl1.Controls.Add(this.labelControl6);
            this.groupControl1.Controls.Add(this.labelControl8);
            this.groupControl1.Controls.Add(this.labelControl7);
            this.groupControl1.Controls.Add(this.labelControl5);
            this.groupControl1.Controls.Add(this.lblTheBHYT);
            this.groupControl1.Controls.Add(this.txtNgheNghiep);
            this.groupControl1.Controls.Add(this.txtTonGiao);
            this.groupControl1.Controls.Add(this.txtNguonDen);
            this.groupControl1.Controls.Add(this.txtSDTNguoiThan);
            this.groupControl1.Controls.Add(this.txtZalo);
            this.groupControl1.Controls.Add(this.txtNhomMau);
            this.groupControl1.Controls.Add(this.txtSoTheBHYT);
            this.groupControl1.Controls.Add(this.btnSuaThongTinBenhNhan);
            this.groupControl1.Controls.Add(this.lblLoaiKham);
            this.groupControl1.Controls.Add(this.lblTimBenhNhan);
            this.groupControl1.Controls.Add(this.cmbBenhNhan);
            this.groupControl1.Controls.Add(this.labelControl4);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Controls.Add(this.nmrTuoi);
            this.groupControl1.Controls.Add(this.txtMa);
            this.groupControl1.Controls.Add(this.txtTen);
            this.groupControl1.Controls.Add(this.labelControl10);
            this.groupControl1.Controls.Add(this.labelControl9);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.labelControl3);
            this.groupControl1.Controls.Add(this.label2);
            this.groupControl1.Controls.Add(this.txtCCCD);
            this.groupControl1.Controls.Add(this.lblMaSoThue);
            this.groupControl1.Controls.Add(this.txtMaSoThue);
            this.groupControl1.Controls.Add(this.cmbGioiTinh);
            this.groupControl1.Controls.Add(this.label7);
            this.groupControl1.Controls.Add(this.label11);
            this.groupControl1.Controls.Add(this.label3);
            this.groupControl1.Controls.Add(this.label13);
            this.groupControl1.Controls.Add(this.txtDanToc);
            this.groupControl1.Controls.Add(this.txtEmail);
            this.groupControl1.Controls.Add(this.label8);
            this.groupControl1.Controls.Add(this.txtDiaChi);
            this.groupControl1.Controls.Add(this.label4);
            this.groupControl1.Controls.Add(this.txtNguoiGioiThieu);
            this.groupControl1.Controls.Add(this.txtNguoiThan);
            this.groupControl1.Controls.Add(this.label1);
            this.groupControl1.Controls.Add(this.txtDienTHoai);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl1.Location = new System.Drawing.Point(0, 0);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(531, 342);
            this.groupControl1.TabIndex = 10003;
            this.groupControl1.Text = "I. THÔNG TIN HÀNH CHÍNH";
            // 
            // dateNgaySinh
            // 
            this.dateNgaySinh.EditValue = null;
            this.dateNgaySinh.EnterMoveNextControl = true;
            this.dateNgaySinh.Location = new System.Drawing.Point(90, 128);
            this.dateNgaySinh.Name = "dateNgaySinh";
            this.dateNgaySinh.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateNgaySinh.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateNgaySinh.Properties.CalendarTimeProperties.MaskSettings.Set("mask", "dd/MM/yyyy");
            this.dateNgaySinh.Properties.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.dateNgaySinh.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateNgaySinh.Properties.EditFormat.FormatString = "dd/MM/yyyy";
            this.dateNgaySinh.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateNgaySinh.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.dateNgaySinh.Properties.MaskSettings.Set("mask", "dd/MM/yyyy");
            this.dateNgaySinh.Size = new System.Drawing.Size(82, 20);
            this.dateNgaySinh.TabIndex = 100014;
            this.dateNgaySinh.EditValueChanged += new System.EventHandler(this.dateNgaySinh_EditValueChanged);
            // 
            // rdoKhamCapCuu
            // 
            this.rdoKhamCapCuu.AutoSize = true;
            this.rdoKhamCapCuu.Location = new System.Drawing.Point(431, 25);
            this.rdoKhamCapCuu.Name = "rdoKhamCapCuu";
            this.rdoKhamCapCuu.Size = new System.Drawing.Size(92, 17);
            this.rdoKhamCapCuu.TabIndex = 10004;
            this.rdoKhamCapCuu.TabStop = true;
            this.rdoKhamCapCuu.Text = "Khám cấp cứu";
            this.rdoKhamCapCuu.UseVisualStyleBackColor = true;
            // 
            // rdoKhamTheoHen
            // 
            this.rdoKhamTheoHen.AutoSize = true;
            this.rdoKhamTheoHen.Location = new System.Drawing.Point(302, 25);
            this.rdoKhamTheoHen.Name = "rdoKhamTheoHen";
            this.rdoKhamTheoHen.Size = new System.Drawing.Size(97, 17);
            this.rdoKhamTheoHen.TabIndex = 10003;
            this.rdoKhamTheoHen.TabStop = true;
            this.rdoKhamTheoHen.Text = "Khám theo hẹn";
            this.rdoKhamTheoHen.UseVisualStyleBackColor = true;
            this.rdoKhamTheoHen.CheckedChanged += new System.EventHandler(this.rdoTaiKham_Changed);
            this.rdoKhamTheoHen.Click += new System.EventHandler(this.rdoTaiKham_Click);
            // 
            // rdoTaiKham
            // 
            this.rdoTaiKham.AutoSize = true;
            this.rdoTaiKham.Location = new System.Drawing.Point(189, 25);
            this.rdoTaiKham.Name = "rdoTaiKham";
            this.rdoTaiKham.Size = new System.Drawing.Size(67, 17);
            this.rdoTaiKham.TabIndex = 10002;
            this.rdoTaiKham.TabStop = true;
            this.rdoTaiKham.Text = "Tái khám";
            this.rdoTaiKham.UseVisualStyleBackColor = true;
            this.rdoTaiKham.CheckedChanged += new System.EventHandler(this.rdoTaiKham_Changed);
            this.rdoTaiKham.Click += new System.EventHandler(this.rdoTaiKham_Click);
            // 
            // rdoKhamMoi
            // 
            this.rdoKhamMoi.AutoSize = true;
            this.rdoKhamMoi.Location = new System.Drawing.Point(89, 25);
            this.rdoKhamMoi.Name = "rdoKhamMoi";
            this.rdoKhamMoi.Size = new System.Drawing.Size(70, 17);
            this.rdoKhamMoi.TabIndex = 10001;
            this.rdoKhamMoi.TabStop = true;
            this.rdoKhamMoi.Text = "Khám mới";
            this.rdoKhamMoi.UseVisualStyleBackColor = true;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(281, 235);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(41, 13);
            this.labelControl6.TabIndex = 10036;
            this.labelControl6.Text = "Tôn giáo";
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(281, 287);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(52, 13);
            this.labelControl8.TabIndex = 10036;
            this.labelControl8.Text = "Nguồn đến";
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(281, 261);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(75, 13);
            this.labelControl7.TabIndex = 10036;
            this.labelControl7.Text = "SĐT người thân";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(281, 183);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(20, 13);
            this.labelControl5.TabIndex = 10036;
            this.labelControl5.Text = "Zalo";
            // 
            // lblTheBHYT
            // 
            this.lblTheBHYT.Location = new System.Drawing.Point(281, 131);
            this.lblTheBHYT.Name = "lblTheBHYT";
            this.lblTheBHYT.Size = new System.Drawing.Size(59, 13);
            this.lblTheBHYT.TabIndex = 10036;
            this.lblTheBHYT.Text = "Số thẻ BHYT";
            // 
            // txtNgheNghiep
            // 
            this.txtNgheNghiep.Location = new System.Drawing.Point(358, 207);
            this.txtNgheNghiep.Name = "txtNgheNghiep";
            this.txtNgheNghiep.Size = new System.Drawing.Size(165, 20);
            this.txtNgheNghiep.TabIndex = 10045;
            // 
            // txtTonGiao
            // 
            this.txtTonGiao.Location = new System.Drawing.Point(358, 232);
            this.txtTonGiao.Name = "txtTonGiao";
            this.txtTonGiao.Size = new System.Drawing.Size(165, 20);
            this.txtTonGiao.TabIndex = 10055;
            // 
            // txtNguonDen
            // 
            this.txtNguonDen.Location = new System.Drawing.Point(358, 284);
            this.txtNguonDen.Name = "txtNguonDen";
            this.txtNguonDen.Size = new System.Drawing.Size(165, 20);
            this.txtNguonDen.TabIndex = 10075;
            // 
            // txtSDTNguoiThan
            // 
            this.txtSDTNguoiThan.Location = new System.Drawing.Point(358, 258);
            this.txtSDTNguoiThan.Name = "txtSDTNguoiThan";
            this.txtSDTNguoiThan.Size = new System.Drawing.Size(165, 20);
            this.txtSDTNguoiThan.TabIndex = 10065;
            // 
            // txtZalo
            // 
            this.txtZalo.Location = new System.Drawing.Point(358, 180);
            this.txtZalo.Name = "txtZalo";
            this.txtZalo.Size = new System.Drawing.Size(165, 20);
            this.txtZalo.TabIndex = 10035;
            // 
            // txtNhomMau
            // 
            this.txtNhomMau.Location = new System.Drawing.Point(358, 103);
            this.txtNhomMau.Name = "txtNhomMau";
            this.txtNhomMau.Size = new System.Drawing.Size(50, 20);
            this.txtNhomMau.TabIndex = 10020;
            // 
            // txtSoTheBHYT
            // 
            this.txtSoTheBHYT.Location = new System.Drawing.Point(358, 128);
            this.txtSoTheBHYT.Name = "txtSoTheBHYT";
            this.txtSoTheBHYT.Size = new System.Drawing.Size(165, 20);
            this.txtSoTheBHYT.TabIndex = 10020;
            // 
            // btnSuaThongTinBenhNhan
            // 
            this.btnSuaThongTinBenhNhan.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnSuaThongTinBenhNhan.ImageOptions.Image")));
            this.btnSuaThongTinBenhNhan.Location = new System.Drawing.Point(6, 310);
            this.btnSuaThongTinBenhNhan.Name = "btnSuaThongTinBenhNhan";
            this.btnSuaThongTinBenhNhan.Size = new System.Drawing.Size(141, 23);
            this.btnSuaThongTinBenhNhan.TabIndex = 10080;
            this.btnSuaThongTinBenhNhan.TabStop = false;
            this.btnSuaThongTinBenhNhan.Text = "&Sửa thông tin B.Nhân";
            this.btnSuaThongTinBenhNhan.Visible = false;
            this.btnSuaThongTinBenhNhan.Click += new System.EventHandler(this.btnSuaThongTinBenhNhan_Click);
            // 
            // lblLoaiKham
            // 
            this.lblLoaiKham.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblLoaiKham.Appearance.Options.UseFont = true;
            this.lblLoaiKham.Location = new System.Drawing.Point(5, 29);
            this.lblLoaiKham.Name = "lblLoaiKham";
            this.lblLoaiKham.Size = new System.Drawing.Size(63, 13);
            this.lblLoaiKham.TabIndex = 10030;
            this.lblLoaiKham.Text = "LOẠI KHÁM";
            // 
            // lblTimBenhNhan
            // 
            this.lblTimBenhNhan.AllowHtmlString = true;
            this.lblTimBenhNhan.Location = new System.Drawing.Point(6, 53);
            this.lblTimBenhNhan.Name = "lblTimBenhNhan";
            this.lblTimBenhNhan.Size = new System.Drawing.Size(79, 13);
            this.lblTimBenhNhan.TabIndex = 10030;
            this.lblTimBenhNhan.Text = "Tìm bệnh nhân <color=255, 0, 0>*</color>";
            // 
            // cmbBenhNhan
            // 
            this.cmbBenhNhan.DataSource = null;
            this.cmbBenhNhan.DisplayColumn = null;
            this.cmbBenhNhan.EditValue = null;
            this.cmbBenhNhan.Location = new System.Drawing.Point(90, 50);
            this.cmbBenhNhan.Name = "cmbBenhNhan";
            this.cmbBenhNhan.PopupHeight = 293;
            this.cmbBenhNhan.PopupWidth = 328;
            this.cmbBenhNhan.SearchWithNumber = true;
            this.cmbBenhNhan.ShouldSkipChangingEnterToTab = false;
            this.cmbBenhNhan.ShowAddButton = false;
            this.cmbBenhNhan.Size = new System.Drawing.Size(182, 20);
            this.cmbBenhNhan.SortColumn = "";
            this.cmbBenhNhan.TabIndex = 10005;
            this.cmbBenhNhan.TabStop = false;
            this.cmbBenhNhan.ValueColumn = null;
            this.cmbBenhNhan.EditValueChanged += new CustomControls.MultiSearchDropDown.OnEditValueChanged(this.cmbBenhNhan_EditValueChanged);
            // 
            // labelControl4
            // 
            this.labelControl4.AllowHtmlString = true;
            this.labelControl4.Location = new System.Drawing.Point(281, 79);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(47, 13);
            this.labelControl4.TabIndex = 10003;
            this.labelControl4.Text = "Giới tính <color=255, 0, 0>*</color>";
            // 
            // labelControl1
            // 
            this.labelControl1.AllowHtmlString = true;
            this.labelControl1.Location = new System.Drawing.Point(281, 53);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(74, 13);
            this.labelControl1.TabIndex = 10003;
            this.labelControl1.Text = "Mã bệnh nhân<color=255, 0, 0>*</color>";
            // 
            // nmrTuoi
            // 
            this.nmrTuoi.InputType = CustomControls.NumericTextEdit.NumEditType.Integer;
            this.nmrTuoi.Location = new System.Drawing.Point(228, 128);
            this.nmrTuoi.Max = 150D;
            this.nmrTuoi.Min = 1D;
            this.nmrTuoi.Name = "nmrTuoi";
            this.nmrTuoi.Properties.Appearance.Options.UseTextOptions = true;
            this.nmrTuoi.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.nmrTuoi.ShowErrorMessage = false;
            this.nmrTuoi.Size = new System.Drawing.Size(43, 20);
            this.nmrTuoi.TabIndex = 100015;
            this.nmrTuoi.Visible = false;
            // 
            // txtMa
            // 
            this.txtMa.Location = new System.Drawing.Point(358, 50);
            this.txtMa.Name = "txtMa";
            this.txtMa.Size = new System.Drawing.Size(165, 20);
            this.txtMa.TabIndex = 10006;
            // 
            // txtTen
            // 
            this.txtTen.Location = new System.Drawing.Point(90, 76);
            this.txtTen.Name = "txtTen";
            this.txtTen.Size = new System.Drawing.Size(181, 20);
            this.txtTen.TabIndex = 10007;
            // 
            // labelControl10
            // 
            this.labelControl10.AllowHtmlString = true;
            this.labelControl10.Location = new System.Drawing.Point(6, 155);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(41, 13);
            this.labelControl10.TabIndex = 10004;
            this.labelControl10.Text = "Địa chỉ <color=255, 0, 0>*</color>";
            // 
            // labelControl9
            // 
            this.labelControl9.AllowHtmlString = true;
            this.labelControl9.Location = new System.Drawing.Point(6, 131);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(52, 13);
            this.labelControl9.TabIndex = 10004;
            this.labelControl9.Text = "Năm sinh <color=255, 0, 0>*</color>";
            // 
            // labelControl2
            // 
            this.labelControl2.AllowHtmlString = true;
            this.labelControl2.Location = new System.Drawing.Point(6, 79);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(41, 13);
            this.labelControl2.TabIndex = 10004;
            this.labelControl2.Text = "Họ tên <color=255, 0, 0>*</color>";
            // 
            // labelControl3
            // 
            this.labelControl3.AllowHtmlString = true;
            this.labelControl3.Location = new System.Drawing.Point(195, 131);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(20, 13);
            this.labelControl3.TabIndex = 10005;
            this.labelControl3.Text = "Tuổi";
            this.labelControl3.Visible = false;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(281, 210);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 13);
            this.label2.TabIndex = 10027;
            this.label2.Text = "Nghề nghiệp";
            // 
            // txtCCCD
            // 
            this.txtCCCD.Location = new System.Drawing.Point(90, 102);
            this.txtCCCD.Name = "txtCCCD";
            this.txtCCCD.Size = new System.Drawing.Size(181, 20);
            this.txtCCCD.TabIndex = 10010;
            // 
            // lblMaSoThue
            // 
            this.lblMaSoThue.Location = new System.Drawing.Point(412, 106);
            this.lblMaSoThue.Name = "lblMaSoThue";
            this.lblMaSoThue.Size = new System.Drawing.Size(20, 13);
            this.lblMaSoThue.TabIndex = 10012;
            this.lblMaSoThue.Text = "MST";
            // 
            // txtMaSoThue
            // 
            this.txtMaSoThue.EnterMoveNextControl = true;
            this.txtMaSoThue.Location = new System.Drawing.Point(437, 103);
            this.txtMaSoThue.Name = "txtMaSoThue";
            this.txtMaSoThue.Size = new System.Drawing.Size(86, 20);
            this.txtMaSoThue.TabIndex = 10011;
            // 
            // cmbGioiTinh
            // 
            this.cmbGioiTinh.Location = new System.Drawing.Point(358, 76);
            this.cmbGioiTinh.Name = "cmbGioiTinh";
            this.cmbGioiTinh.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbGioiTinh.Properties.Items.AddRange(new object[] {
            "Nam",
            "Nữ"});
            this.cmbGioiTinh.Size = new System.Drawing.Size(165, 20);
            this.cmbGioiTinh.TabIndex = 10008;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(6, 106);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(43, 13);
            this.label7.TabIndex = 10024;
            this.label7.Text = "Số CCCD";
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(6, 209);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(24, 13);
            this.label11.TabIndex = 10022;
            this.label11.Text = "Email";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(281, 105);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(50, 13);
            this.label3.TabIndex = 10023;
            this.label3.Text = "Nhóm máu";
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(6, 287);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(74, 13);
            this.label13.TabIndex = 10026;
            this.label13.Text = "Người giới thiệu";
            // 
            // txtDanToc
            // 
            this.txtDanToc.Location = new System.Drawing.Point(89, 232);
            this.txtDanToc.Name = "txtDanToc";
            this.txtDanToc.Size = new System.Drawing.Size(181, 20);
            this.txtDanToc.TabIndex = 10050;
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new System.Drawing.Point(90, 206);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(181, 20);
            this.txtEmail.TabIndex = 10040;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(5, 261);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(68, 13);
            this.label8.TabIndex = 10026;
            this.label8.Text = "Người thân LH";
            // 
            // txtDiaChi
            // 
            this.txtDiaChi.Location = new System.Drawing.Point(90, 154);
            this.txtDiaChi.Name = "txtDiaChi";
            this.txtDiaChi.Size = new System.Drawing.Size(433, 20);
            this.txtDiaChi.TabIndex = 10025;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(6, 183);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(62, 13);
            this.label4.TabIndex = 10026;
            this.label4.Text = "Số điện thoại";
            // 
            // txtNguoiGioiThieu
            // 
            this.txtNguoiGioiThieu.Location = new System.Drawing.Point(90, 284);
            this.txtNguoiGioiThieu.Name = "txtNguoiGioiThieu";
            this.txtNguoiGioiThieu.Size = new System.Drawing.Size(181, 20);
            this.txtNguoiGioiThieu.TabIndex = 10070;
            // 
            // txtNguoiThan
            // 
            this.txtNguoiThan.Location = new System.Drawing.Point(90, 258);
            this.txtNguoiThan.Name = "txtNguoiThan";
            this.txtNguoiThan.Size = new System.Drawing.Size(181, 20);
            this.txtNguoiThan.TabIndex = 10060;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(6, 235);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(37, 13);
            this.label1.TabIndex = 10021;
            this.label1.Text = "Dân tộc";
            // 
            // txtDienTHoai
            // 
            this.txtDienTHoai.Location = new System.Drawing.Point(90, 180);
            this.txtDienTHoai.Name = "txtDienTHoai";
            this.txtDienTHoai.Size = new System.Drawing.Size(181, 20);
            this.txtDienTHoai.TabIndex = 10030;
            // 
            // UcBenhNhanInfo_V2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControl1);
            this.Name = "UcBenhNhanInfo_V2";
            this.Size = new System.Drawing.Size(531, 342);
            this.Load += new System.EventHandler(this.Uc_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateNgaySinh.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateNgaySinh.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNgheNghiep.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTonGiao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNguonDen.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSDTNguoiThan.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtZalo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNhomMau.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoTheBHYT.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmrTuoi.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMa.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTen.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCCCD.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaSoThue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbGioiTinh.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDanToc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiaChi.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNguoiGioiThieu.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNguoiThan.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDienTHoai.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        public DevExpress.XtraEditors.LabelControl lblTimBenhNhan;
        public CustomControls.MultiSearchDropDown cmbBenhNhan;
        public DevExpress.XtraEditors.LabelControl labelControl1;
        public CustomControls.NumericTextEdit nmrTuoi;
        public DevExpress.XtraEditors.TextEdit txtMa;
        public DevExpress.XtraEditors.TextEdit txtTen;
        public DevExpress.XtraEditors.LabelControl labelControl2;
        public DevExpress.XtraEditors.LabelControl labelControl3;
        public DevExpress.XtraEditors.LabelControl label2;
        public DevExpress.XtraEditors.TextEdit txtCCCD;
        private DevExpress.XtraEditors.LabelControl lblMaSoThue;
        public DevExpress.XtraEditors.TextEdit txtMaSoThue;
        public DevExpress.XtraEditors.ComboBoxEdit cmbGioiTinh;
        public DevExpress.XtraEditors.LabelControl label7;
        public DevExpress.XtraEditors.LabelControl label11;
        public DevExpress.XtraEditors.LabelControl label3;
        public DevExpress.XtraEditors.TextEdit txtEmail;
        public DevExpress.XtraEditors.TextEdit txtDiaChi;
        public DevExpress.XtraEditors.LabelControl label4;
        public DevExpress.XtraEditors.LabelControl label1;
        public DevExpress.XtraEditors.TextEdit txtDienTHoai;
        public DevExpress.XtraEditors.GroupControl groupControl1;
        public DevExpress.XtraEditors.SimpleButton btnSuaThongTinBenhNhan;
        public DevExpress.XtraEditors.LabelControl lblTheBHYT;
        public DevExpress.XtraEditors.TextEdit txtSoTheBHYT;
        public DevExpress.XtraEditors.DateEdit dateNgaySinh;
        public DevExpress.XtraEditors.LabelControl lblLoaiKham;
        public DevExpress.XtraEditors.LabelControl labelControl5;
        public DevExpress.XtraEditors.TextEdit txtZalo;
        public DevExpress.XtraEditors.LabelControl labelControl6;
        public DevExpress.XtraEditors.LabelControl labelControl8;
        public DevExpress.XtraEditors.LabelControl labelControl7;
        public DevExpress.XtraEditors.TextEdit txtTonGiao;
        public DevExpress.XtraEditors.TextEdit txtNguonDen;
        public DevExpress.XtraEditors.TextEdit txtSDTNguoiThan;
        public DevExpress.XtraEditors.LabelControl label13;
        public DevExpress.XtraEditors.LabelControl label8;
        public DevExpress.XtraEditors.TextEdit txtNguoiGioiThieu;
        public DevExpress.XtraEditors.TextEdit txtNguoiThan;
        public DevExpress.XtraEditors.TextEdit txtNhomMau;
        public DevExpress.XtraEditors.TextEdit txtNgheNghiep;
        public DevExpress.XtraEditors.TextEdit txtDanToc;
        public System.Windows.Forms.RadioButton rdoKhamCapCuu;
        public System.Windows.Forms.RadioButton rdoKhamTheoHen;
        public System.Windows.Forms.RadioButton rdoTaiKham;
        public System.Windows.Forms.RadioButton rdoKhamMoi;
        public DevExpress.XtraEditors.LabelControl labelControl4;
        public DevExpress.XtraEditors.LabelControl labelControl10;
        public DevExpress.XtraEditors.LabelControl labelControl9;
    }
}
