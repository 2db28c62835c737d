namespace BanLe
{
    partial class FrmEditHoaDonBanLe1366x768_KhaiThue
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEditHoaDonBanLe1366x768_KhaiThue));
            label14 = new System.Windows.Forms.Label();
            label10 = new System.Windows.Forms.Label();
            labelControl3 = new DevExpress.XtraEditors.LabelControl();
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            lblTenMay = new DevExpress.XtraEditors.LabelControl();
            lblNguoiBan = new DevExpress.XtraEditors.LabelControl();
            lblTenCuaHang = new DevExpress.XtraEditors.LabelControl();
            txtSo = new DevExpress.XtraEditors.TextEdit();
            dateNgay = new DevExpress.XtraEditors.DateEdit();
            label3 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            panel3 = new System.Windows.Forms.Panel();
            label5 = new System.Windows.Forms.Label();
            label7 = new System.Windows.Forms.Label();
            divider2 = new DividerPanel.Divider();
            panel4 = new System.Windows.Forms.Panel();
            multiSearchDropDown1 = new CustomControls.MultiSearchDropDown();
            divider3 = new DividerPanel.Divider();
            label1 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            textEdit1 = new DevExpress.XtraEditors.TextEdit();
            label6 = new System.Windows.Forms.Label();
            txtTongSoTien = new DevExpress.XtraEditors.TextEdit();
            lblQuyDoi = new System.Windows.Forms.Label();
            txtTongDauHang = new DevExpress.XtraEditors.TextEdit();
            label12 = new System.Windows.Forms.Label();
            txtSoTienKhachDua = new DevExpress.XtraEditors.TextEdit();
            lblKhachDua = new System.Windows.Forms.Label();
            lblTienThua = new System.Windows.Forms.Label();
            txtSoTienTraLai = new DevExpress.XtraEditors.TextEdit();
            btnSaveAndPrint = new DevExpress.XtraEditors.SimpleButton();
            groupControl1 = new DevExpress.XtraEditors.GroupControl();
            label27 = new System.Windows.Forms.Label();
            btnDownPDFInvoice = new DevExpress.XtraEditors.SimpleButton();
            btnDSinvoice = new DevExpress.XtraEditors.SimpleButton();
            btnCapNhatInvioce = new DevExpress.XtraEditors.SimpleButton();
            btnSaveInvoice = new DevExpress.XtraEditors.SimpleButton();
            cmbPTTT = new CustomControls.MultiSearchDropDown();
            cmbTimKiem = new CustomControls.MultiSearchDropDown();
            cmbKyHieuHoaDonInvoice = new CustomControls.MultiSearchDropDown();
            cmbDoiTuong = new CustomControls.MultiSearchDropDown();
            label22 = new System.Windows.Forms.Label();
            label20 = new System.Windows.Forms.Label();
            cmbKho = new CustomControls.MultiSearchDropDown();
            txtTongGiaBia = new DevExpress.XtraEditors.TextEdit();
            label15 = new System.Windows.Forms.Label();
            timer = new System.Windows.Forms.Timer();
            divider1 = new DividerPanel.Divider();
            customGridKhoanMuc = new CustomControls.CustomGrid();
            cmbMaHang = new CustomControls.MultiSearchDropDown();
            lblThongTinTonKho = new DevExpress.XtraEditors.LabelControl();
            txtTongChietKhau = new DevExpress.XtraEditors.TextEdit();
            label8 = new System.Windows.Forms.Label();
            timerKhuyenMai = new System.Windows.Forms.Timer();
            btnEdit = new DevExpress.XtraEditors.SimpleButton();
            btnClose = new DevExpress.XtraEditors.SimpleButton();
            btnCreateNew = new DevExpress.XtraEditors.SimpleButton();
            btnPrint = new DevExpress.XtraEditors.SimpleButton();
            btnSave = new DevExpress.XtraEditors.SimpleButton();
            chkIsETC = new System.Windows.Forms.CheckBox();
            btnMoFormPhu = new DevExpress.XtraEditors.SimpleButton();
            btnLichSuNguoiMua = new DevExpress.XtraEditors.SimpleButton();
            panel1 = new System.Windows.Forms.Panel();
            cmbTenKH = new CustomControls.MultiSearchDropDownForReason();
            label13 = new System.Windows.Forms.Label();
            txtMST = new DevExpress.XtraEditors.TextEdit();
            txtCty = new DevExpress.XtraEditors.TextEdit();
            btnTraCuuMST = new DevExpress.XtraEditors.SimpleButton();
            txtEmail = new DevExpress.XtraEditors.TextEdit();
            label23 = new System.Windows.Forms.Label();
            txtNganHang = new DevExpress.XtraEditors.TextEdit();
            label9 = new System.Windows.Forms.Label();
            label11 = new System.Windows.Forms.Label();
            txtDiaChi = new DevExpress.XtraEditors.TextEdit();
            label24 = new System.Windows.Forms.Label();
            txtSTK = new DevExpress.XtraEditors.TextEdit();
            label16 = new System.Windows.Forms.Label();
            label21 = new System.Windows.Forms.Label();
            txtSDT = new DevExpress.XtraEditors.TextEdit();
            label17 = new System.Windows.Forms.Label();
            btnReloadKH = new DevExpress.XtraEditors.SimpleButton();
            btnReload = new DevExpress.XtraEditors.SimpleButton();
            chkGiamDoanhThuTheoNQ = new System.Windows.Forms.CheckBox();
            label18 = new System.Windows.Forms.Label();
            txtTienGiam = new DevExpress.XtraEditors.TextEdit();
            btnExportToExcel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)txtSo.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dateNgay.Properties.VistaTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dateNgay.Properties).BeginInit();
            tableLayoutPanel2.SuspendLayout();
            panel3.SuspendLayout();
            panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)textEdit1.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtTongSoTien.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtTongDauHang.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtSoTienKhachDua.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtSoTienTraLai.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)groupControl1).BeginInit();
            groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)txtTongGiaBia.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtTongChietKhau.Properties).BeginInit();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)txtMST.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtCty.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtEmail.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtNganHang.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtDiaChi.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtSTK.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtSDT.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtTienGiam.Properties).BeginInit();
            SuspendLayout();
            // 
            // label14
            // 
            label14.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            label14.AutoSize = true;
            label14.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            label14.Location = new System.Drawing.Point(958, 26);
            label14.Name = "label14";
            label14.Size = new System.Drawing.Size(57, 13);
            label14.TabIndex = 125;
            label14.Text = "Kho xuất";
            // 
            // label10
            // 
            label10.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            label10.AutoSize = true;
            label10.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            label10.Location = new System.Drawing.Point(958, 52);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(72, 13);
            label10.TabIndex = 125;
            label10.Text = "Khách hàng";
            // 
            // labelControl3
            // 
            labelControl3.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            labelControl3.Location = new System.Drawing.Point(14, 58);
            labelControl3.Name = "labelControl3";
            labelControl3.Size = new System.Drawing.Size(52, 13);
            labelControl3.TabIndex = 3;
            labelControl3.Text = "Tên máy:";
            // 
            // labelControl1
            // 
            labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            labelControl1.Location = new System.Drawing.Point(253, 58);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new System.Drawing.Size(59, 13);
            labelControl1.TabIndex = 2;
            labelControl1.Text = "Người bán:";
            // 
            // lblTenMay
            // 
            lblTenMay.Location = new System.Drawing.Point(72, 58);
            lblTenMay.Name = "lblTenMay";
            lblTenMay.Size = new System.Drawing.Size(41, 13);
            lblTenMay.TabIndex = 2;
            lblTenMay.Text = "Tên máy";
            // 
            // lblNguoiBan
            // 
            lblNguoiBan.Location = new System.Drawing.Point(318, 58);
            lblNguoiBan.Name = "lblNguoiBan";
            lblNguoiBan.Size = new System.Drawing.Size(49, 13);
            lblNguoiBan.TabIndex = 2;
            lblNguoiBan.Text = "Người bán";
            // 
            // lblTenCuaHang
            // 
            lblTenCuaHang.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            lblTenCuaHang.Appearance.ForeColor = System.Drawing.SystemColors.HotTrack;
            lblTenCuaHang.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            lblTenCuaHang.Location = new System.Drawing.Point(14, 16);
            lblTenCuaHang.Name = "lblTenCuaHang";
            lblTenCuaHang.Size = new System.Drawing.Size(596, 36);
            lblTenCuaHang.TabIndex = 0;
            lblTenCuaHang.Text = "Cửa hàng sách XYZ";
            // 
            // txtSo
            // 
            txtSo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            txtSo.EnterMoveNextControl = true;
            txtSo.Location = new System.Drawing.Point(1207, 49);
            txtSo.Name = "txtSo";
            txtSo.Size = new System.Drawing.Size(114, 20);
            txtSo.TabIndex = 4;
            txtSo.EditValueChanged += txtSo_EditValueChanged;
            // 
            // dateNgay
            // 
            dateNgay.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            dateNgay.EditValue = new System.DateTime(2010, 10, 5, 15, 22, 21, 60);
            dateNgay.EnterMoveNextControl = true;
            dateNgay.Location = new System.Drawing.Point(1207, 23);
            dateNgay.Name = "dateNgay";
            dateNgay.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dateNgay.Properties.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            dateNgay.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            dateNgay.Properties.Mask.EditMask = "dd/MM/yyyy HH:mm";
            dateNgay.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            dateNgay.Size = new System.Drawing.Size(114, 20);
            dateNgay.TabIndex = 3;
            // 
            // label3
            // 
            label3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            label3.AutoSize = true;
            label3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            label3.Location = new System.Drawing.Point(1161, 52);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(41, 13);
            label3.TabIndex = 137;
            label3.Text = "Số HĐ";
            // 
            // label4
            // 
            label4.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            label4.AutoSize = true;
            label4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            label4.Location = new System.Drawing.Point(1160, 26);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(35, 13);
            label4.TabIndex = 136;
            label4.Text = "Ngày";
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.ColumnCount = 2;
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel2.Controls.Add(panel3, 1, 0);
            tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 1;
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanel2.Size = new System.Drawing.Size(200, 100);
            tableLayoutPanel2.TabIndex = 0;
            // 
            // panel3
            // 
            panel3.Controls.Add(label5);
            panel3.Controls.Add(label7);
            panel3.Controls.Add(divider2);
            panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            panel3.Location = new System.Drawing.Point(100, 0);
            panel3.Margin = new System.Windows.Forms.Padding(0);
            panel3.Name = "panel3";
            panel3.Size = new System.Drawing.Size(100, 100);
            panel3.TabIndex = 2;
            panel3.TabStop = true;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(200, 31);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(20, 13);
            label5.TabIndex = 133;
            label5.Text = "Số";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(61, 31);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(32, 13);
            label7.TabIndex = 128;
            label7.Text = "Ngày";
            // 
            // divider2
            // 
            divider2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            divider2.Border3DStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            divider2.DisplayText = "Chứng từ";
            divider2.Location = new System.Drawing.Point(11, 3);
            divider2.Name = "divider2";
            divider2.Size = new System.Drawing.Size(323, 19);
            divider2.TabIndex = 1000;
            divider2.TabStop = false;
            divider2.TextColour = System.Drawing.SystemColors.Highlight;
            divider2.TextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            divider2.TextSide = System.Windows.Forms.DockStyle.Left;
            // 
            // panel4
            // 
            panel4.Controls.Add(multiSearchDropDown1);
            panel4.Controls.Add(divider3);
            panel4.Controls.Add(label1);
            panel4.Controls.Add(label2);
            panel4.Controls.Add(textEdit1);
            panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            panel4.Location = new System.Drawing.Point(0, 0);
            panel4.Margin = new System.Windows.Forms.Padding(0);
            panel4.Name = "panel4";
            panel4.Size = new System.Drawing.Size(346, 133);
            panel4.TabIndex = 1;
            panel4.TabStop = true;
            // 
            // multiSearchDropDown1
            // 
            multiSearchDropDown1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            multiSearchDropDown1.DataSource = null;
            multiSearchDropDown1.DisplayColumn = null;
            multiSearchDropDown1.EditValue = null;
            multiSearchDropDown1.Location = new System.Drawing.Point(103, 28);
            multiSearchDropDown1.Name = "multiSearchDropDown1";
            multiSearchDropDown1.PopupHeight = 293;
            multiSearchDropDown1.PopupWidth = 328;
            multiSearchDropDown1.SearchWithNumber = false;
            multiSearchDropDown1.ShouldSkipChangingEnterToTab = false;
            multiSearchDropDown1.ShowAddButton = false;
            multiSearchDropDown1.Size = new System.Drawing.Size(223, 20);
            multiSearchDropDown1.SortColumn = "";
            multiSearchDropDown1.TabIndex = 2;
            multiSearchDropDown1.ValueColumn = null;
            // 
            // divider3
            // 
            divider3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            divider3.Border3DStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            divider3.DisplayText = "Khách hàng";
            divider3.Location = new System.Drawing.Point(3, 3);
            divider3.Name = "divider3";
            divider3.Size = new System.Drawing.Size(323, 19);
            divider3.TabIndex = 1000;
            divider3.TabStop = false;
            divider3.TextColour = System.Drawing.SystemColors.Highlight;
            divider3.TextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            divider3.TextSide = System.Windows.Forms.DockStyle.Left;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(14, 31);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(70, 13);
            label1.TabIndex = 125;
            label1.Text = "Mã đối tượng";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(14, 57);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(82, 13);
            label2.TabIndex = 125;
            label2.Text = "Người nhận tiền";
            // 
            // textEdit1
            // 
            textEdit1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            textEdit1.EnterMoveNextControl = true;
            textEdit1.Location = new System.Drawing.Point(103, 54);
            textEdit1.Name = "textEdit1";
            textEdit1.Size = new System.Drawing.Size(223, 20);
            textEdit1.TabIndex = 3;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label6.Location = new System.Drawing.Point(13, 192);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(96, 13);
            label6.TabIndex = 2014;
            label6.Text = "Chọn thuốc (F7)";
            // 
            // txtTongSoTien
            // 
            txtTongSoTien.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            txtTongSoTien.Location = new System.Drawing.Point(1137, 550);
            txtTongSoTien.Name = "txtTongSoTien";
            txtTongSoTien.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            txtTongSoTien.Properties.Appearance.Options.UseFont = true;
            txtTongSoTien.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtTongSoTien.Properties.ReadOnly = true;
            txtTongSoTien.Size = new System.Drawing.Size(201, 36);
            txtTongSoTien.TabIndex = 2023;
            txtTongSoTien.EditValueChanged += txtTongSoTien_EditValueChanged;
            // 
            // lblQuyDoi
            // 
            lblQuyDoi.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            lblQuyDoi.AutoSize = true;
            lblQuyDoi.Font = new System.Drawing.Font("Tahoma", 14F);
            lblQuyDoi.Location = new System.Drawing.Point(987, 558);
            lblQuyDoi.Name = "lblQuyDoi";
            lblQuyDoi.Size = new System.Drawing.Size(144, 23);
            lblQuyDoi.TabIndex = 2024;
            lblQuyDoi.Text = "Tiền thanh toán";
            // 
            // txtTongDauHang
            // 
            txtTongDauHang.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            txtTongDauHang.Location = new System.Drawing.Point(340, 550);
            txtTongDauHang.Name = "txtTongDauHang";
            txtTongDauHang.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtTongDauHang.Properties.Appearance.Options.UseFont = true;
            txtTongDauHang.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtTongDauHang.Properties.ReadOnly = true;
            txtTongDauHang.Size = new System.Drawing.Size(201, 36);
            txtTongDauHang.TabIndex = 2034;
            // 
            // label12
            // 
            label12.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            label12.AutoSize = true;
            label12.Font = new System.Drawing.Font("Tahoma", 14F);
            label12.Location = new System.Drawing.Point(190, 558);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(122, 23);
            label12.TabIndex = 2035;
            label12.Text = "Số đầu thuốc";
            // 
            // txtSoTienKhachDua
            // 
            txtSoTienKhachDua.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            txtSoTienKhachDua.Location = new System.Drawing.Point(1137, 592);
            txtSoTienKhachDua.Name = "txtSoTienKhachDua";
            txtSoTienKhachDua.Properties.Appearance.BackColor = System.Drawing.Color.AliceBlue;
            txtSoTienKhachDua.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            txtSoTienKhachDua.Properties.Appearance.Options.UseBackColor = true;
            txtSoTienKhachDua.Properties.Appearance.Options.UseFont = true;
            txtSoTienKhachDua.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtSoTienKhachDua.Size = new System.Drawing.Size(201, 36);
            txtSoTienKhachDua.TabIndex = 2036;
            txtSoTienKhachDua.EditValueChanged += txtSoTienKhachDua_EditValueChanged;
            txtSoTienKhachDua.MouseClick += txtSoTienKhachDua_MouseClick;
            // 
            // lblKhachDua
            // 
            lblKhachDua.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            lblKhachDua.AutoSize = true;
            lblKhachDua.Font = new System.Drawing.Font("Tahoma", 14F);
            lblKhachDua.Location = new System.Drawing.Point(987, 598);
            lblKhachDua.Name = "lblKhachDua";
            lblKhachDua.Size = new System.Drawing.Size(141, 23);
            lblKhachDua.TabIndex = 2037;
            lblKhachDua.Text = "Khách đưa (F6)";
            // 
            // lblTienThua
            // 
            lblTienThua.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            lblTienThua.AutoSize = true;
            lblTienThua.Font = new System.Drawing.Font("Tahoma", 14F);
            lblTienThua.Location = new System.Drawing.Point(987, 642);
            lblTienThua.Name = "lblTienThua";
            lblTienThua.Size = new System.Drawing.Size(91, 23);
            lblTienThua.TabIndex = 2037;
            lblTienThua.Text = "Tiền thừa";
            // 
            // txtSoTienTraLai
            // 
            txtSoTienTraLai.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            txtSoTienTraLai.Location = new System.Drawing.Point(1137, 634);
            txtSoTienTraLai.Name = "txtSoTienTraLai";
            txtSoTienTraLai.Properties.Appearance.BackColor = System.Drawing.Color.SkyBlue;
            txtSoTienTraLai.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            txtSoTienTraLai.Properties.Appearance.Options.UseBackColor = true;
            txtSoTienTraLai.Properties.Appearance.Options.UseFont = true;
            txtSoTienTraLai.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtSoTienTraLai.Size = new System.Drawing.Size(201, 36);
            txtSoTienTraLai.TabIndex = 2036;
            txtSoTienTraLai.EditValueChanged += txtSoTienKhachDua_EditValueChanged;
            // 
            // btnSaveAndPrint
            // 
            btnSaveAndPrint.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            btnSaveAndPrint.Appearance.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Bold);
            btnSaveAndPrint.Appearance.Options.UseFont = true;
            btnSaveAndPrint.Location = new System.Drawing.Point(12, 679);
            btnSaveAndPrint.LookAndFeel.SkinName = "DevExpress Dark Style";
            btnSaveAndPrint.Name = "btnSaveAndPrint";
            btnSaveAndPrint.Size = new System.Drawing.Size(215, 37);
            btnSaveAndPrint.TabIndex = 2030;
            btnSaveAndPrint.TabStop = false;
            btnSaveAndPrint.Text = "Lưu và In (F8)";
            btnSaveAndPrint.ToolTip = "F8. Lưu rồi in hóa đơn";
            btnSaveAndPrint.Click += btnSaveAndPrint_Click;
            // 
            // groupControl1
            // 
            groupControl1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            groupControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            groupControl1.Controls.Add(label27);
            groupControl1.Controls.Add(btnDownPDFInvoice);
            groupControl1.Controls.Add(btnDSinvoice);
            groupControl1.Controls.Add(btnCapNhatInvioce);
            groupControl1.Controls.Add(btnSaveInvoice);
            groupControl1.Controls.Add(labelControl3);
            groupControl1.Controls.Add(cmbPTTT);
            groupControl1.Controls.Add(cmbTimKiem);
            groupControl1.Controls.Add(cmbKyHieuHoaDonInvoice);
            groupControl1.Controls.Add(cmbDoiTuong);
            groupControl1.Controls.Add(lblTenCuaHang);
            groupControl1.Controls.Add(labelControl1);
            groupControl1.Controls.Add(label22);
            groupControl1.Controls.Add(lblTenMay);
            groupControl1.Controls.Add(label20);
            groupControl1.Controls.Add(lblNguoiBan);
            groupControl1.Controls.Add(label10);
            groupControl1.Controls.Add(cmbKho);
            groupControl1.Controls.Add(dateNgay);
            groupControl1.Controls.Add(label14);
            groupControl1.Controls.Add(label4);
            groupControl1.Controls.Add(txtSo);
            groupControl1.Controls.Add(label3);
            groupControl1.Location = new System.Drawing.Point(12, 12);
            groupControl1.Name = "groupControl1";
            groupControl1.Size = new System.Drawing.Size(1326, 145);
            groupControl1.TabIndex = 2039;
            groupControl1.Text = "Thông tin hóa đơn";
            // 
            // label27
            // 
            label27.AutoSize = true;
            label27.Location = new System.Drawing.Point(759, 26);
            label27.Name = "label27";
            label27.Size = new System.Drawing.Size(139, 13);
            label27.TabIndex = 2131;
            label27.Text = "Tìm kiếm Cty + MST đã mua";
            // 
            // btnDownPDFInvoice
            // 
            btnDownPDFInvoice.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnDownPDFInvoice.Location = new System.Drawing.Point(1254, 115);
            btnDownPDFInvoice.Name = "btnDownPDFInvoice";
            btnDownPDFInvoice.Size = new System.Drawing.Size(67, 23);
            btnDownPDFInvoice.TabIndex = 2125;
            btnDownPDFInvoice.TabStop = false;
            btnDownPDFInvoice.Text = "Tải HĐ";
            btnDownPDFInvoice.Click += btnDownPDFInvoice_Click;
            // 
            // btnDSinvoice
            // 
            btnDSinvoice.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnDSinvoice.Location = new System.Drawing.Point(1148, 115);
            btnDSinvoice.Name = "btnDSinvoice";
            btnDSinvoice.Size = new System.Drawing.Size(85, 23);
            btnDSinvoice.TabIndex = 2126;
            btnDSinvoice.TabStop = false;
            btnDSinvoice.Text = "Danh sách HĐ";
            btnDSinvoice.Click += btnDSinvoice_Click;
            // 
            // btnCapNhatInvioce
            // 
            btnCapNhatInvioce.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnCapNhatInvioce.Location = new System.Drawing.Point(1052, 115);
            btnCapNhatInvioce.Name = "btnCapNhatInvioce";
            btnCapNhatInvioce.Size = new System.Drawing.Size(74, 23);
            btnCapNhatInvioce.TabIndex = 2123;
            btnCapNhatInvioce.TabStop = false;
            btnCapNhatInvioce.Text = "Cập nhật HĐ";
            btnCapNhatInvioce.Click += btnCapNhatInvioce_Click;
            // 
            // btnSaveInvoice
            // 
            btnSaveInvoice.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnSaveInvoice.Location = new System.Drawing.Point(963, 115);
            btnSaveInvoice.Name = "btnSaveInvoice";
            btnSaveInvoice.Size = new System.Drawing.Size(68, 23);
            btnSaveInvoice.TabIndex = 2124;
            btnSaveInvoice.TabStop = false;
            btnSaveInvoice.Text = "Thêm HĐ";
            btnSaveInvoice.Click += btnSaveInvoice_Click;
            // 
            // cmbPTTT
            // 
            cmbPTTT.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            cmbPTTT.DataSource = null;
            cmbPTTT.DisplayColumn = null;
            cmbPTTT.EditValue = null;
            cmbPTTT.Location = new System.Drawing.Point(1208, 75);
            cmbPTTT.Name = "cmbPTTT";
            cmbPTTT.PopupHeight = 293;
            cmbPTTT.PopupWidth = 328;
            cmbPTTT.SearchWithNumber = true;
            cmbPTTT.ShouldSkipChangingEnterToTab = false;
            cmbPTTT.ShowAddButton = false;
            cmbPTTT.Size = new System.Drawing.Size(113, 20);
            cmbPTTT.SortColumn = "";
            cmbPTTT.TabIndex = 1;
            cmbPTTT.TabStop = false;
            cmbPTTT.ValueColumn = null;
            cmbPTTT.KeyPress += cmbDoiTuong_KeyPress;
            // 
            // cmbTimKiem
            // 
            cmbTimKiem.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            cmbTimKiem.DataSource = null;
            cmbTimKiem.DisplayColumn = null;
            cmbTimKiem.EditValue = null;
            cmbTimKiem.Location = new System.Drawing.Point(726, 47);
            cmbTimKiem.Name = "cmbTimKiem";
            cmbTimKiem.PopupHeight = 293;
            cmbTimKiem.PopupWidth = 328;
            cmbTimKiem.SearchWithNumber = true;
            cmbTimKiem.ShouldSkipChangingEnterToTab = false;
            cmbTimKiem.ShowAddButton = false;
            cmbTimKiem.Size = new System.Drawing.Size(196, 20);
            cmbTimKiem.SortColumn = "";
            cmbTimKiem.TabIndex = 1;
            cmbTimKiem.TabStop = false;
            cmbTimKiem.ValueColumn = null;
            cmbTimKiem.EditValueChanged += cmbTimKiem_EditValueChanged;
            // 
            // cmbKyHieuHoaDonInvoice
            // 
            cmbKyHieuHoaDonInvoice.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            cmbKyHieuHoaDonInvoice.DataSource = null;
            cmbKyHieuHoaDonInvoice.DisplayColumn = null;
            cmbKyHieuHoaDonInvoice.EditValue = null;
            cmbKyHieuHoaDonInvoice.Location = new System.Drawing.Point(1041, 75);
            cmbKyHieuHoaDonInvoice.Name = "cmbKyHieuHoaDonInvoice";
            cmbKyHieuHoaDonInvoice.PopupHeight = 293;
            cmbKyHieuHoaDonInvoice.PopupWidth = 328;
            cmbKyHieuHoaDonInvoice.SearchWithNumber = true;
            cmbKyHieuHoaDonInvoice.ShouldSkipChangingEnterToTab = false;
            cmbKyHieuHoaDonInvoice.ShowAddButton = false;
            cmbKyHieuHoaDonInvoice.Size = new System.Drawing.Size(113, 20);
            cmbKyHieuHoaDonInvoice.SortColumn = "";
            cmbKyHieuHoaDonInvoice.TabIndex = 1;
            cmbKyHieuHoaDonInvoice.TabStop = false;
            cmbKyHieuHoaDonInvoice.ValueColumn = null;
            cmbKyHieuHoaDonInvoice.KeyPress += cmbDoiTuong_KeyPress;
            // 
            // cmbDoiTuong
            // 
            cmbDoiTuong.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            cmbDoiTuong.DataSource = null;
            cmbDoiTuong.DisplayColumn = null;
            cmbDoiTuong.EditValue = null;
            cmbDoiTuong.Location = new System.Drawing.Point(1041, 49);
            cmbDoiTuong.Name = "cmbDoiTuong";
            cmbDoiTuong.PopupHeight = 293;
            cmbDoiTuong.PopupWidth = 328;
            cmbDoiTuong.SearchWithNumber = true;
            cmbDoiTuong.ShouldSkipChangingEnterToTab = false;
            cmbDoiTuong.ShowAddButton = false;
            cmbDoiTuong.Size = new System.Drawing.Size(113, 20);
            cmbDoiTuong.SortColumn = "";
            cmbDoiTuong.TabIndex = 1;
            cmbDoiTuong.TabStop = false;
            cmbDoiTuong.ValueColumn = null;
            cmbDoiTuong.KeyPress += cmbDoiTuong_KeyPress;
            // 
            // label22
            // 
            label22.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            label22.AutoSize = true;
            label22.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            label22.Location = new System.Drawing.Point(1163, 78);
            label22.Name = "label22";
            label22.Size = new System.Drawing.Size(35, 13);
            label22.TabIndex = 125;
            label22.Text = "PTTT";
            // 
            // label20
            // 
            label20.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            label20.AutoSize = true;
            label20.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            label20.Location = new System.Drawing.Point(958, 78);
            label20.Name = "label20";
            label20.Size = new System.Drawing.Size(68, 13);
            label20.TabIndex = 125;
            label20.Text = "Ký hiệu HĐ";
            // 
            // cmbKho
            // 
            cmbKho.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            cmbKho.DataSource = null;
            cmbKho.DisplayColumn = null;
            cmbKho.EditValue = null;
            cmbKho.Location = new System.Drawing.Point(1041, 23);
            cmbKho.Name = "cmbKho";
            cmbKho.PopupHeight = 293;
            cmbKho.PopupWidth = 328;
            cmbKho.SearchWithNumber = true;
            cmbKho.ShouldSkipChangingEnterToTab = false;
            cmbKho.ShowAddButton = false;
            cmbKho.Size = new System.Drawing.Size(113, 20);
            cmbKho.SortColumn = "";
            cmbKho.TabIndex = 3;
            cmbKho.TabStop = false;
            cmbKho.ValueColumn = null;
            cmbKho.EditValueChanged += cmbKho_EditValueChanged;
            cmbKho.KeyPress += cmbDoiTuong_KeyPress;
            // 
            // txtTongGiaBia
            // 
            txtTongGiaBia.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            txtTongGiaBia.Location = new System.Drawing.Point(733, 550);
            txtTongGiaBia.Name = "txtTongGiaBia";
            txtTongGiaBia.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtTongGiaBia.Properties.Appearance.Options.UseFont = true;
            txtTongGiaBia.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtTongGiaBia.Properties.ReadOnly = true;
            txtTongGiaBia.Size = new System.Drawing.Size(201, 36);
            txtTongGiaBia.TabIndex = 2041;
            // 
            // label15
            // 
            label15.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            label15.AutoSize = true;
            label15.Font = new System.Drawing.Font("Tahoma", 14F);
            label15.Location = new System.Drawing.Point(583, 557);
            label15.Name = "label15";
            label15.Size = new System.Drawing.Size(135, 23);
            label15.TabIndex = 2042;
            label15.Text = "Tiền giá bán lẻ";
            // 
            // timer
            // 
            timer.Enabled = true;
            timer.Interval = 1800000;
            timer.Tick += timer_Tick;
            // 
            // divider1
            // 
            divider1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            divider1.Border3DStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            divider1.DisplayText = "Chi tiết các khoản mục";
            divider1.Location = new System.Drawing.Point(12, 157);
            divider1.Name = "divider1";
            divider1.Size = new System.Drawing.Size(1329, 19);
            divider1.TabIndex = 2040;
            divider1.TextColour = System.Drawing.SystemColors.Highlight;
            divider1.TextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            divider1.TextSide = System.Windows.Forms.DockStyle.Left;
            // 
            // customGridKhoanMuc
            // 
            customGridKhoanMuc.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            customGridKhoanMuc.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            customGridKhoanMuc.Appearance.Options.UseFont = true;
            customGridKhoanMuc.DataSource = null;
            customGridKhoanMuc.HtDataForGrid = (System.Collections.Hashtable)resources.GetObject("customGridKhoanMuc.HtDataForGrid");
            customGridKhoanMuc.Location = new System.Drawing.Point(12, 214);
            customGridKhoanMuc.Name = "customGridKhoanMuc";
            customGridKhoanMuc.PopupHeight = 207;
            customGridKhoanMuc.PopupWidth = 550;
            customGridKhoanMuc.ShowButtonEditHangHoa = false;
            customGridKhoanMuc.ShowFooter = false;
            customGridKhoanMuc.Size = new System.Drawing.Size(1326, 328);
            customGridKhoanMuc.TabIndex = 2008;
            customGridKhoanMuc.TabStop = false;
            customGridKhoanMuc.RequireShowThongTinTonKho += customGridKhoanMuc_RequireShowThongTinTonKho;
            customGridKhoanMuc.RequireHideThongTinTonKho += cmbMaHang_RequireHideThongTinTonKho;
            customGridKhoanMuc.XoaKhoanMuc += customGridKhoanMuc_XoaKhoanMuc;
            // 
            // cmbMaHang
            // 
            cmbMaHang.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            cmbMaHang.Appearance.BackColor2 = System.Drawing.Color.FromArgb(255, 224, 192);
            cmbMaHang.Appearance.BorderColor = System.Drawing.Color.FromArgb(255, 224, 192);
            cmbMaHang.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            cmbMaHang.Appearance.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
            cmbMaHang.Appearance.Options.UseBackColor = true;
            cmbMaHang.Appearance.Options.UseBorderColor = true;
            cmbMaHang.Appearance.Options.UseFont = true;
            cmbMaHang.Appearance.Options.UseForeColor = true;
            cmbMaHang.DataSource = null;
            cmbMaHang.DisplayColumn = null;
            cmbMaHang.EditValue = null;
            cmbMaHang.Location = new System.Drawing.Point(152, 188);
            cmbMaHang.Name = "cmbMaHang";
            cmbMaHang.PopupHeight = 293;
            cmbMaHang.PopupWidth = 550;
            cmbMaHang.SearchWithNumber = false;
            cmbMaHang.ShouldSkipChangingEnterToTab = true;
            cmbMaHang.ShowAddButton = false;
            cmbMaHang.Size = new System.Drawing.Size(270, 20);
            cmbMaHang.SortColumn = "";
            cmbMaHang.TabIndex = 159;
            cmbMaHang.ValueColumn = null;
            cmbMaHang.RequireShowThongTinTonKho += cmbMaHang_RequireShowThongTinTonKho;
            cmbMaHang.RequireHideThongTinTonKho += cmbMaHang_RequireHideThongTinTonKho;
            cmbMaHang.EditValueChanged += cmbMaHang_EditValueChanged;
            cmbMaHang.KeyPress += cmbMaHang_KeyPress;
            // 
            // lblThongTinTonKho
            // 
            lblThongTinTonKho.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            lblThongTinTonKho.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblThongTinTonKho.Appearance.ForeColor = System.Drawing.Color.DarkRed;
            lblThongTinTonKho.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.RightCenter;
            lblThongTinTonKho.Location = new System.Drawing.Point(428, 192);
            lblThongTinTonKho.Name = "lblThongTinTonKho";
            lblThongTinTonKho.Size = new System.Drawing.Size(84, 13);
            lblThongTinTonKho.TabIndex = 2099;
            lblThongTinTonKho.Text = "Thông tin tồn kho";
            lblThongTinTonKho.Visible = false;
            // 
            // txtTongChietKhau
            // 
            txtTongChietKhau.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            txtTongChietKhau.Location = new System.Drawing.Point(733, 592);
            txtTongChietKhau.Name = "txtTongChietKhau";
            txtTongChietKhau.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtTongChietKhau.Properties.Appearance.Options.UseFont = true;
            txtTongChietKhau.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtTongChietKhau.Size = new System.Drawing.Size(201, 36);
            txtTongChietKhau.TabIndex = 2100;
            txtTongChietKhau.KeyUp += txtTongChietKhau_KeyUp;
            // 
            // label8
            // 
            label8.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            label8.AutoSize = true;
            label8.Font = new System.Drawing.Font("Tahoma", 14F);
            label8.Location = new System.Drawing.Point(583, 600);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(74, 23);
            label8.TabIndex = 2101;
            label8.Text = "Tiền CK";
            // 
            // timerKhuyenMai
            // 
            timerKhuyenMai.Enabled = true;
            timerKhuyenMai.Interval = 1000;
            // 
            // btnEdit
            // 
            btnEdit.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            btnEdit.Appearance.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Bold);
            btnEdit.Appearance.Options.UseFont = true;
            btnEdit.Location = new System.Drawing.Point(916, 679);
            btnEdit.Name = "btnEdit";
            btnEdit.Size = new System.Drawing.Size(215, 37);
            btnEdit.TabIndex = 2102;
            btnEdit.TabStop = false;
            btnEdit.Text = "Sửa ";
            btnEdit.Click += btnEdit_Click;
            // 
            // btnClose
            // 
            btnClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            btnClose.Appearance.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Bold);
            btnClose.Appearance.Options.UseFont = true;
            btnClose.Location = new System.Drawing.Point(1137, 679);
            btnClose.Name = "btnClose";
            btnClose.Size = new System.Drawing.Size(201, 37);
            btnClose.TabIndex = 2038;
            btnClose.TabStop = false;
            btnClose.Text = "&Đóng";
            btnClose.Click += btnClose_Click;
            // 
            // btnCreateNew
            // 
            btnCreateNew.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            btnCreateNew.Appearance.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Bold);
            btnCreateNew.Appearance.Options.UseFont = true;
            btnCreateNew.Location = new System.Drawing.Point(690, 679);
            btnCreateNew.Name = "btnCreateNew";
            btnCreateNew.Size = new System.Drawing.Size(220, 37);
            btnCreateNew.TabIndex = 2033;
            btnCreateNew.TabStop = false;
            btnCreateNew.Text = "&Tạo mới (F2)";
            btnCreateNew.ToolTip = "F2. Tạo mới hóa đơn";
            btnCreateNew.Click += btnCreateNew_Click;
            // 
            // btnPrint
            // 
            btnPrint.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            btnPrint.Appearance.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Bold);
            btnPrint.Appearance.Options.UseFont = true;
            btnPrint.Location = new System.Drawing.Point(452, 679);
            btnPrint.Name = "btnPrint";
            btnPrint.Size = new System.Drawing.Size(232, 37);
            btnPrint.TabIndex = 2032;
            btnPrint.TabStop = false;
            btnPrint.Text = "In (F12)";
            btnPrint.ToolTip = "F7 hoặc F12";
            btnPrint.Click += btnPrint_Click;
            // 
            // btnSave
            // 
            btnSave.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            btnSave.Appearance.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Bold);
            btnSave.Appearance.Options.UseFont = true;
            btnSave.Location = new System.Drawing.Point(235, 679);
            btnSave.Name = "btnSave";
            btnSave.Size = new System.Drawing.Size(211, 37);
            btnSave.TabIndex = 2026;
            btnSave.TabStop = false;
            btnSave.Text = "Lưu (F4)";
            btnSave.ToolTip = "F4. Lưu hóa đơn";
            btnSave.Click += btnSave_Click;
            // 
            // chkIsETC
            // 
            chkIsETC.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            chkIsETC.AutoSize = true;
            chkIsETC.Checked = true;
            chkIsETC.CheckState = System.Windows.Forms.CheckState.Checked;
            chkIsETC.Location = new System.Drawing.Point(1246, 190);
            chkIsETC.Name = "chkIsETC";
            chkIsETC.Size = new System.Drawing.Size(96, 17);
            chkIsETC.TabIndex = 2120;
            chkIsETC.Text = "Bán thuốc ETC";
            chkIsETC.UseVisualStyleBackColor = true;
            chkIsETC.CheckedChanged += chkIsETC_CheckedChanged;
            // 
            // btnMoFormPhu
            // 
            btnMoFormPhu.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            btnMoFormPhu.Appearance.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Bold);
            btnMoFormPhu.Appearance.Options.UseFont = true;
            btnMoFormPhu.Location = new System.Drawing.Point(12, 633);
            btnMoFormPhu.LookAndFeel.SkinName = "DevExpress Dark Style";
            btnMoFormPhu.Name = "btnMoFormPhu";
            btnMoFormPhu.Size = new System.Drawing.Size(215, 37);
            btnMoFormPhu.TabIndex = 2030;
            btnMoFormPhu.TabStop = false;
            btnMoFormPhu.Text = "Mở cửa sổ phụ";
            btnMoFormPhu.Click += btnMoFormPhu_Click;
            // 
            // btnLichSuNguoiMua
            // 
            btnLichSuNguoiMua.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            btnLichSuNguoiMua.Appearance.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Bold);
            btnLichSuNguoiMua.Appearance.Options.UseFont = true;
            btnLichSuNguoiMua.Location = new System.Drawing.Point(233, 633);
            btnLichSuNguoiMua.LookAndFeel.SkinName = "DevExpress Dark Style";
            btnLichSuNguoiMua.Name = "btnLichSuNguoiMua";
            btnLichSuNguoiMua.Size = new System.Drawing.Size(213, 37);
            btnLichSuNguoiMua.TabIndex = 2030;
            btnLichSuNguoiMua.TabStop = false;
            btnLichSuNguoiMua.Text = "Lịch sử mua hàng";
            // 
            // panel1
            // 
            panel1.Controls.Add(cmbTenKH);
            panel1.Controls.Add(label13);
            panel1.Controls.Add(txtMST);
            panel1.Controls.Add(txtCty);
            panel1.Controls.Add(btnTraCuuMST);
            panel1.Controls.Add(txtEmail);
            panel1.Controls.Add(label23);
            panel1.Controls.Add(txtNganHang);
            panel1.Controls.Add(label9);
            panel1.Controls.Add(label11);
            panel1.Controls.Add(txtDiaChi);
            panel1.Controls.Add(label24);
            panel1.Controls.Add(txtSTK);
            panel1.Controls.Add(label16);
            panel1.Controls.Add(label21);
            panel1.Controls.Add(txtSDT);
            panel1.Controls.Add(label17);
            panel1.Controls.Add(btnReloadKH);
            panel1.Location = new System.Drawing.Point(16, 89);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(953, 61);
            panel1.TabIndex = 2124;
            // 
            // cmbTenKH
            // 
            cmbTenKH.DataSource = null;
            cmbTenKH.DisplayColumn = null;
            cmbTenKH.EditValue = null;
            cmbTenKH.Location = new System.Drawing.Point(92, 5);
            cmbTenKH.Name = "cmbTenKH";
            cmbTenKH.PopupHeight = 293;
            cmbTenKH.PopupWidth = 328;
            cmbTenKH.SearchWithNumber = true;
            cmbTenKH.ShouldSkipChangingEnterToTab = false;
            cmbTenKH.ShowAddButton = false;
            cmbTenKH.Size = new System.Drawing.Size(180, 20);
            cmbTenKH.SortColumn = "";
            cmbTenKH.TabIndex = 2130;
            cmbTenKH.ValueColumn = null;
            cmbTenKH.EditValueChanged += cmbTenKH_EditValueChanged;
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.Location = new System.Drawing.Point(41, 9);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(41, 13);
            label13.TabIndex = 2129;
            label13.Text = "Tên KH";
            // 
            // txtMST
            // 
            txtMST.Location = new System.Drawing.Point(792, 7);
            txtMST.Name = "txtMST";
            txtMST.Size = new System.Drawing.Size(126, 20);
            txtMST.TabIndex = 12;
            // 
            // txtCty
            // 
            txtCty.Location = new System.Drawing.Point(533, 6);
            txtCty.Name = "txtCty";
            txtCty.Size = new System.Drawing.Size(199, 20);
            txtCty.TabIndex = 12;
            // 
            // btnTraCuuMST
            // 
            btnTraCuuMST.Image = (System.Drawing.Image)resources.GetObject("btnTraCuuMST.Image");
            btnTraCuuMST.Location = new System.Drawing.Point(924, 4);
            btnTraCuuMST.Name = "btnTraCuuMST";
            btnTraCuuMST.Size = new System.Drawing.Size(25, 23);
            btnTraCuuMST.TabIndex = 2128;
            btnTraCuuMST.TabStop = false;
            btnTraCuuMST.Text = "Reload";
            btnTraCuuMST.ToolTipTitle = "F4";
            btnTraCuuMST.Click += btnTraCuuMST_Click;
            // 
            // txtEmail
            // 
            txtEmail.Location = new System.Drawing.Point(793, 32);
            txtEmail.Name = "txtEmail";
            txtEmail.Size = new System.Drawing.Size(156, 20);
            txtEmail.TabIndex = 18;
            // 
            // label23
            // 
            label23.AutoSize = true;
            label23.Location = new System.Drawing.Point(755, 35);
            label23.Name = "label23";
            label23.Size = new System.Drawing.Size(31, 13);
            label23.TabIndex = 2127;
            label23.Text = "Email";
            // 
            // txtNganHang
            // 
            txtNganHang.Location = new System.Drawing.Point(533, 32);
            txtNganHang.Name = "txtNganHang";
            txtNganHang.Size = new System.Drawing.Size(199, 20);
            txtNganHang.TabIndex = 17;
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new System.Drawing.Point(759, 9);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(27, 13);
            label9.TabIndex = 2127;
            label9.Text = "MST";
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Location = new System.Drawing.Point(466, 34);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(59, 13);
            label11.TabIndex = 2127;
            label11.Text = "Ngân hàng";
            // 
            // txtDiaChi
            // 
            txtDiaChi.Location = new System.Drawing.Point(92, 31);
            txtDiaChi.Name = "txtDiaChi";
            txtDiaChi.Size = new System.Drawing.Size(180, 20);
            txtDiaChi.TabIndex = 15;
            // 
            // label24
            // 
            label24.AutoSize = true;
            label24.Location = new System.Drawing.Point(41, 34);
            label24.Name = "label24";
            label24.Size = new System.Drawing.Size(39, 13);
            label24.TabIndex = 2127;
            label24.Text = "Địa chỉ";
            // 
            // txtSTK
            // 
            txtSTK.Location = new System.Drawing.Point(326, 31);
            txtSTK.Name = "txtSTK";
            txtSTK.Size = new System.Drawing.Size(123, 20);
            txtSTK.TabIndex = 16;
            // 
            // label16
            // 
            label16.AutoSize = true;
            label16.Location = new System.Drawing.Point(480, 8);
            label16.Name = "label16";
            label16.Size = new System.Drawing.Size(45, 13);
            label16.TabIndex = 2127;
            label16.Text = "Công ty";
            // 
            // label21
            // 
            label21.AutoSize = true;
            label21.Location = new System.Drawing.Point(293, 34);
            label21.Name = "label21";
            label21.Size = new System.Drawing.Size(25, 13);
            label21.TabIndex = 2014;
            label21.Text = "STK";
            // 
            // txtSDT
            // 
            txtSDT.Location = new System.Drawing.Point(326, 5);
            txtSDT.Name = "txtSDT";
            txtSDT.Size = new System.Drawing.Size(123, 20);
            txtSDT.TabIndex = 11;
            // 
            // label17
            // 
            label17.AutoSize = true;
            label17.Location = new System.Drawing.Point(293, 8);
            label17.Name = "label17";
            label17.Size = new System.Drawing.Size(27, 13);
            label17.TabIndex = 2014;
            label17.Text = "SĐT";
            // 
            // btnReloadKH
            // 
            btnReloadKH.Image = (System.Drawing.Image)resources.GetObject("btnReloadKH.Image");
            btnReloadKH.Location = new System.Drawing.Point(6, 3);
            btnReloadKH.Name = "btnReloadKH";
            btnReloadKH.Size = new System.Drawing.Size(25, 23);
            btnReloadKH.TabIndex = 2043;
            btnReloadKH.TabStop = false;
            btnReloadKH.Text = "Reload";
            btnReloadKH.ToolTipTitle = "F4";
            btnReloadKH.Click += btnReloadKH_Click;
            // 
            // btnReload
            // 
            btnReload.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnReload.Image = (System.Drawing.Image)resources.GetObject("btnReload.Image");
            btnReload.Location = new System.Drawing.Point(1091, 184);
            btnReload.Name = "btnReload";
            btnReload.Size = new System.Drawing.Size(149, 23);
            btnReload.TabIndex = 2123;
            btnReload.TabStop = false;
            btnReload.Text = "Cập nhật danh mục (F5)";
            btnReload.Click += btnReload_Click;
            // 
            // chkGiamDoanhThuTheoNQ
            // 
            chkGiamDoanhThuTheoNQ.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            chkGiamDoanhThuTheoNQ.AutoSize = true;
            chkGiamDoanhThuTheoNQ.Checked = true;
            chkGiamDoanhThuTheoNQ.CheckState = System.Windows.Forms.CheckState.Checked;
            chkGiamDoanhThuTheoNQ.Location = new System.Drawing.Point(919, 188);
            chkGiamDoanhThuTheoNQ.Name = "chkGiamDoanhThuTheoNQ";
            chkGiamDoanhThuTheoNQ.Size = new System.Drawing.Size(159, 17);
            chkGiamDoanhThuTheoNQ.TabIndex = 2125;
            chkGiamDoanhThuTheoNQ.Text = "Giảm 0.2% theo Nghị quyết";
            chkGiamDoanhThuTheoNQ.UseVisualStyleBackColor = true;
            chkGiamDoanhThuTheoNQ.CheckedChanged += chkGiamTongTien_CheckedChanged;
            // 
            // label18
            // 
            label18.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            label18.AutoSize = true;
            label18.Font = new System.Drawing.Font("Tahoma", 14F);
            label18.Location = new System.Drawing.Point(583, 641);
            label18.Name = "label18";
            label18.Size = new System.Drawing.Size(93, 23);
            label18.TabIndex = 2042;
            label18.Text = "Tiền giảm";
            // 
            // txtTienGiam
            // 
            txtTienGiam.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            txtTienGiam.Location = new System.Drawing.Point(733, 634);
            txtTienGiam.Name = "txtTienGiam";
            txtTienGiam.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtTienGiam.Properties.Appearance.Options.UseFont = true;
            txtTienGiam.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtTienGiam.Properties.ReadOnly = true;
            txtTienGiam.Size = new System.Drawing.Size(201, 36);
            txtTienGiam.TabIndex = 2041;
            // 
            // btnExportToExcel
            // 
            btnExportToExcel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            btnExportToExcel.Image = (System.Drawing.Image)resources.GetObject("btnExportToExcel.Image");
            btnExportToExcel.Location = new System.Drawing.Point(12, 553);
            btnExportToExcel.Name = "btnExportToExcel";
            btnExportToExcel.Size = new System.Drawing.Size(103, 23);
            btnExportToExcel.TabIndex = 2126;
            btnExportToExcel.TabStop = false;
            btnExportToExcel.Text = "Xuất ra Excel";
            btnExportToExcel.Visible = false;
            btnExportToExcel.Click += btnExportToExcel_Click;
            // 
            // FrmEditHoaDonBanLe1366x768_KhaiThue
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            ClientSize = new System.Drawing.Size(1350, 722);
            Controls.Add(btnExportToExcel);
            Controls.Add(chkGiamDoanhThuTheoNQ);
            Controls.Add(panel1);
            Controls.Add(btnReload);
            Controls.Add(chkIsETC);
            Controls.Add(btnEdit);
            Controls.Add(txtTongChietKhau);
            Controls.Add(label8);
            Controls.Add(lblThongTinTonKho);
            Controls.Add(txtTienGiam);
            Controls.Add(label18);
            Controls.Add(txtTongGiaBia);
            Controls.Add(label15);
            Controls.Add(divider1);
            Controls.Add(groupControl1);
            Controls.Add(btnClose);
            Controls.Add(txtSoTienTraLai);
            Controls.Add(lblTienThua);
            Controls.Add(txtSoTienKhachDua);
            Controls.Add(lblKhachDua);
            Controls.Add(txtTongDauHang);
            Controls.Add(label12);
            Controls.Add(btnCreateNew);
            Controls.Add(btnPrint);
            Controls.Add(btnLichSuNguoiMua);
            Controls.Add(btnMoFormPhu);
            Controls.Add(btnSaveAndPrint);
            Controls.Add(btnSave);
            Controls.Add(txtTongSoTien);
            Controls.Add(lblQuyDoi);
            Controls.Add(customGridKhoanMuc);
            Controls.Add(label6);
            Controls.Add(cmbMaHang);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            Name = "FrmEditHoaDonBanLe1366x768_KhaiThue";
            Text = "Bán thuốc lẻ_KHAI THUẾ";
            WindowState = System.Windows.Forms.FormWindowState.Maximized;
            FormClosing += FrmEditHoaDonBanLe_FormClosing;
            Load += FrmEditHoaDonBanLe1366x768_KhaiThue_Load;
            ((System.ComponentModel.ISupportInitialize)txtSo.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dateNgay.Properties.VistaTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dateNgay.Properties).EndInit();
            tableLayoutPanel2.ResumeLayout(false);
            panel3.ResumeLayout(false);
            panel3.PerformLayout();
            panel4.ResumeLayout(false);
            panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)textEdit1.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtTongSoTien.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtTongDauHang.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtSoTienKhachDua.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtSoTienTraLai.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)groupControl1).EndInit();
            groupControl1.ResumeLayout(false);
            groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)txtTongGiaBia.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtTongChietKhau.Properties).EndInit();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)txtMST.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtCty.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtEmail.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtNganHang.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtDiaChi.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtSTK.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtSDT.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtTienGiam.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
