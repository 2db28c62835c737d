namespace BanLe
{
    partial class FrmEditHoaDonBanLe1366x768Clinic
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEditHoaDonBanLe1366x768Clinic));
            this.label14 = new System.Windows.Forms.Label();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lblTenMay = new DevExpress.XtraEditors.LabelControl();
            this.lblNguoiBan = new DevExpress.XtraEditors.LabelControl();
            this.lblTenCuaHang = new DevExpress.XtraEditors.LabelControl();
            this.txtSo = new DevExpress.XtraEditors.TextEdit();
            this.dateNgay = new DevExpress.XtraEditors.DateEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.divider2 = new DividerPanel.Divider();
            this.panel4 = new System.Windows.Forms.Panel();
            this.multiSearchDropDown1 = new CustomControls.MultiSearchDropDown();
            this.divider3 = new DividerPanel.Divider();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.label6 = new System.Windows.Forms.Label();
            this.btnSaveAndPrint = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.cmbSoHoSokhamBenh = new CustomControls.MultiSearchDropDown();
            this.label20 = new System.Windows.Forms.Label();
            this.cmbBenhNhan = new CustomControls.MultiSearchDropDown();
            this.label22 = new System.Windows.Forms.Label();
            this.cmbKho = new CustomControls.MultiSearchDropDown();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.divider1 = new DividerPanel.Divider();
            this.customGridKhoanMuc = new CustomControls.CustomGrid();
            this.cmbMaHang = new CustomControls.MultiSearchDropDown();
            this.lblThongTinTonKho = new DevExpress.XtraEditors.LabelControl();
            this.btnEdit = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.btnCreateNew = new DevExpress.XtraEditors.SimpleButton();
            this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.btnReload = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.txtSo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateNgay.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateNgay.Properties)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label14
            // 
            this.label14.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label14.Location = new System.Drawing.Point(888, 23);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(57, 13);
            this.label14.TabIndex = 125;
            this.label14.Text = "Kho xuất";
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl3.Location = new System.Drawing.Point(14, 58);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(52, 13);
            this.labelControl3.TabIndex = 3;
            this.labelControl3.Text = "Tên máy:";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl1.Location = new System.Drawing.Point(253, 58);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(91, 13);
            this.labelControl1.TabIndex = 2;
            this.labelControl1.Text = "Người tạo phiếu:";
            // 
            // lblTenMay
            // 
            this.lblTenMay.Location = new System.Drawing.Point(72, 58);
            this.lblTenMay.Name = "lblTenMay";
            this.lblTenMay.Size = new System.Drawing.Size(41, 13);
            this.lblTenMay.TabIndex = 2;
            this.lblTenMay.Text = "Tên máy";
            // 
            // lblNguoiBan
            // 
            this.lblNguoiBan.Location = new System.Drawing.Point(356, 58);
            this.lblNguoiBan.Name = "lblNguoiBan";
            this.lblNguoiBan.Size = new System.Drawing.Size(49, 13);
            this.lblNguoiBan.TabIndex = 2;
            this.lblNguoiBan.Text = "Người bán";
            // 
            // lblTenCuaHang
            // 
            this.lblTenCuaHang.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblTenCuaHang.Appearance.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblTenCuaHang.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblTenCuaHang.Location = new System.Drawing.Point(14, 16);
            this.lblTenCuaHang.Name = "lblTenCuaHang";
            this.lblTenCuaHang.Size = new System.Drawing.Size(689, 36);
            this.lblTenCuaHang.TabIndex = 0;
            this.lblTenCuaHang.Text = "Cửa hàng sách XYZ";
            // 
            // txtSo
            // 
            this.txtSo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.txtSo.EnterMoveNextControl = true;
            this.txtSo.Location = new System.Drawing.Point(1207, 49);
            this.txtSo.Name = "txtSo";
            this.txtSo.Size = new System.Drawing.Size(114, 20);
            this.txtSo.TabIndex = 4;
            // 
            // dateNgay
            // 
            this.dateNgay.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.dateNgay.EditValue = new System.DateTime(2010, 10, 5, 15, 22, 21, 60);
            this.dateNgay.EnterMoveNextControl = true;
            this.dateNgay.Location = new System.Drawing.Point(1207, 23);
            this.dateNgay.Name = "dateNgay";
            this.dateNgay.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateNgay.Properties.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.dateNgay.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateNgay.Properties.Mask.EditMask = "dd/MM/yyyy HH:mm";
            this.dateNgay.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateNgay.Size = new System.Drawing.Size(114, 20);
            this.dateNgay.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label3.Location = new System.Drawing.Point(1160, 52);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 13);
            this.label3.TabIndex = 137;
            this.label3.Text = "Số HĐ";
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label4.Location = new System.Drawing.Point(1160, 26);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(35, 13);
            this.label4.TabIndex = 136;
            this.label4.Text = "Ngày";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.panel3, 1, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(200, 100);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label5);
            this.panel3.Controls.Add(this.label7);
            this.panel3.Controls.Add(this.divider2);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(100, 0);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(100, 100);
            this.panel3.TabIndex = 2;
            this.panel3.TabStop = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(200, 31);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(20, 13);
            this.label5.TabIndex = 133;
            this.label5.Text = "Số";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(61, 31);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(32, 13);
            this.label7.TabIndex = 128;
            this.label7.Text = "Ngày";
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
            // panel4
            // 
            this.panel4.Controls.Add(this.multiSearchDropDown1);
            this.panel4.Controls.Add(this.divider3);
            this.panel4.Controls.Add(this.label1);
            this.panel4.Controls.Add(this.label2);
            this.panel4.Controls.Add(this.textEdit1);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Margin = new System.Windows.Forms.Padding(0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(346, 133);
            this.panel4.TabIndex = 1;
            this.panel4.TabStop = true;
            // 
            // multiSearchDropDown1
            // 
            this.multiSearchDropDown1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.multiSearchDropDown1.DataSource = null;
            this.multiSearchDropDown1.DisplayColumn = null;
            this.multiSearchDropDown1.EditValue = null;
            this.multiSearchDropDown1.Location = new System.Drawing.Point(103, 28);
            this.multiSearchDropDown1.Name = "multiSearchDropDown1";
            this.multiSearchDropDown1.PopupHeight = 293;
            this.multiSearchDropDown1.PopupWidth = 328;
            this.multiSearchDropDown1.SearchWithNumber = false;
            this.multiSearchDropDown1.ShouldSkipChangingEnterToTab = false;
            this.multiSearchDropDown1.ShowAddButton = false;
            this.multiSearchDropDown1.Size = new System.Drawing.Size(223, 20);
            this.multiSearchDropDown1.SortColumn = "";
            this.multiSearchDropDown1.TabIndex = 2;
            this.multiSearchDropDown1.ValueColumn = null;
            // 
            // divider3
            // 
            this.divider3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.divider3.Border3DStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.divider3.DisplayText = "Khách hàng";
            this.divider3.Location = new System.Drawing.Point(3, 3);
            this.divider3.Name = "divider3";
            this.divider3.Size = new System.Drawing.Size(323, 19);
            this.divider3.TabIndex = 1000;
            this.divider3.TabStop = false;
            this.divider3.TextColour = System.Drawing.SystemColors.Highlight;
            this.divider3.TextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.divider3.TextSide = System.Windows.Forms.DockStyle.Left;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 31);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 13);
            this.label1.TabIndex = 125;
            this.label1.Text = "Mã đối tượng";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(14, 57);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(82, 13);
            this.label2.TabIndex = 125;
            this.label2.Text = "Người nhận tiền";
            // 
            // textEdit1
            // 
            this.textEdit1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textEdit1.EnterMoveNextControl = true;
            this.textEdit1.Location = new System.Drawing.Point(103, 54);
            this.textEdit1.Name = "textEdit1";
            this.textEdit1.Size = new System.Drawing.Size(223, 20);
            this.textEdit1.TabIndex = 3;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(15, 148);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(96, 13);
            this.label6.TabIndex = 2014;
            this.label6.Text = "Chọn thuốc (F7)";
            // 
            // btnSaveAndPrint
            // 
            this.btnSaveAndPrint.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnSaveAndPrint.Appearance.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Bold);
            this.btnSaveAndPrint.Appearance.Options.UseFont = true;
            this.btnSaveAndPrint.Location = new System.Drawing.Point(12, 612);
            this.btnSaveAndPrint.LookAndFeel.SkinName = "DevExpress Dark Style";
            this.btnSaveAndPrint.Name = "btnSaveAndPrint";
            this.btnSaveAndPrint.Size = new System.Drawing.Size(215, 37);
            this.btnSaveAndPrint.TabIndex = 2030;
            this.btnSaveAndPrint.TabStop = false;
            this.btnSaveAndPrint.Text = "Lưu và In (F8)";
            this.btnSaveAndPrint.ToolTip = "F8. Lưu rồi in hóa đơn";
            this.btnSaveAndPrint.Click += new System.EventHandler(this.btnSaveAndPrint_Click);
            // 
            // groupControl1
            // 
            this.groupControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.groupControl1.Controls.Add(this.cmbSoHoSokhamBenh);
            this.groupControl1.Controls.Add(this.label20);
            this.groupControl1.Controls.Add(this.cmbBenhNhan);
            this.groupControl1.Controls.Add(this.label22);
            this.groupControl1.Controls.Add(this.labelControl3);
            this.groupControl1.Controls.Add(this.lblTenCuaHang);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Controls.Add(this.lblTenMay);
            this.groupControl1.Controls.Add(this.lblNguoiBan);
            this.groupControl1.Controls.Add(this.cmbKho);
            this.groupControl1.Controls.Add(this.dateNgay);
            this.groupControl1.Controls.Add(this.label14);
            this.groupControl1.Controls.Add(this.label4);
            this.groupControl1.Controls.Add(this.txtSo);
            this.groupControl1.Controls.Add(this.label3);
            this.groupControl1.Location = new System.Drawing.Point(12, 12);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(1326, 107);
            this.groupControl1.TabIndex = 2039;
            this.groupControl1.Text = "Thông tin phiếu";
            // 
            // cmbSoHoSokhamBenh
            // 
            this.cmbSoHoSokhamBenh.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cmbSoHoSokhamBenh.DataSource = null;
            this.cmbSoHoSokhamBenh.DisplayColumn = null;
            this.cmbSoHoSokhamBenh.EditValue = null;
            this.cmbSoHoSokhamBenh.Location = new System.Drawing.Point(1006, 49);
            this.cmbSoHoSokhamBenh.Name = "cmbSoHoSokhamBenh";
            this.cmbSoHoSokhamBenh.PopupHeight = 293;
            this.cmbSoHoSokhamBenh.PopupWidth = 328;
            this.cmbSoHoSokhamBenh.SearchWithNumber = true;
            this.cmbSoHoSokhamBenh.ShouldSkipChangingEnterToTab = false;
            this.cmbSoHoSokhamBenh.ShowAddButton = false;
            this.cmbSoHoSokhamBenh.Size = new System.Drawing.Size(148, 20);
            this.cmbSoHoSokhamBenh.SortColumn = "";
            this.cmbSoHoSokhamBenh.TabIndex = 2029;
            this.cmbSoHoSokhamBenh.ValueColumn = null;
            this.cmbSoHoSokhamBenh.EditValueChanged += new CustomControls.MultiSearchDropDown.OnEditValueChanged(this.cmbSoHoSokhamBenh_EditValueChanged);
            // 
            // label20
            // 
            this.label20.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label20.Location = new System.Drawing.Point(888, 53);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(113, 13);
            this.label20.TabIndex = 2032;
            this.label20.Text = "Số sổ khám - hồ sơ";
            // 
            // cmbBenhNhan
            // 
            this.cmbBenhNhan.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cmbBenhNhan.DataSource = null;
            this.cmbBenhNhan.DisplayColumn = null;
            this.cmbBenhNhan.EditValue = null;
            this.cmbBenhNhan.Location = new System.Drawing.Point(1006, 77);
            this.cmbBenhNhan.Name = "cmbBenhNhan";
            this.cmbBenhNhan.PopupHeight = 293;
            this.cmbBenhNhan.PopupWidth = 328;
            this.cmbBenhNhan.SearchWithNumber = true;
            this.cmbBenhNhan.ShouldSkipChangingEnterToTab = false;
            this.cmbBenhNhan.ShowAddButton = false;
            this.cmbBenhNhan.Size = new System.Drawing.Size(148, 20);
            this.cmbBenhNhan.SortColumn = "";
            this.cmbBenhNhan.TabIndex = 2030;
            this.cmbBenhNhan.TabStop = false;
            this.cmbBenhNhan.ValueColumn = null;
            // 
            // label22
            // 
            this.label22.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label22.Location = new System.Drawing.Point(888, 79);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(66, 13);
            this.label22.TabIndex = 2031;
            this.label22.Text = "Bệnh nhân";
            // 
            // cmbKho
            // 
            this.cmbKho.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cmbKho.DataSource = null;
            this.cmbKho.DisplayColumn = null;
            this.cmbKho.EditValue = null;
            this.cmbKho.Location = new System.Drawing.Point(1006, 23);
            this.cmbKho.Name = "cmbKho";
            this.cmbKho.PopupHeight = 293;
            this.cmbKho.PopupWidth = 328;
            this.cmbKho.SearchWithNumber = true;
            this.cmbKho.ShouldSkipChangingEnterToTab = false;
            this.cmbKho.ShowAddButton = false;
            this.cmbKho.Size = new System.Drawing.Size(148, 20);
            this.cmbKho.SortColumn = "";
            this.cmbKho.TabIndex = 3;
            this.cmbKho.TabStop = false;
            this.cmbKho.ValueColumn = null;
            this.cmbKho.EditValueChanged += new CustomControls.MultiSearchDropDown.OnEditValueChanged(this.cmbKho_EditValueChanged);
            this.cmbKho.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbDoiTuong_KeyPress);
            // 
            // timer
            // 
            this.timer.Enabled = true;
            this.timer.Interval = 360000;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // divider1
            // 
            this.divider1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.divider1.Border3DStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.divider1.DisplayText = "Chi tiết các khoản mục";
            this.divider1.Location = new System.Drawing.Point(12, 119);
            this.divider1.Name = "divider1";
            this.divider1.Size = new System.Drawing.Size(1329, 19);
            this.divider1.TabIndex = 2040;
            this.divider1.TextColour = System.Drawing.SystemColors.Highlight;
            this.divider1.TextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.divider1.TextSide = System.Windows.Forms.DockStyle.Left;
            // 
            // customGridKhoanMuc
            // 
            this.customGridKhoanMuc.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.customGridKhoanMuc.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.customGridKhoanMuc.Appearance.Options.UseFont = true;
            this.customGridKhoanMuc.DataSource = null;
            this.customGridKhoanMuc.HtDataForGrid = ((System.Collections.Hashtable)(resources.GetObject("customGridKhoanMuc.HtDataForGrid")));
            this.customGridKhoanMuc.Location = new System.Drawing.Point(12, 176);
            this.customGridKhoanMuc.Name = "customGridKhoanMuc";
            this.customGridKhoanMuc.PopupHeight = 207;
            this.customGridKhoanMuc.PopupWidth = 550;
            this.customGridKhoanMuc.ShowFooter = false;
            this.customGridKhoanMuc.Size = new System.Drawing.Size(1326, 414);
            this.customGridKhoanMuc.TabIndex = 2008;
            this.customGridKhoanMuc.TabStop = false;
            this.customGridKhoanMuc.RequireShowThongTinTonKho += new CustomControls.CustomGrid.OnRequireShowThongTinTonKhoHandler(this.customGridKhoanMuc_RequireShowThongTinTonKho);
            this.customGridKhoanMuc.RequireHideThongTinTonKho += new CustomControls.CustomGrid.RequireHideThongTinTonKhoHandler(this.cmbMaHang_RequireHideThongTinTonKho);
            this.customGridKhoanMuc.XoaKhoanMuc += new CustomControls.CustomGrid.OnXoaKhoanMucHandler(this.customGridKhoanMuc_XoaKhoanMuc);
            // 
            // cmbMaHang
            // 
            this.cmbMaHang.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.cmbMaHang.Appearance.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.cmbMaHang.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.cmbMaHang.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.cmbMaHang.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmbMaHang.Appearance.Options.UseBackColor = true;
            this.cmbMaHang.Appearance.Options.UseBorderColor = true;
            this.cmbMaHang.Appearance.Options.UseFont = true;
            this.cmbMaHang.Appearance.Options.UseForeColor = true;
            this.cmbMaHang.DataSource = null;
            this.cmbMaHang.DisplayColumn = null;
            this.cmbMaHang.EditValue = null;
            this.cmbMaHang.Location = new System.Drawing.Point(154, 144);
            this.cmbMaHang.Name = "cmbMaHang";
            this.cmbMaHang.PopupHeight = 293;
            this.cmbMaHang.PopupWidth = 550;
            this.cmbMaHang.SearchWithNumber = false;
            this.cmbMaHang.ShouldSkipChangingEnterToTab = true;
            this.cmbMaHang.ShowAddButton = false;
            this.cmbMaHang.Size = new System.Drawing.Size(270, 20);
            this.cmbMaHang.SortColumn = "";
            this.cmbMaHang.TabIndex = 159;
            this.cmbMaHang.ValueColumn = null;
            this.cmbMaHang.RequireShowThongTinTonKho += new CustomControls.MultiSearchDropDown.OnRequireShowThongTinTonKhoHandler(this.cmbMaHang_RequireShowThongTinTonKho);
            this.cmbMaHang.RequireHideThongTinTonKho += new CustomControls.MultiSearchDropDown.RequireHideThongTinTonKhoHandler(this.cmbMaHang_RequireHideThongTinTonKho);
            this.cmbMaHang.EditValueChanged += new CustomControls.MultiSearchDropDown.OnEditValueChanged(this.cmbMaHang_EditValueChanged);
            this.cmbMaHang.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbMaHang_KeyPress);
            // 
            // lblThongTinTonKho
            // 
            this.lblThongTinTonKho.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblThongTinTonKho.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblThongTinTonKho.Appearance.ForeColor = System.Drawing.Color.DarkRed;
            this.lblThongTinTonKho.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.RightCenter;
            this.lblThongTinTonKho.Location = new System.Drawing.Point(430, 148);
            this.lblThongTinTonKho.Name = "lblThongTinTonKho";
            this.lblThongTinTonKho.Size = new System.Drawing.Size(84, 13);
            this.lblThongTinTonKho.TabIndex = 2099;
            this.lblThongTinTonKho.Text = "Thông tin tồn kho";
            this.lblThongTinTonKho.Visible = false;
            // 
            // btnEdit
            // 
            this.btnEdit.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnEdit.Appearance.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Bold);
            this.btnEdit.Appearance.Options.UseFont = true;
            this.btnEdit.Location = new System.Drawing.Point(916, 612);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(215, 37);
            this.btnEdit.TabIndex = 2102;
            this.btnEdit.TabStop = false;
            this.btnEdit.Text = "Sửa ";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnClose.Appearance.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Bold);
            this.btnClose.Appearance.Options.UseFont = true;
            this.btnClose.Location = new System.Drawing.Point(1137, 612);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(201, 37);
            this.btnClose.TabIndex = 2038;
            this.btnClose.TabStop = false;
            this.btnClose.Text = "&Đóng";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnCreateNew
            // 
            this.btnCreateNew.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnCreateNew.Appearance.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Bold);
            this.btnCreateNew.Appearance.Options.UseFont = true;
            this.btnCreateNew.Location = new System.Drawing.Point(690, 612);
            this.btnCreateNew.Name = "btnCreateNew";
            this.btnCreateNew.Size = new System.Drawing.Size(220, 37);
            this.btnCreateNew.TabIndex = 2033;
            this.btnCreateNew.TabStop = false;
            this.btnCreateNew.Text = "&Tạo mới (F2)";
            this.btnCreateNew.ToolTip = "F2. Tạo mới hóa đơn";
            this.btnCreateNew.Click += new System.EventHandler(this.btnCreateNew_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnPrint.Appearance.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Bold);
            this.btnPrint.Appearance.Options.UseFont = true;
            this.btnPrint.Location = new System.Drawing.Point(452, 612);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(232, 37);
            this.btnPrint.TabIndex = 2032;
            this.btnPrint.TabStop = false;
            this.btnPrint.Text = "In (F12)";
            this.btnPrint.ToolTip = "F7 hoặc F12";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnSave.Appearance.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Bold);
            this.btnSave.Appearance.Options.UseFont = true;
            this.btnSave.Location = new System.Drawing.Point(235, 612);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(211, 37);
            this.btnSave.TabIndex = 2026;
            this.btnSave.TabStop = false;
            this.btnSave.Text = "Lưu (F4)";
            this.btnSave.ToolTip = "F4. Lưu hóa đơn";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnReload
            // 
            this.btnReload.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnReload.Image = ((System.Drawing.Image)(resources.GetObject("btnReload.Image")));
            this.btnReload.Location = new System.Drawing.Point(1184, 144);
            this.btnReload.Name = "btnReload";
            this.btnReload.Size = new System.Drawing.Size(149, 23);
            this.btnReload.TabIndex = 2123;
            this.btnReload.TabStop = false;
            this.btnReload.Text = "Cập nhật danh mục (F5)";
            this.btnReload.Click += new System.EventHandler(this.btnReload_Click);
            // 
            // FrmEditHoaDonBanLe1366x768Clinic
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1350, 655);
            this.Controls.Add(this.btnReload);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.lblThongTinTonKho);
            this.Controls.Add(this.divider1);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnCreateNew);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnSaveAndPrint);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.customGridKhoanMuc);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.cmbMaHang);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmEditHoaDonBanLe1366x768Clinic";
            this.Text = "Xuất thuốc BHYT";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmEditHoaDonBanLe_FormClosing);
            this.Load += new System.EventHandler(this.FrmEditHoaDonBanLe1366x768_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtSo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateNgay.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateNgay.Properties)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
