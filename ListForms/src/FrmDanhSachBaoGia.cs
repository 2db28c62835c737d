/*
 * Lists A0_BaoGia records of one LoaiBaoGia in a read-only DevExpress grid, fetched by a single
 * SQL query that joins each record's partner names into one text column. On Load the form reads
 * the current user's Right for its own Name, enables toolbar buttons from that value, then calls
 * LoadData and sets the grid's filter behaviour. Toolbar buttons, the Delete key and double-clicks
 * test _Right before calling the virtual CreateNew, Edit, Delete and Print members. _LoaiBaoGia
 * decides which rows and which detail table LoadData uses. Delete checks rights and expiry through
 * AllowEdit, works through DanhMucBaoGia.Instance and reloads the list with LoadData on every
 * exit.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

using BasicForms;
using CustomControls;
using CustomSecurity;
using GeneralLibs;
using Lists;
using ReportTemplates;
using DevExpress.XtraTreeList;


namespace ListForms
{
    /// <summary>
    /// Protected fields and virtual members are the extension points. _LoaiBaoGia selects the rows
    /// LoadData fetches, and CreateNew, Edit, Print, LoadData, AllowEdit and Delete can all be
    /// overridden.
    /// </summary>
    public class FrmDanhSachBaoGia : FrmBase
    {
        #region Variables
        protected ToolTip toolTipShortCut;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barButtonItemRefresh;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraBars.BarButtonItem barButtonItemClose;
        /// <summary>
        /// Holds the toolbar icons. It is loaded from the form's resources, and each button's
        /// ImageIndex points into it.
        /// </summary>
        private DevExpress.Utils.ImageCollection imageCollectionToolbar;
        private DevExpress.XtraBars.BarStaticItem barStaticItemDieuKienLoc;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit rItemLookUpEditDoiTuongNghiepVu;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemGridLookUpEdit1View;
        private RepositoryItemGridLookUpEdit rItemGridLookUpEditTienTe;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;

        /// <summary>
        /// Owns both bars and every toolbar item. Its Form is this form, and bar3 is its status
        /// bar.
        /// </summary>
        protected DevExpress.XtraBars.BarManager barManager1;
        protected DevExpress.XtraBars.BarButtonItem barButtonItemNew;
        protected DevExpress.XtraBars.BarButtonItem barButtonItemOpen;
        protected DevExpress.XtraBars.BarButtonItem barButtonItemDelete;
        protected DevExpress.XtraBars.BarButtonItem barButtonItemPrint;
        protected DevExpress.XtraBars.BarButtonItem barButtonItemSearch;
        private RepositoryItemGridLookUpEdit repositoryItemGridLookUpEditKho1;
        private GridView gridViewKho1;
        private RepositoryItemGridLookUpEdit repositoryItemGridLookUpEditKho2;
        private GridView gridViewKho2;
        /// <summary>
        /// Its click handler calls PrintDanhSach directly, with no _Right test, unlike the other
        /// toolbar buttons.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem barbuttonInDanhSachChungTu;
        /// <summary>
        /// LoadData replaces this grid's DataSource with a new DataTable on every call. gridViewDs
        /// is its only view.
        /// </summary>
        protected DevExpress.XtraGrid.GridControl gridControlDsChuongTrinhKhuyenMai;
        /// <summary>
        /// The view is read-only because Editable is false, and it shows an auto-filter row. Its
        /// selected row handles drive Delete and Print.
        /// </summary>
        protected GridView gridViewDs;
        /// <summary>
        /// Bound to the TenDoiTac alias built in LoadData's SQL, which holds the partner names
        /// joined with ' ; '.
        /// </summary>
        protected GridColumn colTenDoiTac;
        protected GridColumn colDienGiai;
        protected GridColumn colNgayBatDau;
        protected GridColumn colNgayKetThuc;
        protected GridColumn colNgayTao;
        /// <summary>
        /// Filled from ST2.LastUpdated in the query. As a DateTime column it also gets the format
        /// that LoadData applies.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colLastUpdated;

        /// <summary>
        /// Paging state. _PageNumber starts at 1 and is decremented by barButtonItemPrev_ItemClick.
        /// The SQL in LoadData has no paging clause, so it returns every matching row.
        /// </summary>
        protected int _ItemsPerPage = 5000;
        protected int _PageNumber = 1;
        protected int _NumOfPages = 0;
        /// <summary>
        /// Starts as Right.None, so every rights test in the handlers fails until the Load handler
        /// fills it from User.CurUser.
        /// </summary>
        protected Right _Right = CustomSecurity.Right.None;
        protected Guid _CheckIDChanged = Guid.Empty;
        /// <summary>
        /// A shared singleton. Print indexes it by grid row handle, while Delete and AllowEdit call
        /// DanhMucBaoGia.Instance directly.
        /// </summary>
        protected DanhMucBaoGia _DanhMucBaoGia = DanhMucBaoGia.Instance;
        /// <summary>
        /// LoadData filters A0_BaoGia.LoaiBaoGia by this value cast to int and chooses the detail
        /// table from it. The default ChuaXacDinh is not one of the switch cases there.
        /// </summary>
        protected LoaiBaoGia _LoaiBaoGia = LoaiBaoGia.ChuaXacDinh;
        private System.ComponentModel.IContainer components = null;
        #endregion

        /// <summary>
        /// Only builds the controls. Rights and data are loaded later in the Load handler.
        /// </summary>
        public FrmDanhSachBaoGia()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Delete runs only when the user has the Delete right. The key is still passed to the base
        /// class afterwards, so other handlers also receive it.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            switch (keyData)
            {
                case System.Windows.Forms.Keys.Delete:
                    // The bitwise test allows for _Right combining several rights.
                    if ((_Right & CustomSecurity.Right.DELETE) > 0) Delete();
                    break;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Any exception from Edit is shown and logged here instead of leaving the event handler.
        /// </summary>
        protected void lvChungTu_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // Opening a quotation requires the Add right, not a separate edit right.
                if ((_Right & CustomSecurity.Right.ADD) > 0)
                    Edit();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Returns the page count rounded up, with a minimum of 1. Example: 12001 rows at 5000 per
        /// page gives 2 full pages plus a remainder, so 3 pages. 0 rows gives 1 page. If the count
        /// query returns no row, the result is 0. An itemPerPage of 0 throws a divide-by-zero
        /// error, which is rethrown as a plain Exception.
        /// </summary>
        public static int GetNumOfPages(int itemPerPage)
        {
            // A new connection is made on each call from LocalSettings.ConnectString.
            SqlConnection cn = new SqlConnection(LocalSettings.ConnectString);

            try
            {
                cn.Open();

                SqlCommand cmd = cn.CreateCommand();
                // Counts all rows of BaoGia with no WHERE clause. The alias is the column name
                // read back below.
                cmd.CommandText = string.Format("SELECT CAST(Count(*) AS int) AS SoLuongChuongTrinhKhuyenMai FROM BaoGia");

                SqlDataReader rdr = cmd.ExecuteReader();

                if (rdr.Read())
                {
                    // The CAST in the SQL makes this unboxing cast to int valid for the value the
                    // reader returns.
                    int numOfItems = (int)rdr["SoLuongChuongTrinhKhuyenMai"];
                    int numOfPages = numOfItems / itemPerPage;

                    if (numOfItems % itemPerPage > 0) numOfPages++;
                    if (numOfPages == 0) numOfPages = 1;

                    return numOfPages;
                }
                else
                    return 0;
            }
            catch (SqlException sqlEx)
            {
                // The SQL error is converted to a CustomException message so the UI can show it to
                // the user.
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlEx));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
            finally
            {
                // The connection is closed on success, on an early return and on an error.
                cn.Close();
            }
        }

        /// <summary>
        /// Order matters. _Right must be set before the buttons are enabled and before LoadData
        /// runs, and the filter loop runs after LoadData, so it sees the columns as they are after
        /// binding.
        /// </summary>
        protected void FrmDanhSachChungTu_Load(object sender, EventArgs e)
        {
            // The designer has no logged-in user or database, so loading is skipped there.
            if (this.DesignMode) return;

            try
            {
                // Rights are looked up by the form's Name, so renaming the form changes which
                // permission entry applies.
                _Right = User.CurUser.GetRight(this.Name);

                // update authority
                barButtonItemNew.Enabled = (_Right & CustomSecurity.Right.ADD) > 0;
                barButtonItemDelete.Enabled = (_Right & CustomSecurity.Right.DELETE) > 0;
                // Print, Refresh and Search all depend on View. Open has no line here, so it stays
                // enabled and relies on the ADD test in its click handler.
                barButtonItemPrint.Enabled = (_Right & CustomSecurity.Right.View) > 0;
                barButtonItemRefresh.Enabled = (_Right & CustomSecurity.Right.View) > 0;
                barButtonItemSearch.Enabled = (_Right & CustomSecurity.Right.View) > 0;

                // LoadData rethrows its errors, so a failure lands in this method's catch to be
                // shown and logged. The column settings below are then skipped.
                LoadData();

                foreach (GridColumn col in gridViewDs.Columns)
                {
                    // Auto-filter cells match substrings of the displayed text, so formatted dates
                    // filter as they are shown.
                    col.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
                    col.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
                }

                FrmBase.FormatNumberInGridView(gridViewDs);

                Right right = User.CurUser.GetRight(this.Name);                
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Builds selectedCTs from _DanhMucBaoGia, using each selected grid row handle as the
        /// index. Errors are shown and logged, not rethrown.
        /// </summary>
        protected virtual void Print()
        {
            try
            {
                ArrayList selectedCTs = new ArrayList();
                foreach (int rowHandle in gridViewDs.GetSelectedRows())
                {
                    selectedCTs.Add(_DanhMucBaoGia[rowHandle]);
                }

                foreach (BaoGia bg in selectedCTs)
                {
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void PrintDanhSach()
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
        /// DevExpress printing calls this while it builds the report header area, and the blocks
        /// are stacked from the top of that area.
        /// </summary>
        private void printableComponentLink_CreateReportHeaderArea(object sender, DevExpress.XtraPrinting.CreateAreaEventArgs e)
        {
            try
            {
                // Each block moves y down by its own height: 20 for the name, 30 for the address,
                // 30 for the title and 20 for the last line, which gives 100 in total.
                int y = 0;

                // Draw Company Name
                string tenDoanhNghiep = GeneralLibs.Config.TenDoanhNghiep;
                // Each block sets its own StringFormat and Font because e.Graph keeps the last
                // values assigned to it.
                e.Graph.StringFormat = new DevExpress.XtraPrinting.BrickStringFormat(StringAlignment.Near);
                e.Graph.Font = new Font("Times New Roman", 12, FontStyle.Regular);
                RectangleF r = new RectangleF(0, y, e.Graph.ClientPageSize.Width, 20);
                y += 20;
                e.Graph.DrawString(tenDoanhNghiep, Color.Black, r, DevExpress.XtraPrinting.BorderSide.None);

                // The address and phone number come from GeneralLibs.Config and are merged into
                // one line by the format string.
                string address = string.Format("Địa chỉ: {0}. ĐT: {1}", GeneralLibs.Config.DiaChi, GeneralLibs.Config.DienThoai);
                e.Graph.StringFormat = new DevExpress.XtraPrinting.BrickStringFormat(StringAlignment.Near);
                e.Graph.Font = new Font("Times New Roman", 12, FontStyle.Regular);
                r = new RectangleF(0, y, e.Graph.ClientPageSize.Width, 30);
                y += 30;
                e.Graph.DrawString(address, Color.Black, r, DevExpress.XtraPrinting.BorderSide.None);

                // Draw Title
                e.Graph.StringFormat = new DevExpress.XtraPrinting.BrickStringFormat(StringAlignment.Center);
                // Only the title is centred and bold. The next block switches back to left
                // alignment and the regular font.
                e.Graph.Font = new Font("Tahoma", 14, FontStyle.Bold);
                r = new RectangleF(0, y, e.Graph.ClientPageSize.Width, 30);
                y += 30;
                e.Graph.DrawString("Danh sách báo giá", Color.Black, r, DevExpress.XtraPrinting.BorderSide.None);

                e.Graph.StringFormat = new DevExpress.XtraPrinting.BrickStringFormat(StringAlignment.Near);
                e.Graph.Font = new Font("Times New Roman", 12, FontStyle.Regular);
                r = new RectangleF(0, y, e.Graph.ClientPageSize.Width, 20);
                y += 20;

            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Rebuilds the grid on every call. It picks the detail table from _LoaiBaoGia, runs one
        /// SQL string through CommonLib.GetDataBySql and binds the resulting DataTable, then resets
        /// the sort and date formats. Errors are not shown here. They are rethrown, and the calling
        /// event handlers show them.
        /// </summary>
        public virtual void LoadData()
        {
            try
            {
                // Holds the table name that fills {1} in both FROM clauses of the query below.
                string whereLoaiDoiTacSql = "";
                // Only these three types select a detail table, and any other value leaves the
                // table name empty.
                switch (_LoaiBaoGia)
                {
                    case LoaiBaoGia.NhaCungCap_HangNgay:
                        whereLoaiDoiTacSql = "A0_ChiTietBaoGiaHangNgay";
                        break;

                    case LoaiBaoGia.NhaCungCap:
                        whereLoaiDoiTacSql = "A0_ChiTietBaoGiaNhaCungCap";
                        break;

                    case LoaiBaoGia.KhachHang:
                        whereLoaiDoiTacSql = "A0_ChiTietBaoGiaKhachHang";
                        break;
                }

                // {1} is the partner-detail table chosen by quotation type, and {0} is the type's
                // integer value. The inner FOR XML PATH('') joins each quotation's partner names,
                // each followed by ' ; '. LEFT(x, LEN(x)) drops the trailing space because LEN
                // ignores trailing blanks, so "A ; B ; " becomes "A ; B ;". GROUP BY plus DISTINCT
                // keeps one row per quotation.
                string sql = string.Format(@"SELECT Main.*,  
LEFT(Main.CacDoiTac ,Len(Main.CacDoiTac)) As TenDoiTac  
FROM  
(  
	SELECT DISTINCT ST2.ID, 
	(  
		SELECT ST1.TenDoiTac + ' ; ' AS [text()]  
		FROM (	SELECT A.ID, A.DienGiai, A.NgayTao, A.NgayBatDau, A.NgayKetThuc, C.Ten TenDoiTac  
				FROM A0_BaoGia A LEFT JOIN {1} B ON A.ID = B.BaoGiaID 
					LEFT JOIN DoiTuongNghiepVu C ON C.ID = B.DoiTuongNghiepVuID 
				WHERE A.LoaiBaoGia = {0} 
				GROUP BY A.ID, A.DienGiai, A.NgayTao, A.NgayBatDau, A.NgayKetThuc, C.Ten  
		) ST1  
		WHERE ST1.ID = ST2.ID  
		ORDER BY ST1.ID  
		FOR XML PATH ('')  
	) [CacDoiTac], ST2.DienGiai, ST2.NgayTao, ST2.NgayBatDau, ST2.NgayKetThuc, ST2.LastUpdated 
	FROM (		SELECT A.ID, A.DienGiai, A.NgayTao, A.NgayBatDau, A.NgayKetThuc, C.Ten TenDoiTac, A.LastUpdated  
				FROM A0_BaoGia A LEFT JOIN {1} B ON A.ID = B.BaoGiaID 
					LEFT JOIN DoiTuongNghiepVu C ON C.ID = B.DoiTuongNghiepVuID 
				WHERE A.LoaiBaoGia = {0} 
				GROUP BY A.ID, A.DienGiai, A.NgayTao, A.NgayBatDau, A.NgayKetThuc, C.Ten, A.LastUpdated  
	) ST2  
) [Main]  
", (int)_LoaiBaoGia, whereLoaiDoiTacSql);

                // The result columns are ID, CacDoiTac, DienGiai, NgayTao, NgayBatDau,
                // NgayKetThuc, LastUpdated and TenDoiTac. The grid shows the ones whose FieldName
                // matches, and CacDoiTac has no grid column.
                DataTable table = CommonLib.GetDataBySql(sql);
                gridControlDsChuongTrinhKhuyenMai.DataSource = table;

                // The newest quotations appear first. This is reapplied on every reload, so it
                // overrides any sort the user chose.
                gridViewDs.Columns["NgayTao"].SortOrder = DevExpress.Data.ColumnSortOrder.Descending;

                FrmBase.FormatNumberInGridView(gridViewDs);

                // Every DateTime column gets a date-and-minute format after binding. This replaces
                // the designer formats, including the hour-only format on NgayKetThuc.
                foreach (GridColumn col in gridViewDs.Columns)
                {
                    // Columns are matched by CLR type name. A DataTable column that allows DBNull
                    // still reports DateTime, so nullable dates are formatted too.
                    if (col.ColumnType.Name == "DateTime")
                    {
                        col.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                        col.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
                    }
                }
            }
            catch (Exception ex)
            {
                // A CustomException keeps its type so callers can show its text. Any other error
                // is rethrown as a plain Exception carrying only the message.
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Reached only through the New button, after its ADD test.
        /// </summary>
        public virtual void CreateNew()
        {
        }

        /// <summary>
        /// Decides whether a quotation may be changed or deleted. The quotation right is checked
        /// first and overrides everything, so without it even SUPADMIN is refused. SUPADMIN may
        /// change any quotation, including expired ones. Anyone else is refused once NgayKetThuc is
        /// earlier than the system time. An ID with no matching quotation is allowed.
        /// </summary>
        protected virtual bool AllowEdit(Guid baoGiaID)
        {
            // CheckQuyenChinhBaoGia takes no arguments, so this test gives the same answer for
            // every baoGiaID.
            if (!CustomSecurity.UserList.CheckQuyenChinhBaoGia())
                return false;

            // The lookup runs before the try block, so an exception from GetByID goes to the
            // caller instead of turning into false.
            BaoGia bg = DanhMucBaoGia.Instance.GetByID(baoGiaID);
            // Any exception while checking, such as a missing current user, counts as "not
            // allowed" rather than being passed to the caller.
            try
            {
                // The name is upper-cased before comparing, so "supadmin" or "SupAdmin" also
                // match.
                if (CustomSecurity.User.CurUser.UserName.ToUpper() == "SUPADMIN") return true;
                // The expiry is compared with CommonLib.GetSystemDateTime(), not the local clock,
                // so every client uses the same cutoff.
                if (bg != null && (bg.NgayKetThuc < CommonLib.GetSystemDateTime())) return false;
                // Also reached when NgayKetThuc is null, because the lifted comparison with null
                // is false, so such a record counts as not expired.
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Called from the Open button, the grid double-click and lvChungTu_DoubleClick, each after
        /// an ADD test.
        /// </summary>
        protected virtual void Edit()
        {
        }

        /// <summary>
        /// Steps, in order: the right check, the first selected row, the ID from column 0, GetByID,
        /// AllowEdit, a Yes/No prompt, the usage log and DeleteAllRelatedFromDB. Any exception in
        /// these steps, including the CustomException for expired records, becomes a FrmWarning
        /// with the exception's message.
        /// </summary>
        public virtual void Delete()
        {
            try
            {
                if (!CustomSecurity.UserList.CheckQuyenChinhBaoGia())
                    return;

                int[] selectedRows = gridViewDs.GetSelectedRows();
                // Nothing is deleted when no row is selected. The finally block still reloads the
                // list.
                if (selectedRows != null && selectedRows.Length > 0)
                {
                    // Only the first selected row is deleted, even when several rows are selected.
                    int rowHandle = selectedRows[0];
                    object row = gridViewDs.GetRow(rowHandle);
                    // A null row, or a row that is not a DataRowView, is skipped. With the
                    // DataTable binding from LoadData, data rows are DataRowView objects.
                    if (row != null && row is System.Data.DataRowView)
                    {
                        // Column 0 is ID because the query's Main.* starts with ST2.ID. Reordering
                        // the SELECT would break this cast.
                        Guid baoGiaID = (Guid)((System.Data.DataRowView)row)[0];
                        BaoGia bg = DanhMucBaoGia.Instance.GetByID(baoGiaID);
                        // A grid row whose ID GetByID cannot find is skipped without a message.
                        // The list is then reloaded.
                        if (bg == null) return;
                        if (AllowEdit(bg.ID))
                        {
                            // Answering No returns before BeginUpdate, so the view is never left
                            // in update mode.
                            if (MessageBox.Show("Bạn có thực sự muốn xóa báo giá này", "Xác nhận", MessageBoxButtons.YesNo) == DialogResult.No)
                                return;


                            // The inner finally keeps BeginUpdate and EndUpdate paired even when
                            // logging or deleting throws.
                            gridViewDs.BeginUpdate();
                            try
                            {

                            // The usage log entry is written before the delete, because bg and the
                            // row's TenDoiTac must still be readable. The date fields are read
                            // through .Value.
                            NhatKySuDung.Insert2DB("Xóa", string.Format("báo giá có ngày bắt đầu = {0}, kết thúc = {1}, tên các đối tác = {2}",
                                CommonLib.DateTimeVNGioPhutToString(bg.NgayBatDau.Value), CommonLib.DateTimeVNGioPhutToString(bg.NgayKetThuc.Value), CommonLib.ConvertToString(((DataRowView)row)["TenDoiTac"])));

                            // The record is deleted by ID through DanhMucBaoGia.Instance. The grid
                            // is refreshed only by the LoadData call in the outer finally.
                            DanhMucBaoGia.Instance.DeleteAllRelatedFromDB(bg.ID);

                            }
                            finally
                            {
                                gridViewDs.EndUpdate();
                            }
                        }
                        else
                        {
                            // This is caught below and shown as a warning, so an expired quotation
                            // produces a message, not an error report.
                            throw new CustomException("báo giá đã hết hạn. Bạn chỉ có thể được xem tham khảo mà không thể sửa xóa.");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Every failure here goes to FrmWarning, not FrmExceptionNotifier. Errors from the
                // database delete are therefore shown as warnings and are not logged by this
                // method.
                FrmWarning.Show("Cảnh báo", ex.Message);
            }
            finally
            {
                // The list is reloaded on every exit path: after a delete, on cancel, on an early
                // return and after a warning.
                LoadData();
            }
        }

        /// <summary>
        /// Each toolbar handler repeats its own right test, even though Load disables some buttons,
        /// so a click while _Right is still None does nothing.
        /// </summary>
        private void barButtonItemNew_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                if ((_Right & CustomSecurity.Right.ADD) > 0)
                    CreateNew();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void barButtonItemOpen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                if ((_Right & CustomSecurity.Right.ADD) > 0)
                    Edit();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void barButtonItemDelete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                // The toolbar Delete checks the Add right, while the Delete key checks the Delete
                // right. Delete itself also checks the quotation right and AllowEdit.
                if ((_Right & CustomSecurity.Right.ADD) > 0)
                    Delete();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void barButtonItemPrint_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                if ((_Right & CustomSecurity.Right.View) > 0)
                    Print();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// A refresh reads the data from the database again and reapplies the descending sort on
        /// NgayTao.
        /// </summary>
        private void barButtonItemRefresh_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                if ((_Right & CustomSecurity.Right.View) > 0)
                {
                    LoadData();
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void barButtonItemPrev_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                // The page number is not bounded here. It can go below 1.
                _PageNumber--;
                LoadData();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void barButtonItemClose_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                // The form returns OK so the caller can tell it was closed with the Close button.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void gridControlDsChungTu_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking opens a quotation only when a row is selected, with the same right as
            // the Open button.
            if (gridViewDs.GetSelectedRows().Length > 0 && (_Right & CustomSecurity.Right.ADD) > 0) Edit();
        }

        /// <summary>
        /// Calls PrintDanhSach with no rights test. PrintDanhSach catches and shows its own
        /// exceptions.
        /// </summary>
        private void barbuttonInDanhSachChungTu_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            PrintDanhSach();
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when it has been set. The null test keeps Dispose
            // working when it has not.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // base.Dispose runs whether disposing is true or false, so the base form always cleans
            // up its own resources.
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDanhSachBaoGia));
            this.toolTipShortCut = new System.Windows.Forms.ToolTip();
            this.gridControlDsChuongTrinhKhuyenMai = new DevExpress.XtraGrid.GridControl();
            this.gridViewDs = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colTenDoiTac = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDienGiai = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNgayBatDau = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNgayKetThuc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNgayTao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rItemLookUpEditDoiTuongNghiepVu = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.repositoryItemGridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.rItemGridLookUpEditTienTe = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.repositoryItemGridLookUpEditKho1 = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.gridViewKho1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.repositoryItemGridLookUpEditKho2 = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.gridViewKho2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.barManager1 = new DevExpress.XtraBars.BarManager();
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.barButtonItemNew = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemOpen = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemDelete = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemPrint = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemRefresh = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemClose = new DevExpress.XtraBars.BarButtonItem();
            this.barbuttonInDanhSachChungTu = new DevExpress.XtraBars.BarButtonItem();
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.barStaticItemDieuKienLoc = new DevExpress.XtraBars.BarStaticItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.imageCollectionToolbar = new DevExpress.Utils.ImageCollection();
            this.barButtonItemSearch = new DevExpress.XtraBars.BarButtonItem();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colLastUpdated = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlDsChuongTrinhKhuyenMai)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewDs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemLookUpEditDoiTuongNghiepVu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemGridLookUpEditTienTe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEditKho1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewKho1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEditKho2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewKho2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollectionToolbar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControlDsChuongTrinhKhuyenMai
            // 
            this.gridControlDsChuongTrinhKhuyenMai.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlDsChuongTrinhKhuyenMai.Location = new System.Drawing.Point(0, 31);
            this.gridControlDsChuongTrinhKhuyenMai.MainView = this.gridViewDs;
            this.gridControlDsChuongTrinhKhuyenMai.Name = "gridControlDsChuongTrinhKhuyenMai";
            this.gridControlDsChuongTrinhKhuyenMai.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rItemLookUpEditDoiTuongNghiepVu,
            this.rItemGridLookUpEditTienTe,
            this.repositoryItemGridLookUpEditKho1,
            this.repositoryItemGridLookUpEditKho2});
            this.gridControlDsChuongTrinhKhuyenMai.Size = new System.Drawing.Size(830, 412);
            this.gridControlDsChuongTrinhKhuyenMai.TabIndex = 17;
            this.gridControlDsChuongTrinhKhuyenMai.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewDs});
            this.gridControlDsChuongTrinhKhuyenMai.DoubleClick += new System.EventHandler(this.gridControlDsChungTu_DoubleClick);
            // 
            // gridViewDs
            // 
            this.gridViewDs.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colTenDoiTac,
            this.colDienGiai,
            this.colNgayBatDau,
            this.colNgayKetThuc,
            this.colNgayTao,
            this.colLastUpdated});
            this.gridViewDs.GridControl = this.gridControlDsChuongTrinhKhuyenMai;
            this.gridViewDs.GroupPanelText = "Kéo và thả cột vào đây để nhóm theo cột";
            this.gridViewDs.Name = "gridViewDs";
            this.gridViewDs.OptionsBehavior.Editable = false;
            this.gridViewDs.OptionsCustomization.AllowGroup = false;
            this.gridViewDs.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewDs.OptionsView.EnableAppearanceEvenRow = true;
            this.gridViewDs.OptionsView.ShowAutoFilterRow = true;
            this.gridViewDs.OptionsView.ShowGroupPanel = false;
            this.gridViewDs.OptionsView.ShowIndicator = false;
            // 
            // colTenDoiTac
            // 
            this.colTenDoiTac.Caption = "Tên các đối tác";
            this.colTenDoiTac.FieldName = "TenDoiTac";
            this.colTenDoiTac.Name = "colTenDoiTac";
            this.colTenDoiTac.Visible = true;
            this.colTenDoiTac.VisibleIndex = 0;
            this.colTenDoiTac.Width = 243;
            // 
            // colDienGiai
            // 
            this.colDienGiai.Caption = "Diễn giải";
            this.colDienGiai.FieldName = "DienGiai";
            this.colDienGiai.Name = "colDienGiai";
            this.colDienGiai.Visible = true;
            this.colDienGiai.VisibleIndex = 1;
            this.colDienGiai.Width = 201;
            // 
            // colNgayBatDau
            // 
            this.colNgayBatDau.Caption = "Ngày bắt đầu";
            this.colNgayBatDau.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.colNgayBatDau.FieldName = "NgayBatDau";
            this.colNgayBatDau.Name = "colNgayBatDau";
            this.colNgayBatDau.UnboundType = DevExpress.Data.UnboundColumnType.DateTime;
            this.colNgayBatDau.Visible = true;
            this.colNgayBatDau.VisibleIndex = 3;
            this.colNgayBatDau.Width = 98;
            // 
            // colNgayKetThuc
            // 
            this.colNgayKetThuc.Caption = "Ngày kết thúc";
            this.colNgayKetThuc.DisplayFormat.FormatString = "dd/MM/yyyy HH";
            this.colNgayKetThuc.FieldName = "NgayKetThuc";
            this.colNgayKetThuc.Name = "colNgayKetThuc";
            this.colNgayKetThuc.UnboundType = DevExpress.Data.UnboundColumnType.DateTime;
            this.colNgayKetThuc.Visible = true;
            this.colNgayKetThuc.VisibleIndex = 4;
            this.colNgayKetThuc.Width = 93;
            // 
            // colNgayTao
            // 
            this.colNgayTao.Caption = "Ngày tạo";
            this.colNgayTao.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.colNgayTao.FieldName = "NgayTao";
            this.colNgayTao.Name = "colNgayTao";
            this.colNgayTao.UnboundType = DevExpress.Data.UnboundColumnType.DateTime;
            this.colNgayTao.Visible = true;
            this.colNgayTao.VisibleIndex = 2;
            this.colNgayTao.Width = 99;
            // 
            // rItemLookUpEditDoiTuongNghiepVu
            // 
            this.rItemLookUpEditDoiTuongNghiepVu.AutoHeight = false;
            this.rItemLookUpEditDoiTuongNghiepVu.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rItemLookUpEditDoiTuongNghiepVu.DisplayMember = "Ten";
            this.rItemLookUpEditDoiTuongNghiepVu.Name = "rItemLookUpEditDoiTuongNghiepVu";
            this.rItemLookUpEditDoiTuongNghiepVu.ValueMember = "ID";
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
            this.rItemGridLookUpEditTienTe.ValueMember = "ID";
            this.rItemGridLookUpEditTienTe.View = this.gridView1;
            // 
            // gridView1
            // 
            this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // repositoryItemGridLookUpEditKho1
            // 
            this.repositoryItemGridLookUpEditKho1.AutoHeight = false;
            this.repositoryItemGridLookUpEditKho1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemGridLookUpEditKho1.DisplayMember = "Ten";
            this.repositoryItemGridLookUpEditKho1.Name = "repositoryItemGridLookUpEditKho1";
            this.repositoryItemGridLookUpEditKho1.ValueMember = "ID";
            this.repositoryItemGridLookUpEditKho1.View = this.gridViewKho1;
            // 
            // gridViewKho1
            // 
            this.gridViewKho1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridViewKho1.Name = "gridViewKho1";
            this.gridViewKho1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewKho1.OptionsView.ShowGroupPanel = false;
            // 
            // repositoryItemGridLookUpEditKho2
            // 
            this.repositoryItemGridLookUpEditKho2.AutoHeight = false;
            this.repositoryItemGridLookUpEditKho2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemGridLookUpEditKho2.DisplayMember = "Ten";
            this.repositoryItemGridLookUpEditKho2.Name = "repositoryItemGridLookUpEditKho2";
            this.repositoryItemGridLookUpEditKho2.ValidateOnEnterKey = true;
            this.repositoryItemGridLookUpEditKho2.ValueMember = "ID";
            this.repositoryItemGridLookUpEditKho2.View = this.gridViewKho2;
            // 
            // gridViewKho2
            // 
            this.gridViewKho2.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridViewKho2.Name = "gridViewKho2";
            this.gridViewKho2.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewKho2.OptionsView.ShowGroupPanel = false;
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1,
            this.bar3});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Images = this.imageCollectionToolbar;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItemNew,
            this.barButtonItemDelete,
            this.barButtonItemOpen,
            this.barButtonItemPrint,
            this.barButtonItemSearch,
            this.barButtonItemRefresh,
            this.barButtonItemClose,
            this.barStaticItemDieuKienLoc,
            this.barbuttonInDanhSachChungTu});
            this.barManager1.MaxItemId = 17;
            this.barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit1});
            this.barManager1.StatusBar = this.bar3;
            // 
            // bar1
            // 
            this.bar1.BarName = "Tools";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.FloatLocation = new System.Drawing.Point(50, 164);
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemNew, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemOpen),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemDelete),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemPrint),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemRefresh, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemClose),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barbuttonInDanhSachChungTu, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
            this.bar1.Offset = 1;
            this.bar1.Text = "Tools";
            // 
            // barButtonItemNew
            // 
            this.barButtonItemNew.Caption = "&Thêm";
            this.barButtonItemNew.Hint = "F2";
            this.barButtonItemNew.Id = 0;
            this.barButtonItemNew.ImageIndex = 0;
            this.barButtonItemNew.Name = "barButtonItemNew";
            this.barButtonItemNew.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barButtonItemNew.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemNew_ItemClick);
            // 
            // barButtonItemOpen
            // 
            this.barButtonItemOpen.Caption = "Mở";
            this.barButtonItemOpen.Hint = "F3";
            this.barButtonItemOpen.Id = 2;
            this.barButtonItemOpen.ImageIndex = 1;
            this.barButtonItemOpen.Name = "barButtonItemOpen";
            this.barButtonItemOpen.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barButtonItemOpen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemOpen_ItemClick);
            // 
            // barButtonItemDelete
            // 
            this.barButtonItemDelete.Caption = "&Xóa";
            this.barButtonItemDelete.Hint = "F8";
            this.barButtonItemDelete.Id = 1;
            this.barButtonItemDelete.ImageIndex = 2;
            this.barButtonItemDelete.Name = "barButtonItemDelete";
            this.barButtonItemDelete.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barButtonItemDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemDelete_ItemClick);
            // 
            // barButtonItemPrint
            // 
            this.barButtonItemPrint.Caption = "In";
            this.barButtonItemPrint.Hint = "F7 hoặc F12";
            this.barButtonItemPrint.Id = 3;
            this.barButtonItemPrint.ImageIndex = 3;
            this.barButtonItemPrint.Name = "barButtonItemPrint";
            this.barButtonItemPrint.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barButtonItemPrint.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemPrint_ItemClick);
            // 
            // barButtonItemRefresh
            // 
            this.barButtonItemRefresh.Caption = "&Nạp lại";
            this.barButtonItemRefresh.Hint = "F5";
            this.barButtonItemRefresh.Id = 5;
            this.barButtonItemRefresh.ImageIndex = 5;
            this.barButtonItemRefresh.Name = "barButtonItemRefresh";
            this.barButtonItemRefresh.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barButtonItemRefresh.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemRefresh_ItemClick);
            // 
            // barButtonItemClose
            // 
            this.barButtonItemClose.Caption = "Đ&óng";
            this.barButtonItemClose.Hint = "Esc";
            this.barButtonItemClose.Id = 10;
            this.barButtonItemClose.ImageIndex = 9;
            this.barButtonItemClose.Name = "barButtonItemClose";
            this.barButtonItemClose.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barButtonItemClose.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemClose_ItemClick);
            // 
            // barbuttonInDanhSachChungTu
            // 
            this.barbuttonInDanhSachChungTu.Caption = "In danh sách";
            this.barbuttonInDanhSachChungTu.Id = 16;
            this.barbuttonInDanhSachChungTu.ImageIndex = 3;
            this.barbuttonInDanhSachChungTu.Name = "barbuttonInDanhSachChungTu";
            this.barbuttonInDanhSachChungTu.Tag = "In danh sách chứng từ";
            this.barbuttonInDanhSachChungTu.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barbuttonInDanhSachChungTu_ItemClick);
            // 
            // bar3
            // 
            this.bar3.BarName = "Status bar";
            this.bar3.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.bar3.DockCol = 0;
            this.bar3.DockRow = 0;
            this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.bar3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItemDieuKienLoc)});
            this.bar3.OptionsBar.AllowQuickCustomization = false;
            this.bar3.OptionsBar.DrawDragBorder = false;
            this.bar3.OptionsBar.UseWholeRow = true;
            this.bar3.Text = "Status bar";
            // 
            // barStaticItemDieuKienLoc
            // 
            this.barStaticItemDieuKienLoc.Border = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.barStaticItemDieuKienLoc.Caption = "Điều kiện lọc";
            this.barStaticItemDieuKienLoc.Id = 15;
            this.barStaticItemDieuKienLoc.Name = "barStaticItemDieuKienLoc";
            this.barStaticItemDieuKienLoc.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(830, 31);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 443);
            this.barDockControlBottom.Size = new System.Drawing.Size(830, 27);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 31);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 412);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(830, 31);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 412);
            // 
            // imageCollectionToolbar
            // 
            this.imageCollectionToolbar.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollectionToolbar.ImageStream")));
            // 
            // barButtonItemSearch
            // 
            this.barButtonItemSearch.Caption = "&Lọc thời gian";
            this.barButtonItemSearch.Hint = "Ctrl+F";
            this.barButtonItemSearch.Id = 4;
            this.barButtonItemSearch.ImageIndex = 4;
            this.barButtonItemSearch.Name = "barButtonItemSearch";
            this.barButtonItemSearch.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // colLastUpdated
            // 
            this.colLastUpdated.Caption = "Cập nhật gần nhất";
            this.colLastUpdated.FieldName = "LastUpdated";
            this.colLastUpdated.Name = "colLastUpdated";
            this.colLastUpdated.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colLastUpdated.Visible = true;
            this.colLastUpdated.VisibleIndex = 5;
            this.colLastUpdated.Width = 94;
            // 
            // FrmDanhSachBaoGia
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(830, 470);
            this.Controls.Add(this.gridControlDsChuongTrinhKhuyenMai);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmDanhSachBaoGia";
            this.Text = "Danh sách báo giá";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FrmDanhSachChungTu_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlDsChuongTrinhKhuyenMai)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewDs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemLookUpEditDoiTuongNghiepVu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemGridLookUpEditTienTe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEditKho1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewKho1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEditKho2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewKho2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollectionToolbar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
