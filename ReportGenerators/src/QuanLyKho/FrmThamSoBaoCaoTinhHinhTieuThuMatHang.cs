/*
 * Builds a per-warehouse stock movement report for the chosen period, giving opening quantity and
 * value, receipts, issues, and closing quantity and value. On Load the form binds a searchable
 * product list, and the Delete key clears the choice. PrepareDataForReport treats a Guid selection
 * as one product and any other value as all products, and crosses them with every warehouse. The
 * results go into an untyped DataSet bound to the report template held in _Report, which
 * PrintReport opens in a viewer only when it is set.
 */
using System;
using System.Windows.Forms;
using Lists;
using System.Data.SqlClient;
using System.Data;
using GeneralLibs;

namespace ReportGenerators.QuanLyKho
{
    public class FrmThamSoBaoCaoTinhHinhTieuThuMatHang : BasicForms.FrmThamSoBaoCao
    {
        private CustomControls.MultiSearchDropDown cmbVatTuHangHoa;
        private System.Windows.Forms.Label label5;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public FrmThamSoBaoCaoTinhHinhTieuThuMatHang()
        {

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Wired to the form's Load event; the design-mode check stops the designer from querying
        /// the product list. The drop-down shows code, name and retail price columns while storing
        /// the product ID as its value, which is what PrepareDataForReport tests for a Guid.
        /// </summary>
        private void FrmThamSoBaoCaoTonKhoTheoHang_Load(object sender, EventArgs e)
        {
            if (DesignMode) return;

            this.cmbKyBaoCao.SelectedIndex = 19; // Tháng này

            DataView dvVatTuHangHoa = DanhMucVatTuHangHoa.GetAll().DataView;
            this.cmbVatTuHangHoa.DataSource = dvVatTuHangHoa;
            this.cmbVatTuHangHoa.DisplayColumn = "Ten";
            this.cmbVatTuHangHoa.ValueColumn = "ID";
            this.cmbVatTuHangHoa.AddVisibleColumn("Ma", "Mã");
            this.cmbVatTuHangHoa.AddVisibleColumn("Ten", "Tên");
            this.cmbVatTuHangHoa.AddVisibleColumn("GiaBia", "Giá bán lẻ");
            this.cmbVatTuHangHoa.Buttons[1].Visible = false;
        }

        private void cmbVatTuHangHoa_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // A null value is read by PrepareDataForReport as no filter, so after Delete the
            // report covers every product.
            if (e.KeyCode == Keys.Delete) this.cmbVatTuHangHoa.EditValue = null;
        }

        #region Functions

