namespace ListForms._raldeDor
{
    partial class FrmEditDichVuClinic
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEditDichVuClinic));
            this.txtTen = new DevExpress.XtraEditors.TextEdit();
            this.label3 = new DevExpress.XtraEditors.LabelControl();
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            this.label4 = new DevExpress.XtraEditors.LabelControl();
            this.txtChiSoThongThuong = new DevExpress.XtraEditors.TextEdit();
            this.txtMa = new DevExpress.XtraEditors.TextEdit();
            this.cmbrDVT = new CustomControls.MultiSearchDropDownForReason();
            this.label2 = new DevExpress.XtraEditors.LabelControl();
            this.lblGiaBia = new DevExpress.XtraEditors.LabelControl();
            this.cmbNhomDichVu = new CustomControls.MultiSearchDropDown();
            this.label5 = new DevExpress.XtraEditors.LabelControl();
            this.label6 = new DevExpress.XtraEditors.LabelControl();
            this.txtGiaDichVu = new DevExpress.XtraEditors.TextEdit();
            this.txtGiaBHYT = new DevExpress.XtraEditors.TextEdit();
            this.txtKetLuanMacDinh = new System.Windows.Forms.TextBox();
            this.label7 = new DevExpress.XtraEditors.LabelControl();
            this.label8 = new DevExpress.XtraEditors.LabelControl();
            this.label9 = new DevExpress.XtraEditors.LabelControl();
            this.label10 = new DevExpress.XtraEditors.LabelControl();
            this.txtGiaBenThu3 = new DevExpress.XtraEditors.TextEdit();
            this.label11 = new DevExpress.XtraEditors.LabelControl();
            this.cmbBenThu3 = new CustomControls.MultiSearchDropDown();
            this.label12 = new DevExpress.XtraEditors.LabelControl();
            this.txtCKChoBS = new DevExpress.XtraEditors.TextEdit();
            this.label13 = new DevExpress.XtraEditors.LabelControl();
            this.cmbDichVuCha = new CustomControls.MultiSearchDropDown();
            this.txtMaMayXN = new DevExpress.XtraEditors.TextEdit();
            this.label14 = new DevExpress.XtraEditors.LabelControl();
            this.label15 = new DevExpress.XtraEditors.LabelControl();
            this.txtCKChoYTa = new DevExpress.XtraEditors.TextEdit();
            this.userTableAdapter1 = new ReportTemplates.BanHang.HangBanTraLai.DsHangBanTraLaiTableAdapters.UserTableAdapter();
            this.chkApDungGoi = new System.Windows.Forms.CheckBox();
            this.customGridKhoanMuc = new CustomControls.CustomGridClinic();
            this.lblTitleDanhSach = new DevExpress.XtraEditors.LabelControl();
            this.btnLuuDongLocal = new DevExpress.XtraEditors.SimpleButton();
            this.label16 = new DevExpress.XtraEditors.LabelControl();
            this.rdoKhongSuDung = new System.Windows.Forms.RadioButton();
            this.rdoSuDung = new System.Windows.Forms.RadioButton();
            this.label18 = new DevExpress.XtraEditors.LabelControl();
            this.label17 = new DevExpress.XtraEditors.LabelControl();
            this.txtCKAlmeTia = new DevExpress.XtraEditors.TextEdit();
            this.chkGuiXNNgoai = new System.Windows.Forms.CheckBox();
            this.chkDuocXuatHoaDon = new System.Windows.Forms.CheckBox();
            this.lblThueSuat = new DevExpress.XtraEditors.LabelControl();
            this.cmbThueSuat = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.txtTen.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChiSoThongThuong.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMa.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGiaDichVu.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGiaBHYT.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGiaBenThu3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCKChoBS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaMayXN.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCKChoYTa.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCKAlmeTia.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // divBottom
            // 
            this.divBottom.Location = new System.Drawing.Point(-3, 466);
            this.divBottom.Size = new System.Drawing.Size(1037, 15);
            // 
            // btnSave
            // 
            this.btnSave.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.ImageOptions.Image")));
            this.btnSave.Location = new System.Drawing.Point(859, 487);
            this.btnSave.Size = new System.Drawing.Size(94, 23);
            this.btnSave.Visible = false;
            // 
            // btnClose
            // 
            this.btnClose.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.ImageOptions.Image")));
            this.btnClose.Location = new System.Drawing.Point(959, 487);
            this.toolTipShortCut.SetToolTip(this.btnClose, "Esc");
            // 
            // btnLuuThem
            // 
            this.btnLuuThem.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnLuuThem.ImageOptions.Image")));
            this.btnLuuThem.Location = new System.Drawing.Point(1106, 765);
            this.toolTipShortCut.SetToolTip(this.btnLuuThem, "F2");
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
            this.lblTitle.Size = new System.Drawing.Size(1034, 24);
            this.lblTitle.Text = "Dịch vụ";
            // 
            // txtTen
            // 
            this.txtTen.EnterMoveNextControl = true;
            this.txtTen.Location = new System.Drawing.Point(105, 90);
            this.txtTen.Name = "txtTen";
            this.txtTen.Size = new System.Drawing.Size(427, 20);
            this.txtTen.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(8, 67);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(58, 13);
            this.label3.TabIndex = 2008;
            this.label3.Text = "Mã dịch vụ <color=255, 0, 0>*</color>";
            this.label3.AllowHtmlString = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(8, 93);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(62, 13);
            this.label1.TabIndex = 2009;
            this.label1.Text = "Tên dịch vụ <color=255, 0, 0>*</color>";
            this.label1.AllowHtmlString = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 302);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(97, 13);
            this.label4.TabIndex = 2012;
            this.label4.Text = "Chỉ số bình thường";
            // 
            // txtChiSoThongThuong
            // 
            this.txtChiSoThongThuong.EnterMoveNextControl = true;
            this.txtChiSoThongThuong.Location = new System.Drawing.Point(105, 298);
            this.txtChiSoThongThuong.Name = "txtChiSoThongThuong";
            this.txtChiSoThongThuong.Size = new System.Drawing.Size(427, 20);
            this.txtChiSoThongThuong.TabIndex = 10;
            // 
            // txtMa
            // 
            this.txtMa.EnterMoveNextControl = true;
            this.txtMa.Location = new System.Drawing.Point(105, 64);
            this.txtMa.Name = "txtMa";
            this.txtMa.Size = new System.Drawing.Size(149, 20);
            this.txtMa.TabIndex = 2;
            // 
            // cmbrDVT
            // 
            this.cmbrDVT.DataSource = null;
            this.cmbrDVT.DisplayColumn = null;
            this.cmbrDVT.EditValue = null;
            this.cmbrDVT.Location = new System.Drawing.Point(105, 142);
            this.cmbrDVT.Name = "cmbrDVT";
            this.cmbrDVT.PopupHeight = 293;
            this.cmbrDVT.PopupWidth = 328;
            this.cmbrDVT.SearchWithNumber = true;
            this.cmbrDVT.ShouldSkipChangingEnterToTab = false;
            this.cmbrDVT.ShowAddButton = false;
            this.cmbrDVT.Size = new System.Drawing.Size(149, 20);
            this.cmbrDVT.SortColumn = "";
            this.cmbrDVT.TabIndex = 4;
            this.cmbrDVT.ValueColumn = null;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 145);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 13);
            this.label2.TabIndex = 2014;
            this.label2.Text = "Đơn vị tính <color=255, 0, 0>*</color>";
            this.label2.AllowHtmlString = true;
            // 
            // lblGiaBia
            // 
            this.lblGiaBia.AutoSize = true;
            this.lblGiaBia.ForeColor = System.Drawing.Color.Red;
            this.lblGiaBia.Location = new System.Drawing.Point(8, 171);
            this.lblGiaBia.Name = "lblGiaBia";
            this.lblGiaBia.Size = new System.Drawing.Size(59, 13);
            this.lblGiaBia.TabIndex = 2061;
            this.lblGiaBia.Text = "Giá dịch vụ <color=255, 0, 0>*</color>";
            this.lblGiaBia.AllowHtmlString = true;
            // 
            // cmbNhomDichVu
            // 
            this.cmbNhomDichVu.DataSource = null;
            this.cmbNhomDichVu.DisplayColumn = null;
            this.cmbNhomDichVu.EditValue = null;
            this.cmbNhomDichVu.Location = new System.Drawing.Point(105, 38);
            this.cmbNhomDichVu.Name = "cmbNhomDichVu";
            this.cmbNhomDichVu.PopupHeight = 293;
            this.cmbNhomDichVu.PopupWidth = 328;
            this.cmbNhomDichVu.SearchWithNumber = true;
            this.cmbNhomDichVu.ShouldSkipChangingEnterToTab = false;
            this.cmbNhomDichVu.ShowAddButton = true;
            this.cmbNhomDichVu.Size = new System.Drawing.Size(427, 20);
            this.cmbNhomDichVu.SortColumn = "";
            this.cmbNhomDichVu.TabIndex = 1;
            this.cmbNhomDichVu.ValueColumn = null;
            this.cmbNhomDichVu.RequestAddNewItem += new CustomControls.MultiSearchDropDown.OnRequestAddNewItem(this.cmbNhomDichVu_RequestAddNewItem);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Red;
            this.label5.Location = new System.Drawing.Point(8, 42);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(71, 13);
            this.label5.TabIndex = 2062;
            this.label5.Text = "Nhóm dịch vụ <color=255, 0, 0>*</color>";
            this.label5.AllowHtmlString = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(8, 197);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(85, 13);
            this.label6.TabIndex = 2061;
            this.label6.Text = "Giá bán có BHYT <color=255, 0, 0>*</color>";
            this.label6.AllowHtmlString = true;
            // 
            // txtGiaDichVu
            // 
            this.txtGiaDichVu.EnterMoveNextControl = true;
            this.txtGiaDichVu.Location = new System.Drawing.Point(105, 168);
            this.txtGiaDichVu.Name = "txtGiaDichVu";
            this.txtGiaDichVu.Properties.Mask.EditMask = "c";
            this.txtGiaDichVu.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtGiaDichVu.Size = new System.Drawing.Size(149, 20);
            this.txtGiaDichVu.TabIndex = 5;
            // 
            // txtGiaBHYT
            // 
            this.txtGiaBHYT.EnterMoveNextControl = true;
            this.txtGiaBHYT.Location = new System.Drawing.Point(105, 194);
            this.txtGiaBHYT.Name = "txtGiaBHYT";
            this.txtGiaBHYT.Properties.Mask.EditMask = "c";
            this.txtGiaBHYT.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtGiaBHYT.Size = new System.Drawing.Size(149, 20);
            this.txtGiaBHYT.TabIndex = 6;
            // 
            // txtKetLuanMacDinh
            // 
            this.txtKetLuanMacDinh.Location = new System.Drawing.Point(105, 351);
            this.txtKetLuanMacDinh.Multiline = true;
            this.txtKetLuanMacDinh.Name = "txtKetLuanMacDinh";
            this.txtKetLuanMacDinh.Size = new System.Drawing.Size(427, 74);
            this.txtKetLuanMacDinh.TabIndex = 11;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(10, 385);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(84, 13);
            this.label7.TabIndex = 2012;
            this.label7.Text = "(các câu KL mẫu";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(9, 364);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(91, 13);
            this.label8.TabIndex = 2012;
            this.label8.Text = "Kết luận mặc định";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(20, 400);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(65, 13);
            this.label9.TabIndex = 2012;
            this.label9.Text = "của dịch vụ)";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.Color.Red;
            this.label10.Location = new System.Drawing.Point(8, 249);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(72, 13);
            this.label10.TabIndex = 2061;
            this.label10.Text = "Giá bên thứ 3";
            // 
            // txtGiaBenThu3
            // 
            this.txtGiaBenThu3.EnterMoveNextControl = true;
            this.txtGiaBenThu3.Location = new System.Drawing.Point(105, 246);
            this.txtGiaBenThu3.Name = "txtGiaBenThu3";
            this.txtGiaBenThu3.Properties.Mask.EditMask = "c";
            this.txtGiaBenThu3.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtGiaBenThu3.Size = new System.Drawing.Size(149, 20);
            this.txtGiaBenThu3.TabIndex = 8;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(8, 224);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(54, 13);
            this.label11.TabIndex = 2062;
            this.label11.Text = "Bên thứ 3";
            // 
            // cmbBenThu3
            // 
            this.cmbBenThu3.DataSource = null;
            this.cmbBenThu3.DisplayColumn = null;
            this.cmbBenThu3.EditValue = null;
            this.cmbBenThu3.Location = new System.Drawing.Point(105, 220);
            this.cmbBenThu3.Name = "cmbBenThu3";
            this.cmbBenThu3.PopupHeight = 293;
            this.cmbBenThu3.PopupWidth = 328;
            this.cmbBenThu3.SearchWithNumber = true;
            this.cmbBenThu3.ShouldSkipChangingEnterToTab = false;
            this.cmbBenThu3.ShowAddButton = false;
            this.cmbBenThu3.Size = new System.Drawing.Size(427, 20);
            this.cmbBenThu3.SortColumn = "";
            this.cmbBenThu3.TabIndex = 7;
            this.cmbBenThu3.ValueColumn = null;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.Color.Red;
            this.label12.Location = new System.Drawing.Point(8, 275);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(93, 13);
            this.label12.TabIndex = 2061;
            this.label12.Text = "Tiền CK cho Bác sĩ";
            // 
            // txtCKChoBS
            // 
            this.txtCKChoBS.EnterMoveNextControl = true;
            this.txtCKChoBS.Location = new System.Drawing.Point(105, 272);
            this.txtCKChoBS.Name = "txtCKChoBS";
            this.txtCKChoBS.Properties.Mask.EditMask = "c";
            this.txtCKChoBS.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtCKChoBS.Size = new System.Drawing.Size(148, 20);
            this.txtCKChoBS.TabIndex = 9;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label13.Location = new System.Drawing.Point(8, 328);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(72, 13);
            this.label13.TabIndex = 2062;
            this.label13.Text = "Dịch vụ Cha";
            // 
            // cmbDichVuCha
            // 
            this.cmbDichVuCha.DataSource = null;
            this.cmbDichVuCha.DisplayColumn = null;
            this.cmbDichVuCha.EditValue = null;
            this.cmbDichVuCha.Location = new System.Drawing.Point(105, 325);
            this.cmbDichVuCha.Name = "cmbDichVuCha";
            this.cmbDichVuCha.PopupHeight = 293;
            this.cmbDichVuCha.PopupWidth = 328;
            this.cmbDichVuCha.SearchWithNumber = true;
            this.cmbDichVuCha.ShouldSkipChangingEnterToTab = false;
            this.cmbDichVuCha.ShowAddButton = false;
            this.cmbDichVuCha.Size = new System.Drawing.Size(427, 20);
            this.cmbDichVuCha.SortColumn = "";
            this.cmbDichVuCha.TabIndex = 11;
            this.cmbDichVuCha.ValueColumn = null;
            this.cmbDichVuCha.EditValueChanged += new CustomControls.MultiSearchDropDown.OnEditValueChanged(this.cmbDichVuCha_EditValueChanged);
            // 
            // txtMaMayXN
            // 
            this.txtMaMayXN.EnterMoveNextControl = true;
            this.txtMaMayXN.Location = new System.Drawing.Point(105, 116);
            this.txtMaMayXN.Name = "txtMaMayXN";
            this.txtMaMayXN.Size = new System.Drawing.Size(149, 20);
            this.txtMaMayXN.TabIndex = 4;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(7, 119);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(92, 13);
            this.label14.TabIndex = 2014;
            this.label14.Text = "Mã máy X.Nghiệm";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.ForeColor = System.Drawing.Color.Red;
            this.label15.Location = new System.Drawing.Point(331, 275);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(61, 13);
            this.label15.TabIndex = 2061;
            this.label15.Text = "Ck cho Y tá";
            // 
            // txtCKChoYTa
            // 
            this.txtCKChoYTa.EnterMoveNextControl = true;
            this.txtCKChoYTa.Location = new System.Drawing.Point(398, 272);
            this.txtCKChoYTa.Name = "txtCKChoYTa";
            this.txtCKChoYTa.Properties.Mask.EditMask = "c";
            this.txtCKChoYTa.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtCKChoYTa.Size = new System.Drawing.Size(134, 20);
            this.txtCKChoYTa.TabIndex = 10;
            // 
            // userTableAdapter1
            // 
            this.userTableAdapter1.ClearBeforeFill = true;
            // 
            // chkApDungGoi
            // 
            this.chkApDungGoi.AutoSize = true;
            this.chkApDungGoi.Font = new System.Drawing.Font("Tahoma", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.chkApDungGoi.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.chkApDungGoi.Location = new System.Drawing.Point(378, 440);
            this.chkApDungGoi.Name = "chkApDungGoi";
            this.chkApDungGoi.Size = new System.Drawing.Size(153, 20);
            this.chkApDungGoi.TabIndex = 2063;
            this.chkApDungGoi.Text = "Áp dụng gói dịch vụ";
            this.chkApDungGoi.UseVisualStyleBackColor = true;
            this.chkApDungGoi.CheckedChanged += new System.EventHandler(this.chkApDungGoi_CheckedChanged);
            // 
            // customGridKhoanMuc
            // 
            this.customGridKhoanMuc.DataSource = null;
            this.customGridKhoanMuc.HtDataForGridClinic = ((System.Collections.Hashtable)(resources.GetObject("customGridKhoanMuc.HtDataForGridClinic")));
            this.customGridKhoanMuc.Location = new System.Drawing.Point(559, 67);
            this.customGridKhoanMuc.Name = "customGridKhoanMuc";
            this.customGridKhoanMuc.PopupHeight = 207;
            this.customGridKhoanMuc.PopupWidth = 337;
            this.customGridKhoanMuc.ShowFooter = false;
            this.customGridKhoanMuc.Size = new System.Drawing.Size(463, 358);
            this.customGridKhoanMuc.TabIndex = 2064;
            this.customGridKhoanMuc.XoaKhoanMuc += new CustomControls.CustomGridClinic.OnXoaKhoanMucHandler(this.customGridKhoanMuc_XoaKhoanMuc);
            this.customGridKhoanMuc.Leave += new System.EventHandler(this.customGridKhoanMuc_Leave);
            // 
            // lblTitleDanhSach
            // 
            this.lblTitleDanhSach.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblTitleDanhSach.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lblTitleDanhSach.Appearance.ForeColor = System.Drawing.Color.DarkRed;
            this.lblTitleDanhSach.Appearance.Options.UseBackColor = true;
            this.lblTitleDanhSach.Appearance.Options.UseFont = true;
            this.lblTitleDanhSach.Appearance.Options.UseForeColor = true;
            this.lblTitleDanhSach.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.RightCenter;
            this.lblTitleDanhSach.Location = new System.Drawing.Point(655, 36);
            this.lblTitleDanhSach.Name = "lblTitleDanhSach";
            this.lblTitleDanhSach.Size = new System.Drawing.Size(295, 19);
            this.lblTitleDanhSach.TabIndex = 2121;
            this.lblTitleDanhSach.Text = "Danh sách các dịch vụ nằm trong gói";
            // 
            // btnLuuDongLocal
            // 
            this.btnLuuDongLocal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLuuDongLocal.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnLuuDongLocal.ImageOptions.Image")));
            this.btnLuuDongLocal.Location = new System.Drawing.Point(852, 487);
            this.btnLuuDongLocal.Name = "btnLuuDongLocal";
            this.btnLuuDongLocal.Size = new System.Drawing.Size(101, 23);
            this.btnLuuDongLocal.TabIndex = 2125;
            this.btnLuuDongLocal.Text = "Lưu && Đóng";
            this.btnLuuDongLocal.Click += new System.EventHandler(this.btnLuuDongLocal_Click);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.ForeColor = System.Drawing.Color.Red;
            this.label16.Location = new System.Drawing.Point(560, 442);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(462, 13);
            this.label16.TabIndex = 2126;
            this.label16.Text = "Nếu không CHECK vào \"Áp dụng gói dịch vụ\" thông tin trên danh sách này sẽ không đư" +
    "ợc xử lý";
            this.label16.Visible = false;
            // 
            // rdoKhongSuDung
            // 
            this.rdoKhongSuDung.AutoSize = true;
            this.rdoKhongSuDung.Location = new System.Drawing.Point(200, 440);
            this.rdoKhongSuDung.Name = "rdoKhongSuDung";
            this.rdoKhongSuDung.Size = new System.Drawing.Size(97, 17);
            this.rdoKhongSuDung.TabIndex = 2128;
            this.rdoKhongSuDung.Text = "Không sử dụng";
            this.rdoKhongSuDung.UseVisualStyleBackColor = true;
            // 
            // rdoSuDung
            // 
            this.rdoSuDung.AutoSize = true;
            this.rdoSuDung.Checked = true;
            this.rdoSuDung.Location = new System.Drawing.Point(105, 440);
            this.rdoSuDung.Name = "rdoSuDung";
            this.rdoSuDung.Size = new System.Drawing.Size(65, 17);
            this.rdoSuDung.TabIndex = 2129;
            this.rdoSuDung.TabStop = true;
            this.rdoSuDung.Text = "Sử dụng";
            this.rdoSuDung.UseVisualStyleBackColor = true;
            this.rdoSuDung.CheckedChanged += new System.EventHandler(this.rdoSuDung_CheckedChanged);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(8, 442);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(72, 13);
            this.label18.TabIndex = 2127;
            this.label18.Text = "Trạng thái DV";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.ForeColor = System.Drawing.Color.Red;
            this.label17.Location = new System.Drawing.Point(277, 249);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(115, 13);
            this.label17.TabIndex = 2061;
            this.label17.Text = "Ck cho người giới thiệu";
            // 
            // txtCKAlmeTia
            // 
            this.txtCKAlmeTia.EnterMoveNextControl = true;
            this.txtCKAlmeTia.Location = new System.Drawing.Point(398, 246);
            this.txtCKAlmeTia.Name = "txtCKAlmeTia";
            this.txtCKAlmeTia.Properties.Mask.EditMask = "c";
            this.txtCKAlmeTia.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtCKAlmeTia.Size = new System.Drawing.Size(134, 20);
            this.txtCKAlmeTia.TabIndex = 10;
            // 
            // chkGuiXNNgoai
            // 
            this.chkGuiXNNgoai.AutoSize = true;
            this.chkGuiXNNgoai.Location = new System.Drawing.Point(423, 171);
            this.chkGuiXNNgoai.Name = "chkGuiXNNgoai";
            this.chkGuiXNNgoai.Size = new System.Drawing.Size(108, 17);
            this.chkGuiXNNgoai.TabIndex = 2130;
            this.chkGuiXNNgoai.Text = "Gửi XN bên ngoài";
            this.chkGuiXNNgoai.UseVisualStyleBackColor = true;
            // 
            // chkDuocXuatHoaDon
            // 
            this.chkDuocXuatHoaDon.AutoSize = true;
            this.chkDuocXuatHoaDon.Checked = true;
            this.chkDuocXuatHoaDon.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDuocXuatHoaDon.Location = new System.Drawing.Point(423, 192);
            this.chkDuocXuatHoaDon.Name = "chkDuocXuatHoaDon";
            this.chkDuocXuatHoaDon.Size = new System.Drawing.Size(107, 17);
            this.chkDuocXuatHoaDon.TabIndex = 2131;
            this.chkDuocXuatHoaDon.Text = "Được xuất hóa đơn";
            this.chkDuocXuatHoaDon.UseVisualStyleBackColor = true;
            // 
            // lblThueSuat
            // 
            this.lblThueSuat.Location = new System.Drawing.Point(270, 119);
            this.lblThueSuat.Name = "lblThueSuat";
            this.lblThueSuat.Size = new System.Drawing.Size(42, 13);
            this.lblThueSuat.TabIndex = 2132;
            this.lblThueSuat.Text = "% thuế";
            // 
            // cmbThueSuat
            // 
            this.cmbThueSuat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbThueSuat.Location = new System.Drawing.Point(350, 116);
            this.cmbThueSuat.Name = "cmbThueSuat";
            this.cmbThueSuat.Size = new System.Drawing.Size(180, 21);
            this.cmbThueSuat.TabIndex = 2133;
            // 
            // FrmEditDichVuClinic
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1034, 522);
            this.Controls.Add(this.chkGuiXNNgoai);
            this.Controls.Add(this.chkDuocXuatHoaDon);
            this.Controls.Add(this.lblThueSuat);
            this.Controls.Add(this.cmbThueSuat);
            this.Controls.Add(this.rdoKhongSuDung);
            this.Controls.Add(this.rdoSuDung);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.btnLuuDongLocal);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.lblTitleDanhSach);
            this.Controls.Add(this.customGridKhoanMuc);
            this.Controls.Add(this.chkApDungGoi);
            this.Controls.Add(this.txtKetLuanMacDinh);
            this.Controls.Add(this.txtCKChoBS);
            this.Controls.Add(this.txtGiaBenThu3);
            this.Controls.Add(this.txtGiaBHYT);
            this.Controls.Add(this.txtGiaDichVu);
            this.Controls.Add(this.cmbDichVuCha);
            this.Controls.Add(this.txtCKAlmeTia);
            this.Controls.Add(this.txtCKChoYTa);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.cmbBenThu3);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.cmbNhomDichVu);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.lblGiaBia);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbrDVT);
            this.Controls.Add(this.txtChiSoThongThuong);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtMaMayXN);
            this.Controls.Add(this.txtMa);
            this.Controls.Add(this.txtTen);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("FrmEditDichVuClinic.IconOptions.Icon")));
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "FrmEditDichVuClinic";
            this.Text = "Thông tin dịch vụ";
            this.Load += new System.EventHandler(this.FrmEditDichVuClinic_Load);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.txtTen, 0);
            this.Controls.SetChildIndex(this.txtMa, 0);
            this.Controls.SetChildIndex(this.txtMaMayXN, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.label9, 0);
            this.Controls.SetChildIndex(this.label8, 0);
            this.Controls.SetChildIndex(this.txtChiSoThongThuong, 0);
            this.Controls.SetChildIndex(this.cmbrDVT, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label14, 0);
            this.Controls.SetChildIndex(this.lblGiaBia, 0);
            this.Controls.SetChildIndex(this.label15, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.label17, 0);
            this.Controls.SetChildIndex(this.label10, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.label12, 0);
            this.Controls.SetChildIndex(this.cmbNhomDichVu, 0);
            this.Controls.SetChildIndex(this.label11, 0);
            this.Controls.SetChildIndex(this.cmbBenThu3, 0);
            this.Controls.SetChildIndex(this.label13, 0);
            this.Controls.SetChildIndex(this.txtCKChoYTa, 0);
            this.Controls.SetChildIndex(this.txtCKAlmeTia, 0);
            this.Controls.SetChildIndex(this.cmbDichVuCha, 0);
            this.Controls.SetChildIndex(this.txtGiaDichVu, 0);
            this.Controls.SetChildIndex(this.txtGiaBHYT, 0);
            this.Controls.SetChildIndex(this.txtGiaBenThu3, 0);
            this.Controls.SetChildIndex(this.txtCKChoBS, 0);
            this.Controls.SetChildIndex(this.txtKetLuanMacDinh, 0);
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.btnLuuThem, 0);
            this.Controls.SetChildIndex(this.divBottom, 0);
            this.Controls.SetChildIndex(this.lblTitle, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.chkApDungGoi, 0);
            this.Controls.SetChildIndex(this.customGridKhoanMuc, 0);
            this.Controls.SetChildIndex(this.lblTitleDanhSach, 0);
            this.Controls.SetChildIndex(this.label16, 0);
            this.Controls.SetChildIndex(this.btnLuuDongLocal, 0);
            this.Controls.SetChildIndex(this.label18, 0);
            this.Controls.SetChildIndex(this.rdoSuDung, 0);
            this.Controls.SetChildIndex(this.rdoKhongSuDung, 0);
            this.Controls.SetChildIndex(this.chkGuiXNNgoai, 0);
            this.Controls.SetChildIndex(this.chkDuocXuatHoaDon, 0);
            ((System.ComponentModel.ISupportInitialize)(this.txtTen.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChiSoThongThuong.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMa.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGiaDichVu.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGiaBHYT.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGiaBenThu3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCKChoBS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaMayXN.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCKChoYTa.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCKAlmeTia.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
