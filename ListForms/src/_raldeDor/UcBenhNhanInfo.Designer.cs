namespace ListForms._raldeDor
{
    partial class UcBenhNhanInfo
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcBenhNhanInfo));
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.dateNgaySinh = new DevExpress.XtraEditors.DateEdit();
            this.lblTheBHYT = new DevExpress.XtraEditors.LabelControl();
            this.txtSoTheBHYT = new DevExpress.XtraEditors.TextEdit();
            this.btnSuaThongTinBenhNhan = new DevExpress.XtraEditors.SimpleButton();
            this.dateNgayDatLich = new DevExpress.XtraEditors.DateEdit();
            this.lblDatLich = new DevExpress.XtraEditors.LabelControl();
            this.nmrNamSinh = new CustomControls.NumericTextEdit();
            this.cmbCoQuan = new CustomControls.MultiSearchDropDown();
            this.lblTimBenhNhan = new DevExpress.XtraEditors.LabelControl();
            this.cmbBenhNhan = new CustomControls.MultiSearchDropDown();
            this.chkBenhNhanCu = new System.Windows.Forms.CheckBox();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.nmrTuoi = new CustomControls.NumericTextEdit();
            this.txtMa = new DevExpress.XtraEditors.TextEdit();
            this.cmbrNoiLamViec = new CustomControls.MultiSearchDropDownForReason();
            this.txtTen = new DevExpress.XtraEditors.TextEdit();
            this.cmbrNgheNghiep = new CustomControls.MultiSearchDropDownForReason();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.label12 = new DevExpress.XtraEditors.LabelControl();
            this.label10 = new DevExpress.XtraEditors.LabelControl();
            this.label9 = new DevExpress.XtraEditors.LabelControl();
            this.label8 = new DevExpress.XtraEditors.LabelControl();
            this.label2 = new DevExpress.XtraEditors.LabelControl();
            this.label5 = new DevExpress.XtraEditors.LabelControl();
            this.txtSoCMND = new DevExpress.XtraEditors.TextEdit();
            this.lblMaSoThue = new DevExpress.XtraEditors.LabelControl();
            this.txtMaSoThue = new DevExpress.XtraEditors.TextEdit();
            this.cmbGioiTinh = new DevExpress.XtraEditors.ComboBoxEdit();
            this.label7 = new DevExpress.XtraEditors.LabelControl();
            this.label11 = new DevExpress.XtraEditors.LabelControl();
            this.label3 = new DevExpress.XtraEditors.LabelControl();
            this.cmbrDanToc = new CustomControls.MultiSearchDropDownForReason();
            this.txtEmail = new DevExpress.XtraEditors.TextEdit();
            this.txtDiaChi = new DevExpress.XtraEditors.TextEdit();
            this.label4 = new DevExpress.XtraEditors.LabelControl();
            this.label6 = new DevExpress.XtraEditors.LabelControl();
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            this.txtDienTHoai = new DevExpress.XtraEditors.TextEdit();
            this.txtNguoiThan = new DevExpress.XtraEditors.MemoEdit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateNgaySinh.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateNgaySinh.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoTheBHYT.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateNgayDatLich.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateNgayDatLich.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmrNamSinh.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmrTuoi.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMa.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTen.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoCMND.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaSoThue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbGioiTinh.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiaChi.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDienTHoai.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNguoiThan.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupControl1.AppearanceCaption.Options.UseFont = true;
            this.groupControl1.Controls.Add(this.dateNgaySinh);
            this.groupControl1.Controls.Add(this.lblTheBHYT);
            this.groupControl1.Controls.Add(this.txtSoTheBHYT);
            this.groupControl1.Controls.Add(this.btnSuaThongTinBenhNhan);
            this.groupControl1.Controls.Add(this.dateNgayDatLich);
            this.groupControl1.Controls.Add(this.lblDatLich);
            this.groupControl1.Controls.Add(this.nmrNamSinh);
            this.groupControl1.Controls.Add(this.cmbCoQuan);
            this.groupControl1.Controls.Add(this.lblTimBenhNhan);
            this.groupControl1.Controls.Add(this.cmbBenhNhan);
            this.groupControl1.Controls.Add(this.chkBenhNhanCu);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Controls.Add(this.nmrTuoi);
            this.groupControl1.Controls.Add(this.txtMa);
            this.groupControl1.Controls.Add(this.cmbrNoiLamViec);
            this.groupControl1.Controls.Add(this.txtTen);
            this.groupControl1.Controls.Add(this.cmbrNgheNghiep);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.labelControl3);
            this.groupControl1.Controls.Add(this.label12);
            this.groupControl1.Controls.Add(this.label10);
            this.groupControl1.Controls.Add(this.label9);
            this.groupControl1.Controls.Add(this.label8);
            this.groupControl1.Controls.Add(this.label2);
            this.groupControl1.Controls.Add(this.label5);
            this.groupControl1.Controls.Add(this.txtSoCMND);
            this.groupControl1.Controls.Add(this.lblMaSoThue);
            this.groupControl1.Controls.Add(this.txtMaSoThue);
            this.groupControl1.Controls.Add(this.cmbGioiTinh);
            this.groupControl1.Controls.Add(this.label7);
            this.groupControl1.Controls.Add(this.label11);
            this.groupControl1.Controls.Add(this.label3);
            this.groupControl1.Controls.Add(this.cmbrDanToc);
            this.groupControl1.Controls.Add(this.txtEmail);
            this.groupControl1.Controls.Add(this.txtDiaChi);
            this.groupControl1.Controls.Add(this.label4);
            this.groupControl1.Controls.Add(this.label6);
            this.groupControl1.Controls.Add(this.label1);
            this.groupControl1.Controls.Add(this.txtDienTHoai);
            this.groupControl1.Controls.Add(this.txtNguoiThan);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl1.Location = new System.Drawing.Point(0, 0);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(531, 264);
            this.groupControl1.TabIndex = 10003;
            this.groupControl1.Text = "Thông tin bệnh nhân";
            // 
            // dateNgaySinh
            // 
            this.dateNgaySinh.EditValue = null;
            this.dateNgaySinh.EnterMoveNextControl = true;
            this.dateNgaySinh.Location = new System.Drawing.Point(82, 107);
            this.dateNgaySinh.Name = "dateNgaySinh";
            this.dateNgaySinh.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateNgaySinh.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateNgaySinh.Properties.CalendarTimeProperties.Mask.EditMask = "dd/MM/yyyy";
            this.dateNgaySinh.Properties.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.dateNgaySinh.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateNgaySinh.Properties.EditFormat.FormatString = "dd/MM/yyyy";
            this.dateNgaySinh.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateNgaySinh.Properties.Mask.EditMask = "dd/MM/yyyy";
            this.dateNgaySinh.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.dateNgaySinh.Size = new System.Drawing.Size(81, 20);
            this.dateNgaySinh.TabIndex = 10008;
            // 
            // lblTheBHYT
            // 
            this.lblTheBHYT.Location = new System.Drawing.Point(8, 213);
            this.lblTheBHYT.Name = "lblTheBHYT";
            this.lblTheBHYT.Size = new System.Drawing.Size(59, 13);
            this.lblTheBHYT.TabIndex = 10036;
            this.lblTheBHYT.Text = "Số thẻ BHYT";
            // 
            // txtSoTheBHYT
            // 
            this.txtSoTheBHYT.Location = new System.Drawing.Point(82, 210);
            this.txtSoTheBHYT.Name = "txtSoTheBHYT";
            this.txtSoTheBHYT.Size = new System.Drawing.Size(207, 20);
            this.txtSoTheBHYT.TabIndex = 10037;
            // 
            // btnSuaThongTinBenhNhan
            // 
            this.btnSuaThongTinBenhNhan.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnSuaThongTinBenhNhan.ImageOptions.Image")));
            this.btnSuaThongTinBenhNhan.Location = new System.Drawing.Point(8, 236);
            this.btnSuaThongTinBenhNhan.Name = "btnSuaThongTinBenhNhan";
            this.btnSuaThongTinBenhNhan.Size = new System.Drawing.Size(141, 23);
            this.btnSuaThongTinBenhNhan.TabIndex = 10035;
            this.btnSuaThongTinBenhNhan.TabStop = false;
            this.btnSuaThongTinBenhNhan.Text = "&Sửa thông tin B.Nhân";
            this.btnSuaThongTinBenhNhan.Visible = false;
            this.btnSuaThongTinBenhNhan.Click += new System.EventHandler(this.btnSuaThongTinBenhNhan_Click);
            // 
            // dateNgayDatLich
            // 
            this.dateNgayDatLich.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dateNgayDatLich.EditValue = null;
            this.dateNgayDatLich.EnterMoveNextControl = true;
            this.dateNgayDatLich.Location = new System.Drawing.Point(380, 236);
            this.dateNgayDatLich.Name = "dateNgayDatLich";
            this.dateNgayDatLich.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateNgayDatLich.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateNgayDatLich.Properties.Mask.EditMask = "dd/MM/yyyy HH:mm";
            this.dateNgayDatLich.Size = new System.Drawing.Size(146, 20);
            this.dateNgayDatLich.TabIndex = 10034;
            // 
            // lblDatLich
            // 
            this.lblDatLich.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblDatLich.Appearance.Options.UseForeColor = true;
            this.lblDatLich.Location = new System.Drawing.Point(312, 238);
            this.lblDatLich.Name = "lblDatLich";
            this.lblDatLich.Size = new System.Drawing.Size(52, 13);
            this.lblDatLich.TabIndex = 10033;
            this.lblDatLich.Text = "Giờ đặt lịch";
            // 
            // nmrNamSinh
            // 
            this.nmrNamSinh.InputType = CustomControls.NumericTextEdit.NumEditType.Integer;
            this.nmrNamSinh.Location = new System.Drawing.Point(82, 107);
            this.nmrNamSinh.Max = 9999D;
            this.nmrNamSinh.Min = 1D;
            this.nmrNamSinh.Name = "nmrNamSinh";
            this.nmrNamSinh.Properties.Appearance.Options.UseTextOptions = true;
            this.nmrNamSinh.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.nmrNamSinh.ShowErrorMessage = false;
            this.nmrNamSinh.Size = new System.Drawing.Size(83, 20);
            this.nmrNamSinh.TabIndex = 10008;
            this.nmrNamSinh.EditValueChanged += new System.EventHandler(this.nmrNamSinh_EditValueChanged);
            // 
            // cmbCoQuan
            // 
            this.cmbCoQuan.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbCoQuan.DataSource = null;
            this.cmbCoQuan.DisplayColumn = null;
            this.cmbCoQuan.EditValue = null;
            this.cmbCoQuan.Location = new System.Drawing.Point(380, 55);
            this.cmbCoQuan.Name = "cmbCoQuan";
            this.cmbCoQuan.PopupHeight = 293;
            this.cmbCoQuan.PopupWidth = 328;
            this.cmbCoQuan.SearchWithNumber = true;
            this.cmbCoQuan.ShouldSkipChangingEnterToTab = false;
            this.cmbCoQuan.ShowAddButton = false;
            this.cmbCoQuan.Size = new System.Drawing.Size(146, 20);
            this.cmbCoQuan.SortColumn = "";
            this.cmbCoQuan.TabIndex = 10013;
            this.cmbCoQuan.ValueColumn = null;
            // 
            // lblTimBenhNhan
            // 
            this.lblTimBenhNhan.AllowHtmlString = true;
            this.lblTimBenhNhan.Location = new System.Drawing.Point(8, 33);
            this.lblTimBenhNhan.Name = "lblTimBenhNhan";
            this.lblTimBenhNhan.Size = new System.Drawing.Size(41, 13);
            this.lblTimBenhNhan.TabIndex = 10030;
            this.lblTimBenhNhan.Text = "Tìm BN <color=255, 0, 0>*</color>";
            // 
            // cmbBenhNhan
            // 
            this.cmbBenhNhan.DataSource = null;
            this.cmbBenhNhan.DisplayColumn = null;
            this.cmbBenhNhan.EditValue = null;
            this.cmbBenhNhan.Location = new System.Drawing.Point(82, 29);
            this.cmbBenhNhan.Name = "cmbBenhNhan";
            this.cmbBenhNhan.PopupHeight = 293;
            this.cmbBenhNhan.PopupWidth = 328;
            this.cmbBenhNhan.SearchWithNumber = true;
            this.cmbBenhNhan.ShouldSkipChangingEnterToTab = false;
            this.cmbBenhNhan.ShowAddButton = false;
            this.cmbBenhNhan.Size = new System.Drawing.Size(207, 20);
            this.cmbBenhNhan.SortColumn = "";
            this.cmbBenhNhan.TabIndex = 10031;
            this.cmbBenhNhan.TabStop = false;
            this.cmbBenhNhan.ValueColumn = null;
            this.cmbBenhNhan.EditValueChanged += new CustomControls.MultiSearchDropDown.OnEditValueChanged(this.cmbBenhNhan_EditValueChanged);
            // 
            // chkBenhNhanCu
            // 
            this.chkBenhNhanCu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chkBenhNhanCu.AutoSize = true;
            this.chkBenhNhanCu.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBenhNhanCu.ForeColor = System.Drawing.Color.Red;
            this.chkBenhNhanCu.Location = new System.Drawing.Point(380, 24);
            this.chkBenhNhanCu.Name = "chkBenhNhanCu";
            this.chkBenhNhanCu.Size = new System.Drawing.Size(94, 22);
            this.chkBenhNhanCu.TabIndex = 10032;
            this.chkBenhNhanCu.TabStop = false;
            this.chkBenhNhanCu.Text = "Tái khám";
            this.chkBenhNhanCu.UseVisualStyleBackColor = true;
            this.chkBenhNhanCu.CheckedChanged += new System.EventHandler(this.chkBenhNhanCu_Changed);
            this.chkBenhNhanCu.Click += new System.EventHandler(this.chkBenhNhanCu_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.AllowHtmlString = true;
            this.labelControl1.Location = new System.Drawing.Point(8, 58);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(39, 13);
            this.labelControl1.TabIndex = 10003;
            this.labelControl1.Text = "Mã BN <color=255, 0, 0>*</color>";
            // 
            // nmrTuoi
            // 
            this.nmrTuoi.InputType = CustomControls.NumericTextEdit.NumEditType.Integer;
            this.nmrTuoi.Location = new System.Drawing.Point(241, 107);
            this.nmrTuoi.Max = 150D;
            this.nmrTuoi.Min = 1D;
            this.nmrTuoi.Name = "nmrTuoi";
            this.nmrTuoi.Properties.Appearance.Options.UseTextOptions = true;
            this.nmrTuoi.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.nmrTuoi.ShowErrorMessage = false;
            this.nmrTuoi.Size = new System.Drawing.Size(48, 20);
            this.nmrTuoi.TabIndex = 10009;
            this.nmrTuoi.Visible = false;
            // 
            // txtMa
            // 
            this.txtMa.Location = new System.Drawing.Point(82, 55);
            this.txtMa.Name = "txtMa";
            this.txtMa.Size = new System.Drawing.Size(107, 20);
            this.txtMa.TabIndex = 10002;
            // 
            // cmbrNoiLamViec
            // 
            this.cmbrNoiLamViec.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbrNoiLamViec.DataSource = null;
            this.cmbrNoiLamViec.DisplayColumn = null;
            this.cmbrNoiLamViec.EditValue = null;
            this.cmbrNoiLamViec.Location = new System.Drawing.Point(380, 159);
            this.cmbrNoiLamViec.Name = "cmbrNoiLamViec";
            this.cmbrNoiLamViec.PopupHeight = 293;
            this.cmbrNoiLamViec.PopupWidth = 328;
            this.cmbrNoiLamViec.SearchWithNumber = true;
            this.cmbrNoiLamViec.ShouldSkipChangingEnterToTab = false;
            this.cmbrNoiLamViec.ShowAddButton = false;
            this.cmbrNoiLamViec.Size = new System.Drawing.Size(146, 20);
            this.cmbrNoiLamViec.SortColumn = "";
            this.cmbrNoiLamViec.TabIndex = 10017;
            this.cmbrNoiLamViec.ValueColumn = null;
            // 
            // txtTen
            // 
            this.txtTen.Location = new System.Drawing.Point(82, 81);
            this.txtTen.Name = "txtTen";
            this.txtTen.Size = new System.Drawing.Size(207, 20);
            this.txtTen.TabIndex = 10007;
            // 
            // cmbrNgheNghiep
            // 
            this.cmbrNgheNghiep.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbrNgheNghiep.DataSource = null;
            this.cmbrNgheNghiep.DisplayColumn = null;
            this.cmbrNgheNghiep.EditValue = null;
            this.cmbrNgheNghiep.Location = new System.Drawing.Point(380, 133);
            this.cmbrNgheNghiep.Name = "cmbrNgheNghiep";
            this.cmbrNgheNghiep.PopupHeight = 293;
            this.cmbrNgheNghiep.PopupWidth = 328;
            this.cmbrNgheNghiep.SearchWithNumber = true;
            this.cmbrNgheNghiep.ShouldSkipChangingEnterToTab = false;
            this.cmbrNgheNghiep.ShowAddButton = false;
            this.cmbrNgheNghiep.Size = new System.Drawing.Size(146, 20);
            this.cmbrNgheNghiep.SortColumn = "";
            this.cmbrNgheNghiep.TabIndex = 10016;
            this.cmbrNgheNghiep.ValueColumn = null;
            // 
            // labelControl2
            // 
            this.labelControl2.AllowHtmlString = true;
            this.labelControl2.Location = new System.Drawing.Point(8, 84);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(41, 13);
            this.labelControl2.TabIndex = 10004;
            this.labelControl2.Text = "Họ tên <color=255, 0, 0>*</color>";
            // 
            // labelControl3
            // 
            this.labelControl3.AllowHtmlString = true;
            this.labelControl3.Location = new System.Drawing.Point(210, 110);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(29, 13);
            this.labelControl3.TabIndex = 10005;
            this.labelControl3.Text = "Tuổi <color=255, 0, 0>*</color>";
            this.labelControl3.Visible = false;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(311, 203);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(48, 13);
            this.label12.TabIndex = 10029;
            this.label12.Text = "người nhà";
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(309, 190);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(52, 13);
            this.label10.TabIndex = 10029;
            this.label10.Text = "Tên + SĐT";
            // 
            // label9
            // 
            this.label9.AllowHtmlString = true;
            this.label9.Location = new System.Drawing.Point(8, 110);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(52, 13);
            this.label9.TabIndex = 10019;
            this.label9.Text = "Năm sinh <color=255, 0, 0>*</color>";
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(309, 162);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(56, 13);
            this.label8.TabIndex = 10028;
            this.label8.Text = "Nơi làm việc";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(309, 136);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 13);
            this.label2.TabIndex = 10027;
            this.label2.Text = "Nghề nghiệp";
            // 
            // label5
            // 
            this.label5.AllowHtmlString = true;
            this.label5.Location = new System.Drawing.Point(194, 58);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(47, 13);
            this.label5.TabIndex = 10020;
            this.label5.Text = "Giới tính <color=255, 0, 0>*</color>";
            // 
            // txtSoCMND
            // 
            this.txtSoCMND.Location = new System.Drawing.Point(82, 133);
            this.txtSoCMND.Name = "txtSoCMND";
            this.txtSoCMND.Size = new System.Drawing.Size(100, 20);
            this.txtSoCMND.TabIndex = 10010;
            // 
            // lblMaSoThue
            // 
            this.lblMaSoThue.Location = new System.Drawing.Point(188, 136);
            this.lblMaSoThue.Name = "lblMaSoThue";
            this.lblMaSoThue.Size = new System.Drawing.Size(20, 13);
            this.lblMaSoThue.TabIndex = 10012;
            this.lblMaSoThue.Text = "MST";
            // 
            // txtMaSoThue
            // 
            this.txtMaSoThue.EnterMoveNextControl = true;
            this.txtMaSoThue.Location = new System.Drawing.Point(215, 133);
            this.txtMaSoThue.Name = "txtMaSoThue";
            this.txtMaSoThue.Size = new System.Drawing.Size(74, 20);
            this.txtMaSoThue.TabIndex = 10011;
            // 
            // cmbGioiTinh
            // 
            this.cmbGioiTinh.Location = new System.Drawing.Point(243, 55);
            this.cmbGioiTinh.Name = "cmbGioiTinh";
            this.cmbGioiTinh.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbGioiTinh.Properties.Items.AddRange(new object[] {
            "Nam",
            "Nữ"});
            this.cmbGioiTinh.Size = new System.Drawing.Size(46, 20);
            this.cmbGioiTinh.TabIndex = 10006;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(8, 136);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(43, 13);
            this.label7.TabIndex = 10024;
            this.label7.Text = "Số CCCD";
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(309, 84);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(24, 13);
            this.label11.TabIndex = 10022;
            this.label11.Text = "Email";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(309, 58);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(40, 13);
            this.label3.TabIndex = 10023;
            this.label3.Text = "Cơ quan";
            // 
            // cmbrDanToc
            // 
            this.cmbrDanToc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbrDanToc.DataSource = null;
            this.cmbrDanToc.DisplayColumn = null;
            this.cmbrDanToc.EditValue = null;
            this.cmbrDanToc.Location = new System.Drawing.Point(380, 107);
            this.cmbrDanToc.Name = "cmbrDanToc";
            this.cmbrDanToc.PopupHeight = 293;
            this.cmbrDanToc.PopupWidth = 328;
            this.cmbrDanToc.SearchWithNumber = true;
            this.cmbrDanToc.ShouldSkipChangingEnterToTab = false;
            this.cmbrDanToc.ShowAddButton = false;
            this.cmbrDanToc.Size = new System.Drawing.Size(146, 20);
            this.cmbrDanToc.SortColumn = "";
            this.cmbrDanToc.TabIndex = 10015;
            this.cmbrDanToc.ValueColumn = null;
            // 
            // txtEmail
            // 
            this.txtEmail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtEmail.Location = new System.Drawing.Point(380, 81);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(146, 20);
            this.txtEmail.TabIndex = 10014;
            // 
            // txtDiaChi
            // 
            this.txtDiaChi.Location = new System.Drawing.Point(82, 159);
            this.txtDiaChi.Name = "txtDiaChi";
            this.txtDiaChi.Size = new System.Drawing.Size(207, 20);
            this.txtDiaChi.TabIndex = 10011;
            // 
            // label4
            // 
            this.label4.AllowHtmlString = true;
            this.label4.Location = new System.Drawing.Point(8, 187);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(58, 13);
            this.label4.TabIndex = 10026;
            this.label4.Text = "Điện thoại <color=255, 0, 0>*</color>";
            // 
            // label6
            // 
            this.label6.AllowHtmlString = true;
            this.label6.Location = new System.Drawing.Point(8, 162);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(41, 13);
            this.label6.TabIndex = 10025;
            this.label6.Text = "Địa chỉ <color=255, 0, 0>*</color>";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(309, 110);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(37, 13);
            this.label1.TabIndex = 10021;
            this.label1.Text = "Dân tộc";
            // 
            // txtDienTHoai
            // 
            this.txtDienTHoai.Location = new System.Drawing.Point(82, 185);
            this.txtDienTHoai.Name = "txtDienTHoai";
            this.txtDienTHoai.Size = new System.Drawing.Size(207, 20);
            this.txtDienTHoai.TabIndex = 10012;
            // 
            // txtNguoiThan
            // 
            this.txtNguoiThan.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNguoiThan.Location = new System.Drawing.Point(380, 185);
            this.txtNguoiThan.Name = "txtNguoiThan";
            this.txtNguoiThan.Size = new System.Drawing.Size(146, 45);
            this.txtNguoiThan.TabIndex = 10018;
            // 
            // UcBenhNhanInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControl1);
            this.Name = "UcBenhNhanInfo";
            this.Size = new System.Drawing.Size(531, 264);
            this.Load += new System.EventHandler(this.Uc_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateNgaySinh.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateNgaySinh.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoTheBHYT.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateNgayDatLich.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateNgayDatLich.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmrNamSinh.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmrTuoi.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMa.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTen.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoCMND.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaSoThue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbGioiTinh.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiaChi.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDienTHoai.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNguoiThan.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