        protected override void PrepareDataForReport()
        {
            VatTuHangHoa vatTuHH = null;
            // Only a Guid edit value selects one product; null or any other value leaves vatTuHH
            // null, which means all products.
            if (this.cmbVatTuHangHoa.EditValue is Guid)
            {
                vatTuHH = DanhMucVatTuHangHoa.Instance.GetByID((Guid)this.cmbVatTuHangHoa.EditValue);
            }

            // Tạo các đối tượng kết nối cơ sở dữ liệu
            SqlConnection sqlConnect = new SqlConnection(LocalSettings.ConnectString);
            DataSet dsReport = new DataSet();

            try
            {
                // Mở kết nối cơ sở dữ liệu
                sqlConnect.Open();
                SqlCommand sqlCommand = sqlConnect.CreateCommand();
                sqlCommand.CommandTimeout = Config.TimeOut;
                SqlDataAdapter sqlDataAdapter = null;

                // Lấy về dòng thông tin về doanh nghiệp
                sqlCommand.CommandText = "Select_ThongTinDoanhNghiep";
                sqlCommand.Parameters.Clear();
                sqlDataAdapter = new SqlDataAdapter(sqlCommand);
                sqlDataAdapter.Fill(dsReport, "ThongTinDoanhNghiep");

                // Holds one row with the period's name, for the report header; the item rows go
                // into tbChiTiet below.
                DataTable tbKyBaoCao = new DataTable("ChiTietTinhHinhTieuThuMatHang");
                tbKyBaoCao.Columns.Add("KyBaoCao", typeof(string));
                tbKyBaoCao.Rows.Add(tbKyBaoCao.NewRow());
                tbKyBaoCao.Rows[0]["KyBaoCao"] = this._KyBaoCao.Ten;

                dsReport.Tables.Add(tbKyBaoCao);

                // These column names and decimal types are what the report receives; each of the
                // four figures comes as a quantity and value pair.
                DataTable tbChiTiet = new DataTable("KhoanMucTinhHinhTieuThuMatHang");

                tbChiTiet.Columns.Add("TenKho", typeof(string));
                tbChiTiet.Columns.Add("MaVatTuHangHoa", typeof(string));
                tbChiTiet.Columns.Add("TenVatTuHangHoa", typeof(string));
                tbChiTiet.Columns.Add("DonViTinh", typeof(string));
                tbChiTiet.Columns.Add("SoLuongDauKy", typeof(decimal));
                tbChiTiet.Columns.Add("GiaTriDauKy", typeof(decimal));
                tbChiTiet.Columns.Add("SoLuongNhap", typeof(decimal));
                tbChiTiet.Columns.Add("GiaTriNhap", typeof(decimal));
                tbChiTiet.Columns.Add("SoLuongXuat", typeof(decimal));
                tbChiTiet.Columns.Add("GiaTriXuat", typeof(decimal));
                tbChiTiet.Columns.Add("SoLuongCuoiKy", typeof(decimal));
                tbChiTiet.Columns.Add("GiaTriCuoiKy", typeof(decimal));

                dsReport.Tables.Add(tbChiTiet);

                // Produces one row for every product and warehouse pair, including pairs with no
                // stock or movement. With no filter, 10 products and 3 warehouses give 30 rows;
                // with one product selected they give 3. Each row costs four database calls
                // through the shared command.
                foreach (VatTuHangHoa vatTu in DanhMucVatTuHangHoa.Instance)
                {
                    if (vatTuHH == null || vatTu.ID == vatTuHH.ID)
                    {
                        foreach (Kho kho in DanhMucKho.Instance)
                        {
                            DataRow rowChiTiet = tbChiTiet.NewRow();
                            rowChiTiet["TenKho"] = kho.Ten;
                            rowChiTiet["MaVatTuHangHoa"] = vatTu.Ma;
                            rowChiTiet["TenVatTuHangHoa"] = vatTu.Ten;
                            rowChiTiet["DonViTinh"] = vatTu.DonViTinh;

                            // Lấy số lượng đầu kỳ
                            TonKho tonKhoDauKy = TonKho.CalculateTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVaoTheoKho
                                (sqlCommand, this._KyBaoCao.ThoiDiemDau, kho.ID, vatTu.ID);
                            // Opening and closing figures come from the same balance calculation,
                            // evaluated at the period's start and at its end. Receipts and issues
                            // are taken over the range between those two points.
                            rowChiTiet["SoLuongDauKy"] = tonKhoDauKy.SoLuong;
                            rowChiTiet["GiaTriDauKy"] = tonKhoDauKy.ThanhTien;

                            // Lấy số lượng nhập phát sinh
                            TonKho tonKhoNhapPhatSinh = TonKho.CalculatePhatSinhNhap(sqlCommand, this._KyBaoCao.ThoiDiemDau
                                , this._KyBaoCao.ThoiDiemCuoi, kho.ID, vatTu.ID);
                            rowChiTiet["SoLuongNhap"] = tonKhoNhapPhatSinh.SoLuong;
                            rowChiTiet["GiaTriNhap"] = tonKhoNhapPhatSinh.ThanhTien;

                            // Lấy số lượng xuất phát sinh
                            TonKho tonKhoXuatPhatSinh = TonKho.CalculatePhatSinhXuat(sqlCommand, this._KyBaoCao.ThoiDiemDau
                                , this._KyBaoCao.ThoiDiemCuoi, kho.ID, vatTu.ID);
                            rowChiTiet["SoLuongXuat"] = tonKhoXuatPhatSinh.SoLuong;
                            rowChiTiet["GiaTriXuat"] = tonKhoXuatPhatSinh.ThanhTien;

                            // Lấy số lượng cuối kỳ
                            TonKho tonKhoCuoiKy = TonKho.CalculateTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVaoTheoKho(
                                sqlCommand, this._KyBaoCao.ThoiDiemCuoi, kho.ID, vatTu.ID);
                            rowChiTiet["SoLuongCuoiKy"] = tonKhoCuoiKy.SoLuong;
                            rowChiTiet["GiaTriCuoiKy"] = tonKhoCuoiKy.ThanhTien;

                            tbChiTiet.Rows.Add(rowChiTiet);
                        }
                    }
                }

                // Reached only when every query succeeded; on an exception the catch shows and
                // logs it, and _Report keeps whatever it held before.
                this._Report = new ReportTemplates.QuanLyKho.TinhHinhTieuThuMatHang.RptTinhHinhTieuThuMatHang();
                this._Report.SetDataSource(dsReport);
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                // Closes the connection whether loading succeeded or failed.
                sqlConnect.Close();
            }
        }

