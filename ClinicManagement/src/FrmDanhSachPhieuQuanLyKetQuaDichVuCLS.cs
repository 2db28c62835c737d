/*
 * Lists the clinical result slips stored in Clinic_PhieuCanLamSang in a grid and lets the user
 * create, open and delete them. The constructor resolves the slip type once into _LoaiPhieu and
 * subscribes to the DanhMucPhieuCanLamSang change event, so every change to that list reruns
 * LoadData, and Dispose removes that subscription. LoadData builds one SQL query filtered by the
 * _TuNgay and _DenNgay range and sorted by _OrderBy; its column aliases must match the FieldName
 * values set in InitGridColumns. CreateNew and Edit choose the editor form from
 * LocalSettings.SuDungLoaiPhieu and pass it _LoaiPhieu. Delete checks permissions, then writes a
 * usage-log entry, removes the slip, resets the processed flags on linked order slips and removes
 * the links, all inside one SQL transaction.
 */
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using Lists;
using ListForms;
using BasicForms;
using CustomControls;
using GeneralLibs;

namespace ClinicManagement
{
    /// <summary>
    /// The grid control gridDSDoiTuong and its view gridViewDsDoiTuong are used here but not
    /// declared in this class, so they come from FrmBaseListForm.
    /// </summary>
    public class FrmDanhSachPhieuQuanLyKetQuaDichVuCLS : FrmBaseListForm
    {
        /// <summary>
        /// Disposed in Dispose; InitializeComponent never assigns it, so it stays null unless
        /// designer components are added later.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// maLoaiPhieu is the slip-type code looked up in DanhMucLoaiPhieu. The change subscription
        /// is made before that lookup, so the form reacts to list changes even if the lookup fails.
        /// </summary>
        public FrmDanhSachPhieuQuanLyKetQuaDichVuCLS(string maLoaiPhieu)
        {
            InitializeComponent();

            DanhMucPhieuCanLamSang.Instance.Change += Instance_Change;
            // Every new or opened slip is tied to this slip type. If the code is not found, the
            // slip-type list opens so the user can add it, and _LoaiPhieu is fetched again once it
            // closes.
            _LoaiPhieu = DanhMucLoaiPhieu.Instance.GetByMa(maLoaiPhieu);
            // If the user closes the dialog without adding the code, _LoaiPhieu stays null, and
            // CreateNew and Edit then pass null to the editor forms.
            if (_LoaiPhieu == null)
            {
                // The message names the exact code the user must enter in the slip-type list.
                MessageBox.Show(string.Format("Mã loại phiếu kết quả chưa đúng.Phải để mã là {0} để phần mềm có thể hoạt động được", maLoaiPhieu));
                ListForms._raldeDor.FrmDanhMucLoaiPhieuClinic f = new ListForms._raldeDor.FrmDanhMucLoaiPhieuClinic();
                // ShowDialog blocks until the list form closes, so the second lookup sees any slip
                // type the user just added.
                f.ShowDialog();
                _LoaiPhieu = DanhMucLoaiPhieu.Instance.GetByMa(maLoaiPhieu);
            }
        }

        /// <summary>
        /// Reruns the full query and rebinds the grid on every change event, so the list follows
        /// edits and deletions made through DanhMucPhieuCanLamSang.
        /// </summary>
        private void Instance_Change()
        {
            LoadData();
        }

