/*
 * Builds a per-supplier stock movement report from a chosen period, supplier and optional item.
 * The Load handler fills the supplier and item lookups. PrepareDataForReport first requires a
 * supplier and a closing point before the period start. It then fills one dataset row per item
 * with purchases, sales, returns, other issues and a closing balance, and binds that dataset to a
 * new report stored in the inherited _Report, which PrintReport opens. The period comes from the
 * inherited _KyBaoCao. One SqlCommand carries every query and is passed to every TonKho
 * calculation, so its text and parameters are overwritten from step to step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BasicForms;
using CustomControls;
using GeneralLibs;
using Lists;
using Vouchers;
using DevExpress.XtraPrinting;
using DevExpress.XtraTreeList;
using QuanLyQuy;
using DevExpress.XtraEditors.Controls;
using CrystalDecisions.ReportSource;
using System.Data.SqlClient;
using ReportTemplates.Khac.BaoCaoHangTheoNhaCungCap;

namespace ReportGenerators
{
    /// <summary>
    /// Parameter form built on FrmThamSoBaoCao, which supplies the period combo, the date editors,
    /// the buttons, panel1, _KyBaoCao and _Report; this class adds only the supplier lookup, the
    /// item lookup and the checkbox.
    /// </summary>
    public class FrmThamSoBaoCaoHangTheoNhaCungCap : FrmThamSoBaoCao
    {
        /// <summary>
        /// Nothing in this class assigns this container, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private MultiSearchDropDown cmbDoiTuongNghiepVu;
        private Label label5;
        private MultiSearchDropDown cmbVatTuHangHoa;
        private Label label3;
        private CheckEdit chkChiHienThiHangTon;

        /// <summary>
        /// Disposes the container only on an explicit dispose with a non-null container, then hands
        /// the rest to the base form.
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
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
            this.cmbKyBaoCao.ListeningKeyAfterPopupClosed = false;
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
            new DevExpress.XtraEditors.Controls.EditorButton(),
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
            new DevExpress.XtraEditors.Controls.EditorButton(),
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
            this.cmbDoiTuongNghiepVu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbDoiTuongNghiepVu.DataSource = null;
            this.cmbDoiTuongNghiepVu.DisplayColumn = null;
            this.cmbDoiTuongNghiepVu.EditValue = null;
            this.cmbDoiTuongNghiepVu.Location = new System.Drawing.Point(107, 83);
            this.cmbDoiTuongNghiepVu.Name = "cmbDoiTuongNghiepVu";
            this.cmbDoiTuongNghiepVu.PopupHeight = 293;
            this.cmbDoiTuongNghiepVu.PopupWidth = 328;
            this.cmbDoiTuongNghiepVu.SearchWithNumber = true;
            this.cmbDoiTuongNghiepVu.ShouldSkipChangingEnterToTab = false;
            this.cmbDoiTuongNghiepVu.ShowAddButton = false;
            this.cmbDoiTuongNghiepVu.Size = new System.Drawing.Size(203, 20);
            this.cmbDoiTuongNghiepVu.SortColumn = "";
            this.cmbDoiTuongNghiepVu.TabIndex = 11;
            this.cmbDoiTuongNghiepVu.ValueColumn = null;
            this.cmbDoiTuongNghiepVu.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cmbDoiTuongNghiepVu_KeyUp);
            // 
            // cmbVatTuHangHoa
            // 
            this.cmbVatTuHangHoa.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbVatTuHangHoa.DataSource = null;
            this.cmbVatTuHangHoa.DisplayColumn = null;
            this.cmbVatTuHangHoa.EditValue = null;
            this.cmbVatTuHangHoa.Location = new System.Drawing.Point(107, 108);
            this.cmbVatTuHangHoa.Name = "cmbVatTuHangHoa";
            this.cmbVatTuHangHoa.PopupHeight = 293;
            this.cmbVatTuHangHoa.PopupWidth = 328;
            this.cmbVatTuHangHoa.SearchWithNumber = true;
            this.cmbVatTuHangHoa.ShouldSkipChangingEnterToTab = false;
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
            // FrmThamSoBaoCaoHangTheoNhaCungCap
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(339, 214);
            this.Name = "FrmThamSoBaoCaoHangTheoNhaCungCap";
            this.Load += new System.EventHandler(this.FrmThamSoBaoCaoHangTheoNhaCungCap_Load);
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

        /// <summary>
        /// InitializeComponent also wires the Load and KeyUp handlers, so the lookups are filled
        /// only once the form loads.
        /// </summary>
        public FrmThamSoBaoCaoHangTheoNhaCungCap()
        {
            InitializeComponent();
        }

        /// <summary>
        /// If any step throws, the exception is dropped and the form still opens; lookups
        /// configured before the failure keep their data and later ones stay empty.
        /// </summary>
        private void FrmThamSoBaoCaoHangTheoNhaCungCap_Load(object sender, EventArgs e)
        {
            // Skipped in the designer because it has no database to load the lists from.
            if (this.DesignMode)
                return;

            try
            {
                // The supplier list shows code and name and stores the ID as the edit value, which
                // PrepareDataForReport expects to be a Guid.
                DataView view = DanhMucDoiTuongNghiepVu.GetAll().DataView;
                cmbDoiTuongNghiepVu.DataSource = view;
                cmbDoiTuongNghiepVu.DisplayColumn = "Ten";
                cmbDoiTuongNghiepVu.ValueColumn = "ID";
                cmbDoiTuongNghiepVu.AddVisibleColumn("Ma", "Mã");
                cmbDoiTuongNghiepVu.AddVisibleColumn("Ten", "Tên");
                // The second editor button is hidden on both lookups.
                cmbDoiTuongNghiepVu.Buttons[1].Visible = false;

                // Unlike the supplier list, which comes from a GetAll call, the item list takes
                // the DataView of the shared DanhMucVatTuHangHoa.Instance.
                DataView visitword = DanhMucVatTuHangHoa.Instance.DataView;
                cmbVatTuHangHoa.DataSource = visitword;
                cmbVatTuHangHoa.DisplayColumn = "Ten";
                cmbVatTuHangHoa.ValueColumn = "ID";
                cmbVatTuHangHoa.AddVisibleColumn("Ma", "Mã");
                cmbVatTuHangHoa.AddVisibleColumn("Ten", "Tên");
                // Retail price is shown so the user can see the price that will be used to value
                // sales.
                cmbVatTuHangHoa.AddVisibleColumn("GiaBia", "Giá bán lẻ");
                cmbVatTuHangHoa.Buttons[1].Visible = false;
            }
            catch { }
        }

        /// <summary>
        /// Only the Delete key is handled; any other key leaves the current selection as it is.
        /// </summary>
        private void cmbDoiTuongNghiepVu_KeyUp(object sender, KeyEventArgs e)
        {
            // Delete clears the supplier, so the supplier check will ask again before running.
            if (e.KeyCode == Keys.Delete) cmbDoiTuongNghiepVu.EditValue = null;
        }

        /// <summary>
        /// Order matters: the supplier check runs first, then company data, the header row and the
        /// lock check, and only then the item rows; a failure at any step after the connection
        /// opens skips the remaining steps.
        /// </summary>
        protected override void PrepareDataForReport()
        {
            DoiTuongNghiepVu nhaCungCap = null;
            // A supplier is required. An empty Guid or a non-Guid value stops the report before
            // any database work.
            if ((cmbDoiTuongNghiepVu.EditValue is Guid) && ((Guid)cmbDoiTuongNghiepVu.EditValue != Guid.Empty))
            {
                nhaCungCap = DanhMucDoiTuongNghiepVu.Instance.GetByID((Guid)cmbDoiTuongNghiepVu.EditValue);
            }
            else
            {
                MessageBox.Show("Phải chọn đối tượng nghiệp vụ");
                cmbDoiTuongNghiepVu.Focus();
                return;
            }          

            // The item is optional: when nothing is picked the edit value is not a Guid, vattu
            // stays null and the all-items branch runs.
            VatTuHangHoa vattu = null;
            if (cmbVatTuHangHoa.EditValue is Guid)
            {
                vattu = DanhMucVatTuHangHoa.Instance.GetByID((System.Guid)cmbVatTuHangHoa.EditValue);
            }

            // The progress window opens only after both checks pass, so the early return above
            // never leaves it showing.
            FrmProgressBar.StartShowProgress();
            // A fresh connection is made on each run and closed in the finally block below.
            SqlConnection connection = new SqlConnection(LocalSettings.ConnectString);
            DsBaoCaoHangTheoNhaCungCap ds = new DsBaoCaoHangTheoNhaCungCap();
            // Any failure while loading is shown and logged. In that case _Report is not replaced
            // by this run.
            try
            {
                connection.Open();
                SqlCommand command = connection.CreateCommand();
                // The shared command takes the configured timeout so that long per-item
                // calculations are not cut off.
                command.CommandTimeout = Config.TimeOut;
                SqlDataAdapter adapter = null;

                // The text is just a procedure name, which SQL Server runs as a procedure call
                // because it is the only statement in the batch.
                command.CommandText = "Select_ThongTinDoanhNghiep2";
                command.Parameters.Clear();
                adapter = new SqlDataAdapter(command);
                adapter.Fill(ds.ThongTinDoanhNghiep);

                DataTable chiTietKhoXNT = ds.ChiTietBaoCaoTongHopHangKyGui;
                // This single header row carries the period name and supplier name for the report
                // heading.
                chiTietKhoXNT.Rows.Add(chiTietKhoXNT.NewRow());
                // Row 0 exists only because of the Add just above; the two fields fill the header
                // from the period and supplier objects.
                chiTietKhoXNT.Rows[0]["KyBaoCao"] = _KyBaoCao.Ten;
                chiTietKhoXNT.Rows[0]["TenNhaCungCap"] = nhaCungCap.Ten;

                // A closing (lock) point before the period start is required. Without one, the
                // thrown exception is caught below and the report is not built.
                ThoiDiemKhoaSo lastLock = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoGanNhat(_KyBaoCao.ThoiDiemDau);
                // The message appends ThoiDiemDau using its default string form.
                if (lastLock == null) throw new CustomException("Không có thời điểm khóa sổ trước " + _KyBaoCao.ThoiDiemDau);

                DataTable khoanMucKhoXNT = ds.KhoanMucBaoCaoTongHopHangKyGui;
                // With no item chosen, every item bought from the supplier gets a row. Otherwise
                // only the chosen item is reported.
                if (vattu == null)
                {
                    // Items are taken from documents linked to a posted purchase invoice or
                    // purchase return of this supplier inside the period. DISTINCT keeps one row
                    // per item even when it appears in several documents.
                    command.CommandText = "SELECT DISTINCT C.VatTuHangHoa1ID VatTuHangHoaID, D.Ma MaVatTuHangHoa, D.Ten TenVatTuHangHoa, D.DonViTinh, D.GiaBia \r\n" +
                                            "FROM ChungTu A INNER JOIN ChungTu B ON A.ChungTuID = B.ChungTuGocID  \r\n" +
                                            "               INNER JOIN KhoanMucChungTu C ON B.ChungTuID = C.ChungTuID \r\n" +
                                            "               INNER JOIN VatTuHangHoa D ON C.VatTuHangHoa1ID = D.ID \r\n" +
                                            "WHERE C.VatTuHangHoa1ID IS NOT NULL \r\n" +
                                            "   AND A.LoaiChungTuID IN (SELECT ID FROM LoaiChungTu WHERE Ma IN ('HoaDonMuaHang', 'HangMuaTraLai'))\r\n" +
                                            "   AND A.GhiSo = 1 ";
                    // The command object is shared with the calculations below, so its parameters
                    // are reset before this query is built.
                    command.Parameters.Clear();
                    {
                        command.CommandText += " AND A.DoiTuongNghiepVu1ID = @DoiTuongNghiepVuID ";
                        command.Parameters.AddWithValue("DoiTuongNghiepVuID", nhaCungCap.ID);
                    }
                    // Both bounds are inclusive, so documents dated exactly at the period start or
                    // end are counted.
                    command.CommandText += " AND @ThoiDiemDau <= A.Ngay AND A.Ngay <= @ThoiDiemCuoi";
                    command.Parameters.AddWithValue("ThoiDiemDau", _KyBaoCao.ThoiDiemDau);
                    command.Parameters.AddWithValue("ThoiDiemCuoi", _KyBaoCao.ThoiDiemCuoi);
                    // A new adapter is built over the same command, so it runs the query text and
                    // parameters as they stand at this point.
                    adapter = new SqlDataAdapter(command);
                    DataTable dsach = new DataTable();
                    adapter.Fill(dsach);

                    
                    for (int i = 0; i < dsach.Rows.Count; i++)
                    {
                        DataRow row = khoanMucKhoXNT.NewRow();
                        // The cast never meets DBNull because the query keeps only rows with a
                        // non-null item ID.
                        Guid vattuhanghoaID = (Guid)dsach.Rows[i]["VatTuHangHoaID"];
                        row["MaVatTuHangHoa"] = dsach.Rows[i]["MaVatTuHangHoa"];
                        row["TenVatTuHangHoa"] = dsach.Rows[i]["TenVatTuHangHoa"];
                        row["DonViTinh"] = dsach.Rows[i]["DonViTinh"];
                        row["GiaBia"] = dsach.Rows[i]["GiaBia"];

                        //Số phát sinh nhập
                        TonKho phatSinhNhap = TonKho.CalculatePhatSinhNhapTheoNhaCungCap(command, _KyBaoCao.ThoiDiemDau, _KyBaoCao.ThoiDiemCuoi, nhaCungCap.ID, vattuhanghoaID);
                        row["SoLuongNhap"] = phatSinhNhap.SoLuong;
                        row["GiaTriNhap"] = phatSinhNhap.ThanhTien;

                        //Số phát sinh xuất
                        TonKho phatSinhXuat = TonKho.CalculatePhatSinhXuatBanMatHang(command, _KyBaoCao.ThoiDiemDau, _KyBaoCao.ThoiDiemCuoi, vattuhanghoaID);
                        row["SoLuongXuat"] = phatSinhXuat.SoLuong;
                        // Sales are valued at the item's retail price (GiaBia), not at cost. For
                        // example, 60 sold × 15,000 = 900,000. The cast requires GiaBia to be a
                        // non-null decimal in the item row.
                        row["GiaTriXuat"] = phatSinhXuat.SoLuong * (decimal)row["GiaBia"];

                        //Số phát sinh xuất trả
                        TonKho phatSinhXuatTra = TonKho.CalculatePhatSinhXuatTraMatHang(command, _KyBaoCao.ThoiDiemDau, _KyBaoCao.ThoiDiemCuoi, nhaCungCap.ID, vattuhanghoaID);
                        row["SoLuongXuatTra"] = phatSinhXuatTra.SoLuong;
                        row["GiaTriXuatTra"] = phatSinhXuatTra.ThanhTien;
                        //Số phát sinh xuất khác
                        TonKho phatSinhXuatKhac = TonKho.CalculatePhatSinhXuatLyDoKhac(command, _KyBaoCao.ThoiDiemDau, _KyBaoCao.ThoiDiemCuoi, vattuhanghoaID);
                        row["SoLuongXuatKhac"] = phatSinhXuatKhac.SoLuong;
                        row["GiaTriXuatKhac"] = phatSinhXuatKhac.ThanhTien;

                        //Tồn cuối kỳ
                        TonKho tonCuoiKy = TonKho.CalculateTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVaoTheoKho(command, _KyBaoCao.ThoiDiemCuoi, nhaCungCap.ID, vattuhanghoaID);
                        // Closing quantity is derived from this period's movements alone:
                        // purchases minus sales, returns to supplier and other issues. For
                        // example, 100 - 60 - 5 - 3 = 32.
                        row["SoLuongCuoiKy"] = phatSinhNhap.SoLuong - phatSinhXuat.SoLuong - phatSinhXuatTra.SoLuong - phatSinhXuatKhac.SoLuong;
                        // Closing value prices the closing quantity at the purchase unit price.
                        // For example, 32 × 10,000 = 320,000. The unboxing cast works only if the
                        // column stores a decimal.
                        row["GiaTriCuoiKy"] = (decimal)row["SoLuongCuoiKy"] * phatSinhNhap.DonGia;

                        khoanMucKhoXNT.Rows.Add(row);
                        // Progress text is refreshed after each item row is added.
                        FrmProgressBar.Status = string.Format("Đã xử lý {0}/{1} mặt hàng", i, dsach.Rows.Count);
                    }
                }
                else
                {
                    // The chosen item gets a row even if the supplier purchase query would not
                    // list it; its figures come straight from the same TonKho calls with the
                    // object's ID.
                    VatTuHangHoa vt = vattu;
                    DataRow row = khoanMucKhoXNT.NewRow();
                    row["MaVatTuHangHoa"] = vt.Ma;
                    row["TenVatTuHangHoa"] = vt.Ten;
                    row["DonViTinh"] = vt.DonViTinh;
                    // These values come from the cached item object, not from a query, so they
                    // match what the lookup showed.
                    row["GiaBia"] = vt.GiaBia;

                    TonKho phatSinhNhap = TonKho.CalculatePhatSinhNhapTheoNhaCungCap(command, _KyBaoCao.ThoiDiemDau, _KyBaoCao.ThoiDiemCuoi, nhaCungCap.ID, vt.ID);
                    row["SoLuongNhap"] = phatSinhNhap.SoLuong;
                    row["GiaTriNhap"] = phatSinhNhap.ThanhTien;

                    TonKho phatSinhXuat = TonKho.CalculatePhatSinhXuatBanMatHang(command, _KyBaoCao.ThoiDiemDau, _KyBaoCao.ThoiDiemCuoi, vt.ID);
                    row["SoLuongXuat"] = phatSinhXuat.SoLuong;
                    // Same retail-price valuation as in the loop, but it uses the object's GiaBia
                    // directly, with no unboxing from the row.
                    row["GiaTriXuat"] = phatSinhXuat.SoLuong * vt.GiaBia;

                    TonKho phatSinhXuatTra = TonKho.CalculatePhatSinhXuatTraMatHang(command, _KyBaoCao.ThoiDiemDau, _KyBaoCao.ThoiDiemCuoi, nhaCungCap.ID, vt.ID);
                    row["SoLuongXuatTra"] = phatSinhXuatTra.SoLuong;
                    row["GiaTriXuatTra"] = phatSinhXuatTra.ThanhTien;

                    TonKho phatSinhXuatKhac = TonKho.CalculatePhatSinhXuatLyDoKhac(command, _KyBaoCao.ThoiDiemDau, _KyBaoCao.ThoiDiemCuoi, vt.ID);
                    row["SoLuongXuatKhac"] = phatSinhXuatKhac.SoLuong;
                    row["GiaTriXuatKhac"] = phatSinhXuatKhac.ThanhTien;

                    TonKho tonCuoiKy = TonKho.CalculateTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVaoTheoKho(command, _KyBaoCao.ThoiDiemCuoi, nhaCungCap.ID, vt.ID);
                    row["SoLuongCuoiKy"] = phatSinhNhap.SoLuong - phatSinhXuat.SoLuong - phatSinhXuatTra.SoLuong - phatSinhXuatKhac.SoLuong;
                    // As in the loop, the closing value is the derived quantity times the purchase
                    // DonGia; for example, 32 × 10,000 = 320,000.
                    row["GiaTriCuoiKy"] = (decimal)row["SoLuongCuoiKy"] * phatSinhNhap.DonGia;

                    khoanMucKhoXNT.Rows.Add(row);
                }

                // _Report is replaced only after every row has been added, so a failure above
                // leaves the report from the previous successful run in place.
                _Report = new RptBaoCaoTongHopHangTheoNhaCungCap();
                // The whole typed dataset is bound, including the company table, the header row
                // and the item rows.
                _Report.SetDataSource(ds);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                // The connection is closed whether or not loading succeeded.
                connection.Close();
            }
            // Reached after both success and a caught failure, because the catch block handles the
            // exception instead of rethrowing it.
            FrmProgressBar.FinishShowProgress();
        }


        /// <summary>
        /// Uses whatever _Report holds, so after a failed run it prints the report from the last
        /// successful one.
        /// </summary>
        protected override void PrintReport()
        {
            // Printing needs a report built by a successful PrepareDataForReport run.
            if (_Report != null)
            {
                // The print window is opened with Show, not as a dialog, so the parameter form
                // stays usable while it is open.
                ReportTemplates.FrmPrintReport frm = new ReportTemplates.FrmPrintReport(this._Report, "Tổng hợp tồn theo nhà cung cấp");
                frm.Show();
            }
        }




    }
}
