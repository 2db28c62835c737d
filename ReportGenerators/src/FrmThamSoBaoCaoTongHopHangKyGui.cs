/*
 * Collects the parameters for a summary report on the items in the group coded 'KYGUI' and builds
 * that report as a Crystal Reports document. On load, cmbDoiTuongNghiepVu is filled from
 * DanhMucDoiTuongNghiepVu and cmbVatTuHangHoa from the items of that group. PrepareDataForReport
 * requires a DoiTuongNghiepVu and fills a typed dataset with company info, one header row and one
 * detail row per item. It then binds the dataset to a new report kept in _Report. Each detail row
 * values imports, sales, returns and closing stock at the item's GiaBia, all computed through the
 * same open SqlCommand. PrintReport opens a viewer on whatever _Report holds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using BasicForms;
using CrystalDecisions.CrystalReports.Engine;
using Lists;
using GeneralLibs;
using QuanLyKho;
using ReportTemplates;
using DevExpress.XtraEditors;

namespace ReportGenerators
{
    /// <summary>
    /// The period selector (cmbKyBaoCao, dtNgayBatDau, dtNgayKetThuc), panel1 and the Preview,
    /// Print and Close buttons come from FrmThamSoBaoCao. InitializeComponent only repositions
    /// those and adds the five controls declared below.
    /// </summary>
    public class FrmThamSoBaoCaoTongHopHangKyGui : FrmThamSoBaoCao
    {
        #region Biến - Hằng - Khởi tạo
        private IContainer components = null;
        private CustomControls.MultiSearchDropDown cmbDoiTuongNghiepVu;
        private Label label5;
        private CustomControls.MultiSearchDropDown cmbVatTuHangHoa;
        private Label label3;
        /// <summary>
        /// Starts checked (EditValue true), so by default items with no imports, sales or returns
        /// in the period are left out of the report.
        /// </summary>
        private CheckEdit chkChiHienThiHangTon;

        public FrmThamSoBaoCaoTongHopHangKyGui()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The BeginInit and SuspendLayout calls at the top pair with the EndInit and ResumeLayout
        /// calls at the end, so inherited and new controls are configured as one batch. Each
        /// SetChildIndex(…, 0) moves a control to the front of panel1's z-order.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmbDoiTuongNghiepVu = new CustomControls.MultiSearchDropDown();
            this.cmbVatTuHangHoa = new CustomControls.MultiSearchDropDown();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.chkChiHienThiHangTon = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbKyBaoCao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayBatDau.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayBatDau.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayKetThuc.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayKetThuc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkChiHienThiHangTon.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnPreview
            // 
            this.btnPreview.Location = new System.Drawing.Point(12, 179);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(264, 179);
            // 
            // cmbKyBaoCao
            // 
            this.cmbKyBaoCao.EditValue = "Tùy chọn";
            this.cmbKyBaoCao.Size = new System.Drawing.Size(203, 20);
            // 
            // dtNgayBatDau
            // 
            this.dtNgayBatDau.EditValue = null;
            this.dtNgayBatDau.Properties.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.dtNgayBatDau.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtNgayBatDau.Properties.EditFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.dtNgayBatDau.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtNgayBatDau.Properties.Mask.EditMask = "dd/MM/yyyy HH:mm";
            this.dtNgayBatDau.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtNgayBatDau.Size = new System.Drawing.Size(203, 20);
            // 
            // dtNgayKetThuc
            // 
            this.dtNgayKetThuc.EditValue = null;
            this.dtNgayKetThuc.Properties.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.dtNgayKetThuc.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtNgayKetThuc.Properties.EditFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.dtNgayKetThuc.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtNgayKetThuc.Properties.Mask.EditMask = "dd/MM/yyyy HH:mm";
            this.dtNgayKetThuc.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtNgayKetThuc.Size = new System.Drawing.Size(203, 20);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.chkChiHienThiHangTon);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.cmbVatTuHangHoa);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.cmbDoiTuongNghiepVu);
            this.panel1.Size = new System.Drawing.Size(315, 161);
            this.panel1.Controls.SetChildIndex(this.cmbKyBaoCao, 0);
            this.panel1.Controls.SetChildIndex(this.label2, 0);
            this.panel1.Controls.SetChildIndex(this.dtNgayBatDau, 0);
            this.panel1.Controls.SetChildIndex(this.label1, 0);
            this.panel1.Controls.SetChildIndex(this.dtNgayKetThuc, 0);
            this.panel1.Controls.SetChildIndex(this.label4, 0);
            this.panel1.Controls.SetChildIndex(this.cmbDoiTuongNghiepVu, 0);
            this.panel1.Controls.SetChildIndex(this.label3, 0);
            this.panel1.Controls.SetChildIndex(this.cmbVatTuHangHoa, 0);
            this.panel1.Controls.SetChildIndex(this.label5, 0);
            this.panel1.Controls.SetChildIndex(this.chkChiHienThiHangTon, 0);
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(95, 179);
            // 
            // cmbDoiTuongNghiepVu
            // 
            this.cmbDoiTuongNghiepVu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.cmbDoiTuongNghiepVu.DataSource = null;
            this.cmbDoiTuongNghiepVu.DisplayColumn = null;
            this.cmbDoiTuongNghiepVu.EditValue = null;
            this.cmbDoiTuongNghiepVu.Location = new System.Drawing.Point(107, 83);
            this.cmbDoiTuongNghiepVu.Name = "cmbDoiTuongNghiepVu";
            this.cmbDoiTuongNghiepVu.SearchWithNumber = true;
            this.cmbDoiTuongNghiepVu.ShowAddButton = false;
            this.cmbDoiTuongNghiepVu.Size = new System.Drawing.Size(203, 20);
            this.cmbDoiTuongNghiepVu.SortColumn = "";
            this.cmbDoiTuongNghiepVu.TabIndex = 11;
            this.cmbDoiTuongNghiepVu.ValueColumn = null;
            this.cmbDoiTuongNghiepVu.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cmbDoiTuongNghiepVu_KeyUp);
            // 
            // cmbVatTuHangHoa
            // 
            this.cmbVatTuHangHoa.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.cmbVatTuHangHoa.DataSource = null;
            this.cmbVatTuHangHoa.DisplayColumn = null;
            this.cmbVatTuHangHoa.EditValue = null;
            this.cmbVatTuHangHoa.Location = new System.Drawing.Point(107, 108);
            this.cmbVatTuHangHoa.Name = "cmbVatTuHangHoa";
            this.cmbVatTuHangHoa.SearchWithNumber = true;
            this.cmbVatTuHangHoa.ShowAddButton = false;
            this.cmbVatTuHangHoa.Size = new System.Drawing.Size(203, 20);
            this.cmbVatTuHangHoa.SortColumn = "";
            this.cmbVatTuHangHoa.TabIndex = 14;
            this.cmbVatTuHangHoa.ValueColumn = null;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(5, 108);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 13);
            this.label3.TabIndex = 15;
            this.label3.Text = "Hàng hóa";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(5, 83);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(72, 13);
            this.label5.TabIndex = 16;
            this.label5.Text = "Nhà cung cấp";
            // 
            // chkChiHienThiHangTon
            // 
            this.chkChiHienThiHangTon.EditValue = true;
            this.chkChiHienThiHangTon.Location = new System.Drawing.Point(105, 134);
            this.chkChiHienThiHangTon.Name = "chkChiHienThiHangTon";
            this.chkChiHienThiHangTon.Properties.Caption = "Chỉ hiện hàng có số lượng";
            this.chkChiHienThiHangTon.Size = new System.Drawing.Size(176, 18);
            this.chkChiHienThiHangTon.TabIndex = 2022;
            // 
            // FrmThamSoBaoCaoTongHopHangKyGui
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(339, 214);
            this.Name = "FrmThamSoBaoCaoTongHopHangKyGui";
            this.Load += new System.EventHandler(this.FrmThamSoBaoCaoTongHopHangKyGui_Load);
            ((System.ComponentModel.ISupportInitialize)(this.cmbKyBaoCao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayBatDau.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayBatDau.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayKetThuc.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayKetThuc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkChiHienThiHangTon.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region Nạp dữ liệu

        private void FrmThamSoBaoCaoTongHopHangKyGui_Load(object sender, EventArgs e)
        {
            // Skips all database access when the form is opened in the designer.
            if (DesignMode)
                return;

            //Nạp nhà cung cấp
            DataView dvNhaCungCap = DanhMucDoiTuongNghiepVu.GetAll().DataView;
            // Rows display Ten, and the ID column is the value, so EditValue becomes that ID;
            // PrepareDataForReport later casts it to Guid.
            cmbDoiTuongNghiepVu.DataSource = dvNhaCungCap;
            cmbDoiTuongNghiepVu.DisplayColumn = "Ten";
            cmbDoiTuongNghiepVu.ValueColumn = "ID";
            cmbDoiTuongNghiepVu.AddVisibleColumn("Ma", "Mã");
            cmbDoiTuongNghiepVu.AddVisibleColumn("Ten", "Tên");
            cmbDoiTuongNghiepVu.Buttons[1].Visible = false;

            //Nạp vật tư phụ tùng
            SqlConnection sqlConnection = new SqlConnection(LocalSettings.ConnectString);
            sqlConnection.Open();
            // The group lookup uses a raw query on its own connection, which is closed as soon as
            // the reader is done.
            SqlCommand sqlCommand = new SqlCommand("SELECT ID FROM NhomVatTuHangHoa WHERE Ma='KYGUI'", sqlConnection);
            SqlDataReader sqlReader = sqlCommand.ExecuteReader();
            string id = "";
            string filterNhomVatTuHangHoa = "";

            // If several rows carry Ma 'KYGUI', only the last ID read is kept; if none match,
            // filterNhomVatTuHangHoa stays empty and is still passed to Filter.
            while (sqlReader.Read())
            {
                id = sqlReader[0].ToString();
                filterNhomVatTuHangHoa = "NhomVatTuHangHoaID = '" + id + "'";
            }
            sqlReader.Close();
            sqlConnection.Close();
            // PrepareDataForReport rebuilds the same filter string, so the dropdown and the report
            // loop draw on the same item set.
            DataView dvMatHang = DanhMucVatTuHangHoa.Filter(filterNhomVatTuHangHoa).DataView;
            cmbVatTuHangHoa.DataSource = dvMatHang;
            cmbVatTuHangHoa.DisplayColumn = "Ten";
            cmbVatTuHangHoa.ValueColumn = "ID";
            cmbVatTuHangHoa.AddVisibleColumn("Ma", "Mã");
            cmbVatTuHangHoa.AddVisibleColumn("Ten", "Tên");
            // GiaBia is shown because every value column in the report is a quantity multiplied by
            // this price.
            cmbVatTuHangHoa.AddVisibleColumn("GiaBia", "Giá bán lẻ");
            cmbVatTuHangHoa.Buttons[1].Visible = false;
        }

        /// <summary>
        /// Only the DoiTuongNghiepVu box handles Delete; cmbVatTuHangHoa has no KeyUp handler.
        /// </summary>
        private void cmbDoiTuongNghiepVu_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
                cmbDoiTuongNghiepVu.EditValue = Guid.Empty;
        }
        #endregion

        
        //Hàm dùng để steting các điều kiện trong report
        protected override void PrepareDataForReport()
        {
            #region Kiểm tra thông tin hợp lệ

            DoiTuongNghiepVu doiTuongNghiepVu = null;
            // A DoiTuongNghiepVu is required: with neither a Guid EditValue nor any text, the
            // method shows a message, focuses the box and returns without touching _Report or the
            // progress bar.
            if (cmbDoiTuongNghiepVu.EditValue is Guid || cmbDoiTuongNghiepVu.Text != "")
            {
                doiTuongNghiepVu = DanhMucDoiTuongNghiepVu.Instance.GetByID((Guid)cmbDoiTuongNghiepVu.EditValue);
            }
            else
            {
                MessageBox.Show("Phải chọn đối tượng nghiệp vụ");
                cmbDoiTuongNghiepVu.Focus();
                return;
            }

            VatTuHangHoa vatTuHangHoa = null;
            // The item is optional; when none is chosen, vatTuHangHoa stays null and the report
            // covers every item in the group.
            if (cmbVatTuHangHoa.EditValue is Guid || cmbVatTuHangHoa.Text != "")
            {
                vatTuHangHoa = DanhMucVatTuHangHoa.Instance.GetByID((Guid)cmbVatTuHangHoa.EditValue);
            }
            #endregion

            SqlConnection sqlConnection = new SqlConnection(LocalSettings.ConnectString);
            ReportTemplates.QuanLyKho.BaoCaoTongHopHangKyGui.DsBaoCaoTongHopHangKyGui ds =
                new ReportTemplates.QuanLyKho.BaoCaoTongHopHangKyGui.DsBaoCaoTongHopHangKyGui();
            // _Report is assigned only near the end of this try, so a failure before that point
            // leaves it as it was. Exceptions are shown and logged in the catch, not rethrown.
            try
            {
                sqlConnection.Open();
                SqlCommand sqlCmd = sqlConnection.CreateCommand();
                sqlCmd.CommandTimeout = Config.TimeOut;
                SqlDataAdapter da = null;
                //
                // Thông tin doanh nghiệp
                //
                sqlCmd.CommandText = "Select_ThongTinDoanhNghiep2";
                sqlCmd.Parameters.Clear();
                da = new SqlDataAdapter(sqlCmd);
                da.Fill(ds.ThongTinDoanhNghiep);
                //
                DataTable dt = ds.ChiTietBaoCaoTongHopHangKyGui;
                // The header table gets exactly one row, holding the period name and the selected
                // DoiTuongNghiepVu's Ten.
                dt.Rows.Add(dt.NewRow());
                dt.Rows[0]["KyBaoCao"] = _KyBaoCao.Ten;
                dt.Rows[0]["TenNhaCungCap"] = doiTuongNghiepVu.Ten;
                ThoiDiemKhoaSo thoiDiemKhoaSoGanNhat = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoGanNhat(_KyBaoCao.ThoiDiemDau);
                // The closing point found is only tested for null; if there is none before
                // ThoiDiemDau, the CustomException goes to the catch below and no report is built.
                if (thoiDiemKhoaSoGanNhat == null) throw new CustomException("Không có thời điểm khóa sổ trước " + _KyBaoCao.ThoiDiemDau.ToString());

                // Xem đã có nhóm hàng hóa hay chưa
                sqlCmd = new SqlCommand("SELECT ID FROM NhomVatTuHangHoa WHERE Ma='KYGUI'", sqlConnection);
                SqlDataReader sqlReader = sqlCmd.ExecuteReader();
                string id = "";
                string filterNhomVatTuHangHoa = "";

                while (sqlReader.Read())
                {
                    id = sqlReader[0].ToString();
                    filterNhomVatTuHangHoa = "NhomVatTuHangHoaID = '" + id + "'";
                }
                // The reader must be closed here, because every TonKho call below runs on this
                // connection, and a SqlConnection allows only one open reader unless MARS is
                // enabled.
                sqlReader.Close();
                
                // An empty id means no group coded 'KYGUI' exists; in that case a message is shown
                // instead of a report.
                if (id != "")
                {
                    FrmProgressBar.StartShowProgress();
                    DataTable dtChiTiet = ds.KhoanMucBaoCaoTongHopHangKyGui;
                    #region Lặp từng mặt hàng được chọn và tính toán các thông tin cần thiết
                    if (vatTuHangHoa == null)
                    {
                        int i = 0;
                        // i counts every item processed for the progress text, whether or not its
                        // row is added.
                        foreach (VatTuHangHoa mathang in DanhMucVatTuHangHoa.Filter(filterNhomVatTuHangHoa))
                        {
                            i++;
                            DataRow drChiTiet = dtChiTiet.NewRow();
                            drChiTiet["MaVatTuHangHoa"] = mathang.Ma;
                            drChiTiet["TenVatTuHangHoa"] = mathang.Ten;
                            drChiTiet["DonViTinh"] = mathang.DonViTinh;
                            drChiTiet["GiaBia"] = mathang.GiaBia;

                            //Tính số lượng nhập giữa hai thời điểm
                            TonKho tonKhoDuocTinhPhatSinhNhap =
                                TonKho.CalculatePhatSinhNhapTheoNhaCungCap(sqlCmd,
                                _KyBaoCao.ThoiDiemDau,
                                _KyBaoCao.ThoiDiemCuoi, doiTuongNghiepVu.ID, mathang.ID);

                            //Nhap trong ky
                            drChiTiet["SoLuongNhap"] = tonKhoDuocTinhPhatSinhNhap.SoLuong;
                            // Example: 5 units imported at GiaBia 20000 give GiaTriNhap 100000.
                            // GiaTriXuat, GiaTriXuatTra and GiaTriCuoiKy are computed the same way
                            // from their quantities.
                            drChiTiet["GiaTriNhap"] = tonKhoDuocTinhPhatSinhNhap.SoLuong * mathang.GiaBia;
                           
                            //Số lượng xuất trong kỳ
                            decimal slXuatBan =
                                TonKho.CalculatePhatSinhXuatBanMatHang(sqlCmd,
                                _KyBaoCao.ThoiDiemDau,
                                _KyBaoCao.ThoiDiemCuoi, mathang.ID).SoLuong;
                            // Unlike imports and returns, sales are computed without the
                            // DoiTuongNghiepVu ID, so they count all of the item's sales in the
                            // period.
                            drChiTiet["SoLuongXuat"] = slXuatBan;
                            drChiTiet["GiaTriXuat"] = slXuatBan * mathang.GiaBia;

                            //Số lượng xuất trả trong kỳ
                            decimal slXuatTra =
                                TonKho.CalculatePhatSinhXuatTraMatHang(sqlCmd,
                                _KyBaoCao.ThoiDiemDau,
                                _KyBaoCao.ThoiDiemCuoi, doiTuongNghiepVu.ID, mathang.ID).SoLuong;
                            // Returns are filtered by both the selected DoiTuongNghiepVu and the
                            // item, matching how imports are computed.
                            drChiTiet["SoLuongXuatTra"] = slXuatTra;
                            drChiTiet["GiaTriXuatTra"] = slXuatTra * mathang.GiaBia;

                            //Số lượng tồn cuối kỳ
                            TonKho soLuongTonCuoiKy =
                                TonKho.CalculateTongTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVao(sqlCmd,
                                _KyBaoCao.ThoiDiemCuoi, mathang.ID);
                            // The closing quantity is the item's stock in all warehouses, computed
                            // from the latest closing point up to the period end, so stock held
                            // before the period start is included. The closing value prices that quantity at GiaBia.
                            drChiTiet["SoLuongCuoiKy"] = soLuongTonCuoiKy.SoLuong;
                            drChiTiet["GiaTriCuoiKy"] = (decimal)drChiTiet["SoLuongCuoiKy"] * mathang.GiaBia;
                            // With the box checked, a row is kept only if imports, sales or
                            // returns are positive; closing stock is not tested, so an item
                            // holding 7 units with no movement is dropped. With the box unchecked,
                            // every item gets a row.
                            if (!chkChiHienThiHangTon.Checked || slXuatBan > 0 || tonKhoDuocTinhPhatSinhNhap.SoLuong > 0 || slXuatTra > 0)
                                dtChiTiet.Rows.Add(drChiTiet);
                            FrmProgressBar.Status = string.Format("Đã xử lý {0}/{1} mặt hàng",
                                i, DanhMucVatTuHangHoa.Instance.Count);
                        }
                    }
                    else
                    {
                        // This single-item branch repeats the loop body without progress updates;
                        // keep the two copies in step when changing either.
                        VatTuHangHoa mathang = vatTuHangHoa;
                        DataRow drChiTiet = dtChiTiet.NewRow();
                        drChiTiet["MaVatTuHangHoa"] = mathang.Ma;
                        drChiTiet["TenVatTuHangHoa"] = mathang.Ten;
                        drChiTiet["DonViTinh"] = mathang.DonViTinh;
                        drChiTiet["GiaBia"] = mathang.GiaBia;

                        //Tính số lượng nhập giữa hai thời điểm
                        TonKho tonKhoDuocTinhPhatSinhNhap =
                            TonKho.CalculatePhatSinhNhapTheoNhaCungCap(sqlCmd,
                            _KyBaoCao.ThoiDiemDau,
                            _KyBaoCao.ThoiDiemCuoi, doiTuongNghiepVu.ID, mathang.ID);

                        //Nhap trong ky
                        drChiTiet["SoLuongNhap"] = tonKhoDuocTinhPhatSinhNhap.SoLuong;
                        drChiTiet["GiaTriNhap"] = tonKhoDuocTinhPhatSinhNhap.SoLuong * mathang.GiaBia;
                        //Số lượng xuất trong kỳ
                        decimal slXuatBan =
                            TonKho.CalculatePhatSinhXuatBanMatHang(sqlCmd,
                            _KyBaoCao.ThoiDiemDau,
                            _KyBaoCao.ThoiDiemCuoi, mathang.ID).SoLuong;
                        drChiTiet["SoLuongXuat"] = slXuatBan;
                        drChiTiet["GiaTriXuat"] = slXuatBan * mathang.GiaBia;

                        //Số lượng xuất trả trong kỳ
                        decimal slXuatTra =
                            TonKho.CalculatePhatSinhXuatTraMatHang(sqlCmd,
                            _KyBaoCao.ThoiDiemDau,
                            _KyBaoCao.ThoiDiemCuoi, doiTuongNghiepVu.ID, mathang.ID).SoLuong;
                        drChiTiet["SoLuongXuatTra"] = slXuatTra;
                        drChiTiet["GiaTriXuatTra"] = slXuatTra * mathang.GiaBia;

                        //Số lượng tồn cuối kỳ
                        TonKho soLuongTonCuoiKy =
                            TonKho.CalculateTongTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVao(sqlCmd,
                            _KyBaoCao.ThoiDiemCuoi, mathang.ID);
                        drChiTiet["SoLuongCuoiKy"] = soLuongTonCuoiKy.SoLuong;
                        drChiTiet["GiaTriCuoiKy"] = (decimal)drChiTiet["SoLuongCuoiKy"] * mathang.GiaBia;
                        // The same filter as in the loop applies, so the selected item may produce
                        // no detail row at all.
                        if (!chkChiHienThiHangTon.Checked || slXuatBan > 0 || tonKhoDuocTinhPhatSinhNhap.SoLuong > 0 || slXuatTra > 0)
                            dtChiTiet.Rows.Add(drChiTiet);

                    }
                    #endregion

                    #region Chuyển CrystalReport
                    // The dataset is fully filled before binding, so the report receives
                    // ThongTinDoanhNghiep, the header row and the detail rows together.
                    _Report = new ReportTemplates.Khac.BaoCaoTongHopHangKyGui.RptBaoCaoTongHopHangKyGui();
                    _Report.SetDataSource(ds);
                    #endregion
                }
                else
                {
                    MessageBox.Show("Không có nhóm hàng hóa ký gửi trong danh mục.");
                }
            }
            catch (System.Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                // Closing the connection in finally releases it whether preparation succeeded or
                // threw.
                sqlConnection.Close();
            }
            // Runs after both the success and the error paths; the early return for a missing
            // DoiTuongNghiepVu never reaches it.
            FrmProgressBar.FinishShowProgress();
        }

        protected override void PrintReport()
        {
            // Nothing is shown until a report exists; within this class, only PrepareDataForReport
            // assigns _Report.
            if (_Report != null)
            {
                FrmPrintReport frmReportViewer = new FrmPrintReport(_Report, "Tổng hợp tồn theo nhà cung cấp");
                frmReportViewer.Show();
            }
        }
    }
}
