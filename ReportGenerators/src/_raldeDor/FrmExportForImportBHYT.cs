/*
 * Loads clinic receipts for a chosen period into a DevExpress grid, filtered by whether the
 * patient has an insurance card, whether the receipt is paid, and the patient's employer, and then
 * previews or prints them. The form's Load handler picks a default period and builds the grid
 * columns in code. The period combo fills the two date pickers through a shared helper. The Load
 * button checks the period, builds a SQL WHERE clause from the check boxes, and binds a freshly
 * filled DataTable. That bound table is the state the Delete key, the row indicator, the preview
 * and the print button all read afterwards.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DevExpress.XtraGrid.Views.Grid;
using GeneralLibs;
using BasicForms;
using DevExpress.XtraGrid.Columns;
using Lists;
using CustomSecurity;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils;
using System.Windows.Forms;
using ReportGenerators;
using DevExpress.XtraEditors;
using DevExpress.Data;

namespace ReportGenerators._raldeDor
{
    /// <summary>
    /// The base class supplies printableComponentLink and btnClose, which InitializeComponent
    /// positions, and PrintWithHeaderAndFooter, which the preview button calls.
    /// </summary>
    public class FrmExportForImportBHYT : FrmSupportPrintableComponents
    {
        #region designer
        private DevExpress.XtraEditors.GroupControl groupControl1;
        protected DevExpress.XtraEditors.ComboBoxEdit cmbKyBaoCao;
        protected DevExpress.XtraEditors.DateEdit dtNgayKetThuc;
        protected System.Windows.Forms.Label label2;
        protected System.Windows.Forms.Label label1;
        protected DevExpress.XtraEditors.DateEdit dtNgayBatDau;
        protected DevExpress.XtraEditors.SimpleButton btnPreview;
        protected DevExpress.XtraEditors.SimpleButton btnLoad;
        protected System.Windows.Forms.Label label4;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit rItemLookUpEditDoiTuongNghiepVu;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemGridLookUpEdit1View;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit rItemGridLookUpEditTienTe;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        /// <summary>
        /// The main view of gridControl, and the only view whose columns are built in code. It is
        /// set to read-only, multi-select, with an auto-filter row and a footer.
        /// </summary>
        protected DevExpress.XtraGrid.Views.Grid.GridView gridView;
        /// <summary>
        /// Its DataSource stays null until the first successful load, and from then on holds the
        /// DataTable that btnLoad_Click filled.
        /// </summary>
        protected DevExpress.XtraGrid.GridControl gridControl;
        protected DevExpress.XtraEditors.SimpleButton btnPrint;
        /// <summary>
        /// Checked by default in InitializeComponent, and turned into the DaThuTien = 1 condition
        /// when the query is built.
        /// </summary>
        private System.Windows.Forms.CheckBox chkChiHienDaThanhToan;
        private System.Windows.Forms.CheckBox chkKhongBHYT;
        /// <summary>
        /// By default this box is cleared and chkKhongBHYT is checked, so a first load lists only
        /// paid receipts whose card number is empty or NULL.
        /// </summary>
        private System.Windows.Forms.CheckBox chkCoBHYT;
        /// <summary>
        /// InitializeComponent does not assign this container, so Dispose skips it and goes
        /// straight to the base.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public FrmExportForImportBHYT()
        {
            // Only controls and event wiring are created here. The grid columns are built later by
            // the Load handler.
            InitializeComponent();
        }
        /// <summary>
        /// The Delete key removes the selected rows and is then still passed to the base handler,
        /// so the key keeps its normal behaviour.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                // Keys other than Delete fall through the switch and reach the base handler
                // unchanged.
                switch (keyData)
                {
                    case Keys.Delete:
                        this.DeleteRow();
                        break;
                }
            }
            catch (Exception ex)
            {
                // An exception from deleting is shown and logged, and the key is still forwarded
                // to the base handler below.
                FrmExceptionNotifier.ShowAndLog(ex);
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        private DataTable _GridDataSouce
        {
            // Before the first load nothing is bound, so this returns null, and btnPrint_Click
            // checks for that.
            get {
                // A DataView source is flattened with ToTable, so callers get a separate table
                // that shows the view's current filter and sort. Edits to that table do not reach
                // the grid.
                if (gridControl.DataSource is DataTable) return gridControl.DataSource as DataTable;
                else if (gridControl.DataSource is DataView) return (gridControl.DataSource as DataView).ToTable();
                else return null;
            }
        }
        /// <summary>
        /// Builds all 17 visible columns. TenBenhNhan, DiaChi, TenCoQuan and TienLaiOK match
        /// aliases in the query in btnLoad_Click. The other field names must match columns of the
        /// receipt table returned by A.*, or those cells stay blank.
        /// </summary>
        public void InitGridColumnsForPhieuDangKiKham()
        {
            // The data source is detached before the columns are cleared, so the grid does not
            // build its own columns from the bound table in the meantime.
            gridControl.DataSource = null;
            this.gridView.Columns.Clear();

            // Each column's VisibleIndex is taken from this counter as it is built. For example,
            // Ma gets 0, Ngay gets 1, and the extra increments leave 2 and 4 unused, so BenhNhan
            // gets 3 and DiaChi gets 5.
            int cIndex = 0;
            // Despite its variable name, this column shows the Ma field. Its footer counts rows,
            // so 25 loaded rows show "Tổng số = 25" in the footer, while the row indicator numbers
            // each row separately.
            var colRowNumber = new GridColumn
            {
                Caption = "Mã",
                FieldName = "Ma",
                Name = "colMa",
                Visible = true,
                Width = 90,
                VisibleIndex = cIndex++,
                SummaryItem = { SummaryType = DevExpress.Data.SummaryItemType.Count, DisplayFormat = "Tổng số = {0:### ### ### ###}" },
                FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText
            };
            // The descending sort takes effect once the column is in the view, so the newest
            // registration dates are listed first after each load.
            var colNgay = new GridColumn
            {
                Caption = "Ngày đăng kí",
                FieldName = "Ngay",
                Name = "colNgay",
                Visible = true,
                Width = 60,
                VisibleIndex = cIndex++,
                SortOrder = ColumnSortOrder.Descending,
                FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText
            };
            // Raises the counter without a column, so the next column's index skips one value.
            cIndex++;
            var colBenhNhan = new GridColumn
            {
                Caption = "Bệnh nhân",
                FieldName = "TenBenhNhan",
                Name = "colBenhNhan",
                Visible = true,
                Width = 80,
                VisibleIndex = cIndex++,
                FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText
            };
            cIndex++;
            var colDiaChi = new GridColumn
            {
                Caption = "Địa chỉ",
                FieldName = "DiaChi",
                Name = "colDiaChi",
                Visible = true,
                Width = 80,
                VisibleIndex = cIndex++,
                FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText
            };
            var colTenCoQuan = new GridColumn
            {
                Caption = "Tên cơ quan",
                FieldName = "TenCoQuan",
                Name = "colTenCoQuan",
                Visible = true,
                Width = 80,
                VisibleIndex = cIndex++,
                FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText
            };
            // Each user column gets its own repository item, although both read the same UserList
            // view and map ID to FullName.
            var lookUpColInfosUserList = new DevExpress.XtraEditors.Controls.LookUpColumnInfo("FullName", "Tên", 20);
            var ruleriteLookUpEditUserList = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            ruleriteLookUpEditUserList.Columns.Add(lookUpColInfosUserList);
            ruleriteLookUpEditUserList.ValueMember = "ID"; 
            ruleriteLookUpEditUserList.DisplayMember = "FullName";
            // Doctor and creator cells hold user IDs. These lookups show each ID as the user's
            // FullName, and the column filters match on that displayed name.
            ruleriteLookUpEditUserList.DataSource = CustomSecurity.UserList.Instance.DataTable.DefaultView;
            var colBacSi = new GridColumn
            {
                Caption = "Bác sĩ",
                FieldName = "BacSiID",
                Name = "colBacSi",
                ColumnEdit = ruleriteLookUpEditUserList,
                Visible = true,
                VisibleIndex = cIndex++,
                Width = 80,
                FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText
            };
            // Same setup as the doctor lookup, applied to the ThuNganID field.
            var lookUpColInfosThuNgan = new DevExpress.XtraEditors.Controls.LookUpColumnInfo("FullName", "Tên", 20);
            var ruleriteLookUpEditThuNgan = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            ruleriteLookUpEditThuNgan.Columns.Add(lookUpColInfosThuNgan);
            ruleriteLookUpEditThuNgan.ValueMember = "ID";
            ruleriteLookUpEditThuNgan.DisplayMember = "FullName";
            ruleriteLookUpEditThuNgan.DataSource = CustomSecurity.UserList.Instance.DataTable.DefaultView;
            var colThuNgan = new GridColumn
            {
                Caption = "Người tạo phiếu",
                FieldName = "ThuNganID",
                Name = "colThuNgan",
                ColumnEdit = ruleriteLookUpEditThuNgan,
                Visible = true,
                VisibleIndex = cIndex++,
                Width = 80,
                FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText
            };
            // Here the lookup displays Ten rather than FullName, and its source is the
            // DanhMucDoiTuongNghiepVu list's DataView.
            var lookUpColInfosPhongBan = new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Ten", "Tên", 20);
            var ruleriteLookUpEditPhongBan = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            ruleriteLookUpEditPhongBan.Columns.Add(lookUpColInfosPhongBan);
            ruleriteLookUpEditPhongBan.ValueMember = "ID";
            ruleriteLookUpEditPhongBan.DisplayMember = "Ten";
            // Department cells hold an ID that is shown through the DanhMucDoiTuongNghiepVu list's
            // Ten field.
            ruleriteLookUpEditPhongBan.DataSource = DanhMucDoiTuongNghiepVu.Instance.DataView;
            var colPhongBan = new GridColumn
            {
                Caption = "Phòng chuyên môn",
                FieldName = "PhongBanID",
                Name = "colPhongBan",
                ColumnEdit = ruleriteLookUpEditPhongBan,
                Visible = true,
                VisibleIndex = cIndex++,
                Width = 80,
                FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText
            };
            var colTinhTrangBenh = new GridColumn
            {
                Caption = "Tình trạng bệnh khi đi khám",
                FieldName = "TinhTrangBenh",
                Name = "colTinhTrangBenh",
                Visible = true,
                Width = 100,
                VisibleIndex = cIndex++,
                FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText
            };
            var colSTT = new GridColumn
            {
                Caption = "STT khám",
                FieldName = "SoThuTuKham",
                Name = "colSTTKham",
                Visible = true,
                Width = 30,
                VisibleIndex = cIndex++,
                FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText
            };
            var colTaiKham = new GridColumn
            {
                Caption = "Tái khám",
                FieldName = "TaiKham",
                Name = "colTaiKham",
                Visible = true,
                Width = 30,
                VisibleIndex = cIndex++,
                FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText
            };
            // Shows the raw card number text under the "Có BHYT" caption. The insurance check
            // boxes decide which rows reach the grid by testing whether this field is empty.
            var colSoTheBHYT = new GridColumn
            {
                Caption = "Có BHYT",
                FieldName = "SoTheBHYT",
                Name = "colSoTheBHYT",
                Visible = true,
                Width = 30,
                VisibleIndex = cIndex++,
                FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText
            };
            // The amount as stored on the receipt. TienLaiOK is derived from it in the query.
            var colTienThanhToan = new GridColumn
            {
                Caption = "Tiền T.toán",
                FieldName = "TienThanhToan",
                Name = "colTienThanhToan",
                Visible = true,
                Width = 50,
                VisibleIndex = cIndex++,
                FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText
            };
            // The money footers sum the column. In the "### ### ### ###" format, digit groups are
            // separated by literal spaces, so 1234567 shows its digits as 1 234 567. A sum of 0
            // prints no digits at all.
            colTienThanhToan.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            colTienThanhToan.SummaryItem.DisplayFormat = "{0:### ### ### ###}";
            var colTienTraBenThu3 = new GridColumn
            {
                Caption = "Tiền trả bên thứ 3",
                FieldName = "TienTraBenThu3",
                Name = "colTienTraBenThu3",
                Visible = true,
                Width = 50,
                VisibleIndex = cIndex++,
                FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText
            };
            // Same Sum footer and spaced-digit format as the payment column.
            colTienTraBenThu3.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            colTienTraBenThu3.SummaryItem.DisplayFormat = "{0:### ### ### ###}";
            // Shows the computed TienLaiOK. Its footer Sum skips NULL cells. For example, rows of
            // 150000 and 100000 plus one NULL row give 250000.
            var colTienLai = new GridColumn
            {
                Caption = "Tiền thu về",
                FieldName = "TienLaiOK",
                Name = "colTienLai",
                Visible = true,
                Width = 50,
                VisibleIndex = cIndex++,
                FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText
            };
            colTienLai.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            colTienLai.SummaryItem.DisplayFormat = "{0:### ### ### ###}";
            var colGhiChu = new GridColumn
            {
                Caption = "Ghi chú",
                FieldName = "GhiChu",
                Name = "colGhiChu",
                Visible = true,
                Width = 60,
                VisibleIndex = cIndex++,
                FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText
            };
            // DaThuTien is the same field that chkChiHienDaThanhToan filters on in the SQL. With
            // that box checked, this column can only show the paid value.
            var colDaThuTien = new GridColumn
            {
                Caption = "Đã thu tiền",
                FieldName = "DaThuTien",
                Name = "colDaThuTien",
                Visible = true,
                Width = 30,
                VisibleIndex = cIndex++,
                FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText
            };
            var colDaXuLy = new GridColumn
            {
                Caption = "Đã xử lý",
                FieldName = "DaXuLy",
                Name = "colDaXuLy",
                Visible = true,
                Width = 30,
                VisibleIndex = cIndex++,
                FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText
            };

            // Columns that are built but not listed here never appear in the view.
            this.gridView.Columns.AddRange(new GridColumn[]{
                colRowNumber, colNgay,colBenhNhan, colDiaChi, colTenCoQuan, colBacSi, colPhongBan, colThuNgan, colTinhTrangBenh, colTaiKham, colSoTheBHYT, 
                colTienThanhToan, colTienTraBenThu3, colTienLai, colGhiChu, colDaThuTien, colDaXuLy });
            // The view turns on AllowCellMerge, but each column opts out here, so adjacent equal
            // values stay in separate cells.
            foreach (GridColumn col in this.gridView.Columns)
            {
                // Typing in the auto-filter row matches on Contains rather than on the default
                // prefix.
                col.OptionsFilter.AutoFilterCondition = AutoFilterCondition.Contains;
                col.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            }
        }
        #endregion

        #region form event
        /// <summary>
        /// Wired to the form's Load event in InitializeComponent. The period is set before the
        /// columns are built, and the grid stays empty until the Load button is pressed.
        /// </summary>
        private void FrmBangKeThue_Load(object sender, EventArgs e)
        {
            // In the designer there is no data or settings context, so loading stops here.
            if (this.DesignMode) return;
            try
            {
                // The report period starts on "today". Whether the date pickers follow depends on
                // the combo's change event running.
                this.cmbKyBaoCao.SelectedText = "Hôm nay";

                // Must run before FormatGridViewForCopyCell below, because that call formats the
                // columns that exist at the time.
                InitGridColumnsForPhieuDangKiKham();
                foreach (GridColumn col in this.gridView.Columns)
                {
                    col.OptionsFilter.AutoFilterCondition = AutoFilterCondition.Contains;
                    col.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
                }
                // This call is made after the columns exist, so the copy-cell formatting applies
                // to them.
                FrmBase.FormatGridViewForCopyCell(this.gridView);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        #endregion
        #region combo
        /// <summary>
        /// The combo offers "Cả năm", the four quarters, the twelve months, "Hôm nay" and "Tùy
        /// chọn". Each change refills the pickers, which overwrites any dates typed earlier.
        /// </summary>
        private void cmbKyBaoCao_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The pickers are filled from the chosen period name. "Tùy chọn" leaves the user
                // free to set the dates.
                FrmThamSoBaoCao.ThietLapKhoangThoiGianBaoCao(this.cmbKyBaoCao.Text, cmbKyBaoCao, dtNgayBatDau, dtNgayKetThuc);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        #endregion combo

        #region gridview event
        /// <summary>
        /// IndicatorWidth is 33 pixels in InitializeComponent, which leaves room for these row
        /// numbers.
        /// </summary>
        private void gridView_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            // Row numbers are 1-based. Negative handles, such as the auto-filter row, keep their
            // default indicator text.
            if (e.RowHandle >= 0) e.Info.DisplayText = (e.RowHandle + 1).ToString();
        }
        #endregion

        #region process data
        /// <summary>
        /// Called only from ProcessCmdKey. The view is read-only, but rows can still be removed
        /// this way because Delete acts on the underlying DataRow, not through the editor.
        /// </summary>
        private void DeleteRow()
        {
            try
            {
                // Deletion only marks rows in the loaded DataTable as Deleted. Nothing in this
                // form writes them back to the database.
                if (this.gridView == null || this.gridView.SelectedRowsCount == 0) return;

                // All rows are collected before any is deleted, because deleting changes which
                // rows the selected handles point to.
                DataRow[] dataRows = new DataRow[this.gridView.SelectedRowsCount];
                // Each selected handle is turned into its DataRow first, so the array still refers
                // to the intended rows when they are deleted.
                for (int i = 0; i < this.gridView.SelectedRowsCount; i++)
                    dataRows[i] = this.gridView.GetDataRow(this.gridView.GetSelectedRows()[i]);
                // A deleted row leaves the bound table's visible rows and so disappears from the
                // grid. It also stops counting in the footer totals.
                foreach (DataRow dr in dataRows)
                    dr.Delete();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        /// <summary>
        /// Each press opens its own connection, runs one query with the current check-box states,
        /// and replaces the grid's data.
        /// </summary>
        private void btnLoad_Click(object sender, EventArgs e)
        {
            DateTime ngayThongKeBatDau = new DateTime();
            // In this LocalSettings mode the start ignores the picker and becomes the current time
            // minus two days. The end still comes from the picker.
            if(LocalSettings.HeThong.CheDoBiKiemTra) ngayThongKeBatDau = DateTime.Now.AddDays(-2);
            else ngayThongKeBatDau = dtNgayBatDau.DateTime;
            // The check below is passed the two pickers, not ngayThongKeBatDau, so in the two-day
            // mode the check sees the picker start while the query uses the computed one.
            DateTime ngayThongKeKetThuc = dtNgayKetThuc.DateTime;

            // The helper's period and closing check runs before any connection is opened, so a
            // rejected period returns without touching the grid.
            if (!FrmThamSoBaoCao.CheckKyBaoCaoVaThoiDiemKhoaSo(this.dtNgayBatDau, this.dtNgayKetThuc))
                return;

            string kyBaoCao = this.cmbKyBaoCao.Text;
            if (kyBaoCao == "Cả năm") kyBaoCao = "Năm " + Config.NamTaiChinh.ToString();
            else if (kyBaoCao == "Tùy chọn")
                kyBaoCao = string.Format("Từ ngày {0}/{1}/{2} đến ngày {3}/{4}/{5}", ngayThongKeBatDau.Day, ngayThongKeBatDau.Month, ngayThongKeBatDau.Year,
                    ngayThongKeKetThuc.Day, ngayThongKeKetThuc.Month, ngayThongKeKetThuc.Year);

            // The connection is created before the try, so the finally block can always close it,
            // even if Open throws.
            SqlConnection connection = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                // If Open fails, control goes to the catch, and the grid keeps whatever table was
                // bound before.
                connection.Open();
                SqlCommand command = connection.CreateCommand();
                // Config.TimeOut applies to this command only. The adapter below runs through the
                // same command.
                command.CommandTimeout = Config.TimeOut;
                // The neutral value 1 = 1 remains only when both insurance boxes are checked.
                string check = "1 = 1";
                // Only receipts whose patient has no matching employer row, or whose employer ID
                // equals this literal, pass this filter. The LEFT JOIN keeps patients without an
                // employer so that D.ID IS NULL can match them.
                string checkCoQuan = string.Format("(D.ID = '00000000-0000-0000-0000-000000000000' OR D.ID IS NULL)");
                // The neutral value 1 = 1 remains when the paid-only box is cleared, so unpaid
                // receipts are included.
                string chkDaThanhToan = "1 = 1";
                // This box is checked by default, so unpaid receipts are hidden unless the user
                // clears it.
                if (this.chkChiHienDaThanhToan.Checked) chkDaThanhToan = "DaThuTien = 1";
                // With both insurance boxes checked the filter stays 1 = 1 and returns every
                // receipt. With neither checked it becomes 1 = 0 and the grid loads empty. The
                // "has card" test SoTheBHYT <> '' also drops NULL card numbers, because a
                // comparison with NULL is never true.
                if (chkCoBHYT.Checked && !chkKhongBHYT.Checked) check = string.Format("SoTheBHYT <> ''");
                else if (!chkCoBHYT.Checked && chkKhongBHYT.Checked) check = string.Format("(A.SoTheBHYT = '' OR A.SoTheBHYT IS NULL)");
                else if (!chkCoBHYT.Checked && !chkKhongBHYT.Checked) check = "1 = 0";
                // TienLaiOK is the amount paid minus the third-party share, with a NULL share
                // counted as 0. For example, 200000 paid with 50000 third-party gives 150000, and
                // 200000 with a NULL share gives 200000. A NULL TienThanhToan still yields NULL.
                command.CommandText = string.Format(@"SELECT A.*, B. Ten TenBenhNhan, B.DiaChi, N'Khám bệnh' DienGiai, 
   A.TienTraBenThu3 ThanhTienBenThu3, A.TienThanhToan - (CASE WHEN A.TienTraBenThu3 IS NULL THEN 0 ELSE A.TienTraBenThu3 END) TienLaiOK,  
   D.ID CoQuanTheoBenhNhanID, D.Ten TenCoQuan 
FROM Clinic_Phieu A LEFT JOIN Clinic_BenhNhan B ON A.BenhNhanID = B.ID 
   LEFT JOIN Clinic_DichVu C ON C.ID = A.DichVuID 
   LEFT JOIN Clinic_CoQuan D ON D.ID = B.CoQuanID  
WHERE {0} AND {1} AND {2}
	AND @ThoiDiemDau <= A.Ngay AND A.Ngay <= @ThoiDiemCuoi 
", check, checkCoQuan, chkDaThanhToan);
                // The three filter fragments are pasted into the SQL text as literals built only
                // from the check boxes. Only the two dates travel as parameters.
                command.CommandType = System.Data.CommandType.Text;
                // Both bounds are inclusive and keep the time of day, since the pickers edit down
                // to HH:mm. For example, an end of 23:59 leaves out receipts stamped within the
                // final minute of the day.
                command.Parameters.AddWithValue("@ThoiDiemDau", ngayThongKeBatDau);
                // AddWithValue infers the parameter type from the DateTime value, so both bounds
                // are sent with their time of day.
                command.Parameters.AddWithValue("@ThoiDiemCuoi", ngayThongKeKetThuc);
                // The adapter uses the connection that is already open. Fill leaves an open
                // connection open, and the finally block closes it.
                SqlDataAdapter da = new SqlDataAdapter(command);
                DataTable dataTable = new DataTable();
                // Fill creates the table's columns from the result set. A period with no matching
                // receipts still binds a table with columns and zero rows.
                da.Fill(dataTable);
                // Each load binds a fresh table, which replaces earlier rows and any deletions
                // made to them.
                gridControl.DataSource = dataTable;
                // Number formatting is applied after binding so that it covers the columns of the
                // new data.
                FrmBase.FormatNumberInGridView(this.gridView);
            }
            catch (Exception exx)
            {
                // Errors from opening, querying or binding are shown and logged. Nothing is
                // rethrown, and the finally block still runs.
                FrmExceptionNotifier.ShowAndLog(exx);
            }
            finally
            {
                // The connection is closed whether the fill succeeds or throws.
                connection.Close();
                connection = null;
            }
        }
        #endregion
        /// <summary>
        /// Prints the grid as it is currently shown, with a fixed heading and a period line built
        /// from the two pickers.
        /// </summary>
        private void btnPreview_Click(object sender, EventArgs e)
        {
            // The parts of the period line are not zero-padded, so a time of 08:05 prints as
            // "8:5".
            try
            {
                // The preview period is read from the pickers, not from the start date that the
                // load may have replaced.
                string thoigian = string.Format("Từ {0}:{1} ngày {2}/{3}/{4} đến {5}:{6} ngày {7}/{8}/{9}",
                    dtNgayBatDau.DateTime.Hour, dtNgayBatDau.DateTime.Minute, dtNgayBatDau.DateTime.Day, dtNgayBatDau.DateTime.Month, dtNgayBatDau.DateTime.Year,
                    dtNgayKetThuc.DateTime.Hour, dtNgayKetThuc.DateTime.Minute, dtNgayKetThuc.DateTime.Day, dtNgayKetThuc.DateTime.Month, dtNgayKetThuc.DateTime.Year);
                string goc_thongke = "";
                // A value of -1 places no limit on the printed height of merged cells.
                gridView.OptionsPrint.MaxMergedCellHeight = -1;
                // The heading text is fixed regardless of which insurance boxes were checked when
                // the grid was loaded.
                PrintWithHeaderAndFooter(true, gridControl, true, true, "BẢNG KÊ THU TIỀN KHÁM BỆNH (LÀM THUẾ) - BỆNH NHÂN KHÔNG CÓ BHYT", thoigian, goc_thongke, "", "");

            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Prints a listing through ClinicManagement.Print.PrintClinic instead of the grid layout
        /// used by the preview.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                ClinicManagement.Print.PrintClinic in1 = new ClinicManagement.Print.PrintClinic();
                // Printing is skipped when the grid has no table or view bound. Only the end date
                // is passed to the listing.
                DataTable data = _GridDataSouce;
                // A new DataView over the bound table drops rows marked Deleted, so rows removed
                // with the Delete key are left out. The grid's auto-filter and sort are not
                // applied, and the copy leaves the bound table untouched.
                if(data != null) in1.PrintBangKeThue(new DataView(data).ToTable(), dtNgayKetThuc.DateTime);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        #region designer
        /// <summary>
        /// Releases the component container when it exists, then lets the base form dispose its
        /// controls.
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
        /// Creates and lays out the controls and wires every handler in this form: the Load event,
        /// the combo change, the Load, preview and print buttons, and the row indicator. It also
        /// sets the defaults the code relies on: both pickers use the dd/MM/yyyy HH:mm mask, the
        /// grid is read-only with multi-select and an auto-filter row, and the paid-only and
        /// no-card boxes start checked.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmExportForImportBHYT));
            groupControl1 = new DevExpress.XtraEditors.GroupControl();
            label4 = new System.Windows.Forms.Label();
            cmbKyBaoCao = new DevExpress.XtraEditors.ComboBoxEdit();
            dtNgayKetThuc = new DevExpress.XtraEditors.DateEdit();
            label2 = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            dtNgayBatDau = new DevExpress.XtraEditors.DateEdit();
            btnPreview = new DevExpress.XtraEditors.SimpleButton();
            btnLoad = new DevExpress.XtraEditors.SimpleButton();
            rItemLookUpEditDoiTuongNghiepVu = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            repositoryItemGridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            rItemGridLookUpEditTienTe = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridControl = new DevExpress.XtraGrid.GridControl();
            btnPrint = new DevExpress.XtraEditors.SimpleButton();
            chkChiHienDaThanhToan = new System.Windows.Forms.CheckBox();
            chkKhongBHYT = new System.Windows.Forms.CheckBox();
            chkCoBHYT = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)printableComponentLink.ImageCollection).BeginInit();
            ((System.ComponentModel.ISupportInitialize)groupControl1).BeginInit();
            groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)cmbKyBaoCao.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dtNgayKetThuc.Properties.VistaTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dtNgayKetThuc.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dtNgayBatDau.Properties.VistaTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dtNgayBatDau.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)rItemLookUpEditDoiTuongNghiepVu).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemGridLookUpEdit1View).BeginInit();
            ((System.ComponentModel.ISupportInitialize)rItemGridLookUpEditTienTe).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridControl).BeginInit();
            SuspendLayout();
            // 
            // printableComponentLink
            // 
            printableComponentLink.ImageCollection.ImageStream = (DevExpress.Utils.ImageCollectionStreamer)resources.GetObject("printableComponentLink.ImageCollection.ImageStream");
            // 
            // btnClose
            // 
            btnClose.Location = new System.Drawing.Point(934, 659);
            btnClose.Size = new System.Drawing.Size(62, 23);
            // 
            // groupControl1
            // 
            groupControl1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            groupControl1.Controls.Add(label4);
            groupControl1.Controls.Add(cmbKyBaoCao);
            groupControl1.Controls.Add(dtNgayKetThuc);
            groupControl1.Controls.Add(label2);
            groupControl1.Controls.Add(label1);
            groupControl1.Controls.Add(dtNgayBatDau);
            groupControl1.Location = new System.Drawing.Point(754, 547);
            groupControl1.Name = "groupControl1";
            groupControl1.Size = new System.Drawing.Size(242, 106);
            groupControl1.TabIndex = 32;
            groupControl1.Text = "Kỳ thống kê";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.ForeColor = System.Drawing.Color.Crimson;
            label4.Location = new System.Drawing.Point(5, 28);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(87, 13);
            label4.TabIndex = 10;
            label4.Text = "Chọn kỳ báo cáo";
            // 
            // cmbKyBaoCao
            // 
            cmbKyBaoCao.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            cmbKyBaoCao.Location = new System.Drawing.Point(93, 25);
            cmbKyBaoCao.Name = "cmbKyBaoCao";
            cmbKyBaoCao.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            cmbKyBaoCao.Properties.Items.AddRange(new object[] { "Cả năm", "Quý I", "Quý II", "Quý III", "Quý IV", "Tháng 1", "Tháng 2", "Tháng 3", "Tháng 4", "Tháng 5", "Tháng 6", "Tháng 7", "Tháng 8", "Tháng 9", "Tháng 10", "Tháng 11", "Tháng 12", "Hôm nay", "Tùy chọn" });
            cmbKyBaoCao.Size = new System.Drawing.Size(144, 20);
            cmbKyBaoCao.TabIndex = 1;
            cmbKyBaoCao.SelectedIndexChanged += cmbKyBaoCao_SelectedIndexChanged;
            // 
            // dtNgayKetThuc
            // 
            dtNgayKetThuc.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            dtNgayKetThuc.EditValue = null;
            dtNgayKetThuc.Location = new System.Drawing.Point(93, 77);
            dtNgayKetThuc.Name = "dtNgayKetThuc";
            dtNgayKetThuc.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dtNgayKetThuc.Properties.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            dtNgayKetThuc.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            dtNgayKetThuc.Properties.Mask.EditMask = "dd/MM/yyyy HH:mm";
            dtNgayKetThuc.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            dtNgayKetThuc.Size = new System.Drawing.Size(144, 20);
            dtNgayKetThuc.TabIndex = 3;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.ForeColor = System.Drawing.Color.Crimson;
            label2.Location = new System.Drawing.Point(40, 80);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(47, 13);
            label2.TabIndex = 6;
            label2.Text = "Kết thúc";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.ForeColor = System.Drawing.Color.Crimson;
            label1.Location = new System.Drawing.Point(43, 54);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(44, 13);
            label1.TabIndex = 6;
            label1.Text = "Bắt đầu";
            // 
            // dtNgayBatDau
            // 
            dtNgayBatDau.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            dtNgayBatDau.EditValue = null;
            dtNgayBatDau.Location = new System.Drawing.Point(93, 51);
            dtNgayBatDau.Name = "dtNgayBatDau";
            dtNgayBatDau.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dtNgayBatDau.Properties.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            dtNgayBatDau.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            dtNgayBatDau.Properties.Mask.EditMask = "dd/MM/yyyy HH:mm";
            dtNgayBatDau.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            dtNgayBatDau.Size = new System.Drawing.Size(144, 20);
            dtNgayBatDau.TabIndex = 2;
            // 
            // btnPreview
            // 
            btnPreview.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnPreview.Image = (System.Drawing.Image)resources.GetObject("btnPreview.Image");
            btnPreview.Location = new System.Drawing.Point(832, 659);
            btnPreview.Name = "btnPreview";
            btnPreview.Size = new System.Drawing.Size(96, 23);
            btnPreview.TabIndex = 30;
            btnPreview.Text = "&Xem báo cáo";
            btnPreview.Click += btnPreview_Click;
            // 
            // btnLoad
            // 
            btnLoad.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnLoad.Image = (System.Drawing.Image)resources.GetObject("btnLoad.Image");
            btnLoad.Location = new System.Drawing.Point(754, 659);
            btnLoad.Name = "btnLoad";
            btnLoad.Size = new System.Drawing.Size(72, 23);
            btnLoad.TabIndex = 31;
            btnLoad.Text = "Load";
            btnLoad.Click += btnLoad_Click;
            // 
            // rItemLookUpEditDoiTuongNghiepVu
            // 
            rItemLookUpEditDoiTuongNghiepVu.AutoHeight = false;
            rItemLookUpEditDoiTuongNghiepVu.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            rItemLookUpEditDoiTuongNghiepVu.DisplayMember = "Ten";
            rItemLookUpEditDoiTuongNghiepVu.Name = "rItemLookUpEditDoiTuongNghiepVu";
            rItemLookUpEditDoiTuongNghiepVu.ValueMember = "DoiTuongNghiepVuID";
            rItemLookUpEditDoiTuongNghiepVu.View = repositoryItemGridLookUpEdit1View;
            // 
            // repositoryItemGridLookUpEdit1View
            // 
            repositoryItemGridLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            repositoryItemGridLookUpEdit1View.Name = "repositoryItemGridLookUpEdit1View";
            repositoryItemGridLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            repositoryItemGridLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // rItemGridLookUpEditTienTe
            // 
            rItemGridLookUpEditTienTe.AutoHeight = false;
            rItemGridLookUpEditTienTe.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            rItemGridLookUpEditTienTe.DisplayMember = "Ten";
            rItemGridLookUpEditTienTe.Name = "rItemGridLookUpEditTienTe";
            rItemGridLookUpEditTienTe.ValueMember = "TienTeID";
            rItemGridLookUpEditTienTe.View = gridView1;
            // 
            // gridView1
            // 
            gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            gridView1.Name = "gridView1";
            gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // gridView
            // 
            gridView.Appearance.FocusedRow.BackColor = System.Drawing.Color.White;
            gridView.Appearance.FocusedRow.BackColor2 = System.Drawing.Color.White;
            gridView.Appearance.FocusedRow.BorderColor = System.Drawing.Color.White;
            gridView.Appearance.FocusedRow.ForeColor = System.Drawing.Color.FromArgb(128, 128, 255);
            gridView.Appearance.FocusedRow.Options.UseForeColor = true;
            gridView.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.White;
            gridView.Appearance.HideSelectionRow.Options.UseBackColor = true;
            gridView.Appearance.SelectedRow.BackColor = System.Drawing.Color.White;
            gridView.Appearance.SelectedRow.BackColor2 = System.Drawing.Color.White;
            gridView.Appearance.SelectedRow.Options.UseBackColor = true;
            gridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            gridView.GridControl = gridControl;
            gridView.GroupPanelText = "Kéo và thả cột vào đây để nhóm theo cột";
            gridView.IndicatorWidth = 33;
            gridView.Name = "gridView";
            gridView.OptionsBehavior.Editable = false;
            gridView.OptionsBehavior.SmartVertScrollBar = false;
            gridView.OptionsCustomization.AllowGroup = false;
            gridView.OptionsSelection.MultiSelect = true;
            gridView.OptionsView.AllowCellMerge = true;
            gridView.OptionsView.EnableAppearanceOddRow = true;
            gridView.OptionsView.ShowAutoFilterRow = true;
            gridView.OptionsView.ShowFooter = true;
            gridView.OptionsView.ShowGroupPanel = false;
            gridView.CustomDrawRowIndicator += gridView_CustomDrawRowIndicator;
            // 
            // gridControl
            // 
            gridControl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            gridControl.Location = new System.Drawing.Point(12, 12);
            gridControl.MainView = gridView;
            gridControl.Name = "gridControl";
            gridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { rItemLookUpEditDoiTuongNghiepVu, rItemGridLookUpEditTienTe });
            gridControl.Size = new System.Drawing.Size(984, 506);
            gridControl.TabIndex = 34;
            gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView });
            // 
            // btnPrint
            // 
            btnPrint.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            btnPrint.Image = (System.Drawing.Image)resources.GetObject("btnPrint.Image");
            btnPrint.Location = new System.Drawing.Point(12, 659);
            btnPrint.Name = "btnPrint";
            btnPrint.Size = new System.Drawing.Size(138, 23);
            btnPrint.TabIndex = 2006;
            btnPrint.TabStop = false;
            btnPrint.Text = "In bảng kê thu tiền";
            btnPrint.Click += btnPrint_Click;
            // 
            // chkChiHienDaThanhToan
            // 
            chkChiHienDaThanhToan.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            chkChiHienDaThanhToan.AutoSize = true;
            chkChiHienDaThanhToan.Checked = true;
            chkChiHienDaThanhToan.CheckState = System.Windows.Forms.CheckState.Checked;
            chkChiHienDaThanhToan.Location = new System.Drawing.Point(754, 524);
            chkChiHienDaThanhToan.Name = "chkChiHienDaThanhToan";
            chkChiHienDaThanhToan.Size = new System.Drawing.Size(164, 17);
            chkChiHienDaThanhToan.TabIndex = 10020;
            chkChiHienDaThanhToan.Text = "Chỉ hiện phiếu đã thanh toán";
            chkChiHienDaThanhToan.UseVisualStyleBackColor = true;
            // 
            // chkKhongBHYT
            // 
            chkKhongBHYT.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            chkKhongBHYT.AutoSize = true;
            chkKhongBHYT.Checked = true;
            chkKhongBHYT.CheckState = System.Windows.Forms.CheckState.Checked;
            chkKhongBHYT.Location = new System.Drawing.Point(614, 547);
            chkKhongBHYT.Name = "chkKhongBHYT";
            chkKhongBHYT.Size = new System.Drawing.Size(130, 17);
            chkKhongBHYT.TabIndex = 10022;
            chkKhongBHYT.Text = "Thống kê không BHYT";
            chkKhongBHYT.UseVisualStyleBackColor = true;
            // 
            // chkCoBHYT
            // 
            chkCoBHYT.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            chkCoBHYT.AutoSize = true;
            chkCoBHYT.Location = new System.Drawing.Point(614, 524);
            chkCoBHYT.Name = "chkCoBHYT";
            chkCoBHYT.Size = new System.Drawing.Size(112, 17);
            chkCoBHYT.TabIndex = 10021;
            chkCoBHYT.Text = "Thống kê có BHYT";
            chkCoBHYT.UseVisualStyleBackColor = true;
            // 
            // FrmExportForImportBHYT
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            ClientSize = new System.Drawing.Size(1008, 694);
            Controls.Add(chkKhongBHYT);
            Controls.Add(chkCoBHYT);
            Controls.Add(chkChiHienDaThanhToan);
            Controls.Add(btnPrint);
            Controls.Add(gridControl);
            Controls.Add(groupControl1);
            Controls.Add(btnPreview);
            Controls.Add(btnLoad);
            Location = new System.Drawing.Point(0, 0);
            Name = "FrmExportForImportBHYT";
            Text = "Bảng kê thu tiền khám bệnh - bệnh nhân không có BHYT";
            WindowState = System.Windows.Forms.FormWindowState.Maximized;
            Load += FrmBangKeThue_Load;
            Controls.SetChildIndex(btnLoad, 0);
            Controls.SetChildIndex(btnPreview, 0);
            Controls.SetChildIndex(groupControl1, 0);
            Controls.SetChildIndex(gridControl, 0);
            Controls.SetChildIndex(btnClose, 0);
            Controls.SetChildIndex(btnPrint, 0);
            Controls.SetChildIndex(chkChiHienDaThanhToan, 0);
            Controls.SetChildIndex(chkCoBHYT, 0);
            Controls.SetChildIndex(chkKhongBHYT, 0);
            ((System.ComponentModel.ISupportInitialize)printableComponentLink.ImageCollection).EndInit();
            ((System.ComponentModel.ISupportInitialize)groupControl1).EndInit();
            groupControl1.ResumeLayout(false);
            groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)cmbKyBaoCao.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dtNgayKetThuc.Properties.VistaTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dtNgayKetThuc.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dtNgayBatDau.Properties.VistaTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dtNgayBatDau.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)rItemLookUpEditDoiTuongNghiepVu).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemGridLookUpEdit1View).EndInit();
            ((System.ComponentModel.ISupportInitialize)rItemGridLookUpEditTienTe).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView1).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridControl).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }
        #endregion
    }
}