        /// <summary>
        /// Shows the viewer non-modally, and only when a report was built.
        /// </summary>
        protected override void PrintReport()
        {
            if (this._Report != null)
            {
                ReportTemplates.FrmPrintReport frmPrintReport = new
                    ReportTemplates.FrmPrintReport(this._Report, "Tình hình tiêu thụ mặt hàng");
                frmPrintReport.Show();
            }
        }

        #endregion

        private void btnPreview_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on an explicit dispose; the base form then
            // releases its own resources.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            this.cmbVatTuHangHoa = new CustomControls.MultiSearchDropDown();
            this.label5 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.cmbKyBaoCao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayBatDau.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayBatDau.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayKetThuc.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayKetThuc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(5, 31);
            this.label2.Text = "Đến ngày";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(5, 5);
            this.label1.Text = "Từ ngày";
            // 
            // btnPreview
            // 
            this.btnPreview.Location = new System.Drawing.Point(12, 131);
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(251, 131);
            // 
            // cmbKyBaoCao
            // 
            this.cmbKyBaoCao.EditValue = "Tùy chọn";
            this.cmbKyBaoCao.Size = new System.Drawing.Size(190, 20);
            // 
            // dtNgayBatDau
            // 
            this.dtNgayBatDau.EditValue = null;
            // 
            // dtNgayBatDau.Properties.VistaTimeProperties
            // 
            this.dtNgayBatDau.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtNgayBatDau.Size = new System.Drawing.Size(190, 20);
            // 
            // dtNgayKetThuc
            // 
            this.dtNgayKetThuc.EditValue = null;
            // 
            // dtNgayKetThuc.Properties.VistaTimeProperties
            // 
            this.dtNgayKetThuc.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtNgayKetThuc.Size = new System.Drawing.Size(190, 20);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cmbVatTuHangHoa);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Size = new System.Drawing.Size(302, 113);
            this.panel1.Controls.SetChildIndex(this.cmbKyBaoCao, 0);
            this.panel1.Controls.SetChildIndex(this.label2, 0);
            this.panel1.Controls.SetChildIndex(this.dtNgayBatDau, 0);
            this.panel1.Controls.SetChildIndex(this.label1, 0);
            this.panel1.Controls.SetChildIndex(this.dtNgayKetThuc, 0);
            this.panel1.Controls.SetChildIndex(this.label4, 0);
            this.panel1.Controls.SetChildIndex(this.label5, 0);
            this.panel1.Controls.SetChildIndex(this.cmbVatTuHangHoa, 0);
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(95, 131);
            // 
            // cmbVatTuHangHoa
            // 
            this.cmbVatTuHangHoa.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbVatTuHangHoa.DataSource = null;
            this.cmbVatTuHangHoa.DisplayColumn = null;
            this.cmbVatTuHangHoa.EditValue = null;
            this.cmbVatTuHangHoa.Location = new System.Drawing.Point(107, 83);
            this.cmbVatTuHangHoa.Name = "cmbVatTuHangHoa";
            this.cmbVatTuHangHoa.SearchWithNumber = true;
            this.cmbVatTuHangHoa.ShowAddButton = false;
            this.cmbVatTuHangHoa.Size = new System.Drawing.Size(190, 20);
            this.cmbVatTuHangHoa.SortColumn = "";
            this.cmbVatTuHangHoa.TabIndex = 12;
            this.cmbVatTuHangHoa.ValueColumn = null;
            this.cmbVatTuHangHoa.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cmbVatTuHangHoa_KeyUp);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Crimson;
            this.label5.Location = new System.Drawing.Point(5, 83);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(85, 13);
            this.label5.TabIndex = 13;
            this.label5.Text = "Vật tư hàng hóa";
            // 
            // FrmThamSoBaoCaoTinhHinhTieuThuMatHang
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(326, 166);
            this.Name = "FrmThamSoBaoCaoTinhHinhTieuThuMatHang";
            this.Text = "Tham số báo cáo tình hình tiêu thụ mặt hàng";
            this.Load += new System.EventHandler(this.FrmThamSoBaoCaoTonKhoTheoHang_Load);
            ((System.ComponentModel.ISupportInitialize)(this.cmbKyBaoCao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayBatDau.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayBatDau.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayKetThuc.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayKetThuc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
