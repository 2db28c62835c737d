using BarcodeLib;
using ClinicManagement.BasicForm;
using CustomControls;
using CustomSecurity;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraReports.UI;
using DevExpress.XtraScheduler;
using ReportTemplates;
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Vouchers;
using DevExpress.XtraPrinting;
using Spire.Doc;

namespace ClinicManagement
{
    public partial class FrmEditHoSoKhamBenh_V2 : FrmBaseEditKetQuaClinic
    {
        /// <summary>
        /// Lays out the test result grids, prescription tabs and therapy scheduler. Resources are
        /// looked up by control name, so renaming a control loses its stored data.
        /// </summary>
        private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEditHoSoKhamBenh_V2));
            DevExpress.XtraScheduler.TimeRuler timeRuler1 = new DevExpress.XtraScheduler.TimeRuler();
                    this.customGridClinicKetLuan.HtDataForGridClinic = ((System.Collections.Hashtable)(resources.GetObject("customGridClinicKetLuan.HtDataForGridClinic")));
                    this.customGridClinicKetLuan.Location = new System.Drawing.Point(1, 272);
                    this.customGridClinicKetLuan.Name = "customGridClinicKetLuan";
                    this.customGridClinicKetLuan.PopupHeight = 207;
                    this.customGridClinicKetLuan.PopupWidth = 337;
                    this.customGridClinicKetLuan.ShowFooter = false;
                    this.customGridClinicKetLuan.Size = new System.Drawing.Size(645, 197);
                    this.customGridClinicKetLuan.TabIndex = 2049;
                    this.customGridClinicKetLuan.Visible = false;
                    // 
                    // label8
                    // 
                    this.label8.AutoSize = true;
                    this.label8.BackColor = System.Drawing.Color.MistyRose;
                    this.label8.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    this.label8.Location = new System.Drawing.Point(1, 249);
                    this.label8.Name = "label8";
                    this.label8.Size = new System.Drawing.Size(529, 14);
                    this.label8.TabIndex = 2048;
                    this.label8.Text = "Kết luận từ các phiếu cận lâm sàng liên quan (dựa trên bệnh nhân khám trong ngày)";
                    this.label8.Visible = false;
                    // 
                    // label7
                    // 
                    this.label7.AutoSize = true;
                    this.label7.BackColor = System.Drawing.Color.MistyRose;
                    this.label7.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    this.label7.Location = new System.Drawing.Point(0, 12);
                    this.label7.Name = "label7";
                    this.label7.Size = new System.Drawing.Size(628, 14);
                    this.label7.TabIndex = 2048;
                    this.label7.Text = "Kết quả cận lầm sàng liên quan (dựa trên bệnh nhân khám trong ngày) (CLICK DOUBLE" +
        " để mở phiếu)";
                    // 
                    // customGridCanLamSang
                    // 
                    this.customGridCanLamSang.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
                    this.customGridCanLamSang.DataSource = null;
                    this.customGridCanLamSang.HtDataForGridClinic = ((System.Collections.Hashtable)(resources.GetObject("customGridCanLamSang.HtDataForGridClinic")));
                    this.customGridCanLamSang.Location = new System.Drawing.Point(0, 29);
                    this.customGridCanLamSang.Name = "customGridCanLamSang";
                    this.customGridCanLamSang.PopupHeight = 207;
                    this.customGridCanLamSang.PopupWidth = 337;
                    this.customGridCanLamSang.ShowFooter = false;
                    this.customGridCanLamSang.Size = new System.Drawing.Size(645, 457);
                    this.customGridCanLamSang.TabIndex = 2016;
                    this.customGridCanLamSang.GridViewKhoanMuc_DoubleClick += new CustomControls.CustomGridClinic.OnGridViewKhoanMuc_DoubleClick(this.customGridCanLamSang_GridViewKhoanMuc_DoubleClick);

                    //
                    // xtraTabPageDongY
                    // 
                    this.xtraTabPageDongY.Controls.Add(this.btnPrintDonThuocDongY);
                    this.xtraTabPageDongY.Controls.Add(this.btnChonDonMau_DongY);
                    this.xtraTabPageDongY.Controls.Add(this.cmbLoaiDonThuocDongY);
                    this.xtraTabPageDongY.Controls.Add(this.labelControl31);
                    this.xtraTabPageDongY.Controls.Add(this.btnUploadDonThuocDongY);
                    this.xtraTabPageDongY.Controls.Add(this.labelControl23);
                    this.xtraTabPageDongY.Controls.Add(this.txtTongTienDongY);
                    this.xtraTabPageDongY.Controls.Add(this.lblThongTinTonKhoDongY);
                    this.xtraTabPageDongY.Controls.Add(this.groupControl6);
                    this.xtraTabPageDongY.Controls.Add(this.btnThemHangHoaDongY);
                    this.xtraTabPageDongY.Controls.Add(this.customGridKeDonDongY);
                    this.xtraTabPageDongY.Name = "xtraTabPageDongY";
                    this.xtraTabPageDongY.Size = new System.Drawing.Size(649, 492);
                    this.xtraTabPageDongY.Text = "Đơn Đông Y";
                    // 
                    // btnPrintDonThuocDongY
                    // 
                    this.btnPrintDonThuocDongY.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
                    this.btnPrintDonThuocDongY.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnPrintDonThuocDongY.ImageOptions.Image")));
                    this.btnPrintDonThuocDongY.Location = new System.Drawing.Point(9, 462);
                    this.btnPrintDonThuocDongY.Name = "btnPrintDonThuocDongY";
                    this.btnPrintDonThuocDongY.Size = new System.Drawing.Size(133, 23);
                    this.btnPrintDonThuocDongY.TabIndex = 10052;
                    this.btnPrintDonThuocDongY.TabStop = false;
                    this.btnPrintDonThuocDongY.Text = "In đơn thuốc Đông Y";
                    this.toolTipShortCut.SetToolTip(this.btnPrintDonThuocDongY, "Phím tắt:  Ctrl + P");
                    this.btnPrintDonThuocDongY.Click += new System.EventHandler(this.btnInDonThuocDongY_Click);
                    // 
                    // btnChonDonMau_DongY
                    // 
                    this.btnChonDonMau_DongY.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
                    this.btnChonDonMau_DongY.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnChonDonMau_DongY.ImageOptions.Image")));
                    this.btnChonDonMau_DongY.Location = new System.Drawing.Point(531, 34);
                    this.btnChonDonMau_DongY.Name = "btnChonDonMau_DongY";
                    this.btnChonDonMau_DongY.Size = new System.Drawing.Size(110, 23);
                    this.btnChonDonMau_DongY.TabIndex = 10051;
                    this.btnChonDonMau_DongY.TabStop = false;
                    this.btnChonDonMau_DongY.Text = "&Chọn đơn mẫu";
                    this.btnChonDonMau_DongY.Click += new System.EventHandler(this.btnChonDonMau_DongY_Click);
                    // 
                    // cmbLoaiDonThuocDongY
                    // 
                    this.cmbLoaiDonThuocDongY.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
                    this.cmbLoaiDonThuocDongY.DataSource = null;
                    this.cmbLoaiDonThuocDongY.DisplayColumn = null;
                    this.cmbLoaiDonThuocDongY.EditValue = null;
                    this.cmbLoaiDonThuocDongY.Location = new System.Drawing.Point(107, 7);
                    this.cmbLoaiDonThuocDongY.Name = "cmbLoaiDonThuocDongY";
                    this.cmbLoaiDonThuocDongY.PopupHeight = 293;
                    this.cmbLoaiDonThuocDongY.PopupWidth = 328;
                    this.cmbLoaiDonThuocDongY.SearchWithNumber = true;
                    this.cmbLoaiDonThuocDongY.ShouldSkipChangingEnterToTab = false;
                    this.cmbLoaiDonThuocDongY.ShowAddButton = false;
                    this.cmbLoaiDonThuocDongY.Size = new System.Drawing.Size(139, 20);
                    this.cmbLoaiDonThuocDongY.SortColumn = "";
                    this.cmbLoaiDonThuocDongY.TabIndex = 10050;
                    this.cmbLoaiDonThuocDongY.ValueColumn = null;
                    // 
                    // labelControl31
                    // 
                    this.labelControl31.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
                    this.labelControl31.Appearance.ForeColor = System.Drawing.Color.Red;
                    this.labelControl31.Appearance.Options.UseFont = true;
                    this.labelControl31.Appearance.Options.UseForeColor = true;
                    this.labelControl31.Location = new System.Drawing.Point(6, 8);
                    this.labelControl31.Name = "labelControl31";
                    this.labelControl31.Size = new System.Drawing.Size(95, 16);
                    this.labelControl31.TabIndex = 10049;
                    this.labelControl31.Text = "Loại đơn thuốc";
                    // 
                    // btnUploadDonThuocDongY
                    // 
                    this.btnUploadDonThuocDongY.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
                    this.btnUploadDonThuocDongY.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnUploadDonThuocDongY.ImageOptions.Image")));
                    this.btnUploadDonThuocDongY.Location = new System.Drawing.Point(352, 7);
                    this.btnUploadDonThuocDongY.Name = "btnUploadDonThuocDongY";
                    this.btnUploadDonThuocDongY.Size = new System.Drawing.Size(181, 23);
                    this.btnUploadDonThuocDongY.TabIndex = 10048;
                    this.btnUploadDonThuocDongY.TabStop = false;
                    this.btnUploadDonThuocDongY.Text = "&Đưa lên đơn thuốc quốc gia";
                    this.btnUploadDonThuocDongY.Click += new System.EventHandler(this.btnUploadDonThuocDongY_Click);
                    // 
                    // labelControl23
                    // 
                    this.labelControl23.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
                    this.labelControl23.Appearance.Options.UseFont = true;
                    this.labelControl23.Location = new System.Drawing.Point(300, 38);
                    this.labelControl23.Name = "labelControl23";
                    this.labelControl23.Size = new System.Drawing.Size(58, 17);
                    this.labelControl23.TabIndex = 10047;
                    this.labelControl23.Text = "Tổng tiền";
                    // 
                    // txtTongTienDongY
                    // 
                    this.txtTongTienDongY.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
                    this.txtTongTienDongY.Location = new System.Drawing.Point(364, 36);
                    this.txtTongTienDongY.Name = "txtTongTienDongY";
                    this.txtTongTienDongY.Properties.Appearance.BackColor = System.Drawing.Color.SkyBlue;
                    this.txtTongTienDongY.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    this.txtTongTienDongY.Properties.Appearance.Options.UseBackColor = true;
                    this.txtTongTienDongY.Properties.Appearance.Options.UseFont = true;
                    this.txtTongTienDongY.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                    this.txtTongTienDongY.Size = new System.Drawing.Size(150, 22);
                    this.txtTongTienDongY.TabIndex = 10046;
                    // 
                    // lblThongTinTonKhoDongY
                    // 
                    this.lblThongTinTonKhoDongY.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
                    this.lblThongTinTonKhoDongY.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    this.lblThongTinTonKhoDongY.Appearance.ForeColor = System.Drawing.Color.DarkRed;
                    this.lblThongTinTonKhoDongY.Appearance.Options.UseBackColor = true;
                    this.lblThongTinTonKhoDongY.Appearance.Options.UseFont = true;
                    this.lblThongTinTonKhoDongY.Appearance.Options.UseForeColor = true;
                    this.lblThongTinTonKhoDongY.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.RightCenter;
                    this.lblThongTinTonKhoDongY.Location = new System.Drawing.Point(132, 39);
                    this.lblThongTinTonKhoDongY.Name = "lblThongTinTonKhoDongY";
                    this.lblThongTinTonKhoDongY.Size = new System.Drawing.Size(84, 13);
                    this.lblThongTinTonKhoDongY.TabIndex = 10045;
                    this.lblThongTinTonKhoDongY.Text = "Thông tin tồn kho";
                    this.lblThongTinTonKhoDongY.Visible = false;
                    // 
                    // groupControl6
                    // 
                    this.groupControl6.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
                    this.groupControl6.AppearanceCaption.Options.UseFont = true;
                    this.groupControl6.Controls.Add(this.labelControl28);
                    this.groupControl6.Controls.Add(this.nmrSoThangThuoc);
                    this.groupControl6.Controls.Add(this.labelControl27);
                    this.groupControl6.Controls.Add(this.nmrDotSo);
                    this.groupControl6.Controls.Add(this.dateDotDenNgay);
                    this.groupControl6.Controls.Add(this.labelControl26);
                    this.groupControl6.Controls.Add(this.dateDotTuNgay);
                    this.groupControl6.Controls.Add(this.labelControl25);
                    this.groupControl6.Location = new System.Drawing.Point(283, 415);
                    this.groupControl6.Name = "groupControl6";
                    this.groupControl6.Size = new System.Drawing.Size(358, 74);
                    this.groupControl6.TabIndex = 10035;
                    this.groupControl6.Text = "Đợt dùng thuốc";
                    // 
                    // labelControl28
                    // 
                    this.labelControl28.Location = new System.Drawing.Point(5, 52);
                    this.labelControl28.Name = "labelControl28";
                    this.labelControl28.Size = new System.Drawing.Size(73, 13);
                    this.labelControl28.TabIndex = 2057;
                    this.labelControl28.Text = "Số thang thuốc";
                    // 
                    // nmrSoThangThuoc
                    // 
                    this.nmrSoThangThuoc.InputType = CustomControls.NumericTextEdit.NumEditType.Integer;
                    this.nmrSoThangThuoc.Location = new System.Drawing.Point(84, 49);
                    this.nmrSoThangThuoc.Max = 0D;
                    this.nmrSoThangThuoc.Min = 0D;
                    this.nmrSoThangThuoc.Name = "nmrSoThangThuoc";
                    this.nmrSoThangThuoc.Properties.Appearance.Options.UseTextOptions = true;
                    this.nmrSoThangThuoc.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                    this.nmrSoThangThuoc.ShowErrorMessage = false;
                    this.nmrSoThangThuoc.Size = new System.Drawing.Size(78, 20);
                    this.nmrSoThangThuoc.TabIndex = 101;
                    // 
                    // labelControl27
                    // 
                    this.labelControl27.Location = new System.Drawing.Point(46, 28);
                    this.labelControl27.Name = "labelControl27";
                    this.labelControl27.Size = new System.Drawing.Size(32, 13);
                    this.labelControl27.TabIndex = 2055;
                    this.labelControl27.Text = "Đợt số";
                    // 
                    // nmrDotSo
                    // 
                    this.nmrDotSo.InputType = CustomControls.NumericTextEdit.NumEditType.Integer;
                    this.nmrDotSo.Location = new System.Drawing.Point(84, 25);
                    this.nmrDotSo.Max = 0D;
                    this.nmrDotSo.Min = 0D;
                    this.nmrDotSo.Name = "nmrDotSo";
                    this.nmrDotSo.Properties.Appearance.Options.UseTextOptions = true;
                    this.nmrDotSo.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                    this.nmrDotSo.ShowErrorMessage = false;
                    this.nmrDotSo.Size = new System.Drawing.Size(78, 20);
                    this.nmrDotSo.TabIndex = 100;
                    // 
                    // dateDotDenNgay
                    // 
                    this.dateDotDenNgay.EditValue = null;
                    this.dateDotDenNgay.EnterMoveNextControl = true;
                    this.dateDotDenNgay.Location = new System.Drawing.Point(228, 51);
                    this.dateDotDenNgay.Name = "dateDotDenNgay";
                    this.dateDotDenNgay.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
                    this.dateDotDenNgay.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
                    this.dateDotDenNgay.Properties.Mask.EditMask = "dd/MM/yyyy";
                    this.dateDotDenNgay.Size = new System.Drawing.Size(121, 20);
                    this.dateDotDenNgay.TabIndex = 103;
                    this.dateDotDenNgay.TabStop = false;
                    // 
                    // labelControl26
                    // 
                    this.labelControl26.Location = new System.Drawing.Point(175, 54);
                    this.labelControl26.Name = "labelControl26";
                    this.labelControl26.Size = new System.Drawing.Size(47, 13);
                    this.labelControl26.TabIndex = 2052;
                    this.labelControl26.Text = "Đến ngày";
                    // 
                    // dateDotTuNgay
                    // 
                    this.dateDotTuNgay.EditValue = null;
                    this.dateDotTuNgay.EnterMoveNextControl = true;
                    this.dateDotTuNgay.Location = new System.Drawing.Point(228, 25);
                    this.dateDotTuNgay.Name = "dateDotTuNgay";
                    this.dateDotTuNgay.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
                    this.dateDotTuNgay.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
                    this.dateDotTuNgay.Properties.Mask.EditMask = "dd/MM/yyyy";
                    this.dateDotTuNgay.Size = new System.Drawing.Size(121, 20);
                    this.dateDotTuNgay.TabIndex = 102;
                    this.dateDotTuNgay.TabStop = false;
                    // 
                    // labelControl25
                    // 
                    this.labelControl25.Location = new System.Drawing.Point(182, 28);
                    this.labelControl25.Name = "labelControl25";
                    this.labelControl25.Size = new System.Drawing.Size(40, 13);
                    this.labelControl25.TabIndex = 2052;
                    this.labelControl25.Text = "Từ ngày";
                    // 
                    // btnThemHangHoaDongY
                    // 
                    this.btnThemHangHoaDongY.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
                    this.btnThemHangHoaDongY.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnThemHangHoaDongY.ImageOptions.Image")));
                    this.btnThemHangHoaDongY.Location = new System.Drawing.Point(8, 35);
                    this.btnThemHangHoaDongY.Name = "btnThemHangHoaDongY";
                    this.btnThemHangHoaDongY.Size = new System.Drawing.Size(119, 23);
                    this.btnThemHangHoaDongY.TabIndex = 10044;
                    this.btnThemHangHoaDongY.TabStop = false;
                    this.btnThemHangHoaDongY.Text = "&Thêm thuốc mới";
                    this.btnThemHangHoaDongY.Click += new System.EventHandler(this.btnThemHangHoaDongY_Click);
                    // 
                    // customGridKeDonDongY
                    // 
                    this.customGridKeDonDongY.AllowSort = DevExpress.Utils.DefaultBoolean.False;
                    this.customGridKeDonDongY.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
                    this.customGridKeDonDongY.DataSource = null;
                    this.customGridKeDonDongY.HtDataForGridKeDon = ((System.Collections.Hashtable)(resources.GetObject("customGridKeDonDongY.HtDataForGridKeDon")));
                    this.customGridKeDonDongY.Location = new System.Drawing.Point(9, 64);
                    this.customGridKeDonDongY.Name = "customGridKeDonDongY";
                    this.customGridKeDonDongY.PopupHeight = 207;
                    this.customGridKeDonDongY.PopupWidth = 337;
                    this.customGridKeDonDongY.ShowFooter = false;
                    this.customGridKeDonDongY.Size = new System.Drawing.Size(632, 345);
                    this.customGridKeDonDongY.TabIndex = 10043;
                    this.customGridKeDonDongY.RequireShowThongTinTonKho += new CustomControls.CustomGridKeDon.OnRequireShowThongTinTonKhoHandler(this.customGridKeDonDongY_RequireShowThongTinTonKho);
                    this.customGridKeDonDongY.RequireHideThongTinTonKho += new CustomControls.CustomGridKeDon.RequireHideThongTinTonKhoHandler(this.customGridKeDonDongY_RequireHideThongTinTonKho);
                    this.customGridKeDonDongY.XoaKhoanMuc += new CustomControls.CustomGridKeDon.OnXoaKhoanMucHandler(this.customGridKeDonDongY_XoaKhoanMuc);

                    // 
                    // xtraTabPageThuyCham
                    // 
                    this.xtraTabPageThuyCham.Controls.Add(this.btnPrintDonThuocThuyCham);
                    this.xtraTabPageThuyCham.Controls.Add(this.btnChonDonMau_ThuyCham);
                    this.xtraTabPageThuyCham.Controls.Add(this.labelControl17);
                    this.xtraTabPageThuyCham.Controls.Add(this.txtTongTienThuyCham);
                    this.xtraTabPageThuyCham.Controls.Add(this.labelControl30);
                    this.xtraTabPageThuyCham.Controls.Add(this.btnThemHangHoaThuyCham);
                    this.xtraTabPageThuyCham.Controls.Add(this.customGridKeDonThuyCham);
                    this.xtraTabPageThuyCham.Name = "xtraTabPageThuyCham";
                    this.xtraTabPageThuyCham.Size = new System.Drawing.Size(649, 492);
                    this.xtraTabPageThuyCham.Text = "Đơn thủy châm";
                    // 
                    // btnPrintDonThuocThuyCham
                    // 
                    this.btnPrintDonThuocThuyCham.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
                    this.btnPrintDonThuocThuyCham.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnPrintDonThuocThuyCham.ImageOptions.Image")));
                    this.btnPrintDonThuocThuyCham.Location = new System.Drawing.Point(8, 462);
                    this.btnPrintDonThuocThuyCham.Name = "btnPrintDonThuocThuyCham";
                    this.btnPrintDonThuocThuyCham.Size = new System.Drawing.Size(154, 23);
                    this.btnPrintDonThuocThuyCham.TabIndex = 10058;
                    this.btnPrintDonThuocThuyCham.TabStop = false;
                    this.btnPrintDonThuocThuyCham.Text = "In đơn thuốc Thủy châm";
                    this.toolTipShortCut.SetToolTip(this.btnPrintDonThuocThuyCham, "Phím tắt:  Ctrl + P");
                    this.btnPrintDonThuocThuyCham.Click += new System.EventHandler(this.btnInDonThuocThuyCham_Click);
                    // 
                    // btnChonDonMau_ThuyCham
                    // 
                    this.btnChonDonMau_ThuyCham.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
                    this.btnChonDonMau_ThuyCham.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnChonDonMau_ThuyCham.ImageOptions.Image")));
                    this.btnChonDonMau_ThuyCham.Location = new System.Drawing.Point(531, 16);
                    this.btnChonDonMau_ThuyCham.Name = "btnChonDonMau_ThuyCham";
                    this.btnChonDonMau_ThuyCham.Size = new System.Drawing.Size(110, 23);
                    this.btnChonDonMau_ThuyCham.TabIndex = 10057;
                    this.btnChonDonMau_ThuyCham.TabStop = false;
                    this.btnChonDonMau_ThuyCham.Text = "&Chọn đơn mẫu";
                    this.btnChonDonMau_ThuyCham.Click += new System.EventHandler(this.btnChonDonMau_ThuyCham_Click);
                    // 
                    // labelControl17
                    // 
                    this.labelControl17.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
                    this.labelControl17.Appearance.Options.UseFont = true;
                    this.labelControl17.Location = new System.Drawing.Point(300, 19);
                    this.labelControl17.Name = "labelControl17";
                    this.labelControl17.Size = new System.Drawing.Size(58, 17);
                    this.labelControl17.TabIndex = 10056;
                    this.labelControl17.Text = "Tổng tiền";
                    // 
                    // txtTongTienThuyCham
                    // 
                    this.txtTongTienThuyCham.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
                    this.txtTongTienThuyCham.Location = new System.Drawing.Point(364, 17);
                    this.txtTongTienThuyCham.Name = "txtTongTienThuyCham";
                    this.txtTongTienThuyCham.Properties.Appearance.BackColor = System.Drawing.Color.SkyBlue;
                    this.txtTongTienThuyCham.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    this.txtTongTienThuyCham.Properties.Appearance.Options.UseBackColor = true;
                    this.txtTongTienThuyCham.Properties.Appearance.Options.UseFont = true;
                    this.txtTongTienThuyCham.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                    this.txtTongTienThuyCham.Size = new System.Drawing.Size(150, 22);
                    this.txtTongTienThuyCham.TabIndex = 10055;
                    // 
                    // labelControl30
                    // 
                    this.labelControl30.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
                    this.labelControl30.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    this.labelControl30.Appearance.ForeColor = System.Drawing.Color.DarkRed;
                    this.labelControl30.Appearance.Options.UseBackColor = true;
                    this.labelControl30.Appearance.Options.UseFont = true;
                    this.labelControl30.Appearance.Options.UseForeColor = true;
                    this.labelControl30.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.RightCenter;
                    this.labelControl30.Location = new System.Drawing.Point(132, 20);
                    this.labelControl30.Name = "labelControl30";
                    this.labelControl30.Size = new System.Drawing.Size(84, 13);
                    this.labelControl30.TabIndex = 10054;
                    this.labelControl30.Text = "Thông tin tồn kho";
                    this.labelControl30.Visible = false;
                    // 
                    // btnThemHangHoaThuyCham
                    // 
                    this.btnThemHangHoaThuyCham.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
                    this.btnThemHangHoaThuyCham.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnThemHangHoaThuyCham.ImageOptions.Image")));
                    this.btnThemHangHoaThuyCham.Location = new System.Drawing.Point(8, 16);
                    this.btnThemHangHoaThuyCham.Name = "btnThemHangHoaThuyCham";
                    this.btnThemHangHoaThuyCham.Size = new System.Drawing.Size(119, 23);
                    this.btnThemHangHoaThuyCham.TabIndex = 10053;
                    this.btnThemHangHoaThuyCham.TabStop = false;
                    this.btnThemHangHoaThuyCham.Text = "&Thêm thuốc mới";
                    this.btnThemHangHoaThuyCham.Click += new System.EventHandler(this.btnThemHangHoaThuyCham_Click);
                    // 
                    // customGridKeDonThuyCham
                    // 
                    this.customGridKeDonThuyCham.AllowSort = DevExpress.Utils.DefaultBoolean.False;
                    this.customGridKeDonThuyCham.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
                    this.customGridKeDonThuyCham.DataSource = null;
                    this.customGridKeDonThuyCham.HtDataForGridKeDon = ((System.Collections.Hashtable)(resources.GetObject("customGridKeDonThuyCham.HtDataForGridKeDon")));
                    this.customGridKeDonThuyCham.Location = new System.Drawing.Point(9, 45);
                    this.customGridKeDonThuyCham.Name = "customGridKeDonThuyCham";
                    this.customGridKeDonThuyCham.PopupHeight = 207;
                    this.customGridKeDonThuyCham.PopupWidth = 337;
                    this.customGridKeDonThuyCham.ShowFooter = false;
                    this.customGridKeDonThuyCham.Size = new System.Drawing.Size(632, 411);
                    this.customGridKeDonThuyCham.TabIndex = 10052;
                    this.customGridKeDonThuyCham.RequireShowThongTinTonKho += new CustomControls.CustomGridKeDon.OnRequireShowThongTinTonKhoHandler(this.customGridKeDonThuyCham_RequireShowThongTinTonKho);
                    this.customGridKeDonThuyCham.RequireHideThongTinTonKho += new CustomControls.CustomGridKeDon.RequireHideThongTinTonKhoHandler(this.customGridKeDonThuyCham_RequireHideThongTinTonKho);
                    this.customGridKeDonThuyCham.XoaKhoanMuc += new CustomControls.CustomGridKeDon.OnXoaKhoanMucHandler(this.customGridKeDonThuyCham_XoaKhoanMuc);

                    // 
                    // xtraTabPageTheLieuTrinh
                    // 
                    this.xtraTabPageTheLieuTrinh.Controls.Add(this.schedulerControlTheLieuTrinh);
                    this.xtraTabPageTheLieuTrinh.Controls.Add(this.btnHomNayTheLieuTrinh);
                    this.xtraTabPageTheLieuTrinh.Controls.Add(this.btnTruocTheLieuTrinh);
                    this.xtraTabPageTheLieuTrinh.Controls.Add(this.btnSauTheLieuTrinh);
                    this.xtraTabPageTheLieuTrinh.Controls.Add(this.lblKhoangNgayTheLieuTrinh);
                    this.xtraTabPageTheLieuTrinh.Controls.Add(this.btnXemNgayTheLieuTrinh);
                    this.xtraTabPageTheLieuTrinh.Controls.Add(this.btnXemTuanTheLieuTrinh);
                    this.xtraTabPageTheLieuTrinh.Controls.Add(this.btnXemThangTheLieuTrinh);
                    this.xtraTabPageTheLieuTrinh.Controls.Add(this.labelControl16);
                    this.xtraTabPageTheLieuTrinh.Controls.Add(this.txtTriLieu_LoaiHinh);
                    this.xtraTabPageTheLieuTrinh.Controls.Add(this.dtTriLieu_DenNgay);
                    this.xtraTabPageTheLieuTrinh.Controls.Add(this.label18);
                    this.xtraTabPageTheLieuTrinh.Controls.Add(this.label19);
                    this.xtraTabPageTheLieuTrinh.Controls.Add(this.dtTriLieu_TuNgay);
                    this.xtraTabPageTheLieuTrinh.Controls.Add(this.txtTriLieu_Dot);
                    this.xtraTabPageTheLieuTrinh.Controls.Add(this.labelControl15);
                    this.xtraTabPageTheLieuTrinh.Controls.Add(this.btnSaveTheLieuTrinh);
                    this.xtraTabPageTheLieuTrinh.Controls.Add(this.btnEditTheLieuTrinh);
                    this.xtraTabPageTheLieuTrinh.Controls.Add(this.btnPrintTheLieuTrinh);
                    this.xtraTabPageTheLieuTrinh.Name = "xtraTabPageTheLieuTrinh";
                    this.xtraTabPageTheLieuTrinh.Size = new System.Drawing.Size(649, 492);
                    this.xtraTabPageTheLieuTrinh.Text = "Đơn trị liệu";
                    // 
                    // schedulerControlTheLieuTrinh
                    // 
                    this.schedulerControlTheLieuTrinh.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
                    this.schedulerControlTheLieuTrinh.DataStorage = this.schedulerDataStorageTheLieuTrinh;
                    this.schedulerControlTheLieuTrinh.DateNavigationBar.Visible = false;
                    this.schedulerControlTheLieuTrinh.Location = new System.Drawing.Point(0, 68);
                    this.schedulerControlTheLieuTrinh.Name = "schedulerControlTheLieuTrinh";
                    this.schedulerControlTheLieuTrinh.OptionsView.NavigationButtons.NextCaption = "Lượt trị liệu sau";
                    this.schedulerControlTheLieuTrinh.OptionsView.NavigationButtons.PrevCaption = "Lượt trị liệu trước";
                    this.schedulerControlTheLieuTrinh.Size = new System.Drawing.Size(650, 387);
                    this.schedulerControlTheLieuTrinh.Start = new System.DateTime(2026, 8, 11, 0, 0, 0, 0);
                    this.schedulerControlTheLieuTrinh.TabIndex = 2039;
                    this.schedulerControlTheLieuTrinh.Views.AgendaView.DisplayName = "Lịch dạng danh sách";
                    this.schedulerControlTheLieuTrinh.Views.AgendaView.ShortDisplayName = "Danh sách";
                    this.schedulerControlTheLieuTrinh.Views.DayView.DayCount = 7;
                    this.schedulerControlTheLieuTrinh.Views.DayView.DisplayName = "Lịch theo ngày";
                    this.schedulerControlTheLieuTrinh.Views.DayView.ShortDisplayName = "Ngày";
                    this.schedulerControlTheLieuTrinh.Views.DayView.ShowAllDayArea = false;
                    this.schedulerControlTheLieuTrinh.Views.DayView.ShowWorkTimeOnly = true;
                    this.schedulerControlTheLieuTrinh.Views.DayView.TimeRulers.Add(timeRuler1);
                    this.schedulerControlTheLieuTrinh.Views.DayView.TimeScale = System.TimeSpan.Parse("01:00:00");
                    this.schedulerControlTheLieuTrinh.Views.DayView.WorkTime = new DevExpress.XtraScheduler.TimeOfDayInterval(System.TimeSpan.Parse("06:00:00"), System.TimeSpan.Parse("22:00:00"));
                    this.schedulerControlTheLieuTrinh.Views.FullWeekView.DisplayName = "Lịch cả tuần";
                    this.schedulerControlTheLieuTrinh.Views.FullWeekView.ShortDisplayName = "Cả tuần";
                    this.schedulerControlTheLieuTrinh.Views.GanttView.DisplayName = "Sơ đồ Gantt";
                    this.schedulerControlTheLieuTrinh.Views.MonthView.DisplayName = "Lịch theo tháng";
                    this.schedulerControlTheLieuTrinh.Views.MonthView.ShortDisplayName = "Tháng";
                    this.schedulerControlTheLieuTrinh.Views.TimelineView.DisplayName = "Lịch dòng thời gian";
                    this.schedulerControlTheLieuTrinh.Views.TimelineView.ShortDisplayName = "Dòng thời gian";
                    this.schedulerControlTheLieuTrinh.Views.WeekView.DisplayName = "Lịch theo tuần";
                    this.schedulerControlTheLieuTrinh.Views.WeekView.ShortDisplayName = "Tuần";
                    this.schedulerControlTheLieuTrinh.Views.WorkWeekView.DisplayName = "Lịch theo tuần làm việc";
                    this.schedulerControlTheLieuTrinh.Views.WorkWeekView.ShortDisplayName = "Tuần làm việc";
                    this.schedulerControlTheLieuTrinh.Views.YearView.DisplayName = "Lịch theo năm";
                    this.schedulerControlTheLieuTrinh.Views.YearView.ShortDisplayName = "Năm";
                    this.schedulerControlTheLieuTrinh.Views.YearView.UseOptimizedScrolling = false;
                    this.schedulerControlTheLieuTrinh.VisibleIntervalChanged += new System.EventHandler(this.SchedulerControlTheLieuTrinh_VisibleIntervalChanged);
                    this.schedulerControlTheLieuTrinh.InitAppointmentDisplayText += new DevExpress.XtraScheduler.AppointmentDisplayTextEventHandler(this.SchedulerControlTheLieuTrinh_InitAppointmentDisplayText);
                    this.schedulerControlTheLieuTrinh.PopupMenuShowing += new DevExpress.XtraScheduler.PopupMenuShowingEventHandler(this.SchedulerControlTheLieuTrinh_PopupMenuShowing);
                    this.schedulerControlTheLieuTrinh.CustomizeAppointmentFlyout += new DevExpress.XtraScheduler.CustomizeAppointmentFlyoutEventHandler(this.SchedulerControlTheLieuTrinh_CustomizeAppointmentFlyout);
                    this.schedulerControlTheLieuTrinh.EditAppointmentFormShowing += new DevExpress.XtraScheduler.AppointmentFormEventHandler(this.SchedulerControlTheLieuTrinh_EditAppointmentFormShowing);
                    this.schedulerControlTheLieuTrinh.CustomDrawDayHeader += new DevExpress.XtraScheduler.CustomDrawObjectEventHandler(this.SchedulerControlTheLieuTrinh_CustomDrawDayHeader);
                    this.schedulerControlTheLieuTrinh.CustomDrawDayOfWeekHeader += new DevExpress.XtraScheduler.CustomDrawObjectEventHandler(this.SchedulerControlTheLieuTrinh_CustomDrawDayOfWeekHeader);
                    this.schedulerControlTheLieuTrinh.CustomDrawDayViewTimeRuler += new DevExpress.XtraScheduler.CustomDrawObjectEventHandler(this.SchedulerControlTheLieuTrinh_CustomDrawDayViewTimeRuler);
                    // 
                    // schedulerDataStorageTheLieuTrinh
                    // 
                    this.schedulerDataStorageTheLieuTrinh.Appointments.Labels.CreateNewLabel(0, "None", "&None", System.Drawing.SystemColors.Window);
                    this.schedulerDataStorageTheLieuTrinh.Appointments.Labels.CreateNewLabel(1, "Important", "&Important", System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(194)))), ((int)(((byte)(190))))));
                    this.schedulerDataStorageTheLieuTrinh.Appointments.Labels.CreateNewLabel(2, "Business", "&Business", System.Drawing.Color.FromArgb(((int)(((byte)(168)))), ((int)(((byte)(213)))), ((int)(((byte)(255))))));
                    this.schedulerDataStorageTheLieuTrinh.Appointments.Labels.CreateNewLabel(3, "Personal", "&Personal", System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(244)))), ((int)(((byte)(156))))));
                    this.schedulerDataStorageTheLieuTrinh.Appointments.Labels.CreateNewLabel(4, "Vacation", "&Vacation", System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(228)))), ((int)(((byte)(199))))));
                    this.schedulerDataStorageTheLieuTrinh.Appointments.Labels.CreateNewLabel(5, "Must Attend", "Must &Attend", System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(206)))), ((int)(((byte)(147))))));
                    this.schedulerDataStorageTheLieuTrinh.Appointments.Labels.CreateNewLabel(6, "Travel Required", "&Travel Required", System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(244)))), ((int)(((byte)(255))))));
                    this.schedulerDataStorageTheLieuTrinh.Appointments.Labels.CreateNewLabel(7, "Needs Preparation", "&Needs Preparation", System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(219)))), ((int)(((byte)(152))))));
                    this.schedulerDataStorageTheLieuTrinh.Appointments.Labels.CreateNewLabel(8, "Birthday", "&Birthday", System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(207)))), ((int)(((byte)(233))))));
                    this.schedulerDataStorageTheLieuTrinh.Appointments.Labels.CreateNewLabel(9, "Anniversary", "&Anniversary", System.Drawing.Color.FromArgb(((int)(((byte)(141)))), ((int)(((byte)(233)))), ((int)(((byte)(223))))));
                    this.schedulerDataStorageTheLieuTrinh.Appointments.Labels.CreateNewLabel(10, "Phone Call", "Phone &Call", System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(247)))), ((int)(((byte)(165))))));
                    this.schedulerDataStorageTheLieuTrinh.AppointmentsInserted += new DevExpress.XtraScheduler.PersistentObjectsEventHandler(this.SchedulerDataStorageTheLieuTrinh_AppointmentsInserted);
                    this.schedulerDataStorageTheLieuTrinh.AppointmentsChanged += new DevExpress.XtraScheduler.PersistentObjectsEventHandler(this.SchedulerDataStorageTheLieuTrinh_AppointmentsChanged);
                    this.schedulerDataStorageTheLieuTrinh.AppointmentsDeleted += new DevExpress.XtraScheduler.PersistentObjectsEventHandler(this.SchedulerDataStorageTheLieuTrinh_AppointmentsDeleted);
                    // 
                    // btnHomNayTheLieuTrinh
                    // 
                    this.btnHomNayTheLieuTrinh.Location = new System.Drawing.Point(3, 38);
                    this.btnHomNayTheLieuTrinh.Name = "btnHomNayTheLieuTrinh";
                    this.btnHomNayTheLieuTrinh.Size = new System.Drawing.Size(70, 24);
                    this.btnHomNayTheLieuTrinh.TabIndex = 2040;
                    this.btnHomNayTheLieuTrinh.TabStop = false;
                    this.btnHomNayTheLieuTrinh.Text = "Hôm nay";
                    this.btnHomNayTheLieuTrinh.Click += new System.EventHandler(this.btnHomNayTheLieuTrinh_Click);
                    // 
                    // btnTruocTheLieuTrinh
                    // 
                    this.btnTruocTheLieuTrinh.Location = new System.Drawing.Point(78, 38);
                    this.btnTruocTheLieuTrinh.Name = "btnTruocTheLieuTrinh";
                    this.btnTruocTheLieuTrinh.Size = new System.Drawing.Size(30, 24);
                    this.btnTruocTheLieuTrinh.TabIndex = 2041;
                    this.btnTruocTheLieuTrinh.TabStop = false;
                    this.btnTruocTheLieuTrinh.Text = "◀";
                    this.toolTipShortCut.SetToolTip(this.btnTruocTheLieuTrinh, "Xem khoảng thời gian trước");
                    this.btnTruocTheLieuTrinh.Click += new System.EventHandler(this.btnTruocTheLieuTrinh_Click);
                    // 
                    // btnSauTheLieuTrinh
                    // 
                    this.btnSauTheLieuTrinh.Location = new System.Drawing.Point(110, 38);
                    this.btnSauTheLieuTrinh.Name = "btnSauTheLieuTrinh";
                    this.btnSauTheLieuTrinh.Size = new System.Drawing.Size(30, 24);
                    this.btnSauTheLieuTrinh.TabIndex = 2042;
                    this.btnSauTheLieuTrinh.TabStop = false;
                    this.btnSauTheLieuTrinh.Text = "▶";
                    this.toolTipShortCut.SetToolTip(this.btnSauTheLieuTrinh, "Xem khoảng thời gian sau");
                    this.btnSauTheLieuTrinh.Click += new System.EventHandler(this.btnSauTheLieuTrinh_Click);
                    // 
                    // lblKhoangNgayTheLieuTrinh
                    // 
                    this.lblKhoangNgayTheLieuTrinh.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
                    this.lblKhoangNgayTheLieuTrinh.Appearance.Options.UseFont = true;
                    this.lblKhoangNgayTheLieuTrinh.Location = new System.Drawing.Point(148, 43);
                    this.lblKhoangNgayTheLieuTrinh.Name = "lblKhoangNgayTheLieuTrinh";
                    this.lblKhoangNgayTheLieuTrinh.Size = new System.Drawing.Size(0, 13);
                    this.lblKhoangNgayTheLieuTrinh.TabIndex = 2043;
                    // 
                    // btnXemNgayTheLieuTrinh
                    // 
                    this.btnXemNgayTheLieuTrinh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
                    this.btnXemNgayTheLieuTrinh.Location = new System.Drawing.Point(448, 38);
                    this.btnXemNgayTheLieuTrinh.Name = "btnXemNgayTheLieuTrinh";
                    this.btnXemNgayTheLieuTrinh.Size = new System.Drawing.Size(63, 24);
                    this.btnXemNgayTheLieuTrinh.TabIndex = 2044;
                    this.btnXemNgayTheLieuTrinh.TabStop = false;
                    this.btnXemNgayTheLieuTrinh.Text = "Ngày";
                    this.btnXemNgayTheLieuTrinh.CheckedChanged += new System.EventHandler(this.btnXemLichTheLieuTrinh_CheckedChanged);
                    // 
                    // btnXemTuanTheLieuTrinh
                    // 
                    this.btnXemTuanTheLieuTrinh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
                    this.btnXemTuanTheLieuTrinh.Checked = true;
                    this.btnXemTuanTheLieuTrinh.Location = new System.Drawing.Point(513, 38);
                    this.btnXemTuanTheLieuTrinh.Name = "btnXemTuanTheLieuTrinh";
                    this.btnXemTuanTheLieuTrinh.Size = new System.Drawing.Size(63, 24);
                    this.btnXemTuanTheLieuTrinh.TabIndex = 2045;
                    this.btnXemTuanTheLieuTrinh.TabStop = false;
                    this.btnXemTuanTheLieuTrinh.Text = "Tuần";
                    this.btnXemTuanTheLieuTrinh.CheckedChanged += new System.EventHandler(this.btnXemLichTheLieuTrinh_CheckedChanged);
                    // 
                    // btnXemThangTheLieuTrinh
                    // 
                    this.btnXemThangTheLieuTrinh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
                    this.btnXemThangTheLieuTrinh.Location = new System.Drawing.Point(578, 38);
                    this.btnXemThangTheLieuTrinh.Name = "btnXemThangTheLieuTrinh";
                    this.btnXemThangTheLieuTrinh.Size = new System.Drawing.Size(63, 24);
                    this.btnXemThangTheLieuTrinh.TabIndex = 2046;
                    this.btnXemThangTheLieuTrinh.TabStop = false;
                    this.btnXemThangTheLieuTrinh.Text = "Tháng";
                    this.btnXemThangTheLieuTrinh.CheckedChanged += new System.EventHandler(this.btnXemLichTheLieuTrinh_CheckedChanged);
                    // 
                    // labelControl16
                    // 
                    this.labelControl16.Location = new System.Drawing.Point(444, 12);
                    this.labelControl16.Name = "labelControl16";
                    this.labelControl16.Size = new System.Drawing.Size(74, 13);
                    this.labelControl16.TabIndex = 10048;
                    this.labelControl16.Text = "Loại hình trị liệu";
                    // 
                    // txtTriLieu_LoaiHinh
                    // 
                    this.txtTriLieu_LoaiHinh.EditValue = "Điện châm AI";
                    this.txtTriLieu_LoaiHinh.Location = new System.Drawing.Point(524, 9);
                    this.txtTriLieu_LoaiHinh.Name = "txtTriLieu_LoaiHinh";
                    this.txtTriLieu_LoaiHinh.Size = new System.Drawing.Size(121, 20);
                    this.txtTriLieu_LoaiHinh.TabIndex = 10047;
                    // 
                    // dtTriLieu_DenNgay
                    // 
                    this.dtTriLieu_DenNgay.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
                    this.dtTriLieu_DenNgay.EditValue = null;
                    this.dtTriLieu_DenNgay.Location = new System.Drawing.Point(344, 8);
                    this.dtTriLieu_DenNgay.Name = "dtTriLieu_DenNgay";
                    this.dtTriLieu_DenNgay.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
                    this.dtTriLieu_DenNgay.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
                    this.dtTriLieu_DenNgay.Properties.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
                    this.dtTriLieu_DenNgay.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                    this.dtTriLieu_DenNgay.Properties.MaskSettings.Set("mask", "dd/MM/yyyy HH:mm");
                    this.dtTriLieu_DenNgay.Size = new System.Drawing.Size(94, 20);
                    this.dtTriLieu_DenNgay.TabIndex = 10044;
                    // 
                    // label18
                    // 
                    this.label18.AutoSize = true;
                    this.label18.ForeColor = System.Drawing.Color.Black;
                    this.label18.Location = new System.Drawing.Point(284, 11);
                    this.label18.Name = "label18";
                    this.label18.Size = new System.Drawing.Size(54, 13);
                    this.label18.TabIndex = 10045;
                    this.label18.Text = "Đến ngày";
                    // 
                    // label19
                    // 
                    this.label19.AutoSize = true;
                    this.label19.ForeColor = System.Drawing.Color.Black;
                    this.label19.Location = new System.Drawing.Point(127, 12);
                    this.label19.Name = "label19";
                    this.label19.Size = new System.Drawing.Size(47, 13);
                    this.label19.TabIndex = 10046;
                    this.label19.Text = "Từ ngày";
                    // 
                    // dtTriLieu_TuNgay
                    // 
                    this.dtTriLieu_TuNgay.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
                    this.dtTriLieu_TuNgay.EditValue = null;
                    this.dtTriLieu_TuNgay.Location = new System.Drawing.Point(180, 8);
                    this.dtTriLieu_TuNgay.Name = "dtTriLieu_TuNgay";
                    this.dtTriLieu_TuNgay.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
                    this.dtTriLieu_TuNgay.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
                    this.dtTriLieu_TuNgay.Properties.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
                    this.dtTriLieu_TuNgay.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                    this.dtTriLieu_TuNgay.Properties.MaskSettings.Set("mask", "dd/MM/yyyy HH:mm");
                    this.dtTriLieu_TuNgay.Size = new System.Drawing.Size(98, 20);
                    this.dtTriLieu_TuNgay.TabIndex = 10043;
                    // 
                    // txtTriLieu_Dot
                    // 
                    this.txtTriLieu_Dot.Location = new System.Drawing.Point(68, 8);
                    this.txtTriLieu_Dot.Name = "txtTriLieu_Dot";
                    this.txtTriLieu_Dot.Size = new System.Drawing.Size(50, 20);
                    this.txtTriLieu_Dot.TabIndex = 10042;
                    // 
                    // labelControl15
                    // 
                    this.labelControl15.Location = new System.Drawing.Point(12, 11);
                    this.labelControl15.Name = "labelControl15";
                    this.labelControl15.Size = new System.Drawing.Size(50, 13);
                    this.labelControl15.TabIndex = 10041;
                    this.labelControl15.Text = "Đợt trị liệu";
                    // 
                    // btnSaveTheLieuTrinh
                    // 
                    this.btnSaveTheLieuTrinh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
                    this.btnSaveTheLieuTrinh.Location = new System.Drawing.Point(524, 461);
                    this.btnSaveTheLieuTrinh.Name = "btnSaveTheLieuTrinh";
                    this.btnSaveTheLieuTrinh.Size = new System.Drawing.Size(105, 23);
                    this.btnSaveTheLieuTrinh.TabIndex = 10039;
                    this.btnSaveTheLieuTrinh.TabStop = false;
                    this.btnSaveTheLieuTrinh.Text = "Lưu đơn trị liệu";
                    this.btnSaveTheLieuTrinh.Click += new System.EventHandler(this.btnSaveTheLieuTrinh_Click);
                    // 
                    // btnEditTheLieuTrinh
                    // 
                    this.btnEditTheLieuTrinh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
                    this.btnEditTheLieuTrinh.Location = new System.Drawing.Point(413, 461);
                    this.btnEditTheLieuTrinh.Name = "btnEditTheLieuTrinh";
                    this.btnEditTheLieuTrinh.Size = new System.Drawing.Size(105, 23);
                    this.btnEditTheLieuTrinh.TabIndex = 10039;
                    this.btnEditTheLieuTrinh.TabStop = false;
                    this.btnEditTheLieuTrinh.Text = "Sửa đơn trị liệu";
                    this.btnEditTheLieuTrinh.Click += new System.EventHandler(this.btnEditTheLieuTrinh_Click);
                    // 
                    // btnPrintTheLieuTrinh
                    // 
                    this.btnPrintTheLieuTrinh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
                    this.btnPrintTheLieuTrinh.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnPrintTheLieuTrinh.ImageOptions.Image")));
                    this.btnPrintTheLieuTrinh.Location = new System.Drawing.Point(3, 461);
                    this.btnPrintTheLieuTrinh.Name = "btnPrintTheLieuTrinh";
                    this.btnPrintTheLieuTrinh.Size = new System.Drawing.Size(105, 23);
                    this.btnPrintTheLieuTrinh.TabIndex = 10039;
                    this.btnPrintTheLieuTrinh.TabStop = false;
                    this.btnPrintTheLieuTrinh.Text = "In đơn trị liệu";
        }
    }
}
