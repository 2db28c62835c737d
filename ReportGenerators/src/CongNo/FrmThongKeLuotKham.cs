/*
 * Builds a clinic visit and revenue report. The user picks a period and filters, and btnLoad_Click
 * turns them into one SQL text over registration tickets and two kinds of order lines, fills a
 * DataTable, binds it to the main grid and counts distinct new and returning patients into labels.
 * FrmThongKeLuotKham_Load must run first: it fills the pickers, creates the grid columns that
 * grouping and summaries find by FieldName, and loads the department list into dsBaoCao with every
 * Choose flag set. The department ticks, the date pickers and the check boxes are the shared state
 * each load reads. The money footers switch between an exact Sum and a Custom total rounded to
 * thousands by gridView_CustomSummaryCalculate, the radio buttons regroup the loaded rows through
 * NhomTheoTieuChi, and Preview prints the grid as last loaded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using GeneralLibs;
using BasicForms;
using CustomControls;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using System.Collections;
using DevExpress.XtraGrid.Views.Grid;
using Lists;
using CustomSecurity;
using ReportGenerators._raldeDor;
using DevExpress.XtraGrid.Columns;

namespace ReportGenerators.CongNo
{
    public partial class FrmThongKeLuotKham : FrmSupportPrintableComponents
    {
        #region declare fields
        private DevExpress.XtraEditors.GroupControl groupControl4;
        /// <summary>
        /// Doctor filter. Its value is a user ID matched against BacSiID, the ordering doctor on
        /// the ticket, not against the executing-doctor column.
        /// </summary>
        private MultiSearchDropDown cmbBacSi;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        protected DevExpress.XtraEditors.ComboBoxEdit cmbKyBaoCao;
        protected DevExpress.XtraEditors.DateEdit dtNgayKetThuc;
        protected System.Windows.Forms.Label label2;
        protected System.Windows.Forms.Label label1;
        protected DevExpress.XtraEditors.DateEdit dtNgayBatDau;
        protected DevExpress.XtraEditors.SimpleButton btnPreview;
        protected DevExpress.XtraEditors.SimpleButton btnLoad;
        protected System.Windows.Forms.Label label3;
        protected System.Windows.Forms.Label label4;
        public MultiSearchDropDown cmbThuNgan;
        public System.Windows.Forms.Label label12;
        /// <summary>
        /// Together with chkCoBHYT this pair chooses the insurance-card condition. Both start
        /// ticked in the designer, so by default no card condition is applied.
        /// </summary>
        private System.Windows.Forms.CheckBox chkKhongBHYT;
        private System.Windows.Forms.CheckBox chkCoBHYT;
        private System.Windows.Forms.RadioButton rdoGroupPhongBan;
        private System.Windows.Forms.RadioButton rdoGroupBacSiChiDinh;
        private System.Windows.Forms.RadioButton rdoGroupByThuNgan;
        protected DevExpress.XtraEditors.SimpleButton btnBoNhom;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit rItemLookUpEditDoiTuongNghiepVu;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemGridLookUpEdit1View;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit rItemGridLookUpEditTienTe;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        protected DevExpress.XtraGrid.Views.Grid.GridView gridView;
        protected DevExpress.XtraGrid.GridControl gridControl;
        protected System.Windows.Forms.Label label6;
        /// <summary>
        /// Organisation filter. It is matched against CoQuanBenhNhanID, which the query takes from
        /// the patient's organisation (B.CoQuanID), not from the ticket.
        /// </summary>
        private MultiSearchDropDown cmbCoQuan;
        private System.Windows.Forms.RadioButton rdoGroupDichVu;
        /// <summary>
        /// Starts ticked, so a plain load shows only rows whose ticket has DaThuTien = 1.
        /// </summary>
        private System.Windows.Forms.CheckBox chkChiHienDaThanhToan;
        private System.Windows.Forms.RadioButton rdoGroupBenhNhan;
        protected System.Windows.Forms.Label lblTongSoBenhNhan;
        /// <summary>
        /// When ticked, only doctor-order lines (ticket type PCĐBS) can appear. See where
        /// strDieu_Kien_BS_chi_dinh is built in btnLoad_Click.
        /// </summary>
        private System.Windows.Forms.CheckBox chkChiHienBSChiDinh;
        protected System.Windows.Forms.Label lblGhiChu1;
        protected System.Windows.Forms.Label lblGhiChu2;
        protected System.Windows.Forms.Label lblSumBNTaiKham;
        protected System.Windows.Forms.Label lblSumBNMoi;
        private DevExpress.XtraEditors.CheckEdit chkChooseAll;
        /// <summary>
        /// Department picker showing dsBaoCao.DoiTuongNghiepVu. Its Choose column is the only
        /// editable one, so ticks made here go straight into the table that btnLoad_Click reads.
        /// </summary>
        protected DevExpress.XtraGrid.GridControl gridControlDsPB;
        protected DevExpress.XtraGrid.Views.Grid.GridView gridViewDsPB;
        private DevExpress.XtraGrid.Columns.GridColumn colChoose1;
        private DevExpress.XtraGrid.Columns.GridColumn colMa1;
        private DevExpress.XtraGrid.Columns.GridColumn colTen1;
        private System.Windows.Forms.RadioButton rdoGroupBacSiThucHien;
        protected System.Windows.Forms.Label label5;
        /// <summary>
        /// Service filter. Unlike the other pickers it does not add a row condition; it selects
        /// whole patients through the patient list built in btnLoad_Click.
        /// </summary>
        private MultiSearchDropDown cmbDichVu;
        /// <summary>
        /// Starts ticked, so footers become rounded Custom totals when LamTronSoTong runs during
        /// the first load.
        /// </summary>
        private CheckBox chkLamTronSoTong;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region khai báo dataset
        /// <summary>
        /// Typed dataset that lives as long as the form. Only its DoiTuongNghiepVu table is used
        /// here, filled once at load, so department ticks survive from one load to the next until
        /// the form closes.
        /// </summary>
        DsBaoCaoClinicChung dsBaoCao = new DsBaoCaoClinicChung();
        #endregion

        #region init form
        /// <summary>
        /// Builds only the designer layout. Pickers, grid columns and the department list are set
        /// up in FrmThongKeLuotKham_Load.
        /// </summary>
        public FrmThongKeLuotKham()
        {
            InitializeComponent();
        }
        #endregion

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        #region Handles

        /// <summary>
        /// This returns the live table when a DataTable is bound, but a detached copy when a
        /// DataView is bound, so edits to the copy never reach the grid. It returns null when
        /// nothing is bound.
        /// </summary>
        private DataTable _GridDataSouce
        {
            get
            {
                if (gridControl.DataSource is DataTable)
                    return gridControl.DataSource as DataTable;
                else if (gridControl.DataSource is DataView)
                    return (gridControl.DataSource as DataView).ToTable();
                else return null;
            }

        }

        /// <summary>
        /// This rebuilds every column from scratch and unbinds the grid first. Grouping and
        /// summaries in NhomTheoTieuChi look columns up by these FieldNames, so renaming one breaks
        /// grouping.
        /// </summary>
        public void InitGridColumnsForPhieuDangKiKham()
        {
            // Because the grid is unbound first, calling this after a load leaves the grid empty
            // until the next btnLoad_Click binds fresh data.
            gridControl.DataSource = null;
            gridView.Columns.Clear();
            gridView.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Always;
            // With ColumnAutoWidth off, columns keep the widths set below and the grid scrolls
            // sideways instead of squeezing them into the visible area.
            gridView.OptionsView.ColumnAutoWidth = false;
            // stt hands out visible indexes in the order columns are added, so code order is
            // on-screen order. Inserting a column here shifts every later column by one.
            int stt = 0;
            DevExpress.XtraGrid.Columns.GridColumn col;
            col = new DevExpress.XtraGrid.Columns.GridColumn();
            col.Caption = "Mã";
            col.FieldName = "Ma";
            col.Name = "colMa";
            col.Visible = true;
            col.Width = 70;
            col.VisibleIndex = stt++;
            // The Count on Ma counts rows, one per ticket or per service line. It is not a count
            // of patients.
            col.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
            col.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            // The format groups digits in threes with spaces, so a row count of 1234567 reads as 1
            // 234 567 after the "Tổng số = " text.
            col.SummaryItem.DisplayFormat = "Tổng số = {0:### ### ### ##0}";
            // This merge flag does not last, because the loop at the end of this method sets
            // AllowMerge to False on every column.
            col.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
            gridView.Columns.Add(col);

            col = new DevExpress.XtraGrid.Columns.GridColumn();
            col.Caption = "Loại phiếu";
            col.FieldName = "TenLoaiPhieu";
            col.Name = "colTenLoaiPhieu";
            col.Visible = true;
            col.Width = 80;
            col.VisibleIndex = stt++;
            col.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            gridView.Columns.Add(col);

            col = new DevExpress.XtraGrid.Columns.GridColumn();
            col.Caption = "Ngày đăng kí";
            // Ngay is the ticket date A.Ngay. The query bounds this same field by day, and the
            // patient counting sorts on it.
            col.FieldName = "Ngay";
            col.Name = "colNgay";
            col.Visible = true;
            col.Width = 60;
            col.VisibleIndex = stt++;
            // The default sort is newest first. The patient counting does its own ascending sort,
            // so it does not depend on this.
            col.SortOrder = DevExpress.Data.ColumnSortOrder.Descending;
            col.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            col.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
            gridView.Columns.Add(col);

            col = new DevExpress.XtraGrid.Columns.GridColumn();
            col.Caption = "Mã bệnh nhân";
            // MaBenhNhan is the patient code B.Ma. The new/returning counts and the
            // group-by-patient option both key on it rather than on BenhNhanID.
            col.FieldName = "MaBenhNhan";
            col.Name = "colMaBenhNhan";
            col.Visible = true;
            col.Width = 70;
            col.VisibleIndex = stt++;
            col.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            col.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
            gridView.Columns.Add(col);

            col = new DevExpress.XtraGrid.Columns.GridColumn();
            col.Caption = "Bệnh nhân";
            col.FieldName = "TenBenhNhan";
            col.Name = "colBenhNhan";
            col.Visible = true;
            col.Width = 70;
            col.VisibleIndex = stt++;
            col.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            col.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
            gridView.Columns.Add(col);

            // These three columns go through the shared helper with no summary. stt++ is still
            // passed, so they take the next three visible positions like the hand-built columns.
            GeneralLibs.CommonLib.AddColummToGridControl(gridView, "colDienThoai", "Điện thoại", "DienThoai", 70, stt++, DevExpress.Data.SummaryItemType.None, DevExpress.Utils.DefaultBoolean.False, DevExpress.XtraGrid.Columns.FixedStyle.None);
            GeneralLibs.CommonLib.AddColummToGridControl(gridView, "colDiaChi", "Địa chỉ", "DiaChi", 100, stt++, DevExpress.Data.SummaryItemType.None, DevExpress.Utils.DefaultBoolean.False, DevExpress.XtraGrid.Columns.FixedStyle.None);
            // The AlmeTia field carries YTT.Ten from Clinic_AlmeTia, shown under the caption Người
            // giới thiệu. Its discount column further down is GiaCKChoAlmeTia.
            GeneralLibs.CommonLib.AddColummToGridControl(gridView, "colYTT", "Người giới thiệu", "AlmeTia", 70, stt++, DevExpress.Data.SummaryItemType.None, DevExpress.Utils.DefaultBoolean.False, DevExpress.XtraGrid.Columns.FixedStyle.None);

            col = new DevExpress.XtraGrid.Columns.GridColumn();
            col.Caption = "Tên cơ quan";
            col.FieldName = "TenCoQuan";
            col.Name = "colTenCoQuan";
            col.Visible = true;
            col.Width = 80;
            col.VisibleIndex = stt++;
            col.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            gridView.Columns.Add(col);

            //DanhMuc:Dịch vụ  
            DevExpress.XtraEditors.Controls.LookUpColumnInfo columnInfo = new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Ten", "Tên", 20);
            // The cell value stays DichVuID and the lookup over DanhMucDichVu supplies the shown
            // name. Because FilterMode is DisplayText, the auto-filter row searches the names, not
            // the IDs.
            DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit riledtDichVu = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            riledtDichVu.Columns.Add(columnInfo);
            riledtDichVu.ValueMember = "ID";
            riledtDichVu.DisplayMember = "Ten";
            riledtDichVu.DataSource = DanhMucDichVu.Instance.DataView;
            col = new DevExpress.XtraGrid.Columns.GridColumn();
            col.Caption = "Dịch vụ";
            col.FieldName = "DichVuID";
            col.Name = "colDichVu";
            col.ColumnEdit = riledtDichVu;
            col.Visible = true;
            col.Width = 80;
            col.VisibleIndex = stt++;
            col.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            gridView.Columns.Add(col);
            //End Danh muc Dịch VỤ

            //----------Người dùng:Bác sĩ
            DevExpress.XtraEditors.Controls.LookUpColumnInfo colBS = new DevExpress.XtraEditors.Controls.LookUpColumnInfo("FullName", "Tên", 20);
            // The lookup uses the full user list, not only the doctor group that feeds cmbBacSi,
            // so any user ID stored in BacSiID gets a name.
            DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit NguoiDung = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            NguoiDung.Columns.Add(colBS);
            NguoiDung.ValueMember = "ID";
            NguoiDung.DisplayMember = "FullName";
            NguoiDung.DataSource = CustomSecurity.UserList.Instance.DataTable.DefaultView;
            col = new DevExpress.XtraGrid.Columns.GridColumn();
            col.Caption = "Bác sĩ chỉ định";
            col.FieldName = "BacSiID";
            col.Name = "colBacSi";
            col.ColumnEdit = NguoiDung;
            col.Visible = true;
            col.VisibleIndex = stt++;
            col.Width = 70;
            col.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            gridView.Columns.Add(col);

            col = new DevExpress.XtraGrid.Columns.GridColumn();
            col.Caption = "Bác sĩ thực hiện";
            // BacSiThucHien is already a name (BS.FullName from BacSiXuLyID), so it needs no
            // lookup. On order lines it comes from the line, and on registration rows from the
            // ticket.
            col.FieldName = "BacSiThucHien";
            col.Name = "colBacSiXuLy";
            col.Visible = true;
            col.VisibleIndex = stt++;
            col.Width = 70;
            col.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            gridView.Columns.Add(col);

            col = new DevExpress.XtraGrid.Columns.GridColumn();
            col.Caption = "Thu ngân";
            // ThuNgan is the name of user F. Depending on the query variant chosen in
            // btnLoad_Click, that is the voucher's user or the ticket's second cashier.
            col.FieldName = "ThuNgan";
            col.Name = "colThuNgan";
            col.Visible = true;
            col.VisibleIndex = stt++;
            col.Width = 70;
            col.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            gridView.Columns.Add(col);

            col = new DevExpress.XtraGrid.Columns.GridColumn();
            col.Caption = "Y tá";
            // YTa is the name of the user in A.ThuNganID on order lines. On registration rows it
            // is an empty string, because that branch selects '' for it.
            col.FieldName = "YTa";
            col.Name = "colYTa";
            col.Visible = true;
            col.VisibleIndex = stt++;
            col.Width = 70;
            col.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            gridView.Columns.Add(col);
            //------End Người dùng: Bác sĩ, y tá...

            if (GeneralLibs.Config.DuocPhepSuDungPhieuThuKhiĐK == DuocPhepSuDungPhieuThuKhiĐKHayKhong.KhongDuocPhep)
            {
                col = new DevExpress.XtraGrid.Columns.GridColumn();
                col.Caption = "Số phiếu thu";
                col.FieldName = "SoPhieuThu";
                col.Name = "colSoPhieuThu";
                col.Visible = true;
                col.Width = 80;
                col.VisibleIndex = stt++;
                col.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
                gridView.Columns.Add(col);

                // The receipt date and amount columns are added only when the current user name
                // equals the one in this check. They take the next indexes, so for that user every
                // later column sits two places further right.
                if (CustomSecurity.User.CurUser.UserName == "SupAdmin")
                {
                    col = new DevExpress.XtraGrid.Columns.GridColumn();
                    col.Caption = "Ngày thu";
                    col.FieldName = "NgayPhieuThu";
                    col.Name = "colNgayPhieuThu";
                    col.Visible = true;
                    col.Width = 60;
                    col.VisibleIndex = stt++;
                    gridView.Columns.Add(col);

                    col = new DevExpress.XtraGrid.Columns.GridColumn();
                    col.Caption = "Tiền PT";
                    col.FieldName = "SoTienNTPhieuThu";
                    col.Name = "colSoTienNTPhieuThu";
                    col.Visible = true;
                    col.Width = 40;
                    col.VisibleIndex = stt++;
                    gridView.Columns.Add(col);
                }
            }

            // PhongBanID shows a name from DanhMucDoiTuongNghiepVu. On registration rows it is the
            // ticket's department; on order lines it is the department of the service's group
            // (NHOMDV.PhongBanID).
            columnInfo = new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Ten", "Tên", 20);
            DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit rileDoiTuongNghiepVu = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            rileDoiTuongNghiepVu.Columns.Add(columnInfo);
            rileDoiTuongNghiepVu.ValueMember = "ID";
            rileDoiTuongNghiepVu.DisplayMember = "Ten";
            rileDoiTuongNghiepVu.DataSource = DanhMucDoiTuongNghiepVu.Instance.DataView;
            col = new DevExpress.XtraGrid.Columns.GridColumn();
            col.Caption = "Phòng chuyên môn";
            col.FieldName = "PhongBanID";
            col.Name = "colPhongBan";
            col.ColumnEdit = rileDoiTuongNghiepVu;
            col.Visible = true;
            col.VisibleIndex = stt++;
            col.Width = 80;
            col.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            gridView.Columns.Add(col);

            //TaiKham
            col = new DevExpress.XtraGrid.Columns.GridColumn();
            col.Caption = "Tái khám";
            // TaiKham is worked out in SQL. It is 0 when characters 3 to 10 of the patient code
            // equal the ticket date written as yyyymmdd (CONVERT style 112), and 1 otherwise. So
            // only a patient whose code was made on the visit day counts as new.
            col.FieldName = "TaiKham";
            col.Name = "colTaiKham";
            col.Visible = true;
            col.Width = 30;
            col.VisibleIndex = stt++;
            col.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            gridView.Columns.Add(col);

            //TT BHYT
            col = new DevExpress.XtraGrid.Columns.GridColumn();
            col.Caption = "Có BHYT";
            // Under the caption Có BHYT the raw card number is shown. The card filter in
            // btnLoad_Click tests this same field for empty or NULL.
            col.FieldName = "SoTheBHYT";
            col.Name = "colSoTheBHYT";
            col.Visible = true;
            col.Width = 30;
            col.VisibleIndex = stt++;
            col.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            gridView.Columns.Add(col);

            col = new DevExpress.XtraGrid.Columns.GridColumn();
            col.Caption = "Tiền giá lẻ";
            // On registration rows this is A.TienGiaLe. On order lines it is GiaBan times SoLuong,
            // with a NULL quantity counted as 1.
            col.FieldName = "TienGiaLe";
            col.Name = "colTienGiaLe";
            col.Visible = true;
            col.Width = 50;
            col.VisibleIndex = stt++;
            col.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            col.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            col.SummaryItem.DisplayFormat = "{0:### ### ### ##0}";
            gridView.Columns.Add(col);

            //Chiết khấu
            col = new DevExpress.XtraGrid.Columns.GridColumn();
            col.Caption = "Tiền CK";
            // The discount is list price minus paid amount. For an order line with GiaBan 100 000,
            // SoLuong 2 and ThanhTien 180 000, TienGiaLe is 200 000 and TienChietKhau is 20 000.
            col.FieldName = "TienChietKhau";
            col.Name = "colTienCK";
            col.Visible = true;
            col.Width = 50;
            col.VisibleIndex = stt++;
            col.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            col.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            col.SummaryItem.DisplayFormat = "{0:### ### ### ##0}";
            gridView.Columns.Add(col);

            //ThanhToan
            col = new DevExpress.XtraGrid.Columns.GridColumn();
            col.Caption = "Tiền T.toán";
            // On order lines KM.ThanhTien lands in this column because a UNION ALL takes its
            // column names from the first SELECT. The three branches must therefore keep their
            // columns in the same order.
            col.FieldName = "TienThanhToan";
            col.Name = "colTienThanhToan";
            col.Visible = true;
            col.Width = 50;
            col.VisibleIndex = stt++;
            col.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            col.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            col.SummaryItem.DisplayFormat = "{0:### ### ### ##0}";
            gridView.Columns.Add(col);

            //thu nợ
            col = new DevExpress.XtraGrid.Columns.GridColumn();
            col.Caption = "Tiền nợ";
            // This is the amount due above what the customer handed over, else 0: due 500 000 and
            // given 300 000 gives 200 000. It is read from the ticket, so every line of one order
            // ticket carries the same value.
            col.FieldName = "TienTraLai";
            col.Name = "colTienTraLai";
            col.Visible = true;
            col.Width = 50;
            col.VisibleIndex = stt++;
            col.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            col.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            col.SummaryItem.DisplayFormat = "{0:### ### ### ##0}";
            gridView.Columns.Add(col);

            //Tiền chuyển khoản
            col = new DevExpress.XtraGrid.Columns.GridColumn();
            col.Caption = "Tiền chuyển khoản";
            // Order lines get a share of the ticket's transfer in proportion to the line total. A
            // ticket paid 1 000 000 with 400 000 by transfer gives a 250 000 line ROUND(250 000 ×
            // 400 000 / 1 000 000, 0) = 100 000. A ticket paid 0 or NULL gives 0 instead of
            // dividing by zero.
            col.FieldName = "TienChuyenKhoan";
            col.Name = "colTienChuyenKhoan";
            col.Visible = true;
            col.Width = 50;
            col.VisibleIndex = stt++;
            col.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            col.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            col.SummaryItem.DisplayFormat = "{0:### ### ### ##0}";
            gridView.Columns.Add(col);

            //Tiền mặt
            col = new DevExpress.XtraGrid.Columns.GridColumn();
            col.Caption = "Tiền mặt";
            // Cash is split the same way as the transfer. With the ticket above and 600 000 in
            // cash, the 250 000 line gets 150 000, so a line's cash and transfer add back to its
            // total before rounding.
            col.FieldName = "TienMat";
            col.Name = "colTienMat";
            col.Visible = true;
            col.Width = 50;
            col.VisibleIndex = stt++;
            col.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            col.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            col.SummaryItem.DisplayFormat = "{0:### ### ### ##0}";
            gridView.Columns.Add(col);

            //ThanhTienBenThu3
            col = new DevExpress.XtraGrid.Columns.GridColumn();
            col.Caption = "Tiền trả bên thứ 3";
            // Registration rows take A.TienTraBenThu3 and order lines take KM.ThanhTienBenThu3.
            // The order lines' profit, however, subtracts GiaBanBenThu3, a different field.
            col.FieldName = "ThanhTienBenThu3";
            col.Name = "colThanhTienBenThu3";
            col.Visible = true;
            col.Width = 50;
            col.VisibleIndex = stt++;
            col.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            col.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            col.SummaryItem.DisplayFormat = "{0:### ### ### ##0}";
            gridView.Columns.Add(col);

            //CK cho Bác sỹ
            col = new DevExpress.XtraGrid.Columns.GridColumn();
            col.Caption = "CK cho Bác sĩ";
            // Filled only when an executing doctor name exists, else 0. Whether it is negated for
            // negative amounts depends on the query variant.
            col.FieldName = "GiaCKChoBacSy";
            col.Name = "colGiaCKChoBacSy";
            col.Visible = true;
            col.Width = 50;
            col.VisibleIndex = stt++;
            col.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            col.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            col.SummaryItem.DisplayFormat = "{0:### ### ### ##0}";
            gridView.Columns.Add(col);

            //CK cho Y tá
            col = new DevExpress.XtraGrid.Columns.GridColumn();
            col.Caption = "CK cho Y tá";
            // Passed through from the ticket or line as stored, with no name check, unlike the
            // doctor and referrer discount columns.
            col.FieldName = "GiaCKChoYTa";
            col.Name = "colGiaCKChoYTa";
            col.Visible = true;
            col.Width = 50;
            col.VisibleIndex = stt++;
            col.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            col.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            col.SummaryItem.DisplayFormat = "{0:### ### ### ##0}";
            gridView.Columns.Add(col);

            col = new DevExpress.XtraGrid.Columns.GridColumn();
            col.Caption = "CK cho Người giới thiệu";
            col.FieldName = "GiaCKChoAlmeTia";
            // Filled only when a referrer name exists, and never negated in this column in either
            // variant. The profit formulas, by contrast, do negate it for negative amounts.
            col.Name = "colGiaCKChoAlmeTia";
            col.Visible = true;
            col.Width = 50;
            col.VisibleIndex = stt++;
            col.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            col.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            col.SummaryItem.DisplayFormat = "{0:### ### ### ##0}";
            gridView.Columns.Add(col);

            col = new DevExpress.XtraGrid.Columns.GridColumn();
            col.Caption = "Tiền thu về";
            // Profit per row depends on the branch. Registration = paid − third party − doctor
            // discount − referrer discount; doctor orders use strSQLTienBH; on-request orders =
            // line total − third-party price. A ticket paid 300 000 with 50 000 third party, 30
            // 000 doctor and 20 000 referrer gives 200 000.
            col.FieldName = "TienLai";
            col.Name = "colTienLai";
            col.Visible = true;
            col.Width = 50;
            col.VisibleIndex = stt++;
            col.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            col.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            col.SummaryItem.DisplayFormat = "{0:### ### ### ##0}";
            gridView.Columns.Add(col);

            col = new DevExpress.XtraGrid.Columns.GridColumn();
            col.Caption = "Ghi chú";
            col.FieldName = "GhiChu";
            col.Name = "colGhiChu";
            col.Visible = true;
            col.Width = 60;
            col.VisibleIndex = stt++;
            col.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            gridView.Columns.Add(col);

            //Da thu tien
            col = new DevExpress.XtraGrid.Columns.GridColumn();
            col.Caption = "Đã thu tiền";
            // DaThuTien comes from the ticket, so all lines of one order ticket pass or fail the
            // paid-only filter together.
            col.FieldName = "DaThuTien";
            col.Name = "colDaThuTien";
            col.Visible = true;
            col.Width = 30;
            col.VisibleIndex = stt++;
            col.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            gridView.Columns.Add(col);

            //Da gui thue
            col = new DevExpress.XtraGrid.Columns.GridColumn();
            col.Caption = "Đã gửi thuế";
            // These three columns come from {11}, placed after TBL.* in the outer SELECT, not from
            // the union branches. When the tax table is missing they hold false, 0 and NULL.
            col.FieldName = "DaGuiThue";
            col.Name = "colDaGuiThue";
            col.Visible = true;
            col.Width = 30;
            col.VisibleIndex = stt++;
            col.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            gridView.Columns.Add(col);

            //Tien da gui thue
            col = new DevExpress.XtraGrid.Columns.GridColumn();
            col.Caption = "Tiền đã gửi thuế";
            col.FieldName = "TienGuiThue";
            col.Name = "colTienGuiThue";
            col.Visible = true;
            col.Width = 50;
            col.VisibleIndex = stt++;
            col.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            col.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            col.SummaryItem.DisplayFormat = "{0:### ### ### ##0}";
            gridView.Columns.Add(col);

            //So HD thue
            col = new DevExpress.XtraGrid.Columns.GridColumn();
            col.Caption = "Số HĐ thuế";
            col.FieldName = "SoHoaDonThue";
            col.Name = "colSoHoaDonThue";
            col.Visible = true;
            col.Width = 40;
            col.VisibleIndex = stt++;
            col.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            gridView.Columns.Add(col);

            col = new DevExpress.XtraGrid.Columns.GridColumn();
            col.Caption = "TT Qua thẻ";
            col.FieldName = "ThanhToanQuaThe";
            col.Name = "colThanhToanQuaThe";
            col.Visible = true;
            col.Width = 30;
            col.VisibleIndex = stt++;
            col.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            gridView.Columns.Add(col);


            col = new DevExpress.XtraGrid.Columns.GridColumn();
            col.Caption = "Đã xử lý";
            // Taken from the ticket on registration rows and from the line on order lines, with
            // NULL shown as 0.
            col.FieldName = "DaXuLy";
            col.Name = "colDaXuLy";
            col.Visible = true;
            col.Width = 30;
            col.VisibleIndex = stt++;
            col.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            gridView.Columns.Add(col);


            // Every width set above is doubled here and then fixed, so the numbers above are half
            // the real pixel width. For example, 70 becomes 140.
            foreach (DevExpress.XtraGrid.Columns.GridColumn colLast in gridView.Columns)
            {
                colLast.Width *= 2;
                colLast.OptionsColumn.FixedWidth = true;
                colLast.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
                colLast.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False; //We do not allow merge cells
            }
        }
        private void FrmThongKeLuotKham_Load(object sender, EventArgs e)
        {
            // Returning here inside the designer keeps the catalogue and SQL calls below from
            // running.
            if (DesignMode)
                return;
            try
            {
                cmbKyBaoCao.SelectedText = "Hôm nay";

                string maNhom = "BacSi";
                // Only users in the group coded BacSi are offered as doctors, while the cashier
                // picker below lists every user.
                this.cmbBacSi.DataSource = UserList.Instance.GetDanhSachNguoiDungByMaNhom(maNhom).DefaultView;
                this.cmbBacSi.DisplayColumn = "FullName";
                this.cmbBacSi.ValueColumn = "ID";
                this.cmbBacSi.AddVisibleColumn("FullName", "Tên bác sĩ");

                maNhom = "ThuNgan";
                this.cmbThuNgan.DataSource = UserList.Instance.DataTable.DefaultView;
                this.cmbThuNgan.DisplayColumn = "FullName";
                this.cmbThuNgan.ValueColumn = "ID";
                this.cmbThuNgan.AddVisibleColumn("FullName", "Tên thu ngân");

                // The organisation and service pickers show code and name but store the ID, which
                // is the value the Guid checks in btnLoad_Click expect.
                this.cmbCoQuan.DataSource = DanhMucCoQuan.Instance.DataView;
                this.cmbCoQuan.DisplayColumn = "Ten";
                this.cmbCoQuan.ValueColumn = "ID";
                this.cmbCoQuan.AddVisibleColumn("Ma", "Mã", 100, 1);
                this.cmbCoQuan.AddVisibleColumn("Ten", "Tên", 320, 2);

                this.cmbDichVu.DataSource = DanhMucDichVu.Instance.DataView;
                this.cmbDichVu.DisplayColumn = "Ten";
                this.cmbDichVu.ValueColumn = "ID";
                this.cmbDichVu.AddVisibleColumn("Ma", "Mã", 100, 1);
                this.cmbDichVu.AddVisibleColumn("Ten", "Tên", 320, 2);

                // Columns must exist before LamTronSoTong and NhomTheoTieuChi run, because both
                // find columns by FieldName.
                this.InitGridColumnsForPhieuDangKiKham();
                foreach (DevExpress.XtraGrid.Columns.GridColumn col in gridView.Columns)
                {
                    col.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
                    col.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False; //We do not allow merge cells
                }

                // Only rows flagged as departments become choices. Merge adds them into the typed
                // table that both the department picker grid and the department filter read.
                dsBaoCao.DoiTuongNghiepVu.Merge(CommonLib.GetDataBySql("SELECT * FROM DoiTuongNghiepVu WHERE LaPhongBan = 1"));
                // The picker grid is bound to the same table object that btnLoad_Click and
                // chkChooseAll_CheckedChanged walk, so there is a single copy of the ticks.
                gridControlDsPB.DataSource = dsBaoCao.DoiTuongNghiepVu;

                // Ticking all here sets Choose on every department row before the first load.
                // Without it, the department filter would return no rows.
                chkChooseAll.Checked = true;
                lblGhiChu1.Visible = lblGhiChu2.Visible = false;
                FormatGridViewForCopyCell(gridView);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void cmbKyBaoCao_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The chosen period text and both date pickers are handed to
                // FrmThamSoBaoCao.ThietLapKhoangThoiGianBaoCao. Afterwards btnLoad_Click and
                // btnPreview_Click read only the pickers, so whatever this call leaves in them is
                // the range used.
                FrmThamSoBaoCao.ThietLapKhoangThoiGianBaoCao(cmbKyBaoCao.Text, cmbKyBaoCao, dtNgayBatDau, dtNgayKetThuc);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void cmbBacSi_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                // Pressing Delete resets the doctor filter to Guid.Empty, which btnLoad_Click
                // treats as "all doctors".
                this.cmbBacSi.EditValue = Guid.Empty;
            }
        }

        private void cmbPhongBan_KeyUp(object sender, KeyEventArgs e)
        {

        }

        /// <summary>
        /// Same Delete rule as the doctor picker: Guid.Empty makes btnLoad_Click skip the cashier
        /// parameter.
        /// </summary>
        private void cmbThuNgan_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                this.cmbThuNgan.EditValue = Guid.Empty;
            }
        }

        private void cmbCoQuan_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                this.cmbCoQuan.EditValue = Guid.Empty;
            }
        }

        /// <summary>
        /// Clearing the service filter to Guid.Empty also skips the extra patient-list query in
        /// btnLoad_Click.
        /// </summary>
        private void cmbDichVu_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                this.cmbDichVu.EditValue = Guid.Empty;
            }
        }

        private void gridView_CustomDrawRowIndicator(object sender, DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs e)
        {
            // Row numbers start at 1. Group rows have negative handles and keep their default
            // text.
            if (e.RowHandle >= 0)
                e.Info.DisplayText = (e.RowHandle + 1).ToString();
        }

        /// <summary>
        /// Runs the load in a fixed order: dates, period-lock check, receipt refresh, summary
        /// types, filters, one query, binding, then patient counts. An exception before binding
        /// leaves the previous rows in the grid, and the error reaches only the notifier.
        /// </summary>
        private void btnLoad_Click(object sender, EventArgs e)
        {
            DateTime dtFromDate = new DateTime(), dtToDate = new DateTime();
            // In this test mode the start date is forced to two days back, whatever the picker
            // shows. The lock-period check below still reads the pickers.
            if (LocalSettings.HeThong.CheDoBiKiemTra)
            {
                dtFromDate = DateTime.Now.AddDays(-2);
            }
            else
            {
                dtFromDate = dtNgayBatDau.DateTime;
            }
            // The end date comes from the picker in every mode; only the start date is forced in
            // test mode.
            dtToDate = dtNgayKetThuc.DateTime;
            // The check runs on the picker controls. If it fails, nothing is queried and the grid
            // keeps its previous data.
            if (!FrmThamSoBaoCao.CheckKyBaoCaoVaThoiDiemKhoaSo(dtNgayBatDau, dtNgayKetThuc))
                return;

            // This title text is built but not passed to the preview, which builds its own footer
            // from the pickers.
            string tieuDeTrongTuNgay = cmbKyBaoCao.Text;
            if (tieuDeTrongTuNgay == "Cả năm")
                tieuDeTrongTuNgay = "Năm " + Config.NamTaiChinh;
            else if (tieuDeTrongTuNgay == "Tùy chọn")
                tieuDeTrongTuNgay = string.Format("Từ ngày {0}/{1}/{2} đến ngày {3}/{4}/{5}", dtFromDate.Day, dtFromDate.Month, dtFromDate.Year, dtToDate.Day, dtToDate.Month, dtToDate.Year);

            // This runs before the report reads ChungTu, so receipt amounts are up to date when
            // they are joined.
            CommonLib.UpdatePhieuThuLechTien();
            // Summary types are switched before the query runs. The columns already exist from
            // load, so footers show rounded or plain totals as soon as the new data is bound.
            LamTronSoTong(chkLamTronSoTong.Checked);

            // Only the main query uses this connection. The service, department and tax-table
            // lookups go through CommonLib.GetDataBySql, which is not given it.
            SqlConnection conn = new SqlConnection(GeneralLibs.LocalSettings.ConnectString);
            try
            {
                // The progress bar starts before Open, and the finally block ends it, so it closes
                // even when Open fails.
                FrmProgressBar.StartShowProgress();
                conn.Open();
                SqlCommand cmd = conn.CreateCommand();
                // SqlCommand.CommandTimeout is in seconds. Config.TimeOut sets how long the large
                // union query may run before it is cancelled.
                cmd.CommandTimeout = Config.TimeOut;

                #region Xử lí điều kiện trong báo cáo

                // Each condition starts as "1 = 1", which is true on every row, so the fixed
                // "WHERE {0} AND {1} ..." template stays valid when a filter is off. "1 = 0" is
                // used where a filter must return nothing.
                string strDieuKienCoBHYT = "1 = 1";
                string strDieuKienBacSy = "1 = 1";
                string strDieuKienThuNgan = "1 = 1";
                string strDieuKienPhongBan = "1 = 1";
                string strDieuKienDichVu = "1 = 1";
                string strDieuKienTenCQ = "1 = 1";
                string strDieuKienBenhNhan = "1 = 1";
                string strDieu_Kien_Da_ThanhToan = "1 = 1";
                string strDieu_Kien_BS_chi_dinh = "1 = 1";

                // Guid.Empty means "no filter". The Delete key handlers set it to clear a choice.
                // The cast assumes EditValue holds a Guid whenever it is not null.
                if (cmbBacSi.EditValue != null && (Guid)cmbBacSi.EditValue != Guid.Empty)
                {
                    strDieuKienBacSy = "BacSiID = @BacSiID";
                    // Doctor, cashier and organisation go in as named parameters on cmd. The other
                    // filters, the dates and the ID lists are written into the SQL text itself.
                    cmd.Parameters.AddWithValue("@BacSiID", (Guid)cmbBacSi.EditValue);
                }

                if (cmbThuNgan.EditValue != null && (Guid)cmbThuNgan.EditValue != Guid.Empty)
                {
                    strDieuKienThuNgan = "UserID = @ThuNganID";
                    cmd.Parameters.AddWithValue("@ThuNganID", (Guid)cmbThuNgan.EditValue);
                }

                // The service filter keeps every row of any patient who had that service in the
                // period, not only the rows for that service. If no patient had it, "1 = 0"
                // returns an empty report.
                if (cmbDichVu.EditValue != null && (Guid)cmbDichVu.EditValue != Guid.Empty)
                {
                    string sqlBenhNhanChiDinhCoDV = "";
                    // The subquery reads Clinic_Phieu.DichVuID, the service stored on the ticket
                    // row, within the same day bounds as the main query.
                    sqlBenhNhanChiDinhCoDV = string.Format(@"SELECT DISTINCT BenhNhanID FROM Clinic_Phieu 
WHERE DichVuID = '{0}' AND '{1}' <= Ngay AND Ngay <= '{2}'  
", CommonLib.ConvertToGuid(cmbDichVu.EditValue), CommonLib.DateTimeRealDayForSQLToString(dtFromDate), CommonLib.DateTimeRealDayForSQLToString(dtToDate));
                    DataTable dtBenhNhanChiDinhCoDV = CommonLib.GetDataBySql(sqlBenhNhanChiDinhCoDV);
                    if (dtBenhNhanChiDinhCoDV != null && dtBenhNhanChiDinhCoDV.Rows.Count > 0)
                    {
                        strDieuKienBenhNhan = "BenhNhanID IN  (";
                        foreach (DataRow dr in dtBenhNhanChiDinhCoDV.Rows)
                        {

                            // Values are pasted as quoted literals and the last ", " is cut off.
                            // For example, two patients give "BenhNhanID IN ('a', 'b')".
                            strDieuKienBenhNhan += string.Format("'{0}', ", dr["BenhNhanID"]);
                        }

                        if (strDieuKienBenhNhan.EndsWith("', "))
                            strDieuKienBenhNhan = strDieuKienBenhNhan.Substring(0, strDieuKienBenhNhan.Length - 2) + ")";
                        else
                            strDieuKienBenhNhan = "1 = 0";
                    }
                    else
                    {
                        strDieuKienBenhNhan = "1 = 0";
                    }
                }

                // The department list is always applied. When no department row is ticked, the
                // list stays empty and "1 = 0" makes the report return nothing.
                strDieuKienPhongBan = "PhongBanID IN  (";
                foreach (DataRow dr in dsBaoCao.DoiTuongNghiepVu.Rows)
                {
                    // The cast to bool fails if a Choose cell is null. chkChooseAll sets every row
                    // at load, so all rows start with a value.
                    if ((bool)dr["Choose"])
                    {
                        strDieuKienPhongBan += string.Format("'{0}', ", dr["ID"]);
                    }
                }

                // The list is matched against TBL.PhongBanID, which on order lines is the
                // department of the service's group. A line therefore passes by its service's
                // department, even when its ticket was filed under another one.
                if (strDieuKienPhongBan.EndsWith("', "))
                    strDieuKienPhongBan = strDieuKienPhongBan.Substring(0, strDieuKienPhongBan.Length - 2) + ")";
                else
                    strDieuKienPhongBan = "1 = 0";

                // A patient with no organisation has NULL in CoQuanBenhNhanID, so once an
                // organisation is chosen such rows drop out.
                if (cmbCoQuan.EditValue != null && (Guid)cmbCoQuan.EditValue != Guid.Empty)
                {
                    strDieuKienTenCQ = "CoQuanBenhNhanID = @CoQuanID";
                    cmd.Parameters.AddWithValue("@CoQuanID", (Guid)cmbCoQuan.EditValue);
                }

                // Both boxes ticked leaves "1 = 1", meaning no card filter. Both unticked gives "1
                // = 0", meaning no rows. With only "has card" ticked, a NULL card number is
                // excluded, since NULL <> '' is not true.
                if (chkCoBHYT.Checked && !chkKhongBHYT.Checked)
                    strDieuKienCoBHYT = string.Format("SoTheBHYT <> ''");
                else if (!chkCoBHYT.Checked && chkKhongBHYT.Checked)
                    strDieuKienCoBHYT = string.Format("(SoTheBHYT = '' OR SoTheBHYT IS NULL)");
                else if (!chkCoBHYT.Checked && !chkKhongBHYT.Checked)
                    strDieuKienCoBHYT = "1 = 0";

                // The paid flag is tested in the outer query on DaThuTien, which every branch
                // takes from the ticket row A.
                if (chkChiHienDaThanhToan.Checked)
                    strDieu_Kien_Da_ThanhToan = "DaThuTien = 1";

                // This text becomes {6} and is added to the ticket-type join of all three
                // branches. The registration and on-request branches already require a different
                // LP.Ma, so with the box ticked only the PCĐBS branch can return rows.
                if (chkChiHienBSChiDinh.Checked)
                    strDieu_Kien_BS_chi_dinh = "LP.Ma = N'PCĐBS' ";

                // sửa trả bên thứ 3 nếu có thanh toán bên thứ 3 không giao cho BS
                string strSQLTienBH = @"KM.ThanhTien - (CASE WHEN KM.GiaBanBenThu3 IS NULL THEN 0 ELSE KM.GiaBanBenThu3 END) - (CASE WHEN ISNULL(BS.FullName, '') <> ''  THEN (CASE WHEN (KM.ThanhTien >= 0) THEN ISNULL(KM.GiaCKChoBacSy,0) ELSE -ISNULL(KM.GiaCKChoBacSy,0) END) ELSE 0 END)";
                // When the start date is on or after the cutoff in the code, the profit for
                // doctor-ordered lines also subtracts the referrer's discount. Each term is
                // wrapped in ISNULL so a missing amount does not make the whole profit NULL.
                // Earlier periods keep the older formula.
                if (dtFromDate >= new DateTime(2023, 7, 1))
                    strSQLTienBH =
                        "ISNULL(KM.ThanhTien,0) - ISNULL((CASE WHEN KM.GiaBanBenThu3 IS NULL THEN 0 ELSE KM.GiaBanBenThu3 END),0) \r\n" +
                        "- ISNULL((CASE WHEN ISNULL(BS.FullName, '') <> ''  THEN (CASE WHEN (KM.ThanhTien >= 0) THEN ISNULL(KM.GiaCKChoBacSy,0) ELSE -ISNULL(KM.GiaCKChoBacSy,0) END) ELSE 0 END),0) \r\n" +
                        "- ISNULL((CASE WHEN ISNULL(YTT.Ten, '') <> ''  THEN (CASE WHEN (KM.ThanhTien >= 0) THEN ISNULL(KM.GiaCKChoAlmeTia,0) ELSE -ISNULL(KM.GiaCKChoAlmeTia,0) END) ELSE 0 END),0) \r\n";

                // These defaults serve a database without the tax tables: three constant columns
                // for {11} and no join for {12}.
                string HD_thue_where = "";
                string HD_thue_cot = ", CAST(0 AS BIT) DaGuiThue, CAST(0 AS MONEY) TienGuiThue, CAST(NULL AS NVARCHAR(100)) SoHoaDonThue";
                string HD_thue_join = "";
                // The tax-invoice columns are joined only if the table exists in this database.
                // Otherwise the same three column names are emitted as constant false, zero and
                // NULL, so the grid columns still bind.
                DataTable dtCheckObjHDT = CommonLib.GetDataBySql(@"SELECT OBJECT_ID(N'dbo.Clinic_HoaDonThueChiTiet')");
                // OBJECT_ID yields NULL when dbo.Clinic_HoaDonThueChiTiet does not exist. The
                // single-value SELECT always returns one row, so Rows[0][0] is always there.
                if (CommonLib.ConvertToString(dtCheckObjHDT.Rows[0][0]) != "")
                {
                    // DaGuiThue is 1 only where the LEFT JOIN found a matching invoice line.
                    // SoHoaDonThue joins the invoice's KyHieu and SoHoaDon with a dash; a missing
                    // number leaves the KyHieu followed by the dash.
                    HD_thue_cot = ", CAST(CASE WHEN HDT.NguonID IS NULL THEN 0 ELSE 1 END AS BIT) DaGuiThue, ISNULL(HDT.TienGuiThue, 0) TienGuiThue, HDT.SoHoaDonThue";
                    // Only successful invoices are joined. NguonID matches NguonHoaDon, which is
                    // the 'P' + ticket id or 'K' + line id built inside the query, so a tax line
                    // ties to exactly one report row.
                    HD_thue_join = @"LEFT JOIN (SELECT C.NguonID, C.ThanhTien TienGuiThue, H.KyHieu + N'-' + ISNULL(H.SoHoaDon, N'') SoHoaDonThue 
           FROM Clinic_HoaDonThueChiTiet C INNER JOIN Clinic_HoaDonThue H ON H.ID = C.HoaDonThueID AND H.TrangThai = N'ThanhCong') HDT 
    ON HDT.NguonID = TBL.NguonHoaDon";
                }

                // Từ ngày dtFrom đến ngày dtTo
                string query = "";
                // The two query variants differ only in where the cashier comes from: the
                // receipt's user or the ticket's second cashier. The doctor discount sign rule
                // also differs: here it is flipped for negative amounts, and the other variant
                // does not flip it. The two must be kept in step when either is edited.
                if (LocalSettings.DuocPhepSuDungPhieuThuKhiDangKy == DuocPhepSuDungPhieuThuKhiĐKHayKhong.KhongDuocPhep)
                {
                    // Placeholders: {0}–{5} are the outer filters, {6} is the doctor-order filter
                    // on the ticket type join, {7}/{8} are the day bounds, {9} is the patient
                    // list, {10} is the profit expression, and {11}/{12} are the tax column and
                    // join.
                    query = string.Format(
                    @"SELECT TBL.* {11} FROM ( 
--Chi tiết dịch vụ theo phiếu đăng kí, 1 phiếu đăng kí chỉ có 1 dịch vụ 
SELECT D.So SoPhieuThu, D.Ngay NgayPhieuThu, D.SoTienNT SoTienNTPhieuThu, F.FullName ThuNgan, '' YTa,   
   'P' + CAST(A.ID AS VARCHAR(36)) NguonHoaDon, A.Ma, A.Ngay, A.BenhNhanID, A.BacSiID, A.PhongBanID, A.TinhTrangBenh, A.SoThuTuKham,  
   CASE WHEN SUBSTRING(B.Ma, 3,8) = CONVERT(VARCHAR(8), A.Ngay, 112) THEN CAST(0 AS BIT) ELSE CAST(1 AS BIT) END TaiKham,  
   A.TienGiaLe, A.TienGiaLe - A.TienThanhToan TienChietKhau, --Chỉ 1 dòng 1 PĐK nên lấy từ A 
   CASE WHEN ISNULL(A.TienThanhToan,0) > ISNULL(A.TienKhachDua,0) THEN ISNULL(A.TienThanhToan,0) - ISNULL(A.TienKhachDua,0) ELSE 0 END TienTraLai, 
   A.TienChuyenKhoan, A.TienMat, 
   A.SoTheBHYT, A.TienThanhToan, A.TienTraBenThu3 ThanhTienBenThu3,  A.GiaCKChoYTa, A.GhiChu, A.DaThuTien, ISNULL(A.DaXuLy, 0) DaXuLy,  
   A.TienThanhToan - ISNULL(A.TienTraBenThu3, 0)  
   - ISNULL((CASE WHEN ISNULL(BS.FullName, '') <> ''  THEN (CASE WHEN (A.TienThanhToan >= 0) THEN ISNULL(A.GiaCKChoBacSy,0) ELSE -ISNULL(A.GiaCKChoBacSy,0) END) ELSE 0 END),0) 
   - ISNULL((CASE WHEN ISNULL(YTT.Ten, '') <> ''  THEN (CASE WHEN (A.TienThanhToan >= 0) THEN ISNULL(A.GiaCKChoAlmeTia,0) ELSE -ISNULL(A.GiaCKChoAlmeTia,0) END) ELSE 0 END),0) TienLai, 
   A.DichVuID, B.Ma MaBenhNhan, B.Ten TenBenhNhan , B.DienThoai, C.Ten DienGiai, LP.Ten TenLoaiPhieu, A.ThanhToanQuaThe, 
   CQ.ID CoQuanBenhNhanID, CQ.Ten TenCoQuan 
   , BS.FullName BacSiThucHien, CASE WHEN ISNULL(BS.FullName, '') <> ''  THEN (CASE WHEN (A.TienThanhToan >= 0) THEN ISNULL(A.GiaCKChoBacSy,0) ELSE -ISNULL(A.GiaCKChoBacSy,0) END) ELSE 0 END GiaCKChoBacSy  
   , B.DiaChi, YTT.Ten AlmeTia, CASE WHEN ISNULL(YTT.Ten, '') <> '' THEN ISNULL(A.GiaCKChoAlmeTia,0) ELSE 0 END GiaCKChoAlmeTia  
FROM Clinic_Phieu A INNER JOIN Clinic_LoaiPhieu LP ON A.LoaiPhieuID = LP.ID AND LP.Ma = N'PĐK' AND {6}
	INNER JOIN Clinic_BenhNhan B ON A.BenhNhanID = B.ID  
   LEFT JOIN Clinic_CoQuan CQ ON CQ.ID = B.CoQuanID  
	LEFT JOIN Clinic_DichVu C ON C.ID = A.DichVuID  
	LEFT JOIN ChungTu D ON A.ID = D.Clinic_PhieuID  
	LEFT JOIN [User] E ON A.ThuNganID = E.ID 
	LEFT JOIN [User] F ON D.UserID = F.ID 
	LEFT JOIN [User] BS ON A.BacSiXuLyID = BS.ID 
	LEFT JOIN Clinic_AlmeTia YTT ON YTT.ID = A.AlmeTiaID 
WHERE {9} AND '{7}' <= A.Ngay AND A.Ngay <= '{8}' 
UNION ALL 
--Chi tiết dịch vụ theo phiếu chỉ định của bác sĩ, có tiền CK cho BS, 1 phiếu chỉ định có nhiều dịch vụ 
SELECT D.So SoPhieuThu, D.Ngay NgayPhieuThu, D.SoTienNT SoTienNTPhieuThu, F.FullName ThuNgan, E.FullName YTa,   
   'K' + CAST(KM.ID AS VARCHAR(36)) NguonHoaDon, A.Ma, A.Ngay, A.BenhNhanID, A.BacSiID, NHOMDV.PhongBanID, A.TinhTrangBenh, A.SoThuTuKham, 
   CASE WHEN SUBSTRING(B.Ma, 3,8) = CONVERT(VARCHAR(8), A.Ngay, 112) THEN CAST(0 AS BIT) ELSE CAST(1 AS BIT) END TaiKham,  
   KM.GiaBan * ISNULL(KM.SoLuong, 1), KM.GiaBan * ISNULL(KM.SoLuong, 1) - KM.ThanhTien, --Nhiều dòng trên 1 PCĐ nên lấy từ KM là từng dòng; giá lẻ phải nhân số lượng, nếu không dòng SL > 1 bị CK âm 
   CASE WHEN ISNULL(A.TienThanhToan,0) > ISNULL(A.TienKhachDua,0) THEN ISNULL(A.TienThanhToan,0) - ISNULL(A.TienKhachDua,0) ELSE 0 END TienTraLai, 
   --Phiếu chỉ định nhiều dòng: chia tiền CK/tiền mặt của phiếu theo tỉ lệ tiền từng dòng, lấy nguyên A.TienMat thì bị cộng lặp 
   CASE WHEN ISNULL(A.TienThanhToan, 0) = 0 THEN 0 ELSE ROUND(KM.ThanhTien * ISNULL(A.TienChuyenKhoan, 0) / A.TienThanhToan, 0) END TienChuyenKhoan, 
   CASE WHEN ISNULL(A.TienThanhToan, 0) = 0 THEN 0 ELSE ROUND(KM.ThanhTien * ISNULL(A.TienMat, 0) / A.TienThanhToan, 0) END TienMat, 
   A.SoTheBHYT, KM.ThanhTien, KM.ThanhTienBenThu3, KM.GiaCKChoYTa, A.GhiChu, A.DaThuTien, ISNULL(KM.DaXuLy, 0) DaXuLy,  
   {10} TienLai, 
   KM.DichVuID, B.Ma MaBenhNhan, B.Ten TenBenhNhan, B.DienThoai, C.Ten DienGiai, LP.Ten TenLoaiPhieu, A.ThanhToanQuaThe, 
   CQ.ID CoQuanBenhNhanID, CQ.Ten TenCoQuan 
   , BS.FullName BacSiThucHien, CASE WHEN ISNULL(BS.FullName, '') <> ''  THEN (CASE WHEN (KM.ThanhTien >= 0) THEN ISNULL(KM.GiaCKChoBacSy,0) ELSE -ISNULL(KM.GiaCKChoBacSy,0) END) ELSE 0 END GiaCKChoBacSy 
   , B.DiaChi, YTT.Ten AlmeTia, CASE WHEN ISNULL(YTT.Ten, '') <> '' THEN ISNULL(KM.GiaCKChoAlmeTia,0) ELSE 0 END GiaCKChoAlmeTia  
FROM Clinic_Phieu A INNER JOIN Clinic_LoaiPhieu LP ON A.LoaiPhieuID = LP.ID AND LP.Ma IN( N'PCĐBS') AND {6}
	INNER JOIN Clinic_KhoanMucPhieu KM ON A.ID = KM.PhieuID 
	INNER JOIN Clinic_BenhNhan B ON A.BenhNhanID = B.ID  
   LEFT JOIN Clinic_CoQuan CQ ON CQ.ID = B.CoQuanID  
	LEFT JOIN Clinic_DichVu C ON C.ID = KM.DichVuID  
	INNER JOIN Clinic_NhomDichVu NHOMDV ON C.NhomDichVuID = NHOMDV.ID 
	LEFT JOIN ChungTu D ON A.ID = D.Clinic_PhieuID  
	LEFT JOIN [User] E ON A.ThuNganID = E.ID 
	LEFT JOIN [User] F ON D.UserID = F.ID 
	LEFT JOIN [User] BS ON KM.BacSiXuLyID = BS.ID 
	LEFT JOIN Clinic_AlmeTia YTT ON YTT.ID = A.AlmeTiaID 
WHERE {9} AND '{7}' <= A.Ngay AND A.Ngay <= '{8}' 
UNION ALL 
--Chi tiết dịch vụ theo phiếu chỉ định theo yêu cầu, không có CK cho BS 
SELECT D.So SoPhieuThu, D.Ngay NgayPhieuThu, D.SoTienNT SoTienNTPhieuThu, F.FullName ThuNgan, E.FullName YTa,   
   'K' + CAST(KM.ID AS VARCHAR(36)) NguonHoaDon, A.Ma, A.Ngay, A.BenhNhanID, A.BacSiID, NHOMDV.PhongBanID, A.TinhTrangBenh, A.SoThuTuKham,  
   CASE WHEN SUBSTRING(B.Ma, 3,8) = CONVERT(VARCHAR(8), A.Ngay, 112) THEN CAST(0 AS BIT) ELSE CAST(1 AS BIT) END TaiKham,  
   KM.GiaBan * ISNULL(KM.SoLuong, 1), KM.GiaBan * ISNULL(KM.SoLuong, 1) - KM.ThanhTien, --Nhiều dòng trên 1 PCĐ nên lấy từ KM là từng dòng; giá lẻ phải nhân số lượng, nếu không dòng SL > 1 bị CK âm 
   CASE WHEN ISNULL(A.TienThanhToan,0) > ISNULL(A.TienKhachDua,0) THEN ISNULL(A.TienThanhToan,0) - ISNULL(A.TienKhachDua,0) ELSE 0 END TienTraLai, 
   --Phiếu chỉ định nhiều dòng: chia tiền CK/tiền mặt của phiếu theo tỉ lệ tiền từng dòng, lấy nguyên A.TienMat thì bị cộng lặp 
   CASE WHEN ISNULL(A.TienThanhToan, 0) = 0 THEN 0 ELSE ROUND(KM.ThanhTien * ISNULL(A.TienChuyenKhoan, 0) / A.TienThanhToan, 0) END TienChuyenKhoan, 
   CASE WHEN ISNULL(A.TienThanhToan, 0) = 0 THEN 0 ELSE ROUND(KM.ThanhTien * ISNULL(A.TienMat, 0) / A.TienThanhToan, 0) END TienMat, 
   A.SoTheBHYT, KM.ThanhTien, KM.ThanhTienBenThu3, KM.GiaCKChoYTa, A.GhiChu, A.DaThuTien, ISNULL(KM.DaXuLy, 0) DaXuLy, 
   KM.ThanhTien - (CASE WHEN KM.GiaBanBenThu3 IS NULL THEN 0 ELSE KM.GiaBanBenThu3 END) TienLai, 
   KM.DichVuID, B.Ma MaBenhNhan, B.Ten TenBenhNhan,  B.DienThoai, C.Ten DienGiai, LP.Ten TenLoaiPhieu, A.ThanhToanQuaThe, 
   CQ.ID CoQuanBenhNhanID, CQ.Ten TenCoQuan 
   , BS.FullName BacSiThucHien, CASE WHEN ISNULL(BS.FullName, '') <> ''  THEN (CASE WHEN (KM.ThanhTien >= 0) THEN ISNULL(KM.GiaCKChoBacSy,0) ELSE -ISNULL(KM.GiaCKChoBacSy,0) END) ELSE 0 END GiaCKChoBacSy 
   , B.DiaChi, YTT.Ten AlmeTia, CASE WHEN ISNULL(YTT.Ten, '') <> '' THEN ISNULL(KM.GiaCKChoAlmeTia,0) ELSE 0 END GiaCKChoAlmeTia  
FROM Clinic_Phieu A INNER JOIN Clinic_LoaiPhieu LP ON A.LoaiPhieuID = LP.ID AND LP.Ma IN( N'PCĐLT') AND {6}
	INNER JOIN Clinic_KhoanMucPhieu KM ON A.ID = KM.PhieuID 
	INNER JOIN Clinic_BenhNhan B ON A.BenhNhanID = B.ID  
   LEFT JOIN Clinic_CoQuan CQ ON CQ.ID = B.CoQuanID  
	LEFT JOIN Clinic_DichVu C ON C.ID = KM.DichVuID  
	INNER JOIN Clinic_NhomDichVu NHOMDV ON C.NhomDichVuID = NHOMDV.ID 
	LEFT JOIN ChungTu D ON A.ID = D.Clinic_PhieuID  
	LEFT JOIN [User] E ON A.ThuNganID = E.ID 
	LEFT JOIN [User] F ON D.UserID = F.ID 
	LEFT JOIN [User] BS ON KM.BacSiXuLyID = BS.ID 
	LEFT JOIN Clinic_AlmeTia YTT ON YTT.ID = A.AlmeTiaID 
WHERE {9} AND '{7}' <= A.Ngay AND A.Ngay <= '{8}' 
) AS TBL {12} 
WHERE {0} AND {1} AND {2} AND {3} AND {4} AND {5}
	AND '{7}' <= Ngay AND Ngay <= '{8}' 
", strDieuKienBacSy, strDieuKienThuNgan, strDieuKienPhongBan, strDieuKienTenCQ, strDieuKienCoBHYT, strDieu_Kien_Da_ThanhToan,
  strDieu_Kien_BS_chi_dinh, CommonLib.DateTimeRealDayForSQLToString(dtFromDate), CommonLib.DateTimeRealDayForSQLToString(dtToDate), strDieuKienBenhNhan,
  strSQLTienBH, HD_thue_cot, HD_thue_join);
                }
                else
                {
                    // Same three-branch text as the first variant, except that user F comes from
                    // A.ThuNgan2ID and the GiaCKChoBacSy columns keep the stored sign. The
                    // registration profit and strSQLTienBH still negate the doctor discount for
                    // negative amounts, so on a negative row the shown discount and the one
                    // subtracted in TienLai differ in sign.
                    query = string.Format(
                    @"SELECT TBL.* {11} FROM ( 
--Chi tiết dịch vụ theo phiếu đăng kí, 1 phiếu đăng kí chỉ có 1 dịch vụ 
SELECT D.So SoPhieuThu, D.Ngay NgayPhieuThu, D.SoTienNT SoTienNTPhieuThu, F.FullName ThuNgan, '' YTa,   
   'P' + CAST(A.ID AS VARCHAR(36)) NguonHoaDon, A.Ma, A.Ngay, A.BenhNhanID, A.BacSiID, A.PhongBanID, A.TinhTrangBenh, A.SoThuTuKham,  
   CASE WHEN SUBSTRING(B.Ma, 3,8) = CONVERT(VARCHAR(8), A.Ngay, 112) THEN CAST(0 AS BIT) ELSE CAST(1 AS BIT) END TaiKham,  
   A.TienGiaLe, A.TienGiaLe - A.TienThanhToan TienChietKhau, --Chỉ 1 dòng 1 PĐK nên lấy từ A 
   CASE WHEN ISNULL(A.TienThanhToan,0) > ISNULL(A.TienKhachDua,0) THEN ISNULL(A.TienThanhToan,0) - ISNULL(A.TienKhachDua,0) ELSE 0 END TienTraLai, 
   A.TienChuyenKhoan, A.TienMat, 
   A.SoTheBHYT, A.TienThanhToan, A.TienTraBenThu3 ThanhTienBenThu3,  A.GiaCKChoYTa, A.GhiChu, A.DaThuTien, ISNULL(A.DaXuLy, 0) DaXuLy,  
   A.TienThanhToan - ISNULL(A.TienTraBenThu3, 0) 
   - ISNULL((CASE WHEN ISNULL(BS.FullName, '') <> ''  THEN (CASE WHEN (A.TienThanhToan >= 0) THEN ISNULL(A.GiaCKChoBacSy,0) ELSE -ISNULL(A.GiaCKChoBacSy,0) END) ELSE 0 END),0) 
   - ISNULL((CASE WHEN ISNULL(YTT.Ten, '') <> ''  THEN (CASE WHEN (A.TienThanhToan >= 0) THEN ISNULL(A.GiaCKChoAlmeTia,0) ELSE -ISNULL(A.GiaCKChoAlmeTia,0) END) ELSE 0 END),0) TienLai, 
   A.DichVuID, B.Ma MaBenhNhan, B.Ten TenBenhNhan , B.DienThoai, C.Ten DienGiai, LP.Ten TenLoaiPhieu, A.ThanhToanQuaThe, 
   CQ.ID CoQuanBenhNhanID, CQ.Ten TenCoQuan 
   , BS.FullName BacSiThucHien, CASE WHEN ISNULL(BS.FullName, '') <> ''  THEN ISNULL(A.GiaCKChoBacSy,0) ELSE 0 END GiaCKChoBacSy 
   , B.DiaChi, YTT.Ten AlmeTia, CASE WHEN ISNULL(YTT.Ten, '') <> '' THEN ISNULL(A.GiaCKChoAlmeTia,0) ELSE 0 END GiaCKChoAlmeTia  
FROM Clinic_Phieu A INNER JOIN Clinic_LoaiPhieu LP ON A.LoaiPhieuID = LP.ID AND LP.Ma = N'PĐK' AND {6}
	INNER JOIN Clinic_BenhNhan B ON A.BenhNhanID = B.ID  
   LEFT JOIN Clinic_CoQuan CQ ON CQ.ID = B.CoQuanID  
	LEFT JOIN Clinic_DichVu C ON C.ID = A.DichVuID  
	LEFT JOIN ChungTu D ON A.ID = D.Clinic_PhieuID  
	LEFT JOIN [User] E ON A.ThuNganID = E.ID 
	LEFT JOIN [User] F ON A.ThuNgan2ID = F.ID 
	LEFT JOIN [User] BS ON A.BacSiXuLyID = BS.ID 
	LEFT JOIN Clinic_AlmeTia YTT ON YTT.ID = A.AlmeTiaID 
WHERE {9} AND '{7}' <= A.Ngay AND A.Ngay <= '{8}' 
UNION ALL 
--Chi tiết dịch vụ theo phiếu chỉ định của bác sĩ, có tiền CK cho BS, 1 phiếu chỉ định có nhiều dịch vụ 
SELECT D.So SoPhieuThu, D.Ngay NgayPhieuThu, D.SoTienNT SoTienNTPhieuThu, F.FullName ThuNgan, E.FullName YTa,   
   'K' + CAST(KM.ID AS VARCHAR(36)) NguonHoaDon, A.Ma, A.Ngay, A.BenhNhanID, A.BacSiID, NHOMDV.PhongBanID, A.TinhTrangBenh, A.SoThuTuKham, 
   CASE WHEN SUBSTRING(B.Ma, 3,8) = CONVERT(VARCHAR(8), A.Ngay, 112) THEN CAST(0 AS BIT) ELSE CAST(1 AS BIT) END TaiKham,  
   KM.GiaBan * ISNULL(KM.SoLuong, 1), KM.GiaBan * ISNULL(KM.SoLuong, 1) - KM.ThanhTien, --Nhiều dòng trên 1 PCĐ nên lấy từ KM là từng dòng; giá lẻ phải nhân số lượng, nếu không dòng SL > 1 bị CK âm 
   CASE WHEN ISNULL(A.TienThanhToan,0) > ISNULL(A.TienKhachDua,0) THEN ISNULL(A.TienThanhToan,0) - ISNULL(A.TienKhachDua,0) ELSE 0 END TienTraLai, 
   --Phiếu chỉ định nhiều dòng: chia tiền CK/tiền mặt của phiếu theo tỉ lệ tiền từng dòng, lấy nguyên A.TienMat thì bị cộng lặp 
   CASE WHEN ISNULL(A.TienThanhToan, 0) = 0 THEN 0 ELSE ROUND(KM.ThanhTien * ISNULL(A.TienChuyenKhoan, 0) / A.TienThanhToan, 0) END TienChuyenKhoan, 
   CASE WHEN ISNULL(A.TienThanhToan, 0) = 0 THEN 0 ELSE ROUND(KM.ThanhTien * ISNULL(A.TienMat, 0) / A.TienThanhToan, 0) END TienMat, 
   A.SoTheBHYT, KM.ThanhTien, KM.ThanhTienBenThu3, KM.GiaCKChoYTa, A.GhiChu, A.DaThuTien, ISNULL(KM.DaXuLy, 0) DaXuLy,  
   {10} TienLai, 
   KM.DichVuID, B.Ma MaBenhNhan, B.Ten TenBenhNhan, B.DienThoai, C.Ten DienGiai, LP.Ten TenLoaiPhieu, A.ThanhToanQuaThe, 
   CQ.ID CoQuanBenhNhanID, CQ.Ten TenCoQuan 
   , BS.FullName BacSiThucHien, CASE WHEN ISNULL(BS.FullName, '') <> ''  THEN ISNULL(KM.GiaCKChoBacSy,0) ELSE 0 END GiaCKChoBacSy 
   , B.DiaChi, YTT.Ten AlmeTia, CASE WHEN ISNULL(YTT.Ten, '') <> '' THEN ISNULL(KM.GiaCKChoAlmeTia,0) ELSE 0 END GiaCKChoAlmeTia  
FROM Clinic_Phieu A INNER JOIN Clinic_LoaiPhieu LP ON A.LoaiPhieuID = LP.ID AND LP.Ma IN( N'PCĐBS') AND {6}
	INNER JOIN Clinic_KhoanMucPhieu KM ON A.ID = KM.PhieuID 
	INNER JOIN Clinic_BenhNhan B ON A.BenhNhanID = B.ID  
   LEFT JOIN Clinic_CoQuan CQ ON CQ.ID = B.CoQuanID  
	LEFT JOIN Clinic_DichVu C ON C.ID = KM.DichVuID  
	INNER JOIN Clinic_NhomDichVu NHOMDV ON C.NhomDichVuID = NHOMDV.ID 
	LEFT JOIN ChungTu D ON A.ID = D.Clinic_PhieuID  
	LEFT JOIN [User] E ON A.ThuNganID = E.ID 
	LEFT JOIN [User] F ON A.ThuNgan2ID = F.ID 
	LEFT JOIN [User] BS ON KM.BacSiXuLyID = BS.ID 
	LEFT JOIN Clinic_AlmeTia YTT ON YTT.ID = A.AlmeTiaID 
WHERE {9} AND '{7}' <= A.Ngay AND A.Ngay <= '{8}' 
UNION ALL 
--Chi tiết dịch vụ theo phiếu chỉ định theo yêu cầu, không có CK cho BS 
SELECT D.So SoPhieuThu, D.Ngay NgayPhieuThu, D.SoTienNT SoTienNTPhieuThu, F.FullName ThuNgan, E.FullName YTa,   
   'K' + CAST(KM.ID AS VARCHAR(36)) NguonHoaDon, A.Ma, A.Ngay, A.BenhNhanID, A.BacSiID, NHOMDV.PhongBanID, A.TinhTrangBenh, A.SoThuTuKham,  
   CASE WHEN SUBSTRING(B.Ma, 3,8) = CONVERT(VARCHAR(8), A.Ngay, 112) THEN CAST(0 AS BIT) ELSE CAST(1 AS BIT) END TaiKham,  
   KM.GiaBan * ISNULL(KM.SoLuong, 1), KM.GiaBan * ISNULL(KM.SoLuong, 1) - KM.ThanhTien, --Nhiều dòng trên 1 PCĐ nên lấy từ KM là từng dòng; giá lẻ phải nhân số lượng, nếu không dòng SL > 1 bị CK âm 
   CASE WHEN ISNULL(A.TienThanhToan,0) > ISNULL(A.TienKhachDua,0) THEN ISNULL(A.TienThanhToan,0) - ISNULL(A.TienKhachDua,0) ELSE 0 END TienTraLai, 
   --Phiếu chỉ định nhiều dòng: chia tiền CK/tiền mặt của phiếu theo tỉ lệ tiền từng dòng, lấy nguyên A.TienMat thì bị cộng lặp 
   CASE WHEN ISNULL(A.TienThanhToan, 0) = 0 THEN 0 ELSE ROUND(KM.ThanhTien * ISNULL(A.TienChuyenKhoan, 0) / A.TienThanhToan, 0) END TienChuyenKhoan, 
   CASE WHEN ISNULL(A.TienThanhToan, 0) = 0 THEN 0 ELSE ROUND(KM.ThanhTien * ISNULL(A.TienMat, 0) / A.TienThanhToan, 0) END TienMat, 
   A.SoTheBHYT, KM.ThanhTien, KM.ThanhTienBenThu3, KM.GiaCKChoYTa, A.GhiChu, A.DaThuTien, ISNULL(KM.DaXuLy, 0) DaXuLy, 
   KM.ThanhTien - (CASE WHEN KM.GiaBanBenThu3 IS NULL THEN 0 ELSE KM.GiaBanBenThu3 END) TienLai, 
   KM.DichVuID, B.Ma MaBenhNhan, B.Ten TenBenhNhan,  B.DienThoai, C.Ten DienGiai, LP.Ten TenLoaiPhieu, A.ThanhToanQuaThe, 
   CQ.ID CoQuanBenhNhanID, CQ.Ten TenCoQuan 
   , BS.FullName BacSiThucHien, CASE WHEN ISNULL(BS.FullName, '') <> ''  THEN ISNULL(KM.GiaCKChoBacSy,0) ELSE 0 END GiaCKChoBacSy 
   , B.DiaChi, YTT.Ten AlmeTia, CASE WHEN ISNULL(YTT.Ten, '') <> '' THEN ISNULL(KM.GiaCKChoAlmeTia,0) ELSE 0 END GiaCKChoAlmeTia  
FROM Clinic_Phieu A INNER JOIN Clinic_LoaiPhieu LP ON A.LoaiPhieuID = LP.ID AND LP.Ma IN( N'PCĐLT') AND {6}
	INNER JOIN Clinic_KhoanMucPhieu KM ON A.ID = KM.PhieuID 
	INNER JOIN Clinic_BenhNhan B ON A.BenhNhanID = B.ID  
   LEFT JOIN Clinic_CoQuan CQ ON CQ.ID = B.CoQuanID  
	LEFT JOIN Clinic_DichVu C ON C.ID = KM.DichVuID  
	INNER JOIN Clinic_NhomDichVu NHOMDV ON C.NhomDichVuID = NHOMDV.ID 
	LEFT JOIN ChungTu D ON A.ID = D.Clinic_PhieuID  
	LEFT JOIN [User] E ON A.ThuNganID = E.ID 
	LEFT JOIN [User] F ON A.ThuNgan2ID = F.ID 
	LEFT JOIN [User] BS ON KM.BacSiXuLyID = BS.ID 
	LEFT JOIN Clinic_AlmeTia YTT ON YTT.ID = A.AlmeTiaID 
WHERE {9} AND '{7}' <= A.Ngay AND A.Ngay <= '{8}' 
) AS TBL {12} 
WHERE {0} AND {1} AND {2} AND {3} AND {4} AND {5}
	AND '{7}' <= Ngay AND Ngay <= '{8}' 
", strDieuKienBacSy, strDieuKienThuNgan, strDieuKienPhongBan, strDieuKienTenCQ, strDieuKienCoBHYT, strDieu_Kien_Da_ThanhToan,
  strDieu_Kien_BS_chi_dinh, CommonLib.DateTimeRealDayForSQLToString(dtFromDate), CommonLib.DateTimeRealDayForSQLToString(dtToDate), strDieuKienBenhNhan,
  strSQLTienBH, HD_thue_cot, HD_thue_join);
                }
                #endregion

                cmd.CommandText = query;
                cmd.CommandType = CommandType.Text;
                SqlDataAdapter da = new SqlDataAdapter(cmd);
                // A new DataTable is made on each load, so the previous one is dropped when the
                // grid is rebound. Fill leaves the already open connection open, and closing it
                // stays with the finally block.
                DataTable dt = new DataTable();

                da.Fill(dt);

                // The grid is bound to the DataTable itself. _GridDataSouce returns that table
                // directly, or a copy when a DataView is bound.
                gridControl.DataSource = dt;

                // Sorting by Ngay is what makes the new/returning split depend on the first visit.
                // Without it the split would follow query order.
                DataView dv = dt.DefaultView;
                dv.Sort = "Ngay";

                Hashtable htBNTaiKham = new Hashtable();
                Hashtable htBNMoi = new Hashtable();
                // Rows are walked in date order, so a patient's earliest row in the period decides
                // the bucket. A patient whose first visit is new and a later one is a return
                // counts once, as new. Each patient code lands in only one of the two tables.
                foreach (DataRow dr in dv.ToTable().Rows)
                {
                    // Example: patient A has a row on day 1 with TaiKham 1 and one on day 3 with
                    // TaiKham 0, and patient B has one row with TaiKham 0. Sorted by Ngay, A is
                    // first seen as returning and stays there, while B is new. The labels then
                    // read 2 patients, 1 new and 1 returning, from 3 rows. Rows whose codes
                    // convert to the same string, such as several blank codes, count as one
                    // patient.
                    string maBN = CommonLib.ConvertToString(dr["MaBenhNhan"]);
                    if (CommonLib.ConvertToBool(dr["TaiKham"]))
                    {
                        if (!htBNTaiKham.ContainsKey(maBN) && !htBNMoi.ContainsKey(maBN))
                            htBNTaiKham.Add(maBN, 1);
                    }
                    else
                    {
                        if (!htBNTaiKham.ContainsKey(maBN) && !htBNMoi.ContainsKey(maBN))
                            htBNMoi.Add(maBN, 1);
                    }
                }

                int sumBNTaiKham = htBNTaiKham.Count;
                int sumBNMoi = htBNMoi.Count;
                // Because no code is in both tables, the total is the count of distinct patient
                // codes. It is not the number of rows.
                lblTongSoBenhNhan.Text = "Tổng số bệnh nhân: " + (sumBNTaiKham + sumBNMoi).ToString();
                lblSumBNMoi.Text = "Tổng số bệnh nhân mới: " + sumBNMoi.ToString();
                lblSumBNTaiKham.Text = "Tổng số bệnh nhân tái khám: " + sumBNTaiKham.ToString();
                FormatNumberInGridView(gridView);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                // The finally block always closes the connection and hides the progress bar,
                // including after a failed open or query. Errors only reach the notifier.
                conn.Close();
                conn = null;
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Preview runs no query. It prints the grid as last loaded, so changing filters without
        /// pressing Load prints the old rows under a footer built from the current pickers.
        /// </summary>
        private void btnPreview_Click(object sender, EventArgs e)
        {
            try
            {
                // The footer uses the picker times, including hours and minutes. The query itself
                // filters by day bounds.
                string strFooter = string.Format("Từ {0}:{1} ngày {2}/{3}/{4} đến {5}:{6} ngày {7}/{8}/{9}",
                    dtNgayBatDau.DateTime.Hour, dtNgayBatDau.DateTime.Minute, dtNgayBatDau.DateTime.Day, dtNgayBatDau.DateTime.Month, dtNgayBatDau.DateTime.Year,
                    dtNgayKetThuc.DateTime.Hour, dtNgayKetThuc.DateTime.Minute, dtNgayKetThuc.DateTime.Day, dtNgayKetThuc.DateTime.Month, dtNgayKetThuc.DateTime.Year);


                // The department subtitle passed to the print is always an empty string here.
                string tieuDeBaoCaoBophan = "";

                // A value of -1 lets merged cells take any height when printed, so a tall merged
                // cell is not cut off.
                gridView.OptionsPrint.MaxMergedCellHeight = -1;

                PrintWithHeaderAndFooter(true, gridControl, true, true,
                      "THỐNG KÊ LƯỢT KHÁM CHỮA BỆNH", strFooter, tieuDeBaoCaoBophan, "", "");

            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }

        }
        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// All six group radio buttons share this handler. Moving from one to another raises it
        /// twice, once for the button unticked and once for the one ticked, and each call rebuilds
        /// grouping from the current Checked states.
        /// </summary>
        private void rdoGroup_CheckedChanged(object sender, EventArgs e)
        {
            NhomTheoTieuChi();
        }

        /// <summary>
        /// Only the button that was ticked actually changes, so one rdoGroup_CheckedChanged call
        /// follows and NhomTheoTieuChi finds nothing ticked.
        /// </summary>
        private void btnBoNhom_Click(object sender, EventArgs e)
        {
            rdoGroupBacSiChiDinh.Checked = false;
            rdoGroupBacSiThucHien.Checked = false;
            rdoGroupByThuNgan.Checked = false;
            rdoGroupPhongBan.Checked = false;
            rdoGroupDichVu.Checked = false;
            rdoGroupBenhNhan.Checked = false;
        }

        /// <summary>
        /// Grouping is first removed from all candidate columns and then applied to at most one.
        /// Unticking a radio button also raises this handler, so "Bỏ nhóm" ends with no grouping.
        /// </summary>
        private void NhomTheoTieuChi()
        {
            try
            {
                // Grouping is first switched off for the user; only the ticked branch below turns
                // the panel and AllowGroup back on.
                gridView.OptionsView.ShowGroupPanel = false;
                gridView.OptionsCustomization.AllowGroup = false;
                gridView.OptionsBehavior.AutoExpandAllGroups = false;
                // The cashier column is looked up by FieldName. If it is missing, grouping falls
                // back to the nurse column.
                string strNguoiNhom = "ThuNgan";
                if (gridView.Columns.Contains(gridView.Columns["ThuNgan"]))
                    strNguoiNhom = "ThuNgan";
                else
                    strNguoiNhom = "YTa";


                // Each candidate column is unsorted, locked and ungrouped before a new one is
                // picked, so switching criteria never stacks two group levels. Columns[...] finds
                // a column by FieldName and returns null when it is missing, which throws here and
                // reaches the notifier.
                gridView.Columns["BacSiID"].SortOrder = DevExpress.Data.ColumnSortOrder.None;
                gridView.Columns["BacSiID"].OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
                gridView.Columns["BacSiID"].UnGroup();

                gridView.Columns["BacSiThucHien"].SortOrder = DevExpress.Data.ColumnSortOrder.None;
                gridView.Columns["BacSiThucHien"].OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
                gridView.Columns["BacSiThucHien"].UnGroup();

                gridView.Columns[strNguoiNhom].SortOrder = DevExpress.Data.ColumnSortOrder.None;
                gridView.Columns[strNguoiNhom].OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
                gridView.Columns[strNguoiNhom].UnGroup();

                gridView.Columns["PhongBanID"].SortOrder = DevExpress.Data.ColumnSortOrder.None;
                gridView.Columns["PhongBanID"].OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
                gridView.Columns["PhongBanID"].UnGroup();

                gridView.Columns["DichVuID"].SortOrder = DevExpress.Data.ColumnSortOrder.None;
                gridView.Columns["DichVuID"].OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
                gridView.Columns["DichVuID"].UnGroup();

                gridView.Columns["MaBenhNhan"].SortOrder = DevExpress.Data.ColumnSortOrder.None;
                gridView.Columns["MaBenhNhan"].OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
                gridView.Columns["MaBenhNhan"].UnGroup();

                // With no branch ticked, the view ends with no group summaries and hidden group
                // footers.
                gridView.GroupSummary.Clear();
                gridView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.Hidden;

                // Group rows show the sum of paid money and a count of rows, since Ma is counted
                // per row and not per distinct ticket.
                var strTongTien = " (Tổng tiền = {0:### ### ### ##0})";
                var strTongSoDV = " (Số dịch vụ = {0:### ### ### ##0})";

                // Each branch opens the group panel, sorts its column ascending, groups by it and
                // adds the same two group summaries. Group summaries with no footer column appear
                // in the group row text. Groups start collapsed because AutoExpandAllGroups is
                // false.
                if (rdoGroupBacSiChiDinh.Checked)
                {
                    gridView.OptionsView.ShowGroupPanel = true;
                    gridView.OptionsCustomization.AllowGroup = true;
                    gridView.OptionsBehavior.AutoExpandAllGroups = false;
                    // The grouping value is the ID while the lookup shows the name, so two doctors
                    // who share a name still form separate groups.
                    gridView.Columns["BacSiID"].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
                    gridView.Columns["BacSiID"].OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
                    gridView.Columns["BacSiID"].Group();

                    gridView.GroupSummary.Clear();
                    gridView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleIfExpanded;
                    var groupSumColThanhTien = new DevExpress.XtraGrid.GridGroupSummaryItem();
                    groupSumColThanhTien.FieldName = "TienThanhToan";
                    groupSumColThanhTien.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                    groupSumColThanhTien.DisplayFormat = strTongTien;
                    groupSumColThanhTien.Tag = "TienThanhToan";
                    gridView.GroupSummary.Add(groupSumColThanhTien);

                    DevExpress.XtraGrid.GridGroupSummaryItem groupSumDichVu = new DevExpress.XtraGrid.GridGroupSummaryItem();
                    groupSumDichVu.FieldName = "Ma";
                    groupSumDichVu.SummaryType = DevExpress.Data.SummaryItemType.Count;
                    // Example: a doctor with one registration ticket and a three-line order ticket
                    // shows "(Số dịch vụ = 4)", the count of rows, next to the sum of those four
                    // TienThanhToan values.
                    groupSumDichVu.DisplayFormat = strTongSoDV;
                    groupSumDichVu.Tag = "Ma";
                    gridView.GroupSummary.Add(groupSumDichVu);

                }
                else if (rdoGroupBacSiThucHien.Checked)
                {
                    gridView.OptionsView.ShowGroupPanel = true;
                    gridView.OptionsCustomization.AllowGroup = true;
                    gridView.OptionsBehavior.AutoExpandAllGroups = false;
                    // BacSiThucHien holds a name, so all rows with no executing doctor fall into
                    // one group with an empty value.
                    gridView.Columns["BacSiThucHien"].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
                    gridView.Columns["BacSiThucHien"].OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
                    gridView.Columns["BacSiThucHien"].Group();

                    gridView.GroupSummary.Clear();
                    gridView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleIfExpanded;
                    var groupSumColThanhTien = new DevExpress.XtraGrid.GridGroupSummaryItem();
                    groupSumColThanhTien.FieldName = "TienThanhToan";
                    groupSumColThanhTien.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                    groupSumColThanhTien.DisplayFormat = strTongTien;
                    groupSumColThanhTien.Tag = "TienThanhToan";
                    gridView.GroupSummary.Add(groupSumColThanhTien);

                    DevExpress.XtraGrid.GridGroupSummaryItem groupSumDichVu = new DevExpress.XtraGrid.GridGroupSummaryItem();
                    groupSumDichVu.FieldName = "Ma";
                    groupSumDichVu.SummaryType = DevExpress.Data.SummaryItemType.Count;
                    groupSumDichVu.DisplayFormat = strTongSoDV;
                    groupSumDichVu.Tag = "Ma";
                    gridView.GroupSummary.Add(groupSumDichVu);

                }
                else if (rdoGroupByThuNgan.Checked)
                {
                    gridView.OptionsView.ShowGroupPanel = true;
                    gridView.OptionsCustomization.AllowGroup = true;
                    gridView.OptionsBehavior.AutoExpandAllGroups = false;
                    // strNguoiNhom is the cashier column when present; otherwise this branch
                    // groups by the YTa column.
                    gridView.Columns[strNguoiNhom].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
                    gridView.Columns[strNguoiNhom].OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
                    gridView.Columns[strNguoiNhom].Group();

                    gridView.GroupSummary.Clear();
                    gridView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleIfExpanded;
                    var groupSumColThanhTien = new DevExpress.XtraGrid.GridGroupSummaryItem();
                    groupSumColThanhTien.FieldName = "TienThanhToan";
                    groupSumColThanhTien.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                    groupSumColThanhTien.DisplayFormat = strTongTien;
                    groupSumColThanhTien.Tag = "TienThanhToan";
                    gridView.GroupSummary.Add(groupSumColThanhTien);

                    DevExpress.XtraGrid.GridGroupSummaryItem groupSumDichVu = new DevExpress.XtraGrid.GridGroupSummaryItem();
                    groupSumDichVu.FieldName = "Ma";
                    groupSumDichVu.SummaryType = DevExpress.Data.SummaryItemType.Count;
                    groupSumDichVu.DisplayFormat = strTongSoDV;
                    groupSumDichVu.Tag = "Ma";
                    gridView.GroupSummary.Add(groupSumDichVu);
                }
                else if (rdoGroupPhongBan.Checked)
                {
                    gridView.OptionsView.ShowGroupPanel = true;
                    gridView.OptionsCustomization.AllowGroup = true;
                    gridView.OptionsBehavior.AutoExpandAllGroups = false;
                    // Order lines group under their service group's department, and registration
                    // rows under the ticket's department.
                    gridView.Columns["PhongBanID"].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
                    gridView.Columns["PhongBanID"].OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
                    gridView.Columns["PhongBanID"].Group();

                    gridView.GroupSummary.Clear();
                    gridView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleIfExpanded;
                    var groupSumColThanhTien = new DevExpress.XtraGrid.GridGroupSummaryItem();
                    groupSumColThanhTien.FieldName = "TienThanhToan";
                    groupSumColThanhTien.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                    groupSumColThanhTien.DisplayFormat = strTongTien;
                    groupSumColThanhTien.Tag = "TienThanhToan"; //Print thay the duoc FooterFormat
                    gridView.GroupSummary.Add(groupSumColThanhTien);

                    DevExpress.XtraGrid.GridGroupSummaryItem groupSumDichVu = new DevExpress.XtraGrid.GridGroupSummaryItem();
                    groupSumDichVu.FieldName = "Ma";
                    groupSumDichVu.SummaryType = DevExpress.Data.SummaryItemType.Count;
                    groupSumDichVu.DisplayFormat = strTongSoDV;
                    groupSumDichVu.Tag = "Ma";
                    gridView.GroupSummary.Add(groupSumDichVu);
                }
                else if (rdoGroupDichVu.Checked)
                {
                    gridView.OptionsView.ShowGroupPanel = true;
                    gridView.OptionsCustomization.AllowGroup = true;
                    gridView.OptionsBehavior.AutoExpandAllGroups = false;
                    // DichVuID comes from the ticket on registration rows and from the line on
                    // order lines, so each service line joins its own service's group.
                    gridView.Columns["DichVuID"].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
                    gridView.Columns["DichVuID"].OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
                    gridView.Columns["DichVuID"].Group();

                    gridView.GroupSummary.Clear();
                    gridView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleIfExpanded;
                    var groupSumColThanhTien = new DevExpress.XtraGrid.GridGroupSummaryItem();
                    groupSumColThanhTien.FieldName = "TienThanhToan";
                    groupSumColThanhTien.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                    groupSumColThanhTien.DisplayFormat = strTongTien;
                    groupSumColThanhTien.Tag = "TienThanhToan";
                    gridView.GroupSummary.Add(groupSumColThanhTien);

                    DevExpress.XtraGrid.GridGroupSummaryItem groupSumDichVu = new DevExpress.XtraGrid.GridGroupSummaryItem();
                    groupSumDichVu.FieldName = "Ma";
                    groupSumDichVu.SummaryType = DevExpress.Data.SummaryItemType.Count;
                    groupSumDichVu.DisplayFormat = strTongSoDV;
                    groupSumDichVu.Tag = "Ma";
                    gridView.GroupSummary.Add(groupSumDichVu);
                }
                else if (rdoGroupBenhNhan.Checked)
                {
                    gridView.OptionsView.ShowGroupPanel = true;
                    gridView.OptionsCustomization.AllowGroup = true;
                    gridView.OptionsBehavior.AutoExpandAllGroups = false;
                    // Grouping by patient code makes each group's count the number of that
                    // patient's tickets and order lines in the period.
                    gridView.Columns["MaBenhNhan"].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
                    gridView.Columns["MaBenhNhan"].OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
                    gridView.Columns["MaBenhNhan"].Group();

                    gridView.GroupSummary.Clear();
                    gridView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleIfExpanded;
                    var groupSumColThanhTien = new DevExpress.XtraGrid.GridGroupSummaryItem();
                    groupSumColThanhTien.FieldName = "TienThanhToan";
                    groupSumColThanhTien.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                    groupSumColThanhTien.DisplayFormat = strTongTien;
                    groupSumColThanhTien.Tag = "TienThanhToan";
                    gridView.GroupSummary.Add(groupSumColThanhTien);

                    DevExpress.XtraGrid.GridGroupSummaryItem groupSumDichVu = new DevExpress.XtraGrid.GridGroupSummaryItem();
                    groupSumDichVu.FieldName = "Ma";
                    groupSumDichVu.SummaryType = DevExpress.Data.SummaryItemType.Count;
                    groupSumDichVu.DisplayFormat = strTongSoDV;
                    groupSumDichVu.Tag = "Ma";
                    gridView.GroupSummary.Add(groupSumDichVu);
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Writes into dsBaoCao.DoiTuongNghiepVu, the table gridControlDsPB shows. The picker's
        /// check boxes update and the next btnLoad_Click sees the new Choose values.
        /// </summary>
        private void chkChooseAll_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                foreach (DataRow dr in dsBaoCao.DoiTuongNghiepVu.Rows)
                {
                    // Every department row follows the tick-all box, which overwrites any ticks
                    // made one by one.
                    dr["Choose"] = chkChooseAll.Checked;
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        #endregion

        #region Xử lý in thẳng
        /// <summary>
        /// The grid raises this for each summary whose type is Custom. LamTronSoTong sets that type
        /// on seven money column footers when rounding is on, which is why e.Item is cast to
        /// GridColumnSummaryItem; the group summaries here use Sum and Count.
        /// </summary>
        private void gridView_CustomSummaryCalculate(object sender, DevExpress.Data.CustomSummaryEventArgs e)
        {
            try
            {

                // Only the Finalize pass sets the value. Start and Calculate passes are ignored,
                // because the whole sum is recomputed here in one go.
                if (e.SummaryProcess == DevExpress.Data.CustomSummaryProcess.Finalize)
                {
                    string stColName = ((DevExpress.XtraGrid.GridColumnSummaryItem)e.Item).FieldName;
                    DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;

                    if (view.DataSource == null)
                        return;

                    // The sum is taken over the rows the grid currently shows, so the auto-filter
                    // row is respected. A null cell converts through ConvertToDecimal.
                    decimal stSumValue = 0;
                    for (int i = 0; i < view.DataRowCount; i++)
                        stSumValue += CommonLib.ConvertToDecimal(view.GetRowCellValue(i, stColName));

                    // The total is rounded to the nearest thousand. For example, 1,234,567 becomes
                    // 1,235,000 and 1,234,400 becomes 1,234,000. Math.Round uses banker's rounding
                    // at exactly .5, so 2,500 becomes 2,000 while 3,500 becomes 4,000.
                    stSumValue = Math.Round(stSumValue / 1000, 0) * 1000;
                    // The rounded value replaces the grid's total and is shown through the
                    // column's DisplayFormat, so a rounded 1 235 000 looks the same as an exact
                    // sum would.
                    e.TotalValue = stSumValue;
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        #endregion

        /// <summary>
        /// SummaryType is changed on the existing columns, so the footers switch at once on the
        /// loaded data. btnLoad_Click makes the same call before each query.
        /// </summary>
        private void chkLamTronSoTong_CheckedChanged(object sender, EventArgs e)
        {
            LamTronSoTong(chkLamTronSoTong.Checked);
        }

        /// <summary>
        /// Hàm xử lí hiển thị footer thường hay làm tròn tron báo cáo
        /// </summary>
        /// <param name="isLamTron">biến đánh dấu có làm tròn hay không</param>
        private void LamTronSoTong(bool isLamTron)
        {
            try
            {
                FrmProgressBar.StartShowProgress("Đang xử lý");
                foreach (GridColumn col in gridView.Columns)
                {

                    // Columns are matched by FieldName. A money column added in
                    // InitGridColumnsForPhieuDangKiKham follows the rounding switch only if its
                    // FieldName is listed here.
                    switch (col.FieldName)
                    {
                        // Only these money columns follow the rounding switch. The debt, bank
                        // transfer, cash, referrer discount and tax money columns always keep an
                        // exact Sum.
                        case "TienGiaLe":
                        case "TienChietKhau":
                        case "TienThanhToan":
                        case "ThanhTienBenThu3":
                        case "GiaCKChoBacSy":
                        case "GiaCKChoYTa":
                        case "TienLai":
                            // Custom hands the footer to gridView_CustomSummaryCalculate, which
                            // rounds to thousands. Sum gives the exact total.
                            if (isLamTron)
                                col.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
                            else
                                col.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds the items created by InitializeComponent. It is disposed only on an
            // explicit Dispose, while the base form handles its own cleanup either way.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmThongKeLuotKham));
            this.groupControl4 = new DevExpress.XtraEditors.GroupControl();
            this.chkKhongBHYT = new System.Windows.Forms.CheckBox();
            this.chkChiHienBSChiDinh = new System.Windows.Forms.CheckBox();
            this.chkChiHienDaThanhToan = new System.Windows.Forms.CheckBox();
            this.chkCoBHYT = new System.Windows.Forms.CheckBox();
            this.cmbThuNgan = new CustomControls.MultiSearchDropDown();
            this.label12 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbBacSi = new CustomControls.MultiSearchDropDown();
            this.cmbDichVu = new CustomControls.MultiSearchDropDown();
            this.cmbCoQuan = new CustomControls.MultiSearchDropDown();
            this.btnBoNhom = new DevExpress.XtraEditors.SimpleButton();
            this.rdoGroupByThuNgan = new System.Windows.Forms.RadioButton();
            this.rdoGroupPhongBan = new System.Windows.Forms.RadioButton();
            this.rdoGroupBacSiChiDinh = new System.Windows.Forms.RadioButton();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.chkLamTronSoTong = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbKyBaoCao = new DevExpress.XtraEditors.ComboBoxEdit();
            this.dtNgayKetThuc = new DevExpress.XtraEditors.DateEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.dtNgayBatDau = new DevExpress.XtraEditors.DateEdit();
            this.btnPreview = new DevExpress.XtraEditors.SimpleButton();
            this.btnLoad = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.rdoGroupBacSiThucHien = new System.Windows.Forms.RadioButton();
            this.rdoGroupBenhNhan = new System.Windows.Forms.RadioButton();
            this.rdoGroupDichVu = new System.Windows.Forms.RadioButton();
            this.rItemLookUpEditDoiTuongNghiepVu = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.repositoryItemGridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.rItemGridLookUpEditTienTe = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.lblTongSoBenhNhan = new System.Windows.Forms.Label();
            this.lblGhiChu1 = new System.Windows.Forms.Label();
            this.lblGhiChu2 = new System.Windows.Forms.Label();
            this.lblSumBNTaiKham = new System.Windows.Forms.Label();
            this.lblSumBNMoi = new System.Windows.Forms.Label();
            this.chkChooseAll = new DevExpress.XtraEditors.CheckEdit();
            this.gridControlDsPB = new DevExpress.XtraGrid.GridControl();
            this.gridViewDsPB = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colChoose1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMa1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTen1 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.printableComponentLink.ImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).BeginInit();
            this.groupControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbKyBaoCao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayKetThuc.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayKetThuc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayBatDau.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayBatDau.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rItemLookUpEditDoiTuongNghiepVu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemGridLookUpEditTienTe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkChooseAll.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlDsPB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewDsPB)).BeginInit();
            this.SuspendLayout();
            // 
            // printableComponentLink
            // 
            this.printableComponentLink.ImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("printableComponentLink.ImageCollection.ImageStream")));
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Location = new System.Drawing.Point(1284, 538);
            this.btnClose.Size = new System.Drawing.Size(62, 23);
            // 
            // groupControl4
            // 
            resources.ApplyResources(this.groupControl4, "groupControl4");
            this.groupControl4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl4.Controls.Add(this.chkKhongBHYT);
            this.groupControl4.Controls.Add(this.chkChiHienBSChiDinh);
            this.groupControl4.Controls.Add(this.chkChiHienDaThanhToan);
            this.groupControl4.Controls.Add(this.chkCoBHYT);
            this.groupControl4.Controls.Add(this.cmbThuNgan);
            this.groupControl4.Controls.Add(this.label12);
            this.groupControl4.Controls.Add(this.label5);
            this.groupControl4.Controls.Add(this.label6);
            this.groupControl4.Controls.Add(this.label3);
            this.groupControl4.Controls.Add(this.cmbBacSi);
            this.groupControl4.Controls.Add(this.cmbDichVu);
            this.groupControl4.Controls.Add(this.cmbCoQuan);
            this.groupControl4.Location = new System.Drawing.Point(858, 376);
            this.groupControl4.Name = "groupControl4";
            this.groupControl4.Size = new System.Drawing.Size(290, 185);
            this.groupControl4.TabIndex = 33;
            this.groupControl4.Text = "Tham số";
            // 
            // chkKhongBHYT
            // 
            resources.ApplyResources(this.chkKhongBHYT, "chkKhongBHYT");
            this.chkKhongBHYT.Checked = true;
            this.chkKhongBHYT.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkKhongBHYT.Location = new System.Drawing.Point(156, 136);
            this.chkKhongBHYT.Name = "chkKhongBHYT";
            this.chkKhongBHYT.UseVisualStyleBackColor = true;
            // 
            // chkChiHienBSChiDinh
            // 
            resources.ApplyResources(this.chkChiHienBSChiDinh, "chkChiHienBSChiDinh");
            this.chkChiHienBSChiDinh.Location = new System.Drawing.Point(156, 159);
            this.chkChiHienBSChiDinh.Name = "chkChiHienBSChiDinh";
            this.chkChiHienBSChiDinh.UseVisualStyleBackColor = true;
            // 
            // chkChiHienDaThanhToan
            // 
            resources.ApplyResources(this.chkChiHienDaThanhToan, "chkChiHienDaThanhToan");
            this.chkChiHienDaThanhToan.Checked = true;
            this.chkChiHienDaThanhToan.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkChiHienDaThanhToan.Location = new System.Drawing.Point(12, 159);
            this.chkChiHienDaThanhToan.Name = "chkChiHienDaThanhToan";
            this.chkChiHienDaThanhToan.UseVisualStyleBackColor = true;
            // 
            // chkCoBHYT
            // 
            resources.ApplyResources(this.chkCoBHYT, "chkCoBHYT");
            this.chkCoBHYT.Checked = true;
            this.chkCoBHYT.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCoBHYT.Location = new System.Drawing.Point(12, 136);
            this.chkCoBHYT.Name = "chkCoBHYT";
            this.chkCoBHYT.UseVisualStyleBackColor = true;
            // 
            // cmbThuNgan
            // 
            resources.ApplyResources(this.cmbThuNgan, "cmbThuNgan");
            this.cmbThuNgan.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbThuNgan.DataSource = null;
            this.cmbThuNgan.DisplayColumn = null;
            this.cmbThuNgan.EditValue = null;
            this.cmbThuNgan.Location = new System.Drawing.Point(87, 51);
            this.cmbThuNgan.Name = "cmbThuNgan";
            this.cmbThuNgan.PopupHeight = 293;
            this.cmbThuNgan.PopupWidth = 328;
            this.cmbThuNgan.SearchWithNumber = true;
            this.cmbThuNgan.ShouldSkipChangingEnterToTab = false;
            this.cmbThuNgan.ShowAddButton = false;
            this.cmbThuNgan.SortColumn = "";
            this.cmbThuNgan.ValueColumn = null;
            this.cmbThuNgan.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cmbThuNgan_KeyUp);
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Name = "label5";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Name = "label6";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Name = "label3";
            // 
            // cmbBacSi
            // 
            resources.ApplyResources(this.cmbBacSi, "cmbBacSi");
            this.cmbBacSi.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbBacSi.DataSource = null;
            this.cmbBacSi.DisplayColumn = null;
            this.cmbBacSi.EditValue = null;
            this.cmbBacSi.Location = new System.Drawing.Point(87, 25);
            this.cmbBacSi.Name = "cmbBacSi";
            this.cmbBacSi.PopupHeight = 293;
            this.cmbBacSi.PopupWidth = 328;
            this.cmbBacSi.SearchWithNumber = true;
            this.cmbBacSi.ShouldSkipChangingEnterToTab = false;
            this.cmbBacSi.ShowAddButton = false;
            this.cmbBacSi.SortColumn = "";
            this.cmbBacSi.ValueColumn = null;
            this.cmbBacSi.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cmbBacSi_KeyUp);
            // 
            // cmbDichVu
            // 
            resources.ApplyResources(this.cmbDichVu, "cmbDichVu");
            this.cmbDichVu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbDichVu.DataSource = null;
            this.cmbDichVu.DisplayColumn = null;
            this.cmbDichVu.EditValue = null;
            this.cmbDichVu.Location = new System.Drawing.Point(87, 103);
            this.cmbDichVu.Name = "cmbDichVu";
            this.cmbDichVu.PopupHeight = 293;
            this.cmbDichVu.PopupWidth = 328;
            this.cmbDichVu.SearchWithNumber = true;
            this.cmbDichVu.ShouldSkipChangingEnterToTab = false;
            this.cmbDichVu.ShowAddButton = false;
            this.cmbDichVu.SortColumn = "";
            this.cmbDichVu.ValueColumn = null;
            this.cmbDichVu.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cmbDichVu_KeyUp);
            // 
            // cmbCoQuan
            // 
            resources.ApplyResources(this.cmbCoQuan, "cmbCoQuan");
            this.cmbCoQuan.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbCoQuan.DataSource = null;
            this.cmbCoQuan.DisplayColumn = null;
            this.cmbCoQuan.EditValue = null;
            this.cmbCoQuan.Location = new System.Drawing.Point(87, 77);
            this.cmbCoQuan.Name = "cmbCoQuan";
            this.cmbCoQuan.PopupHeight = 293;
            this.cmbCoQuan.PopupWidth = 328;
            this.cmbCoQuan.SearchWithNumber = true;
            this.cmbCoQuan.ShouldSkipChangingEnterToTab = false;
            this.cmbCoQuan.ShowAddButton = false;
            this.cmbCoQuan.SortColumn = "";
            this.cmbCoQuan.ValueColumn = null;
            this.cmbCoQuan.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cmbCoQuan_KeyUp);
            // 
            // btnBoNhom
            // 
            resources.ApplyResources(this.btnBoNhom, "btnBoNhom");
            this.btnBoNhom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnBoNhom.Location = new System.Drawing.Point(30, 159);
            this.btnBoNhom.Name = "btnBoNhom";
            this.btnBoNhom.Size = new System.Drawing.Size(72, 23);
            this.btnBoNhom.TabIndex = 10021;
            this.btnBoNhom.Text = "Bỏ nhóm";
            this.btnBoNhom.Click += new System.EventHandler(this.btnBoNhom_Click);
            // 
            // rdoGroupByThuNgan
            // 
            resources.ApplyResources(this.rdoGroupByThuNgan, "rdoGroupByThuNgan");
            this.rdoGroupByThuNgan.Name = "rdoGroupByThuNgan";
            this.rdoGroupByThuNgan.TabStop = true;
            this.rdoGroupByThuNgan.UseVisualStyleBackColor = true;
            this.rdoGroupByThuNgan.CheckedChanged += new System.EventHandler(this.rdoGroup_CheckedChanged);
            // 
            // rdoGroupPhongBan
            // 
            resources.ApplyResources(this.rdoGroupPhongBan, "rdoGroupPhongBan");
            this.rdoGroupPhongBan.Name = "rdoGroupPhongBan";
            this.rdoGroupPhongBan.TabStop = true;
            this.rdoGroupPhongBan.UseVisualStyleBackColor = true;
            this.rdoGroupPhongBan.CheckedChanged += new System.EventHandler(this.rdoGroup_CheckedChanged);
            // 
            // rdoGroupBacSiChiDinh
            // 
            resources.ApplyResources(this.rdoGroupBacSiChiDinh, "rdoGroupBacSiChiDinh");
            this.rdoGroupBacSiChiDinh.Name = "rdoGroupBacSiChiDinh";
            this.rdoGroupBacSiChiDinh.TabStop = true;
            this.rdoGroupBacSiChiDinh.UseVisualStyleBackColor = true;
            this.rdoGroupBacSiChiDinh.CheckedChanged += new System.EventHandler(this.rdoGroup_CheckedChanged);
            // 
            // groupControl1
            // 
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl1.Controls.Add(this.chkLamTronSoTong);
            this.groupControl1.Controls.Add(this.label4);
            this.groupControl1.Controls.Add(this.cmbKyBaoCao);
            this.groupControl1.Controls.Add(this.dtNgayKetThuc);
            this.groupControl1.Controls.Add(this.label2);
            this.groupControl1.Controls.Add(this.label1);
            this.groupControl1.Controls.Add(this.dtNgayBatDau);
            this.groupControl1.Location = new System.Drawing.Point(1154, 376);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(192, 156);
            this.groupControl1.TabIndex = 32;
            this.groupControl1.Text = "Kỳ thống kê";
            // 
            // chkLamTronSoTong
            // 
            resources.ApplyResources(this.chkLamTronSoTong, "chkLamTronSoTong");
            this.chkLamTronSoTong.Checked = true;
            this.chkLamTronSoTong.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkLamTronSoTong.Name = "chkLamTronSoTong";
            this.chkLamTronSoTong.UseVisualStyleBackColor = true;
            this.chkLamTronSoTong.CheckedChanged += new System.EventHandler(this.chkLamTronSoTong_CheckedChanged);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = System.Drawing.Color.Crimson;
            this.label4.Name = "label4";
            // 
            // cmbKyBaoCao
            // 
            resources.ApplyResources(this.cmbKyBaoCao, "cmbKyBaoCao");
            this.cmbKyBaoCao.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbKyBaoCao.Name = "cmbKyBaoCao";
            this.cmbKyBaoCao.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbKyBaoCao.Properties.Buttons"))))});
            this.cmbKyBaoCao.Properties.Items.AddRange(new object[] {
            resources.GetString("cmbKyBaoCao.Properties.Items"),
            resources.GetString("cmbKyBaoCao.Properties.Items1"),
            resources.GetString("cmbKyBaoCao.Properties.Items2"),
            resources.GetString("cmbKyBaoCao.Properties.Items3"),
            resources.GetString("cmbKyBaoCao.Properties.Items4"),
            resources.GetString("cmbKyBaoCao.Properties.Items5"),
            resources.GetString("cmbKyBaoCao.Properties.Items6"),
            resources.GetString("cmbKyBaoCao.Properties.Items7"),
            resources.GetString("cmbKyBaoCao.Properties.Items8"),
            resources.GetString("cmbKyBaoCao.Properties.Items9"),
            resources.GetString("cmbKyBaoCao.Properties.Items10"),
            resources.GetString("cmbKyBaoCao.Properties.Items11"),
            resources.GetString("cmbKyBaoCao.Properties.Items12"),
            resources.GetString("cmbKyBaoCao.Properties.Items13"),
            resources.GetString("cmbKyBaoCao.Properties.Items14"),
            resources.GetString("cmbKyBaoCao.Properties.Items15"),
            resources.GetString("cmbKyBaoCao.Properties.Items16"),
            resources.GetString("cmbKyBaoCao.Properties.Items17"),
            resources.GetString("cmbKyBaoCao.Properties.Items18")});
            this.cmbKyBaoCao.Size = new System.Drawing.Size(113, 20);
            this.cmbKyBaoCao.TabIndex = 1;
            this.cmbKyBaoCao.SelectedIndexChanged += new System.EventHandler(this.cmbKyBaoCao_SelectedIndexChanged);
            // 
            // dtNgayKetThuc
            // 
            resources.ApplyResources(this.dtNgayKetThuc, "dtNgayKetThuc");
            this.dtNgayKetThuc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtNgayKetThuc.EditValue = null;
            this.dtNgayKetThuc.Name = "dtNgayKetThuc";
            this.dtNgayKetThuc.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dtNgayKetThuc.Properties.Buttons"))))});
            this.dtNgayKetThuc.Properties.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.dtNgayKetThuc.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtNgayKetThuc.Properties.Mask.EditMask = "dd/MM/yyyy HH:mm";
            // 
            // dtNgayKetThuc.Properties.VistaTimeProperties
            // 
            this.dtNgayKetThuc.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtNgayKetThuc.TabIndex = 3;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.Color.Crimson;
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.Crimson;
            this.label1.Name = "label1";
            // 
            // dtNgayBatDau
            // 
            resources.ApplyResources(this.dtNgayBatDau, "dtNgayBatDau");
            this.dtNgayBatDau.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtNgayBatDau.EditValue = null;
            this.dtNgayBatDau.Name = "dtNgayBatDau";
            this.dtNgayBatDau.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dtNgayBatDau.Properties.Buttons"))))});
            this.dtNgayBatDau.Properties.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.dtNgayBatDau.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtNgayBatDau.Properties.Mask.EditMask = "dd/MM/yyyy HH:mm";
            // 
            // dtNgayBatDau.Properties.VistaTimeProperties
            // 
            this.dtNgayBatDau.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtNgayBatDau.TabIndex = 2;
            // 
            // btnPreview
            // 
            resources.ApplyResources(this.btnPreview, "btnPreview");
            this.btnPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPreview.Image = ((System.Drawing.Image)(resources.GetObject("btnPreview.Image")));
            this.btnPreview.Location = new System.Drawing.Point(1230, 538);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(50, 23);
            this.btnPreview.TabIndex = 30;
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // btnLoad
            // 
            resources.ApplyResources(this.btnLoad, "btnLoad");
            this.btnLoad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLoad.Image = ((System.Drawing.Image)(resources.GetObject("btnLoad.Image")));
            this.btnLoad.Location = new System.Drawing.Point(1154, 538);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(72, 23);
            this.btnLoad.TabIndex = 31;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // groupControl2
            // 
            resources.ApplyResources(this.groupControl2, "groupControl2");
            this.groupControl2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl2.Controls.Add(this.btnBoNhom);
            this.groupControl2.Controls.Add(this.rdoGroupByThuNgan);
            this.groupControl2.Controls.Add(this.rdoGroupBacSiThucHien);
            this.groupControl2.Controls.Add(this.rdoGroupBacSiChiDinh);
            this.groupControl2.Controls.Add(this.rdoGroupBenhNhan);
            this.groupControl2.Controls.Add(this.rdoGroupDichVu);
            this.groupControl2.Controls.Add(this.rdoGroupPhongBan);
            this.groupControl2.Location = new System.Drawing.Point(705, 376);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(147, 185);
            this.groupControl2.TabIndex = 10022;
            this.groupControl2.Text = "Điều kiện nhóm";
            // 
            // rdoGroupBacSiThucHien
            // 
            resources.ApplyResources(this.rdoGroupBacSiThucHien, "rdoGroupBacSiThucHien");
            this.rdoGroupBacSiThucHien.Name = "rdoGroupBacSiThucHien";
            this.rdoGroupBacSiThucHien.TabStop = true;
            this.rdoGroupBacSiThucHien.UseVisualStyleBackColor = true;
            this.rdoGroupBacSiThucHien.CheckedChanged += new System.EventHandler(this.rdoGroup_CheckedChanged);
            // 
            // rdoGroupBenhNhan
            // 
            resources.ApplyResources(this.rdoGroupBenhNhan, "rdoGroupBenhNhan");
            this.rdoGroupBenhNhan.Name = "rdoGroupBenhNhan";
            this.rdoGroupBenhNhan.TabStop = true;
            this.rdoGroupBenhNhan.UseVisualStyleBackColor = true;
            this.rdoGroupBenhNhan.CheckedChanged += new System.EventHandler(this.rdoGroup_CheckedChanged);
            // 
            // rdoGroupDichVu
            // 
            resources.ApplyResources(this.rdoGroupDichVu, "rdoGroupDichVu");
            this.rdoGroupDichVu.Name = "rdoGroupDichVu";
            this.rdoGroupDichVu.TabStop = true;
            this.rdoGroupDichVu.UseVisualStyleBackColor = true;
            this.rdoGroupDichVu.CheckedChanged += new System.EventHandler(this.rdoGroup_CheckedChanged);
            // 
            // rItemLookUpEditDoiTuongNghiepVu
            // 
            resources.ApplyResources(this.rItemLookUpEditDoiTuongNghiepVu, "rItemLookUpEditDoiTuongNghiepVu");
            this.rItemLookUpEditDoiTuongNghiepVu.AutoHeight = false;
            this.rItemLookUpEditDoiTuongNghiepVu.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rItemLookUpEditDoiTuongNghiepVu.Buttons"))))});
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
            resources.ApplyResources(this.rItemGridLookUpEditTienTe, "rItemGridLookUpEditTienTe");
            this.rItemGridLookUpEditTienTe.AutoHeight = false;
            this.rItemGridLookUpEditTienTe.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rItemGridLookUpEditTienTe.Buttons"))))});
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
            // gridView
            // 
            this.gridView.GridControl = this.gridControl;
            this.gridView.GroupPanelText = "Kéo và thả cột vào đây để nhóm theo cột";
            this.gridView.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Auto;
            this.gridView.IndicatorWidth = 33;
            this.gridView.Name = "gridView";
            this.gridView.OptionsBehavior.Editable = false;
            this.gridView.OptionsBehavior.SmartVertScrollBar = false;
            this.gridView.OptionsCustomization.AllowGroup = false;
            this.gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView.OptionsView.AllowCellMerge = true;
            this.gridView.OptionsView.EnableAppearanceOddRow = true;
            this.gridView.OptionsView.ShowAutoFilterRow = true;
            this.gridView.OptionsView.ShowFooter = true;
            this.gridView.OptionsView.ShowGroupPanel = false;
            this.gridView.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Always;
            this.gridView.CustomSummaryCalculate += new DevExpress.Data.CustomSummaryEventHandler(this.gridView_CustomSummaryCalculate);
            // 
            // gridControl
            // 
            resources.ApplyResources(this.gridControl, "gridControl");
            this.gridControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControl.Location = new System.Drawing.Point(7, 11);
            this.gridControl.MainView = this.gridView;
            this.gridControl.Name = "gridControl";
            this.gridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rItemLookUpEditDoiTuongNghiepVu,
            this.rItemGridLookUpEditTienTe});
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
            // 
            // lblTongSoBenhNhan
            // 
            resources.ApplyResources(this.lblTongSoBenhNhan, "lblTongSoBenhNhan");
            this.lblTongSoBenhNhan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblTongSoBenhNhan.ForeColor = System.Drawing.Color.Crimson;
            this.lblTongSoBenhNhan.Name = "lblTongSoBenhNhan";
            // 
            // lblGhiChu1
            // 
            resources.ApplyResources(this.lblGhiChu1, "lblGhiChu1");
            this.lblGhiChu1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblGhiChu1.ForeColor = System.Drawing.Color.Crimson;
            this.lblGhiChu1.Name = "lblGhiChu1";
            // 
            // lblGhiChu2
            // 
            resources.ApplyResources(this.lblGhiChu2, "lblGhiChu2");
            this.lblGhiChu2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblGhiChu2.ForeColor = System.Drawing.Color.Crimson;
            this.lblGhiChu2.Name = "lblGhiChu2";
            // 
            // lblSumBNTaiKham
            // 
            resources.ApplyResources(this.lblSumBNTaiKham, "lblSumBNTaiKham");
            this.lblSumBNTaiKham.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblSumBNTaiKham.ForeColor = System.Drawing.Color.Crimson;
            this.lblSumBNTaiKham.Name = "lblSumBNTaiKham";
            // 
            // lblSumBNMoi
            // 
            resources.ApplyResources(this.lblSumBNMoi, "lblSumBNMoi");
            this.lblSumBNMoi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblSumBNMoi.ForeColor = System.Drawing.Color.Crimson;
            this.lblSumBNMoi.Name = "lblSumBNMoi";
            // 
            // chkChooseAll
            // 
            resources.ApplyResources(this.chkChooseAll, "chkChooseAll");
            this.chkChooseAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.chkChooseAll.Name = "chkChooseAll";
            this.chkChooseAll.Properties.Caption = resources.GetString("chkChooseAll.Properties.Caption");
            this.chkChooseAll.CheckedChanged += new System.EventHandler(this.chkChooseAll_CheckedChanged);
            // 
            // gridControlDsPB
            // 
            resources.ApplyResources(this.gridControlDsPB, "gridControlDsPB");
            this.gridControlDsPB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControlDsPB.MainView = this.gridViewDsPB;
            this.gridControlDsPB.Name = "gridControlDsPB";
            this.gridControlDsPB.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewDsPB});
            // 
            // gridViewDsPB
            // 
            this.gridViewDsPB.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colChoose1,
            this.colMa1,
            this.colTen1});
            this.gridViewDsPB.GridControl = this.gridControlDsPB;
            this.gridViewDsPB.GroupPanelText = "Kéo và thả cột vào đây để nhóm theo cột";
            this.gridViewDsPB.Name = "gridViewDsPB";
            this.gridViewDsPB.OptionsCustomization.AllowGroup = false;
            this.gridViewDsPB.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewDsPB.OptionsSelection.MultiSelect = true;
            this.gridViewDsPB.OptionsView.EnableAppearanceEvenRow = true;
            this.gridViewDsPB.OptionsView.ShowAutoFilterRow = true;
            this.gridViewDsPB.OptionsView.ShowGroupPanel = false;
            this.gridViewDsPB.OptionsView.ShowIndicator = false;
            this.gridViewDsPB.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colTen1, DevExpress.Data.ColumnSortOrder.Descending)});
            // 
            // colChoose1
            // 
            resources.ApplyResources(this.colChoose1, "colChoose1");
            this.colChoose1.FieldName = "Choose";
            this.colChoose1.Name = "colChoose1";
            // 
            // colMa1
            // 
            resources.ApplyResources(this.colMa1, "colMa1");
            this.colMa1.AppearanceHeader.Options.UseTextOptions = true;
            this.colMa1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colMa1.FieldName = "Ma";
            this.colMa1.Name = "colMa1";
            this.colMa1.OptionsColumn.AllowEdit = false;
            // 
            // colTen1
            // 
            resources.ApplyResources(this.colTen1, "colTen1");
            this.colTen1.AppearanceHeader.Options.UseTextOptions = true;
            this.colTen1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colTen1.FieldName = "Ten";
            this.colTen1.Name = "colTen1";
            this.colTen1.OptionsColumn.AllowEdit = false;
            this.colTen1.SortMode = DevExpress.XtraGrid.ColumnSortMode.DisplayText;
            // 
            // FrmThongKeLuotKham
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.chkChooseAll);
            this.Controls.Add(this.gridControlDsPB);
            this.Controls.Add(this.lblSumBNMoi);
            this.Controls.Add(this.lblSumBNTaiKham);
            this.Controls.Add(this.lblGhiChu2);
            this.Controls.Add(this.lblGhiChu1);
            this.Controls.Add(this.lblTongSoBenhNhan);
            this.Controls.Add(this.gridControl);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.groupControl4);
            this.Controls.Add(this.btnPreview);
            this.Controls.Add(this.btnLoad);
            this.Name = "FrmThongKeLuotKham";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FrmThongKeLuotKham_Load);
            // 
            // printableComponentLink
            // 
            this.printableComponentLink.Extended = true;
            this.printableComponentLink.ImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("printableComponentLink.ImageCollection.ImageStream")));
            this.Controls.SetChildIndex(this.btnLoad, 0);
            this.Controls.SetChildIndex(this.btnPreview, 0);
            this.Controls.SetChildIndex(this.groupControl4, 0);
            this.Controls.SetChildIndex(this.groupControl1, 0);
            this.Controls.SetChildIndex(this.groupControl2, 0);
            this.Controls.SetChildIndex(this.gridControl, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.lblTongSoBenhNhan, 0);
            this.Controls.SetChildIndex(this.lblGhiChu1, 0);
            this.Controls.SetChildIndex(this.lblGhiChu2, 0);
            this.Controls.SetChildIndex(this.lblSumBNTaiKham, 0);
            this.Controls.SetChildIndex(this.lblSumBNMoi, 0);
            this.Controls.SetChildIndex(this.gridControlDsPB, 0);
            this.Controls.SetChildIndex(this.chkChooseAll, 0);
            ((System.ComponentModel.ISupportInitialize)(this.printableComponentLink.ImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).EndInit();
            this.groupControl4.ResumeLayout(false);
            this.groupControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbKyBaoCao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayKetThuc.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayKetThuc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayBatDau.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayBatDau.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rItemLookUpEditDoiTuongNghiepVu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemGridLookUpEditTienTe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkChooseAll.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlDsPB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewDsPB)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
