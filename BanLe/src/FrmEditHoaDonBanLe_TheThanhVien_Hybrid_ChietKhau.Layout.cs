// Bố cục màn hình theo bố cục chung của các màn hình bán lẻ cùng họ; các điều khiển mà bố cục
// chung không có được xếp trong flowBoSung.
using System.Windows.Forms;
using DevExpress.XtraEditors;
using CustomControls;

namespace BanLe
{
    public partial class FrmEditHoaDonBanLe_TheThanhVien_Hybrid_ChietKhau
    {
        /// <summary>
        /// Docked to the bottom and auto-sized, so its height follows the controls added at the end
        /// of InitializeComponent.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel flowBoSung;

        /// <summary>
        /// Controls created after ResumeLayout get only a name, so their order in flowBoSung
        /// decides where they appear.
        /// </summary>
        private void InitializeComponent()
        {
            this.flowBoSung = new System.Windows.Forms.FlowLayoutPanel();
            this.components = new global::System.ComponentModel.Container();
            this.tableLayoutPanel2 = new global::System.Windows.Forms.TableLayoutPanel();
            this.panel3 = new global::System.Windows.Forms.Panel();
            this.label5 = new global::System.Windows.Forms.Label();
            this.label7 = new global::System.Windows.Forms.Label();
            this.divider2 = new global::DividerPanel.Divider();
            this.panel4 = new global::System.Windows.Forms.Panel();
            this.multiSearchDropDown1 = new global::CustomControls.MultiSearchDropDown();
            this.divider3 = new global::DividerPanel.Divider();
            this.label1 = new global::System.Windows.Forms.Label();
            this.label2 = new global::System.Windows.Forms.Label();
            this.textEdit1 = new global::DevExpress.XtraEditors.TextEdit();
            this.timer = new global::System.Windows.Forms.Timer(this.components);
            this.timerKhuyenMai = new global::System.Windows.Forms.Timer(this.components);
            this.contextMenuStripExportExcel = new global::System.Windows.Forms.ContextMenuStrip(this.components);
            this.danhSáchTrongHoaToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.mẫuNhậpExcelCủaPhầnMềmToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.label9 = new global::System.Windows.Forms.Label();
            this.txtMaHang = new global::DevExpress.XtraEditors.TextEdit();
            this.btnCreateHangHoaAndReadFromExcelFile = new global::DevExpress.XtraEditors.SimpleButton();
            this.btnExportToExcel = new global::DevExpress.XtraEditors.SimpleButton();
            this.txtTongChietKhau = new global::DevExpress.XtraEditors.TextEdit();
            this.btnReload = new global::DevExpress.XtraEditors.SimpleButton();
            this.lblThongTinTonKho = new global::DevExpress.XtraEditors.LabelControl();
            this.btnThongKe = new global::DevExpress.XtraEditors.SimpleButton();
            this.chkThanhToanQuaThe = new global::System.Windows.Forms.CheckBox();
            this.btnEdit = new global::DevExpress.XtraEditors.SimpleButton();
            this.btnSaveAndPrint = new global::DevExpress.XtraEditors.SimpleButton();
            this.txtTongGiaBia = new global::DevExpress.XtraEditors.TextEdit();
            this.label8 = new global::System.Windows.Forms.Label();
            this.label15 = new global::System.Windows.Forms.Label();
            this.txtSoTienTraLai = new global::DevExpress.XtraEditors.TextEdit();
            this.lblTienThua = new global::System.Windows.Forms.Label();
            this.label6 = new global::System.Windows.Forms.Label();
            this.label13 = new global::System.Windows.Forms.Label();
            this.txtSoTienKhachDua = new global::DevExpress.XtraEditors.TextEdit();
            this.label12 = new global::System.Windows.Forms.Label();
            this.txtTongSoLuong = new global::DevExpress.XtraEditors.TextEdit();
            this.btnPrint = new global::DevExpress.XtraEditors.SimpleButton();
            this.btnSavePrintForeign = new global::DevExpress.XtraEditors.SimpleButton();
            this.btnSave = new global::DevExpress.XtraEditors.SimpleButton();
            this.btnCreateNew = new global::DevExpress.XtraEditors.SimpleButton();
            this.txtTongSoTien = new global::DevExpress.XtraEditors.TextEdit();
            this.lblQuyDoi = new global::System.Windows.Forms.Label();
            this.groupControl1 = new global::DevExpress.XtraEditors.GroupControl();
            this.cmbKho = new global::CustomControls.MultiSearchDropDown();
            this.cmbDoiTuong = new global::CustomControls.MultiSearchDropDown();
            this.label16 = new global::System.Windows.Forms.Label();
            this.label11 = new global::System.Windows.Forms.Label();
            this.label10 = new global::System.Windows.Forms.Label();
            this.dateNgay = new global::DevExpress.XtraEditors.DateEdit();
            this.label14 = new global::System.Windows.Forms.Label();
            this.label4 = new global::System.Windows.Forms.Label();
            this.txtSo = new global::DevExpress.XtraEditors.TextEdit();
            this.label3 = new global::System.Windows.Forms.Label();
            this.customGridKhoanMuc = new global::CustomControls.CustomGrid();
            this.cmbMaHang = new global::CustomControls.MultiSearchDropDown();
            this.divider1 = new global::DividerPanel.Divider();
            this.cmbThueSuat = new global::CustomControls.MultiSearchDropDown();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
            this.contextMenuStripExportExcel.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.txtMaHang.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.txtTongChietKhau.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.txtTongGiaBia.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.txtSoTienTraLai.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.txtSoTienKhachDua.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.txtTongSoLuong.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.txtTongSoTien.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.dateNgay.Properties.VistaTimeProperties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.dateNgay.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.txtSo.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 50f));
            this.tableLayoutPanel2.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 50f));
            this.tableLayoutPanel2.Controls.Add(this.panel3, 1, 0);
            this.tableLayoutPanel2.Location = new global::System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 20f));
            this.tableLayoutPanel2.Size = new global::System.Drawing.Size(200, 100);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label5);
            this.panel3.Controls.Add(this.label7);
            this.panel3.Controls.Add(this.divider2);
            this.panel3.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new global::System.Drawing.Point(100, 0);
            this.panel3.Margin = new global::System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new global::System.Drawing.Size(100, 100);
            this.panel3.TabIndex = 2;
            this.panel3.TabStop = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new global::System.Drawing.Point(200, 31);
            this.label5.Name = "label5";
            this.label5.Size = new global::System.Drawing.Size(20, 13);
            this.label5.TabIndex = 133;
            this.label5.Text = "Số";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new global::System.Drawing.Point(61, 31);
            this.label7.Name = "label7";
            this.label7.Size = new global::System.Drawing.Size(32, 13);
            this.label7.TabIndex = 128;
            this.label7.Text = "Ngày";
            // 
            // divider2
            // 
            this.divider2.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right)));
            this.divider2.Border3DStyle = global::System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.divider2.DisplayText = "Chứng từ";
            this.divider2.Location = new global::System.Drawing.Point(11, 3);
            this.divider2.Name = "divider2";
            this.divider2.Size = new global::System.Drawing.Size(323, 19);
            this.divider2.TabIndex = 1000;
            this.divider2.TabStop = false;
            this.divider2.TextColour = global::System.Drawing.SystemColors.Highlight;
            this.divider2.TextFont = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.divider2.TextSide = global::System.Windows.Forms.DockStyle.Left;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.multiSearchDropDown1);
            this.panel4.Controls.Add(this.divider3);
            this.panel4.Controls.Add(this.label1);
            this.panel4.Controls.Add(this.label2);
            this.panel4.Controls.Add(this.textEdit1);
            this.panel4.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new global::System.Drawing.Point(0, 0);
            this.panel4.Margin = new global::System.Windows.Forms.Padding(0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new global::System.Drawing.Size(346, 133);
            this.panel4.TabIndex = 1;
            this.panel4.TabStop = true;
            // 
            // multiSearchDropDown1
            // 
            this.multiSearchDropDown1.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right)));
            this.multiSearchDropDown1.DataSource = ((global::System.Data.DataView)(null));
            this.multiSearchDropDown1.DataSourceRef = null;
            this.multiSearchDropDown1.DisplayColumn = null;
            this.multiSearchDropDown1.EditValue = null;
            this.multiSearchDropDown1.Location = new global::System.Drawing.Point(103, 28);
            this.multiSearchDropDown1.Name = "multiSearchDropDown1";
            this.multiSearchDropDown1.PopupHeight = 329;
            this.multiSearchDropDown1.PopupWidth = 508;
            this.multiSearchDropDown1.SearchWithNumber = false;
            this.multiSearchDropDown1.ShouldSkipChangingEnterToTab = false;
            this.multiSearchDropDown1.ShowAddButton = false;
            this.multiSearchDropDown1.Size = new global::System.Drawing.Size(223, 20);
            this.multiSearchDropDown1.SortColumn = "";
            this.multiSearchDropDown1.TabIndex = 2;
            this.multiSearchDropDown1.ValueColumn = null;
            // 
            // divider3
            // 
            this.divider3.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right)));
            this.divider3.Border3DStyle = global::System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.divider3.DisplayText = "Khách hàng";
            this.divider3.Location = new global::System.Drawing.Point(3, 3);
            this.divider3.Name = "divider3";
            this.divider3.Size = new global::System.Drawing.Size(323, 19);
            this.divider3.TabIndex = 1000;
            this.divider3.TabStop = false;
            this.divider3.TextColour = global::System.Drawing.SystemColors.Highlight;
            this.divider3.TextFont = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.divider3.TextSide = global::System.Windows.Forms.DockStyle.Left;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new global::System.Drawing.Point(14, 31);
            this.label1.Name = "label1";
            this.label1.Size = new global::System.Drawing.Size(70, 13);
            this.label1.TabIndex = 125;
            this.label1.Text = "Mã đối tượng";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new global::System.Drawing.Point(14, 57);
            this.label2.Name = "label2";
            this.label2.Size = new global::System.Drawing.Size(82, 13);
            this.label2.TabIndex = 125;
            this.label2.Text = "Người nhận tiền";
            // 
            // textEdit1
            // 
            this.textEdit1.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right)));
            this.textEdit1.EnterMoveNextControl = true;
            this.textEdit1.Location = new global::System.Drawing.Point(103, 54);
            this.textEdit1.Name = "textEdit1";
            this.textEdit1.Size = new global::System.Drawing.Size(223, 20);
            this.textEdit1.TabIndex = 3;
            // 
            // timer
            // 
            this.timer.Enabled = true;
            this.timer.Interval = 360000;
            this.timer.Tick += new global::System.EventHandler(this.timer_Tick);
            // 
            // timerKhuyenMai
            // 
            this.timerKhuyenMai.Enabled = true;
            this.timerKhuyenMai.Interval = 1000;
            this.timerKhuyenMai.Tick += new global::System.EventHandler(this.timerKhuyenMai_Tick);
            // 
            // contextMenuStripExportExcel
            // 
            this.contextMenuStripExportExcel.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[] {
            this.danhSáchTrongHoaToolStripMenuItem,
            this.mẫuNhậpExcelCủaPhầnMềmToolStripMenuItem});
            this.contextMenuStripExportExcel.Name = "contextMenuStripExportExcel";
            this.contextMenuStripExportExcel.Size = new global::System.Drawing.Size(262, 48);
            // 
            // danhSáchTrongHoaToolStripMenuItem
            // 
            this.danhSáchTrongHoaToolStripMenuItem.Name = "danhSáchTrongHoaToolStripMenuItem";
            this.danhSáchTrongHoaToolStripMenuItem.Size = new global::System.Drawing.Size(261, 22);
            this.danhSáchTrongHoaToolStripMenuItem.Text = "Danh sách hàng hóa trong hóa đơn";
            this.danhSáchTrongHoaToolStripMenuItem.Click += new global::System.EventHandler(this.danhSáchTrongHoaToolStripMenuItem_Click);
            // 
            // mẫuNhậpExcelCủaPhầnMềmToolStripMenuItem
            // 
            this.mẫuNhậpExcelCủaPhầnMềmToolStripMenuItem.Name = "mẫuNhậpExcelCủaPhầnMềmToolStripMenuItem";
            this.mẫuNhậpExcelCủaPhầnMềmToolStripMenuItem.Size = new global::System.Drawing.Size(261, 22);
            this.mẫuNhậpExcelCủaPhầnMềmToolStripMenuItem.Text = "Mẫu nhập excel của phần mềm";
            this.mẫuNhậpExcelCủaPhầnMềmToolStripMenuItem.Click += new global::System.EventHandler(this.mẫuNhậpExcelCủaPhầnMềmToolStripMenuItem_Click);
            // 
            // txtTienChuaThue
            // 
            // 
            // label18
            // 
            // 
            // label19
            // 
            // 
            // txtTienThue
            // 
            // 
            // panelPhiShip
            // 
            // 
            // txtPhiShip
            // 
            // 
            // label9
            // 
            this.label9.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right)));
            this.label9.AutoSize = true;
            this.label9.Font = new global::System.Drawing.Font("Tahoma", 9.75f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new global::System.Drawing.Point(4, 6);
            this.label9.Name = "label9";
            this.label9.Size = new global::System.Drawing.Size(52, 16);
            this.label9.TabIndex = 2101;
            this.label9.Text = "Phí ship";
            // 
            // txtMaHang
            // 
            this.txtMaHang.EnterMoveNextControl = true;
            this.txtMaHang.Location = new global::System.Drawing.Point(135, 177);
            this.txtMaHang.Name = "txtMaHang";
            this.txtMaHang.Properties.Appearance.Font = new global::System.Drawing.Font("Tahoma", 12f);
            this.txtMaHang.Properties.Appearance.Options.UseFont = true;
            this.txtMaHang.Size = new global::System.Drawing.Size(234, 26);
            this.txtMaHang.TabIndex = 2124;
            // 
            // btnCreateHangHoaAndReadFromExcelFile
            // 
            this.btnCreateHangHoaAndReadFromExcelFile.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right)));
            this.btnCreateHangHoaAndReadFromExcelFile.Location = new global::System.Drawing.Point(1163, 173);
            this.btnCreateHangHoaAndReadFromExcelFile.Name = "btnCreateHangHoaAndReadFromExcelFile";
            this.btnCreateHangHoaAndReadFromExcelFile.Size = new global::System.Drawing.Size(89, 23);
            this.btnCreateHangHoaAndReadFromExcelFile.TabIndex = 2120;
            this.btnCreateHangHoaAndReadFromExcelFile.Text = "Đọc từ Excel";
            this.btnCreateHangHoaAndReadFromExcelFile.TabStop = false;
            // 
            // btnExportToExcel
            // 
            this.btnExportToExcel.Appearance.Font = new global::System.Drawing.Font("Tahoma", 8.25f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExportToExcel.Appearance.Options.UseFont = true;
            this.btnExportToExcel.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left)));
            this.btnExportToExcel.Location = new global::System.Drawing.Point(442, 670);
            this.btnExportToExcel.Name = "btnExportToExcel";
            this.btnExportToExcel.Size = new global::System.Drawing.Size(110, 26);
            this.btnExportToExcel.TabIndex = 2107;
            this.btnExportToExcel.Text = "Xuất ra Excel";
            this.btnExportToExcel.TabStop = false;
            this.btnExportToExcel.Click += new global::System.EventHandler(this.btnExportToExcel_Click);
            // 
            // txtTongChietKhau
            // 
            this.txtTongChietKhau.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Right)));
            this.txtTongChietKhau.Location = new global::System.Drawing.Point(753, 628);
            this.txtTongChietKhau.Name = "txtTongChietKhau";
            this.txtTongChietKhau.Properties.Appearance.Font = new global::System.Drawing.Font("Tahoma", 18f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTongChietKhau.Properties.Appearance.Options.UseFont = true;
            this.txtTongChietKhau.Properties.DisplayFormat.FormatType = global::DevExpress.Utils.FormatType.Numeric;
            this.txtTongChietKhau.Size = new global::System.Drawing.Size(200, 36);
            this.txtTongChietKhau.TabIndex = 2100;
            // 
            // btnReload
            // 
            this.btnReload.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right)));
            this.btnReload.Location = new global::System.Drawing.Point(1258, 173);
            this.btnReload.Name = "btnReload";
            this.btnReload.Size = new global::System.Drawing.Size(64, 23);
            this.btnReload.TabIndex = 2043;
            this.btnReload.Text = "Reload";
            this.btnReload.TabStop = false;
            this.btnReload.ToolTipTitle = "F4";
            this.btnReload.Click += new global::System.EventHandler(this.btnReload_Click);
            // 
            // lblThongTinTonKho
            // 
            this.lblThongTinTonKho.Appearance.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblThongTinTonKho.Appearance.Font = new global::System.Drawing.Font("Tahoma", 8.25f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblThongTinTonKho.Appearance.ForeColor = global::System.Drawing.Color.DarkRed;
            this.lblThongTinTonKho.ImageAlignToText = global::DevExpress.XtraEditors.ImageAlignToText.RightCenter;
            this.lblThongTinTonKho.Location = new global::System.Drawing.Point(500, 183);
            this.lblThongTinTonKho.Name = "lblThongTinTonKho";
            this.lblThongTinTonKho.Size = new global::System.Drawing.Size(84, 13);
            this.lblThongTinTonKho.TabIndex = 2099;
            this.lblThongTinTonKho.Text = "Thông tin tồn kho";
            this.lblThongTinTonKho.Visible = false;
            // 
            // btnThongKe
            // 
            this.btnThongKe.Appearance.Font = new global::System.Drawing.Font("Tahoma", 8.25f, global::System.Drawing.FontStyle.Bold);
            this.btnThongKe.Appearance.Options.UseFont = true;
            this.btnThongKe.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Right)));
            this.btnThongKe.Location = new global::System.Drawing.Point(231, 637);
            this.btnThongKe.Name = "btnThongKe";
            this.btnThongKe.Size = new global::System.Drawing.Size(104, 27);
            this.btnThongKe.TabIndex = 2123;
            this.btnThongKe.Text = "Thống kê";
            this.btnThongKe.TabStop = false;
            // 
            // chkThanhToanQuaThe
            // 
            this.chkThanhToanQuaThe.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Right)));
            this.chkThanhToanQuaThe.AutoSize = true;
            this.chkThanhToanQuaThe.Font = new global::System.Drawing.Font("Tahoma", 9.75f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkThanhToanQuaThe.Location = new global::System.Drawing.Point(1141, 676);
            this.chkThanhToanQuaThe.Name = "chkThanhToanQuaThe";
            this.chkThanhToanQuaThe.Size = new global::System.Drawing.Size(184, 20);
            this.chkThanhToanQuaThe.TabIndex = 2122;
            this.chkThanhToanQuaThe.Text = "Thanh toán qua thẻ (F7)";
            this.chkThanhToanQuaThe.UseVisualStyleBackColor = true;
            // 
            // btnEdit
            // 
            this.btnEdit.Appearance.Font = new global::System.Drawing.Font("Tahoma", 8.25f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEdit.Appearance.Options.UseFont = true;
            this.btnEdit.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left)));
            this.btnEdit.Location = new global::System.Drawing.Point(558, 670);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new global::System.Drawing.Size(87, 26);
            this.btnEdit.TabIndex = 2102;
            this.btnEdit.Text = "Sửa ";
            this.btnEdit.TabStop = false;
            this.btnEdit.Click += new global::System.EventHandler(this.btnEdit_Click);
            // 
            // btnSaveAndPrint
            // 
            this.btnSaveAndPrint.Appearance.Font = new global::System.Drawing.Font("Tahoma", 8.25f, global::System.Drawing.FontStyle.Bold);
            this.btnSaveAndPrint.Appearance.Options.UseFont = true;
            this.btnSaveAndPrint.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left)));
            this.btnSaveAndPrint.Location = new global::System.Drawing.Point(219, 670);
            this.btnSaveAndPrint.Name = "btnSaveAndPrint";
            this.btnSaveAndPrint.Size = new global::System.Drawing.Size(122, 26);
            this.btnSaveAndPrint.TabIndex = 2030;
            this.btnSaveAndPrint.Text = "&Lưu và In (F8)";
            this.btnSaveAndPrint.TabStop = false;
            this.btnSaveAndPrint.ToolTip = "F8. Lưu rồi in hóa đơn";
            this.btnSaveAndPrint.Click += new global::System.EventHandler(this.btnSaveAndPrint_Click);
            // 
            // txtTongGiaBia
            // 
            this.txtTongGiaBia.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Right)));
            this.txtTongGiaBia.Location = new global::System.Drawing.Point(753, 587);
            this.txtTongGiaBia.Name = "txtTongGiaBia";
            this.txtTongGiaBia.Properties.Appearance.Font = new global::System.Drawing.Font("Tahoma", 18f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTongGiaBia.Properties.Appearance.Options.UseFont = true;
            this.txtTongGiaBia.Properties.DisplayFormat.FormatType = global::DevExpress.Utils.FormatType.Numeric;
            this.txtTongGiaBia.Properties.ReadOnly = true;
            this.txtTongGiaBia.Size = new global::System.Drawing.Size(200, 36);
            this.txtTongGiaBia.TabIndex = 2041;
            // 
            // label8
            // 
            this.label8.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Right)));
            this.label8.AutoSize = true;
            this.label8.Font = new global::System.Drawing.Font("Tahoma", 15.75f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new global::System.Drawing.Point(594, 632);
            this.label8.Name = "label8";
            this.label8.Size = new global::System.Drawing.Size(129, 25);
            this.label8.TabIndex = 2101;
            this.label8.Text = "Tiền CK (F5)";
            // 
            // label15
            // 
            this.label15.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Right)));
            this.label15.AutoSize = true;
            this.label15.Font = new global::System.Drawing.Font("Tahoma", 15.75f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new global::System.Drawing.Point(594, 592);
            this.label15.Name = "label15";
            this.label15.Size = new global::System.Drawing.Size(152, 25);
            this.label15.TabIndex = 2042;
            this.label15.Text = "Tiền giá bán lẻ";
            // 
            // txtSoTienTraLai
            // 
            this.txtSoTienTraLai.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Right)));
            this.txtSoTienTraLai.Location = new global::System.Drawing.Point(1125, 628);
            this.txtSoTienTraLai.Name = "txtSoTienTraLai";
            this.txtSoTienTraLai.Properties.Appearance.BackColor = global::System.Drawing.Color.SkyBlue;
            this.txtSoTienTraLai.Properties.Appearance.Font = new global::System.Drawing.Font("Tahoma", 18f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSoTienTraLai.Properties.Appearance.Options.UseBackColor = true;
            this.txtSoTienTraLai.Properties.Appearance.Options.UseFont = true;
            this.txtSoTienTraLai.Properties.DisplayFormat.FormatType = global::DevExpress.Utils.FormatType.Numeric;
            this.txtSoTienTraLai.Size = new global::System.Drawing.Size(200, 36);
            this.txtSoTienTraLai.TabIndex = 2036;
            // 
            // lblTienThua
            // 
            this.lblTienThua.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Right)));
            this.lblTienThua.AutoSize = true;
            this.lblTienThua.Font = new global::System.Drawing.Font("Tahoma", 15.75f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTienThua.Location = new global::System.Drawing.Point(959, 631);
            this.lblTienThua.Name = "lblTienThua";
            this.lblTienThua.Size = new global::System.Drawing.Size(102, 25);
            this.lblTienThua.TabIndex = 2037;
            this.lblTienThua.Text = "Tiền thừa";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new global::System.Drawing.Point(13, 181);
            this.label6.Name = "label6";
            this.label6.Size = new global::System.Drawing.Size(82, 13);
            this.label6.TabIndex = 2014;
            this.label6.Text = "Chọn hàng (F9)";
            // 
            // label13
            // 
            this.label13.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Right)));
            this.label13.AutoSize = true;
            this.label13.Font = new global::System.Drawing.Font("Tahoma", 15.75f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new global::System.Drawing.Point(959, 591);
            this.label13.Name = "label13";
            this.label13.Size = new global::System.Drawing.Size(157, 25);
            this.label13.TabIndex = 2037;
            this.label13.Text = "Khách đưa (F6)";
            // 
            // txtSoTienKhachDua
            // 
            this.txtSoTienKhachDua.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Right)));
            this.txtSoTienKhachDua.Location = new global::System.Drawing.Point(1125, 587);
            this.txtSoTienKhachDua.Name = "txtSoTienKhachDua";
            this.txtSoTienKhachDua.Properties.Appearance.BackColor = global::System.Drawing.Color.AliceBlue;
            this.txtSoTienKhachDua.Properties.Appearance.Font = new global::System.Drawing.Font("Tahoma", 18f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSoTienKhachDua.Properties.Appearance.Options.UseBackColor = true;
            this.txtSoTienKhachDua.Properties.Appearance.Options.UseFont = true;
            this.txtSoTienKhachDua.Properties.DisplayFormat.FormatType = global::DevExpress.Utils.FormatType.Numeric;
            this.txtSoTienKhachDua.Size = new global::System.Drawing.Size(200, 36);
            this.txtSoTienKhachDua.TabIndex = 2036;
            // 
            // label12
            // 
            this.label12.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Right)));
            this.label12.AutoSize = true;
            this.label12.Font = new global::System.Drawing.Font("Tahoma", 15.75f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new global::System.Drawing.Point(594, 552);
            this.label12.Name = "label12";
            this.label12.Size = new global::System.Drawing.Size(88, 25);
            this.label12.TabIndex = 2035;
            this.label12.Text = "Tổng SL";
            // 
            // txtTongSoLuong
            // 
            this.txtTongSoLuong.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Right)));
            this.txtTongSoLuong.Location = new global::System.Drawing.Point(753, 546);
            this.txtTongSoLuong.Name = "txtTongSoLuong";
            this.txtTongSoLuong.Properties.Appearance.Font = new global::System.Drawing.Font("Tahoma", 18f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTongSoLuong.Properties.Appearance.Options.UseFont = true;
            this.txtTongSoLuong.Properties.DisplayFormat.FormatType = global::DevExpress.Utils.FormatType.Numeric;
            this.txtTongSoLuong.Properties.ReadOnly = true;
            this.txtTongSoLuong.Size = new global::System.Drawing.Size(200, 36);
            this.txtTongSoLuong.TabIndex = 2034;
            // 
            // btnPrint
            // 
            this.btnPrint.Appearance.Font = new global::System.Drawing.Font("Tahoma", 8.25f, global::System.Drawing.FontStyle.Bold);
            this.btnPrint.Appearance.Options.UseFont = true;
            this.btnPrint.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left)));
            this.btnPrint.Location = new global::System.Drawing.Point(347, 670);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new global::System.Drawing.Size(89, 26);
            this.btnPrint.TabIndex = 2032;
            this.btnPrint.Text = "In (F12)";
            this.btnPrint.TabStop = false;
            this.btnPrint.ToolTip = "F7 hoặc F12";
            this.btnPrint.Click += new global::System.EventHandler(this.btnPrint_Click);
            // 
            // btnSavePrintForeign
            // 
            this.btnSavePrintForeign.Appearance.Font = new global::System.Drawing.Font("Tahoma", 8.25f, global::System.Drawing.FontStyle.Bold);
            this.btnSavePrintForeign.Appearance.Options.UseFont = true;
            this.btnSavePrintForeign.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left)));
            this.btnSavePrintForeign.Location = new global::System.Drawing.Point(12, 637);
            this.btnSavePrintForeign.Name = "btnSavePrintForeign";
            this.btnSavePrintForeign.Size = new global::System.Drawing.Size(163, 26);
            this.btnSavePrintForeign.TabIndex = 2032;
            this.btnSavePrintForeign.Text = "Lưu và In T.Anh (F10)";
            this.btnSavePrintForeign.TabStop = false;
            this.btnSavePrintForeign.ToolTip = "F10";
            this.btnSavePrintForeign.Click += new global::System.EventHandler(this.btnSavePrintForeign_Click);
            // 
            // btnSave
            // 
            this.btnSave.Appearance.Font = new global::System.Drawing.Font("Tahoma", 8.25f, global::System.Drawing.FontStyle.Bold);
            this.btnSave.Appearance.Options.UseFont = true;
            this.btnSave.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left)));
            this.btnSave.Location = new global::System.Drawing.Point(125, 670);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new global::System.Drawing.Size(88, 26);
            this.btnSave.TabIndex = 2026;
            this.btnSave.Text = "Lưu (F4)";
            this.btnSave.TabStop = false;
            this.btnSave.ToolTip = "F4. Lưu hóa đơn";
            this.btnSave.Click += new global::System.EventHandler(this.btnSave_Click);
            // 
            // btnCreateNew
            // 
            this.btnCreateNew.Appearance.Font = new global::System.Drawing.Font("Tahoma", 8.25f, global::System.Drawing.FontStyle.Bold);
            this.btnCreateNew.Appearance.Options.UseFont = true;
            this.btnCreateNew.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left)));
            this.btnCreateNew.Location = new global::System.Drawing.Point(12, 670);
            this.btnCreateNew.Name = "btnCreateNew";
            this.btnCreateNew.Size = new global::System.Drawing.Size(107, 26);
            this.btnCreateNew.TabIndex = 2033;
            this.btnCreateNew.Text = "Tạo mới (F2)";
            this.btnCreateNew.TabStop = false;
            this.btnCreateNew.ToolTip = "F2. Tạo mới hóa đơn";
            this.btnCreateNew.Click += new global::System.EventHandler(this.btnCreateNew_Click);
            // 
            // txtTongSoTien
            // 
            this.txtTongSoTien.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Right)));
            this.txtTongSoTien.Location = new global::System.Drawing.Point(1125, 546);
            this.txtTongSoTien.Name = "txtTongSoTien";
            this.txtTongSoTien.Properties.Appearance.Font = new global::System.Drawing.Font("Tahoma", 18f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTongSoTien.Properties.Appearance.Options.UseFont = true;
            this.txtTongSoTien.Properties.DisplayFormat.FormatType = global::DevExpress.Utils.FormatType.Numeric;
            this.txtTongSoTien.Properties.ReadOnly = true;
            this.txtTongSoTien.Size = new global::System.Drawing.Size(200, 36);
            this.txtTongSoTien.TabIndex = 2023;
            // 
            // lblQuyDoi
            // 
            this.lblQuyDoi.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Right)));
            this.lblQuyDoi.AutoSize = true;
            this.lblQuyDoi.Font = new global::System.Drawing.Font("Tahoma", 15.75f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblQuyDoi.Location = new global::System.Drawing.Point(959, 550);
            this.lblQuyDoi.Name = "lblQuyDoi";
            this.lblQuyDoi.Size = new global::System.Drawing.Size(161, 25);
            this.lblQuyDoi.TabIndex = 2024;
            this.lblQuyDoi.Text = "Tiền thanh toán";
            // 
            // groupControl1
            // 
            this.groupControl1.Anchor = ((global::System.Windows.Forms.AnchorStyles)(((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left) 
            | global::System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl1.BorderStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.groupControl1.Controls.Add(this.cmbKho);
            this.groupControl1.Controls.Add(this.cmbDoiTuong);
            this.groupControl1.Controls.Add(this.label10);
            this.groupControl1.Controls.Add(this.dateNgay);
            this.groupControl1.Controls.Add(this.label14);
            this.groupControl1.Controls.Add(this.label4);
            this.groupControl1.Controls.Add(this.txtSo);
            this.groupControl1.Controls.Add(this.label3);
            this.groupControl1.Location = new global::System.Drawing.Point(16, 12);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new global::System.Drawing.Size(1306, 133);
            this.groupControl1.TabIndex = 2039;
            this.groupControl1.Tag = "Dùng cho những nơi nhỏ";
            this.groupControl1.Text = "Thông tin hóa đơn";
            // 
            // cmbTimKiem
            // 
            // 
            // label27
            // 
            // 
            // btnDownPDFInvoice
            // 
            // 
            // btnDSinvoice
            // 
            // 
            // btnCapNhatInvioce
            // 
            // 
            // btnSaveInvoice
            // 
            // 
            // cmbKho
            // 
            this.cmbKho.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right)));
            this.cmbKho.DataSource = ((global::System.Data.DataView)(null));
            this.cmbKho.DataSourceRef = null;
            this.cmbKho.DisplayColumn = null;
            this.cmbKho.EditValue = null;
            this.cmbKho.Location = new global::System.Drawing.Point(1035, 23);
            this.cmbKho.Name = "cmbKho";
            this.cmbKho.PopupHeight = 329;
            this.cmbKho.PopupWidth = 508;
            this.cmbKho.SearchWithNumber = true;
            this.cmbKho.ShouldSkipChangingEnterToTab = false;
            this.cmbKho.ShowAddButton = false;
            this.cmbKho.Size = new global::System.Drawing.Size(99, 20);
            this.cmbKho.SortColumn = "";
            this.cmbKho.TabIndex = 3;
            this.cmbKho.TabStop = false;
            this.cmbKho.ValueColumn = null;
            // 
            // labelControl3
            // 
            // 
            // cmbPTTT
            // 
            // 
            // cmbKyHieuHoaDonInvoice
            // 
            // 
            // cmbDoiTuong
            // 
            this.cmbDoiTuong.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right)));
            this.cmbDoiTuong.DataSource = ((global::System.Data.DataView)(null));
            this.cmbDoiTuong.DataSourceRef = null;
            this.cmbDoiTuong.DisplayColumn = null;
            this.cmbDoiTuong.EditValue = null;
            this.cmbDoiTuong.Location = new global::System.Drawing.Point(1035, 49);
            this.cmbDoiTuong.Name = "cmbDoiTuong";
            this.cmbDoiTuong.PopupHeight = 329;
            this.cmbDoiTuong.PopupWidth = 508;
            this.cmbDoiTuong.SearchWithNumber = true;
            this.cmbDoiTuong.ShouldSkipChangingEnterToTab = false;
            this.cmbDoiTuong.ShowAddButton = false;
            this.cmbDoiTuong.Size = new global::System.Drawing.Size(99, 20);
            this.cmbDoiTuong.SortColumn = "";
            this.cmbDoiTuong.TabIndex = 5;
            this.cmbDoiTuong.TabStop = false;
            this.cmbDoiTuong.ValueColumn = null;
            // 
            // labelControl1
            // 
            // 
            // lblTenMay
            // 
            // 
            // label26
            // 
            // 
            // panel1
            // 
            // 
            // txtMST
            // 
            // 
            // txtCty
            // 
            // 
            // btnTraCuuMST
            // 
            // 
            // txtEmail
            // 
            // 
            // label23
            // 
            // 
            // txtNganHang
            // 
            // 
            // label20
            // 
            // 
            // label22
            // 
            // 
            // txtDiaChi
            // 
            // 
            // label24
            // 
            // 
            // txtSTK
            // 
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new global::System.Drawing.Point(480, 8);
            this.label16.Name = "label16";
            this.label16.Size = new global::System.Drawing.Size(45, 13);
            this.label16.TabIndex = 2127;
            this.label16.Text = "Công ty";
            // 
            // label21
            // 
            // 
            // txtSDT
            // 
            // 
            // label17
            // 
            // 
            // cmbTenKH
            // 
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new global::System.Drawing.Point(41, 8);
            this.label11.Name = "label11";
            this.label11.Size = new global::System.Drawing.Size(41, 13);
            this.label11.TabIndex = 2014;
            this.label11.Text = "Tên KH";
            // 
            // btnReloadKH
            // 
            // 
            // label25
            // 
            // 
            // lblNguoiBan
            // 
            // 
            // label10
            // 
            this.label10.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right)));
            this.label10.AutoSize = true;
            this.label10.Font = new global::System.Drawing.Font("Tahoma", 8.25f, global::System.Drawing.FontStyle.Bold);
            this.label10.Location = new global::System.Drawing.Point(956, 52);
            this.label10.Name = "label10";
            this.label10.Size = new global::System.Drawing.Size(72, 13);
            this.label10.TabIndex = 125;
            this.label10.Text = "Khách hàng";
            // 
            // dateNgay
            // 
            this.dateNgay.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right)));
            this.dateNgay.EditValue = new global::System.DateTime(2010, 10, 5, 15, 22, 21, 60);
            this.dateNgay.EnterMoveNextControl = true;
            this.dateNgay.Location = new global::System.Drawing.Point(1187, 23);
            this.dateNgay.Name = "dateNgay";
            this.dateNgay.Properties.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
            new global::DevExpress.XtraEditors.Controls.EditorButton(global::DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateNgay.Properties.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.dateNgay.Properties.DisplayFormat.FormatType = global::DevExpress.Utils.FormatType.DateTime;
            this.dateNgay.Properties.Mask.EditMask = "dd/MM/yyyy HH:mm";
            this.dateNgay.Properties.VistaTimeProperties.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
            new global::DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateNgay.Size = new global::System.Drawing.Size(114, 20);
            this.dateNgay.TabIndex = 4;
            // 
            // label14
            // 
            this.label14.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right)));
            this.label14.AutoSize = true;
            this.label14.Font = new global::System.Drawing.Font("Tahoma", 8.25f, global::System.Drawing.FontStyle.Bold);
            this.label14.Location = new global::System.Drawing.Point(956, 28);
            this.label14.Name = "label14";
            this.label14.Size = new global::System.Drawing.Size(57, 13);
            this.label14.TabIndex = 125;
            this.label14.Text = "Kho xuất";
            // 
            // label4
            // 
            this.label4.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Font = new global::System.Drawing.Font("Tahoma", 8.25f, global::System.Drawing.FontStyle.Bold);
            this.label4.Location = new global::System.Drawing.Point(1140, 26);
            this.label4.Name = "label4";
            this.label4.Size = new global::System.Drawing.Size(35, 13);
            this.label4.TabIndex = 136;
            this.label4.Text = "Ngày";
            // 
            // txtKyHieuHoaDonInvoice
            // 
            // 
            // txtSo
            // 
            this.txtSo.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right)));
            this.txtSo.EnterMoveNextControl = true;
            this.txtSo.Location = new global::System.Drawing.Point(1187, 49);
            this.txtSo.Name = "txtSo";
            this.txtSo.Size = new global::System.Drawing.Size(114, 20);
            this.txtSo.TabIndex = 6;
            // 
            // label3
            // 
            this.label3.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Font = new global::System.Drawing.Font("Tahoma", 8.25f, global::System.Drawing.FontStyle.Bold);
            this.label3.Location = new global::System.Drawing.Point(1140, 52);
            this.label3.Name = "label3";
            this.label3.Size = new global::System.Drawing.Size(41, 13);
            this.label3.TabIndex = 137;
            this.label3.Text = "Số HĐ";
            // 
            // lblTenCuaHang
            // 
            // 
            // customGridKhoanMuc
            // 
            this.customGridKhoanMuc.AllowDuplicate = false;
            this.customGridKhoanMuc.Anchor = ((global::System.Windows.Forms.AnchorStyles)((((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom) 
            | global::System.Windows.Forms.AnchorStyles.Left) 
            | global::System.Windows.Forms.AnchorStyles.Right)));
            this.customGridKhoanMuc.Appearance.Font = new global::System.Drawing.Font("Tahoma", 12f, global::System.Drawing.FontStyle.Bold);
            this.customGridKhoanMuc.Appearance.Options.UseFont = true;
            this.customGridKhoanMuc.DataSource = null;
            this.customGridKhoanMuc.DataSourceRef = null;
            this.customGridKhoanMuc.Location = new global::System.Drawing.Point(12, 212);
            this.customGridKhoanMuc.Name = "customGridKhoanMuc";
            this.customGridKhoanMuc.PopupHeight = 207;
            this.customGridKhoanMuc.PopupWidth = 500;
            this.customGridKhoanMuc.ShowButtonEditHangHoa = false;
            this.customGridKhoanMuc.Size = new global::System.Drawing.Size(1310, 327);
            this.customGridKhoanMuc.TabIndex = 2008;
            this.customGridKhoanMuc.TabStop = false;
            this.customGridKhoanMuc.RequireShowThongTinTonKho += new CustomControls.CustomGrid.OnRequireShowThongTinTonKhoHandler(this.customGridKhoanMuc_RequireShowThongTinTonKho);
            this.customGridKhoanMuc.RequireHideThongTinTonKho += new CustomControls.CustomGrid.RequireHideThongTinTonKhoHandler(this.customGridKhoanMuc_RequireHideThongTinTonKho);
            // 
            // cmbMaHang
            // 
            this.cmbMaHang.Appearance.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.cmbMaHang.Appearance.BackColor2 = global::System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.cmbMaHang.Appearance.BorderColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.cmbMaHang.Appearance.Font = new global::System.Drawing.Font("Tahoma", 10f);
            this.cmbMaHang.Appearance.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.cmbMaHang.Appearance.Options.UseBackColor = true;
            this.cmbMaHang.Appearance.Options.UseBorderColor = true;
            this.cmbMaHang.Appearance.Options.UseFont = true;
            this.cmbMaHang.Appearance.Options.UseForeColor = true;
            this.cmbMaHang.DataSource = ((global::System.Data.DataView)(null));
            this.cmbMaHang.DataSourceRef = null;
            this.cmbMaHang.DisplayColumn = null;
            this.cmbMaHang.EditValue = null;
            this.cmbMaHang.Location = new global::System.Drawing.Point(135, 177);
            this.cmbMaHang.Name = "cmbMaHang";
            this.cmbMaHang.PopupHeight = 329;
            this.cmbMaHang.PopupWidth = 508;
            this.cmbMaHang.SearchWithNumber = false;
            this.cmbMaHang.ShouldSkipChangingEnterToTab = true;
            this.cmbMaHang.ShowAddButton = false;
            this.cmbMaHang.Size = new global::System.Drawing.Size(271, 25);
            this.cmbMaHang.SortColumn = "";
            this.cmbMaHang.TabIndex = 10;
            this.cmbMaHang.ValueColumn = null;
            this.cmbMaHang.RequireShowThongTinTonKho += new CustomControls.MultiSearchDropDown.OnRequireShowThongTinTonKhoHandler(this.cmbMaHang_RequireShowThongTinTonKho);
            this.cmbMaHang.EditValueChanged += new CustomControls.MultiSearchDropDown.OnEditValueChanged(this.cmbMaHang_EditValueChanged);
            this.cmbMaHang.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.cmbMaHang_KeyPress);
            this.cmbMaHang.RequireHideThongTinTonKho += new CustomControls.MultiSearchDropDown.RequireHideThongTinTonKhoHandler(this.cmbMaHang_RequireHideThongTinTonKho);
            // 
            // divider1
            // 
            this.divider1.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right)));
            this.divider1.Border3DStyle = global::System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.divider1.DisplayText = "Chi tiết các khoản mục";
            this.divider1.Location = new global::System.Drawing.Point(12, 150);
            this.divider1.Name = "divider1";
            this.divider1.Size = new global::System.Drawing.Size(1313, 19);
            this.divider1.TabIndex = 2040;
            this.divider1.TextColour = global::System.Drawing.SystemColors.Highlight;
            this.divider1.TextFont = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.divider1.TextSide = global::System.Windows.Forms.DockStyle.Left;
            // 
            // btnChooseHang
            // 
            // 
            // cmbThueSuat
            // 
            this.cmbThueSuat.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right)));
            this.cmbThueSuat.DataSource = ((global::System.Data.DataView)(null));
            this.cmbThueSuat.DataSourceRef = null;
            this.cmbThueSuat.DisplayColumn = null;
            this.cmbThueSuat.EditValue = null;
            this.cmbThueSuat.Location = new global::System.Drawing.Point(1051, 173);
            this.cmbThueSuat.Name = "cmbThueSuat";
            this.cmbThueSuat.PopupHeight = 329;
            this.cmbThueSuat.PopupWidth = 508;
            this.cmbThueSuat.SearchWithNumber = false;
            this.cmbThueSuat.ShouldSkipChangingEnterToTab = false;
            this.cmbThueSuat.ShowAddButton = false;
            this.cmbThueSuat.Size = new global::System.Drawing.Size(108, 20);
            this.cmbThueSuat.SortColumn = "";
            this.cmbThueSuat.TabIndex = 2131;
            this.cmbThueSuat.ValueColumn = null;
            // 
            // label28
            // 
            // 
            // FrmEditHoaDonBanLe_TheThanhVien_Hybrid_ChietKhau
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 13f);
            this.ClientSize = new global::System.Drawing.Size(1334, 703);
            this.Controls.Add(this.cmbThueSuat);
            this.Controls.Add(this.txtMaHang);
            this.Controls.Add(this.btnCreateHangHoaAndReadFromExcelFile);
            this.Controls.Add(this.btnExportToExcel);
            this.Controls.Add(this.txtTongChietKhau);
            this.Controls.Add(this.btnReload);
            this.Controls.Add(this.lblThongTinTonKho);
            this.Controls.Add(this.btnThongKe);
            this.Controls.Add(this.chkThanhToanQuaThe);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnSaveAndPrint);
            this.Controls.Add(this.txtTongGiaBia);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.txtSoTienTraLai);
            this.Controls.Add(this.customGridKhoanMuc);
            this.Controls.Add(this.lblTienThua);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.txtSoTienKhachDua);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.txtTongSoLuong);
            this.Controls.Add(this.cmbMaHang);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnSavePrintForeign);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCreateNew);
            this.Controls.Add(this.txtTongSoTien);
            this.Controls.Add(this.lblQuyDoi);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.divider1);
            this.Name = "FrmEditHoaDonBanLe_TheThanhVien_Hybrid_ChietKhau";
            this.Text = "Bán hàng lẻ";
            this.WindowState = global::System.Windows.Forms.FormWindowState.Maximized;
            this.tableLayoutPanel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).EndInit();
            this.contextMenuStripExportExcel.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.txtMaHang.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.txtTongChietKhau.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.txtTongGiaBia.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.txtSoTienTraLai.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.txtSoTienKhachDua.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.txtTongSoLuong.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.txtTongSoTien.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.dateNgay.Properties.VistaTimeProperties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.dateNgay.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.txtSo.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

            this.lblKhuyenMai = new global::DevExpress.XtraEditors.LabelControl();
            this.lblKhuyenMai.Name = "lblKhuyenMai";
            this.flowBoSung.Controls.Add(this.lblKhuyenMai);
            this.btnThemKhachHang = new global::DevExpress.XtraEditors.SimpleButton();
            this.btnThemKhachHang.Name = "btnThemKhachHang";
            this.flowBoSung.Controls.Add(this.btnThemKhachHang);
            this.btnNhanTraLai = new global::DevExpress.XtraEditors.SimpleButton();
            this.btnNhanTraLai.Name = "btnNhanTraLai";
            this.flowBoSung.Controls.Add(this.btnNhanTraLai);
            this.btnTimTheThanhVien = new global::DevExpress.XtraEditors.SimpleButton();
            this.btnTimTheThanhVien.Name = "btnTimTheThanhVien";
            this.flowBoSung.Controls.Add(this.btnTimTheThanhVien);
            this.groupControlTheThanhVien = new global::DevExpress.XtraEditors.GroupControl();
            this.groupControlTheThanhVien.Name = "groupControlTheThanhVien";
            this.flowBoSung.Controls.Add(this.groupControlTheThanhVien);
            this.lblMaThe = new global::System.Windows.Forms.Label();
            this.lblMaThe.Name = "lblMaThe";
            this.flowBoSung.Controls.Add(this.lblMaThe);
            this.lblHoTen = new global::System.Windows.Forms.Label();
            this.lblHoTen.Name = "lblHoTen";
            this.flowBoSung.Controls.Add(this.lblHoTen);
            this.btnNewTheThanhVien = new global::DevExpress.XtraEditors.SimpleButton();
            this.btnNewTheThanhVien.Name = "btnNewTheThanhVien";
            this.flowBoSung.Controls.Add(this.btnNewTheThanhVien);
            this.lblHangThe = new global::System.Windows.Forms.Label();
            this.lblHangThe.Name = "lblHangThe";
            this.flowBoSung.Controls.Add(this.lblHangThe);
            this.lblDienThoai = new global::System.Windows.Forms.Label();
            this.lblDienThoai.Name = "lblDienThoai";
            this.flowBoSung.Controls.Add(this.lblDienThoai);
            this.cmbTheThanhVien = new global::CustomControls.MultiSearchDropDown();
            this.cmbTheThanhVien.Name = "cmbTheThanhVien";
            this.flowBoSung.Controls.Add(this.cmbTheThanhVien);
            this.txtTheThanhVienPassword = new global::System.Windows.Forms.TextBox();
            this.txtTheThanhVienPassword.Name = "txtTheThanhVienPassword";
            this.flowBoSung.Controls.Add(this.txtTheThanhVienPassword);
            this.txtDienGiai = new global::DevExpress.XtraEditors.TextEdit();
            this.txtDienGiai.Name = "txtDienGiai";
            this.flowBoSung.Controls.Add(this.txtDienGiai);
            this.flowBoSung.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flowBoSung.AutoSize = true;
            this.flowBoSung.Name = "flowBoSung";
            this.Controls.Add(this.flowBoSung);
            this.cmbDoiTuong.EditValueChanged += this.cmbDoiTuong_EditValueChanged;
            this.Load += new global::System.EventHandler(this.FrmEditHoaDonBanLe_Load);
        }
    }
}