        public override void InitGridColumns()
        {
            // i hands out VisibleIndex values 0 to 9 in the order the columns are created here,
            // which sets their left-to-right order.
            int i = 0;
            GridColumn ma = new GridColumn() { Caption = "Mã", FieldName = "Ma", Name = "colMa", Visible = true, Width = 90 };
            ma.VisibleIndex = i++;
            // A Count summary in the column footer shows the number of rows the grid currently
            // holds, with digit groups separated by spaces.
            ma.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
            // Value filter mode makes the column filter compare the underlying cell values rather
            // than the displayed text.
            ma.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.Value;
            ma.SummaryItem.DisplayFormat = "Tổng số = {0:### ### ### ###}";

            GridColumn colNgayLap = new GridColumn() { Caption = "Ngày kết quả", FieldName = "Ngay", Name = "colNgay", Visible = true, Width = 60 };
            colNgayLap.VisibleIndex = i++;
            // The default sort is newest first. LoadData either sets this sort again or clears it
            // when an explicit _OrderBy is given.
            colNgayLap.SortOrder = DevExpress.Data.ColumnSortOrder.Descending;
            colNgayLap.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.Value;

            GridColumn benhnhan = new GridColumn() { Caption = "Bệnh nhân", FieldName = "BenhNhan", Name = "colBenhNhan", Visible = true };
            benhnhan.VisibleIndex = i++;
            benhnhan.Width = 80;
            benhnhan.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.Value;

            GridColumn bacsi = new GridColumn() { Caption = "Bác sĩ", FieldName = "BacSi", Name = "colBacSi", Visible = true };
            bacsi.VisibleIndex = i++;
            bacsi.Width = 80;

            GridColumn maPhieuDangKi = new GridColumn() { Caption = "Phiếu đăng kí", FieldName = "MaPhieuDangKi", Name = "colPhieuDangKi", Visible = true };
            maPhieuDangKi.VisibleIndex = i++;
            maPhieuDangKi.Width = 80;
            maPhieuDangKi.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.Value;

            GridColumn phongban = new GridColumn() { Caption = "Phòng ban", FieldName = "PhongBan", Name = "colPhongBan", Visible = true };
            phongban.VisibleIndex = i++;
            phongban.Width = 80;
            phongban.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.Value;

            GridColumn colNguoiLamPhieu = new GridColumn() { Caption = "Người làm phiếu", FieldName = "NguoiLamPhieu", Name = "colNguoiLamPhieu", Visible = false };
            colNguoiLamPhieu.VisibleIndex = i++;
            colNguoiLamPhieu.Width = 80;
            colNguoiLamPhieu.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.Value;

            GridColumn colNguoiThucHien = new GridColumn() { Caption = "Người làm phiếu", FieldName = "NguoiThucHien", Name = "colNguoiThucHien", Visible = true };
            colNguoiThucHien.VisibleIndex = i++;
            colNguoiThucHien.Width = 80;
            colNguoiThucHien.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.Value;

            GridColumn colDaXuatVatTu = new GridColumn() { Caption = "Có xuất vật tư", FieldName = "DaXuatVatTu", Name = "colDaXuatVatTu", Visible = true, Width = 30 };
            colDaXuatVatTu.VisibleIndex = i++;
            colDaXuatVatTu.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.Value;

            GridColumn colKetLuan = new GridColumn() { Caption = "Kết luận", FieldName = "KetLuan", Name = "colKetLuan", Visible = true, Width = 200 };
            colKetLuan.VisibleIndex = i++;
            colKetLuan.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.Value;

            // Display order comes from the VisibleIndex values set above, not from the order of
            // this array, so colDaXuatVatTu still appears before colKetLuan.
            gridViewDsDoiTuong.Columns.AddRange(
              new GridColumn[] {
                ma,colNgayLap,benhnhan,bacsi,maPhieuDangKi,phongban, 
                colNguoiLamPhieu,colNguoiThucHien,colKetLuan,colDaXuatVatTu
              });
        }

        /// <summary>
        /// Queries the slips for the current date range and replaces the grid's data source. It
        /// uses Columns["Ngay"], so InitGridColumns must already have added that column.
        /// </summary>
        public override void LoadData()
        {
            try
            {
                // With neither date set, "1=1" keeps the WHERE clause valid and every slip is
                // returned.
                string strWhere = "1=1";
                // A start date replaces the "1=1"; with both dates the clause becomes "'from' <=
                // A.Ngay AND A.Ngay <= 'to'", using the text returned by
                // CommonLib.DateTimeRealDayForSQLToString.
                if (!_TuNgay.IsNull)
                    strWhere = string.Format(" '{0}' <= A.Ngay ", CommonLib.DateTimeRealDayForSQLToString(_TuNgay.Date));
                if (!_DenNgay.IsNull)
                {
                    strWhere += string.Format("AND A.Ngay <= '{0}'", CommonLib.DateTimeRealDayForSQLToString(_DenNgay.Date));
                }

                string strOrderBy = "";
                // When _OrderBy is not blank, SQL does the ordering and the grid's own sorting is
                // cleared so it does not re-sort the rows; otherwise the grid sorts by Ngay,
                // newest first.
                if (_OrderBy.Trim() != "")
                {
                    strOrderBy = "ORDER BY " + _OrderBy;
                    this.gridViewDsDoiTuong.SortInfo.ClearSorting();
                }
                else
                {
                    this.gridViewDsDoiTuong.Columns["Ngay"].SortOrder = DevExpress.Data.ColumnSortOrder.Descending;
                }

                // The INNER JOIN drops any slip whose PhieuDangKiID has no row in Clinic_Phieu.
                // The LEFT JOINs keep the slip and leave BenhNhan, BacSi, PhongBan or
                // NguoiLamPhieu null when the linked row is missing. A.ID must stay the first
                // column because Edit and Delete read column 0 as a Guid.
                string strHoso =
                    string.Format(

                    "SELECT A.ID, A.Ma, A.Ngay, C.Ten BenhNhan, D.FullName BacSi, B.Ma MaPhieuDangKi, E.Ten PhongBan, F.FullName NguoiLamPhieu, A.DaXuatVatTu, A.KetLuan " +
                    "\nFROM Clinic_PhieuCanLamSang A INNER JOIN Clinic_Phieu B ON A.PhieuDangKiID = B.ID  " +
                    "\n	LEFT JOIN Clinic_BenhNhan C ON C.ID = B.BenhNhanID  \n	LEFT JOIN [User] D ON D.ID = A.BacSiThucHienID \n	LEFT JOIN DoiTuongNghiepVu E ON E.ID = A.PhongBanID \n"
                    + "	LEFT JOIN [User] F ON F.ID = A.NguoiLamPhieuID \nWHERE {0} \n{1}", strWhere, strOrderBy);

                // Each call binds a new DataTable, so the previous rows and any selection in the
                // grid are dropped.
                this.gridDSDoiTuong.DataSource = CommonLib.GetDataBySql(strHoso);
                // Applied after binding so the number and date formatting covers the columns of
                // the new data source.
                FrmBase.FormatNumberAndDatatimeInGridView_Clinic(this.gridViewDsDoiTuong);
            }
            catch
            {
            }
        }

