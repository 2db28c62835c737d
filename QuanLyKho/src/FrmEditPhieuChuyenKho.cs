/*
 * Edits a stock transfer that moves goods from a source warehouse to a target warehouse, and
 * rebuilds an issue slip and a receipt slip that mirror its lines. Load binds the pickers and the
 * grid to the document's line table, attaches DataTable handlers, then shows a stored document or
 * fills defaults and generated numbers. Lines come from the grid, the item-code box, an Excel
 * sheet, a chosen receipt slip or a caller's table. Each quantity or price change reprices the
 * line through TinhGiaVonLaiTungDong and refreshes the total through FillTongCong. CheckFullInfo
 * and CheckXuatHangAm validate the header and stock, and SetChungTuProperties recalculates costs,
 * deletes the old dependent slips and builds new ones from the current lines.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Collections;
using System.Collections.Generic;

using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views;

using BasicForms;
using GeneralLibs;
using ListForms;
using Lists;
using Vouchers;

namespace QuanLyKho
{
    /// <summary>
    /// Edit form for a stock transfer document. Saving it rebuilds two dependent documents: an
    /// issue slip for the source warehouse and a receipt slip for the target warehouse.
    /// </summary>
    public class FrmEditPhieuChuyenKho : FrmEditChungTu
    {
        /// <summary>
        /// Controls created by InitializeComponent. The left panel holds the partner group,
        /// partner, warehouse pickers and reason. The right panel holds document number, date, the
        /// two slip numbers, the debit and credit accounts and the approver picker.
        /// </summary>
        protected System.Windows.Forms.TableLayoutPanel tblPnlGeneral;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.TextEdit txtSo;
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
        private DevExpress.XtraEditors.TextEdit txtLyDo;
        private System.Windows.Forms.Label label10;
        private DevExpress.XtraEditors.TextEdit txtTenDoiTuong;
        private System.Windows.Forms.Label label4;
        private DividerPanel.Divider divider1;
        private System.Windows.Forms.Label label20;
        private DividerPanel.Divider divider7;
        private DevExpress.XtraEditors.TextEdit txtSoPhieuNhap;
        private DevExpress.XtraEditors.TextEdit txtSoPhieuXuat;
        private System.Windows.Forms.Label label3;
        private DividerPanel.Divider divider3;
        private DevExpress.XtraEditors.TextEdit txtSoTienNT;
        private System.Windows.Forms.Label label7;
        /// <summary>
        /// Target warehouse picker. Its value is saved as Kho2ID of the transfer and becomes Kho1ID
        /// of the receipt slip built in SetChungTuProperties.
        /// </summary>
        private CustomControls.MultiSearchDropDown cmbKhoNhap;
        /// <summary>
        /// Source warehouse picker. Costing, the negative-stock check and the stock label all read
        /// it, and it is saved as Kho1ID of the transfer and of the issue slip.
        /// </summary>
        private CustomControls.MultiSearchDropDown cmbKhoXuat;
        private CustomControls.MultiSearchDropDown cmbDoiTuong;
        private DevExpress.XtraEditors.ComboBoxEdit cmbNhomDoiTuong;
        private System.Windows.Forms.Label label19;
        private CustomControls.CustomGrid customGridKhoanMuc;
        /// <summary>
        /// Credit account picker, saved as TaiKhoan2ID on the transfer and copied to both dependent
        /// slips.
        /// </summary>
        private CustomControls.MultiSearchDropDown cmbTaiKhoanCo;
        private System.Windows.Forms.Label label6;
        /// <summary>
        /// Debit account picker, saved as TaiKhoan1ID on the transfer and copied to both dependent
        /// slips.
        /// </summary>
        private CustomControls.MultiSearchDropDown cmbTaiKhoanNo;
        private DividerPanel.Divider divider8;
        private System.Windows.Forms.Label label8;
        private SimpleButton btnReadFromExcelFile;
        /// <summary>
        /// Quick item-code box. Enter adds one unit of the typed code in cmbMaHang_KeyPress, and
        /// F11 removes one through TruSoLuongBangPhimTat.
        /// </summary>
        private CustomControls.MultiSearchDropDown cmbMaHang;
        private System.Windows.Forms.Label label9;
        private SimpleButton btnGetDataFromPhieuNhap;
        private SimpleButton btnTinhGiaXuatKho;
        /// <summary>
        /// Shows stock figures for the focused item. The item-code handlers also prefix it with
        /// "SL+" or "SL-" after the last quantity change.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl lblThongTinTonKho;
        private SimpleButton btnPrintPhieuXuatKho;
        private SimpleButton btnPrintPhieuNhapKho;
        private SimpleButton btnInPDX;
        private System.Windows.Forms.Label lblNguoiDuyetPhieu;
        /// <summary>
        /// Approver picker. Load shows it only for one store-name marker, and SetChungTuProperties
        /// saves it only for that same marker.
        /// </summary>
        private CustomControls.MultiSearchDropDown cmbNguoiDuyetPhieu;

        /// <summary>
        /// Lines passed in by the second constructor. When this is not null, Load turns each row
        /// into a grid line.
        /// </summary>
        protected System.Data.DataTable _DataTableDetailCongCuDatHang;
        /// <summary>
        /// Selects which column layout LoadDataFromCongCuDatHang reads. "TongHopExcel" means item
        /// IDs with "SoLuongChuyenKho"; any other value means item codes with "SoLuongDat".
        /// </summary>
        private string _NguonGui;
        /// <summary>
        /// Partner ID passed by the second constructor. LoadDataFromCongCuDatHang writes it into
        /// cmbDoiTuong before adding lines.
        /// </summary>
        private Guid _DoiTuongNghiepVuDatHang;
        /// <summary>
        /// Target warehouse passed by the second constructor. It is assigned before the source, so
        /// the source picker's handler sees both values for its same-warehouse check.
        /// </summary>
        private Guid _KhoNhapID;
        /// <summary>
        /// Source warehouse passed by the second constructor. It must be set before the lines are
        /// added, because pricing each new line reads cmbKhoXuat.
        /// </summary>
        private Guid _KhoXuatID;
        /// <summary>
        /// When true, Load calls btnSave_Click right after the passed-in lines are applied, without
        /// waiting for the user.
        /// </summary>
        private bool _AutoSave;
        /// <summary>
        /// Nullable so that Load can tell a date passed in by the caller from no date. Without one,
        /// the system date is used.
        /// </summary>
        private DateTime? _NgayInput;

        /// <summary>
        /// Releases the designer container's components, then lets the base form release its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout code. It places controls, sets captions and wires every event handler
        /// used below, including Load, the date's changing and changed events, the picker handlers
        /// and the grid events. Both the grid and the item-code box send their stock-info show and
        /// hide events to the cmbMaHang handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEditPhieuChuyenKho));
            this.tblPnlGeneral = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmbNguoiDuyetPhieu = new CustomControls.MultiSearchDropDown();
            this.cmbTaiKhoanCo = new CustomControls.MultiSearchDropDown();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbTaiKhoanNo = new CustomControls.MultiSearchDropDown();
            this.divider8 = new DividerPanel.Divider();
            this.lblNguoiDuyetPhieu = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.txtSoPhieuXuat = new DevExpress.XtraEditors.TextEdit();
            this.txtSoPhieuNhap = new DevExpress.XtraEditors.TextEdit();
            this.txtSo = new DevExpress.XtraEditors.TextEdit();
            this.dateNgay = new DevExpress.XtraEditors.DateEdit();
            this.label5 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblTyGia = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.divider4 = new DividerPanel.Divider();
            this.divider2 = new DividerPanel.Divider();
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.cmbKhoNhap = new CustomControls.MultiSearchDropDown();
            this.cmbKhoXuat = new CustomControls.MultiSearchDropDown();
            this.cmbDoiTuong = new CustomControls.MultiSearchDropDown();
            this.label10 = new System.Windows.Forms.Label();
            this.txtTenDoiTuong = new DevExpress.XtraEditors.TextEdit();
            this.txtLyDo = new DevExpress.XtraEditors.TextEdit();
            this.cmbNhomDoiTuong = new DevExpress.XtraEditors.ComboBoxEdit();
            this.divider1 = new DividerPanel.Divider();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.divider6 = new DividerPanel.Divider();
            this.Kho = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.divider7 = new DividerPanel.Divider();
            this.divider3 = new DividerPanel.Divider();
            this.txtSoTienNT = new DevExpress.XtraEditors.TextEdit();
            this.label7 = new System.Windows.Forms.Label();
            this.customGridKhoanMuc = new CustomControls.CustomGrid();
            this.btnReadFromExcelFile = new DevExpress.XtraEditors.SimpleButton();
            this.cmbMaHang = new CustomControls.MultiSearchDropDown();
            this.label9 = new System.Windows.Forms.Label();
            this.btnGetDataFromPhieuNhap = new DevExpress.XtraEditors.SimpleButton();
            this.btnTinhGiaXuatKho = new DevExpress.XtraEditors.SimpleButton();
            this.lblThongTinTonKho = new DevExpress.XtraEditors.LabelControl();
            this.btnPrintPhieuXuatKho = new DevExpress.XtraEditors.SimpleButton();
            this.btnPrintPhieuNhapKho = new DevExpress.XtraEditors.SimpleButton();
            this.btnInPDX = new DevExpress.XtraEditors.SimpleButton();
            this.tblPnlGeneral.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoPhieuXuat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoPhieuNhap.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateNgay.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateNgay.Properties)).BeginInit();
            this.pnlLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTenDoiTuong.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLyDo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbNhomDoiTuong.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoTienNT.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // divBottom
            // 
            this.divBottom.Location = new System.Drawing.Point(-3, 505);
            this.divBottom.Size = new System.Drawing.Size(1316, 15);
            // 
            // lblTitle
            // 
            this.lblTitle.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Appearance.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblTitle.Size = new System.Drawing.Size(1313, 24);
            this.lblTitle.Text = "Phiếu chuyển kho";
            // 
            // btnCreateNew
            // 
            this.btnCreateNew.Location = new System.Drawing.Point(962, 526);
            this.toolTipShortCut.SetToolTip(this.btnCreateNew, "Phím tắt: F2");
            // 
            // btnEdit
            // 
            this.btnEdit.Location = new System.Drawing.Point(1031, 526);
            this.toolTipShortCut.SetToolTip(this.btnEdit, "Phím tắt F4");
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(1100, 526);
            this.toolTipShortCut.SetToolTip(this.btnSave, "Phím tắt: F5");
            // 
            // btnSaveLedger
            // 
            this.btnSaveLedger.Location = new System.Drawing.Point(1169, 526);
            this.toolTipShortCut.SetToolTip(this.btnSaveLedger, "Phím tắt: F6");
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(521, -25);
            this.toolTipShortCut.SetToolTip(this.btnDelete, "Phím tắt: F8");
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(1238, 526);
            // 
            // btnExportToExcel
            // 
            this.btnExportToExcel.Location = new System.Drawing.Point(244, 526);
            this.btnExportToExcel.Visible = true;
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(12, 526);
            this.btnPrint.Size = new System.Drawing.Size(66, 23);
            this.btnPrint.Text = "In PCK";
            this.toolTipShortCut.SetToolTip(this.btnPrint, "Phím tắt:  Ctrl + P");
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
            this.tblPnlGeneral.Size = new System.Drawing.Size(1313, 217);
            this.tblPnlGeneral.TabIndex = 0;
            this.tblPnlGeneral.TabStop = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cmbNguoiDuyetPhieu);
            this.panel1.Controls.Add(this.cmbTaiKhoanCo);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.cmbTaiKhoanNo);
            this.panel1.Controls.Add(this.divider8);
            this.panel1.Controls.Add(this.lblNguoiDuyetPhieu);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.txtSoPhieuXuat);
            this.panel1.Controls.Add(this.txtSoPhieuNhap);
            this.panel1.Controls.Add(this.txtSo);
            this.panel1.Controls.Add(this.dateNgay);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.lblTyGia);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.divider4);
            this.panel1.Controls.Add(this.divider2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(656, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(657, 217);
            this.panel1.TabIndex = 2;
            this.panel1.TabStop = true;
            // 
            // cmbNguoiDuyetPhieu
            // 
            this.cmbNguoiDuyetPhieu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbNguoiDuyetPhieu.DataSource = null;
            this.cmbNguoiDuyetPhieu.DataSourceRef = null;
            this.cmbNguoiDuyetPhieu.DisplayColumn = null;
            this.cmbNguoiDuyetPhieu.EditValue = null;
            this.cmbNguoiDuyetPhieu.Location = new System.Drawing.Point(406, 186);
            this.cmbNguoiDuyetPhieu.Name = "cmbNguoiDuyetPhieu";
            this.cmbNguoiDuyetPhieu.PopupHeight = 293;
            this.cmbNguoiDuyetPhieu.PopupWidth = 328;
            this.cmbNguoiDuyetPhieu.SearchWithNumber = true;
            this.cmbNguoiDuyetPhieu.ShouldSkipChangingEnterToTab = false;
            this.cmbNguoiDuyetPhieu.ShowAddButton = false;
            this.cmbNguoiDuyetPhieu.Size = new System.Drawing.Size(239, 20);
            this.cmbNguoiDuyetPhieu.SortColumn = "";
            this.cmbNguoiDuyetPhieu.TabIndex = 12;
            this.cmbNguoiDuyetPhieu.ValueColumn = null;
            // 
            // cmbTaiKhoanCo
            // 
            this.cmbTaiKhoanCo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbTaiKhoanCo.DataSource = null;
            this.cmbTaiKhoanCo.DataSourceRef = null;
            this.cmbTaiKhoanCo.DisplayColumn = null;
            this.cmbTaiKhoanCo.EditValue = null;
            this.cmbTaiKhoanCo.Location = new System.Drawing.Point(406, 159);
            this.cmbTaiKhoanCo.Name = "cmbTaiKhoanCo";
            this.cmbTaiKhoanCo.PopupHeight = 293;
            this.cmbTaiKhoanCo.PopupWidth = 328;
            this.cmbTaiKhoanCo.SearchWithNumber = true;
            this.cmbTaiKhoanCo.ShouldSkipChangingEnterToTab = false;
            this.cmbTaiKhoanCo.ShowAddButton = false;
            this.cmbTaiKhoanCo.Size = new System.Drawing.Size(239, 20);
            this.cmbTaiKhoanCo.SortColumn = "";
            this.cmbTaiKhoanCo.TabIndex = 12;
            this.cmbTaiKhoanCo.ValueColumn = null;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(364, 163);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(36, 13);
            this.label6.TabIndex = 2023;
            this.label6.Text = "Ghi có";
            // 
            // cmbTaiKhoanNo
            // 
            this.cmbTaiKhoanNo.DataSource = null;
            this.cmbTaiKhoanNo.DataSourceRef = null;
            this.cmbTaiKhoanNo.DisplayColumn = null;
            this.cmbTaiKhoanNo.EditValue = null;
            this.cmbTaiKhoanNo.Location = new System.Drawing.Point(99, 160);
            this.cmbTaiKhoanNo.Name = "cmbTaiKhoanNo";
            this.cmbTaiKhoanNo.PopupHeight = 293;
            this.cmbTaiKhoanNo.PopupWidth = 328;
            this.cmbTaiKhoanNo.SearchWithNumber = true;
            this.cmbTaiKhoanNo.ShouldSkipChangingEnterToTab = false;
            this.cmbTaiKhoanNo.ShowAddButton = false;
            this.cmbTaiKhoanNo.Size = new System.Drawing.Size(245, 20);
            this.cmbTaiKhoanNo.SortColumn = "";
            this.cmbTaiKhoanNo.TabIndex = 11;
            this.cmbTaiKhoanNo.ValueColumn = null;
            // 
            // divider8
            // 
            this.divider8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.divider8.Border3DStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.divider8.DisplayText = "Tài khoản";
            this.divider8.Location = new System.Drawing.Point(11, 134);
            this.divider8.Name = "divider8";
            this.divider8.Size = new System.Drawing.Size(634, 19);
            this.divider8.TabIndex = 2021;
            this.divider8.TabStop = false;
            this.divider8.TextColour = System.Drawing.SystemColors.Highlight;
            this.divider8.TextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.divider8.TextSide = System.Windows.Forms.DockStyle.Top;
            // 
            // lblNguoiDuyetPhieu
            // 
            this.lblNguoiDuyetPhieu.AutoSize = true;
            this.lblNguoiDuyetPhieu.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblNguoiDuyetPhieu.ForeColor = System.Drawing.Color.Red;
            this.lblNguoiDuyetPhieu.Location = new System.Drawing.Point(291, 190);
            this.lblNguoiDuyetPhieu.Name = "lblNguoiDuyetPhieu";
            this.lblNguoiDuyetPhieu.Size = new System.Drawing.Size(109, 13);
            this.lblNguoiDuyetPhieu.TabIndex = 2020;
            this.lblNguoiDuyetPhieu.Text = "Người duyệt phiếu";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(56, 163);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(37, 13);
            this.label8.TabIndex = 2020;
            this.label8.Text = "Ghi nợ";
            // 
            // txtSoPhieuXuat
            // 
            this.txtSoPhieuXuat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSoPhieuXuat.EnterMoveNextControl = true;
            this.txtSoPhieuXuat.Location = new System.Drawing.Point(99, 105);
            this.txtSoPhieuXuat.Name = "txtSoPhieuXuat";
            this.txtSoPhieuXuat.Size = new System.Drawing.Size(546, 20);
            this.txtSoPhieuXuat.TabIndex = 9;
            // 
            // txtSoPhieuNhap
            // 
            this.txtSoPhieuNhap.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSoPhieuNhap.EnterMoveNextControl = true;
            this.txtSoPhieuNhap.Location = new System.Drawing.Point(99, 79);
            this.txtSoPhieuNhap.Name = "txtSoPhieuNhap";
            this.txtSoPhieuNhap.Size = new System.Drawing.Size(546, 20);
            this.txtSoPhieuNhap.TabIndex = 8;
            // 
            // txtSo
            // 
            this.txtSo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSo.EnterMoveNextControl = true;
            this.txtSo.Location = new System.Drawing.Point(406, 28);
            this.txtSo.Name = "txtSo";
            this.txtSo.Size = new System.Drawing.Size(239, 20);
            this.txtSo.TabIndex = 7;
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
            this.dateNgay.Size = new System.Drawing.Size(245, 20);
            this.dateNgay.TabIndex = 6;
            this.dateNgay.EditValueChanged += new System.EventHandler(this.dateNgay_EditValueChanged);
            this.dateNgay.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.dateNgay_EditValueChanging);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(364, 31);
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
            this.lblTyGia.Location = new System.Drawing.Point(21, 108);
            this.lblTyGia.Name = "lblTyGia";
            this.lblTyGia.Size = new System.Drawing.Size(73, 13);
            this.lblTyGia.TabIndex = 131;
            this.lblTyGia.Text = "Số phiếu xuất";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 82);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(75, 13);
            this.label1.TabIndex = 128;
            this.label1.Text = "Số phiếu nhập";
            // 
            // divider4
            // 
            this.divider4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.divider4.Border3DStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.divider4.DisplayText = "Phiếu nhập - xuất liên quan";
            this.divider4.Location = new System.Drawing.Point(11, 54);
            this.divider4.Name = "divider4";
            this.divider4.Size = new System.Drawing.Size(634, 19);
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
            this.divider2.Size = new System.Drawing.Size(634, 19);
            this.divider2.TabIndex = 1000;
            this.divider2.TabStop = false;
            this.divider2.TextColour = System.Drawing.SystemColors.Highlight;
            this.divider2.TextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.divider2.TextSide = System.Windows.Forms.DockStyle.Left;
            // 
            // pnlLeft
            // 
            this.pnlLeft.Controls.Add(this.cmbKhoNhap);
            this.pnlLeft.Controls.Add(this.cmbKhoXuat);
            this.pnlLeft.Controls.Add(this.cmbDoiTuong);
            this.pnlLeft.Controls.Add(this.label10);
            this.pnlLeft.Controls.Add(this.txtTenDoiTuong);
            this.pnlLeft.Controls.Add(this.txtLyDo);
            this.pnlLeft.Controls.Add(this.cmbNhomDoiTuong);
            this.pnlLeft.Controls.Add(this.divider1);
            this.pnlLeft.Controls.Add(this.label20);
            this.pnlLeft.Controls.Add(this.label19);
            this.pnlLeft.Controls.Add(this.divider6);
            this.pnlLeft.Controls.Add(this.Kho);
            this.pnlLeft.Controls.Add(this.label3);
            this.pnlLeft.Controls.Add(this.label4);
            this.pnlLeft.Controls.Add(this.divider7);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlLeft.Margin = new System.Windows.Forms.Padding(0);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(656, 217);
            this.pnlLeft.TabIndex = 1;
            this.pnlLeft.TabStop = true;
            // 
            // cmbKhoNhap
            // 
            this.cmbKhoNhap.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbKhoNhap.DataSource = null;
            this.cmbKhoNhap.DataSourceRef = null;
            this.cmbKhoNhap.DisplayColumn = null;
            this.cmbKhoNhap.EditValue = null;
            this.cmbKhoNhap.Location = new System.Drawing.Point(422, 131);
            this.cmbKhoNhap.Name = "cmbKhoNhap";
            this.cmbKhoNhap.PopupHeight = 293;
            this.cmbKhoNhap.PopupWidth = 328;
            this.cmbKhoNhap.SearchWithNumber = true;
            this.cmbKhoNhap.ShouldSkipChangingEnterToTab = false;
            this.cmbKhoNhap.ShowAddButton = false;
            this.cmbKhoNhap.Size = new System.Drawing.Size(222, 20);
            this.cmbKhoNhap.SortColumn = "";
            this.cmbKhoNhap.TabIndex = 5;
            this.cmbKhoNhap.ValueColumn = null;
            this.cmbKhoNhap.EditValueChanged += new CustomControls.MultiSearchDropDown.OnEditValueChanged(this.cmbKhoNhap_EditValueChanged);
            // 
            // cmbKhoXuat
            // 
            this.cmbKhoXuat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbKhoXuat.DataSource = null;
            this.cmbKhoXuat.DataSourceRef = null;
            this.cmbKhoXuat.DisplayColumn = null;
            this.cmbKhoXuat.EditValue = null;
            this.cmbKhoXuat.Location = new System.Drawing.Point(112, 131);
            this.cmbKhoXuat.Name = "cmbKhoXuat";
            this.cmbKhoXuat.PopupHeight = 293;
            this.cmbKhoXuat.PopupWidth = 328;
            this.cmbKhoXuat.SearchWithNumber = true;
            this.cmbKhoXuat.ShouldSkipChangingEnterToTab = false;
            this.cmbKhoXuat.ShowAddButton = false;
            this.cmbKhoXuat.Size = new System.Drawing.Size(235, 20);
            this.cmbKhoXuat.SortColumn = "";
            this.cmbKhoXuat.TabIndex = 4;
            this.cmbKhoXuat.ValueColumn = null;
            this.cmbKhoXuat.EditValueChanged += new CustomControls.MultiSearchDropDown.OnEditValueChanged(this.cmbKhoXuat_EditValueChanged);
            // 
            // cmbDoiTuong
            // 
            this.cmbDoiTuong.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbDoiTuong.DataSource = null;
            this.cmbDoiTuong.DataSourceRef = null;
            this.cmbDoiTuong.DisplayColumn = null;
            this.cmbDoiTuong.EditValue = null;
            this.cmbDoiTuong.Location = new System.Drawing.Point(112, 54);
            this.cmbDoiTuong.Name = "cmbDoiTuong";
            this.cmbDoiTuong.PopupHeight = 293;
            this.cmbDoiTuong.PopupWidth = 328;
            this.cmbDoiTuong.SearchWithNumber = true;
            this.cmbDoiTuong.ShouldSkipChangingEnterToTab = false;
            this.cmbDoiTuong.ShowAddButton = false;
            this.cmbDoiTuong.Size = new System.Drawing.Size(533, 20);
            this.cmbDoiTuong.SortColumn = "";
            this.cmbDoiTuong.TabIndex = 2;
            this.cmbDoiTuong.ValueColumn = null;
            this.cmbDoiTuong.EditValueChanged += new CustomControls.MultiSearchDropDown.OnEditValueChanged(this.cmbDoiTuong_EditValueChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(23, 83);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(83, 13);
            this.label10.TabIndex = 2013;
            this.label10.Text = "Người thực hiện";
            // 
            // txtTenDoiTuong
            // 
            this.txtTenDoiTuong.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTenDoiTuong.EnterMoveNextControl = true;
            this.txtTenDoiTuong.Location = new System.Drawing.Point(112, 80);
            this.txtTenDoiTuong.Name = "txtTenDoiTuong";
            this.txtTenDoiTuong.Properties.ReadOnly = true;
            this.txtTenDoiTuong.Size = new System.Drawing.Size(533, 20);
            this.txtTenDoiTuong.TabIndex = 3;
            // 
            // txtLyDo
            // 
            this.txtLyDo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLyDo.EditValue = "Chuyển kho";
            this.txtLyDo.EnterMoveNextControl = true;
            this.txtLyDo.Location = new System.Drawing.Point(112, 188);
            this.txtLyDo.Name = "txtLyDo";
            this.txtLyDo.Size = new System.Drawing.Size(533, 20);
            this.txtLyDo.TabIndex = 10;
            // 
            // cmbNhomDoiTuong
            // 
            this.cmbNhomDoiTuong.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbNhomDoiTuong.EnterMoveNextControl = true;
            this.cmbNhomDoiTuong.Location = new System.Drawing.Point(112, 28);
            this.cmbNhomDoiTuong.Name = "cmbNhomDoiTuong";
            this.cmbNhomDoiTuong.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbNhomDoiTuong.Properties.Items.AddRange(new object[] {
            "Tất cả",
            "Phòng ban - đơn vị",
            "Nhân viên",
            "Nhà cung cấp",
            "Khách hàng",
            "Ngân hàng"});
            this.cmbNhomDoiTuong.Size = new System.Drawing.Size(533, 20);
            this.cmbNhomDoiTuong.TabIndex = 1;
            this.cmbNhomDoiTuong.SelectedIndexChanged += new System.EventHandler(this.cmbNhomDoiTuong_SelectedIndexChanged);
            // 
            // divider1
            // 
            this.divider1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.divider1.Border3DStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.divider1.DisplayText = "Đối tượng thực hiện";
            this.divider1.Location = new System.Drawing.Point(12, 3);
            this.divider1.Name = "divider1";
            this.divider1.Size = new System.Drawing.Size(633, 19);
            this.divider1.TabIndex = 1000;
            this.divider1.TabStop = false;
            this.divider1.TextColour = System.Drawing.SystemColors.Highlight;
            this.divider1.TextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.divider1.TextSide = System.Windows.Forms.DockStyle.Left;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(23, 57);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(55, 13);
            this.label20.TabIndex = 125;
            this.label20.Text = "Đối tượng";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(23, 32);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(83, 13);
            this.label19.TabIndex = 126;
            this.label19.Text = "Nhóm đối tượng";
            // 
            // divider6
            // 
            this.divider6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.divider6.Border3DStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.divider6.DisplayText = "Kho";
            this.divider6.Location = new System.Drawing.Point(12, 106);
            this.divider6.Name = "divider6";
            this.divider6.Size = new System.Drawing.Size(633, 19);
            this.divider6.TabIndex = 1000;
            this.divider6.TabStop = false;
            this.divider6.TextColour = System.Drawing.SystemColors.Highlight;
            this.divider6.TextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.divider6.TextSide = System.Windows.Forms.DockStyle.Left;
            // 
            // Kho
            // 
            this.Kho.AutoSize = true;
            this.Kho.Location = new System.Drawing.Point(56, 134);
            this.Kho.Name = "Kho";
            this.Kho.Size = new System.Drawing.Size(50, 13);
            this.Kho.TabIndex = 128;
            this.Kho.Text = "Kho xuất";
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(364, 134);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(52, 13);
            this.label3.TabIndex = 128;
            this.label3.Text = "Kho nhập";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(23, 191);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(33, 13);
            this.label4.TabIndex = 127;
            this.label4.Text = "Lý do";
            // 
            // divider7
            // 
            this.divider7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.divider7.Border3DStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.divider7.DisplayText = "Diễn giải lý do";
            this.divider7.Location = new System.Drawing.Point(12, 163);
            this.divider7.Name = "divider7";
            this.divider7.Size = new System.Drawing.Size(633, 19);
            this.divider7.TabIndex = 1000;
            this.divider7.TabStop = false;
            this.divider7.TextColour = System.Drawing.SystemColors.Highlight;
            this.divider7.TextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.divider7.TextSide = System.Windows.Forms.DockStyle.Left;
            // 
            // divider3
            // 
            this.divider3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.divider3.Border3DStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.divider3.DisplayText = "Chi tiết các khoản mục";
            this.divider3.Location = new System.Drawing.Point(10, 244);
            this.divider3.Name = "divider3";
            this.divider3.Size = new System.Drawing.Size(1291, 19);
            this.divider3.TabIndex = 2027;
            this.divider3.TabStop = false;
            this.divider3.TextColour = System.Drawing.SystemColors.Highlight;
            this.divider3.TextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.divider3.TextSide = System.Windows.Forms.DockStyle.Left;
            // 
            // txtSoTienNT
            // 
            this.txtSoTienNT.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSoTienNT.EnterMoveNextControl = true;
            this.txtSoTienNT.Location = new System.Drawing.Point(1186, 484);
            this.txtSoTienNT.Name = "txtSoTienNT";
            this.txtSoTienNT.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtSoTienNT.Properties.Mask.EditMask = "n";
            this.txtSoTienNT.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtSoTienNT.Size = new System.Drawing.Size(115, 20);
            this.txtSoTienNT.TabIndex = 11;
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(1128, 489);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(52, 13);
            this.label7.TabIndex = 2023;
            this.label7.Text = "Tổng tiền";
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
            this.customGridKhoanMuc.Location = new System.Drawing.Point(10, 292);
            this.customGridKhoanMuc.Name = "customGridKhoanMuc";
            this.customGridKhoanMuc.PopupHeight = 207;
            this.customGridKhoanMuc.PopupWidth = 337;
            this.customGridKhoanMuc.ShowButtonEditHangHoa = false;
            this.customGridKhoanMuc.Size = new System.Drawing.Size(1289, 186);
            this.customGridKhoanMuc.TabIndex = 4;
            this.customGridKhoanMuc.InvalidValueException += new CustomControls.CustomGrid.OnInvalidValueException(this.customGridKhoanMuc_InvalidValueException);
            this.customGridKhoanMuc.RequireShowThongTinTonKho += new CustomControls.CustomGrid.OnRequireShowThongTinTonKhoHandler(this.cmbMaHang_RequireShowThongTinTonKho);
            this.customGridKhoanMuc.RequireHideThongTinTonKho += new CustomControls.CustomGrid.RequireHideThongTinTonKhoHandler(this.cmbMaHang_RequireHideThongTinTonKho);
            this.customGridKhoanMuc.XoaKhoanMuc += new CustomControls.CustomGrid.OnXoaKhoanMucHandler(this.customGridKhoanMuc_XoaKhoanMuc);
            // 
            // btnReadFromExcelFile
            // 
            this.btnReadFromExcelFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnReadFromExcelFile.Image = ((System.Drawing.Image)(resources.GetObject("btnReadFromExcelFile.Image")));
            this.btnReadFromExcelFile.Location = new System.Drawing.Point(1062, 263);
            this.btnReadFromExcelFile.Name = "btnReadFromExcelFile";
            this.btnReadFromExcelFile.Size = new System.Drawing.Size(115, 23);
            this.btnReadFromExcelFile.TabIndex = 10;
            this.btnReadFromExcelFile.TabStop = false;
            this.btnReadFromExcelFile.Text = "Đọc từ file Excel";
            this.btnReadFromExcelFile.Click += new System.EventHandler(this.btnReadFromExcelFile_Click);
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
            this.cmbMaHang.Location = new System.Drawing.Point(112, 266);
            this.cmbMaHang.Name = "cmbMaHang";
            this.cmbMaHang.PopupHeight = 293;
            this.cmbMaHang.PopupWidth = 328;
            this.cmbMaHang.SearchWithNumber = false;
            this.cmbMaHang.ShouldSkipChangingEnterToTab = true;
            this.cmbMaHang.ShowAddButton = false;
            this.cmbMaHang.Size = new System.Drawing.Size(183, 20);
            this.cmbMaHang.SortColumn = "";
            this.cmbMaHang.TabIndex = 3;
            this.cmbMaHang.ValueColumn = null;
            this.cmbMaHang.RequireShowThongTinTonKho += new CustomControls.MultiSearchDropDown.OnRequireShowThongTinTonKhoHandler(this.cmbMaHang_RequireShowThongTinTonKho);
            this.cmbMaHang.RequireHideThongTinTonKho += new CustomControls.MultiSearchDropDown.RequireHideThongTinTonKhoHandler(this.cmbMaHang_RequireHideThongTinTonKho);
            this.cmbMaHang.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbMaHang_KeyPress);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(23, 269);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(71, 13);
            this.label9.TabIndex = 2091;
            this.label9.Text = "Hàng (Alt+H)";
            // 
            // btnGetDataFromPhieuNhap
            // 
            this.btnGetDataFromPhieuNhap.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGetDataFromPhieuNhap.Image = ((System.Drawing.Image)(resources.GetObject("btnGetDataFromPhieuNhap.Image")));
            this.btnGetDataFromPhieuNhap.Location = new System.Drawing.Point(1182, 263);
            this.btnGetDataFromPhieuNhap.Name = "btnGetDataFromPhieuNhap";
            this.btnGetDataFromPhieuNhap.Size = new System.Drawing.Size(117, 23);
            this.btnGetDataFromPhieuNhap.TabIndex = 10;
            this.btnGetDataFromPhieuNhap.TabStop = false;
            this.btnGetDataFromPhieuNhap.Text = "Đọc từ phiếu nhập";
            this.btnGetDataFromPhieuNhap.Click += new System.EventHandler(this.btnGetDataFromPhieuNhap_Click);
            // 
            // btnTinhGiaXuatKho
            // 
            this.btnTinhGiaXuatKho.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTinhGiaXuatKho.Image = ((System.Drawing.Image)(resources.GetObject("btnTinhGiaXuatKho.Image")));
            this.btnTinhGiaXuatKho.Location = new System.Drawing.Point(1031, 484);
            this.btnTinhGiaXuatKho.Name = "btnTinhGiaXuatKho";
            this.btnTinhGiaXuatKho.Size = new System.Drawing.Size(92, 23);
            this.btnTinhGiaXuatKho.TabIndex = 2096;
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
            this.lblThongTinTonKho.Location = new System.Drawing.Point(301, 269);
            this.lblThongTinTonKho.Name = "lblThongTinTonKho";
            this.lblThongTinTonKho.Size = new System.Drawing.Size(84, 13);
            this.lblThongTinTonKho.TabIndex = 2104;
            this.lblThongTinTonKho.Text = "Thông tin tồn kho";
            this.lblThongTinTonKho.Visible = false;
            // 
            // btnPrintPhieuXuatKho
            // 
            this.btnPrintPhieuXuatKho.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPrintPhieuXuatKho.Image = ((System.Drawing.Image)(resources.GetObject("btnPrintPhieuXuatKho.Image")));
            this.btnPrintPhieuXuatKho.Location = new System.Drawing.Point(84, 526);
            this.btnPrintPhieuXuatKho.Name = "btnPrintPhieuXuatKho";
            this.btnPrintPhieuXuatKho.Size = new System.Drawing.Size(74, 23);
            this.btnPrintPhieuXuatKho.TabIndex = 2106;
            this.btnPrintPhieuXuatKho.TabStop = false;
            this.btnPrintPhieuXuatKho.Text = "&In PXK";
            this.btnPrintPhieuXuatKho.Visible = false;
            this.btnPrintPhieuXuatKho.Click += new System.EventHandler(this.btnPrintPhieuXuatKho_Click);
            // 
            // btnPrintPhieuNhapKho
            // 
            this.btnPrintPhieuNhapKho.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPrintPhieuNhapKho.Image = ((System.Drawing.Image)(resources.GetObject("btnPrintPhieuNhapKho.Image")));
            this.btnPrintPhieuNhapKho.Location = new System.Drawing.Point(164, 526);
            this.btnPrintPhieuNhapKho.Name = "btnPrintPhieuNhapKho";
            this.btnPrintPhieuNhapKho.Size = new System.Drawing.Size(74, 23);
            this.btnPrintPhieuNhapKho.TabIndex = 2105;
            this.btnPrintPhieuNhapKho.TabStop = false;
            this.btnPrintPhieuNhapKho.Text = "&In PNK";
            this.btnPrintPhieuNhapKho.Visible = false;
            this.btnPrintPhieuNhapKho.Click += new System.EventHandler(this.btnPrintPhieuNhapKho_Click);
            // 
            // btnInPDX
            // 
            this.btnInPDX.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnInPDX.Image = ((System.Drawing.Image)(resources.GetObject("btnInPDX.Image")));
            this.btnInPDX.Location = new System.Drawing.Point(401, 526);
            this.btnInPDX.Name = "btnInPDX";
            this.btnInPDX.Size = new System.Drawing.Size(127, 23);
            this.btnInPDX.TabIndex = 2105;
            this.btnInPDX.TabStop = false;
            this.btnInPDX.Text = "&In phiếu đề xuất";
            this.btnInPDX.Click += new System.EventHandler(this.btnInPDX_Click);
            // 
            // FrmEditPhieuChuyenKho
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1313, 566);
            this.Controls.Add(this.btnPrintPhieuXuatKho);
            this.Controls.Add(this.btnInPDX);
            this.Controls.Add(this.btnPrintPhieuNhapKho);
            this.Controls.Add(this.lblThongTinTonKho);
            this.Controls.Add(this.btnTinhGiaXuatKho);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.cmbMaHang);
            this.Controls.Add(this.btnGetDataFromPhieuNhap);
            this.Controls.Add(this.btnReadFromExcelFile);
            this.Controls.Add(this.txtSoTienNT);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.tblPnlGeneral);
            this.Controls.Add(this.customGridKhoanMuc);
            this.Controls.Add(this.divider3);
            this.Name = "FrmEditPhieuChuyenKho";
            this.Load += new System.EventHandler(this.FrmEditPhieuChuyenKho_Load);
            this.Controls.SetChildIndex(this.chkNoiBo, 0);
            this.Controls.SetChildIndex(this.btnExportToExcel, 0);
            this.Controls.SetChildIndex(this.divider3, 0);
            this.Controls.SetChildIndex(this.customGridKhoanMuc, 0);
            this.Controls.SetChildIndex(this.lblTitle, 0);
            this.Controls.SetChildIndex(this.tblPnlGeneral, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.txtSoTienNT, 0);
            this.Controls.SetChildIndex(this.btnDelete, 0);
            this.Controls.SetChildIndex(this.btnSaveLedger, 0);
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.btnEdit, 0);
            this.Controls.SetChildIndex(this.btnPrint, 0);
            this.Controls.SetChildIndex(this.btnCreateNew, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.divBottom, 0);
            this.Controls.SetChildIndex(this.btnReadFromExcelFile, 0);
            this.Controls.SetChildIndex(this.btnGetDataFromPhieuNhap, 0);
            this.Controls.SetChildIndex(this.cmbMaHang, 0);
            this.Controls.SetChildIndex(this.label9, 0);
            this.Controls.SetChildIndex(this.btnTinhGiaXuatKho, 0);
            this.Controls.SetChildIndex(this.lblThongTinTonKho, 0);
            this.Controls.SetChildIndex(this.btnPrintPhieuNhapKho, 0);
            this.Controls.SetChildIndex(this.btnInPDX, 0);
            this.Controls.SetChildIndex(this.btnPrintPhieuXuatKho, 0);
            this.tblPnlGeneral.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoPhieuXuat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoPhieuNhap.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateNgay.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateNgay.Properties)).EndInit();
            this.pnlLeft.ResumeLayout(false);
            this.pnlLeft.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTenDoiTuong.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLyDo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbNhomDoiTuong.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoTienNT.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Designer container. It stays null unless designer components are added, and Dispose
        /// checks it for null before releasing it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Looked up once when the form object is created, from the configured store ID. Load and
        /// the warehouse handlers fetch the store again themselves.
        /// </summary>
        private Lists.Store _Store = Lists.DanhMucStore.Instance.GetByStoreID(GeneralLibs.Config.StoreID);

        /// <summary>
        /// Opens an existing transfer, or a new one when chungTu.ChungTuID is Guid.Empty. Load
        /// picks the mode from that ID.
        /// </summary>
        public FrmEditPhieuChuyenKho(Vouchers.ChungTu chungTu)
        {
            InitializeComponent();
            // Nothing else is loaded here. Lookups, lines and header values are filled in Load,
            // which runs when the form is shown.
            _ChungTu = chungTu;
        }

        /// <summary>
        /// Prefills a new transfer from a caller's table. When autoSave is true, Load saves at
        /// once, provided at least one line was added.
        /// </summary>
        public FrmEditPhieuChuyenKho(Vouchers.ChungTu chungTu, DateTime ngayInput, DataTable dt, Guid doiTuongNghiepVu, Guid khoNhapID, Guid khoXuatID, string nguonGui, bool autoSave)
        {
            InitializeComponent();
            _ChungTu = chungTu;
            _DoiTuongNghiepVuDatHang = doiTuongNghiepVu;
            _KhoNhapID = khoNhapID;
            _KhoXuatID = khoXuatID;
            // The table is kept by reference and read only in LoadDataFromCongCuDatHang. Its
            // columns must match the layout chosen by _NguonGui.
            _DataTableDetailCongCuDatHang = dt;
            _NguonGui = nguonGui;
            _AutoSave = autoSave;
            // A plain DateTime assigned to the nullable field always has a value, so forms built
            // with this constructor always take the passed date in Load, not the system date.
            _NgayInput = ngayInput;
        }

        /// <summary>
        /// Sets which buttons are enabled for the given state. Ledger posting and delete stay
        /// enabled only while the document date is later than the last book-closing point.
        /// </summary>
        protected override void SetEditState(GeneralLibs.EditState editState)
        {
            try
            {
                // _EditState is set before the base call so the SavedLedger checks below already
                // see the new state.
                _EditState = editState;
                // The base call runs before the switch, so every button value set below overrides
                // whatever the base form set for the same state.
                base.SetEditState(editState);
                switch (editState)
                {
                    case GeneralLibs.EditState.CreatingNew:
                    case GeneralLibs.EditState.Modifying:
                        // The import, copy and costing buttons are on only while lines can be
                        // edited. The Saved and SavedInLedger branches turn them off again.
                        btnReadFromExcelFile.Enabled = true;
                        btnGetDataFromPhieuNhap.Enabled = true;
                        btnTinhGiaXuatKho.Enabled = true;
                        btnSave.Enabled = true;
                        btnEdit.Enabled = false;
                        // Posting is allowed only for a date strictly after the last closing
                        // point. A date equal to that point disables the button, the same as an
                        // earlier date.
                        btnSaveLedger.Enabled = dateNgay.DateTime > Lists.DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem;
                        btnSaveLedger.Text = "&Ghi sổ";
                        // In the SavedLedger state the second condition is false, so delete is off
                        // even for an open period.
                        btnDelete.Enabled = dateNgay.DateTime > Lists.DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem && _EditState != GeneralLibs.EditState.SavedInLedger;
                        btnPrint.Enabled = false;
                        btnSaveLedger.ImageIndex = 0;
                        // Unless the setting allows it, the date is read-only while creating or
                        // editing, so users keep the number's date as generated.
                        if (GeneralLibs.Config.DuocPhepSuaNgayHoaDon != GeneralLibs.DuocPhepSuaNgayHoaDonHayKhong.DuocPhep)
                            dateNgay.Properties.ReadOnly = true;
                        txtTenDoiTuong.Properties.ReadOnly = true;
                        break;
                    // A saved but unposted document can be edited or printed. Its lines are no
                    // longer editable until btnEdit moves the form back to Modifying.
                    case GeneralLibs.EditState.Saved:
                        btnReadFromExcelFile.Enabled = false;
                        btnGetDataFromPhieuNhap.Enabled = false;
                        btnTinhGiaXuatKho.Enabled = false;
                        btnSave.Enabled = false;
                        btnEdit.Enabled = true;
                        btnSaveLedger.Enabled = dateNgay.DateTime > Lists.DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem;
                        btnSaveLedger.Text = "&Ghi sổ";
                        btnDelete.Enabled = dateNgay.DateTime > Lists.DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem && _EditState != GeneralLibs.EditState.SavedInLedger;
                        btnPrint.Enabled = true;
                        btnSaveLedger.ImageIndex = 0;
                        break;
                    // A posted document can only be printed or unposted. Edit stays off, so a
                    // change needs unposting first.
                    case GeneralLibs.EditState.SavedInLedger:
                        btnReadFromExcelFile.Enabled = false;
                        btnGetDataFromPhieuNhap.Enabled = false;
                        btnTinhGiaXuatKho.Enabled = false;
                        btnSave.Enabled = false;
                        btnEdit.Enabled = false;
                        // Unposting is also limited to an open period, so a posted document dated
                        // on or before the last closing point cannot be unposted here.
                        btnSaveLedger.Enabled = dateNgay.DateTime > Lists.DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem;
                        btnSaveLedger.Text = "&Bỏ ghi";
                        btnDelete.Enabled = dateNgay.DateTime > Lists.DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem && _EditState != GeneralLibs.EditState.SavedInLedger;
                        btnPrint.Enabled = true;
                        btnSaveLedger.ImageIndex = 1;
                        break;
                }
                // The post/unpost button is shown only when the document carries accounting
                // entries. SetChungTuProperties sets that flag for new and edited transfers.
                btnSaveLedger.Visible = _ChungTu.DinhKhoan;
            }
            catch (Exception ex)
            {
                // This catch also covers a null _ChungTu. A failure here shows a message and
                // leaves the buttons as they were set before the failing line.
                MessageBox.Show("Lỗi thời lấy thời điểm khóa sổ.\n" + ex.Message);
            }
        }

        protected override void SetNumberDisplayFormat()
        {
            // Applies the money format to the total box and the number formats to the grid
            // columns. Load calls this after the grid is bound.
            BasicForms.FrmBase.FormatTextEdit(txtSoTienNT, BasicForms.TextFormatType.Money);
            BasicForms.FrmBase.FormatNumberInGridView(customGridKhoanMuc.gridViewKhoanMuc);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Keys handled here return true so the base form does not also act on them. Every
            // other key goes to the base.
            switch (keyData)
            {
                // Alt+H jumps to the quick item-code box. F11 takes one unit off the matching
                // line.
                case Keys.Alt | Keys.H:
                    cmbMaHang.Focus();
                    return true;
                case Keys.F11:
                    TruSoLuongBangPhimTat();
                    return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Returns null when the grid is not bound to a DataTable. FillTongCong and the exports
        /// read Rows from it directly.
        /// </summary>
        private DataTable _GridDataSouce
        {
            get
            {
                // Reads the grid's own binding rather than _ChungTu's table, so it reflects
                // whatever Load bound to the grid.
                if (customGridKhoanMuc.DataSource is DataTable)
                    return customGridKhoanMuc.DataSource as DataTable;
                else
                    return null;
            }
        }

        /// <summary>
        /// Binds lookups, loads the lines and fills the header from the existing document or from
        /// defaults. It then applies any lines passed in and can auto-save them.
        /// </summary>
        private void FrmEditPhieuChuyenKho_Load(object sender, EventArgs e)
        {
            // In the designer the form returns before it touches configuration or the database.
            if (DesignMode)
                return;

            // With item images turned on, both the item-code box and the grid get the connection
            // string they need to fetch pictures.
            if (GeneralLibs.Config.HangHoaKemAnh == GeneralLibs.DuocPhepHangHoaKemAnh.DuocPhep)
            {
                cmbMaHang._ShowImage = customGridKhoanMuc._ShowImage = true;
                cmbMaHang._ConnectionString = customGridKhoanMuc._ConnectionString = GeneralLibs.LocalSettings.ConnectString;
            }

            try
            {
                bool daMo = false;
                // If this document is already open elsewhere, the form stops loading here.
                PreventOpenMultiSameChungTuConcurrency(out daMo);
                if (daMo)
                    return;

                // The partner picker shows code and name, and its value is the partner ID that
                // SetChungTuProperties casts to Guid.
                cmbDoiTuong.DataSource = Lists.DanhMucDoiTuongNghiepVu.GetAll().DataView;
                cmbDoiTuong.DisplayColumn = "Ten";
                cmbDoiTuong.ValueColumn = "ID";
                cmbDoiTuong.AddVisibleColumn("Ma", "Mã");
                cmbDoiTuong.AddVisibleColumn("Ten", "Tên");

                // The two warehouse pickers each get their own GetAll call and view, and both
                // display the name and store the ID.
                DataView dvKhoNhap = Lists.DanhMucKho.GetAll().DataView;
                cmbKhoNhap.DataSource = dvKhoNhap;
                cmbKhoNhap.DisplayColumn = "Ten";
                cmbKhoNhap.ValueColumn = "ID";
                cmbKhoNhap.AddVisibleColumn("Ma", "Mã");
                cmbKhoNhap.AddVisibleColumn("Ten", "Tên");
                cmbKhoNhap.Buttons[1].Visible = false;

                DataView dvKhoXuat = Lists.DanhMucKho.GetAll().DataView;
                cmbKhoXuat.DataSource = dvKhoXuat;
                cmbKhoXuat.DisplayColumn = "Ten";
                cmbKhoXuat.ValueColumn = "ID";
                cmbKhoXuat.AddVisibleColumn("Ma", "Mã");
                cmbKhoXuat.AddVisibleColumn("Ten", "Tên");
                cmbKhoXuat.Buttons[1].Visible = false;

                // Only lowest-level accounts are offered, for both debit and credit.
                DataView dvTaiKhoanNo = Lists.DanhMucTaiKhoan.GetByLoaiTaiKhoan(Lists.LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
                cmbTaiKhoanNo.DataSource = dvTaiKhoanNo;
                cmbTaiKhoanNo.DisplayColumn = "SoHieu";
                cmbTaiKhoanNo.ValueColumn = "ID";
                cmbTaiKhoanNo.AddVisibleColumn("SoHieu", "Số hiệu");
                cmbTaiKhoanNo.AddVisibleColumn("Ten", "Tên");

                DataView dvTaiKhoanCo = Lists.DanhMucTaiKhoan.GetByLoaiTaiKhoan(Lists.LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
                cmbTaiKhoanCo.DataSource = dvTaiKhoanCo;
                cmbTaiKhoanCo.DisplayColumn = "SoHieu";
                cmbTaiKhoanCo.ValueColumn = "ID";
                cmbTaiKhoanCo.AddVisibleColumn("SoHieu", "Số hiệu");
                cmbTaiKhoanCo.AddVisibleColumn("Ten", "Tên");

                // The item-code box lists only items in use, matching the
                // GetByMaInHangHoaDangSuDung lookups in the key handlers.
                cmbMaHang.DataSource = Lists.DanhMucVatTuHangHoa.GetDanhMucHangHoaDangSuDung().DataView;
                cmbMaHang.PopupWidth = 500;
                cmbMaHang.PopupHeight = 200;
                cmbMaHang.DisplayColumn = "Ma";
                cmbMaHang.ValueColumn = "ID";
                cmbMaHang.AddVisibleColumn("Ma", "Mã", 100, 1);
                cmbMaHang.AddVisibleColumn("Ten", "Tên", 320, 2);
                // A setting decides whether typed digits also search the list, and it overrides
                // the value set in the designer.
                if (GeneralLibs.Config.SuDungSearchWithNumberChoCombo == GeneralLibs.SuDungSearchWithNumberChoCombo.DuocPhep)
                    cmbMaHang.SearchWithNumber = true;
                else
                    cmbMaHang.SearchWithNumber = false;

                // The approver list holds only active users. The value is the user ID that
                // SetChungTuProperties saves as UserDuyetID.
                cmbNguoiDuyetPhieu.DataSource = CustomSecurity.UserList.Instance.GetUserDangHoatDong().DefaultView;
                cmbNguoiDuyetPhieu.DisplayColumn = "FullName";
                cmbNguoiDuyetPhieu.ValueColumn = "ID";
                cmbNguoiDuyetPhieu.AddVisibleColumn("UserName", "Tên đăng nhập", 100, 1);
                cmbNguoiDuyetPhieu.AddVisibleColumn("FullName", "Tên người dùng", 320, 2);

                // Lines are loaded before binding. The grid is bound to the document's own line
                // table, so grid edits change that table directly.
                _ChungTu.LoadKhoanMuc();
                customGridKhoanMuc.DataSource = _ChungTu.DanhSachKhoanMuc.DataTable;
                // Column layout comes from the configured screen layouts, filtered by this
                // document's type.
                customGridKhoanMuc.FormatColumns(GeneralLibs.Config.GiaoDienChungTu.Filter(_ChungTu.LoaiChungTuID));
                // These handlers keep line amounts and the header total up to date while the user
                // edits. They must be attached before rows are added below, so that imported rows
                // are priced and totalled too.
                _ChungTu.DanhSachKhoanMuc.DataTable.ColumnChanged += new DataColumnChangeEventHandler(DataTable_ColumnChanged);
                _ChungTu.DanhSachKhoanMuc.DataTable.RowChanged += new DataRowChangeEventHandler(DataTable_RowChanged);
                _ChungTu.DanhSachKhoanMuc.DataTable.RowDeleted += new DataRowChangeEventHandler(DataTable_RowDeleted);

                // Each lookup column needs its own DataForGrid object, so a new one is created for
                // every key below.
                CustomControls.DataForGrid dataForGrid;
                // Registers the account lookup for grid columns TaiKhoan1ID to TaiKhoan5ID. i runs
                // from 1 to 5 inclusive.
                for (int i = 1; i <= 5; i++)
                {
                    dataForGrid = new CustomControls.DataForGrid();
                    dataForGrid.DataSource = Lists.DanhMucTaiKhoan.GetByLoaiTaiKhoan(Lists.LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
                    dataForGrid.AddVisibleColumn("SoHieu", "Số hiệu");
                    dataForGrid.AddVisibleColumn("Ten", "Tên");
                    dataForGrid.DisplayColumn = "SoHieu";
                    dataForGrid.ValueColumn = "ID";
                    // Hashtable.Add throws on a key that already exists, so this block must run
                    // only once per grid.
                    customGridKhoanMuc.HtDataForGrid.Add("TaiKhoan" + i + "ID", dataForGrid);
                }

                // These popup sizes override the designer's values for the grid's lookups.
                customGridKhoanMuc.PopupHeight = 200;
                customGridKhoanMuc.PopupWidth = 500;
                dataForGrid = new CustomControls.DataForGrid();
                dataForGrid.DataSource = Lists.DanhMucVatTuHangHoa.GetDanhMucHangHoaDangSuDung().DataView;
                dataForGrid.AddVisibleColumn("Ma", "Mã", 100, 1);
                dataForGrid.AddVisibleColumn("Ten", "Tên", 320, 2);
                dataForGrid.DisplayColumn = "Ten";
                dataForGrid.ValueColumn = "ID";
                // The item column displays names, while the item-code box above displays codes.
                // Both store the item ID.
                customGridKhoanMuc.HtDataForGrid.Add("VatTuHangHoa1ID", dataForGrid);

                // Starts the partner group combo at its first item.
                cmbNhomDoiTuong.SelectedText = "Tất cả";

                // A non-empty ID means the document already exists in the database, so its stored
                // values are shown. Any other ID starts a new document with generated numbers.
                if (_ChungTu.ChungTuID != Guid.Empty)
                {
                    try
                    {
                        // Setting the warehouses fires their change handlers, which can regenerate
                        // txtSo. txtSo is therefore set after them, so the stored number wins.
                        cmbKhoXuat.EditValue = _ChungTu.Kho1ID;
                        cmbKhoNhap.EditValue = _ChungTu.Kho2ID;
                        // Loads the existing issue and receipt slips so the print buttons can find
                        // them in DanhSachChungTuPhuThuoc.
                        _ChungTu.LoadDanhSachChungTuPhuThuoc();
                        txtTenDoiTuong.Text = _ChungTu.TenNguoiThucHien;
                        txtSo.Text = _ChungTu.So;
                        // Only the date part is used. dateNgay_EditValueChanged then moves it to
                        // 04:00, so a stored 14:35 is shown as 04:00 of the same day.
                        dateNgay.DateTime = _ChungTu.Ngay.Date;
                        txtSoPhieuNhap.Text = _ChungTu.Text1;
                        txtSoPhieuXuat.Text = _ChungTu.Text2;
                        txtLyDo.Text = _ChungTu.DienGiai;
                        // The stored total is shown as saved. Line edits later replace it through
                        // FillTongCong.
                        txtSoTienNT.EditValue = _ChungTu.SoTienNT;
                        cmbTaiKhoanNo.EditValue = _ChungTu.TaiKhoan1ID;
                        cmbTaiKhoanCo.EditValue = _ChungTu.TaiKhoan2ID;
                        cmbNguoiDuyetPhieu.EditValue = _ChungTu.UserDuyetID;
                        // A failure on the business partner alone is ignored, so the other fields
                        // still load.
                        try
                        {
                            cmbDoiTuong.EditValue = _ChungTu.DoiTuongNghiepVu1ID;
                        }
                        catch (Exception)
                        {
                        }
                    }
                    catch (Exception)
                    {
                    }

                    // GhiSo decides between the posted and the plain saved state, and so which
                    // buttons are active.
                    if (_ChungTu.GhiSo)
                        SetEditState(GeneralLibs.EditState.SavedInLedger);
                    else
                        SetEditState(GeneralLibs.EditState.Saved);
                }
                else
                {
                    try
                    {
                        // A date from the second constructor takes priority over the system date.
                        if (_NgayInput.HasValue)
                            dateNgay.DateTime = _NgayInput.Value;
                        else
                            dateNgay.DateTime = GeneralLibs.CommonLib.GetSystemDateTime();
                        // The receipt and issue slips get their own numbers, with prefixes "NC"
                        // and "XC" and 6 digits.
                        txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(_ChungTu.LoaiChungTuID, true);
                        Lists.LoaiChungTu loaiPhieuNhap = Lists.DanhMucLoaiChungTu.Instance.GetByMa("PhieuNhapKho");
                        txtSoPhieuNhap.Text = GenerateSoChungTuFromConfigInCauHinhKhac(loaiPhieuNhap.ID, "NC", 6, true);
                        Lists.LoaiChungTu loaiPhieuXuat = Lists.DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho");
                        txtSoPhieuXuat.Text = GenerateSoChungTuFromConfigInCauHinhKhac(loaiPhieuXuat.ID, "XC", 6, true);
                        txtTenDoiTuong.Text = _ChungTu.TenNguoiThucHien;
                        // The source warehouse defaults to the workstation's warehouse. That fires
                        // cmbKhoXuat_EditValueChanged, which can replace txtSo.
                        cmbKhoXuat.EditValue = GeneralLibs.LocalSettings.HeThong.KhoID;
                        // Both accounts default to the same configured account, looked up by the
                        // property key "GiaMuaHangHoa". The user can change either one.
                        cmbTaiKhoanCo.EditValue = Lists.DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("GiaMuaHangHoa");
                        cmbTaiKhoanNo.EditValue = Lists.DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("GiaMuaHangHoa");
                        // Sets the creating state last, after the date is set, because the posting
                        // and delete buttons compare that date with the closing point.
                        SetEditState(GeneralLibs.EditState.CreatingNew);
                    }
                    catch (Exception ex)
                    {
                        // A failure while filling defaults is shown and logged, and Load still
                        // goes on to focus, formats, titles and the passed-in lines.
                        BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
                    }
                }

                // The focus starts on the partner picker, which CheckFullInfo requires.
                cmbDoiTuong.Focus();
                SetNumberDisplayFormat();
                // Subscribes this form's handler to the base form's save-command event, after the
                // header is filled.
                ReceivedSaveCommandFromUser += new BasicForms.FrmEditChungTu.OnReceivedSaveCommandFromUser(FrmEditPhieuChuyenKho_ReceivedSaveCommandFromUser);

                try
                {
                    // If this lookup or a store name throws, the catch skips the rest of this
                    // block. The title keeps its designer text and the approver picker stays
                    // visible as placed in the designer.
                    Lists.Store store = Lists.DanhMucStore.Instance.GetByStoreID(GeneralLibs.Config.StoreID);
                    // Stores whose name contains a given marker get a different title and, below,
                    // the approver field.
                    if (store.Ten.ToUpper().Contains("VALRAREL"))
                    {
                        lblTitle.Text = "Phiếu điều chuyển";
                    }
                    // The approver picker and its label are visible only for stores whose name
                    // contains that marker.
                    cmbNguoiDuyetPhieu.Visible = Lists.DanhMucStore.CurrentStore().Ten.ToUpper().Contains("DRAVETIX");
                    lblNguoiDuyetPhieu.Visible = Lists.DanhMucStore.CurrentStore().Ten.ToUpper().Contains("DRAVETIX");
                }
                catch (Exception)
                {
                }

                try
                {
                    // The passed-in lines are applied only after the date and warehouses are set,
                    // because pricing each line needs both.
                    if (_DataTableDetailCongCuDatHang != null)
                    {
                        // Any exception from the line load, including a non-decimal quantity, ends
                        // up in the catch below, so the form stays open with the lines added so
                        // far.
                        LoadDataFromCongCuDatHang();
                        // Auto-save runs only if at least one line was actually added. Lines with
                        // quantity zero or less are skipped.
                        if (_AutoSave && _GridDataSouce != null && _GridDataSouce.Rows.Count > 0)
                        {
                            // Calls the base save handler with no sender, as if the user had
                            // pressed Save.
                            btnSave_Click(null, null);
                        }
                    }
                }
                catch (Exception ex)
                {
                    BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
                }
            }
            catch (Exception ex)
            {
                // This catch covers binding and lookup failures that happen before the header try
                // blocks.
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Resolves a clash on the document number by adding 1 to it, for example "CK01\00012"
        /// becoming the next number. It only acts on the main document. With showQuestion set, it
        /// asks the user first.
        /// </summary>
        private void FrmEditRelativeChungTu_ResolveConflictSoChungTu(string soChungTu, bool isChungTuGoc, bool showQuestion)
        {
            try
            {
                // Dependent slip numbers are not handled here. SetChungTuProperties regenerates
                // them when they clash.
                if (isChungTuGoc)
                {
                    if (showQuestion)
                    {
                        // Answering No leaves txtSo unchanged.
                        if (MessageBox.Show(string.Format("Đã có chứng từ số {0} cùng năm tài chính tồn tại trong CSDL.\nBạn có muốn tự động tăng số chứng từ lên 1 đơn vị không?", soChungTu), "Thông báo", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                        {
                            // Adds 1 to the existing number through the shared helper, which
                            // decides how the number's digits are increased.
                            txtSo.EditValue = GeneralLibs.CommonLib.TangSoChungTuTuDong(soChungTu, 1);
                        }
                    }
                    else
                    {
                        txtSo.EditValue = GeneralLibs.CommonLib.TangSoChungTuTuDong(soChungTu, 1);
                    }
                }
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void FrmEditPhieuChuyenKho_ReceivedSaveCommandFromUser()
        {
        }

        private void cmbNhomDoiTuong_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void cmbDoiTuong_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Only a real partner ID updates the name. Clearing the picker keeps the last name
                // in the read-only box.
                if (!(cmbDoiTuong.EditValue is Guid && (Guid)cmbDoiTuong.EditValue != Guid.Empty))
                    return;
                // The name shown comes from the partner list, and SetChungTuProperties saves it as
                // TenNguoiThucHien.
                txtTenDoiTuong.Text = Lists.DanhMucDoiTuongNghiepVu.Instance.GetByID((Guid)cmbDoiTuong.EditValue).Ten;
            }
            catch (Exception ex)
            {
                // Errors are only logged, not shown.
                BasicForms.FrmExceptionNotifier.Log(ex);
            }
        }

        /// <summary>
        /// Picking the source warehouse regenerates the document number from that warehouse's code.
        /// For one store profile it also regenerates the issue slip number.
        /// </summary>
        private void cmbKhoXuat_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Setting the picker to null, as the clash branch below does, re-enters this
                // handler and returns here without changing any number.
                if (!(cmbKhoXuat.EditValue is Guid && (Guid)cmbKhoXuat.EditValue != Guid.Empty))
                    return;
                Lists.Kho kho = Lists.DanhMucKho.Instance.GetByID((Guid)cmbKhoXuat.EditValue);
                Lists.Store store = Lists.DanhMucStore.Instance.GetByStoreID(GeneralLibs.Config.StoreID);
                // For one store-name marker, the issue slip and transfer numbers are built from
                // the source warehouse code. Otherwise only the transfer number is rebuilt.
                if (store.Ten.ToUpper().Contains("VALRAREL"))
                {
                    Lists.LoaiChungTu loaiPhieuXuat = Lists.DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho");
                    // Example: a warehouse code "K1" gives numbers prefixed "K1PX" and "K1PCK",
                    // with a 4-digit counter.
                    txtSoPhieuXuat.Text = GenerateSoChungTuFromConfigInCauHinhKhac(loaiPhieuXuat.ID, kho.Ma + "PX", 4, true);
                    txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(Lists.DanhMucLoaiChungTu.Instance.GetByMa("PhieuChuyenKho").ID, kho.Ma + "PCK", 4, true);
                }
                else
                    txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(Lists.DanhMucLoaiChungTu.Instance.GetByMa("PhieuChuyenKho").ID, "CK" + kho.Ma + "\\", 5, true);

                // The clash check needs both warehouses. With only one chosen it stops after
                // renumbering.
                if (!(cmbKhoNhap.EditValue is Guid && (Guid)cmbKhoNhap.EditValue != Guid.Empty))
                    return;
                if (!(cmbKhoXuat.EditValue is Guid && (Guid)cmbKhoXuat.EditValue != Guid.Empty))
                    return;
                // The two warehouses must differ. The source is cleared and a warning is raised.
                // In this handler the warning is only logged, not shown.
                if ((Guid)cmbKhoXuat.EditValue == (Guid)cmbKhoNhap.EditValue)
                {
                    // The clear happens before the throw, so the picker is already empty when the
                    // error is logged.
                    cmbKhoXuat.EditValue = null;
                    throw new GeneralLibs.CustomException("Không được chọn Kho Xuất trùng với Kho Nhập", GeneralLibs.ExceptionType.GeneralUserError);
                }
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.Log(ex);
            }
        }

        /// <summary>
        /// Mirrors cmbKhoXuat_EditValueChanged for the target warehouse. Here a same-warehouse
        /// warning is shown to the user.
        /// </summary>
        private void cmbKhoNhap_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Same guard as the source handler. Clearing this picker re-enters the handler and
                // stops here.
                if (!(cmbKhoNhap.EditValue is Guid && (Guid)cmbKhoNhap.EditValue != Guid.Empty))
                    return;
                Lists.Kho kho = Lists.DanhMucKho.Instance.GetByID((Guid)cmbKhoNhap.EditValue);
                Lists.Store store = Lists.DanhMucStore.Instance.GetByStoreID(GeneralLibs.Config.StoreID);
                // For the marker profile, only the receipt slip number changes here, with the
                // target code plus "PN" and 4 digits, and txtSo keeps the number built from the
                // source warehouse.
                if (store.Ten.ToUpper().Contains("VALRAREL"))
                {
                    Lists.LoaiChungTu loaiPhieuNhap = Lists.DanhMucLoaiChungTu.Instance.GetByMa("PhieuNhapKho");
                    txtSoPhieuNhap.Text = GenerateSoChungTuFromConfigInCauHinhKhac(loaiPhieuNhap.ID, kho.Ma + "PN", 4, true);
                }
                else
                    txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(Lists.DanhMucLoaiChungTu.Instance.GetByMa("PhieuChuyenKho").ID, "CK" + kho.Ma + "\\", 5, true);

                if (!(cmbKhoNhap.EditValue is Guid && (Guid)cmbKhoNhap.EditValue != Guid.Empty))
                    return;
                if (!(cmbKhoXuat.EditValue is Guid && (Guid)cmbKhoXuat.EditValue != Guid.Empty))
                    return;
                if ((Guid)cmbKhoNhap.EditValue == (Guid)cmbKhoXuat.EditValue)
                {
                    // The target is cleared before the throw. The catch below shows the message,
                    // unlike the source handler, which only logs it.
                    cmbKhoNhap.EditValue = null;
                    throw new GeneralLibs.CustomException("Không được chọn Kho Nhập trùng với Kho Xuất", GeneralLibs.ExceptionType.GeneralUserError);
                }
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// For one store profile, users who are not admins may move the date back at most 2 days
        /// and forward at most 1 day past now. Setting e.Cancel rejects the new value.
        /// </summary>
        private void dateNgay_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            try
            {
                // The date limits apply only to one store-name marker, and not to the user name
                // compared here or to any user whose roles include "Admin".
                bool canKiemTra = Lists.DanhMucStore.CurrentStore().Ten.ToUpper().Contains("MIREVEX")
                    && CustomSecurity.User.CurUser.UserName != "SupAdmin"
                    && !CustomSecurity.User.CurUser.RoleList.Contains("Admin");
                if (canKiemTra)
                {
                    // Date changes are limited only while creating or editing. Load fills the date
                    // before the state is set.
                    if (_EditState == GeneralLibs.EditState.CreatingNew || _EditState == GeneralLibs.EditState.Modifying)
                    {
                        DateTime ngayCu = default(DateTime);
                        DateTime ngayMoi = default(DateTime);
                        // The old and new values are taken as dates directly and, if one is
                        // empty, converted (an empty value gives the earliest date).
                        try
                        {
                            // Direct unboxing is tried first. Convert.ToDateTime is the fallback
                            // when either value is not a boxed DateTime.
                            ngayCu = (DateTime)e.OldValue;
                            ngayMoi = (DateTime)e.NewValue;
                        }
                        catch (Exception)
                        {
                            ngayCu = Convert.ToDateTime(e.OldValue);
                            ngayMoi = Convert.ToDateTime(e.NewValue);
                        }

                        // Example: old date the 10th, new date the 7th gives 3 days back, which is
                        // more than 2, so the change is cancelled.
                        TimeSpan soNgayLui = ngayCu - ngayMoi;
                        // Exactly 2 days back is allowed, since only more than 2 is rejected. The
                        // message prints the whole days of the difference.
                        if (soNgayLui.TotalDays > 2d)
                        {
                            MessageBox.Show(string.Format("Không được sửa lùi về quá 2 ngày so với ngày cũ. HIện bạn đã sửa quá {0} ngày", soNgayLui.Days));
                            e.Cancel = true;
                        }

                        // A negative result means the new date is in the future. Less than -1
                        // means more than one day ahead.
                        TimeSpan soNgayVuot = GeneralLibs.CommonLib.GetSystemDateTime() - ngayMoi;
                        // Example: now is 10:00 on the 5th and the new value is 04:00 on the 7th.
                        // The difference is -1.75 days, below -1, so the change is cancelled.
                        if (soNgayVuot.TotalDays < -1d)
                        {
                            MessageBox.Show(string.Format("Không được điền ngày vượt quá ngày hiện tại"));
                            e.Cancel = true;
                        }

                        // Date edits are logged only for users other than that user name.
                        if (CustomSecurity.User.CurUser.UserName != "SupAdmin")
                        {
                            if (_EditState == GeneralLibs.EditState.Modifying)
                            {
                                // Only edits of a saved document are written to the usage log.
                                // Date changes on a new document are not.
                                Lists.NhatKySuDung.Insert2DB("Sửa", string.Format("ngày chứng từ {0} từ {1} thành {2}", _ChungTu.So, ngayCu, ngayMoi));
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private void DataTable_RowDeleted(object sender, DataRowChangeEventArgs e)
        {
            // Keeps the header total in step after a line is removed.
            FillTongCong();
        }

        private void DataTable_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            // RowChanged also fires when rows are added, so imported and copied lines update the
            // total as they arrive.
            FillTongCong();
        }

        /// <summary>
        /// Keeps each line's derived values in step. Value3 is Value1 times Value2, and Value13 is
        /// Value1 times Value12. Both are recomputed whenever the quantity or a price changes.
        /// </summary>
        private void DataTable_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            try
            {
                // Writing derived columns from inside this handler raises it again for those
                // columns. The cases below are written so that each of these re-entries ends.
                DataRow row = e.Row;
                // The switch uses the column Caption. This only works while the captions equal the
                // field names.
                switch (e.Column.Caption)
                {
                    case "VatTuHangHoa1ID":
                        if (row["VatTuHangHoa1ID"] is Guid)
                        {
                            // Value12 takes the item's list price (GiaBia). A new item with no
                            // quantity gets a quantity of 1. Writing Value1 re-enters this
                            // handler, which then prices the line.
                            row["Value12"] = Lists.DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]).GiaBia;
                            if (row["Value1"] is decimal)
                                TinhGiaVonLaiTungDong(row);
                            else
                                row["Value1"] = 1;
                            // Assigned again after the quantity step. When no cost was set yet,
                            // the "Value1" case skipped Value13, and this second write fills
                            // Value13 as quantity times list price.
                            row["Value12"] = Lists.DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]).GiaBia;
                        }
                        break;
                    case "Value1":
                        // Repricing writes Value2, which re-enters the "Value2" case and already
                        // updates Value3, Value13 and the total. The lines below repeat that with
                        // the final cost.
                        TinhGiaVonLaiTungDong(row);
                        if (row["Value1"] is decimal && row["Value2"] is decimal)
                        {
                            // Example: 3 units at a cost of 12,500 give Value3 = 37,500.
                            row["Value3"] = (decimal)row["Value1"] * (decimal)row["Value2"];
                            // Value13 is the retail amount, quantity times list price. Example: 3
                            // units at a list price of 20,000 give 60,000.
                            row["Value13"] = (decimal)e.Row["Value1"] * (decimal)row["Value12"];
                            FillTongCong();
                        }
                        break;
                    case "Value2":
                        // A manual cost change recomputes the amount. Both quantity and cost must
                        // be decimals, so a blank cell skips it.
                        if (row["Value1"] is decimal && row["Value2"] is decimal)
                        {
                            row["Value3"] = (decimal)row["Value1"] * (decimal)row["Value2"];
                            e.Row["Value13"] = (decimal)e.Row["Value1"] * (decimal)e.Row["Value12"];
                            FillTongCong();
                        }
                        break;
                    // An edited amount is kept as typed. Quantity and cost are not worked back
                    // from it.
                    case "Value3":
                        break;
                    case "Value12":
                        // Value13 is written here without a total refresh, because FillTongCong's
                        // retail sum is only used when saving.
                        if (e.Row["Value1"] is decimal && e.Row["Value12"] is decimal)
                            e.Row["Value13"] = (decimal)e.Row["Value1"] * (decimal)e.Row["Value12"];
                        break;
                }
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Sets the line's unit cost (Value2) by the configured costing method. It does nothing
        /// until the line has an item, a decimal quantity and a source warehouse.
        /// </summary>
        private void TinhGiaVonLaiTungDong(DataRow row)
        {
            // The closing point is fetched even under FIFO, which does not use it. The average
            // methods start from it.
            Lists.ThoiDiemKhoaSo thoiDiemChotSo = Lists.DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemChotSoDuGanNhat(dateNgay.DateTime);
            List<decimal> giaVon = new List<decimal>();
            // A line with no item, a non-decimal quantity or no source warehouse keeps its current
            // cost.
            if (row["VatTuHangHoa1ID"] is Guid && row["Value1"] is decimal && cmbKhoXuat.EditValue is Guid)
            {
                Guid vatTuHangHoaID = (Guid)row["VatTuHangHoa1ID"];
                if (GeneralLibs.Config.PhuongPhapTinhGiaTonKho == GeneralLibs.PhuongPhapTinhGiaTonKho.FIFO)
                {
                    // FIFO costing depends on the quantity and the source warehouse, so it is
                    // recomputed whenever the quantity changes.
                    row["Value2"] = Lists.VatTuHangHoa.CalculateGiaXuatKho((Guid)row["VatTuHangHoa1ID"], (Guid)cmbKhoXuat.EditValue, dateNgay.DateTime, (decimal)row["Value1"]);
                }
                else
                {
                    // The receipt-average method averages across all warehouses, not only the
                    // source warehouse.
                    if (GeneralLibs.Config.PhuongPhapTinhGiaTonKho == GeneralLibs.PhuongPhapTinhGiaTonKho.BinhQuanGiaNhap)
                    {
                        giaVon = Lists.DanhMucVatTuHangHoa.Instance.GetGiaVonNhapTrungBinhToanBoCacKhoIncludeMaxMin(vatTuHangHoaID, thoiDiemChotSo.ID, thoiDiemChotSo.ThoiDiem, dateNgay.DateTime);
                    }
                    else
                    {
                        giaVon = Lists.DanhMucVatTuHangHoa.Instance.GetGiaVonMuaTrungBinhToanBoCacKhoIncludeMaxMin(vatTuHangHoaID, thoiDiemChotSo.ID, thoiDiemChotSo.ThoiDiem, dateNgay.DateTime);
                        // For the purchase-average method, a result of zero or less falls back to
                        // the receipt average. Only element 0 of the returned list is used as the
                        // cost.
                        if (giaVon[0] <= 0)
                            giaVon = Lists.DanhMucVatTuHangHoa.Instance.GetGiaVonNhapTrungBinhToanBoCacKhoIncludeMaxMin(vatTuHangHoaID, thoiDiemChotSo.ID, thoiDiemChotSo.ThoiDiem, dateNgay.DateTime);
                    }
                    // Writing Value2 re-enters DataTable_ColumnChanged, which recomputes the line
                    // amount and the header total.
                    row["Value2"] = giaVon[0];
                }
            }
        }

        /// <summary>
        /// Clears both warehouses first so that setting them fires the change handlers in order and
        /// the same-warehouse check sees fresh values.
        /// </summary>
        private void LoadDataFromCongCuDatHang()
        {
            cmbKhoNhap.EditValue = null;
            cmbKhoXuat.EditValue = null;
            // Sets the partner, and its handler fills the name box before any line is added.
            cmbDoiTuong.EditValue = _DoiTuongNghiepVuDatHang;
            cmbKhoNhap.EditValue = _KhoNhapID;
            cmbKhoXuat.EditValue = _KhoXuatID;

            // The row layout is chosen once by _NguonGui. Each source row adds at most one line.
            foreach (DataRow dr in _DataTableDetailCongCuDatHang.Rows)
            {
                if (_NguonGui == "TongHopExcel")
                {
                    try
                    {
                        DataRow newRow = _ChungTu.DanhSachKhoanMuc.DataTable.NewRow();
                        // Looks up the item by ID. An ID that the helper cannot turn into a known
                        // item gives null, and the row is skipped.
                        Lists.VatTuHangHoa hang = Lists.DanhMucVatTuHangHoa.Instance.GetByID(GeneralLibs.CommonLib.ConvertToGuid(dr["VatTuHangHoa1ID"]));
                        decimal soLuong = (decimal)dr["SoLuongChuyenKho"];
                        // Rows with zero or negative quantity or an unknown item are skipped. A
                        // non-decimal quantity stops the whole load, and rows added before that
                        // are kept.
                        if (soLuong > 0 && hang != null)
                        {
                            // Rows.Add below raises RowChanged, so the header total is refreshed
                            // once for each added row.
                            newRow["VatTuHangHoa1ID"] = hang.ID;
                            newRow["Value1"] = soLuong;
                            _ChungTu.DanhSachKhoanMuc.DataTable.Rows.Add(newRow);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Only the message is kept, so the original exception type and stack are
                        // lost. The loop ends, and Load's catch shows the error.
                        throw new Exception(ex.Message);
                    }
                }
                else
                {
                    try
                    {
                        DataRow newRow = _ChungTu.DanhSachKhoanMuc.DataTable.NewRow();
                        // This layout identifies items by code through GetByMa, not by ID.
                        Lists.VatTuHangHoa hang = Lists.DanhMucVatTuHangHoa.GetByMa(dr["Ma"].ToString());
                        decimal soLuong = (decimal)dr["SoLuongDat"];
                        if (soLuong > 0 && hang != null)
                        {
                            newRow["VatTuHangHoa1ID"] = hang.ID;
                            newRow["Value1"] = soLuong;
                            _ChungTu.DanhSachKhoanMuc.DataTable.Rows.Add(newRow);
                        }
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Takes one unit off the first line with the typed code. The quantity never goes below 1,
        /// and the stock label is marked "SL-".
        /// </summary>
        private void TruSoLuongBangPhimTat()
        {
            // The typed text must equal the code of an item in use. Otherwise nothing changes and
            // nothing is shown.
            Lists.VatTuHangHoa hang = Lists.DanhMucVatTuHangHoa.GetByMaInHangHoaDangSuDung(cmbMaHang.Text);
            if (hang != null)
            {
                foreach (Vouchers.KhoanMucChungTu khoanMuc in _ChungTu.DanhSachKhoanMuc)
                {
                    if (khoanMuc.VatTuHangHoa1ID == hang.ID)
                    {
                        // A quantity of 1 is left as it is, and the method still returns, so no
                        // later line of the same item is reduced.
                        if (khoanMuc.Value1 > 1)
                        {
                            khoanMuc.Value1--;
                            // Example: a label with no "SL" becomes "SL- | " followed by the old
                            // text. "SL+ | ..." becomes "SL- | ...". A label already marked "SL-"
                            // is left as it is.
                            if (lblThongTinTonKho.Text.Contains("SL"))
                                lblThongTinTonKho.Text = lblThongTinTonKho.Text.Replace("SL+", "SL-");
                            else if (!lblThongTinTonKho.Text.Contains("SL-"))
                                lblThongTinTonKho.Text = string.Format("SL- | {0}", lblThongTinTonKho.Text);
                        }
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Enter on the item-code box adds one unit to the first matching line, or else adds a new
        /// line with quantity 1 at the list price.
        /// </summary>
        private void cmbMaHang_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only Enter acts. Other keys reach the box's own search.
            if (e.KeyChar == '\r')
            {
                Lists.VatTuHangHoa hang = Lists.DanhMucVatTuHangHoa.GetByMaInHangHoaDangSuDung(cmbMaHang.Text);
                if (hang != null)
                {
                    foreach (Vouchers.KhoanMucChungTu khoanMuc in _ChungTu.DanhSachKhoanMuc)
                    {
                        if (khoanMuc.VatTuHangHoa1ID == hang.ID)
                        {
                            // Only the first line with this item is increased. The label is
                            // switched from "SL-" to "SL+" or prefixed with "SL+".
                            khoanMuc.Value1++;
                            if (lblThongTinTonKho.Text.Contains("SL"))
                                lblThongTinTonKho.Text = lblThongTinTonKho.Text.Replace("SL-", "SL+");
                            else if (!lblThongTinTonKho.Text.Contains("SL+"))
                                lblThongTinTonKho.Text = string.Format("SL+ | {0}", lblThongTinTonKho.Text);
                            return;
                        }
                    }

                    Vouchers.KhoanMucChungTu khoanMucMoi = _ChungTu.DanhSachKhoanMuc.CreateNew();
                    khoanMucMoi.VatTuHangHoa1ID = hang.ID;
                    khoanMucMoi.Value1 = 1;
                    // Value2 starts at the list price. btnTinhGiaXuatKho, which
                    // SetChungTuProperties also runs, replaces it with the computed cost.
                    khoanMucMoi.Value2 = hang.GiaBia;
                    _ChungTu.DanhSachKhoanMuc.Add(khoanMucMoi);
                }
                else
                {
                    // Codes that exist only among inactive items are reported. Unknown codes are
                    // ignored without a message.
                    Lists.VatTuHangHoa hangKhongDung = Lists.DanhMucVatTuHangHoa.Instance.GetByProperty("Ma", cmbMaHang.Text);
                    if (hangKhongDung != null)
                    {
                        MessageBox.Show("Hàng này đã có trong danh mục nhưng ở trạng thái không dùng");
                    }
                }
            }
        }

        /// <summary>
        /// Imports lines from an Excel sheet. It needs both warehouses and a date first, because
        /// each new row is priced as it is added.
        /// </summary>
        private void ReadFromExcelMauSheetXuatKho()
        {
            if (!(cmbKhoNhap.EditValue is Guid && (Guid)cmbKhoNhap.EditValue != Guid.Empty))
            {
                MessageBox.Show("Chưa điền kho nhập");
                cmbKhoNhap.Focus();
            }
            else if (!(cmbKhoXuat.EditValue is Guid && (Guid)cmbKhoXuat.EditValue != Guid.Empty))
            {
                MessageBox.Show("Chưa điền kho xuất");
                cmbKhoXuat.Focus();
            }
            else if (dateNgay.Text.Trim() == "" || dateNgay.DateTime == DateTime.MinValue)
            {
                MessageBox.Show("Chưa điền ngày");
                dateNgay.Focus();
            }
            else
            {
                bool coHangLoi = false;
                DataTable dtHangLoi = new DataTable();
                try
                {
                    try
                    {
                        // Returns the sheet as a table. The column names read below, such as "STT"
                        // and "Column4", must exist in it.
                        DataTable dt = GeneralLibs.ImportFromExcel.ImportExcelToDataTable(true);
                        if (dt == null || dt.Rows.Count <= 0)
                        {
                            MessageBox.Show("Không có dữ liệu nào trong file excel");
                            return;
                        }
                        // The extra column holds each failed row's reason. dtHangLoi clones the
                        // schema after it is added, so the export of failures includes it.
                        dt.Columns.Add("LyDoKhongDocDuoc", typeof(string));
                        dtHangLoi = dt.Clone();
                        // Reloads the item catalogue so items added since the last load can be
                        // matched.
                        Lists.DanhMucVatTuHangHoa.Instance.LoadFromDB();

                        // Files with fewer than 10 columns are read without importing any rows.
                        // The price and total steps below still run.
                        if (dt.Columns.Count >= 10)
                        {
                            BasicForms.FrmProgressBar.StartShowProgress();
                            int dem = 0;
                            // The counter is read before it increases, so the status shows the
                            // rows already done. The first row shows 0 of the total.
                            for (int i = 0; i < dt.Rows.Count; i++)
                            {
                                BasicForms.FrmProgressBar.Status = string.Format("Đang đọc dữ liệu từ file excel mẫu Sheet XuatKho, được {0}/{1} dòng", dem++, dt.Rows.Count);
                                DataRow dr = dt.Rows[i];
                                try
                                {
                                    // Parses the STT column. Whatever this call does with text
                                    // that is not a number decides whether such a row stops the
                                    // import.
                                    GeneralLibs.CommonLib.convertInt(dr["STT"].ToString().Trim());
                                    // Code is read from Column4, name from Column5 and quantity
                                    // from Column9. A blank quantity converts through
                                    // ConvertToDecimal.
                                    string maHang = GeneralLibs.CommonLib.ConvertToString(dr["Column4"].ToString().Trim());
                                    string tenHang = GeneralLibs.CommonLib.ConvertToString(dr["Column5"].ToString().Trim());
                                    decimal soLuong = GeneralLibs.CommonLib.ConvertToDecimal(dr["Column9"].ToString().Trim());
                                    // Matches by code or by name, so a row with only a name can
                                    // still be imported.
                                    Lists.VatTuHangHoa hang = Lists.DanhMucVatTuHangHoa.GetByMaOrTenHangKH(maHang, tenHang);
                                    if (hang != null)
                                    {
                                        DataRow newRow = _ChungTu.DanhSachKhoanMuc.DataTable.NewRow();
                                        newRow["VatTuHangHoa1ID"] = hang.ID;
                                        newRow["Value1"] = soLuong;
                                        // A cost of 0 is set as a placeholder, and the full
                                        // recalculation after the loop replaces it.
                                        newRow["Value2"] = 0;
                                        _ChungTu.DanhSachKhoanMuc.DataTable.Rows.Add(newRow);
                                    }
                                    else if (maHang != "" || tenHang != "" || soLuong != 0)
                                    {
                                        if (hang == null)
                                            dr["LyDoKhongDocDuoc"] = string.Concat(dr["LyDoKhongDocDuoc"], "Không tìm thấy hàng hóa");
                                        // The quantity reason is added only on this path, where
                                        // the item was not found. A found item is imported
                                        // whatever its quantity.
                                        if (soLuong <= 0)
                                            dr["LyDoKhongDocDuoc"] = string.Concat(dr["LyDoKhongDocDuoc"], "Số lượng <= 0");
                                        coHangLoi = true;
                                        // ImportRow copies the row with its reason into the
                                        // failure table, which has the same columns.
                                        dtHangLoi.ImportRow(dr);
                                    }
                                }
                                catch (SqlException ex)
                                {
                                    // Database errors become a CustomException with a readable
                                    // message and stop the import.
                                    throw new GeneralLibs.CustomException(GeneralLibs.CustomException.GetSqlExceptionMessage(ex));
                                }
                                catch (Exception ex)
                                {
                                    if (ex is GeneralLibs.CustomException)
                                        throw ex;
                                    throw new Exception(ex.Message);
                                }
                            }
                        }

                        // Re-prices every line after import, because the rows were added with cost
                        // 0.
                        btnTinhGiaXuatKho_Click(null, null);
                        FillTongCong();
                        // The progress bar is also closed in the finally block below and again by
                        // the click handler.
                        BasicForms.FrmProgressBar.FinishShowProgress();
                        // The failure list is offered only when at least one row failed, and only
                        // if the user agrees.
                        if (coHangLoi && MessageBox.Show("Bạn có muốn đưa ra excel những hàng không nhập thành công?", "Thống báo", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            GeneralLibs.ExportToExcel.ExportDataToExcel("Danh sách hàng không nhập thành công", dtHangLoi);
                        }
                    }
                    catch (Exception ex)
                    {
                        BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
                    }
                }
                finally
                {
                    BasicForms.FrmProgressBar.FinishShowProgress();
                }
            }
        }

        private void btnReadFromExcelFile_Click(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    // The import shows its own errors. This catch covers anything that escapes it,
                    // and the finally closes the progress bar.
                    ReadFromExcelMauSheetXuatKho();
                }
                catch (Exception ex)
                {
                    BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
                }
            }
            finally
            {
                BasicForms.FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Copies every line of a chosen receipt slip, including its cost. Existing lines are kept,
        /// so copying twice duplicates them.
        /// </summary>
        private void btnGetDataFromPhieuNhap_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the picker for receipt slips. Only a confirmed dialog with a selected slip
                // copies anything.
                FrmChonPhieuNhapXuatNhanhChoCacNghiepVuDacBiet frm = new FrmChonPhieuNhapXuatNhanhChoCacNghiepVuDacBiet("PhieuNhapKho");
                if (frm.ShowDialog() == DialogResult.OK && frm.SelectedChungTu != null)
                {
                    // The chosen slip's lines are loaded on demand before they are read.
                    frm.SelectedChungTu.LoadKhoanMuc();
                    foreach (Vouchers.KhoanMucChungTu khoanMuc in frm.SelectedChungTu.DanhSachKhoanMuc)
                    {
                        DataRow newRow = _ChungTu.DanhSachKhoanMuc.DataTable.NewRow();
                        newRow["VatTuHangHoa1ID"] = khoanMuc.VatTuHangHoa1ID;
                        newRow["Value1"] = khoanMuc.Value1;
                        newRow["Value2"] = khoanMuc.Value2;
                        // The list price comes from the current catalogue, not from the slip.
                        newRow["Value12"] = Lists.DanhMucVatTuHangHoa.Instance.GetByID(khoanMuc.VatTuHangHoa1ID).GiaBia;
                        newRow["Value13"] = (decimal)newRow["Value1"] * (decimal)newRow["Value12"];
                        // Adding the row refreshes the header total through RowChanged.
                        _ChungTu.DanhSachKhoanMuc.DataTable.Rows.Add(newRow);
                    }
                }
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Re-prices every line from the source warehouse and the document date. It casts
        /// cmbKhoXuat.EditValue to Guid, which throws when no source warehouse is selected under
        /// FIFO.
        /// </summary>
        private void btnTinhGiaXuatKho_Click(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    BasicForms.FrmProgressBar.StartShowProgress();
                    BasicForms.FrmProgressBar.Status = "Đang tính giá vốn hàng xuất kho";
                    // Average costing starts from the closing point nearest the document date.
                    Lists.ThoiDiemKhoaSo thoiDiemKhoaSo = Lists.DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoGanNhat(dateNgay.DateTime);
                    int daTinh = 0;
                    // Every line is repriced, including imported lines that were added with cost
                    // 0.
                    foreach (Vouchers.KhoanMucChungTu khoanMuc in _ChungTu.DanhSachKhoanMuc)
                    {
                        if (GeneralLibs.Config.PhuongPhapTinhGiaTonKho == GeneralLibs.PhuongPhapTinhGiaTonKho.FIFO)
                        {
                            // FIFO cost depends on each line's own quantity, so two lines of the
                            // same item are costed separately.
                            khoanMuc.Value2 = Lists.VatTuHangHoa.CalculateGiaXuatKho(khoanMuc.VatTuHangHoa1ID, (Guid)cmbKhoXuat.EditValue, dateNgay.DateTime, khoanMuc.Value1);
                        }
                        else
                        {
                            List<decimal> giaVon = new List<decimal>();
                            if (GeneralLibs.Config.PhuongPhapTinhGiaTonKho == GeneralLibs.PhuongPhapTinhGiaTonKho.BinhQuanGiaNhap)
                            {
                                giaVon = Lists.DanhMucVatTuHangHoa.Instance.GetGiaVonNhapTrungBinhToanBoCacKhoIncludeMaxMin(khoanMuc.VatTuHangHoa1ID, thoiDiemKhoaSo.ID, thoiDiemKhoaSo.ThoiDiem, dateNgay.DateTime);
                            }
                            else
                            {
                                giaVon = Lists.DanhMucVatTuHangHoa.Instance.GetGiaVonMuaTrungBinhToanBoCacKhoIncludeMaxMin(khoanMuc.VatTuHangHoa1ID, thoiDiemKhoaSo.ID, thoiDiemKhoaSo.ThoiDiem, dateNgay.DateTime);
                                // Only the first element is checked. A purchase average of zero or
                                // less falls back to the receipt average.
                                if (giaVon[0] <= 0)
                                    giaVon = Lists.DanhMucVatTuHangHoa.Instance.GetGiaVonNhapTrungBinhToanBoCacKhoIncludeMaxMin(khoanMuc.VatTuHangHoa1ID, thoiDiemKhoaSo.ID, thoiDiemKhoaSo.ThoiDiem, dateNgay.DateTime);
                            }
                            khoanMuc.Value2 = giaVon[0];
                        }
                        daTinh++;
                        // The status shows lines done against the line count, for example 3/10.
                        BasicForms.FrmProgressBar.Status = string.Format("Đã tính {0}/{1}", daTinh, _ChungTu.DanhSachKhoanMuc.Count);
                    }
                }
                catch (Exception ex)
                {
                    BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
                }
            }
            finally
            {
                BasicForms.FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// The header total is the sum of Value3 and the retail total is the sum of Value13. Rows
        /// whose values are null are left out of each sum.
        /// </summary>
        protected override void FillTongCong()
        {
            try
            {
                decimal tongTien = 0;
                decimal tongTienBanLe = 0;
                // _TongTienThanhToan and _TongTienVon are reset to 0 and not set again here. Only
                // the retail total is filled.
                _TongTienBanLe = 0;
                _TongTienThanhToan = 0;
                _TongTienVon = 0;
                // If the grid is not bound to a DataTable, reading Rows throws and the outer catch
                // shows the error.
                if (_GridDataSouce.Rows.Count > 0)
                {
                    try
                    {
                        // Compute returns DBNull when every value is null. The conversion then
                        // throws, and the total stays 0.
                        tongTien = Convert.ToDecimal(_GridDataSouce.Compute("SUM(Value3)", "Value3 IS NOT NULL"));
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        tongTienBanLe = Convert.ToDecimal(_GridDataSouce.Compute("SUM(Value13)", "Value13 IS NOT NULL"));
                    }
                    catch (Exception)
                    {
                    }
                }
                // The retail total is kept for SetChungTuProperties, which stores it as Value13 on
                // all three documents.
                _TongTienBanLe = tongTienBanLe;
                // The total is written as a decimal, and SetChungTuProperties later casts it
                // straight back from EditValue.
                txtSoTienNT.EditValue = tongTien;
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Checks the required header fields. Under auto-numbering, a number that already exists is
        /// first increased without asking.
        /// </summary>
        protected override bool CheckFullInfo()
        {
            // Under the two system-wide numbering modes, a number already in the database is
            // increased by 1 without asking. Other modes keep the number as typed.
            if (CheckExistedSoChungTuKhongKemSoMayInDB(txtSo.Text, _ChungTu.ChungTuID)
                && (GeneralLibs.Config.CachSinhSoChungTu == GeneralLibs.CachSinhSoChungTu.TangTheoToanBoHeThong_CoSoMay || GeneralLibs.Config.CachSinhSoChungTu == GeneralLibs.CachSinhSoChungTu.TangTheoToanBoHeThong_KhongCoSoMay))
                FrmEditRelativeChungTu_ResolveConflictSoChungTu(txtSo.Text, true, false);

            // The checks run in field order, and each failure focuses the field before throwing,
            // so the user lands on the first missing value.
            if (txtSo.Text == "")
            {
                txtSo.Focus();
                throw new GeneralLibs.CustomException("Hãy nhập số của hóa đơn", GeneralLibs.ExceptionType.GeneralUserError);
            }
            if (dateNgay.Text == "")
            {
                dateNgay.Focus();
                throw new GeneralLibs.CustomException("Hãy nhập ngày của hóa đơn", GeneralLibs.ExceptionType.GeneralUserError);
            }
            // The partner must be a non-empty Guid, because SetChungTuProperties casts it without
            // a check.
            if (!(cmbDoiTuong.EditValue != null && cmbDoiTuong.EditValue is Guid && (Guid)cmbDoiTuong.EditValue != Guid.Empty))
            {
                cmbDoiTuong.Focus();
                throw new GeneralLibs.CustomException("Hãy chọn đối tượng thực hiện chuyển kho", GeneralLibs.ExceptionType.GeneralUserError);
            }
            // The source must be set. SetChungTuProperties and CheckXuatHangAm both cast it.
            if (!(cmbKhoXuat.EditValue != null && (Guid)cmbKhoXuat.EditValue != Guid.Empty))
            {
                cmbKhoXuat.Focus();
                throw new GeneralLibs.CustomException("Hãy chọn kho xuất", GeneralLibs.ExceptionType.GeneralUserError);
            }
            if (!(cmbKhoNhap.EditValue != null && (Guid)cmbKhoNhap.EditValue != Guid.Empty))
            {
                cmbKhoNhap.Focus();
                throw new GeneralLibs.CustomException("Hãy chọn kho nhập", GeneralLibs.ExceptionType.GeneralUserError);
            }
            return true;
        }

        /// <summary>
        /// Blocks the save when any item would go below zero in the source warehouse. The check
        /// runs only when the setting forbids negative stock.
        /// </summary>
        protected override bool CheckXuatHangAm()
        {
            // When negative stock is allowed, the check is skipped.
            if (GeneralLibs.Config.DuocPhepXuatHangAm != GeneralLibs.DuocPhepXuatHangAmHayKhong.KhongDuocPhep)
                return true;

            if (!(cmbKhoXuat.EditValue is Guid && (Guid)cmbKhoXuat.EditValue != Guid.Empty))
                throw new GeneralLibs.CustomException("Chưa chọn kho xuất", GeneralLibs.ExceptionType.GeneralUserError);

            // One connection and command are shared by all lines, and the finally block closes the
            // connection.
            SqlConnection conn = new SqlConnection(GeneralLibs.LocalSettings.ConnectString);
            try
            {
                try
                {
                    conn.Open();
                    SqlCommand cmd = conn.CreateCommand();
                    string thongBao = "Không đủ hàng để xuất:\r\n";
                    foreach (Vouchers.KhoanMucChungTu khoanMuc in _ChungTu.DanhSachKhoanMuc)
                    {
                        // Stock is counted up to one second before the document date, so movements
                        // stamped at that same instant are left out.
                        decimal soLuongTon = Lists.TonKho.CalculateTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVaoTheoKho(cmd, dateNgay.DateTime.AddSeconds(-1d), (Guid)cmbKhoXuat.EditValue, khoanMuc.VatTuHangHoa1ID).SoLuong;
                        // Lines with the same item are summed, so 2 lines of 5 against a stock of
                        // 8 fail together.
                        decimal soLuongXuat = Convert.ToDecimal(_GridDataSouce.Compute("SUM(Value1)", string.Format("VatTuHangHoa1ID = '{0}'", khoanMuc.VatTuHangHoa1ID)));
                        // Each item name is listed only once in the message, even when it has
                        // several lines.
                        if (soLuongTon < soLuongXuat && !thongBao.Contains(Lists.DanhMucVatTuHangHoa.Instance.GetByID(khoanMuc.VatTuHangHoa1ID).Ten))
                            thongBao += string.Format(" '{0}'. SL tồn: {1}. SL xuất {2}\r\n", Lists.DanhMucVatTuHangHoa.Instance.GetByID(khoanMuc.VatTuHangHoa1ID).Ten, soLuongTon.ToString("### ### ### ##0.##"), soLuongXuat.ToString("### ### ### ##0.##"));
                    }
                    // The message still equal to its header means every item had enough stock, and
                    // the check passes.
                    if (thongBao != "Không đủ hàng để xuất:\r\n" && thongBao != "")
                        throw new GeneralLibs.CustomException(thongBao, GeneralLibs.ExceptionType.GeneralUserError);
                }
                catch (SqlException ex)
                {
                    // Database errors become a readable CustomException. Other non-custom errors
                    // are rethrown with their message only.
                    throw new GeneralLibs.CustomException(GeneralLibs.CustomException.GetSqlExceptionMessage(ex));
                }
                catch (Exception ex)
                {
                    if (ex is GeneralLibs.CustomException)
                        throw ex;
                    throw new Exception(ex.Message);
                }
            }
            finally
            {
                conn.Close();
            }
            return true;
        }

        /// <summary>
        /// Copies the form into the document and rebuilds its issue and receipt slips from scratch.
        /// Costs are recalculated first, so the slips carry current prices.
        /// </summary>
        protected override void SetChungTuProperties()
        {
            // Costs are recalculated outside the try. That method shows its own errors, and saving
            // continues with the costs it managed to set.
            btnTinhGiaXuatKho_Click(null, null);
            try
            {
                // The base properties are set first. The fields below overwrite any of them that
                // repeat.
                base.SetChungTuProperties();
                // Only new and edited transfers are marked as carrying accounting entries.
                if (_EditState == GeneralLibs.EditState.CreatingNew || _EditState == GeneralLibs.EditState.Modifying)
                    _ChungTu.DinhKhoan = true;

                // Both warehouses are cast to Guid here, so this step depends on CheckFullInfo
                // having required them.
                Lists.Kho khoXuat = Lists.DanhMucKho.Instance.GetByID((Guid)cmbKhoXuat.EditValue);
                Lists.Kho khoNhap = Lists.DanhMucKho.Instance.GetByID((Guid)cmbKhoNhap.EditValue);
                try
                {
                    // Replaces the description only when it is still the default or empty.
                    // Example: "Chuyển kho từ 'A' đến 'B'".
                    if (txtLyDo.Text.Trim() == "Chuyển kho" || txtLyDo.Text.Trim() == "")
                        txtLyDo.EditValue = string.Format("Chuyển kho từ '{0}' đến '{1}'", khoXuat.Ten, khoNhap.Ten);
                }
                catch (Exception)
                {
                }

                // When the number starts with the part StartWithSoMay tests for, that part is cut
                // off for SoKhongKemSoMay, which the duplicate checks use. So keeps the full text.
                if (GeneralLibs.CommonLib.StartWithSoMay(txtSo.Text))
                    _ChungTu.SoKhongKemSoMay = GeneralLibs.CommonLib.CutSoMayWithOutSoChungTu(txtSo.Text);
                else
                    _ChungTu.SoKhongKemSoMay = txtSo.Text;
                _ChungTu.So = txtSo.Text;
                _ChungTu.Ngay = new GeneralLibs.NullableDate(dateNgay.DateTime);
                _ChungTu.DoiTuongNghiepVu1ID = (Guid)cmbDoiTuong.EditValue;
                _ChungTu.TenNguoiThucHien = txtTenDoiTuong.Text;
                _ChungTu.DienGiai = txtLyDo.Text;
                // Amounts are in the accounting currency at rate 1, so SoTienQD equals SoTienNT.
                _ChungTu.TienTeID = Lists.DanhMucTienTe.Instance.GetTienHoachToan().ID;
                _ChungTu.TyGiaThucTe = 1;
                _ChungTu.SoTienNT = (decimal)txtSoTienNT.EditValue;
                _ChungTu.SoTienQD = (decimal)txtSoTienNT.EditValue;
                _ChungTu.Text1 = txtSoPhieuNhap.Text;
                _ChungTu.Text2 = txtSoPhieuXuat.Text;
                _ChungTu.Kho1ID = (Guid)cmbKhoXuat.EditValue;
                _ChungTu.Kho2ID = (Guid)cmbKhoNhap.EditValue;
                _ChungTu.TaiKhoan1ID = (Guid)cmbTaiKhoanNo.EditValue;
                _ChungTu.TaiKhoan2ID = (Guid)cmbTaiKhoanCo.EditValue;
                // Value13 receives the retail total from the last FillTongCong run.
                _ChungTu.Value13 = _TongTienBanLe;

                // Old dependent slips are removed from the database and then recreated below.
                // Their numbers come from the text boxes. Each deleted slip leaves the list, so
                // the slips are taken from the last one back.
                _ChungTu.LoadDanhSachChungTuPhuThuoc();
                for (int i = _ChungTu.DanhSachChungTuPhuThuoc.Count - 1; i >= 0; i--)
                {
                    // Each slip is removed from the database as the loop runs, before the new
                    // slips exist.
                    _ChungTu.DanhSachChungTuPhuThuoc[i].DeleteFromDB();
                }
                // Clears the slip table so only the two slips created below are in the list.
                _ChungTu.DanhSachChungTuPhuThuoc.DataTable.Clear();

                // Exactly one issue slip and one receipt slip are created each time.
                Vouchers.ChungTu phieuXuat = _ChungTu.DanhSachChungTuPhuThuoc.CreateNew(Lists.DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho"));
                Vouchers.ChungTu phieuNhap = _ChungTu.DanhSachChungTuPhuThuoc.CreateNew(Lists.DanhMucLoaiChungTu.Instance.GetByMa("PhieuNhapKho"));
                phieuXuat.LoadKhoanMuc();
                phieuNhap.LoadKhoanMuc();
                Lists.DoiTuongNghiepVu doiTuong = Lists.DanhMucDoiTuongNghiepVu.Instance.GetByID(_ChungTu.DoiTuongNghiepVu1ID);

                // Unlike the transfer, a slip number without that leading part leaves
                // SoKhongKemSoMay as CreateNew set it.
                if (GeneralLibs.CommonLib.StartWithSoMay(txtSoPhieuNhap.Text))
                    phieuNhap.SoKhongKemSoMay = GeneralLibs.CommonLib.CutSoMayWithOutSoChungTu(txtSoPhieuNhap.Text);
                if (GeneralLibs.CommonLib.StartWithSoMay(txtSoPhieuXuat.Text))
                    phieuXuat.SoKhongKemSoMay = GeneralLibs.CommonLib.CutSoMayWithOutSoChungTu(txtSoPhieuXuat.Text);

                phieuXuat.So = txtSoPhieuXuat.Text;
                phieuXuat.Ngay = _ChungTu.Ngay;
                phieuXuat.NgayGhiSo = _ChungTu.NgayGhiSo;
                // ChungTuGocID, SoChungTuGoc and NgayChungTuGoc link the slip back to this
                // transfer.
                phieuXuat.ChungTuGocID = _ChungTu.ChungTuID;
                phieuXuat.SoChungTuGoc = _ChungTu.So;
                phieuXuat.NgayChungTuGoc = _ChungTu.Ngay;
                if (doiTuong != null && doiTuong.Ma != null)
                    phieuXuat.MaDoiTuongNghiepVu1 = doiTuong.Ma;
                phieuXuat.DoiTuongNghiepVu1ID = _ChungTu.DoiTuongNghiepVu1ID;
                phieuXuat.TenNguoiThucHien = _ChungTu.TenNguoiThucHien;
                phieuXuat.DienGiai = _ChungTu.DienGiai;
                phieuXuat.TienTeID = _ChungTu.TienTeID;
                phieuXuat.TyGiaThucTe = _ChungTu.TyGiaThucTe;
                phieuXuat.SoTienNT = _ChungTu.SoTienNT;
                phieuXuat.SoTienQD = _ChungTu.SoTienQD;
                // The slips carry no accounting entries themselves. Only the transfer does.
                phieuXuat.DinhKhoan = false;
                phieuXuat.Kho1ID = _ChungTu.Kho1ID;
                phieuXuat.Kho2ID = _ChungTu.Kho2ID;
                phieuXuat.TaiKhoan1ID = _ChungTu.TaiKhoan1ID;
                phieuXuat.TaiKhoan2ID = _ChungTu.TaiKhoan2ID;
                phieuXuat.Value13 = _TongTienBanLe;
                // Overwrites the description with the reason text, which equals the transfer's
                // DienGiai set above.
                phieuXuat.DienGiai = txtLyDo.Text;

                phieuNhap.So = txtSoPhieuNhap.Text;
                phieuNhap.Ngay = _ChungTu.Ngay;
                phieuNhap.NgayGhiSo = _ChungTu.NgayGhiSo;
                phieuNhap.ChungTuGocID = _ChungTu.ChungTuID;
                phieuNhap.SoChungTuGoc = _ChungTu.So;
                phieuNhap.NgayChungTuGoc = _ChungTu.Ngay;
                if (doiTuong != null && doiTuong.Ma != null)
                    phieuNhap.MaDoiTuongNghiepVu1 = doiTuong.Ma;
                phieuNhap.DoiTuongNghiepVu1ID = _ChungTu.DoiTuongNghiepVu1ID;
                phieuNhap.TenNguoiThucHien = _ChungTu.TenNguoiThucHien;
                phieuNhap.DienGiai = _ChungTu.DienGiai;
                phieuNhap.TienTeID = _ChungTu.TienTeID;
                phieuNhap.TyGiaThucTe = _ChungTu.TyGiaThucTe;
                phieuNhap.SoTienNT = _ChungTu.SoTienNT;
                phieuNhap.SoTienQD = _ChungTu.SoTienQD;
                phieuNhap.DinhKhoan = false;
                // The receipt slip swaps the warehouses, so its Kho1ID is the receiving warehouse
                // and Kho2ID the source.
                phieuNhap.Kho1ID = _ChungTu.Kho2ID;
                phieuNhap.Kho2ID = _ChungTu.Kho1ID;
                phieuNhap.TaiKhoan1ID = _ChungTu.TaiKhoan1ID;
                phieuNhap.TaiKhoan2ID = _ChungTu.TaiKhoan2ID;
                phieuNhap.Value13 = _TongTienBanLe;
                phieuNhap.DienGiai = txtLyDo.Text;

                phieuXuat.LoadKhoanMuc();
                phieuNhap.LoadKhoanMuc();
                // All three documents are marked as internal.
                _ChungTu.NoiBo = true;
                phieuNhap.NoiBo = true;
                phieuXuat.NoiBo = true;

                // Stores each line's grid position as its order, matched by item. When an item
                // appears on several lines, every one of them gets the last matching position.
                for (int i = 0; i < customGridKhoanMuc.gridViewKhoanMuc.DataRowCount; i++)
                {
                    DataRow dr = customGridKhoanMuc.gridViewKhoanMuc.GetDataRow(i);
                    foreach (Vouchers.KhoanMucChungTu khoanMuc in _ChungTu.DanhSachKhoanMuc)
                    {
                        if (khoanMuc.VatTuHangHoa1ID == (Guid)dr["VatTuHangHoa1ID"] && khoanMuc.ThuTuKhoanMucTrongChungTu != i)
                            khoanMuc.ThuTuKhoanMucTrongChungTu = i;
                    }
                }

                // Each transfer line gives one issue line and one receipt line with the same
                // quantity, cost and amounts. KhoanMucChungTuGocID links each one back to its
                // transfer line.
                foreach (Vouchers.KhoanMucChungTu khoanMuc in _ChungTu.DanhSachKhoanMuc)
                {
                    Vouchers.KhoanMucChungTu khoanMucXuat = phieuXuat.CreateNewKhoanMucChungTu();
                    khoanMucXuat.KhoanMucChungTuGocID = khoanMuc.KhoanMucChungTuID;
                    khoanMucXuat.VatTuHangHoa1ID = khoanMuc.VatTuHangHoa1ID;
                    khoanMucXuat.Value1 = khoanMuc.Value1;
                    khoanMucXuat.Value2 = khoanMuc.Value2;
                    khoanMucXuat.Value3 = khoanMuc.Value3;
                    khoanMucXuat.Value4 = khoanMuc.Value4;
                    khoanMucXuat.Value12 = khoanMuc.Value12;
                    khoanMucXuat.Value13 = khoanMuc.Value13;
                    khoanMucXuat.Text5 = khoanMuc.Text5;
                    khoanMucXuat.ThuTuKhoanMucTrongChungTu = khoanMuc.ThuTuKhoanMucTrongChungTu;
                    // For one store profile, list price and retail amount are also copied into
                    // Value6 and Value7, with Value8 set to 0.
                    Lists.Store store = Lists.DanhMucStore.Instance.GetByStoreID(GeneralLibs.Config.StoreID);
                    if (store.Ten.ToUpper().Contains("VALRAREL"))
                    {
                        khoanMucXuat.Value6 = khoanMuc.Value12;
                        khoanMucXuat.Value7 = khoanMuc.Value13;
                        khoanMucXuat.Value8 = 0;
                    }
                    phieuXuat.DanhSachKhoanMuc.Add(khoanMucXuat);

                    Vouchers.KhoanMucChungTu khoanMucNhap = phieuNhap.CreateNewKhoanMucChungTu();
                    khoanMucNhap.KhoanMucChungTuGocID = khoanMuc.KhoanMucChungTuID;
                    khoanMucNhap.VatTuHangHoa1ID = khoanMuc.VatTuHangHoa1ID;
                    khoanMucNhap.Value1 = khoanMuc.Value1;
                    khoanMucNhap.Value2 = khoanMuc.Value2;
                    khoanMucNhap.Value3 = khoanMuc.Value3;
                    khoanMucNhap.Value4 = khoanMuc.Value4;
                    khoanMucNhap.Value12 = khoanMuc.Value12;
                    khoanMucNhap.Value13 = khoanMuc.Value13;
                    khoanMucNhap.Text5 = khoanMuc.Text5;
                    khoanMucNhap.ThuTuKhoanMucTrongChungTu = khoanMuc.ThuTuKhoanMucTrongChungTu;
                    if (store.Ten.ToUpper().Contains("VALRAREL"))
                    {
                        khoanMucNhap.Value6 = khoanMuc.Value12;
                        khoanMucNhap.Value7 = khoanMuc.Value13;
                        khoanMucNhap.Value8 = 0;
                    }
                    phieuNhap.DanhSachKhoanMuc.Add(khoanMucNhap);
                }

                // The approver is stored only for one store profile. An empty picker clears it on
                // all three documents.
                if (Lists.DanhMucStore.CurrentStore().Ten.ToUpper().Contains("DRAVETIX"))
                {
                    try
                    {
                        // The check uses the picker's text, so an empty text clears the approver
                        // whatever EditValue holds.
                        if (cmbNguoiDuyetPhieu.Text.Trim() != "")
                        {
                            _ChungTu.UserDuyetID = (Guid)cmbNguoiDuyetPhieu.EditValue;
                            phieuNhap.UserDuyetID = (Guid)cmbNguoiDuyetPhieu.EditValue;
                            phieuXuat.UserDuyetID = (Guid)cmbNguoiDuyetPhieu.EditValue;
                        }
                        else
                        {
                            _ChungTu.UserDuyetID = Guid.Empty;
                            phieuNhap.UserDuyetID = Guid.Empty;
                            phieuXuat.UserDuyetID = Guid.Empty;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }

                // The slips are added to the list only after their lines and approver are set.
                _ChungTu.DanhSachChungTuPhuThuoc.Add(phieuXuat);
                _ChungTu.DanhSachChungTuPhuThuoc.Add(phieuNhap);

                // If a slip number is already taken, a new "NC" or "XC" number is generated and
                // written back to the text box.
                if (CheckExistedSoChungTuKhongKemSoMayInDB(txtSoPhieuNhap.Text, phieuNhap.ChungTuID))
                {
                    Lists.LoaiChungTu loaiPhieuNhap = Lists.DanhMucLoaiChungTu.Instance.GetByMa("PhieuNhapKho");
                    txtSoPhieuNhap.Text = GenerateSoChungTuFromConfigInCauHinhKhac(loaiPhieuNhap.ID, "NC", 6, true);
                    if (GeneralLibs.CommonLib.StartWithSoMay(txtSoPhieuNhap.Text))
                        phieuNhap.SoKhongKemSoMay = GeneralLibs.CommonLib.CutSoMayWithOutSoChungTu(txtSoPhieuNhap.Text);
                    phieuNhap.So = txtSoPhieuNhap.Text;
                }
                // Same regeneration for the issue slip, with prefix "XC". The new number is
                // written both to the slip and to the text box.
                if (CheckExistedSoChungTuKhongKemSoMayInDB(txtSoPhieuXuat.Text, phieuXuat.ChungTuID))
                {
                    Lists.LoaiChungTu loaiPhieuXuat = Lists.DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho");
                    txtSoPhieuXuat.Text = GenerateSoChungTuFromConfigInCauHinhKhac(loaiPhieuXuat.ID, "XC", 6, true);
                    if (GeneralLibs.CommonLib.StartWithSoMay(txtSoPhieuXuat.Text))
                        phieuXuat.SoKhongKemSoMay = GeneralLibs.CommonLib.CutSoMayWithOutSoChungTu(txtSoPhieuXuat.Text);
                    phieuXuat.So = txtSoPhieuXuat.Text;
                }
            }
            catch (Exception)
            {
                // Rethrows with the original stack, so the caller's save handling sees the real
                // failure.
                throw;
            }
        }

        /// <summary>
        /// A deleted grid line is logged and then removed from the database at once, before any
        /// save.
        /// </summary>
        private void customGridKhoanMuc_XoaKhoanMuc(object sender, DataRow row)
        {
            try
            {
                // The deletion is logged with the current number and the code of the document type
                // before the row is removed.
                LogXoaKhoanMuc(row, txtSo.Text, "", Lists.DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).Ma);
                // Removes the line from the database at once, so cancelling the edit afterwards
                // does not bring it back.
                _ChungTu.DanhSachKhoanMuc.DeleteSingleKhoanMucFromDB(row);
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Typing an unknown item in the grid opens the new-item form with that text. Cancelling
        /// moves the focus on with a Tab key press.
        /// </summary>
        private void customGridKhoanMuc_InvalidValueException(DevExpress.XtraGrid.Views.Grid.GridView gridView, string inputText)
        {
            // Only the item column reacts, and empty input is ignored.
            if (gridView.FocusedColumn.FieldName == "VatTuHangHoa1ID" && inputText != "")
            {
                // The typed text is passed as both arguments of the new-item form.
                ListForms.FrmEditHangHoa frm = new ListForms.FrmEditHangHoa(inputText, inputText);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    Lists.VatTuHangHoa hang = (Lists.VatTuHangHoa)frm.DoiTuong;
                    // Puts the new item's ID in the cell, which fires the item case in
                    // DataTable_ColumnChanged and prices the line.
                    gridView.SetFocusedValue(hang.ID);
                }
                else
                {
                    SendKeys.Send("{TAB}");
                }
            }
        }

        /// <summary>
        /// Exports code, quantity and unit cost per line. The file name is built from date, number,
        /// company and partner, with special characters replaced by spaces.
        /// </summary>
        protected override void ExportExcel()
        {
            DataSet ds = new DataSet();
            // The helper creates the export table "MauNhapHoaDon" with columns for code, quantity
            // and unit cost.
            GeneralLibs.ExportToExcel.PreparingTableForExportExcelFornhapXuatChuyenKho(ref ds);
            DataTable dtMauNhap = ds.Tables["MauNhapHoaDon"];
            // Rows whose item is no longer in the catalogue are skipped. A non-decimal quantity or
            // cost stops the export.
            foreach (DataRow dr in _GridDataSouce.Rows)
            {
                Lists.VatTuHangHoa hang = Lists.DanhMucVatTuHangHoa.Instance.GetByID((Guid)dr["VatTuHangHoa1ID"]);
                if (hang != null)
                {
                    string maHang = hang.Ma;
                    decimal soLuong = (decimal)dr["Value1"];
                    decimal donGia = (decimal)dr["Value2"];
                    try
                    {
                        dtMauNhap.Rows.Add(new object[] { maHang, soLuong, donGia });
                    }
                    catch (SqlException ex)
                    {
                        throw new GeneralLibs.CustomException(GeneralLibs.CustomException.GetSqlExceptionMessage(ex));
                    }
                    catch (Exception ex)
                    {
                        if (ex is GeneralLibs.CustomException)
                            throw ex;
                        throw new Exception(ex.Message);
                    }
                }
            }

            // The date parts are not zero-padded, so month 3 and day 7 appear as "3" and "7".
            string tenFile = string.Format("{0}.{1}.{2} {3}-{4}-{5}", dateNgay.DateTime.Year, dateNgay.DateTime.Month, dateNgay.DateTime.Day, txtSo.Text, GeneralLibs.Config.TenDoanhNghiep, cmbDoiTuong.Text);
            tenFile = GeneralLibs.CommonLib.ReplaceAllSpecialCharacter(tenFile, " ");
            try
            {
                try
                {
                    BasicForms.FrmProgressBar.StartShowProgress();
                    string duongDan = "";
                    GeneralLibs.ExportToExcel.ExportDataToExcel(dtMauNhap, tenFile);
                    // The stored export folder is set to an empty string.
                    GeneralLibs.LocalSettings.HeThong.directoryPathForExportPhieuChuyenKho = duongDan;
                    // Saves the local settings to file, including the cleared folder path.
                    GeneralLibs.LocalSettings.HeThong.Save2File();
                }
                catch (SqlException ex)
                {
                    throw new GeneralLibs.CustomException(GeneralLibs.CustomException.GetSqlExceptionMessage(ex));
                }
                catch (Exception ex)
                {
                    if (ex is GeneralLibs.CustomException)
                        throw ex;
                    throw new Exception(ex.Message);
                }
            }
            finally
            {
                BasicForms.FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Full export adds name, unit, list price and amount per line. A column of 0 fills the
        /// slot between list price and cost.
        /// </summary>
        protected override void ExportExcelFullInfo()
        {
            DataSet ds = new DataSet();
            GeneralLibs.ExportToExcel.PreparingTableForExportExcel(ref ds);
            // The table "KhoanMucChungTuCoGiaVon" comes from the shared preparation helper. The
            // rows below fill its columns in order.
            DataTable dtKhoanMuc = ds.Tables["KhoanMucChungTuCoGiaVon"];
            if (customGridKhoanMuc.DataSource is DataTable)
            {
                foreach (DataRow dr in (customGridKhoanMuc.DataSource as DataTable).Rows)
                {
                    try
                    {
                        // An item missing from the catalogue throws here, and the export stops
                        // with that message.
                        Lists.VatTuHangHoa hang = Lists.DanhMucVatTuHangHoa.Instance.GetByID((Guid)dr["VatTuHangHoa1ID"]);
                        string maHang = hang.Ma;
                        string tenHang = Lists.DanhMucVatTuHangHoa.Instance.GetByID((Guid)dr["VatTuHangHoa1ID"]).Ten;
                        string donViTinh = hang.DonViTinh;
                        decimal soLuong = (decimal)dr["Value1"];
                        decimal giaBia = (decimal)dr["Value12"];
                        decimal giaVon = (decimal)dr["Value2"];
                        decimal thanhTien = (decimal)dr["Value3"];
                        // Column order: code, name, unit, quantity, list price, 0, cost and
                        // amount.
                        dtKhoanMuc.Rows.Add(new object[] { maHang, tenHang, donViTinh, soLuong, giaBia, 0m, giaVon, thanhTien });
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message);
                    }
                }
            }

            string[] tieuDe = new string[2];
            // The first title line is the document type name in upper case. The second holds
            // number and date.
            tieuDe[0] = Lists.DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).Ten.ToUpper();
            tieuDe[1] = string.Format("Số: {0} - Ngày: {1}", _ChungTu.So, _ChungTu.Ngay.ToVnFormat());
            string tenFile = string.Format("{0}-{1}", txtSo.Text, GeneralLibs.Config.TenDoanhNghiep);
            try
            {
                try
                {
                    BasicForms.FrmProgressBar.StartShowProgress();
                    GeneralLibs.ExportToExcel.ExportDataToExcel(tieuDe, dtKhoanMuc, tenFile);
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message);
                }
            }
            finally
            {
                BasicForms.FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Same as ExportExcel but with a fourth column, a note taken from the line's Text1.
        /// </summary>
        protected override void ExportExcelForValraRel()
        {
            DataSet ds = new DataSet();
            GeneralLibs.ExportToExcel.PreparingTableForExportExcelFornhapXuatChuyenKhoForValraRel(ref ds);
            DataTable dtMauNhap = ds.Tables["MauNhapHoaDon"];
            string ghiChu = "";
            // Only rows whose item is found are exported, as in ExportExcel.
            foreach (DataRow dr in _GridDataSouce.Rows)
            {
                Lists.VatTuHangHoa hang = Lists.DanhMucVatTuHangHoa.Instance.GetByID((Guid)dr["VatTuHangHoa1ID"]);
                if (hang != null)
                {
                    string maHang = hang.Ma;
                    decimal soLuong = (decimal)dr["Value1"];
                    decimal donGia = (decimal)dr["Value2"];
                    // A note carries over from the last row that had one to rows without one.
                    if (dr["Text1"] is string)
                        ghiChu = dr["Text1"].ToString();
                    try
                    {
                        // The carried note makes one note apply to every row after it until
                        // another row has its own.
                        dtMauNhap.Rows.Add(new object[] { maHang, soLuong, donGia, ghiChu });
                    }
                    catch (SqlException ex)
                    {
                        throw new GeneralLibs.CustomException(GeneralLibs.CustomException.GetSqlExceptionMessage(ex));
                    }
                    catch (Exception ex)
                    {
                        if (ex is GeneralLibs.CustomException)
                            throw ex;
                        throw new Exception(ex.Message);
                    }
                }
            }

            string tenFile = string.Format("{0}.{1}.{2} {3}-{4}-{5}", dateNgay.DateTime.Year, dateNgay.DateTime.Month, dateNgay.DateTime.Day, txtSo.Text, GeneralLibs.Config.TenDoanhNghiep, cmbDoiTuong.Text);
            tenFile = GeneralLibs.CommonLib.ReplaceAllSpecialCharacter(tenFile, " ");
            try
            {
                try
                {
                    BasicForms.FrmProgressBar.StartShowProgress();
                    string duongDan = "";
                    GeneralLibs.ExportToExcel.ExportDataToExcel(dtMauNhap, tenFile);
                    GeneralLibs.LocalSettings.HeThong.directoryPathForExportPhieuChuyenKho = duongDan;
                    GeneralLibs.LocalSettings.HeThong.Save2File();
                }
                catch (SqlException ex)
                {
                    throw new GeneralLibs.CustomException(GeneralLibs.CustomException.GetSqlExceptionMessage(ex));
                }
                catch (Exception ex)
                {
                    if (ex is GeneralLibs.CustomException)
                        throw ex;
                    throw new Exception(ex.Message);
                }
            }
            finally
            {
                BasicForms.FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Full export with a ninth column holding each line's Text1 note.
        /// </summary>
        protected override void ExportExcelFullInfoForValraRel()
        {
            DataSet ds = new DataSet();
            GeneralLibs.ExportToExcel.PreparingTableForExportExcelForValraRel(ref ds);
            DataTable dtKhoanMuc = ds.Tables["KhoanMucChungTuCoGiaVon"];
            string ghiChu = "";
            if (customGridKhoanMuc.DataSource is DataTable)
            {
                foreach (DataRow dr in (customGridKhoanMuc.DataSource as DataTable).Rows)
                {
                    try
                    {
                        Lists.VatTuHangHoa hang = Lists.DanhMucVatTuHangHoa.Instance.GetByID((Guid)dr["VatTuHangHoa1ID"]);
                        string maHang = hang.Ma;
                        string tenHang = Lists.DanhMucVatTuHangHoa.Instance.GetByID((Guid)dr["VatTuHangHoa1ID"]).Ten;
                        string donViTinh = hang.DonViTinh;
                        decimal soLuong = (decimal)dr["Value1"];
                        decimal giaBia = (decimal)dr["Value12"];
                        decimal giaVon = (decimal)dr["Value2"];
                        decimal thanhTien = (decimal)dr["Value3"];
                        // Here the note is reset for each row, so a row without Text1 exports an
                        // empty note. The short export above carries it over instead.
                        if (dr["Text1"] is string)
                            ghiChu = dr["Text1"].ToString();
                        else
                            ghiChu = "";
                        dtKhoanMuc.Rows.Add(new object[] { maHang, tenHang, donViTinh, soLuong, giaBia, 0m, giaVon, thanhTien, ghiChu });
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message);
                    }
                }
            }

            string[] tieuDe = new string[2];
            tieuDe[0] = Lists.DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).Ten.ToUpper();
            tieuDe[1] = string.Format("Số: {0} - Ngày: {1}", _ChungTu.So, _ChungTu.Ngay.ToVnFormat());
            string tenFile = string.Format("{0}-{1}", txtSo.Text, GeneralLibs.Config.TenDoanhNghiep);
            try
            {
                try
                {
                    BasicForms.FrmProgressBar.StartShowProgress();
                    GeneralLibs.ExportToExcel.ExportDataToExcel(tieuDe, dtKhoanMuc, tenFile);
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message);
                }
            }
            finally
            {
                BasicForms.FrmProgressBar.FinishShowProgress();
            }
        }

        private void cmbMaHang_RequireShowThongTinTonKho(object sender, Guid vatTuHangHoaID)
        {
            // Without a source warehouse the label is left as it is and no query runs.
            if (cmbKhoXuat.EditValue is Guid && (Guid)cmbKhoXuat.EditValue != Guid.Empty)
            {
                try
                {
                    TinhToanVaHienThiTon((Guid)cmbKhoXuat.EditValue, vatTuHangHoaID);
                }
                catch (Exception ex)
                {
                    BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
                }
            }
        }

        private void cmbMaHang_RequireHideThongTinTonKho(object sender)
        {
            // Hides the stock label. Its text stays, so the next "SL" change still finds the old
            // figures.
            lblThongTinTonKho.Visible = false;
        }

        private void customGridKhoanMuc_RequireShowThongTinTonKho(object sender, Guid vatTuHangHoaID)
        {
            // Same as the item-code version. Stock is always shown for the source warehouse.
            if (cmbKhoXuat.EditValue is Guid && (Guid)cmbKhoXuat.EditValue != Guid.Empty)
            {
                try
                {
                    TinhToanVaHienThiTon((Guid)cmbKhoXuat.EditValue, vatTuHangHoaID);
                }
                catch (Exception ex)
                {
                    BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
                }
            }
        }

        private void customGridKhoanMuc_RequireHideThongTinTonKho(object sender)
        {
            lblThongTinTonKho.Visible = false;
        }

        /// <summary>
        /// Shows the item's stock in the source warehouse and in all warehouses, as of one second
        /// before the document date. The quantities are cut to whole numbers.
        /// </summary>
        private void TinhToanVaHienThiTon(Guid khoID, Guid vatTuHangHoaID)
        {
            // An empty warehouse or item ID returns without touching the label.
            if (khoID == Guid.Empty || vatTuHangHoaID == Guid.Empty)
                return;

            SqlConnection conn = new SqlConnection(GeneralLibs.LocalSettings.ConnectString);
            try
            {
                try
                {
                    conn.Open();
                    SqlCommand cmd = conn.CreateCommand();
                    // Both stock figures are taken one second before the document date, the same
                    // cutoff CheckXuatHangAm uses.
                    Lists.TonKho tonTaiKho = Lists.TonKho.CalculateTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVaoTheoKho(cmd, dateNgay.DateTime.AddSeconds(-1d), khoID, vatTuHangHoaID);
                    Lists.TonKho tongTon = Lists.TonKho.CalculateTongTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVao(cmd, dateNgay.DateTime.AddSeconds(-1d), vatTuHangHoaID);
                    // Placeholders {0}, {1} and {2} are total stock, source-warehouse stock and
                    // warehouse name. The int cast truncates toward zero, so 12.7 shows 12 and
                    // -0.5 shows 0.
                    lblThongTinTonKho.Text = string.Format(" Tổng tồn: {0} |  Tồn tại {2}: {1}", (int)tongTon.SoLuong, (int)tonTaiKho.SoLuong, cmbKhoXuat.Text);
                    lblThongTinTonKho.Visible = true;
                }
                catch (SqlException ex)
                {
                    throw new GeneralLibs.CustomException(GeneralLibs.CustomException.GetSqlExceptionMessage(ex));
                }
                catch (Exception ex)
                {
                    if (ex is GeneralLibs.CustomException)
                        throw ex;
                    throw new Exception(ex.Message);
                }
            }
            finally
            {
                // The connection is closed on every path, including failed queries.
                conn.Close();
            }
        }

        /// <summary>
        /// Prints every dependent issue slip with a fixed special layout.
        /// </summary>
        private void btnPrintPhieuXuatKho_Click(object sender, EventArgs e)
        {
            // Prints from the slips loaded into DanhSachChungTuPhuThuoc. With none loaded, nothing
            // is printed.
            foreach (Vouchers.ChungTu chungTu in _ChungTu.DanhSachChungTuPhuThuoc)
            {
                // The issue slip type is looked up again for each slip in the list.
                if (chungTu.LoaiChungTuID == Lists.DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho").ID)
                {
                    chungTu.PrintNhungChungTuDacBiet("PhieuXuatKho_ChuyenKho_ValraRel2013");
                }
            }
        }

        private void btnPrintPhieuNhapKho_Click(object sender, EventArgs e)
        {
            foreach (Vouchers.ChungTu chungTu in _ChungTu.DanhSachChungTuPhuThuoc)
            {
                // Receipt slips print with their own fixed layout name.
                if (chungTu.LoaiChungTuID == Lists.DanhMucLoaiChungTu.Instance.GetByMa("PhieuNhapKho").ID)
                {
                    chungTu.PrintNhungChungTuDacBiet("PhieuNhapKho_ChuyenKho_ValraRel2013");
                }
            }
        }

        /// <summary>
        /// The request form is printed once for each receipt slip, passing the transfer's ID.
        /// </summary>
        private void btnInPDX_Click(object sender, EventArgs e)
        {
            foreach (Vouchers.ChungTu chungTu in _ChungTu.DanhSachChungTuPhuThuoc)
            {
                if (chungTu.LoaiChungTuID == Lists.DanhMucLoaiChungTu.Instance.GetByMa("PhieuNhapKho").ID)
                {
                    chungTu.PrintNhungChungTuDacBiet("PhieuChuyenKho_DeXuat");
                }
            }
        }

        /// <summary>
        /// Every date entered is moved to 04:00 on the same day. Example: 14:35 on the 5th becomes
        /// 04:00 on the 5th. Writing the value back fires this handler again, which then makes no
        /// change.
        /// </summary>
        private DateTime _NgayChungTu;

        private void dateNgay_EditValueChanged(object sender, EventArgs e)
        {
            DateTime ngay = dateNgay.DateTime;
            // The empty editor's minimum date is left alone. Seconds are not checked, so 04:00:45
            // stays as it is, while 04:30 becomes 04:00.
            if ((ngay.Hour != 4 || ngay.Minute != 0) && ngay != DateTime.MinValue)
            {
                ngay = new DateTime(ngay.Year, ngay.Month, ngay.Day, 4, 0, 0, 0);
                dateNgay.EditValue = ngay;
                // _NgayChungTu records only values this handler adjusted.
                _NgayChungTu = ngay;
            }
        }

        /// <summary>
        /// Re-posts the ledger by unposting, switching to edit and posting again, in that order.
        /// </summary>
        public override void ReSaveLedger()
        {
            try
            {
                // The steps run in sequence without checks between them. If one throws, the steps
                // already run stay done and the exception reaches the caller.
                btnSaveLedger_Click(null, null);
                btnEdit_Click(null, null);
                btnSaveLedger_Click(null, null);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
