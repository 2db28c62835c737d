/*
 * Runs the monthly temperature and humidity sheet for one log type. Picking a month and a year
 * looks up the sheet header (_MainSOP) for that type and period and binds a detached DataTable
 * copy of its daily readings to the grid; if no single header matches, it starts a new, unsaved
 * header instead. While the form is in Modifying state, each cell edit recounts the morning and
 * afternoon readings that are over the limits into the two count boxes, and Save and Print read
 * those boxes. Save writes the header, trying an insert and falling back to an update on a
 * duplicate key, then the changed grid rows, all in one transaction; after the commit it reloads
 * the cached lists and accepts the grid's changes. The Delete key removes selected rows from the
 * database at once, outside that transaction, and InstanceSingleTon hands out one shared instance
 * until it is closed.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using Lists.SOP;
using GeneralLibs;
using BasicForms;
using CustomSecurity;


namespace SOP
{
    /// <summary>
    /// Overrides the base form's ProcessCmdKey, SetEditState, Edit, CheckFullInfo, Save and Print.
    /// It works on _EditState, _MainSOP and _LoaiSoSOP, which are not declared in this class and so
    /// come from FrmSOPBase or above. _MainSOP is replaced on each month or year lookup and again
    /// after each commit, so code that uses it should read it fresh each time.
    /// </summary>
    public class FrmSOPTheoDoiNhietDo : FrmSOPBase
    {
        /// <summary>
        /// Holds the instance handed out by InstanceSingleTon; FormClosed sets it back to null so a
        /// closed form is not returned again.
        /// </summary>
        private static FrmSOPTheoDoiNhietDo aForm = null;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds the controls first and then stores the log type. Both period lookups and Save
        /// read _LoaiSoSOP.ID, so the sheet shown and the header saved belong to this type.
        /// </summary>
        public FrmSOPTheoDoiNhietDo(LoaiSoSOP loaiSoSOP)
        {
            InitializeComponent();
            _LoaiSoSOP = loaiSoSOP;
        }

        /// <summary>
        /// Releases the designer component container when one exists, then lets the base form
        /// release the rest.
        /// </summary>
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
        /// Designer layout and event wiring. The grid is anchored on all four sides, and the
        /// summary boxes and their labels to the bottom right, so enlarging the form stretches the
        /// grid while the month-end summary stays in the lower right corner. The grid's
        /// cell-change, key-up and row-indicator handlers, both combos' value-changed and validated
        /// handlers, and the form's Load and FormClosed handlers are attached here, so renaming any
        /// handler means changing its line here too.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSOPTheoDoiNhietDo));
            this.gridControlKhoanMucSmall = new DevExpress.XtraGrid.GridControl();
            this.gridViewKhoanMucSmall = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colNgayNhietDo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNhietDoSang = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coLDoAmSang = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNhietDoChieu = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDoAmChieu = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNguoiThuHoi_ChuKy = new DevExpress.XtraGrid.Columns.GridColumn();
            this.label2 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.cmbThang = new CustomControls.MultiSearchDropDown();
            this.cmbNam = new CustomControls.MultiSearchDropDown();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.nmrSoLanKhongDatNhietDo = new CustomControls.NumericTextEdit();
            this.nmrSoLanKhongDatDoAm = new CustomControls.NumericTextEdit();
            this.txtLyDoKhongDatNhietDo = new DevExpress.XtraEditors.TextEdit();
            this.txtLyDoKhongDatDoAm = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlKhoanMucSmall)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewKhoanMucSmall)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmrSoLanKhongDatNhietDo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmrSoLanKhongDatDoAm.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLyDoKhongDatNhietDo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLyDoKhongDatDoAm.Properties)).BeginInit();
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
            this.lblTitle.Tag = "";
            this.lblTitle.Text = "PHIẾU THEO DÕI NHIỆT ĐỘ, ĐỘ ẨM";
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(12, 556);
            this.toolTipShortCut.SetToolTip(this.btnPrint, "Phím tắt:  Ctrl + P");
            // 
            // btnExportToExcel
            // 
            this.btnExportToExcel.Location = new System.Drawing.Point(81, 556);
            this.btnExportToExcel.Visible = false;
            // 
            // btnEdit
            // 
            this.btnEdit.Location = new System.Drawing.Point(789, 556);
            this.toolTipShortCut.SetToolTip(this.btnEdit, "Phím tắt: F4");
            // 
            // btnSaveLedger
            // 
            this.btnSaveLedger.Location = new System.Drawing.Point(856, 556);
            this.toolTipShortCut.SetToolTip(this.btnSaveLedger, "Phím tắt: F6");
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(925, 556);
            this.toolTipShortCut.SetToolTip(this.btnClose, "Esc");
            // 
            // printableComponentLink
            // 
            this.printableComponentLink.ImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("printableComponentLink.ImageCollection.ImageStream")));
            // 
            // gridControlKhoanMucSmall
            // 
            this.gridControlKhoanMucSmall.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControlKhoanMucSmall.Location = new System.Drawing.Point(12, 81);
            this.gridControlKhoanMucSmall.MainView = this.gridViewKhoanMucSmall;
            this.gridControlKhoanMucSmall.Name = "gridControlKhoanMucSmall";
            this.gridControlKhoanMucSmall.Size = new System.Drawing.Size(976, 327);
            this.gridControlKhoanMucSmall.TabIndex = 2097;
            this.gridControlKhoanMucSmall.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewKhoanMucSmall});
            // 
            // gridViewKhoanMucSmall
            // 
            this.gridViewKhoanMucSmall.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colNgayNhietDo,
            this.colNhietDoSang,
            this.coLDoAmSang,
            this.colNhietDoChieu,
            this.colDoAmChieu,
            this.colNguoiThuHoi_ChuKy});
            this.gridViewKhoanMucSmall.GridControl = this.gridControlKhoanMucSmall;
            this.gridViewKhoanMucSmall.Name = "gridViewKhoanMucSmall";
            this.gridViewKhoanMucSmall.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewKhoanMucSmall.OptionsView.ShowAutoFilterRow = true;
            this.gridViewKhoanMucSmall.OptionsView.ShowGroupPanel = false;
            this.gridViewKhoanMucSmall.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.gridViewKhoanMucSmall_CustomDrawRowIndicator);
            this.gridViewKhoanMucSmall.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridViewKhoanMucSmall_CellValueChanged);
            this.gridViewKhoanMucSmall.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridViewKhoanMucSmall_KeyUp);
            // 
            // colNgayNhietDo
            // 
            this.colNgayNhietDo.Caption = "Ngày";
            this.colNgayNhietDo.FieldName = "NgayNhietDo";
            this.colNgayNhietDo.Name = "colNgayNhietDo";
            this.colNgayNhietDo.Visible = true;
            this.colNgayNhietDo.VisibleIndex = 0;
            this.colNgayNhietDo.Width = 74;
            // 
            // colNhietDoSang
            // 
            this.colNhietDoSang.Caption = "Nhiệt độ sáng";
            this.colNhietDoSang.FieldName = "NhietDoSang";
            this.colNhietDoSang.Name = "colNhietDoSang";
            this.colNhietDoSang.Visible = true;
            this.colNhietDoSang.VisibleIndex = 1;
            this.colNhietDoSang.Width = 166;
            // 
            // coLDoAmSang
            // 
            this.coLDoAmSang.Caption = "Độ ẩm sáng";
            this.coLDoAmSang.FieldName = "DoAmSang";
            this.coLDoAmSang.Name = "coLDoAmSang";
            this.coLDoAmSang.Visible = true;
            this.coLDoAmSang.VisibleIndex = 2;
            this.coLDoAmSang.Width = 177;
            // 
            // colNhietDoChieu
            // 
            this.colNhietDoChieu.Caption = "Nhiệu độ chiều";
            this.colNhietDoChieu.FieldName = "NhietDoChieu";
            this.colNhietDoChieu.Name = "colNhietDoChieu";
            this.colNhietDoChieu.Visible = true;
            this.colNhietDoChieu.VisibleIndex = 3;
            this.colNhietDoChieu.Width = 160;
            // 
            // colDoAmChieu
            // 
            this.colDoAmChieu.Caption = "Độ ẩm chiều";
            this.colDoAmChieu.FieldName = "DoAmChieu";
            this.colDoAmChieu.Name = "colDoAmChieu";
            this.colDoAmChieu.Visible = true;
            this.colDoAmChieu.VisibleIndex = 4;
            this.colDoAmChieu.Width = 151;
            // 
            // colNguoiThuHoi_ChuKy
            // 
            this.colNguoiThuHoi_ChuKy.Caption = "Cán bộ theo dõi";
            this.colNguoiThuHoi_ChuKy.FieldName = "NguoiThuHoi_ChuKy";
            this.colNguoiThuHoi_ChuKy.Name = "colNguoiThuHoi_ChuKy";
            this.colNguoiThuHoi_ChuKy.Visible = true;
            this.colNguoiThuHoi_ChuKy.VisibleIndex = 5;
            this.colNguoiThuHoi_ChuKy.Width = 230;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(512, 45);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(28, 13);
            this.label2.TabIndex = 2099;
            this.label2.Text = "Năm";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(328, 45);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(37, 13);
            this.label18.TabIndex = 2119;
            this.label18.Text = "Tháng";
            // 
            // cmbThang
            // 
            this.cmbThang.DataSource = null;
            this.cmbThang.DisplayColumn = null;
            this.cmbThang.EditValue = null;
            this.cmbThang.Location = new System.Drawing.Point(371, 41);
            this.cmbThang.Name = "cmbThang";
            this.cmbThang.PopupHeight = 293;
            this.cmbThang.PopupWidth = 328;
            this.cmbThang.SearchWithNumber = true;
            this.cmbThang.ShouldSkipChangingEnterToTab = false;
            this.cmbThang.ShowAddButton = false;
            this.cmbThang.Size = new System.Drawing.Size(102, 20);
            this.cmbThang.SortColumn = "";
            this.cmbThang.TabIndex = 2120;
            this.cmbThang.ValueColumn = null;
            this.cmbThang.EditValueChanged += new CustomControls.MultiSearchDropDown.OnEditValueChanged(this.cmbThang_EditValueChanged);
            this.cmbThang.Validated += new System.EventHandler(this.cmbThang_Validated);
            // 
            // cmbNam
            // 
            this.cmbNam.DataSource = null;
            this.cmbNam.DisplayColumn = null;
            this.cmbNam.EditValue = null;
            this.cmbNam.Location = new System.Drawing.Point(546, 41);
            this.cmbNam.Name = "cmbNam";
            this.cmbNam.PopupHeight = 293;
            this.cmbNam.PopupWidth = 328;
            this.cmbNam.SearchWithNumber = true;
            this.cmbNam.ShouldSkipChangingEnterToTab = false;
            this.cmbNam.ShowAddButton = false;
            this.cmbNam.Size = new System.Drawing.Size(102, 20);
            this.cmbNam.SortColumn = "";
            this.cmbNam.TabIndex = 2121;
            this.cmbNam.ValueColumn = null;
            this.cmbNam.EditValueChanged += new CustomControls.MultiSearchDropDown.OnEditValueChanged(this.cmbNam_EditValueChanged);
            this.cmbNam.Validated += new System.EventHandler(this.cmbNam_Validated);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(12, 45);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(104, 13);
            this.label1.TabIndex = 2122;
            this.label1.Text = "Giờ sáng 9h - 10h";
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(12, 65);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(114, 13);
            this.label3.TabIndex = 2123;
            this.label3.Text = "Giờ chiều 14h - 15h";
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(755, 415);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(119, 13);
            this.label4.TabIndex = 2125;
            this.label4.Text = "Tổng kết cuối tháng";
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(481, 464);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(33, 13);
            this.label5.TabIndex = 2126;
            this.label5.Text = "Lý do";
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(310, 490);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(204, 13);
            this.label6.TabIndex = 2126;
            this.label6.Text = "Số lần không đảm bảo điều kiện về độ ẩm";
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(480, 515);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(33, 13);
            this.label7.TabIndex = 2126;
            this.label7.Text = "Lý do";
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(300, 438);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(214, 13);
            this.label8.TabIndex = 2126;
            this.label8.Text = "Số lần không đảm bảo điều kiện về nhiệt độ";
            // 
            // nmrSoLanKhongDatNhietDo
            // 
            this.nmrSoLanKhongDatNhietDo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.nmrSoLanKhongDatNhietDo.InputType = CustomControls.NumericTextEdit.NumEditType.Integer;
            this.nmrSoLanKhongDatNhietDo.Location = new System.Drawing.Point(530, 435);
            this.nmrSoLanKhongDatNhietDo.Name = "nmrSoLanKhongDatNhietDo";
            this.nmrSoLanKhongDatNhietDo.Properties.Appearance.Options.UseTextOptions = true;
            this.nmrSoLanKhongDatNhietDo.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.nmrSoLanKhongDatNhietDo.Size = new System.Drawing.Size(100, 20);
            this.nmrSoLanKhongDatNhietDo.TabIndex = 2127;
            // 
            // nmrSoLanKhongDatDoAm
            // 
            this.nmrSoLanKhongDatDoAm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.nmrSoLanKhongDatDoAm.InputType = CustomControls.NumericTextEdit.NumEditType.Integer;
            this.nmrSoLanKhongDatDoAm.Location = new System.Drawing.Point(530, 487);
            this.nmrSoLanKhongDatDoAm.Name = "nmrSoLanKhongDatDoAm";
            this.nmrSoLanKhongDatDoAm.Properties.Appearance.Options.UseTextOptions = true;
            this.nmrSoLanKhongDatDoAm.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.nmrSoLanKhongDatDoAm.Size = new System.Drawing.Size(100, 20);
            this.nmrSoLanKhongDatDoAm.TabIndex = 2128;
            // 
            // txtLyDoKhongDatNhietDo
            // 
            this.txtLyDoKhongDatNhietDo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLyDoKhongDatNhietDo.Location = new System.Drawing.Point(530, 461);
            this.txtLyDoKhongDatNhietDo.Name = "txtLyDoKhongDatNhietDo";
            this.txtLyDoKhongDatNhietDo.Size = new System.Drawing.Size(458, 20);
            this.txtLyDoKhongDatNhietDo.TabIndex = 2129;
            // 
            // txtLyDoKhongDatDoAm
            // 
            this.txtLyDoKhongDatDoAm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLyDoKhongDatDoAm.Location = new System.Drawing.Point(530, 512);
            this.txtLyDoKhongDatDoAm.Name = "txtLyDoKhongDatDoAm";
            this.txtLyDoKhongDatDoAm.Size = new System.Drawing.Size(458, 20);
            this.txtLyDoKhongDatDoAm.TabIndex = 2129;
            // 
            // FrmSOPTheoDoiNhietDo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1000, 596);
            this.Controls.Add(this.txtLyDoKhongDatDoAm);
            this.Controls.Add(this.txtLyDoKhongDatNhietDo);
            this.Controls.Add(this.nmrSoLanKhongDatDoAm);
            this.Controls.Add(this.nmrSoLanKhongDatNhietDo);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbNam);
            this.Controls.Add(this.cmbThang);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.gridControlKhoanMucSmall);
            this.Name = "FrmSOPTheoDoiNhietDo";
            this.Tag = "SoMuaBanTuVanThuocKhongKeDon";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmSOPTheoDoiNhietDo_FormClosed);
            this.Load += new System.EventHandler(this.FrmEditPhieuKiemKe_Load);
            this.Controls.SetChildIndex(this.btnExportToExcel, 0);
            this.Controls.SetChildIndex(this.lblTitle, 0);
            this.Controls.SetChildIndex(this.btnSaveLedger, 0);
            this.Controls.SetChildIndex(this.btnPrint, 0);
            this.Controls.SetChildIndex(this.btnEdit, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.divBottom, 0);
            this.Controls.SetChildIndex(this.gridControlKhoanMucSmall, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label18, 0);
            this.Controls.SetChildIndex(this.cmbThang, 0);
            this.Controls.SetChildIndex(this.cmbNam, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.label8, 0);
            this.Controls.SetChildIndex(this.nmrSoLanKhongDatNhietDo, 0);
            this.Controls.SetChildIndex(this.nmrSoLanKhongDatDoAm, 0);
            this.Controls.SetChildIndex(this.txtLyDoKhongDatNhietDo, 0);
            this.Controls.SetChildIndex(this.txtLyDoKhongDatDoAm, 0);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlKhoanMucSmall)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewKhoanMucSmall)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmrSoLanKhongDatNhietDo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmrSoLanKhongDatDoAm.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLyDoKhongDatNhietDo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLyDoKhongDatDoAm.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// The grid and its view are public, unlike the other controls. Each column's FieldName
        /// must match a column name of the detail table, which Save and the recount also read by
        /// name.
        /// </summary>
        public DevExpress.XtraGrid.GridControl gridControlKhoanMucSmall;
        public DevExpress.XtraGrid.Views.Grid.GridView gridViewKhoanMucSmall;
        private DevExpress.XtraGrid.Columns.GridColumn colNhietDoSang;
        private DevExpress.XtraGrid.Columns.GridColumn coLDoAmSang;
        private DevExpress.XtraGrid.Columns.GridColumn colNhietDoChieu;
        private DevExpress.XtraGrid.Columns.GridColumn colNgayNhietDo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label18;
        private DevExpress.XtraGrid.Columns.GridColumn colDoAmChieu;
        private DevExpress.XtraGrid.Columns.GridColumn colNguoiThuHoi_ChuKy;
        private CustomControls.MultiSearchDropDown cmbThang;
        private CustomControls.MultiSearchDropDown cmbNam;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        /// <summary>
        /// Month-end counts of readings over the limit. The recount in CellValueChanged writes
        /// them, Save parses their text into the header, and Print copies their text into the
        /// footer.
        /// </summary>
        private CustomControls.NumericTextEdit nmrSoLanKhongDatNhietDo;
        private CustomControls.NumericTextEdit nmrSoLanKhongDatDoAm;
        /// <summary>
        /// Free-text reasons for the two counts. They are saved to the header as typed and refilled
        /// from the header on each month or year change.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtLyDoKhongDatNhietDo;
        private DevExpress.XtraEditors.TextEdit txtLyDoKhongDatDoAm;

        /// <summary>
        /// Every binding in this form assigns a DataTable made by ToTable, so here the getter
        /// returns the grid's live table. AcceptChanges after load and after commit, the row loop
        /// in Save and the Delete handler all depend on getting that same table and not a copy. It
        /// returns null while nothing is bound.
        /// </summary>
        protected DataTable _GridDataSource
        {
            get
            {
                // A DataView source is copied with ToTable, so changes to the returned table do
                // not reach the grid. A DataTable source returns the grid's own table.
                if (gridControlKhoanMucSmall.DataSource is DataTable)
                    return gridControlKhoanMucSmall.DataSource as DataTable;
                if (gridControlKhoanMucSmall.DataSource is DataView)
                    return (gridControlKhoanMucSmall.DataSource as DataView).ToTable();
                return null;
            }
        }

        /// <summary>
        /// Builds the twelve months, 1 through 12, as a one-column Int32 table for the month combo,
        /// which both shows and stores that column.
        /// </summary>
        private DataView _DvThang()
        {
            DataTable DtThang = new DataTable();
            DtThang.Columns.Add("Thang", typeof(Int32));
            DtThang.Rows.Add(1);
            DtThang.Rows.Add(2);
            DtThang.Rows.Add(3);
            DtThang.Rows.Add(4);
            DtThang.Rows.Add(5);
            DtThang.Rows.Add(6);
            DtThang.Rows.Add(7);
            DtThang.Rows.Add(8);
            DtThang.Rows.Add(9);
            DtThang.Rows.Add(10);
            DtThang.Rows.Add(11);
            DtThang.Rows.Add(12);
            return DtThang.DefaultView;
        }

        /// <summary>
        /// Builds the year list from 1950 through 2100 inclusive: 151 rows in an Int32 column, the
        /// same bounds cmbNam_Validated enforces when a year is typed.
        /// </summary>
        private DataView _DvNam()
        {
            DataTable DtTuNgay = new DataTable();
            DtTuNgay.Columns.Add("Nam", typeof(Int32));
            DtTuNgay.Rows.Add(1950);
            DtTuNgay.Rows.Add(1951);
            DtTuNgay.Rows.Add(1952);
            DtTuNgay.Rows.Add(1953);
            DtTuNgay.Rows.Add(1954);
            DtTuNgay.Rows.Add(1955);
            DtTuNgay.Rows.Add(1956);
            DtTuNgay.Rows.Add(1957);
            DtTuNgay.Rows.Add(1958);
            DtTuNgay.Rows.Add(1959);
            DtTuNgay.Rows.Add(1960);
            DtTuNgay.Rows.Add(1961);
            DtTuNgay.Rows.Add(1962);
            DtTuNgay.Rows.Add(1963);
            DtTuNgay.Rows.Add(1964);
            DtTuNgay.Rows.Add(1965);
            DtTuNgay.Rows.Add(1966);
            DtTuNgay.Rows.Add(1967);
            DtTuNgay.Rows.Add(1968);
            DtTuNgay.Rows.Add(1969);
            DtTuNgay.Rows.Add(1970);
            DtTuNgay.Rows.Add(1971);
            DtTuNgay.Rows.Add(1972);
            DtTuNgay.Rows.Add(1973);
            DtTuNgay.Rows.Add(1974);
            DtTuNgay.Rows.Add(1975);
            DtTuNgay.Rows.Add(1976);
            DtTuNgay.Rows.Add(1977);
            DtTuNgay.Rows.Add(1978);
            DtTuNgay.Rows.Add(1979);
            DtTuNgay.Rows.Add(1980);
            DtTuNgay.Rows.Add(1981);
            DtTuNgay.Rows.Add(1982);
            DtTuNgay.Rows.Add(1983);
            DtTuNgay.Rows.Add(1984);
            DtTuNgay.Rows.Add(1985);
            DtTuNgay.Rows.Add(1986);
            DtTuNgay.Rows.Add(1987);
            DtTuNgay.Rows.Add(1988);
            DtTuNgay.Rows.Add(1989);
            DtTuNgay.Rows.Add(1990);
            DtTuNgay.Rows.Add(1991);
            DtTuNgay.Rows.Add(1992);
            DtTuNgay.Rows.Add(1993);
            DtTuNgay.Rows.Add(1994);
            DtTuNgay.Rows.Add(1995);
            DtTuNgay.Rows.Add(1996);
            DtTuNgay.Rows.Add(1997);
            DtTuNgay.Rows.Add(1998);
            DtTuNgay.Rows.Add(1999);
            DtTuNgay.Rows.Add(2000);
            DtTuNgay.Rows.Add(2001);
            DtTuNgay.Rows.Add(2002);
            DtTuNgay.Rows.Add(2003);
            DtTuNgay.Rows.Add(2004);
            DtTuNgay.Rows.Add(2005);
            DtTuNgay.Rows.Add(2006);
            DtTuNgay.Rows.Add(2007);
            DtTuNgay.Rows.Add(2008);
            DtTuNgay.Rows.Add(2009);
            DtTuNgay.Rows.Add(2010);
            DtTuNgay.Rows.Add(2011);
            DtTuNgay.Rows.Add(2012);
            DtTuNgay.Rows.Add(2013);
            DtTuNgay.Rows.Add(2014);
            DtTuNgay.Rows.Add(2015);
            DtTuNgay.Rows.Add(2016);
            DtTuNgay.Rows.Add(2017);
            DtTuNgay.Rows.Add(2018);
            DtTuNgay.Rows.Add(2019);
            DtTuNgay.Rows.Add(2020);
            DtTuNgay.Rows.Add(2021);
            DtTuNgay.Rows.Add(2022);
            DtTuNgay.Rows.Add(2023);
            DtTuNgay.Rows.Add(2024);
            DtTuNgay.Rows.Add(2025);
            DtTuNgay.Rows.Add(2026);
            DtTuNgay.Rows.Add(2027);
            DtTuNgay.Rows.Add(2028);
            DtTuNgay.Rows.Add(2029);
            DtTuNgay.Rows.Add(2030);
            DtTuNgay.Rows.Add(2031);
            DtTuNgay.Rows.Add(2032);
            DtTuNgay.Rows.Add(2033);
            DtTuNgay.Rows.Add(2034);
            DtTuNgay.Rows.Add(2035);
            DtTuNgay.Rows.Add(2036);
            DtTuNgay.Rows.Add(2037);
            DtTuNgay.Rows.Add(2038);
            DtTuNgay.Rows.Add(2039);
            DtTuNgay.Rows.Add(2040);
            DtTuNgay.Rows.Add(2041);
            DtTuNgay.Rows.Add(2042);
            DtTuNgay.Rows.Add(2043);
            DtTuNgay.Rows.Add(2044);
            DtTuNgay.Rows.Add(2045);
            DtTuNgay.Rows.Add(2046);
            DtTuNgay.Rows.Add(2047);
            DtTuNgay.Rows.Add(2048);
            DtTuNgay.Rows.Add(2049);
            DtTuNgay.Rows.Add(2050);
            DtTuNgay.Rows.Add(2051);
            DtTuNgay.Rows.Add(2052);
            DtTuNgay.Rows.Add(2053);
            DtTuNgay.Rows.Add(2054);
            DtTuNgay.Rows.Add(2055);
            DtTuNgay.Rows.Add(2056);
            DtTuNgay.Rows.Add(2057);
            DtTuNgay.Rows.Add(2058);
            DtTuNgay.Rows.Add(2059);
            DtTuNgay.Rows.Add(2060);
            DtTuNgay.Rows.Add(2061);
            DtTuNgay.Rows.Add(2062);
            DtTuNgay.Rows.Add(2063);
            DtTuNgay.Rows.Add(2064);
            DtTuNgay.Rows.Add(2065);
            DtTuNgay.Rows.Add(2066);
            DtTuNgay.Rows.Add(2067);
            DtTuNgay.Rows.Add(2068);
            DtTuNgay.Rows.Add(2069);
            DtTuNgay.Rows.Add(2070);
            DtTuNgay.Rows.Add(2071);
            DtTuNgay.Rows.Add(2072);
            DtTuNgay.Rows.Add(2073);
            DtTuNgay.Rows.Add(2074);
            DtTuNgay.Rows.Add(2075);
            DtTuNgay.Rows.Add(2076);
            DtTuNgay.Rows.Add(2077);
            DtTuNgay.Rows.Add(2078);
            DtTuNgay.Rows.Add(2079);
            DtTuNgay.Rows.Add(2080);
            DtTuNgay.Rows.Add(2081);
            DtTuNgay.Rows.Add(2082);
            DtTuNgay.Rows.Add(2083);
            DtTuNgay.Rows.Add(2084);
            DtTuNgay.Rows.Add(2085);
            DtTuNgay.Rows.Add(2086);
            DtTuNgay.Rows.Add(2087);
            DtTuNgay.Rows.Add(2088);
            DtTuNgay.Rows.Add(2089);
            DtTuNgay.Rows.Add(2090);
            DtTuNgay.Rows.Add(2091);
            DtTuNgay.Rows.Add(2092);
            DtTuNgay.Rows.Add(2093);
            DtTuNgay.Rows.Add(2094);
            DtTuNgay.Rows.Add(2095);
            DtTuNgay.Rows.Add(2096);
            DtTuNgay.Rows.Add(2097);
            DtTuNgay.Rows.Add(2098);
            DtTuNgay.Rows.Add(2099);
            DtTuNgay.Rows.Add(2100);
            return DtTuNgay.DefaultView;
        }

        /// <summary>
        /// Runs the base key handling inside a try, so an exception raised by a shortcut action is
        /// shown and logged instead of propagating. The key is then reported as unhandled by
        /// returning false.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            try
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
                return false;
            }
        }

        /// <summary>
        /// Records the new state in _EditState, which Edit and CellValueChanged test, and lets the
        /// base apply its part before setting buttons and grid options. CreatingNew and Modifying
        /// enable saving, disable print, export and edit, show a new-item row at the bottom and
        /// open every column for editing. Saved does the reverse and makes the whole view
        /// read-only, leaving the columns' AllowEdit flags as they were. An error here is shown in
        /// a message box and not rethrown, so the caller carries on with whatever state was
        /// reached.
        /// </summary>
        protected override void SetEditState(EditState editState)
        {
            try
            {
                this._EditState = editState;
                base.SetEditState(editState);
                switch (editState)
                {
                    case EditState.CreatingNew:
                        btnPrint.Enabled = false;
                        btnSaveLedger.Enabled = true;
                        btnExportToExcel.Enabled = false;
                        btnEdit.Enabled = false;
                        btnSaveLedger.ImageIndex = 0;
                        gridViewKhoanMucSmall.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
                        gridViewKhoanMucSmall.OptionsBehavior.Editable = true;
                        foreach (DevExpress.XtraGrid.Columns.GridColumn colTmp in gridViewKhoanMucSmall.Columns)
                            colTmp.OptionsColumn.AllowEdit = true;
                        break;
                    case EditState.Modifying:
                        btnPrint.Enabled = false;
                        btnSaveLedger.Enabled = true;
                        btnExportToExcel.Enabled = false;
                        btnEdit.Enabled = false;
                        btnSaveLedger.ImageIndex = 0;
                        gridViewKhoanMucSmall.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
                        gridViewKhoanMucSmall.OptionsBehavior.Editable = true;
                        foreach (DevExpress.XtraGrid.Columns.GridColumn colTmp in gridViewKhoanMucSmall.Columns)
                            colTmp.OptionsColumn.AllowEdit = true;
                        // Entering Edit with no year selected sets the year to 2013, which triggers a new
                        // lookup of the sheet for the selected month.
                        if (!(cmbNam.EditValue is Int32)) cmbNam.EditValue = 2013;
                        break;
                    case EditState.Saved:
                        btnPrint.Enabled = true;
                        btnSaveLedger.Enabled = false;
                        btnExportToExcel.Enabled = true;
                        btnEdit.Enabled = true;
                        btnSaveLedger.ImageIndex = 1;
                        gridViewKhoanMucSmall.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.None;
                        gridViewKhoanMucSmall.OptionsBehavior.Editable = false;
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi khi thay đổi trạng thái sổ: \n" + ex.Message);
            }
        }

        #region Edit

        /// <summary>
        /// Switches from view to edit. In any other state, or without the edit right, the call does
        /// nothing and shows no message.
        /// </summary>
        protected override void Edit()
        {
            try
            {
                // Editing starts only from View and only when the current user holds modify rights
                // on this form.
                if (_EditState == EditState.Saved && User.CurUser.CheckPrivilege(this.Name, CustomSecurity.Right.Edit))  // Chỉ được sửa khi View
                {
                    base.SetEditState(EditState.Modifying);
                    // This override is what sets _EditState to Modifying, which turns on the
                    // recount in CellValueChanged and the editable grid. It also fills in a
                    // default year when none is chosen.
                    SetEditState(EditState.Modifying);   // Bắt buộc Edit để hiện ấn Save
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        #endregion


        # region Event

        /// <summary>
        /// Binds both combos, checks that the document is not already open, then binds an initial
        /// grid and puts the form in Saved state, so nothing can be edited until Edit is used.
        /// Failures are shown and logged, and the form stays open in whatever state it reached.
        /// </summary>
        private void FrmEditPhieuKiemKe_Load(object sender, EventArgs e)
        {
            // In the designer the handler stops here, so no data lists are loaded.
            if (DesignMode) return;
            try
            {

                // The display and value columns are the same, so the combo's Text equals its
                // value. Print and the lookup handlers convert Text to int and rely on that.
                cmbThang.DataSource = this._DvThang();
                cmbThang.PopupWidth = 20;
                cmbThang.PopupHeight = 250;
                cmbThang.DisplayColumn = "Thang";
                cmbThang.ValueColumn = "Thang";
                cmbThang.AddVisibleColumn("Thang", "Tháng", 100, DevExpress.Utils.FormatType.Numeric);
                cmbThang.SearchWithNumber = true;

                cmbNam.DataSource = this._DvNam();
                cmbNam.PopupWidth = 20;
                cmbNam.PopupHeight = 250;
                cmbNam.DisplayColumn = "Nam";
                cmbNam.ValueColumn = "Nam";
                cmbNam.AddVisibleColumn("Nam", "Năm", 100, DevExpress.Utils.FormatType.Numeric);
                cmbNam.SearchWithNumber = true;

                DanhMucKhoanMucSOP dmKhoanMuc = null;
                // The empty Guid is the same lookup the month and year handlers use when no sheet
                // matches, so the grid gets the detail table's columns before any period is
                // picked.
                dmKhoanMuc = DanhMucKhoanMucSOP.GetByMainSOPID(Guid.Empty);

                bool bCodeConcurrencyDetected = false;
                // When the same document is already open elsewhere, loading stops here and the
                // grid is never bound.
                PreventOpenMultiSameChungTuConcurrency(out bCodeConcurrencyDetected); // detect business code integrity
                if (bCodeConcurrencyDetected == true) return;

                // ToTable copies the list's rows, so grid edits stay in this copy and reach the
                // database only through Save.
                gridControlKhoanMucSmall.DataSource = dmKhoanMuc.DataView.ToTable();
                // The loaded rows are marked unchanged so Save does not rewrite them.
                _GridDataSource.AcceptChanges();
                // After AcceptChanges the rows count as unchanged, and Saved makes the view
                // read-only.
                SetEditState(EditState.Saved);

                SetNumberDisplayFormat();
                // Widens the row indicator so the row numbers drawn in CustomDrawRowIndicator fit.
                gridViewKhoanMucSmall.IndicatorWidth = 40;
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void gridViewKhoanMucSmall_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            decimal decTMP = 0m;
            int iSoLanKhongDatNhietDo = 0;
            int iSoLanKhongDatDoAm = 0;
            try
            {
                if (_EditState == EditState.Modifying)
                {
                    // Counts are rebuilt from every row on each cell change, not adjusted by the
                    // one edited cell, so deleting or correcting a reading cannot leave a stale
                    // total. Nothing is counted outside Edit state.
                    foreach (DataRow Row in (gridViewKhoanMucSmall.DataSource as DataView).ToTable().Rows)
                    {
                        // A reading is over the limit at 30 or more for temperature and 75 or more
                        // for humidity; the limit itself counts as a failure. A blank or
                        // non-numeric cell fails TryParse and is never counted. Example: morning
                        // 30, afternoon 29.5 adds one temperature failure for that day.
                        if (decimal.TryParse(Row["NhietDoSang"].ToString(), out decTMP) && decTMP >= 30)
                            iSoLanKhongDatNhietDo++;

                        if (decimal.TryParse(Row["DoAmSang"].ToString(), out decTMP) && decTMP >= 75)
                            iSoLanKhongDatDoAm++;

                        if (decimal.TryParse(Row["NhietDoChieu"].ToString(), out decTMP) && decTMP >= 30)
                            iSoLanKhongDatNhietDo++;

                        if (decimal.TryParse(Row["DoAmChieu"].ToString(), out decTMP) && decTMP >= 75)
                            iSoLanKhongDatDoAm++;
                    }

                    // These totals overwrite whatever the user typed in the count boxes, so a
                    // manual count survives only until the next cell edit.
                    nmrSoLanKhongDatNhietDo.EditValue = iSoLanKhongDatNhietDo;
                    nmrSoLanKhongDatDoAm.EditValue = iSoLanKhongDatDoAm;

                }
            }
            catch (Exception ex)
            {
                // Any failure in the recount ends here with a message and leaves the count boxes
                // at their previous values. That includes a grid source that is not a DataView and
                // so casts to null.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Returns true or throws; it never returns false. A missing month or year moves focus to
        /// that combo and raises a user-level CustomException, which Save rethrows unchanged after
        /// rolling back.
        /// </summary>
        protected override bool CheckFullInfo()
        {
            if (!(cmbThang.EditValue is Int32))
            {
                cmbThang.Focus();
                throw new CustomException("Phải chọn tháng và năm để phần mềm mở đúng sổ", ExceptionType.GeneralUserError);
            }

            if (!(cmbNam.EditValue is Int32))
            {
                cmbNam.Focus();
                throw new CustomException("Phải chọn tháng và năm để phần mềm mở đúng sổ", ExceptionType.GeneralUserError);
            }

            return true;
        }

        /// <summary>
        /// Writes the header and the changed grid rows in one transaction on a new connection. An
        /// error before the commit rolls the transaction back and is thrown to the caller, leaving
        /// the grid rows marked as changed and the form in its edit state for another attempt.
        /// </summary>
        protected override void Save()
        {
            using (SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString))
            {
                SqlTransaction sqlTrans = null;
                try
                {
                    cnn.Open();
                    sqlTrans = cnn.BeginTransaction();
                    SqlCommand cmd = cnn.CreateCommand();
                    cmd.Transaction = sqlTrans;

                    // Validation runs inside the try after the transaction has begun, so a missing
                    // month or year rolls back a transaction that has written nothing yet.
                    CheckFullInfo();

                    decimal decTMP = 0m;
                    int iTMP = 0;

                    // The header is first inserted; if the insert fails because the row already exists, the catch
                    // falls back to an update with the same command and transaction. Month, year
                    // and type are set only on the insert path, so the update keeps the values
                    // already loaded into the object.
                    try
                    {
                        // A new header gets its ID here, before the detail rows below use it as
                        // their parent ID.
                        if (_MainSOP.ID == Guid.Empty) _MainSOP.ID = GeneralLibs.CustomGuid.NewSequentialId();
                        _MainSOP.LoaiSoSOPID = _LoaiSoSOP.ID;

                        // The SupAdmin account never becomes the last editor; saving as that user
                        // leaves the previous editor's ID in place.
                        if (User.CurUser.UserName != "SupAdmin")    // Không ghi ID của SupAdmin 
                            _MainSOP.LastEditByUserID = User.CurUser.ID;

                        // CheckFullInfo has already confirmed that both values are Int32, so these
                        // casts cannot fail.
                        _MainSOP.Thang = (Int32)cmbThang.EditValue;
                        _MainSOP.Nam = (Int32)cmbNam.EditValue;

                        // If the count box does not parse as an integer, the old count on the
                        // object is kept rather than cleared.
                        if (Int32.TryParse(nmrSoLanKhongDatNhietDo.Text, out iTMP))
                            _MainSOP.SoLanKhongDamBaoNhietDo = iTMP;

                        if (Int32.TryParse(nmrSoLanKhongDatDoAm.Text, out iTMP))
                            _MainSOP.SoLanKhongDamBaoDoAm = iTMP;

                        _MainSOP.LyDoKhongDamBaoNhietDo = txtLyDoKhongDatNhietDo.Text;
                        _MainSOP.LyDoKhongDamBaoDoAm = txtLyDoKhongDatDoAm.Text;

                        // A header whose key already exists makes this insert fail with a
                        // duplicate-key SqlException, which the catch below turns into an update.
                        _MainSOP.InsertToDB(cmd);
                    }
                    catch (Exception exx)
                    {
                        // 2627 and 2601 are the SQL Server error numbers for a duplicate key in a
                        // unique constraint and in a unique index. Any other error, from the
                        // insert or from the assignments above it, is rethrown to the outer
                        // handlers and rolls back the transaction.
                        if (!(exx is SqlException && (((SqlException)exx).Number == 2627 || ((SqlException)exx).Number == 2601))) throw;

                        if (User.CurUser.UserName != "SupAdmin")    // Không ghi ID của SupAdmin 
                            _MainSOP.LastEditByUserID = User.CurUser.ID;

                        if (Int32.TryParse(nmrSoLanKhongDatNhietDo.Text, out iTMP))
                            _MainSOP.SoLanKhongDamBaoNhietDo = iTMP;

                        if (Int32.TryParse(nmrSoLanKhongDatDoAm.Text, out iTMP))
                            _MainSOP.SoLanKhongDamBaoDoAm = iTMP;

                        _MainSOP.LyDoKhongDamBaoNhietDo = txtLyDoKhongDatNhietDo.Text;
                        _MainSOP.LyDoKhongDamBaoDoAm = txtLyDoKhongDatDoAm.Text;

                        _MainSOP.UpdateToDB(cmd);
                    }

                    // Only rows added or modified since the last AcceptChanges are written. This
                    // relies on AcceptChanges running after load and after each commit; without it
                    // every row would be written again.
                    foreach (DataRow dRow in _GridDataSource.Rows)
                    {
                        // Rows that are null, or unchanged since the last AcceptChanges, are
                        // skipped, so rows the user only viewed are not written.
                        if (dRow == null || dRow.RowState == DataRowState.Unchanged) continue;
                        KhoanMucSOP khoanMuc = null;
                        // A non-empty Guid ID means the row is already in the database and is
                        // updated; a missing, DBNull or empty ID means a new row that is inserted
                        // with a fresh ID.
                        if (dRow["ID"] is Guid && (Guid)dRow["ID"] != Guid.Empty)        // Có ID tức là đã tồn tại trong SQL nên gọi Update
                        {
                            // The existing object comes from the cached detail list, so fields
                            // this loop does not copy, such as the order number, keep the values
                            // held in that list.
                            khoanMuc = DanhMucKhoanMucSOP.Instance.GetByID((Guid)dRow["ID"]);
                            khoanMuc.MainSOPID = _MainSOP.ID;

                            // Each column is copied only when it parses as a decimal, so a cleared
                            // cell leaves the stored value unchanged instead of writing zero.
                            if (decimal.TryParse(dRow["NgayNhietDo"].ToString(), out decTMP)) khoanMuc.NgayNhietDo = decTMP;

                            if (decimal.TryParse(dRow["NhietDoSang"].ToString(), out decTMP)) khoanMuc.NhietDoSang = decTMP;

                            if (decimal.TryParse(dRow["DoAmSang"].ToString(), out decTMP)) khoanMuc.DoAmSang = decTMP;

                            if (decimal.TryParse(dRow["NhietDoChieu"].ToString(), out decTMP)) khoanMuc.NhietDoChieu = decTMP;

                            if (decimal.TryParse(dRow["DoAmChieu"].ToString(), out decTMP)) khoanMuc.DoAmChieu = decTMP;

                            // The signer name is copied as text without parsing; a DBNull cell
                            // becomes an empty string.
                            khoanMuc.NguoiThuHoi_ChuKy = dRow["NguoiThuHoi_ChuKy"].ToString();

                            khoanMuc.UpdateToDB(cmd);
                        }
                        else       //// ID == empty nên gọi Insert
                        {
                            // A new row gets a fresh sequential ID and the header's ID as its
                            // parent. The header's ID was fixed above, so this also holds for a
                            // header inserted in this same save.
                            khoanMuc = DanhMucKhoanMucSOP.Instance.NewDoiTuong();
                            khoanMuc.ID = GeneralLibs.CustomGuid.NewSequentialId();
                            khoanMuc.MainSOPID = _MainSOP.ID;

                            // A cell holding 28 stores 28; an empty or non-numeric cell is
                            // skipped, and that field stays as NewDoiTuong created it.
                            if (decimal.TryParse(dRow["NgayNhietDo"].ToString(), out decTMP)) khoanMuc.NgayNhietDo = decTMP;

                            if (decimal.TryParse(dRow["NhietDoSang"].ToString(), out decTMP)) khoanMuc.NhietDoSang = decTMP;

                            if (decimal.TryParse(dRow["DoAmSang"].ToString(), out decTMP)) khoanMuc.DoAmSang = decTMP;

                            if (decimal.TryParse(dRow["NhietDoChieu"].ToString(), out decTMP)) khoanMuc.NhietDoChieu = decTMP;

                            if (decimal.TryParse(dRow["DoAmChieu"].ToString(), out decTMP)) khoanMuc.DoAmChieu = decTMP;

                            khoanMuc.NguoiThuHoi_ChuKy = dRow["NguoiThuHoi_ChuKy"].ToString();

                            // The next order number is read through the same command and
                            // transaction, so rows inserted earlier in this save are seen and each
                            // new row gets a later number.
                            khoanMuc.ThuTuKhoanMuc = DanhMucKhoanMucSOP.Instance.GetNextThuTuKhoanMuc(cmd, _MainSOP.ID);

                            // Each insert goes through the shared command and so inside the same
                            // transaction as the header.
                            khoanMuc.InsertToDB(cmd);
                        }
                    }

                    // The cached lists are reloaded and the grid's changes accepted only after a
                    // commit; a failure skips this, so the edited rows stay marked as changed for
                    // the next try.
                    sqlTrans.Commit();
                    // The view becomes read-only again right after the commit, before the lists
                    // are reloaded.
                    SetEditState(EditState.Saved);
                    // Reloading clears the list's table, and with it the new row _MainSOP was made
                    // from (NewDoiTuong): the saved header is taken again from the reloaded list, as
                    // the month and year lookup takes it.
                    Guid mainSOPID = _MainSOP.ID;
                    DanhMucMainSOP.Instance.LoadFromDB();
                    // The filter string for the saved ID reads ID = 'guid-text', and indexing [0]
                    // takes the header with that ID from the reloaded list.
                    _MainSOP = DanhMucMainSOP.Filter(string.Format("ID = '{0}'", mainSOPID))[0];
                    // The detail list is reloaded so that later lookups and GetByID calls read the
                    // values just saved.
                    DanhMucKhoanMucSOP.Instance.LoadFromDB();
                    // Marks every grid row unchanged, so the next Save writes only the rows edited
                    // after this one.
                    _GridDataSource.AcceptChanges();

                }
                catch (SqlException ex)
                {
                    // A failed rollback is reported only while the transaction still has a
                    // connection; otherwise it is ignored and the original SQL error is thrown.
                    try
                    {
                        // The rollback runs only if BeginTransaction was reached; a failure in
                        // Open leaves sqlTrans null and nothing to roll back.
                        if (sqlTrans != null) sqlTrans.Rollback();
                    }
                    catch (SqlException exRollback)
                    {
                        if (sqlTrans.Connection != null)
                        {
                            throw new CustomException("An exception of type " + exRollback.GetType() +
                                                      " was encountered while attempting to roll back the transaction.");
                        }
                    }

                    // The SQL error is rethrown as a CustomException whose message
                    // GetSqlExceptionMessage builds from the original exception.
                    throw new CustomException(CustomException.GetSqlExceptionMessage(ex));    // Ném lỗi ra ngoài 
                }
                catch (Exception ex)
                {
                    try
                    {
                        if (sqlTrans != null) sqlTrans.Rollback();
                    }
                    catch (SqlException exRollback)
                    {
                        if (sqlTrans.Connection != null)
                        {
                            throw new CustomException("An exception of type " + exRollback.GetType() +
                                                      " was encountered while attempting to roll back the transaction.");
                        }
                    }
                    // A CustomException, such as the month or year check from CheckFullInfo, is
                    // rethrown as is so its notification type reaches the caller; other errors are
                    // wrapped with their message only.
                    if (ex is CustomException) throw ex;
                    // Wrapping in a plain Exception keeps only the message; the original type and
                    // stack trace are not carried to the caller.
                    throw new Exception(ex.Message);   // Ném lỗi ra ngoài 
                }
                finally
                {
                    // The connection is closed here whether the save succeeds or fails, and the
                    // using block disposes it afterwards.
                    cnn.Close();
                }
            }
        }

        /// <summary>
        /// Prints the grid with a title, the period as subtitle, the hours note and a month-end
        /// footer. The footer uses the summary boxes' text as it stands, without recounting.
        /// </summary>
        protected override void Print()
        {
            int iThang = -1;
            int iNam = -1;
            // Printing needs both a month and a year; without them nothing happens.
            if (this.cmbThang.EditValue == null || !(this.cmbThang.EditValue is Int32) || this.cmbNam.EditValue == null || !(this.cmbNam.EditValue is Int32)) return;

            // Text is converted, which equals the stored value because both combos show the column
            // they store. With month 7 and year 2030 the subtitle reads Tháng: 7  Năm: 2030.
            iThang = Convert.ToInt32(cmbThang.Text);
            iNam = Convert.ToInt32(cmbNam.Text);

            string strSubTitle = string.Format("Tháng: {0}  Năm: {1}", iThang, iNam);
            // new object[0] leaves the string unchanged because it has no placeholders.
            string strNote = string.Format("Ghi chú: Giờ sáng 9h - 10h     Giờ chiều: 14h - 15h", new object[0]);
            string strExceptionNote = "Tổng kết cuối tháng";
            string strExceptionReasonStore = "- Số lần không đảm bảo điều kiện về nhiệt độ: {0}.\n- Lý do: {1}.\n- Số lần không đảm bảo điều kiện về độ ẩm: {2}.\n- Lý do: {3}.";
            // Fills the four placeholders in order with the temperature count, its reason, the
            // humidity count and its reason. A count box showing 2 makes the first line end in ":
            // 2.".
            string strExceptionReasonStore2 = string.Format(strExceptionReasonStore, nmrSoLanKhongDatNhietDo.Text, txtLyDoKhongDatNhietDo.Text, nmrSoLanKhongDatDoAm.Text, txtLyDoKhongDatDoAm.Text);

            this.PrintWithHeaderAndFooter(false, this.gridControlKhoanMucSmall, true, true, "PHIẾU THEO DÕI NHIỆT ĐỘ - ĐỘ ẨM", strSubTitle, "CENTER", strNote, "", 2,
               strExceptionNote, "", strExceptionReasonStore2, "");
        }

        #endregion


        /// <summary>
        /// Numbers data rows from 1 in the indicator column. Any error while drawing is swallowed,
        /// so painting does not throw from here.
        /// </summary>
        private void gridViewKhoanMucSmall_CustomDrawRowIndicator(object sender, DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs e)
        {
            try
            {
                // Negative handles, such as the header or the new-item row, keep their default
                // indicator; data rows show numbers starting at 1.
                if (e.RowHandle < 0) return;

                e.Info.DisplayText = (e.RowHandle + 1).ToString();
            }
            catch (Exception)
            {
                //Bỏ qua
            }
        }

        /// <summary>
        /// Deletes the selected rows after a confirmation when Delete is pressed in an editable
        /// grid.
        /// </summary>
        private void gridViewKhoanMucSmall_KeyUp(object sender, KeyEventArgs e)
        {
            int index;

            try
            {
                index = gridViewKhoanMucSmall.GetSelectedRows()[0];
            }
            catch (Exception)
            {
            }

            // Delete works only while the grid is editable and a real data row is selected.
            if (e.KeyCode == Keys.Delete
                && gridViewKhoanMucSmall.SelectedRowsCount >= 1
                && gridViewKhoanMucSmall.GetSelectedRows()[0] >= 0
                && gridViewKhoanMucSmall.OptionsBehavior.Editable)
            {
                // With no bound table there is nothing to delete, so no prompt appears.
                if (_GridDataSource != null)
                {
                    if (MessageBox.Show("Bạn có thực sự muốn xóa?", "Cảnh báo", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // The DataRow objects are gathered before any removal, because removing a
                        // row shifts the handles GetSelectedRows returns. Deleting by handle
                        // inside the loop would reach the wrong rows.
                        DataRow[] drsToDelete = new DataRow[gridViewKhoanMucSmall.SelectedRowsCount];

                        for (int i = 0; i < gridViewKhoanMucSmall.SelectedRowsCount; i++)
                        {
                            drsToDelete[i] = (DataRow)gridViewKhoanMucSmall.GetDataRow(gridViewKhoanMucSmall.GetSelectedRows()[i]);
                        }

                        try
                        {
                            foreach (DataRow drToDelete in drsToDelete)
                            {
                                // Each row is deleted from the database at once, outside the Save
                                // transaction, so it cannot be undone by leaving without saving.
                                DeleteSingleKhoanMucFromDB(drToDelete);
                                // Rows.Remove drops the row from the table entirely instead of
                                // marking it Deleted, so Save's row loop never sees it.
                                this._GridDataSource.Rows.Remove(drToDelete);
                            }
                        }
                        finally
                        {
                        }
                    }
                }
            }
        }

        private void cmbThang_Validated(object sender, EventArgs e)
        {
            // Accepts only integer months 1 to 12 and moves focus back on anything else, including
            // an empty selection.
            if (!(this.cmbThang.EditValue is Int32 && (Int32)cmbThang.EditValue > 0 && 13 > (Int32)cmbThang.EditValue))
            {
                // For a value of 13 the test 13 > 13 is false, so this message appears and focus
                // returns to the combo.
                MessageBox.Show("Phải nhập tháng từ 1 - 12");
                cmbThang.Focus();
            }
        }
        private void cmbNam_Validated(object sender, EventArgs e)
        {
            // Accepts only years 1950 to 2100, the same range the year list offers.
            if (!(this.cmbNam.EditValue is Int32 && (Int32)cmbNam.EditValue > 1949 && 2101 > (Int32)cmbNam.EditValue))
            {
                // 1949 and 2101 are exclusive bounds, so 1950 and 2100 pass while 1949 and 2101
                // are rejected.
                MessageBox.Show("Phải nhập năm trong khoảng từ 1950 - 2100");
                cmbNam.Focus();
            }
        }

        /// <summary>
        /// Looks up the sheet for the chosen month and the selected year, then rebinds the grid and
        /// the summary boxes; the year handler below runs the same steps.
        /// </summary>
        private void cmbThang_EditValueChanged(object sender, EventArgs e)
        {
            int iThang = -1;
            int iNam = -1;
            
            if (this.cmbThang.EditValue == null || !(this.cmbThang.EditValue is Int32) || this.cmbNam.EditValue == null || !(this.cmbNam.EditValue is Int32)) return;

            // Text is used rather than EditValue; they hold the same number because the combo
            // shows the column it stores.
            iThang = Convert.ToInt32(cmbThang.Text);
            iNam = Convert.ToInt32(cmbNam.Text);

            // Exactly one match opens the existing sheet for this log type, month and year. Zero
            // matches, or more than one, start a new unsaved sheet with no rows.
            Lists.SOP.DanhMucMainSOP dmDetailSearch = Lists.SOP.DanhMucMainSOP.Instance.GetByLoaiSoSOPID_VatTuHangHoaID(_LoaiSoSOP.ID, iThang, iNam);
            if (dmDetailSearch.Count == 1)
            {
                _MainSOP = dmDetailSearch[0];
                DanhMucKhoanMucSOP dmKhoanMuc = DanhMucKhoanMucSOP.GetByMainSOPID(_MainSOP.ID);
                // The check that another user is editing runs before the state is marked Edited
                // and before the grid is swapped, so an exception here leaves the previous month's
                // rows on screen.
                _MainSOP.CheckBeingEditedByOtherUser();
                _MainSOP.State = MainSOPState.Modifying;
                // Rebinding replaces the grid's table, so unsaved edits to the sheet shown before
                // are dropped without a prompt.
                gridControlKhoanMucSmall.DataSource = dmKhoanMuc.DataView.ToTable();

            }
            else
            {
                // If the new header's ID is the empty Guid, Save assigns one before inserting it.
                _MainSOP = Lists.SOP.DanhMucMainSOP.Instance.NewDoiTuong();
                DanhMucKhoanMucSOP dmKhoanMuc = DanhMucKhoanMucSOP.GetByMainSOPID(Guid.Empty);
                gridControlKhoanMucSmall.DataSource = dmKhoanMuc.DataView.ToTable();
            }
            // The summary boxes are refilled from the selected sheet so counts and reasons from
            // the month shown before are not carried over.
            nmrSoLanKhongDatNhietDo.EditValue = _MainSOP.SoLanKhongDamBaoNhietDo;
            nmrSoLanKhongDatDoAm.EditValue = _MainSOP.SoLanKhongDamBaoDoAm;
            txtLyDoKhongDatNhietDo.EditValue = _MainSOP.LyDoKhongDamBaoNhietDo;
            txtLyDoKhongDatDoAm.EditValue = _MainSOP.LyDoKhongDamBaoDoAm;

            // Print is enabled after every lookup that gets this far, whatever the current edit
            // state.
            btnPrint.Enabled = true;

        }

        /// <summary>
        /// Same steps as the month handler, so either combo triggers the lookup once both hold
        /// integers. A change to the lookup must be made in both handlers.
        /// </summary>
        private void cmbNam_EditValueChanged(object sender, EventArgs e)
        {
            int iThang = -1;
            int iNam = -1;
            
            // Both selections must hold an integer before a sheet is looked up; picking the month
            // first does nothing until a year is chosen.
            if (this.cmbThang.EditValue == null || !(this.cmbThang.EditValue is Int32) || this.cmbNam.EditValue == null || !(this.cmbNam.EditValue is Int32)) return;

            iThang = Convert.ToInt32(cmbThang.Text);
            iNam = Convert.ToInt32(cmbNam.Text);

            Lists.SOP.DanhMucMainSOP dmDetailSearch = Lists.SOP.DanhMucMainSOP.Instance.GetByLoaiSoSOPID_VatTuHangHoaID(_LoaiSoSOP.ID, iThang, iNam);
            if (dmDetailSearch.Count == 1)
            {
                _MainSOP = dmDetailSearch[0];
                DanhMucKhoanMucSOP dmKhoanMuc = DanhMucKhoanMucSOP.GetByMainSOPID(_MainSOP.ID);
                _MainSOP.CheckBeingEditedByOtherUser();
                _MainSOP.State = MainSOPState.Modifying;
                gridControlKhoanMucSmall.DataSource = dmKhoanMuc.DataView.ToTable();

            }
            else
            {
                _MainSOP = Lists.SOP.DanhMucMainSOP.Instance.NewDoiTuong();
                DanhMucKhoanMucSOP dmKhoanMuc = DanhMucKhoanMucSOP.GetByMainSOPID(Guid.Empty);
                // Here too the old grid table is replaced outright, so edits not yet saved are
                // lost.
                gridControlKhoanMucSmall.DataSource = dmKhoanMuc.DataView.ToTable();
            }
            nmrSoLanKhongDatNhietDo.EditValue = _MainSOP.SoLanKhongDamBaoNhietDo;
            nmrSoLanKhongDatDoAm.EditValue = _MainSOP.SoLanKhongDamBaoDoAm;
            txtLyDoKhongDatNhietDo.EditValue = _MainSOP.LyDoKhongDamBaoNhietDo;
            txtLyDoKhongDatDoAm.EditValue = _MainSOP.LyDoKhongDamBaoDoAm;

            btnPrint.Enabled = true;

        }

        #region CloseForms

        /// <summary>
        /// Clearing the static field lets InstanceSingleTon build a fresh form next time instead of
        /// returning this closed one.
        /// </summary>
        private void FrmSOPTheoDoiNhietDo_FormClosed(object sender, FormClosedEventArgs e)
        {
            aForm = null;
        }

        /// <summary>
        /// Only one instance of this form exists at a time. A later call returns the open form and
        /// ignores its argument; closing the form clears the instance so the next call builds a new
        /// one.
        /// </summary>
        public static FrmSOPTheoDoiNhietDo InstanceSingleTon(Lists.SOP.LoaiSoSOP loaiSoSOP)
        {
            if (aForm == null)
            {
                aForm = new FrmSOPTheoDoiNhietDo(loaiSoSOP);
            }
            return aForm;
        }
        #endregion
    }
}
