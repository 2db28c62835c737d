/*
 * Builds a stock receipts, issues and balance summary for one warehouse over a chosen period, and
 * hands it to a report template. On Load the form fills a warehouse picker and an item picker from
 * the catalogs. PrepareDataForReport checks those choices and reads company info and per-item
 * stock figures from the database into a typed dataset. It then binds the dataset to a new report
 * stored in _Report. PrintReport only shows something once that step has set _Report, and both
 * steps use the period held in _KyBaoCao by the base form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CustomControls;
using Lists;
using GeneralLibs;
using BasicForms;
using System.Data.SqlClient;
using ReportTemplates.QuanLyKho.TongHopNhapXuatTonPELROREN;

namespace ReportGenerators.QuanLyKho
{
    /// <summary>
    /// Parameter form for the stock summary report. It fills the dataset that the report template
    /// binds to.
    /// </summary>
    public class FrmThamSoTongHopNhapXuatTon : BasicForms.FrmThamSoBaoCao
    {
        Label label6;
        /// <summary>
        /// Starts ticked. Its Checked state decides in PrepareDataForReport whether items with no
        /// movement are left out of the table.
        /// </summary>
        DevExpress.XtraEditors.CheckEdit chkChiHienThiHangTon;
        /// <summary>
        /// Its EditValue must be a Guid warehouse ID before any report is built.
        /// </summary>
        CustomControls.MultiSearchDropDown cmbKho;
        /// <summary>
        /// Optional filter. A Guid EditValue narrows the report to that one item.
        /// </summary>
        CustomControls.MultiSearchDropDown cmbVatTuHangHoa;
        Label label3;
        ///<summary>
        /// Required designer variable.
        ///</summary>
        System.ComponentModel.IContainer components = null;

        ///<summary>
        /// Clean up any resources being used.
        ///</summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Replaces the base form's period list and date formats, adds the warehouse picker, item
        /// picker and checkbox to panel1, and wires the Load handler. Each BeginInit and
        /// SuspendLayout call at the top is paired with an EndInit or ResumeLayout call at the
        /// bottom.
        /// </summary>
        private void InitializeComponent()
        {
            this.label6 = new System.Windows.Forms.Label();
            this.chkChiHienThiHangTon = new DevExpress.XtraEditors.CheckEdit();
            this.cmbKho = new CustomControls.MultiSearchDropDown();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbVatTuHangHoa = new CustomControls.MultiSearchDropDown();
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
            this.btnPreview.Location = new System.Drawing.Point(12, 184);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(241, 184);
            // 
            // cmbKyBaoCao
            // 
            this.cmbKyBaoCao.EditValue = "Tùy chọn";
            this.cmbKyBaoCao.Size = new System.Drawing.Size(182, 20);
            this.cmbKyBaoCao.Properties.Items.Clear();
            this.cmbKyBaoCao.Properties.Items.AddRange(new object[] {
            "Tùy chọn",
            "Hôm nay",
            "Tuần vừa rồi",
            "Tuần này",
            "Tháng vừa rồi",
            "Tháng này",
            "Quý vừa rồi",
            "Quý này",
            "Năm vừa rồi",
            "Năm nay"});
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
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Down),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Minus),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.OK),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Redo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Repository),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Search),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Undo)});
            this.dtNgayBatDau.Size = new System.Drawing.Size(182, 20);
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
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Down),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Minus),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.OK),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Redo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Repository),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Search),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Undo)});
            this.dtNgayKetThuc.Size = new System.Drawing.Size(182, 20);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cmbVatTuHangHoa);
            this.panel1.Controls.Add(this.cmbKho);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.chkChiHienThiHangTon);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Size = new System.Drawing.Size(294, 166);
            this.panel1.Controls.SetChildIndex(this.label1, 0);
            this.panel1.Controls.SetChildIndex(this.dtNgayKetThuc, 0);
            this.panel1.Controls.SetChildIndex(this.label2, 0);
            this.panel1.Controls.SetChildIndex(this.dtNgayBatDau, 0);
            this.panel1.Controls.SetChildIndex(this.cmbKyBaoCao, 0);
            this.panel1.Controls.SetChildIndex(this.label4, 0);
            this.panel1.Controls.SetChildIndex(this.label6, 0);
            this.panel1.Controls.SetChildIndex(this.chkChiHienThiHangTon, 0);
            this.panel1.Controls.SetChildIndex(this.label3, 0);
            this.panel1.Controls.SetChildIndex(this.cmbKho, 0);
            this.panel1.Controls.SetChildIndex(this.cmbVatTuHangHoa, 0);
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(95, 184);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(5, 86);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(25, 13);
            this.label6.TabIndex = 13;
            this.label6.Text = "Kho";
            // 
            // chkChiHienThiHangTon
            // 
            this.chkChiHienThiHangTon.EditValue = true;
            this.chkChiHienThiHangTon.Location = new System.Drawing.Point(105, 140);
            this.chkChiHienThiHangTon.Name = "chkChiHienThiHangTon";
            this.chkChiHienThiHangTon.Properties.Caption = "Chỉ hiện hàng có số lượng";
            this.chkChiHienThiHangTon.Size = new System.Drawing.Size(176, 18);
            this.chkChiHienThiHangTon.TabIndex = 2021;
            // 
            // cmbKho
            // 
            this.cmbKho.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.cmbKho.DataSource = null;
            this.cmbKho.DisplayColumn = null;
            this.cmbKho.EditValue = null;
            this.cmbKho.Location = new System.Drawing.Point(107, 83);
            this.cmbKho.Name = "cmbKho";
            this.cmbKho.SearchWithNumber = true;
            this.cmbKho.ShowAddButton = false;
            this.cmbKho.Size = new System.Drawing.Size(182, 20);
            this.cmbKho.SortColumn = "";
            this.cmbKho.TabIndex = 4;
            this.cmbKho.ValueColumn = null;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(5, 112);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 13);
            this.label3.TabIndex = 13;
            this.label3.Text = "Hàng hóa";
            // 
            // cmbVatTuHangHoa
            // 
            this.cmbVatTuHangHoa.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.cmbVatTuHangHoa.DataSource = null;
            this.cmbVatTuHangHoa.DisplayColumn = null;
            this.cmbVatTuHangHoa.EditValue = null;
            this.cmbVatTuHangHoa.Location = new System.Drawing.Point(107, 109);
            this.cmbVatTuHangHoa.Name = "cmbVatTuHangHoa";
            this.cmbVatTuHangHoa.SearchWithNumber = true;
            this.cmbVatTuHangHoa.ShowAddButton = false;
            this.cmbVatTuHangHoa.Size = new System.Drawing.Size(182, 20);
            this.cmbVatTuHangHoa.SortColumn = "";
            this.cmbVatTuHangHoa.TabIndex = 4;
            this.cmbVatTuHangHoa.ValueColumn = null;
            // 
            // FrmThamSoTongHopNhapXuatTon
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(318, 219);
            this.Name = "FrmThamSoTongHopNhapXuatTon";
            this.Text = "Tham số tổng hợp nhập xuất tồn";
            this.Load += new System.EventHandler(this.FrmThamSoTongHopNhapXuatTon_Load);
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

        public FrmThamSoTongHopNhapXuatTon()
            : base()
        {
            InitializeComponent();

        }

        /// <summary>
        /// Each picker shows Ten and uses ID as its value column, which PrepareDataForReport
        /// expects to find as a Guid in EditValue.
        /// </summary>
        private void FrmThamSoTongHopNhapXuatTon_Load(object sender, EventArgs e)
        {
            // The designer also raises Load, and the catalog queries below need a live database.
            if (DesignMode) return;

            DataView dv = DanhMucKho.GetAll().DataView;
            cmbKho.DataSource = dv;
            cmbKho.DisplayColumn = "Ten";
            cmbKho.ValueColumn = "ID";
            cmbKho.AddVisibleColumn("Ma", "Mã");
            cmbKho.AddVisibleColumn("Ten", "Tên");
            // Button 1 of the dropdown is hidden for both pickers, so only selection from the list
            // is offered.
            cmbKho.Buttons[1].Visible = false;

            DataView dvTatCaVatTuHH = DanhMucVatTuHangHoa.GetAll().DataView;
            cmbVatTuHangHoa.DataSource = dvTatCaVatTuHH;
            cmbVatTuHangHoa.DisplayColumn = "Ten";
            cmbVatTuHangHoa.ValueColumn = "ID";
            cmbVatTuHangHoa.AddVisibleColumn("Ma", "Mã");
            cmbVatTuHangHoa.AddVisibleColumn("Ten", "Tên");
            // The list price shown here is the same GiaBia that the report multiplies every
            // quantity by to value it.
            cmbVatTuHangHoa.AddVisibleColumn("GiaBia", "Giá bán lẻ");
            cmbVatTuHangHoa.Buttons[1].Visible = false;
        }

        private void cmbKho_KeyUp(object sender, KeyEventArgs e)
        {
            // Pressing Delete clears the chosen warehouse.
            if (e.KeyCode == Keys.Delete) cmbKho.EditValue = null;
        }


        /// <summary>
        /// Fills ds with three things: company info, one header row holding the period name and
        /// warehouse name, and one KhoanMuc row per reported item. Every value column in the item
        /// rows is quantity times list price.
        /// </summary>
        protected override void PrepareDataForReport()
        {
            Kho kho = null;
            // A warehouse is mandatory. Without one the user is told, focus moves to the picker,
            // and no report is built.
            if (cmbKho.EditValue is Guid)
            {
                kho = DanhMucKho.Instance.GetByID((Guid)cmbKho.EditValue);
            }
            else
            {
                MessageBox.Show("Phải chọn kho");
                cmbKho.Focus();
                return;
            }

            VatTuHangHoa vatTuHangHoa = null;
            // The item is optional. If it is left empty, every item in the list is reported.
            if (cmbVatTuHangHoa.EditValue is Guid)
            {
                vatTuHangHoa = DanhMucVatTuHangHoa.Instance.GetByID((Guid)cmbVatTuHangHoa.EditValue);
            }

            // From here on, every path must reach FinishShowProgress. The early return above
            // happens before the progress display starts.
            FrmProgressBar.StartShowProgress();
            // Opening the connection inside the try means a failed Open goes to the general
            // handler, and finally still closes it.
            SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
            DsTongHopNhapXuatTon ds = new DsTongHopNhapXuatTon();

            try
            {
                cnn.Open();
                SqlCommand cmd = cnn.CreateCommand();
                cmd.CommandTimeout = Config.TimeOut;
                SqlDataAdapter adapter = null;

                // Parameters are cleared so that no earlier parameter is sent with this call. The
                // result fills the company-info table used by the report.
                cmd.CommandText = "Select_ThongTinDoanhNghiep2";
                cmd.Parameters.Clear();
                adapter = new SqlDataAdapter(cmd);
                adapter.Fill(ds.ThongTinDoanhNghiep);

                DataTable dt = ds.ChiTietTongHopNhapXuatTon;
                // The report header reads from a single row, so index 0 is created here before its
                // fields are filled.
                dt.Rows.Add(dt.NewRow());
                // _KyBaoCao is the period from the base form, and its ThoiDiemDau and ThoiDiemCuoi
                // bound every stock query below.
                dt.Rows[0]["KyBaoCao"] = _KyBaoCao.Ten;
                dt.Rows[0]["TenKho"] = kho.Ten;

                // Opening stock is rebuilt from the most recent closing point before the period
                // start, so such a point must exist for the report to run.
                ThoiDiemKhoaSo tdkslytri = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoGanNhat(_KyBaoCao.ThoiDiemDau);

                // This CustomException is caught below and only its message is shown. No report is
                // assigned in that case.
                if (tdkslytri == null) throw new CustomException("Không có thời điểm khóa sổ trước " + _KyBaoCao.ThoiDiemDau.ToString());

                DataTable khoanMuc = ds.KhoanMucTongHopNhapXuatTon;

                // The two branches filter differently. The loop keeps an item only if a figure is
                // above zero, so an item whose only nonzero figure is an opening of −2 is dropped.
                // The single-item branch keeps any nonzero figure, so that same item would be
                // shown.
                if (vatTuHangHoa == null)
                {
                    //Lặp tất cả vật tư hàng hóa
                    int i = 0;
                    // One pass per item does three separate stock queries, so the run time grows
                    // with the size of the item list.
                    foreach (VatTuHangHoa vt in DanhMucVatTuHangHoa.Instance)
                    {
                        // i counts every item visited, including those the filter below leaves
                        // out.
                        i++;
                        DataRow oneRow = khoanMuc.NewRow();
                        oneRow["MaVatTuHangHoa"] = vt.Ma;
                        oneRow["TenVatTuHangHoa"] = vt.Ten;
                        oneRow["DonViTinh"] = vt.DonViTinh;
                        oneRow["GiaBia"] = vt.GiaBia;

                        // The same command object is reused for every query, so its timeout
                        // applies to each call.
                        TonKho tonDauKy = TonKho.CalculateFromDBMatHangSach(cmd, tdkslytri, _KyBaoCao.ThoiDiemDau, kho.ID, vt.ID);
                        // The opening quantity is computed from the closing point tdkslytri up to
                        // the period start, for this warehouse and item.
                        oneRow["SoLuongDauKy"] = tonDauKy.SoLuong;
                        oneRow["GiaTriDauKy"] = tonDauKy.SoLuong * vt.GiaBia;

                        // Receipts and, below, issues are counted between the period start and
                        // end, for the same warehouse and item.
                        TonKho phatSinhNhap = TonKho.CalculatePhatSinhNhap(cmd, _KyBaoCao.ThoiDiemDau, _KyBaoCao.ThoiDiemCuoi, kho.ID, vt.ID);
                        oneRow["SoLuongNhap"] = phatSinhNhap.SoLuong;
                        oneRow["GiaTriNhap"] = phatSinhNhap.SoLuong * vt.GiaBia;

                        TonKho phatSinhXuat = TonKho.CalculatePhatSinhXuat(cmd, _KyBaoCao.ThoiDiemDau, _KyBaoCao.ThoiDiemCuoi, kho.ID, vt.ID);
                        oneRow["SoLuongXuat"] = phatSinhXuat.SoLuong;
                        oneRow["GiaTriXuat"] = phatSinhXuat.SoLuong * vt.GiaBia;

                        // Closing quantity is derived from the three figures above rather than
                        // read back. For example, opening 10 plus receipts 5 minus issues 3 gives
                        // 12, and at a list price of 20,000 it is valued at 240,000.
                        oneRow["SoLuongCuoiKy"] = tonDauKy.SoLuong + phatSinhNhap.SoLuong - phatSinhXuat.SoLuong;
                        // The cast reads back the closing quantity just stored in the row, and
                        // values it at the list price.
                        oneRow["GiaTriCuoiKy"] = (decimal)oneRow["SoLuongCuoiKy"] * vt.GiaBia;

                        // When the checkbox is ticked, an item is kept only if its opening,
                        // receipt or issue quantity is above zero. When it is unticked, every item
                        // gets a row.
                        if (!chkChiHienThiHangTon.Checked ||
                            tonDauKy.SoLuong > 0m ||
                            phatSinhXuat.SoLuong > 0m ||
                            phatSinhNhap.SoLuong > 0m)
                            khoanMuc.Rows.Add(oneRow);

                        // The total in the status text is the full item list count, so the message
                        // reads "i of all items", hidden rows included.
                        FrmProgressBar.Status = string.Format("Đã xử lý {0}/{1} mặt hàng", i, ((DanhMucDoiTuong)DanhMucVatTuHangHoa.Instance).Count);
                    }
                }
                else
                {
                    // Same steps as the loop body, for the chosen item only, plus a separately
                    // queried closing balance.
                    VatTuHangHoa vt = vatTuHangHoa;
                    DataRow oneRow = khoanMuc.NewRow();
                    oneRow["MaVatTuHangHoa"] = vt.Ma;
                    oneRow["TenVatTuHangHoa"] = vt.Ten;
                    oneRow["DonViTinh"] = vt.DonViTinh;
                    oneRow["GiaBia"] = vt.GiaBia;

                    TonKho tonDauKy = TonKho.CalculateFromDBMatHangSach(cmd, tdkslytri, _KyBaoCao.ThoiDiemDau, kho.ID, vt.ID);
                    oneRow["SoLuongDauKy"] = tonDauKy.SoLuong;
                    oneRow["GiaTriDauKy"] = tonDauKy.SoLuong * vt.GiaBia;

                    TonKho phatSinhNhap = TonKho.CalculatePhatSinhNhap(cmd, _KyBaoCao.ThoiDiemDau, _KyBaoCao.ThoiDiemCuoi, kho.ID, vt.ID);
                    oneRow["SoLuongNhap"] = phatSinhNhap.SoLuong;
                    oneRow["GiaTriNhap"] = phatSinhNhap.SoLuong * vt.GiaBia;

                    TonKho phatSinhXuat = TonKho.CalculatePhatSinhXuat(cmd, _KyBaoCao.ThoiDiemDau, _KyBaoCao.ThoiDiemCuoi, kho.ID, vt.ID);
                    oneRow["SoLuongXuat"] = phatSinhXuat.SoLuong;
                    oneRow["GiaTriXuat"] = phatSinhXuat.SoLuong * vt.GiaBia;

                    // tonCuoiKy is used only in the filter below, while the stored closing
                    // quantity is still derived. For example, if opening, receipts and issues are
                    // all 0 but tonCuoiKy is 4, the row is kept but shows a closing quantity of 0.
                    TonKho tonCuoiKy = TonKho.CalculateTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVaoTheoKho(cmd, _KyBaoCao.ThoiDiemCuoi, kho.ID, vt.ID);
                    oneRow["SoLuongCuoiKy"] = tonDauKy.SoLuong + phatSinhNhap.SoLuong - phatSinhXuat.SoLuong;
                    oneRow["GiaTriCuoiKy"] = (decimal)oneRow["SoLuongCuoiKy"] * vt.GiaBia;

                    // For the single chosen item, the row is kept if any of opening, closing,
                    // receipt or issue quantity is nonzero, or if the checkbox is unticked.
                    if (!chkChiHienThiHangTon.Checked ||
                        tonDauKy.SoLuong != 0m ||
                        tonCuoiKy.SoLuong != 0m ||
                        phatSinhXuat.SoLuong != 0m ||
                        phatSinhNhap.SoLuong != 0m)
                        khoanMuc.Rows.Add(oneRow);
                }

                // _Report is assigned only after all rows are built. PrintReport relies on it
                // staying null when building fails.
                this._Report = new RptTongHopNhapXuatTon();
                // The whole dataset is bound, so the header, company info and item tables all
                // reach the template together.
                this._Report.SetDataSource(ds);

            }
            catch (CustomException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                // Any other failure is shown and logged, and _Report keeps whatever value it had
                // before this call.
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                // Closed in finally so the connection is released on both success and failure.
                cnn.Close();
            }

            // This runs after every catch as well, so the progress display is closed whether the
            // data was built or not.
            FrmProgressBar.FinishShowProgress();
        }

        protected override void PrintReport()
        {
            // Printing does nothing if no report has been prepared yet.
            if (this._Report != null)
            {
                // A new viewer window is created on each call, all showing the same _Report.
                ReportTemplates.FrmPrintReport frm = new ReportTemplates.FrmPrintReport(_Report, "Tổng hợp nhập xuất tồn");
                frm.Show();
            }
        }
    }
}
