/*
 * Shows medical examination records in a maximized DevExpress grid and sends create, edit and
 * delete actions to edit forms and to the database. The constructor looks up the voucher type from
 * its code. It also subscribes to the record list's Change event, so each change there reruns
 * LoadData. LoadData builds SQL from the _TuNgay, _DenNgay and _OrderBy fields and binds the
 * result table to the grid. The columns built in InitGridColumns read that table through the
 * query's column aliases. Edit and Delete take the record ID from column 0 of the first selected
 * row. Delete writes a log entry, removes the record and resets its source vouchers in one SQL
 * transaction before it drops the grid row.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ListForms;
using GeneralLibs;
using BasicForms;
using Lists;
using DevExpress.XtraGrid.Columns;
using System.Data;
using DevExpress.Data;
using System.Data.SqlClient;

namespace ClinicManagement
{
    public class FrmDanhSachHoSoKhamBenh : FrmBaseListForm
    {
        /// <summary>
        /// Designer container; Dispose releases it only when it has been created.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// maLoaiPhieu is a voucher type code looked up in DanhMucLoaiPhieu. The record found is
        /// stored in _LoaiPhieu and passed unchanged to every edit form this list opens.
        /// </summary>
        public FrmDanhSachHoSoKhamBenh(string maLoaiPhieu)
        {
            InitializeComponent();

            // The handler makes any change reported by the shared record list reload this grid.
            // Dispose removes it again; otherwise the shared list would keep a reference to the
            // closed form and keep calling LoadData on it.
            DanhMucHoSoKhamBenh.Instance.Change += Instance_Change;
            _LoaiPhieu = DanhMucLoaiPhieu.Instance.GetByMa(maLoaiPhieu);
            // An unknown voucher code warns the user and opens the voucher-type list, and
            // _LoaiPhieu is fetched again once it closes.
            if (_LoaiPhieu == null)
            {
                MessageBox.Show(string.Format("Mã loại phiếu hồ sơ khám bệnh chưa đúng.Phải để mã là {0} để phần mềm có thể hoạt động được", maLoaiPhieu));
                ListForms._raldeDor.FrmDanhMucLoaiPhieuClinic frm = new ListForms._raldeDor.FrmDanhMucLoaiPhieuClinic();
                frm.ShowDialog();
                // If the voucher-type list is closed without adding this code, _LoaiPhieu stays
                // null and is still handed to the edit forms later.
                _LoaiPhieu = DanhMucLoaiPhieu.Instance.GetByMa(maLoaiPhieu);
            }
        }

        /// <summary>
        /// Reloads the whole list with a fresh query instead of updating single rows.
        /// </summary>
        private void Instance_Change()
        {
            LoadData();
        }

        #region for GridControl overwrite

        /// <summary>
        /// Builds the grid columns in code. Each FieldName must match a column alias in the
        /// LoadData query, or that column shows nothing. VisibleIndex is counted up as each column
        /// is made, so the display order follows the order in which they are created here.
        /// </summary>
        public override void InitGridColumns()
        {
            #region Init Grid Column
            int VisibleIndex = 0;
            // <---------------------------------
            GridColumn colMa = new GridColumn();
            colMa.Caption = "Mã";
            colMa.FieldName = "Ma";
            colMa.Name = "colMa";
            colMa.Visible = true;
            colMa.Width = 90;
            colMa.VisibleIndex = VisibleIndex++;
            // The footer counts the rows in the view, and the display format groups the count's
            // digits in threes separated by spaces.
            colMa.SummaryItem.SummaryType = SummaryItemType.Count;
            colMa.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            colMa.SummaryItem.DisplayFormat = "Tổng số = {0:### ### ### ###}";

            // <---------------------------------
            GridColumn colNgay = new GridColumn();
            colNgay.Caption = "Ngày kết quả";
            colNgay.FieldName = "Ngay";
            colNgay.Name = "colNgay";
            colNgay.Visible = true;
            colNgay.Width = 60;
            colNgay.VisibleIndex = VisibleIndex++;
            // Sorting by result date descending puts the newest records first. LoadData clears
            // this when a SQL ORDER BY is supplied and sets it again when none is.
            colNgay.SortOrder = ColumnSortOrder.Descending;
            colNgay.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;

            // <---------------------------------
            GridColumn colPhieu = new GridColumn();
            colPhieu.Caption = "Phiếu đăng kí";
            colPhieu.FieldName = "MaPhieuDangKi";
            colPhieu.Name = "colPhieuDangKi";
            colPhieu.Visible = true;
            colPhieu.VisibleIndex = VisibleIndex++;
            colPhieu.Width = 80;
            colPhieu.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;

            // <---------------------------------
            GridColumn colTenBenhNhan = new GridColumn();
            colTenBenhNhan.Caption = "Bệnh nhân";
            colTenBenhNhan.FieldName = "BenhNhan";
            colTenBenhNhan.Name = "colBenhNhan";
            colTenBenhNhan.Visible = true;
            colTenBenhNhan.VisibleIndex = VisibleIndex++;
            colTenBenhNhan.Width = 80;
            colTenBenhNhan.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;

            // <---------------------------------
            GridColumn colTuoi = new GridColumn();
            colTuoi.Caption = "Tuổi";
            colTuoi.FieldName = "Tuoi";
            colTuoi.Name = "colTuoi";
            colTuoi.Visible = true;
            colTuoi.VisibleIndex = VisibleIndex++;
            colTuoi.Width = 30;
            colTuoi.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;


            GridColumn colGioiTinh = new GridColumn();
            colGioiTinh.Caption = "Giới tính";
            colGioiTinh.FieldName = "GioiTinh";
            colGioiTinh.Name = "colGioiTinh";
            colGioiTinh.Visible = true;
            colGioiTinh.VisibleIndex = VisibleIndex++;
            colGioiTinh.Width = 50;
            colGioiTinh.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            // <---------------------------------
            GridColumn colDienThoai = new GridColumn();
            colDienThoai.Caption = "Điện thoại";
            colDienThoai.FieldName = "DienThoai";
            colDienThoai.Name = "colDienThoai";
            colDienThoai.Visible = true;
            colDienThoai.VisibleIndex = VisibleIndex++;
            colDienThoai.Width = 60;
            colDienThoai.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;

            // <---------------------------------
            GridColumn colBacSi = new GridColumn();
            colBacSi.Caption = "Bác sĩ khám";
            colBacSi.FieldName = "BacSi";
            colBacSi.Name = "colBacSi";
            colBacSi.Visible = true;
            colBacSi.VisibleIndex = VisibleIndex++;
            colBacSi.Width = 80;

            // <---------------------------------
            GridColumn colPhongBan = new GridColumn();
            colPhongBan.Caption = "Phòng ban";
            colPhongBan.FieldName = "PhongBan";
            colPhongBan.Name = "colPhongBan";
            colPhongBan.Visible = true;
            colPhongBan.VisibleIndex = VisibleIndex++;
            colPhongBan.Width = 80;
            colPhongBan.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;

            // <---------------------------------
            DevExpress.XtraEditors.Controls.LookUpColumnInfo look1 = new DevExpress.XtraEditors.Controls.LookUpColumnInfo("FullName", "Tên", 20);

            // The lookup shows FullName from the user list rows, while the cell value is matched
            // against their ID column.
            DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lookUp1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            lookUp1.Columns.Add(look1);
            lookUp1.ValueMember = "ID";
            lookUp1.DisplayMember = "FullName";
            lookUp1.DataSource = CustomSecurity.UserList.Instance.DataTable.DefaultView;

            GridColumn colBenh = new GridColumn();
            colBenh.Caption = "Mã bệnh";
            colBenh.FieldName = "BenhID";
            colBenh.Name = "colBenh";
            colBenh.ColumnEdit = lookUp1;
            colBenh.Visible = true;
            colBenh.VisibleIndex = VisibleIndex++;
            colBenh.Width = 80;
            colBenh.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            // <---------------------------------
            GridColumn colKetLuan = new GridColumn();
            colKetLuan.Caption = "Kết luận";
            colKetLuan.FieldName = "KetLuan";
            colKetLuan.Name = "colKetLuan";
            colKetLuan.Visible = true;
            colKetLuan.Width = 200;
            colKetLuan.VisibleIndex = VisibleIndex++;
            colKetLuan.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;

            // <---------------------------------
            GridColumn colNgayHenKhamLai = new GridColumn();
            colNgayHenKhamLai.Caption = "Ngày hẹn khám lại";
            colNgayHenKhamLai.FieldName = "NgayHenKhamLai";
            colNgayHenKhamLai.Name = "colNgayHenKhamLai";
            colNgayHenKhamLai.Visible = true;
            colNgayHenKhamLai.Width = 60;
            colNgayHenKhamLai.VisibleIndex = VisibleIndex++;
            colNgayHenKhamLai.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;

            // <---------------------------------
            GridColumn colNhacKhamLai1 = new GridColumn();
            colNhacKhamLai1.Caption = "CSKH 1";
            colNhacKhamLai1.FieldName = "NhacKhamLai1";
            colNhacKhamLai1.Name = "colNhacKhamLai1";
            colNhacKhamLai1.Visible = true;
            colNhacKhamLai1.Width = 70;
            colNhacKhamLai1.VisibleIndex = VisibleIndex++;
            colNhacKhamLai1.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;

            GridColumn colNhacKhamLai2 = new GridColumn();
            colNhacKhamLai2.Caption = "CSKH 2";
            colNhacKhamLai2.FieldName = "NhacKhamLai2";
            colNhacKhamLai2.Name = "colNhacKhamLai2";
            colNhacKhamLai2.Visible = true;
            colNhacKhamLai2.Width = 70;
            colNhacKhamLai2.VisibleIndex = VisibleIndex++;
            colNhacKhamLai2.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;

            GridColumn colNhacKhamLai3 = new GridColumn();
            colNhacKhamLai3.Caption = "CSKH 3";
            colNhacKhamLai3.FieldName = "NhacKhamLai3";
            colNhacKhamLai3.Name = "colNhacKhamLai3";
            colNhacKhamLai3.Visible = true;
            colNhacKhamLai3.Width = 70;
            colNhacKhamLai3.VisibleIndex = VisibleIndex++;
            colNhacKhamLai3.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;

            // <---------------------------------
            this.gridViewDsDoiTuong.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[]{
            colMa,colNgay,colPhieu,colTenBenhNhan, colTuoi, colGioiTinh, colDienThoai, colBacSi, colPhongBan, colKetLuan,
                colNgayHenKhamLai, colNhacKhamLai1, colNhacKhamLai2, colNhacKhamLai3});


            #endregion
        }

        /// <summary>
        /// Any exception here is swallowed without a message. If the query throws, the grid keeps
        /// whatever data it had before.
        /// </summary>
        public override void LoadData()
        {
            try
            {
                // "1=1" keeps the WHERE clause non-empty when no start date is set. With both
                // dates set, the clause becomes " 'start' <= A.Ngay AND A.Ngay <= 'end'", with
                // both bounds inclusive.
                string whereClause = "1=1";
                if (!_TuNgay.IsNull)
                    whereClause = string.Format(" '{0}' <= A.Ngay ", CommonLib.DateTimeRealDayForSQLToString(_TuNgay.Date));
                if (!_DenNgay.IsNull)
                    whereClause += string.Format("AND A.Ngay <= '{0}'", CommonLib.DateTimeRealDayForSQLToString(_DenNgay.Date));
                string OrderByString = "";
                // An explicit sort order goes into the SQL, and the grid's own sorting is cleared
                // so it does not re-sort rows the server already ordered. With no order given, the
                // grid itself sorts by Ngay descending.
                if (_OrderBy.Trim() != "")
                {
                    OrderByString = "ORDER BY " + _OrderBy;
                    gridViewDsDoiTuong.SortInfo.ClearSorting();
                }
                else
                {
                    gridViewDsDoiTuong.Columns["Ngay"].SortOrder = ColumnSortOrder.Descending;
                }
                // The inner join to Clinic_Phieu drops any record whose registration voucher row
                // is missing. Patient, doctor, department and author use left joins and come back
                // null when missing. Tuoi uses DATEDIFF in years, which counts calendar-year
                // boundaries, so a patient born late in one year shows age 1 early in the next.
                // A.ID must stay the first selected column because Edit and Delete read the ID
                // from index 0.
                string sql = string.Format(@"SELECT A.ID, A.Ma, A.Ngay, C.Ten BenhNhan, DATEDIFF(YYYY, C.NgaySinh, GETDATE()) Tuoi, C.GioiTinh, C.DienThoai, D.FullName BacSi, B.Ma MaPhieuDangKi, 
   E.Ten PhongBan, F.FullName NguoiLamPhieu, A.KetLuan, A.NgayHenKhamLai, NhacKhamLai1, NhacKhamLai2, NhacKhamLai3  
FROM Clinic_HoSoKhamBenh A INNER JOIN Clinic_Phieu B ON A.PhieuDangKiID = B.ID  
	LEFT JOIN Clinic_BenhNhan C ON C.ID = B.BenhNhanID  
	LEFT JOIN [User] D ON D.ID = A.BacSiKhamID 
	LEFT JOIN DoiTuongNghiepVu E ON E.ID = A.PhongBanID 
	LEFT JOIN [User] F ON F.ID = A.NguoiLamPhieuID 
WHERE {0} 
{1}", whereClause, OrderByString);
                // The DataTable is bound directly, so the grid reflects only this query's result
                // until the next reload.
                gridDSDoiTuong.DataSource = CommonLib.GetDataBySql(sql);
                FormatNumberAndDatatimeInGridView_Clinic(gridViewDsDoiTuong);
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// A LocalSettings.SuDungLoaiPhieu value of 2 selects the V2 edit form, and any other value
        /// selects the older one. Both receive null in place of a record, plus the resolved voucher
        /// type. The form opens modeless, so this method returns at once and does not reload the
        /// list itself.
        /// </summary>
        public override void CreateNew()
        {
            try
            {
                Form frmTest = null;
                if (LocalSettings.SuDungLoaiPhieu == 2) 
                    frmTest = new FrmEditHoSoKhamBenh_V2(null, _LoaiPhieu);
                else
                    frmTest = new FrmEditHoSoKhamBenh(null, _LoaiPhieu);
                frmTest.Show();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        /// <summary>
        /// Only the first selected row is opened, even when several are selected. The outer finally
        /// closes the progress display on every path, including when no row is selected or loading
        /// the record throws.
        /// </summary>
        protected override void Edit()
        {
            try
            {
                try
                {

                    int[] arr = gridViewDsDoiTuong.GetSelectedRows();
                    if (arr != null && arr.Length > 0)
                    {
                        int r = arr[0];

                        object rowView = gridViewDsDoiTuong.GetRow(r);
                        if (rowView != null && rowView is DataRowView)
                        {
                            // Column 0 holds A.ID from the LoadData query. The cast expects a
                            // Guid, and a failed cast is reported by the inner catch.
                            Guid id = (Guid)((DataRowView)rowView)[0];
                            FrmProgressBar.Status = "Đang tải dữ liệu Sổ khám bệnh. Vui lòng chờ vài giây.";
                            Form frmTest = null;
                            // Uses the same form choice as CreateNew, but passes the record loaded
                            // by its ID.
                            if (LocalSettings.SuDungLoaiPhieu == 2) 
                                frmTest = new FrmEditHoSoKhamBenh_V2(DanhMucHoSoKhamBenh.GetByID(id), _LoaiPhieu);
                            else
                                frmTest = new FrmEditHoSoKhamBenh(DanhMucHoSoKhamBenh.GetByID(id), _LoaiPhieu);
                            frmTest.Show();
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
        /// Like Edit, this acts only on the first selected row. Any error, including one rethrown
        /// after a rollback, ends in the outer catch, which shows and logs it.
        /// </summary>
        protected override void Delete()
        {
            try
            {
                int[] arr = gridViewDsDoiTuong.GetSelectedRows();
                if (arr != null && arr.Length > 0)
                {
                    int r = arr[0];
                    object rowView = gridViewDsDoiTuong.GetRow(r);
                    if (rowView != null && rowView is DataRowView)
                    {
                        Guid id = (Guid)((DataRowView)rowView)[0];
                        HoSoKhamBenh hskb = DanhMucHoSoKhamBenh.GetByID(id);
                        if (hskb != null)
                        {
                            DateTime ngay = CommonLib.GetSystemDateTime();
                            // Dates are compared by year, month and day only, so a record can be
                            // deleted at any time on the day it carries. A user named SupAdmin, or
                            // one holding "Admin" as either a key or a value of RoleList, may
                            // delete records of any day.
                            if ((hskb.Ngay.Year != ngay.Year || hskb.Ngay.Month != ngay.Month || hskb.Ngay.Day != ngay.Day) 
                                && CustomSecurity.User.CurUser.UserName != "SupAdmin" && !CustomSecurity.User.CurUser.RoleList.ContainsKey("Admin")
                                && !CustomSecurity.User.CurUser.RoleList.ContainsValue("Admin"))
                            {
                                MessageBox.Show("Bạn không được xóa các phiếu của ngày trước đây, chỉ có thể xóa phiếu của ngày hôm nay");
                                return;
                            }
                            // Answering No ends the method without touching the database or the
                            // grid.
                            if (System.Windows.Forms.MessageBox.Show("Bạn có thực sự muốn xóa sổ khám bệnh", "Xác nhận", System.Windows.Forms.MessageBoxButtons.YesNo)
                                                 == System.Windows.Forms.DialogResult.Yes)
                            {
                                FrmGhiChuXoa frmGCX = new FrmGhiChuXoa();
                                // Cancelling the note dialog cancels the whole delete. The note
                                // entered becomes part of the log text.
                                if (frmGCX.ShowDialog() == DialogResult.OK)
                                {
                                    // The connection is disposed when this block ends, whether the
                                    // commit ran or an error was rethrown.
                                    using (SqlConnection conn = new SqlConnection(LocalSettings.ConnectString))
                                    {
                                        // trans stays null if opening the connection or starting
                                        // the transaction throws; the catch checks for this before
                                        // rolling back.
                                        SqlTransaction trans = null;
                                        // Tracks whether BeginUpdate is still open, so the catch
                                        // knows whether it must call EndUpdate.
                                        bool bDangCapNhatLuoi = false;
                                        try
                                        {
                                            conn.Open();
                                            SqlCommand cmd = conn.CreateCommand();
                                            trans = conn.BeginTransaction();
                                            cmd.Transaction = trans;

                                            string tennb = "";
                                            string tenbs = "";
                                            string ghichu = "";

                                            // The patient name, doctor name and note only feed the
                                            // log text. A failed lookup leaves that value empty
                                            // instead of stopping the delete.
                                            try
                                            {
                                                Phieu p = DanhMucPhieu.GetByID(hskb.PhieuDangKiID);
                                                tennb = DanhMucBenhNhan.GetByID(p.BenhNhanID).Ten;
                                            }
                                            catch (Exception)
                                            {
                                            }

                                            try
                                            {
                                                tenbs = DanhMucDichVu.Instance.GetByID(hskb.BacSiKhamID).Ten;
                                            }
                                            catch (Exception)
                                            {
                                            }

                                            try
                                            {
                                                ghichu = frmGCX.GhiChuXoa;
                                            }
                                            catch (Exception)
                                            {
                                            }

                                            // The grid stays frozen from here until EndUpdate
                                            // below. If a step in between throws, the catch ends
                                            // the update before it rolls back and rethrows.
                                            gridViewDsDoiTuong.BeginUpdate();
                                            bDangCapNhatLuoi = true;
                                            // The log entry and the delete both run on cmd, so
                                            // they share the transaction and are undone together
                                            // if a later step fails.
                                            NhatKySuDung.Insert2DB(cmd, "Xóa", string.Format("sổ khám bệnh số: {0}, B.nhân: {1}, Ngày: {2}, B.Sĩ khám: {3}, Ghi chú: {4}",
                                                        hskb.Ma, tennb, hskb.Ngay, tenbs, ghichu));
                                            hskb.DeleteFromDB(cmd); 

                                            // Source vouchers are reset inside the transaction,
                                            // and any error in this block is passed on, so the
                                            // record delete and the log entry are rolled back
                                            // together with it.
                                            try
                                            {
                                                /// Cập nhật quay lại trạng thái đã xử lý của phiếu nguồn
                                                string sql = string.Format(@"SELECT DISTINCT A.PhieuID, C.Ma LoaiPhieu, A.DichVuID  
FROM Clinic_KhoanMucPhieuXyLyQuaSKB A LEFT JOIN Clinic_Phieu B ON A.PhieuID = B.ID 
	LEFT JOIN Clinic_LoaiPhieu C ON C.ID = B.LoaiPhieuID 
WHERE HoSoKhamBenhID = '{0}' 
", id);
                                                DataTable dt = CommonLib.GetDataBySql(sql);
                                                if (dt != null && dt.Rows.Count > 0)
                                                {
                                                    // Each row links a source voucher to this record. A
                                                    // PĐK voucher is marked not processed as a whole.
                                                    // For a voucher whose type code starts with PCĐ,
                                                    // only the line for the row's service is reset, and
                                                    // rows with an empty DichVuID are skipped. Vouchers
                                                    // that cannot be found, and any other type code, are
                                                    // left unchanged.
                                                    foreach (DataRow r1 in dt.Rows)
                                                    {
                                                        string loaiPhieu = CommonLib.ConvertToString(r1["LoaiPhieu"]);
                                                        Phieu p = DanhMucPhieu.GetByID(CommonLib.ConvertToGuid(r1["PhieuID"]));
                                                        if (p != null)
                                                        {
                                                            if (loaiPhieu == "PĐK")
                                                            {
                                                                p.DaXuLy = false;
                                                                p.UpdateToDB(cmd);
                                                            }
                                                            else if (loaiPhieu.StartsWith("PCĐ"))
                                                            {
                                                                Guid dichVuID = CommonLib.ConvertToGuid(r1["DichVuID"]);
                                                                if (dichVuID != Guid.Empty)
                                                                {
                                                                    DanhMucKhoanMucPhieu.UpdateDaXyLyToDB(cmd, p.ID, dichVuID, Guid.Empty, Guid.Empty, false);
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                // The link rows are deleted only after the query
                                                // above has read them, because the loop needs them
                                                // to find which vouchers to reset.
                                                sql = string.Format("DELETE FROM Clinic_KhoanMucPhieuXyLyQuaSKB WHERE HoSoKhamBenhID = '{0}'", id);
                                                CommonLib.RunSQLNonQuery(cmd, sql);
                                            }
                                            catch (Exception)
                                            {
                                                throw;
                                            }

                                            // The grid row is removed by the handle taken at the
                                            // start, instead of reloading the list. The update is
                                            // then ended and the flag cleared before the commit,
                                            // so the catch will not end it a second time.
                                            gridViewDsDoiTuong.DeleteRow(r);
                                            gridViewDsDoiTuong.RefreshData();
                                            gridViewDsDoiTuong.EndUpdate();
                                            bDangCapNhatLuoi = false;
                                            trans.Commit();
                                        }
                                        catch (Exception ex)
                                        {
                                            // Ending the update first keeps the grid from staying
                                            // frozen before the rollback runs and the error goes
                                            // up to the outer catch.
                                            if (bDangCapNhatLuoi)
                                                gridViewDsDoiTuong.EndUpdate();
                                            if (trans != null)
                                                trans.Rollback();
                                            throw ex;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    return;
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        #endregion for GridControl

        /// hàm tự tạo cột trong grid khi chạy
        private void AutoGeneratedColumnsInGridControl(DevExpress.XtraGrid.GridControl gridcontrol, System.Data.DataTable dt)
        {
            // Adds one visible column for each table column except ID and LastUpdated, using the
            // raw column name as the caption. Indexes start at 0 and ignore columns already in the
            // view. For a table with ID, Ma and Ten, Ma gets index 0 and Ten gets index 1.
            int i = 0;
            foreach (System.Data.DataColumn dc in dt.Columns)
            {
                if (dc.ColumnName != "ID" && dc.ColumnName != "LastUpdated")
                {
                    GridColumn col = new DevExpress.XtraGrid.Columns.GridColumn();
                    col.Caption = dc.ColumnName;
                    col.FieldName = dc.ColumnName;
                    col.Name = "col" + dc.ColumnName;
                    col.Visible = true;
                    col.VisibleIndex = i++;
                    this.gridViewDsDoiTuong.Columns.Add(col);
                }
            }
        }

        #region Component Designer generated code
        /// <summary>
        /// The Change handler added in the constructor is removed only on an explicit dispose. The
        /// designer components and then the base form are released after it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                DanhMucHoSoKhamBenh.Instance.Change -= Instance_Change;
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
            this.SuspendLayout();
            // 
            // FrmDanhSachHoSoKhamBenh
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(592, 416);
            this.Name = "FrmDanhSachHoSoKhamBenh";
            this.Text = "Danh sách hồ sơ khám bệnh";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.ResumeLayout(false);
        }
        #endregion
    }
}