        /// <summary>
        /// A null slip tells the editor to start a new one under _LoaiPhieu. Show is modeless, so
        /// this method returns while the editor stays open.
        /// </summary>
        public override void CreateNew()
        {
            try
            {
                Form frm = null;
                // A SuDungLoaiPhieu value of exactly 2 selects the V2 editor; any other value
                // selects the older editor, and both take the same arguments.
                if (GeneralLibs.LocalSettings.SuDungLoaiPhieu == 2)
                    frm = new FrmEditPhieuQuanLyKetQuaDichVuCLS_V2(null, _LoaiPhieu);
                else
                    frm = new FrmEditPhieuQuanLyKetQuaDichVuCLS(null, _LoaiPhieu);
                frm.Show();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Opens only the first selected row. The progress bar is started before the lookup and
        /// closed in the finally block, even when loading throws.
        /// </summary>
        protected override void Edit()
        {
            try
            {
                try
                {
                    FrmProgressBar.StartShowProgress();
                    // GetSelectedRows returns row handles; rowids[0] is the handle that GetRow
                    // turns back into the bound DataRowView.
                    int[] rowids = this.gridViewDsDoiTuong.GetSelectedRows();
                    if (rowids != null && rowids.Length > 0)
                    {
                        int id = rowids[0];
                        object obj = this.gridViewDsDoiTuong.GetRow(id);
                        if (obj != null && obj is DataRowView)
                        {
                            // Column 0 is A.ID from the LoadData query, unboxed as a Guid; the
                            // full slip is then loaded by DanhMucPhieuCanLamSang.GetByID.
                            Guid phieucanlamsangid = (Guid)((DataRowView)obj)[0];
                            FrmProgressBar.Status = "Đang tải dữ liệu phiếu KQ cận lâm sàng. Vui lòng chờ vài giây.";
                            Form frm = null;
                            if (GeneralLibs.LocalSettings.SuDungLoaiPhieu == 2)
                                frm = new FrmEditPhieuQuanLyKetQuaDichVuCLS_V2(DanhMucPhieuCanLamSang.GetByID(phieucanlamsangid), _LoaiPhieu);
                            else
                                frm = new FrmEditPhieuQuanLyKetQuaDichVuCLS(DanhMucPhieuCanLamSang.GetByID(phieucanlamsangid), _LoaiPhieu);
                            CommonLib.ShowToFront(frm);
                        }
                    }
                }
                catch (Exception ex)
                {
                    FrmExceptionNotifier.ShowAndLog(ex);
                }
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Deletes the first selected slip after a permission check, a Yes/No confirmation and a
        /// deletion note. Any exception from the transaction is passed to FrmExceptionNotifier.
        /// </summary>
        protected override void Delete()
        {
            try
            {
                int[] rowids = this.gridViewDsDoiTuong.GetSelectedRows();
                if (rowids != null && rowids.Length > 0)
                {
                    int id = rowids[0];
                    object obj = this.gridViewDsDoiTuong.GetRow(id);
                    if (obj != null && obj is DataRowView)
                    {
                        Guid PhieucanlamsangID = (Guid)((DataRowView)obj)[0];
                        PhieuCanLamSang phieu = DanhMucPhieuCanLamSang.GetByID(PhieucanlamsangID);
                        if (phieu != null)
                        {
                            // Today's date comes from CommonLib.GetSystemDateTime, and only the
                            // year, month and day are compared, so the time of day does not
                            // matter.
                            DateTime now = CommonLib.GetSystemDateTime();
                            // For example, if an ordinary user picks a slip dated yesterday, the
                            // dates differ, the user is not SupAdmin, and RoleList has no "Admin"
                            // key or value, so the message is shown and nothing is deleted. Slips
                            // dated today can be deleted by anyone.
                            if ((phieu.Ngay.Year != now.Year || phieu.Ngay.Month != now.Month || phieu.Ngay.Day != now.Day) && CustomSecurity.User.CurUser.UserName != "SupAdmin" && !CustomSecurity.User.CurUser.RoleList.ContainsKey("Admin") && !CustomSecurity.User.CurUser.RoleList.ContainsValue("Admin"))
                            {
                                MessageBox.Show("Bạn không được xóa các phiếu của ngày trước đây, chỉ có thể xóa phiếu của ngày hôm nay");
                                return;
                            }

                            if (MessageBox.Show("Bạn có thực sự muốn xóa phiếu kết quả dịch vụ", "Xác nhận", MessageBoxButtons.YesNo) == DialogResult.No)
                                return;

                            // Cancelling the note dialog ends the method before any connection is
                            // opened.
                            FrmGhiChuXoa frmGhiChuXoa = new FrmGhiChuXoa();
                            if (frmGhiChuXoa.ShowDialog() == DialogResult.OK)
                            {
                                // Every write below goes through the same cmd and tran, so the log
                                // entry, the slip deletion, the flag resets and the link deletion
                                // are committed or rolled back together.
                                using (SqlConnection conn = new SqlConnection(LocalSettings.ConnectString))
                                {
                                    SqlTransaction tran = null;
                                    // Set while the grid view is between BeginUpdate and
                                    // EndUpdate, so the finally block ends the update exactly once
                                    // when an exception interrupts the steps.
                                    bool bDangCapNhatLuoi = false;
                                    try
                                    {
                                        conn.Open();
                                        SqlCommand cmd = conn.CreateCommand();
                                        tran = conn.BeginTransaction();
                                        cmd.Transaction = tran;

                                        string TenBenhNhan = "";
                                        string TenDichVu = "";
                                        string GhiChu = "";
                                        // If the patient lookup fails, TenBenhNhan stays empty and
                                        // the log entry is still written.
                                        try
                                        {
                                            Phieu p = DanhMucPhieu.GetByID(phieu.PhieuDangKiID);
                                            TenBenhNhan = DanhMucBenhNhan.GetByID(p.BenhNhanID).Ten;
                                        }
                                        catch (Exception) { }
                                        try
                                        {
                                            GhiChu = frmGhiChuXoa.GhiChuXoa;
                                        }
                                        catch (Exception) { }

                                        this.gridViewDsDoiTuong.BeginUpdate();
                                        bDangCapNhatLuoi = true;
                                        // The log entry is inserted on the transaction's command,
                                        // so it is rolled back together with the deletion if a
                                        // later step fails.
                                        NhatKySuDung.Insert2DB(cmd, "Xóa", string.Format("phiếu KQ DV số: {0}, B.nhân: {1}, Ngày: {2}, D.vụ: {3}, Ghi chú: {4}", phieu.Ma, TenBenhNhan, phieu.Ngay, TenDichVu, GhiChu));

                                        phieu.DeleteFromDB(cmd);

                                        // Update lại trang thái đã xử lý của các phiếu chỉ định.
                                        try
                                        {
                                            // Selects each distinct order slip, with its slip-type
                                            // code and DichVuID, that
                                            // Clinic_KhoanMucPhieuXyLyQuaSKB links to this result
                                            // slip through HoSoKhamBenhID.
                                            string strSql = string.Format(
                                                "SELECT DISTINCT A.PhieuID, C.Ma LoaiPhieu, A.DichVuID  \n" +
                                                "FROM Clinic_KhoanMucPhieuXyLyQuaSKB A LEFT JOIN Clinic_Phieu B ON A.PhieuID = B.ID \n" +
                                                "	LEFT JOIN Clinic_LoaiPhieu C ON C.ID = B.LoaiPhieuID \n" +
                                                "WHERE HoSoKhamBenhID = '{0}' \n", PhieucanlamsangID);
                                            DataTable dsPhieu = CommonLib.GetDataBySql(strSql);
                                            if (dsPhieu != null && dsPhieu.Rows.Count > 0)
                                            {
                                                foreach (DataRow row in dsPhieu.Rows)
                                                {
                                                    // The type code decides what is reset: "PĐK" clears
                                                    // DaXuLy on the whole slip, a code starting with
                                                    // "PCĐ" resets only the item given by DichVuID, and
                                                    // any other code is left unchanged.
                                                    string maLoaiPhieu = CommonLib.ConvertToString(row["LoaiPhieu"]);
                                                    Phieu phieuChiDinh = DanhMucPhieu.GetByID(CommonLib.ConvertToGuid(row["PhieuID"]));
                                                    if (phieuChiDinh != null)
                                                    {
                                                        if (maLoaiPhieu == "PĐK")
                                                        {
                                                            phieuChiDinh.DaXuLy = false;
                                                            phieuChiDinh.UpdateToDB(cmd);
                                                        }
                                                        else if (maLoaiPhieu.StartsWith("PCĐ"))
                                                        {
                                                            Guid gKhoanMucPhieuID = CommonLib.ConvertToGuid(row["DichVuID"]);
                                                            // A row with an empty DichVuID has no item to reset,
                                                            // so it is skipped.
                                                            if (gKhoanMucPhieuID != Guid.Empty)
                                                            {
                                                                DanhMucKhoanMucPhieu.UpdateDaXyLyToDB(cmd, phieuChiDinh.ID, gKhoanMucPhieuID, Guid.Empty, Guid.Empty, false);
                                                            }
                                                        }
                                                    }
                                                }
                                            }

                                            // Xóa tập trung các khoản mục phiếu liên quan cho phiếu này = 1 câu lệnh sql.
                                            strSql = string.Format("DELETE FROM Clinic_KhoanMucPhieuXyLyQuaSKB WHERE HoSoKhamBenhID = '{0}'", PhieucanlamsangID);
                                            // The links are deleted only after the loop above has
                                            // read them to reset the flags, in one statement on
                                            // the same transaction.
                                            CommonLib.RunSQLNonQuery(cmd, strSql);
                                        }
                                        catch (Exception) { throw; }

                                        // The grid row is removed using the same handle that
                                        // identified the slip, after every database step has
                                        // succeeded.
                                        this.gridViewDsDoiTuong.DeleteRow(id);
                                        gridViewDsDoiTuong.RefreshData();
                                        gridViewDsDoiTuong.EndUpdate();
                                        bDangCapNhatLuoi = false;
                                        tran.Commit();

                                    }
                                    catch (Exception ex)
                                    {
                                        // Rolls back every write made on this transaction and
                                        // rethrows; the outer catch then shows and logs the error.
                                        tran.Rollback();
                                        throw ex;
                                    }
                                    finally
                                    {
                                        // Ends a pending BeginUpdate so the grid does not stay
                                        // frozen after an error.
                                        if (bDangCapNhatLuoi)
                                            gridViewDsDoiTuong.EndUpdate();
                                        conn.Close();
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Hàm tự động sinh cột trong gridview theo datataable. Theo đường dẫn tham khảo sau, trình bày theo kiểu binding
        /// http://msdn.microsoft.com/zh-cn/library/devexpress.xtragrid.columns.columncollection.columnstobestoredortyped.aspx#v.3zdwvpuux.6
        /// </summary>
        private void AutoGeneratedColumnsInGridControl(DevExpress.XtraGrid.GridControl gridcontrol, DataTable dt)
        {
            // Adds one visible column for each DataTable column except ID and LastUpdated, with
            // caption, field name and "col"-prefixed name taken from the column name and
            // VisibleIndex following the table's column order. The columns go to
            // gridViewDsDoiTuong.
            int i = 0;
            foreach (DataColumn dc in dt.Columns)
            {
                if (dc.ColumnName != "ID" && dc.ColumnName != "LastUpdated")
                {
                    GridColumn gc = new GridColumn();
                    gc.Caption = dc.ColumnName;
                    gc.FieldName = dc.ColumnName;
                    gc.Name = "col" + dc.ColumnName;
                    gc.Visible = true;
                    gc.VisibleIndex = i++;
                    this.gridViewDsDoiTuong.Columns.Add(gc);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Removes the Change handler so that DanhMucPhieuCanLamSang.Instance no longer holds a
            // reference to this closed form or calls its LoadData.
            if (disposing)
                DanhMucPhieuCanLamSang.Instance.Change -= Instance_Change;
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmDanhSachPhieuQuanLyKetQuaDichVu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(592, 416);
            this.Name = "FrmDanhSachPhieuQuanLyKetQuaDichVu";
            this.Text = "Danh sách phiếu kết quả dịch vụ";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.ResumeLayout(false);

        }

        #endregion
    }
}
