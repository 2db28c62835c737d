/*
 * Loads count-slip lines (LoaiChungTu.Ma 'PhieuKiemKe') for the dtNgayBatDau to dtNgayKetThuc
 * range into the typed table dsThongKeHangKiemKe.HangKiemKe and merges neighbouring rows of one
 * item. When chkTinhTonTheoMay is ticked, it also compares those rows with two
 * Lists.TonKho.GetTonKhoNhanh stock snapshots, then shows a filtered copy in gridControl. That
 * table is the state the handlers share: btnLoad_Click fills it, while cmbUpdate_Click and
 * TinhToanGiaVon read and change the rows it left, so they see an empty table until a Load has
 * run. cmbUpdate_Click writes each row into TonKho for a chosen closing point and then rolls the
 * stock total up an account chain through SoDuTaiKhoan. btnUpdateHangKDung_Click runs one
 * catalogue-wide UPDATE, and preview and Excel export work on whatever gridControl currently
 * shows. Each database handler opens its own SqlConnection, reuses one SqlCommand for all its
 * statements and closes the connection in finally.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace KiemKe
{
    /// <summary>
    /// Derives from BasicForms.FrmSupportPrintableComponents, which supplies
    /// printableComponentLink, btnClose and PrintWithHeaderAndFooter; these are used here without
    /// being declared in this class.
    /// </summary>
    public class FrmThongKeHangDaKiemKe_SoSanh : BasicForms.FrmSupportPrintableComponents
    {
        /// <summary>
        /// After btnLoad_Click this is bound to a filtered copy of HangKiemKe, but after
        /// cmbUpdate_Click or TinhToanGiaVon it is bound to the HangKiemKe table itself. What the
        /// grid, preview and Excel export show therefore depends on which of these ran last.
        /// </summary>
        protected DevExpress.XtraGrid.GridControl gridControl;
        protected DevExpress.XtraGrid.Views.Grid.GridView gridView;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit rItemLookUpEditDoiTuongNghiepVu;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemGridLookUpEdit1View;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit rItemGridLookUpEditTienTe;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.GroupControl groupControl4;
        /// <summary>
        /// Its EditValue is read as a Guid. A non-Guid value or Guid.Empty means no warehouse
        /// filter in btnLoad_Click, while cmbUpdate_Click casts it to Guid with no check.
        /// </summary>
        private CustomControls.MultiSearchDropDown cmbKho;
        protected DevExpress.XtraEditors.SimpleButton btnPreview;
        protected DevExpress.XtraEditors.SimpleButton btnLoad;
        /// <summary>
        /// dtNgayBatDau and dtNgayKetThuc bound the count-slip dates in every query of this form;
        /// cmbKyBaoCao_SelectedIndexChanged fills both from the chosen period.
        /// </summary>
        protected DevExpress.XtraEditors.DateEdit dtNgayBatDau;
        protected System.Windows.Forms.Label label1;
        protected System.Windows.Forms.Label label2;
        protected DevExpress.XtraEditors.DateEdit dtNgayKetThuc;
        protected DevExpress.XtraEditors.ComboBoxEdit cmbKyBaoCao;
        protected System.Windows.Forms.Label label4;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        protected System.Windows.Forms.Label label8;
        /// <summary>
        /// The typed data set whose HangKiemKe table carries the loaded rows between handlers. It
        /// is created in InitializeComponent and is only cleared and refilled, never replaced.
        /// </summary>
        private DsThongKeHangKiemKe dsThongKeHangKiemKe;
        private DevExpress.XtraGrid.Columns.GridColumn colMaHang;
        private DevExpress.XtraGrid.Columns.GridColumn colTenHang;
        private DevExpress.XtraGrid.Columns.GridColumn colGiaBia;
        private DevExpress.XtraGrid.Columns.GridColumn colDienGiai;
        private DevExpress.XtraGrid.Columns.GridColumn colTenNhom;
        private DevExpress.XtraGrid.Columns.GridColumn colTacGia;
        private DevExpress.XtraGrid.Columns.GridColumn colNhaXuatBan;
        private DevExpress.XtraGrid.Columns.GridColumn colSoLuongTon;
        private DevExpress.XtraGrid.Columns.GridColumn colGiaBiaKhiKiemKe;
        private DevExpress.XtraGrid.Columns.GridColumn colDonGiaVon;
        private DevExpress.XtraGrid.Columns.GridColumn colThanhTienVon;
        private DevExpress.XtraGrid.Columns.GridColumn colTontheoMay;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        /// <summary>
        /// Closing point that cmbUpdate_Click writes stock into. It sits in groupControl2, which
        /// InitializeComponent creates hidden.
        /// </summary>
        private CustomControls.MultiSearchDropDown cmbThoiDiemKhoaSo;
        protected System.Windows.Forms.Label label3;
        protected DevExpress.XtraEditors.SimpleButton cmbUpdate;
        private DevExpress.XtraGrid.Columns.GridColumn colTonTheoKho;
        protected System.Windows.Forms.Label label7;
        /// <summary>
        /// Closing point whose ThoiDiem is passed as the cost time to the snapshots and cost
        /// lookups. btnLoad_Click refuses to run unless this holds a non-empty Guid.
        /// </summary>
        private CustomControls.MultiSearchDropDown cmbThoiDiemKhoaSoTinhGiaVon;
        /// <summary>
        /// When ticked, btnLoad_Click adds uncounted items with stock, reads both snapshots and
        /// shows the comparison columns; when clear, those steps are skipped and the columns
        /// hidden.
        /// </summary>
        private System.Windows.Forms.CheckBox chkTinhTonTheoMay;
        protected DevExpress.XtraEditors.SimpleButton btnUpdateHangKDung;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.RadioButton rdoGiaVonMuaVao;
        private DevExpress.XtraGrid.Columns.GridColumn colGiaVonTheoMay;
        private DevExpress.XtraGrid.Columns.GridColumn colSoLuongMat;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        /// <summary>
        /// Stock date for the comparison. It is the upper end of the NhatKyKho window, the snapshot
        /// date, and the date passed to GetThoiDiemKhoaSoGanNhat.
        /// </summary>
        protected DevExpress.XtraEditors.DateEdit dtNgayTonKho;
        protected System.Windows.Forms.Label label6;
        private DevExpress.XtraEditors.SimpleButton btnExportExcel;
        /// <summary>
        /// Disposed in Dispose only when not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public FrmThongKeHangDaKiemKe_SoSanh()
        {
            // Only builds the controls; the data sources are bound in the Load handler.
            this.InitializeComponent();
        }
        /// <summary>
        /// Binds the three lookup combos to their Lists catalogues and hides the comparison columns
        /// until a comparison Load shows them. It also clears dtNgayTonKho, so a stock date has to
        /// be picked before such a Load.
        /// </summary>
        private void FrmThongKeHangDaKiemKe_Load(object sender, EventArgs e)
        {
            // In the designer the handler stops here, so no Lists catalogue is queried.
            if (this.DesignMode)
            { return; }
            // If any step in this block throws, the steps after it are skipped with no message,
            // and the filter setup after the block still runs.
            try
            {
                this.cmbKyBaoCao.SelectedText = "Tùy chọn";

                // ValueColumn "ID" makes EditValue the row's ID, which btnLoad_Click expects to be
                // a Guid.
                this.cmbKho.DataSource = Lists.DanhMucKho.Instance.DataView;
                this.cmbKho.DisplayColumn = "Ten";
                this.cmbKho.ValueColumn = "ID";
                this.cmbKho.AddVisibleColumn("Ma", "Mã");
                this.cmbKho.AddVisibleColumn("Ten", "Tên");

                this.cmbThoiDiemKhoaSo.DataSource = Lists.DanhMucThoiDiemKhoaSo.GetCacThoiDiemChotSoDu().DataView;
                this.cmbThoiDiemKhoaSo.DisplayColumn = "ThoiDiem";
                this.cmbThoiDiemKhoaSo.ValueColumn = "ID";
                this.cmbThoiDiemKhoaSo.AddVisibleColumn("ThoiDiem", "Thời điểm");
                this.cmbThoiDiemKhoaSo.AddVisibleColumn("DienGiai", "Diễn giải");

                // Same binding as cmbThoiDiemKhoaSo, from its own call to GetCacThoiDiemChotSoDu.
                this.cmbThoiDiemKhoaSoTinhGiaVon.DataSource = Lists.DanhMucThoiDiemKhoaSo.GetCacThoiDiemChotSoDu().DataView;
                this.cmbThoiDiemKhoaSoTinhGiaVon.DisplayColumn = "ThoiDiem";
                this.cmbThoiDiemKhoaSoTinhGiaVon.ValueColumn = "ID";
                this.cmbThoiDiemKhoaSoTinhGiaVon.AddVisibleColumn("ThoiDiem", "Thời điểm");
                this.cmbThoiDiemKhoaSoTinhGiaVon.AddVisibleColumn("DienGiai", "Diễn giải");

                this.rdoGiaVonMuaVao.Checked = true;
                // colTonTheoKho keeps its designer visibility until the first Load sets it.
                // colDienGiai is changed only by a Load with chkTinhTonTheoMay ticked.
                this.colTontheoMay.Visible = false;

                this.colSoLuongMat.Visible = false;
                this.colGiaVonTheoMay.Visible = false;
                this.dtNgayTonKho.EditValue = null;
            }
            catch (Exception) { }

            // The auto-filter row matches any part of the text instead of the start.
            foreach (DevExpress.XtraGrid.Columns.GridColumn item in this.gridView.Columns)
            {
                item.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            }
        }
        /// <summary>
        /// Passes the chosen text and both date editors to ThietLapKhoangThoiGianBaoCao, which sets
        /// the range. A failure is shown and logged instead of propagating.
        /// </summary>
        private void cmbKyBaoCao_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                BasicForms.FrmThamSoBaoCao.ThietLapKhoangThoiGianBaoCao(this.cmbKyBaoCao.Text, this.cmbKyBaoCao, this.dtNgayBatDau, this.dtNgayKetThuc);
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        /// <summary>
        /// The displayed text is not cleared here. btnLoad_Click checks both the Guid and
        /// cmbKho.Text, and treats Guid.Empty as no warehouse either way.
        /// </summary>
        private void cmbKho_KeyUp(object sender, KeyEventArgs e)
        {
            // The Delete key clears the warehouse, so the next load covers all warehouses.
            if (e.KeyCode == Keys.Delete)
                this.cmbKho.EditValue = Guid.Empty;
        }
        /// <summary>
        /// Chi add vao kiem ke
        /// </summary>
        private System.Data.DataTable GetHangDaCoGiaoDichNhungKhongCoTrongKiemKe(System.Data.SqlClient.SqlCommand cmd, Guid selectedKhoID,
            DateTime thoiDiemDauKiemKe, DateTime thoiDiemCuoiKiemKe, DateTime ngayTinhTonKho)
        {
            // Returns one row per candidate item with VatTuHangHoaID, plus KhoID when a warehouse
            // is chosen. btnLoad_Click passes its own open command, so the statement runs on the
            // caller's connection and the parameters set here replace the caller's.
            try
            {
                // The NhatKyKho window starts at the ThoiDiem of the closing point that
                // GetThoiDiemChotSoDuGanNhat returns for ngayTinhTonKho, not at the count period
                // start, and it ends at ngayTinhTonKho. If that closing point is null, reading
                // ThoiDiem throws and the catch below rethrows it.
                Lists.ThoiDiemKhoaSo tdKhoaSo = Lists.DanhMucThoiDiemKhoaSo.Instance
                    .GetThoiDiemChotSoDuGanNhat(ngayTinhTonKho);

                // With a warehouse chosen, candidates are items logged in that warehouse between
                // the nearest closing point and the stock date, plus items with non-zero closing
                // stock there. Items already on a count slip in the count period are then removed.
                // Without a warehouse, the same query runs across all warehouses.
                if (selectedKhoID != Guid.Empty)
                {
                    #region Source
                    // The SQL text has no format placeholder, so selectedKhoID reaches the query
                    // only through @KhoID. The TonKho part has no date filter, so any row for that
                    // KhoID with SoLuong other than zero qualifies, whatever closing point it
                    // belongs to.
                    cmd.CommandText = string.Format(@"SELECT VatTuHangHoaID, KhoID FROM (
   SELECT DISTINCT VatTuHangHoaID, KhoID 
   FROM NhatKyKho 
   WHERE  KhoID = @KhoID AND @ThoiDiemDau <= Ngay AND Ngay <= @ThoiDiemCuoi 
      AND VatTuHangHoaID is not null 
   UNION 
   SELECT DISTINCT VatTuHangHoaID, KhoID 
   FROM TonKho 
    WHERE KhoID = @KhoID AND SoLuong <> 0 
      AND VatTuHangHoaID is NOT NULL ) AS TBL 
WHERE VatTuHangHoaID NOT IN ( 
   SELECT B.VatTuHangHoa1ID VatTuHangHoaID 
   FROM ChungTu A INNER JOIN LoaiChungTu LCT ON A.LoaiChungTuID = LCT.ID AND LCT.Ma = N'PhieuKiemKe' 
	    INNER JOIN KhoanMucChungTu B ON A.ChungTuID = B.ChungTuID 
   WHERE A.Kho1ID = @KhoID AND @ThoiDiemDauKiemKe <= Ngay AND Ngay <= @ThoiDiemCuoiKiemKe 
)  ", selectedKhoID);
                    // The caller's command is reused, so earlier parameters must be cleared before
                    // the new ones are added.
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("KhoID", selectedKhoID);

                    cmd.Parameters.AddWithValue("ThoiDiemDau", tdKhoaSo.ThoiDiem);


                    cmd.Parameters.AddWithValue("ThoiDiemCuoi", ngayTinhTonKho);

                    // ThoiDiemDauKiemKe and ThoiDiemCuoiKiemKe are the count period from
                    // btnLoad_Click and bound only the exclusion subquery.
                    cmd.Parameters.AddWithValue("ThoiDiemDauKiemKe", thoiDiemDauKiemKe);
                    cmd.Parameters.AddWithValue("ThoiDiemCuoiKiemKe", thoiDiemCuoiKiemKe);
                    #endregion
                }
                else
                {
                    #region Source
                    // Like the branch above but without any KhoID condition, so a count-slip line
                    // from any warehouse in the period removes the item. UNION returns each
                    // VatTuHangHoaID once even when it appears in both NhatKyKho and TonKho.
                    cmd.CommandText = string.Format(@"SELECT VatTuHangHoaID FROM (
   SELECT DISTINCT VatTuHangHoaID 
   FROM NhatKyKho 
   WHERE  @ThoiDiemDau <= Ngay AND Ngay <= @ThoiDiemCuoi  
   	AND VatTuHangHoaID is NOT NULL 
   UNION 
   SELECT DISTINCT VatTuHangHoaID  
   FROM TonKho  
   WHERE SoLuong <> 0 
       AND VatTuHangHoaID is NOT NULL ) AS TBL 
WHERE VatTuHangHoaID NOT IN ( 
   SELECT B.VatTuHangHoa1ID VatTuHangHoaID 
   FROM ChungTu A INNER JOIN LoaiChungTu LCT ON A.LoaiChungTuID = LCT.ID AND LCT.Ma = N'PhieuKiemKe' 
	    INNER JOIN KhoanMucChungTu B ON A.ChungTuID = B.ChungTuID 
   WHERE @ThoiDiemDauKiemKe <= Ngay AND Ngay <= @ThoiDiemCuoiKiemKe 
)  ");
                    cmd.Parameters.Clear();
                    // Only this branch sets CommandType; btnLoad_Click has already set Text on the
                    // same command.
                    cmd.CommandType = System.Data.CommandType.Text;

                    cmd.Parameters.AddWithValue("ThoiDiemDau", tdKhoaSo.ThoiDiem);
                    cmd.Parameters.AddWithValue("ThoiDiemCuoi", ngayTinhTonKho);

                    cmd.Parameters.AddWithValue("ThoiDiemDauKiemKe", thoiDiemDauKiemKe);
                    cmd.Parameters.AddWithValue("ThoiDiemCuoiKiemKe", thoiDiemCuoiKiemKe);
                    #endregion
                }
                System.Data.DataTable dt = new System.Data.DataTable();
                // Fill runs on the caller's open connection and leaves it open, so btnLoad_Click
                // can keep using cmd afterwards.
                System.Data.SqlClient.SqlDataAdapter da = new System.Data.SqlClient.SqlDataAdapter(cmd);
                da.Fill(dt);
                return dt;
            }
            catch (Exception ex)
            {
                // Keeps only the first stack-trace line, so the message names just the frame that
                // threw.
                string error = String.Format("Lỗi [{0}] ở \n {1}", ex.Message, ex.StackTrace.Substring(0, ex.StackTrace.IndexOf("\n")));
                // The original exception is not kept as an inner exception. btnLoad_Click's outer
                // catch shows and logs this one, and the rest of that Load is skipped.
                throw new GeneralLibs.CustomException(error);
            }
        }


        /// <summary>
        /// Validates the inputs, fills HangKiemKe from the count-slip query and merges split rows.
        /// It then optionally adds and compares book stock, and binds a filtered copy. Every
        /// failure after validation ends up in the outer catch, which shows and logs it.
        /// </summary>
        private void btnLoad_Click(object sender, EventArgs e)
        {
            // A cost closing point is required even when the stock comparison is off.
            if (this.cmbThoiDiemKhoaSoTinhGiaVon.EditValue == null || !(this.cmbThoiDiemKhoaSoTinhGiaVon.EditValue is Guid) ||
                (Guid)this.cmbThoiDiemKhoaSoTinhGiaVon.EditValue == Guid.Empty)
            {
                BasicForms.FrmWarning.Show("Thông báo", "Cần chọn thời điểm tại Điều kiện khác để xác định thời gian tính giá vốn");
                this.cmbThoiDiemKhoaSoTinhGiaVon.Focus();
                return;
            }

            // A stock date is needed only for the book-stock comparison.
            if (this.chkTinhTonTheoMay.Checked && (this.dtNgayTonKho.EditValue == null || this.dtNgayTonKho.Text==""))
            {
                BasicForms.FrmWarning.Show("Thông báo", "Cần chọn ngày tính tồn kho");
                this.dtNgayTonKho.Focus();
                return;
            }

            // selectedKhoID stays Guid.Empty unless cmbKho holds a non-empty Guid, and that value
            // picks the all-warehouse branch of each query below.
            var selectedKhoID = Guid.Empty;
            DateTime thoiDiemDau = this.dtNgayBatDau.DateTime;
            DateTime thoiDiemCuoi = this.dtNgayKetThuc.DateTime;
            DateTime ngayTinhTonKho = this.dtNgayTonKho.DateTime;

            var tdKhoaSo = Lists.DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemChotSoDuGanNhat(thoiDiemCuoi);


            if (this.cmbKho.EditValue is Guid && (Guid)this.cmbKho.EditValue != Guid.Empty)
                selectedKhoID = (Guid)this.cmbKho.EditValue;

            string strNgay = this.cmbKyBaoCao.Text;
            if (strNgay == "Cả năm")
                strNgay = "Năm " + GeneralLibs.Config.NamTaiChinh.ToString();
            else if (strNgay == "Tùy chọn")
                strNgay = string.Format("Từ ngày {0}/{1}/{2} đến ngày {3}/{4}/{5}",
                    thoiDiemDau.Day, thoiDiemDau.Month, thoiDiemDau.Year, thoiDiemCuoi.Day, thoiDiemCuoi.Month, thoiDiemCuoi.Year);

            BasicForms.FrmProgressBar.StartShowProgress();
            // The connection is created before the try so the finally can close it. It is opened
            // only inside the try, after the command is created.
            System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(GeneralLibs.LocalSettings.ConnectString);
            try
            {
                #region Source
                System.Data.SqlClient.SqlCommand cmd = conn.CreateCommand();
                conn.Open();

                // strCondition is used only by the remark query further down; "1 = 1" keeps that
                // query's WHERE clause valid when no warehouse is set.
                string strCondition = "1 = 1";
                // A warehouse filter applies only when both the value and the displayed text are
                // set. After the Delete key sets Guid.Empty, the query covers all warehouses.
                if (selectedKhoID != Guid.Empty && this.cmbKho.Text != "")
                {
                    // DonGiaVon is the total cost divided by the total quantity, and 0 when the
                    // quantity is not positive. That keeps a zero or negative count from dividing
                    // by zero.
                    cmd.CommandText = string.Format(
                        @"SELECT  D.ID VatTuHangHoaID, D.Ma MaHang, D.Ten TenHang, E.Ten TenNhom, D.GiaBia, C.Value12 GiaBiaKhiKiemKe, C.Value12 * SUM(C.Value1) ThanhTienGiaBiaKhiKiemKe, 
   D.DonViTinh,D.TacGia,D.NhaXuatBan, SUM(C.Value1) SoLuongTon, 
CASE WHEN SUM(C.Value1) >0 THEN SUM(C.Value3)/SUM(C.Value1)ELSE CAST(0 AS money) END DonGiaVon , SUM(C.Value3) ThanhTienVon 
 FROM LoaiChungTu LCT INNER JOIN ChungTu A ON LCT.ID = A.LoaiChungTuID  
     INNER JOIN  KhoanMucChungTu C ON A.ChungTuID = C.ChungTuID  
     LEFT JOIN VatTuHangHoa D ON C.VatTuHangHoa1ID = D.ID  
     LEFT JOIN NhomVatTuHangHoa E ON D.NhomVatTuHangHoaID = E.ID 
 WHERE LCT.Ma = N'PhieuKiemKe'  
 AND '{0}' <= A.Ngay AND A.Ngay <= '{1}'  
AND A.Kho1ID = '{2}'  
GROUP BY  D.ID, D.Ma, D.Ten, E.Ten, D.GiaBia, D.ChietKhauMua, D.DonViTinh, D.TacGia, D.NhaXuatBan, C.Value12 
ORDER BY D.Ten ",
                            GeneralLibs.CommonLib.DateTimeRealDayForSQLToString(thoiDiemDau),
                            GeneralLibs.CommonLib.DateTimeRealDayForSQLToString(thoiDiemCuoi),
                            selectedKhoID);

                    strCondition = string.Format("A.Kho1ID = '{0}'", selectedKhoID);
                }
                else
                {
                    // Same query without the Kho1ID condition, so counts of one item at one shelf
                    // price are summed across warehouses. For example, 3 in one warehouse and 4 in
                    // another give a single row with 7.
                    cmd.CommandText = string.Format(
                        @"SELECT  D.ID VatTuHangHoaID, D.Ma MaHang, D.Ten TenHang, E.Ten TenNhom, D.GiaBia, C.Value12 GiaBiaKhiKiemKe, C.Value12 * SUM(C.Value1) ThanhTienGiaBiaKhiKiemKe, 
   D.DonViTinh,D.TacGia,D.NhaXuatBan, SUM(C.Value1) SoLuongTon, 
CASE WHEN SUM(C.Value1) >0 THEN SUM(C.Value3)/SUM(C.Value1)ELSE CAST(0 AS money) END DonGiaVon , SUM(C.Value3) ThanhTienVon 
 FROM LoaiChungTu LCT INNER JOIN ChungTu A ON LCT.ID = A.LoaiChungTuID  
     INNER JOIN  KhoanMucChungTu C ON A.ChungTuID = C.ChungTuID  
     LEFT JOIN VatTuHangHoa D ON C.VatTuHangHoa1ID = D.ID  
     LEFT JOIN NhomVatTuHangHoa E ON D.NhomVatTuHangHoaID = E.ID 
 WHERE LCT.Ma = N'PhieuKiemKe'  
 AND '{0}' <= A.Ngay AND A.Ngay <= '{1}'  
GROUP BY  D.ID, D.Ma, D.Ten, E.Ten, D.GiaBia, D.ChietKhauMua, D.DonViTinh, D.TacGia, D.NhaXuatBan,C.Value12 
ORDER BY D.Ten ", GeneralLibs.CommonLib.DateTimeRealDayForSQLToString(thoiDiemDau),
                            GeneralLibs.CommonLib.DateTimeRealDayForSQLToString(thoiDiemCuoi));
                }
                // These parameters remain on cmd until GetHangDaCoGiaoDichNhungKhongCoTrongKiemKe
                // clears the collection before adding its own.
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.Parameters.AddWithValue("@ThoiDiemDau", thoiDiemDau);
                cmd.Parameters.AddWithValue("@ThoiDiemCuoi", thoiDiemCuoi);
                System.Data.SqlClient.SqlDataAdapter da = new System.Data.SqlClient.SqlDataAdapter(cmd);

                // Clears earlier results so a second Load does not add to them.
                dsThongKeHangKiemKe.HangKiemKe.Clear();
                // Columns the query does not return, such as TonTheoKho, TonTheoMay,
                // GiaVonTheoMay, SoLuongMat and DienGiai, get values only in the comparison step
                // below.
                da.Fill(this.dsThongKeHangKiemKe.HangKiemKe);

                //cập nhật lại số lượng nếu cùng 1 hàng trên 2 ca đếm khác nhau
                System.Data.DataRow firstRow = null, secondRow = null;
                // Merges neighbouring rows of the same item into one count. The query groups by
                // C.Value12, so an item counted at two shelf prices comes back as two rows,
                // usually next to each other because of ORDER BY D.Ten. Each matching earlier row
                // is folded into the later row and then deleted, so the total builds up along the
                // run. For counts 3, 5 and 2 the last row ends with 10. SoLuongTon, ThanhTienVon
                // and ThanhTienGiaBiaKhiKiemKe are added up; every other column keeps the value of
                // the surviving later row. Items with the same name but other items in between are
                // not merged.
                for (int i = 1; i < dsThongKeHangKiemKe.HangKiemKe.Rows.Count; i++)
                {
                    firstRow = dsThongKeHangKiemKe.HangKiemKe.Rows[i - 1];
                    secondRow = dsThongKeHangKiemKe.HangKiemKe.Rows[i];

                    //neu cung ma hang
                    if (firstRow["VatTuHangHoaID"] is System.Guid && secondRow["VatTuHangHoaID"] is System.Guid &&
                        (System.Guid)firstRow["VatTuHangHoaID"] == (System.Guid)secondRow["VatTuHangHoaID"])
                    {
                        //cong don so luong ton
                        secondRow["SoLuongTon"] = (decimal)firstRow["SoLuongTon"] + (decimal)secondRow["SoLuongTon"];
                        // SoLuongTon is cast straight to decimal above, so both rows need a
                        // non-null count; the two money totals go through ConvertToDecimal
                        // instead.
                        secondRow["ThanhTienVon"] = GeneralLibs.CommonLib.ConvertToDecimal(firstRow["ThanhTienVon"]) + GeneralLibs.CommonLib.ConvertToDecimal(secondRow["ThanhTienVon"]);
                        secondRow["ThanhTienGiaBiaKhiKiemKe"] = GeneralLibs.CommonLib.ConvertToDecimal(firstRow["ThanhTienGiaBiaKhiKiemKe"]) + GeneralLibs.CommonLib.ConvertToDecimal(secondRow["ThanhTienGiaBiaKhiKiemKe"]);
                        // Delete only marks the row. It stays in Rows until AcceptChanges, so the
                        // indexes used by this loop do not shift.
                        firstRow.Delete();
                    }
                }

                BasicForms.FrmProgressBar.StartShowProgress();
                // Removes the rows deleted during the merge. The later loops and the write-back
                // then only see merged rows, and NewRow additions start from a clean table.
                this.dsThongKeHangKiemKe.HangKiemKe.AcceptChanges();



                // Book-stock comparison runs only when this box is ticked. Without it, the grid
                // shows counted rows only and the comparison columns are hidden.
                if (this.chkTinhTonTheoMay.Checked)
                {
                    //add hàng đã có giao dịch nhưng không có trong kiểm kê
                    System.Data.DataTable dtHangKhongCoNhungCoGiaoDichToKiemKeKho =
                        this.GetHangDaCoGiaoDichNhungKhongCoTrongKiemKe(cmd, selectedKhoID, thoiDiemDau, thoiDiemCuoi, ngayTinhTonKho);
                    // Adds items that had stock movements or non-zero closing stock but no
                    // count-slip line. They get no SoLuongTon, so they survive the final filter
                    // only when their book stock is non-zero. NhaXuatBan carries a marker text so
                    // they stand out in the grid.
                    foreach (System.Data.DataRow row in dtHangKhongCoNhungCoGiaoDichToKiemKeKho.Rows)
                    {
                        // Rows whose VatTuHangHoaID is not a Guid are skipped, and so are IDs for
                        // which GetByID returns null.
                        if (row["VatTuHangHoaID"] is System.Guid)
                        {
                            Lists.VatTuHangHoa vt = Lists.DanhMucVatTuHangHoa.Instance.GetByID((System.Guid)row["VatTuHangHoaID"]);
                            if (vt != null)
                            {
                                // Fields not set here, including SoLuongTon, DonGiaVon and the
                                // comparison columns, start with the table's default values.
                                System.Data.DataRow newRow = this.dsThongKeHangKiemKe.HangKiemKe.NewRow();
                                newRow["VatTuHangHoaID"] = vt.ID;
                                newRow["MaHang"] = vt.Ma;
                                newRow["TenHang"] = vt.Ten;
                                try
                                {
                                    // The group name lookup may throw. In that case the row is
                                    // added without a group name rather than skipped.
                                    newRow["TenNhom"] = vt.TenNhomHangHoa;
                                }
                                catch (Exception exp) { }
                                newRow["GiaBia"] = vt.GiaBia;
                                newRow["DonViTinh"] = vt.DonViTinh;
                                newRow["NhaXuatBan"] = "Hàng có tồn nhưng k có trong kiểm kê";

                                this.dsThongKeHangKiemKe.HangKiemKe.Rows.Add(newRow);
                            }
                        }
                    }
                    // count includes the rows just added, so the status text runs over the full
                    // table.
                    int count = this.dsThongKeHangKiemKe.HangKiemKe.Rows.Count;
                    int index = 0;

                    // This uses GetThoiDiemKhoaSoGanNhat, a different lookup from the
                    // GetThoiDiemChotSoDuGanNhat used by the helper. Its result supplies the
                    // snapshot start and the closing point ID for the cost fallback.
                    var tdKhoaSoGanNhat = Lists.DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoGanNhat(ngayTinhTonKho);

                    Lists.ThoiDiemKhoaSo tdKhoaSoTinhGiaVon = tdKhoaSoGanNhat;

                    // A cost closing point chosen by the user overrides the nearest closing point
                    // before the stock date.
                    if ((this.cmbThoiDiemKhoaSoTinhGiaVon.EditValue != null && this.cmbThoiDiemKhoaSoTinhGiaVon.EditValue is Guid &&
                        (Guid)this.cmbThoiDiemKhoaSoTinhGiaVon.EditValue != Guid.Empty))
                        tdKhoaSoTinhGiaVon = Lists.DanhMucThoiDiemKhoaSo.Instance.GetByID((Guid)this.cmbThoiDiemKhoaSoTinhGiaVon.EditValue);


                    // Two snapshots are taken for the same dates: one for all warehouses and one
                    // for the selected warehouse. With no warehouse selected, both get Guid.Empty.
                    System.Data.DataTable tonKhoTatCaKhoTheoNgay =
                        Lists.TonKho.GetTonKhoNhanh(tdKhoaSoGanNhat.ThoiDiem, ngayTinhTonKho, tdKhoaSoTinhGiaVon.ThoiDiem,
                        Guid.Empty, true, "1=1 AND 1=1");

                    System.Data.DataTable tonKhoTheoKhoTheoNgay =
                        Lists.TonKho.GetTonKhoNhanh(tdKhoaSoGanNhat.ThoiDiem, ngayTinhTonKho,
                        tdKhoaSoTinhGiaVon.ThoiDiem,// tinh gia von tai thoi diem nay
                        selectedKhoID, true, "1=1 AND 1=1");


                    // While this stays null, the DienGiai column of each row is left as loaded.
                    System.Data.DataTable dtDienGiai = null;
                    // The merged remark column is built and shown only when the current store name
                    // contains this text. For all other stores the column is hidden.
                    if (Lists.DanhMucStore.CurrentStoreNameUpper().Contains("TORSARA"))
                    {
                        // FOR XML PATH('') joins each item's distinct count-slip remarks into one
                        // string, separated by ' |@| '. strCondition adds the warehouse filter
                        // when a warehouse is chosen, and is "1 = 1" otherwise.
                        string queryDienGiai =
                            String.Format(
                            @"SELECT Main.VatTuHangHoaID, 
       LEFT(Main.CacDienGiai,Len(Main.CacDienGiai)) As DienGiaiTongHop 
FROM 
    ( 
        SELECT DISTINCT ST2.VatTuHangHoaID,  
            ( 
                SELECT ST1.DienGiai + ' |@| ' AS [text()] 
                FROM (SELECT DISTINCT D.ID VatTuHangHoaID--, D.Ma MaHang, D.Ten TenHang, SUM(C.Value1) SoLuongTon 
						, A.DienGiai 
						 FROM LoaiChungTu LCT INNER JOIN ChungTu A ON LCT.ID = A.LoaiChungTuID   
							 INNER JOIN  KhoanMucChungTu C ON A.ChungTuID = C.ChungTuID   
							 LEFT JOIN VatTuHangHoa D ON C.VatTuHangHoa1ID = D.ID   
							 LEFT JOIN NhomVatTuHangHoa E ON D.NhomVatTuHangHoaID = E.ID  
						 WHERE LCT.Ma = N'PhieuKiemKe'   
						 AND '{0}' <= A.Ngay AND A.Ngay <= '{1}'   
						AND {2}   
						GROUP BY  D.ID, D.Ma, D.Ten, E.Ten, A.DienGiai  
				) ST1 
                WHERE ST1.VatTuHangHoaID = ST2.VatTuHangHoaID 
                ORDER BY ST1.VatTuHangHoaID 
                FOR XML PATH ('') 
            ) [CacDienGiai] 
        FROM (SELECT DISTINCT D.ID VatTuHangHoaID--, D.Ma MaHang, D.Ten TenHang, SUM(C.Value1) SoLuongTon 
				, A.DienGiai 
				 FROM LoaiChungTu LCT INNER JOIN ChungTu A ON LCT.ID = A.LoaiChungTuID   
					 INNER JOIN  KhoanMucChungTu C ON A.ChungTuID = C.ChungTuID   
					 LEFT JOIN VatTuHangHoa D ON C.VatTuHangHoa1ID = D.ID   
					 LEFT JOIN NhomVatTuHangHoa E ON D.NhomVatTuHangHoaID = E.ID  
				 WHERE LCT.Ma = N'PhieuKiemKe'   
				 AND '{0}' <= A.Ngay AND A.Ngay <= '{1}'   
				AND {2}  
				GROUP BY  D.ID, D.Ma, D.Ten, E.Ten, A.DienGiai  
			) ST2 
    ) [Main] 
",
                            GeneralLibs.CommonLib.DateTimeRealDayForSQLToString(thoiDiemDau),
                             GeneralLibs.CommonLib.DateTimeRealDayForSQLToString(thoiDiemCuoi),
                            strCondition);
                        // LEN ignores trailing spaces, so LEFT(CacDienGiai, LEN(CacDienGiai))
                        // drops the final space of the last separator: remarks A and B come back
                        // as 'A |@| B |@|'. FOR XML PATH also turns characters such as & and <
                        // into XML entities. The query runs through GetDataBySql, not through cmd.
                        dtDienGiai = GeneralLibs.CommonLib.GetDataBySql(queryDienGiai);
                        this.colDienGiai.Visible = true;
                    }
                    else
                    {
                        this.colDienGiai.Visible = false;
                    }

                    // Commits the rows added above, so every row is Unchanged before the per-row
                    // loop writes into it.
                    this.dsThongKeHangKiemKe.HangKiemKe.AcceptChanges();
                    // Each row runs in its own try. A failure stops that row where it is, keeps
                    // the values already written, skips index++ for it and moves on to the next
                    // row.
                    foreach (System.Data.DataRow item in this.dsThongKeHangKiemKe.HangKiemKe.Rows)
                    {

                        try
                        {
                            //ton tinh theo kho
                            Guid vatTuHangHoaID = GeneralLibs.CommonLib.ConvertToGuid(item["VatTuHangHoaID"]);
                            Lists.VatTuHangHoa vt = Lists.DanhMucVatTuHangHoa.Instance.GetByID(vatTuHangHoaID);


                            System.Data.DataRow[] results, resultsOnlyKho;


                            // Both snapshots are matched on their ID column, and only the first
                            // matching row of each is read.
                            results = tonKhoTheoKhoTheoNgay.Select(String.Format("ID = '{0}'", vatTuHangHoaID));
                            resultsOnlyKho = tonKhoTatCaKhoTheoNgay.Select(String.Format("ID = '{0}'", vatTuHangHoaID));

                            decimal tonTheoKho = 0, tonTheoMay = 0, donGiaVonTaiThoiDiem = 0;
                            decimal tonTheoKiemKe = GeneralLibs.CommonLib.ConvertToDecimal(item["SoLuongTon"]);

                            // TonTheoMay is read from the all-warehouses snapshot (Guid.Empty).
                            // The warehouse-only figure comes from results.
                            if (resultsOnlyKho.Length > 0)
                                item["TonTheoMay"] = tonTheoMay =
                                GeneralLibs.CommonLib.ConvertToDecimal(resultsOnlyKho[0]["SoLuongTon"]);

                            try
                            {
                                if (dtDienGiai != null)
                                {
                                    System.Data.DataRow[] dienGiaiAr =
                                       dtDienGiai.Select(string.Format("VatTuHangHoaID = '{0}'", vatTuHangHoaID));
                                    // When the item has no remark row, dienGiaiAr[0] throws. The
                                    // empty catch below then leaves DienGiai blank for that row.
                                    item["DienGiai"] = GeneralLibs.CommonLib.ConvertToString(dienGiaiAr[0]["DienGiaiTongHop"]);
                                }
                            }
                            catch (Exception ex)
                            {
                            }

                            // Stock and cost are filled when the item has book stock in the chosen
                            // warehouse or a positive count. If results is empty, results[0]
                            // throws inside the try blocks. TonTheoKho then stays unset and the
                            // price starts at zero, which sends it to the fallback below.
                            if (results.Length > 0 ||
                                 tonTheoKiemKe > 0
                                 )
                            {
                                try
                                {
                                    item["TonTheoKho"] = tonTheoKho =
                                        GeneralLibs.CommonLib.ConvertToDecimal(results[0]["SoLuongTon"]);
                                }
                                catch (Exception) { }


                                try
                                {
                                    donGiaVonTaiThoiDiem = GeneralLibs.CommonLib.ConvertToDecimal(results[0]["DonGiaVon"]);
                                }
                                catch (Exception) { }

                                // A zero or negative cost from the stock snapshot is replaced by
                                // the average purchase cost for the warehouse, from the closing
                                // point up to the stock date.
                                if (donGiaVonTaiThoiDiem <= 0)
                                    donGiaVonTaiThoiDiem =
                                        Lists.DanhMucVatTuHangHoa.Instance.GetGiaVonNhapTrungBinhToanBoTheoKhoByID(vatTuHangHoaID,
                                        selectedKhoID, tdKhoaSoGanNhat.ID, tdKhoaSoTinhGiaVon.ThoiDiem,
                                        ngayTinhTonKho);

                                // GiaVonTheoMay keeps the unit cost actually used, from the
                                // snapshot or from the fallback, while DonGiaVon keeps the count
                                // query's average.
                                item["GiaVonTheoMay"] = donGiaVonTaiThoiDiem;
                                // Cost value uses the counted quantity, not book stock. For
                                // example, 4 counted at 25,000 gives 100,000.
                                item["ThanhTienVon"] = tonTheoKiemKe * donGiaVonTaiThoiDiem;
                            }

                            // The shortage is the counted quantity minus the warehouse book
                            // quantity, so a negative value means fewer were counted. For example,
                            // 8 counted against 10 on book gives -2. Rows whose book lookup failed
                            // give counted minus an unset TonTheoKho.
                            item["SoLuongMat"] = GeneralLibs.CommonLib.ConvertToDecimal(item["SoLuongTon"]) - GeneralLibs.CommonLib.ConvertToDecimal(item["TonTheoKho"]);
                            index++;
                            // With 120 rows, the status for the third processed row reads "Đã xử
                            // lý 3/ 120 dòng".
                            BasicForms.FrmProgressBar.Status = "Đã xử lý " + index + "/ " + count + " dòng";
                        }
                        catch (Exception exp) { }
                    }

                    // Shows the comparison columns only after the loop has filled them;
                    // colDienGiai was set separately above.
                    this.colTonTheoKho.Visible = true;
                    this.colTontheoMay.Visible = true;

                    this.colSoLuongMat.Visible = true;
                    this.colGiaVonTheoMay.Visible = true;
                }
                else
                {
                    this.colTonTheoKho.Visible = false;
                    this.colTontheoMay.Visible = false;

                    this.colSoLuongMat.Visible = false;
                    this.colGiaVonTheoMay.Visible = false;
                }
                try
                {
                    //bo cac dong so luong ton = 0 di
                    this.dsThongKeHangKiemKe.HangKiemKe.DefaultView.RowFilter =
                        "(SoLuongTon <> 0 AND SoLuongTon IS NOT NULL) OR (TonTheoKho <> 0 AND TonTheoKho IS NOT NULL) ";
                    // ToTable copies the filtered rows into a new table, so later changes to
                    // HangKiemKe reach the grid only when another handler binds the table itself.
                    // If the filter throws, the catch binds the whole table instead.
                    this.gridControl.DataSource = this.dsThongKeHangKiemKe.HangKiemKe.DefaultView.ToTable();
                }
                catch (Exception exp) { this.gridControl.DataSource = this.dsThongKeHangKiemKe.HangKiemKe; }
                #endregion

            }
            catch (Exception ex)
            {
                // Validation failures return before this try, so only failures during the load
                // itself reach here.
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                // Closing is allowed even when Open never ran or failed; setting conn to null only
                // clears the local variable.
                conn.Close();
                conn = null;
            }





            // Runs after the finally block, so the progress window closes even when the load
            // failed.
            BasicForms.FrmProgressBar.FinishShowProgress();
            // Number formatting is applied to gridView after every Load, whether or not it
            // succeeded.
            BasicForms.FrmBase.FormatNumberInGridView(this.gridView);
        }

        /// <summary>
        /// Prints gridControl with a title and a "Ngày : " line built from DateTime.Now in the
        /// current culture's format, so the printout shows the grid's current DataSource.
        /// </summary>
        private void btnPreview_Click(object sender, EventArgs e)
        {
            string ngay = "Ngày : " + DateTime.Now;
            this.PrintWithHeaderAndFooter(true, this.gridControl, true, true, "THỐNG KÊ HÀNG HÓA ĐÃ KIỂM KÊ", "", ngay, "", "");
        }

        /// <summary>
        /// Writes the rows of HangKiemKe into TonKho for the chosen closing point and then rebuilds
        /// the account balance chain. It uses the table as the last Load or TinhToanGiaVon left it.
        /// </summary>
        private void cmbUpdate_Click(object sender, EventArgs e)
        {
            // The cast assumes EditValue is a Guid when it is not null.
            if (this.cmbThoiDiemKhoaSo.EditValue == null || (Guid)this.cmbThoiDiemKhoaSo.EditValue == Guid.Empty)
            {
                MessageBox.Show("Chưa chọn thời điểm khóa sổ");
                return;
            }

            //Update vào kiểm kê
            Lists.ThoiDiemKhoaSo thoiDiemKhoaSo = Lists.DanhMucThoiDiemKhoaSo.Instance.GetByID((Guid)this.cmbThoiDiemKhoaSo.EditValue);
            BasicForms.FrmProgressBar.StartShowProgress();

            System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(GeneralLibs.LocalSettings.ConnectString);
            try
            {
                System.Data.SqlClient.SqlCommand cmd = conn.CreateCommand();
                conn.Open();

                BasicForms.FrmProgressBar.StartShowProgress();
                // index starts at 1 and is incremented after formatting, so the first row shows
                // 1/N and the last shows N/N.
                int index = 1, count = this.dsThongKeHangKiemKe.HangKiemKe.Rows.Count;
                // Writes closing stock for each row of the merged table into the chosen closing
                // point, using the selected warehouse. cmbKho must hold a Guid, or the cast at 568
                // throws.
                foreach (System.Data.DataRow item in this.dsThongKeHangKiemKe.HangKiemKe.Rows)
                {
                    // Skipped rows still advance the progress count.
                    if (item.RowState != System.Data.DataRowState.Deleted && item["VatTuHangHoaID"] is Guid &&
                        (Guid)item["VatTuHangHoaID"] != Guid.Empty)
                    {
                        Lists.TonKho tonKho = new Lists.TonKho();
                        tonKho.ThoiDiemKhoaSoID = (Guid)this.cmbThoiDiemKhoaSo.EditValue;
                        tonKho.KhoID = (Guid)this.cmbKho.EditValue;
                        tonKho.VatTuHangHoaID = (Guid)item["VatTuHangHoaID"];
                        // These direct casts throw on DBNull, for example on rows added without a
                        // count. The exception ends the whole write-back through the outer catch,
                        // and rows written before it stay written.
                        tonKho.SoLuong = (decimal)item["SoLuongTon"];
                        // DonGiaVon is the count query's average or TinhToanGiaVon's price, not
                        // GiaVonTheoMay. ThanhTienVon is written as the row holds it, which after
                        // a comparison Load is the counted quantity times GiaVonTheoMay.
                        tonKho.DonGia = (decimal)item["DonGiaVon"];
                        tonKho.ThanhTien = (decimal)item["ThanhTienVon"];

                        // Every row goes through the same open cmd, so all writes share this one
                        // connection.
                        tonKho.InsertOrUpdate2DB(cmd);
                    }
                    BasicForms.FrmProgressBar.Status = string.Format("Đã xử lý được {0}/{1}", index++, count);
                }

                //Điều chỉnh lại số dư tài khoản

                decimal tongGiaTriTonKho = Lists.TonKho.SumTongGiaTriTonKhoFromDB(thoiDiemKhoaSo.ID);

                Lists.SoDuTaiKhoan soDuTaiKhoan = new Lists.SoDuTaiKhoan();
                // The stock total goes in as the debit balance of this account, looked up by its
                // number.
                Lists.TaiKhoan tk = Lists.DanhMucTaiKhoan.Instance.GetBySoHieu("1561");
                // If GetBySoHieu returns null, reading tk.ID throws and the outer catch shows it;
                // the TonKho rows written above stay written.
                soDuTaiKhoan.TaiKhoanID = tk.ID;
                soDuTaiKhoan.ThoiDiemKhoaSoID = thoiDiemKhoaSo.ID;
                soDuTaiKhoan.DuNo = tongGiaTriTonKho;
                soDuTaiKhoan.InsertOrUpdate2DB(cmd);

                // Starts the walk from the account that GetByID returns for tk.ID, and each pass
                // moves one level up through TaiKhoanCha.
                Lists.TaiKhoan taiKhoanCha = Lists.DanhMucTaiKhoan.Instance.GetByID(tk.ID);
                // Walks up from the account to the root. Each parent is re-summed from its
                // subaccounts after the child below it has been stored, so the totals pass upward
                // in order.
                while (taiKhoanCha.TaiKhoanCha != null)
                {
                    Lists.SoDuTaiKhoan sdTaiKhoanCha = new Lists.SoDuTaiKhoan();
                    sdTaiKhoanCha.TaiKhoanID = taiKhoanCha.TaiKhoanCha.ID;
                    sdTaiKhoanCha.ThoiDiemKhoaSoID = thoiDiemKhoaSo.ID;
                    sdTaiKhoanCha.TongHopTuTieuKhoan(cmd);
                    sdTaiKhoanCha.InsertOrUpdate2DB(cmd);

                    taiKhoanCha = taiKhoanCha.TaiKhoanCha;
                }

                // Binds the live table, so rows hidden by Load's filter, such as zero counts, show
                // again.
                this.gridControl.DataSource = this.dsThongKeHangKiemKe.HangKiemKe;
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                conn.Close();
                conn = null;
            }

            // Runs after finally, so the progress window closes even when the update failed.
            BasicForms.FrmProgressBar.FinishShowProgress();
        }

        /// <summary>
        /// Recomputes the cost price and cost value of each row. It uses the chosen warehouse's
        /// remaining-value average when a warehouse is set, and the average across all warehouses
        /// otherwise. Both use the nearest closing point before the end date.
        /// </summary>
        private void TinhToanGiaVon()
        {
            // The closing point is looked up for dtNgayKetThuc, the end of the count period, not
            // for dtNgayTonKho.
            Lists.ThoiDiemKhoaSo thoiDiemKhoaSoTruocicuoKiemKe =
                 Lists.DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemChotSoDuGanNhat(this.dtNgayKetThuc.DateTime);

            Lists.ThoiDiemKhoaSo thoiDiemKhoaSoTinhGiaVon = thoiDiemKhoaSoTruocicuoKiemKe;
            // Same override rule as in btnLoad_Click's comparison step: a non-empty Guid in
            // cmbThoiDiemKhoaSoTinhGiaVon replaces the looked-up closing point as the cost time.
            if ((this.cmbThoiDiemKhoaSoTinhGiaVon.EditValue != null && this.cmbThoiDiemKhoaSoTinhGiaVon.EditValue is Guid &&
                    (Guid)this.cmbThoiDiemKhoaSoTinhGiaVon.EditValue != Guid.Empty))
                thoiDiemKhoaSoTinhGiaVon = Lists.DanhMucThoiDiemKhoaSo.Instance.GetByID((Guid)this.cmbThoiDiemKhoaSoTinhGiaVon.EditValue);

            BasicForms.FrmProgressBar.StartShowProgress();

            System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(GeneralLibs.LocalSettings.ConnectString);
            try
            {
                System.Data.SqlClient.SqlCommand cmd = conn.CreateCommand();
                conn.Open();

                BasicForms.FrmProgressBar.StartShowProgress();
                int index = 1, count = this.dsThongKeHangKiemKe.HangKiemKe.Rows.Count;
                foreach (System.Data.DataRow item in this.dsThongKeHangKiemKe.HangKiemKe.Rows)
                {
                    if (item.RowState != System.Data.DataRowState.Deleted && item["VatTuHangHoaID"] is Guid &&
                        (Guid)item["VatTuHangHoaID"] != Guid.Empty)
                    {
                        // The warehouse choice is checked again for each row, so all rows take the
                        // same branch as long as cmbKho does not change during the loop.
                        if ((this.cmbKho.EditValue != null && this.cmbKho.EditValue is Guid && (Guid)this.cmbKho.EditValue != Guid.Empty))
                        {
                            decimal donGiaVonTinhTheoKho =
                                Lists.DanhMucVatTuHangHoa.Instance.GetGiaVonTrungBinhTheoGiaTriConLaiToanBoTheoKhoByID(
                                (Guid)item["VatTuHangHoaID"], (Guid)this.cmbKho.EditValue, thoiDiemKhoaSoTruocicuoKiemKe.ID, thoiDiemKhoaSoTinhGiaVon.ThoiDiem, this.dtNgayKetThuc.DateTime);
                            item["DonGiaVon"] = donGiaVonTinhTheoKho;
                            // SoLuongTon is cast straight to decimal; for example, a price of
                            // 12,500 and a count of 8 give 100,000.
                            item["ThanhTienVon"] = donGiaVonTinhTheoKho * (decimal)item["SoLuongTon"];
                        }
                        else
                        {
                            // Without a warehouse, the price comes from
                            // GetGiaVonNhapTrungBinhToanBoCacKhoByID, which takes no warehouse ID.
                            decimal donGiaVonTinhTheoKho = Lists.DanhMucVatTuHangHoa.Instance.GetGiaVonNhapTrungBinhToanBoCacKhoByID(
                                (Guid)item["VatTuHangHoaID"], thoiDiemKhoaSoTruocicuoKiemKe.ID, thoiDiemKhoaSoTinhGiaVon.ThoiDiem, this.dtNgayKetThuc.DateTime);
                            item["DonGiaVon"] = donGiaVonTinhTheoKho;
                            item["ThanhTienVon"] = donGiaVonTinhTheoKho * (decimal)item["SoLuongTon"];
                        }
                    }
                    BasicForms.FrmProgressBar.Status = string.Format("Đã xử lý được {0}/{1}", index++, count);
                }


                // Binds the live table, so the recomputed prices show at once and without the Load
                // filter.
                this.gridControl.DataSource = this.dsThongKeHangKiemKe.HangKiemKe;
                // Hides the cost closing point selector once the costs have been recomputed.
                this.cmbThoiDiemKhoaSoTinhGiaVon.Visible = false;
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                conn.Close();
                conn = null;
            }

            BasicForms.FrmProgressBar.FinishShowProgress();
        }

        private void cmbThoiDiemKhoaSoTinhGiaVon_EditValueChanged(object sender, EventArgs e)
        {

        }

        private void nmrPhanTram_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Changes the catalogue only; nothing in HangKiemKe or the grid is touched.
        /// </summary>
        private void btnUpdateHangKDung_Click(object sender, EventArgs e)
        {
            // Asks for confirmation only after a load has set DataSource.
            if (this.gridControl.DataSource != null &&
                MessageBox.Show("Bạn có chắc chắn muốn chuyển những hàng không có trong danh sách kiểm kê sang không dùng?", "Xác nhận", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(GeneralLibs.LocalSettings.ConnectString);
                try
                {
                    conn.Open();
                    System.Data.SqlClient.SqlCommand cmd = conn.CreateCommand();
                    // Marks inactive every item in the catalogue that has no count-slip line in
                    // the period, across all warehouses. The selected warehouse is not used here.
                    cmd.CommandText = string.Format(@"UPDATE VatTuHangHoa SET TrangThai = 0
WHERE ID NOT IN( 
	SELECT DISTINCT B.VatTuHangHoa1ID  
	FROM ChungTu A INNER JOIN KhoanMucChungTu B ON A.ChungTuID = B.ChungTuID 
		INNER JOIN LoaiChungTu C ON A.LoaiChungTuID = C.ID AND C.Ma = 'PhieuKiemKe' 
	WHERE @NgayBatDau <= A.Ngay AND A.Ngay <= @NgayKetThuc  
) 
");
                    cmd.Parameters.Clear();
                    cmd.CommandType = System.Data.CommandType.Text;

                    // The range comes from the date editors at click time, which may differ from
                    // the range of the last Load.
                    cmd.Parameters.AddWithValue("@NgayBatDau", this.dtNgayBatDau.DateTime);
                    cmd.Parameters.AddWithValue("@NgayKetThuc", this.dtNgayKetThuc.DateTime);

                    BasicForms.FrmProgressBar.StartShowProgress("Đang cập nhật danh mục hàng hóa");
                    cmd.ExecuteNonQuery();
                    BasicForms.FrmProgressBar.FinishShowProgress();

                    BasicForms.FrmWarning.Show("Thông báo", "Đã cập nhật xong");
                }
                catch (Exception ex)
                {
                    BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
                }
                finally
                {
                    // FinishShowProgress here runs whether or not the update succeeded.
                    conn.Close();
                    BasicForms.FrmProgressBar.FinishShowProgress();
                }
            }
        }

        /// <summary>
        /// Exports whatever gridControl currently holds: the filtered copy after a Load, or
        /// HangKiemKe itself after an update.
        /// </summary>
        private void btnExportExcel_Click(object sender, EventArgs e)
        {
            // The cast gives null if DataSource is not a DataTable.
            System.Data.DataTable dt = this.gridControl.DataSource as System.Data.DataTable;
            GeneralLibs.ExportToExcel.ExportDataToExcel(dt);
        }

        /// <summary>
        /// Disposes components when disposing, then lets the base form dispose the rest.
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
        /// Creates and lays out the controls and wires the handlers: Load, cmbKho.KeyUp,
        /// cmbKyBaoCao.SelectedIndexChanged and the Click of btnLoad, btnPreview, cmbUpdate,
        /// btnUpdateHangKDung and btnExportExcel. gridView is read-only, sorted by TenHang, and
        /// shows an auto-filter row and footer sums. groupControl2, with cmbUpdate, starts hidden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmThongKeHangDaKiemKe_SoSanh));
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colDonGiaVon = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMaHang = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTenHang = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGiaBia = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDienGiai = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTenNhom = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTacGia = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNhaXuatBan = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSoLuongTon = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGiaBiaKhiKiemKe = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTonTheoKho = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTontheoMay = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGiaVonTheoMay = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colThanhTienVon = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSoLuongMat = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rItemLookUpEditDoiTuongNghiepVu = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.repositoryItemGridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.rItemGridLookUpEditTienTe = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.groupControl4 = new DevExpress.XtraEditors.GroupControl();
            this.label5 = new System.Windows.Forms.Label();
            this.rdoGiaVonMuaVao = new System.Windows.Forms.RadioButton();
            this.chkTinhTonTheoMay = new System.Windows.Forms.CheckBox();
            this.cmbKho = new CustomControls.MultiSearchDropDown();
            this.cmbThoiDiemKhoaSoTinhGiaVon = new CustomControls.MultiSearchDropDown();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.btnPreview = new DevExpress.XtraEditors.SimpleButton();
            this.btnLoad = new DevExpress.XtraEditors.SimpleButton();
            this.dtNgayBatDau = new DevExpress.XtraEditors.DateEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.dtNgayKetThuc = new DevExpress.XtraEditors.DateEdit();
            this.cmbKyBaoCao = new DevExpress.XtraEditors.ComboBoxEdit();
            this.label4 = new System.Windows.Forms.Label();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.dsThongKeHangKiemKe = new KiemKe.DsThongKeHangKiemKe();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.cmbThoiDiemKhoaSo = new CustomControls.MultiSearchDropDown();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbUpdate = new DevExpress.XtraEditors.SimpleButton();
            this.btnUpdateHangKDung = new DevExpress.XtraEditors.SimpleButton();
            this.dtNgayTonKho = new DevExpress.XtraEditors.DateEdit();
            this.label6 = new System.Windows.Forms.Label();
            this.btnExportExcel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemLookUpEditDoiTuongNghiepVu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemGridLookUpEditTienTe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).BeginInit();
            this.groupControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayBatDau.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayBatDau.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayKetThuc.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayKetThuc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbKyBaoCao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dsThongKeHangKiemKe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayTonKho.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayTonKho.Properties)).BeginInit();
            this.SuspendLayout();
            
            // 
            // printableComponentLink
            // 
            this.printableComponentLink.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("printableComponentLink.ImageStream")));
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(1164, 545);
            this.btnClose.Size = new System.Drawing.Size(103, 23);
            // 
            // gridControl
            // 
            this.gridControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            gridLevelNode1.RelationName = "Level1";
            this.gridControl.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.gridControl.Location = new System.Drawing.Point(12, 12);
            this.gridControl.MainView = this.gridView;
            this.gridControl.Name = "gridControl";
            this.gridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rItemLookUpEditDoiTuongNghiepVu,
            this.rItemGridLookUpEditTienTe});
            this.gridControl.Size = new System.Drawing.Size(1260, 389);
            this.gridControl.TabIndex = 28;
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
            // 
            // gridView
            // 
            this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colDonGiaVon,
            this.colMaHang,
            this.colTenHang,
            this.colGiaBia,
            this.colDienGiai,
            this.gridColumn1,
            this.colTenNhom,
            this.colTacGia,
            this.colNhaXuatBan,
            this.colSoLuongTon,
            this.colGiaBiaKhiKiemKe,
            this.colTonTheoKho,
            this.colTontheoMay,
            this.colGiaVonTheoMay,
            this.colThanhTienVon,
            this.colSoLuongMat});
            this.gridView.GridControl = this.gridControl;
            this.gridView.GroupPanelText = "Kéo và thả cột vào đây để nhóm theo cột";
            this.gridView.Name = "gridView";
            this.gridView.OptionsBehavior.Editable = false;
            this.gridView.OptionsCustomization.AllowGroup = false;
            this.gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView.OptionsView.AllowCellMerge = true;
            this.gridView.OptionsView.EnableAppearanceOddRow = true;
            this.gridView.OptionsView.ShowAutoFilterRow = true;
            this.gridView.OptionsView.ShowFooter = true;
            this.gridView.OptionsView.ShowGroupPanel = false;
            this.gridView.OptionsView.ShowIndicator = false;
            this.gridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colTenHang, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // colDonGiaVon
            // 
            this.colDonGiaVon.Caption = "Đơn giá vốn";
            this.colDonGiaVon.FieldName = "DonGiaVon";
            this.colDonGiaVon.Name = "colDonGiaVon";
            this.colDonGiaVon.OptionsColumn.AllowEdit = false;
            this.colDonGiaVon.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colDonGiaVon.Width = 99;
            // 
            // colMaHang
            // 
            this.colMaHang.Caption = "Mã hàng";
            this.colMaHang.FieldName = "MaHang";
            this.colMaHang.Name = "colMaHang";
            this.colMaHang.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colMaHang.OptionsColumn.ReadOnly = true;
            this.colMaHang.SummaryItem.DisplayFormat = "{0:### ### ### ###}";
            this.colMaHang.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
            this.colMaHang.Visible = true;
            this.colMaHang.VisibleIndex = 0;
            this.colMaHang.Width = 103;
            // 
            // colTenHang
            // 
            this.colTenHang.Caption = "Tên hàng";
            this.colTenHang.FieldName = "TenHang";
            this.colTenHang.Name = "colTenHang";
            this.colTenHang.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colTenHang.OptionsColumn.ReadOnly = true;
            this.colTenHang.SortMode = DevExpress.XtraGrid.ColumnSortMode.DisplayText;
            this.colTenHang.Visible = true;
            this.colTenHang.VisibleIndex = 1;
            this.colTenHang.Width = 203;
            // 
            // colGiaBia
            // 
            this.colGiaBia.Caption = "Giá bán lẻ";
            this.colGiaBia.FieldName = "GiaBia";
            this.colGiaBia.Name = "colGiaBia";
            this.colGiaBia.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colGiaBia.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.colGiaBia.Visible = true;
            this.colGiaBia.VisibleIndex = 2;

            // 
            // colDienGiai
            // 
            this.colDienGiai.Caption = "Diễn giải";
            this.colDienGiai.FieldName = "DienGiai";
            this.colDienGiai.Name = "colDienGiai";
            this.colDienGiai.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colDienGiai.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.colDienGiai.Visible = true;
            this.colDienGiai.VisibleIndex = 12;
            this.colDienGiai.Width = 73;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "T.Tiền giá bán lẻ";
            this.gridColumn1.FieldName = "ThanhTienGiaBiaKhiKiemKe";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.AllowEdit = false;
            this.gridColumn1.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn1.SummaryItem.DisplayFormat = "{0:### ### ### ###}";
            this.gridColumn1.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 4;
            this.gridColumn1.Width = 71;
            // 
            // colTenNhom
            // 
            this.colTenNhom.Caption = "Tên nhóm";
            this.colTenNhom.FieldName = "TenNhom";
            this.colTenNhom.Name = "colTenNhom";
            this.colTenNhom.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colTenNhom.OptionsColumn.ReadOnly = true;
            this.colTenNhom.Visible = true;
            this.colTenNhom.VisibleIndex = 5;
            this.colTenNhom.Width = 103;
            // 
            // colTacGia
            // 
            this.colTacGia.Caption = "Tác giả";
            this.colTacGia.FieldName = "TacGia";
            this.colTacGia.Name = "colTacGia";
            this.colTacGia.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colTacGia.OptionsColumn.ReadOnly = true;
            this.colTacGia.Width = 83;
            // 
            // colNhaXuatBan
            // 
            this.colNhaXuatBan.Caption = "NXB";
            this.colNhaXuatBan.FieldName = "NhaXuatBan";
            this.colNhaXuatBan.Name = "colNhaXuatBan";
            this.colNhaXuatBan.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colNhaXuatBan.OptionsColumn.ReadOnly = true;
            this.colNhaXuatBan.Width = 82;
            // 
            // colSoLuongTon
            // 
            this.colSoLuongTon.Caption = "Tồn thực tế";
            this.colSoLuongTon.FieldName = "SoLuongTon";
            this.colSoLuongTon.Name = "colSoLuongTon";
            this.colSoLuongTon.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colSoLuongTon.SummaryItem.DisplayFormat = "{0:### ### ### ###}";
            this.colSoLuongTon.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colSoLuongTon.UnboundType = DevExpress.Data.UnboundColumnType.Integer;
            this.colSoLuongTon.Visible = true;
            this.colSoLuongTon.VisibleIndex = 6;
            this.colSoLuongTon.Width = 83;
            // 
            // colGiaBiaKhiKiemKe
            // 
            this.colGiaBiaKhiKiemKe.Caption = "Giá bán lẻ khi kiểm kê";
            this.colGiaBiaKhiKiemKe.FieldName = "GiaBiaKhiKiemKe";
            this.colGiaBiaKhiKiemKe.Name = "colGiaBiaKhiKiemKe";
            this.colGiaBiaKhiKiemKe.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colGiaBiaKhiKiemKe.OptionsColumn.ReadOnly = true;
            this.colGiaBiaKhiKiemKe.Visible = true;
            this.colGiaBiaKhiKiemKe.VisibleIndex = 3;
            this.colGiaBiaKhiKiemKe.Width = 74;
            // 
            // colTonTheoKho
            // 
            this.colTonTheoKho.Caption = "Tồn theo kho";
            this.colTonTheoKho.FieldName = "TonTheoKho";
            this.colTonTheoKho.Name = "colTonTheoKho";
            this.colTonTheoKho.OptionsColumn.AllowEdit = false;
            this.colTonTheoKho.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colTonTheoKho.SummaryItem.DisplayFormat = "{0:### ### ### ###}";
            this.colTonTheoKho.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colTonTheoKho.Visible = true;
            this.colTonTheoKho.VisibleIndex = 7;
            this.colTonTheoKho.Width = 91;
            // 
            // colTontheoMay
            // 
            this.colTontheoMay.Caption = "Tổng tồn";
            this.colTontheoMay.FieldName = "TonTheoMay";
            this.colTontheoMay.Name = "colTontheoMay";
            this.colTontheoMay.OptionsColumn.AllowEdit = false;
            this.colTontheoMay.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colTontheoMay.SummaryItem.DisplayFormat = "{0:### ### ### ###}";
            this.colTontheoMay.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colTontheoMay.Visible = true;
            this.colTontheoMay.VisibleIndex = 8;
            this.colTontheoMay.Width = 84;
            // 
            // colGiaVonTheoMay
            // 
            this.colGiaVonTheoMay.Caption = "Giá vốn theo máy";
            this.colGiaVonTheoMay.FieldName = "GiaVonTheoMay";
            this.colGiaVonTheoMay.Name = "colGiaVonTheoMay";
            this.colGiaVonTheoMay.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colGiaVonTheoMay.SummaryItem.DisplayFormat = "{0:### ### ### ###}";
            this.colGiaVonTheoMay.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colGiaVonTheoMay.Visible = true;
            this.colGiaVonTheoMay.VisibleIndex = 9;
            this.colGiaVonTheoMay.Width = 112;
            // 
            // colThanhTienVon
            // 
            this.colThanhTienVon.Caption = "T.T vốn";
            this.colThanhTienVon.FieldName = "ThanhTienVon";
            this.colThanhTienVon.Name = "colThanhTienVon";
            this.colThanhTienVon.OptionsColumn.AllowEdit = false;
            this.colThanhTienVon.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colThanhTienVon.SummaryItem.DisplayFormat = "{0:### ### ### ###}";
            this.colThanhTienVon.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colThanhTienVon.Visible = true;
            this.colThanhTienVon.VisibleIndex = 10;
            this.colThanhTienVon.Width = 114;
            // 
            // colSoLuongMat
            // 
            this.colSoLuongMat.Caption = "S.Lượng mất";
            this.colSoLuongMat.FieldName = "SoLuongMat";
            this.colSoLuongMat.Name = "colSoLuongMat";
            this.colSoLuongMat.OptionsColumn.AllowEdit = false;
            this.colSoLuongMat.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colSoLuongMat.SummaryItem.DisplayFormat = "{0:### ### ### ###}";
            this.colSoLuongMat.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colSoLuongMat.Visible = true;
            this.colSoLuongMat.VisibleIndex = 11;
            this.colSoLuongMat.Width = 70;
            // 
            // rItemLookUpEditDoiTuongNghiepVu
            // 
            this.rItemLookUpEditDoiTuongNghiepVu.AutoHeight = false;
            this.rItemLookUpEditDoiTuongNghiepVu.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});

            this.rItemLookUpEditDoiTuongNghiepVu.DisplayMember = "Ten";
            this.rItemLookUpEditDoiTuongNghiepVu.Name = "rItemLookUpEditDoiTuongNghiepVu";
            this.rItemLookUpEditDoiTuongNghiepVu.ValueMember = "DoiTuongNghiepVuID";
            this.rItemLookUpEditDoiTuongNghiepVu.View = this.repositoryItemGridLookUpEdit1View;
            // 
            // repositoryItemGridLookUpEdit1View
            // 
            this.repositoryItemGridLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.repositoryItemGridLookUpEdit1View.Name = "repositoryItemGridLookUpEdit1View";
            this.repositoryItemGridLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.repositoryItemGridLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // rItemGridLookUpEditTienTe
            // 
            this.rItemGridLookUpEditTienTe.AutoHeight = false;
            this.rItemGridLookUpEditTienTe.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});

            this.rItemGridLookUpEditTienTe.DisplayMember = "Ten";
            this.rItemGridLookUpEditTienTe.Name = "rItemGridLookUpEditTienTe";
            this.rItemGridLookUpEditTienTe.ValueMember = "TienTeID";
            this.rItemGridLookUpEditTienTe.View = this.gridView1;
            // 
            // gridView1
            // 
            this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // groupControl4
            // 
            this.groupControl4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.groupControl4.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.groupControl4.Appearance.ForeColor = System.Drawing.Color.Black;
            this.groupControl4.Appearance.Options.UseBackColor = true;
            this.groupControl4.Appearance.Options.UseForeColor = true;

            this.groupControl4.Controls.Add(this.label5);
            this.groupControl4.Controls.Add(this.rdoGiaVonMuaVao);
            this.groupControl4.Controls.Add(this.chkTinhTonTheoMay);
            this.groupControl4.Controls.Add(this.cmbKho);
            this.groupControl4.Controls.Add(this.cmbThoiDiemKhoaSoTinhGiaVon);
            this.groupControl4.Controls.Add(this.label7);
            this.groupControl4.Controls.Add(this.label8);
            this.groupControl4.Location = new System.Drawing.Point(348, 407);
            this.groupControl4.Name = "groupControl4";
            this.groupControl4.Size = new System.Drawing.Size(354, 103);
            this.groupControl4.TabIndex = 29;
            this.groupControl4.Text = "Điều kiện tính giá vốn";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(5, 28);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(148, 13);
            this.label5.TabIndex = 15;
            this.label5.Text = "P.pháp tính giá vốn theo máy";
            // 
            // rdoGiaVonMuaVao
            // 
            this.rdoGiaVonMuaVao.AutoSize = true;
            this.rdoGiaVonMuaVao.Location = new System.Drawing.Point(266, 27);
            this.rdoGiaVonMuaVao.Name = "rdoGiaVonMuaVao";
            this.rdoGiaVonMuaVao.Size = new System.Drawing.Size(66, 17);
            this.rdoGiaVonMuaVao.TabIndex = 0;
            this.rdoGiaVonMuaVao.TabStop = true;
            this.rdoGiaVonMuaVao.Text = "Mua vào";
            this.rdoGiaVonMuaVao.UseVisualStyleBackColor = true;
            // 
            // chkTinhTonTheoMay
            // 
            this.chkTinhTonTheoMay.AutoSize = true;
            this.chkTinhTonTheoMay.Location = new System.Drawing.Point(232, 53);
            this.chkTinhTonTheoMay.Name = "chkTinhTonTheoMay";
            this.chkTinhTonTheoMay.Size = new System.Drawing.Size(113, 17);
            this.chkTinhTonTheoMay.TabIndex = 14;
            this.chkTinhTonTheoMay.Text = "Tính tồn theo máy";
            this.chkTinhTonTheoMay.UseVisualStyleBackColor = true;
            // 
            // cmbKho
            // 
            this.cmbKho.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbKho.DataSource = null;
            this.cmbKho.DataSourceRef = null;
            this.cmbKho.DisplayColumn = null;
            this.cmbKho.EditValue = null;
            this.cmbKho.Location = new System.Drawing.Point(71, 51);
            this.cmbKho.Name = "cmbKho";
            this.cmbKho.PopupHeight = 293;
            this.cmbKho.PopupWidth = 328;
            this.cmbKho.SearchWithNumber = true;
            this.cmbKho.ShouldSkipChangingEnterToTab = false;
            this.cmbKho.ShowAddButton = false;
            this.cmbKho.Size = new System.Drawing.Size(154, 20);
            this.cmbKho.SortColumn = "";
            this.cmbKho.TabIndex = 11;
            this.cmbKho.ValueColumn = null;
            this.cmbKho.KeyUp += new KeyEventHandler(this.cmbKho_KeyUp);
            // 
            // cmbThoiDiemKhoaSoTinhGiaVon
            // 
            this.cmbThoiDiemKhoaSoTinhGiaVon.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbThoiDiemKhoaSoTinhGiaVon.DataSource = null;
            this.cmbThoiDiemKhoaSoTinhGiaVon.DataSourceRef = null;
            this.cmbThoiDiemKhoaSoTinhGiaVon.DisplayColumn = null;
            this.cmbThoiDiemKhoaSoTinhGiaVon.EditValue = null;
            this.cmbThoiDiemKhoaSoTinhGiaVon.Location = new System.Drawing.Point(71, 77);
            this.cmbThoiDiemKhoaSoTinhGiaVon.Name = "cmbThoiDiemKhoaSoTinhGiaVon";
            this.cmbThoiDiemKhoaSoTinhGiaVon.PopupHeight = 293;
            this.cmbThoiDiemKhoaSoTinhGiaVon.PopupWidth = 328;
            this.cmbThoiDiemKhoaSoTinhGiaVon.SearchWithNumber = true;
            this.cmbThoiDiemKhoaSoTinhGiaVon.ShouldSkipChangingEnterToTab = false;
            this.cmbThoiDiemKhoaSoTinhGiaVon.ShowAddButton = false;
            this.cmbThoiDiemKhoaSoTinhGiaVon.Size = new System.Drawing.Size(190, 20);
            this.cmbThoiDiemKhoaSoTinhGiaVon.SortColumn = "";
            this.cmbThoiDiemKhoaSoTinhGiaVon.TabIndex = 12;
            this.cmbThoiDiemKhoaSoTinhGiaVon.ValueColumn = null;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.Crimson;
            this.label7.Location = new System.Drawing.Point(3, 80);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(52, 13);
            this.label7.TabIndex = 10;
            this.label7.Text = "Thời điểm";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.Crimson;
            this.label8.Location = new System.Drawing.Point(3, 54);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(25, 13);
            this.label8.TabIndex = 6;
            this.label8.Text = "Kho";
            // 
            // btnPreview
            // 
            this.btnPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPreview.Image = ((System.Drawing.Image)(resources.GetObject("btnPreview.Image")));
            this.btnPreview.Location = new System.Drawing.Point(580, 516);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(100, 23);
            this.btnPreview.TabIndex = 23;
            this.btnPreview.Text = "&Xem báo cáo";
            this.btnPreview.Click += new EventHandler(this.btnPreview_Click);
            // 
            // btnLoad
            // 
            this.btnLoad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnLoad.Image = ((System.Drawing.Image)(resources.GetObject("btnLoad.Image")));
            this.btnLoad.Location = new System.Drawing.Point(383, 516);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(87, 23);
            this.btnLoad.TabIndex = 24;
            this.btnLoad.Text = "Load";
            this.btnLoad.Click += new EventHandler(this.btnLoad_Click);
            // 
            // dtNgayBatDau
            // 
            this.dtNgayBatDau.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dtNgayBatDau.EditValue = null;
            this.dtNgayBatDau.Location = new System.Drawing.Point(120, 51);
            this.dtNgayBatDau.Name = "dtNgayBatDau";
            this.dtNgayBatDau.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtNgayBatDau.Properties.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.dtNgayBatDau.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtNgayBatDau.Properties.Mask.EditMask = "dd/MM/yyyy HH:mm";
            this.dtNgayBatDau.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtNgayBatDau.Size = new System.Drawing.Size(205, 20);
            this.dtNgayBatDau.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Crimson;
            this.label1.Location = new System.Drawing.Point(5, 54);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Ngày bắt đầu";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Crimson;
            this.label2.Location = new System.Drawing.Point(5, 80);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(74, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Ngày kết thúc";
            // 
            // dtNgayKetThuc
            // 
            this.dtNgayKetThuc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dtNgayKetThuc.EditValue = null;
            this.dtNgayKetThuc.Location = new System.Drawing.Point(120, 77);
            this.dtNgayKetThuc.Name = "dtNgayKetThuc";
            this.dtNgayKetThuc.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtNgayKetThuc.Properties.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.dtNgayKetThuc.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtNgayKetThuc.Properties.Mask.EditMask = "dd/MM/yyyy HH:mm";
            this.dtNgayKetThuc.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtNgayKetThuc.Size = new System.Drawing.Size(205, 20);
            this.dtNgayKetThuc.TabIndex = 3;
            // 
            // cmbKyBaoCao
            // 
            this.cmbKyBaoCao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbKyBaoCao.Location = new System.Drawing.Point(120, 25);
            this.cmbKyBaoCao.Name = "cmbKyBaoCao";
            this.cmbKyBaoCao.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbKyBaoCao.Properties.Items.AddRange(new object[] {
            "Cả năm",
            "Quý I",
            "Quý II",
            "Quý III",
            "Quý IV",
            "Tháng 1",
            "Tháng 2",
            "Tháng 3",
            "Tháng 4",
            "Tháng 5",
            "Tháng 6",
            "Tháng 7",
            "Tháng 8",
            "Tháng 9",
            "Tháng 10",
            "Tháng 11",
            "Tháng 12",
            "Hôm nay",
            "Tùy chọn"});
            this.cmbKyBaoCao.Size = new System.Drawing.Size(205, 20);
            this.cmbKyBaoCao.TabIndex = 1;
            this.cmbKyBaoCao.SelectedIndexChanged += new EventHandler(this.cmbKyBaoCao_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Crimson;
            this.label4.Location = new System.Drawing.Point(5, 28);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(87, 13);
            this.label4.TabIndex = 10;
            this.label4.Text = "Chọn kỳ báo cáo";
            // 
            // groupControl1
            // 
            this.groupControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.groupControl1.Controls.Add(this.label4);
            this.groupControl1.Controls.Add(this.cmbKyBaoCao);
            this.groupControl1.Controls.Add(this.dtNgayKetThuc);
            this.groupControl1.Controls.Add(this.label2);
            this.groupControl1.Controls.Add(this.label1);
            this.groupControl1.Controls.Add(this.dtNgayBatDau);
            this.groupControl1.Location = new System.Drawing.Point(12, 407);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(330, 103);
            this.groupControl1.TabIndex = 25;
            this.groupControl1.Text = "Kỳ thống kê kiểm kê";
            // 
            // dsThongKeHangKiemKe
            // 
            this.dsThongKeHangKiemKe.DataSetName = "DsThongKeHangKiemKe";
            this.dsThongKeHangKiemKe.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // groupControl2
            // 
            this.groupControl2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl2.Controls.Add(this.cmbThoiDiemKhoaSo);
            this.groupControl2.Controls.Add(this.label3);
            this.groupControl2.Controls.Add(this.cmbUpdate);
            this.groupControl2.Location = new System.Drawing.Point(1003, 438);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(269, 101);
            this.groupControl2.TabIndex = 30;
            this.groupControl2.Text = "Cập nhật vào thời điểm khóa sổ";
            this.groupControl2.Visible = false;
            // 
            // cmbThoiDiemKhoaSo
            // 
            this.cmbThoiDiemKhoaSo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbThoiDiemKhoaSo.DataSource = null;
            this.cmbThoiDiemKhoaSo.DataSourceRef = null;
            this.cmbThoiDiemKhoaSo.DisplayColumn = null;
            this.cmbThoiDiemKhoaSo.EditValue = null;
            this.cmbThoiDiemKhoaSo.Location = new System.Drawing.Point(65, 26);
            this.cmbThoiDiemKhoaSo.Name = "cmbThoiDiemKhoaSo";
            this.cmbThoiDiemKhoaSo.PopupHeight = 293;
            this.cmbThoiDiemKhoaSo.PopupWidth = 328;
            this.cmbThoiDiemKhoaSo.SearchWithNumber = true;
            this.cmbThoiDiemKhoaSo.ShouldSkipChangingEnterToTab = false;
            this.cmbThoiDiemKhoaSo.ShowAddButton = false;
            this.cmbThoiDiemKhoaSo.Size = new System.Drawing.Size(199, 20);
            this.cmbThoiDiemKhoaSo.SortColumn = "";
            this.cmbThoiDiemKhoaSo.TabIndex = 12;
            this.cmbThoiDiemKhoaSo.ValueColumn = null;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Crimson;
            this.label3.Location = new System.Drawing.Point(5, 28);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(52, 13);
            this.label3.TabIndex = 10;
            this.label3.Text = "Thời điểm";
            // 
            // cmbUpdate
            // 
            this.cmbUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbUpdate.Location = new System.Drawing.Point(161, 52);
            this.cmbUpdate.Name = "cmbUpdate";
            this.cmbUpdate.Size = new System.Drawing.Size(103, 44);
            this.cmbUpdate.TabIndex = 24;
            this.cmbUpdate.Text = "Cập nhật";
            this.cmbUpdate.Click += new EventHandler(this.cmbUpdate_Click);
            // 
            // btnUpdateHangKDung
            // 
            this.btnUpdateHangKDung.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnUpdateHangKDung.Location = new System.Drawing.Point(383, 545);
            this.btnUpdateHangKDung.Name = "btnUpdateHangKDung";
            this.btnUpdateHangKDung.Size = new System.Drawing.Size(293, 23);
            this.btnUpdateHangKDung.TabIndex = 24;
            this.btnUpdateHangKDung.Text = "Chuyển hàng không có kiểm kê thành không dùng";
            this.btnUpdateHangKDung.Click += new EventHandler(this.btnUpdateHangKDung_Click);
            // 
            // dtNgayTonKho
            // 
            this.dtNgayTonKho.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dtNgayTonKho.EditValue = null;
            this.dtNgayTonKho.Location = new System.Drawing.Point(149, 542);
            this.dtNgayTonKho.Name = "dtNgayTonKho";
            this.dtNgayTonKho.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtNgayTonKho.Properties.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.dtNgayTonKho.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtNgayTonKho.Properties.Mask.EditMask = "dd/MM/yyyy HH:mm";
            this.dtNgayTonKho.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtNgayTonKho.Size = new System.Drawing.Size(188, 20);
            this.dtNgayTonKho.TabIndex = 31;
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.Crimson;
            this.label6.Location = new System.Drawing.Point(17, 545);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(126, 13);
            this.label6.TabIndex = 32;
            this.label6.Text = "Ngày giờ tính tồn kho";
            // 
            // btnExportExcel
            // 
            this.btnExportExcel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnExportExcel.Image = ((System.Drawing.Image)(resources.GetObject("btnExportExcel.Image")));
            this.btnExportExcel.Location = new System.Drawing.Point(480, 516);
            this.btnExportExcel.Name = "btnExportExcel";
            this.btnExportExcel.Size = new System.Drawing.Size(89, 23);
            this.btnExportExcel.TabIndex = 2120;
            this.btnExportExcel.TabStop = false;
            this.btnExportExcel.Text = "Xuất excel";
            this.btnExportExcel.Click += new EventHandler(this.btnExportExcel_Click);

            // 
            // FrmThongKeHangDaKiemKe_SoSanh
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1284, 573);


            this.Controls.Add(this.btnExportExcel);

            this.Controls.Add(this.dtNgayTonKho);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.gridControl);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.groupControl4);
            this.Controls.Add(this.btnUpdateHangKDung);
            this.Controls.Add(this.btnLoad);
            this.Controls.Add(this.btnPreview);
            this.Name = "FrmThongKeHangDaKiemKe_SoSanh";
            this.Tag = "";
            this.Text = "Thống kê hàng đã kiểm kê";
            this.Load += new EventHandler(this.FrmThongKeHangDaKiemKe_Load);
            this.Controls.SetChildIndex(this.btnPreview, 0);
            this.Controls.SetChildIndex(this.btnLoad, 0);
            this.Controls.SetChildIndex(this.btnUpdateHangKDung, 0);
            this.Controls.SetChildIndex(this.groupControl4, 0);
            this.Controls.SetChildIndex(this.groupControl1, 0);
            this.Controls.SetChildIndex(this.gridControl, 0);
            this.Controls.SetChildIndex(this.groupControl2, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.dtNgayTonKho, 0);
            this.Controls.SetChildIndex(this.btnExportExcel, 0);


            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemLookUpEditDoiTuongNghiepVu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemGridLookUpEditTienTe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).EndInit();
            this.groupControl4.ResumeLayout(false);
            this.groupControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayBatDau.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayBatDau.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayKetThuc.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayKetThuc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbKyBaoCao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dsThongKeHangKiemKe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayTonKho.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayTonKho.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
