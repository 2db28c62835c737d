/*
 * Lists the examination-registration records of one record type in a grid and lets the user
 * create, edit, delete and bulk-import them. The constructor resolves the record type coded "PĐK"
 * and subscribes to DanhMucPhieu change events, so any change reloads the grid; Dispose removes
 * that subscription. LoadData builds a SQL query filtered by that type and an optional date range,
 * and Edit and Delete read the ID of the selected grid row from the bound DataRowView. Delete
 * checks related records, the record's day and the user's role, then uses one SQL transaction to
 * log the deletion, remove the record and clear the processed flags of records linked to it. The
 * Excel import finds or creates a patient for each row and opens a prefilled editor for that row,
 * one at a time.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTab;
using System.Data.SqlClient;
using CustomSecurity;
using GeneralLibs;
using BasicForms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using Lists;
using DevExpress.XtraTreeList;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraGrid.Views.Layout;
using ListForms;
using DevExpress.XtraBars;
using DevExpress.Data;

namespace ClinicManagement
{
    /// <summary>
    /// A list form built on FrmBaseListForm that overrides its column, load, create, edit and
    /// delete hooks. _LoaiPhieu, _TuNgay, _DenNgay, _OrderBy, gridViewDsDoiTuong, gridDSDoiTuong
    /// and barButtonImportFromExcel are not declared in this class, so they come from the base
    /// form.
    /// </summary>
    public class FrmDanhSachPhieuDangKyKham : FrmBaseListForm
    {
        private IContainer components = null;

        #region " Constructors "

        public FrmDanhSachPhieuDangKyKham()
        {
            InitializeComponent();
            // Every change raised by the DanhMucPhieu singleton reloads the whole grid through
            // Instance_Change. The handler is removed again in Dispose; otherwise the singleton's
            // event would keep a reference to this form after it closes.
            DanhMucPhieu.Instance.Change += new DanhMucDoiTuong.ChangeHandler(Instance_Change);

            // The screen depends on a record type coded "PĐK"; if none exists, the type list is
            // opened so one can be created, and _LoaiPhieu is fetched again once it closes.
            _LoaiPhieu = DanhMucLoaiPhieu.Instance.GetByMa("PĐK");
            if (_LoaiPhieu == null)
            {
                MessageBox.Show("Mã loại phiếu đăng kí khám chưa đúng.Phải để mã là PĐK để phần mềm có thể hoạt động được");
                ListForms._raldeDor.FrmDanhMucLoaiPhieuClinic f = new ListForms._raldeDor.FrmDanhMucLoaiPhieuClinic();
                f.ShowDialog();
                // The record type is looked up a second time after the dialog closes. If no "PĐK"
                // type was created there, _LoaiPhieu is still null, and nothing later in the
                // constructor checks it again.
                _LoaiPhieu = DanhMucLoaiPhieu.Instance.GetByMa("PĐK");
            }


            // The base form's Excel import button is made visible and bound to this form's import
            // handler, which creates registrations from spreadsheet rows.
            barButtonImportFromExcel.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            barButtonImportFromExcel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(barButtonImportFromExcel_ItemClick);

        }

        #endregion

        #region " Function "
        /// <summary>
        /// Reruns the full query instead of patching single rows, so the current date range and
        /// sort are applied again after any change to a record.
        /// </summary>
        private void Instance_Change()
        {
            LoadData();
        }

        #endregion

        #region " Overrides Functions "

        /// <summary>
        /// Adds 16 fixed columns. Each FieldName matches an alias in LoadData's SELECT. The ID
        /// column is not shown, but it stays in each bound DataRowView at index 0, where Edit and
        /// Delete read it.
        /// </summary>
        public override void InitGridColumns()
        {
            // The counter is increased as the columns are set up, and the VisibleIndex values it
            // produces set the left-to-right display order.
            int iVisibleIndex = 0;
            GridColumn colMa = new GridColumn();
            colMa.Caption = "Mã";
            colMa.FieldName = "Ma";
            colMa.Name = "colMa";
            colMa.Visible = true;
            colMa.Width = 90;
            colMa.VisibleIndex = iVisibleIndex++;
            // The footer of the code column shows how many records are listed. The format puts a
            // space between each group of three digits.
            colMa.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
            colMa.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.Value;
            colMa.SummaryItem.DisplayFormat = "Tổng số = {0:### ### ### ###}";

            GridColumn colNgay = new GridColumn();
            colNgay.Caption = "Ngày đăng kí";
            colNgay.FieldName = "Ngay";
            colNgay.Name = "colNgay";
            colNgay.Visible = true;
            colNgay.Width = 60;
            colNgay.VisibleIndex = iVisibleIndex++;
            // By default the newest registration date is shown first. LoadData sets this sort
            // again by column name whenever no explicit _OrderBy is given.
            colNgay.SortOrder = DevExpress.Data.ColumnSortOrder.Descending;
            colNgay.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.Value;


            GridColumn colBenhNhan = new GridColumn();
            colBenhNhan.Caption = "Bệnh nhân";
            colBenhNhan.FieldName = "BenhNhan";
            colBenhNhan.Name = "colBenhNhan";
            colBenhNhan.Visible = true;
            colBenhNhan.VisibleIndex = iVisibleIndex++;
            colBenhNhan.Width = 80;
            colBenhNhan.VisibleIndex = iVisibleIndex++;
            colBenhNhan.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.Value;

            GridColumn colDienThoai = new GridColumn();
            colDienThoai.Caption = "Điện thoại";
            colDienThoai.FieldName = "DienThoai";
            colDienThoai.Name = "colDienThoai";
            colDienThoai.Visible = true;
            colDienThoai.VisibleIndex = iVisibleIndex++;
            colDienThoai.Width = 80;
            colDienThoai.VisibleIndex = iVisibleIndex++;
            colDienThoai.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.Value;


            GridColumn colBacSi = new GridColumn();
            colBacSi.Caption = "Bác sĩ";
            colBacSi.FieldName = "BacSi";
            colBacSi.Name = "colBacSi";
            colBacSi.Visible = true;
            colBacSi.VisibleIndex = iVisibleIndex++;
            colBacSi.Width = 80;
            colBacSi.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.Value;

            GridColumn colThuNgan = new GridColumn();
            colThuNgan.Caption = "Thu ngân";
            colThuNgan.FieldName = "ThuNgan";
            colThuNgan.Name = "colBacSi";
            colThuNgan.Visible = true;
            colThuNgan.VisibleIndex = iVisibleIndex++;
            colThuNgan.Width = 80;
            colThuNgan.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.Value;


            GridColumn colPhongBan = new GridColumn();
            colPhongBan.Caption = "Phòng chuyên môn";
            colPhongBan.FieldName = "PhongBan";
            colPhongBan.Name = "colPhongBan";
            colPhongBan.Visible = true;
            colPhongBan.VisibleIndex = iVisibleIndex++;
            colPhongBan.Width = 80;
            colPhongBan.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.Value;


            GridColumn colTinhTrangBenh = new GridColumn();
            colTinhTrangBenh.Caption = "Tình trạng bệnh khi đi khám";
            colTinhTrangBenh.FieldName = "TinhTrangBenh";
            colTinhTrangBenh.Name = "colTinhTrangBenh";
            colTinhTrangBenh.Visible = true;
            colTinhTrangBenh.Width = 100;
            colTinhTrangBenh.VisibleIndex = iVisibleIndex++;
            colTinhTrangBenh.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.Value;


            GridColumn colSTTKham = new GridColumn();
            colSTTKham.Caption = "STT khám";
            colSTTKham.FieldName = "SoThuTuKham";
            colSTTKham.Name = "colSTTKham";
            colSTTKham.Visible = true;
            colSTTKham.Width = 30;
            colSTTKham.VisibleIndex = iVisibleIndex++;
            colSTTKham.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.Value;

            GridColumn colTaiKham = new GridColumn();
            colTaiKham.Caption = "Tái khám";
            colTaiKham.FieldName = "TaiKham";
            colTaiKham.Name = "colTaiKham";
            colTaiKham.Visible = true;
            colTaiKham.Width = 30;
            colTaiKham.VisibleIndex = iVisibleIndex++;
            colTaiKham.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.Value;

            GridColumn colSoTheBHYT = new GridColumn();
            colSoTheBHYT.Caption = "Có BHYT";
            colSoTheBHYT.FieldName = "SoTheBHYT";
            colSoTheBHYT.Name = "colSoTheBHYT";
            colSoTheBHYT.Visible = true;
            colSoTheBHYT.Width = 30;
            colSoTheBHYT.VisibleIndex = iVisibleIndex++;
            colSoTheBHYT.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.Value;


            GridColumn colTienThanhToan = new GridColumn();
            colTienThanhToan.Caption = "Tiền T.toán";
            colTienThanhToan.FieldName = "TienThanhToan";
            colTienThanhToan.Name = "colTienThanhToan";
            colTienThanhToan.Visible = true;
            colTienThanhToan.Width = 50;
            colTienThanhToan.VisibleIndex = iVisibleIndex++;
            colTienThanhToan.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.Value;


            GridColumn colGhiChu = new GridColumn();
            colGhiChu.Caption = "Ghi chú";
            colGhiChu.FieldName = "GhiChu";
            colGhiChu.Name = "colGhiChu";
            colGhiChu.Visible = true;
            colGhiChu.Width = 60;
            colGhiChu.VisibleIndex = iVisibleIndex++;
            colGhiChu.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.Value;


            GridColumn colDaThuTien = new GridColumn();
            colDaThuTien.Caption = "Đã thu tiền";
            colDaThuTien.FieldName = "DaThuTien";
            colDaThuTien.Name = "colDaThuTien";
            colDaThuTien.Visible = true;
            colDaThuTien.Width = 30;
            colDaThuTien.VisibleIndex = iVisibleIndex++;
            colDaThuTien.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.Value;


            GridColumn colThanhToanQuaThe = new GridColumn();
            colThanhToanQuaThe.Caption = "TT Qua thẻ";
            colThanhToanQuaThe.FieldName = "ThanhToanQuaThe";
            colThanhToanQuaThe.Name = "colThanhToanQuaThe";
            colThanhToanQuaThe.Visible = true;
            colThanhToanQuaThe.Width = 30;
            colThanhToanQuaThe.VisibleIndex = iVisibleIndex++;
            colThanhToanQuaThe.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.Value;


            GridColumn colDaXuLy = new GridColumn();
            colDaXuLy.Caption = "Đã xử lý";
            colDaXuLy.FieldName = "DaXuLy";
            colDaXuLy.Name = "colDaXuLy";
            colDaXuLy.Visible = true;
            colDaXuLy.Width = 30;
            colDaXuLy.VisibleIndex = iVisibleIndex++;
            colDaXuLy.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.Value;

            

            // The order of this array does not set the display order; the VisibleIndex values
            // assigned above do. This is why ThuNgan and PhongBan appear here in a different order
            // than their indices.
            gridViewDsDoiTuong.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                                                                                                colMa,
                                                                                                colNgay,
                                                                                                colBenhNhan,
                                                                                                colDienThoai,
                                                                                                colBacSi,
                                                                                                colPhongBan,
                                                                                                colThuNgan,
                                                                                                colTinhTrangBenh,
                                                                                                colSTTKham,
                                                                                                colTaiKham,
                                                                                                colSoTheBHYT,
                                                                                                colTienThanhToan,
                                                                                                colGhiChu,
                                                                                                colDaThuTien,
                                                                                                colThanhToanQuaThe,
                                                                                                colDaXuLy
                                                                                             });
        }



        /// <summary>
        /// Builds the WHERE clause from the optional date bounds and the ORDER BY clause from
        /// _OrderBy, runs the query and binds the resulting table to the grid. Example with both
        /// dates set: the filter becomes " '&lt;from&gt;' &lt;= A.Ngay AND A.Ngay &lt;=
        /// '&lt;to&gt;'", and each date is formatted by CommonLib.DateTimeRealDayForSQLToString.
        /// </summary>
        public override void LoadData()
        {
            try
            {
                // "1=1" keeps "AND {1}" in the query valid when no date bound is set at all.
                string strRowFilter = "1=1";
                // A lower bound replaces the "1=1" placeholder instead of being appended to it.
                if (!_TuNgay.IsNull)
                    strRowFilter = string.Format(" '{0}' <= A.Ngay ", CommonLib.DateTimeRealDayForSQLToString(_TuNgay.Date));
                if (!_DenNgay.IsNull)
                    strRowFilter += string.Format("AND A.Ngay <= '{0}'", CommonLib.DateTimeRealDayForSQLToString(_DenNgay.Date));
                string strOrderBy = "";
                
                // When an explicit _OrderBy is supplied, SQL does the ordering and the grid's own
                // sorting is cleared so that it does not reorder the rows again. Otherwise the
                // grid sorts by date, newest first.
                if (_OrderBy.Trim() != "")
                {
                    strOrderBy = "ORDER BY " + _OrderBy;
                    gridViewDsDoiTuong.SortInfo.ClearSorting();
                }
                else
                {
                    gridViewDsDoiTuong.Columns["Ngay"].SortOrder = DevExpress.Data.ColumnSortOrder.Descending;
                }

                // ID is selected first because Edit and Delete read it by position as column 0.
                // The LEFT JOINs keep records that have no patient, doctor, cashier or room, and
                // those display names are null. The LoaiPhieuID condition limits the list to the
                // "PĐK" record type.
                string strSql = string.Format(@"SELECT A.ID, A.Ma, A.Ngay, C.Ten BenhNhan, C.DienThoai, D.FullName BacSi, F.FullName ThuNgan, E.Ten PhongBan, A.TinhTrangBenh, A.SoThuTuKham, 
	A.SoTheBHYT,TienThanhToan, A.GhiChu, DaThuTien, ThanhToanQuaThe, DaXuLy 
FROM Clinic_Phieu A LEFT JOIN Clinic_BenhNhan C ON C.ID = A.BenhNhanID   
	LEFT JOIN [User] D ON D.ID = A.BacSiID  
	LEFT JOIN DoiTuongNghiepVu E ON E.ID = A.PhongBanID  
	LEFT JOIN [User] F ON F.ID = A.ThuNganID  
WHERE A.LoaiPhieuID = '{0}' AND {1} 
{2}", _LoaiPhieu.ID, strRowFilter, strOrderBy);
                // Binding a table means each grid row surfaces as a DataRowView, which is the type
                // Edit and Delete test for.
                gridDSDoiTuong.DataSource = CommonLib.GetDataBySql(strSql);
                // Number and date display formats are applied after binding, so they cover the
                // columns of the newly bound data.
                FrmBase.FormatNumberAndDatatimeInGridView_Clinic(gridViewDsDoiTuong);
            }
            catch
            {

            }
        }

        /// <summary>
        /// A null record argument tells the editor to create a new registration. A SuDungLoaiPhieu
        /// value of 2 selects the V2 editor, and any other value selects the older one. The editor
        /// opens non-modally, so the list stays usable while it is open.
        /// </summary>
        public override void CreateNew()
        {
            try
            {
                Form f = null;
                if (LocalSettings.SuDungLoaiPhieu == 2)
                    f = new FrmEditPhieuDangKyKham_V2(null, _LoaiPhieu);
                else
                    f = new FrmEditPhieuDangKyKham(null, _LoaiPhieu);
                f.Show();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Only the first selected row is edited. The record is fetched fresh by its ID through
        /// DanhMucPhieu.GetByID rather than built from the grid row. The editor is modal, and a
        /// failed Guid cast or lookup goes to FrmExceptionNotifier.
        /// </summary>
        protected override void Edit()
        {
            try
            {
                int[] selectedRowsHandles = gridViewDsDoiTuong.GetSelectedRows();
                if (selectedRowsHandles != null && selectedRowsHandles.Length > 0)
                {
                    int iRowHandle = selectedRowsHandles[0];
                    object objSelected = gridViewDsDoiTuong.GetRow(iRowHandle);
                    if (objSelected != null && objSelected is DataRowView)
                    {
                        // Column 0 is the ID from LoadData's SELECT. A value that is not a Guid
                        // makes this cast throw, and the outer catch reports it.
                        Guid _id = (Guid)(((DataRowView)objSelected)[0]);
                        Form f = null;
                        if (LocalSettings.SuDungLoaiPhieu == 2)
                            f = new FrmEditPhieuDangKyKham_V2(DanhMucPhieu.GetByID(_id), _LoaiPhieu);
                        else
                            f = new FrmEditPhieuDangKyKham(DanhMucPhieu.GetByID(_id), _LoaiPhieu);
                        f.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Deletes the first selected record only after all of these checks pass: no related
        /// records, the record is dated today unless the user is an administrator, the user
        /// confirms, and a deletion note is entered. The database work then runs in one
        /// transaction.
        /// </summary>
        protected override void Delete()
        {
            try
            {
                int[] selectedRowsHandles = gridViewDsDoiTuong.GetSelectedRows();
                if (selectedRowsHandles != null && selectedRowsHandles.Length > 0)
                {
                    int iRowHandle = selectedRowsHandles[0];
                    object objSelected = gridViewDsDoiTuong.GetRow(iRowHandle);
                    if (objSelected != null && objSelected is DataRowView)
                    {
                        Guid _id = (Guid)(((DataRowView)objSelected)[0]);
                        Phieu phieu = DanhMucPhieu.GetByID(_id);

                        // A non-empty list of related record codes blocks the deletion, and those
                        // records have to be deleted first. The check runs before the record's own
                        // data is examined.
                        string strDsPhieuLienQuan = DanhMucPhieu.GetListPhieuLienQuan(_id).Trim();
                        if (strDsPhieuLienQuan != "")
                        {
                            MessageBox.Show("Phiếu này đã được xử lý bởi các phiếu: " + strDsPhieuLienQuan + " Phải xóa các phiếu liên quan.");
                            return;
                        }

                        // If the record no longer exists in the database, the method ends without
                        // any message.
                        if (phieu != null)
                        {
                            // The booking ID is saved before the record is deleted because it is
                            // needed after the commit to reset the booking.
                            Guid guidDatLichID = CommonLib.ConvertToGuid(phieu.DatLichID);
                            // "Today" comes from CommonLib.GetSystemDateTime and not from
                            // DateTime.Now.
                            DateTime curTime = CommonLib.GetSystemDateTime();
                            DateTime ngay = phieu.Ngay;
                            // Only the calendar day is compared; the time is ignored. Example: an
                            // ordinary user deleting a record dated yesterday is refused. The
                            // SupAdmin account, or any user whose RoleList holds "Admin" as a key
                            // or as a value, may delete records from any day.
                            if ((ngay.Year != curTime.Year || ngay.Month != curTime.Month || ngay.Day != curTime.Day) &&
                                User.CurUser.UserName != "SupAdmin" && !User.CurUser.RoleList.ContainsKey("Admin") && !User.CurUser.RoleList.ContainsValue("Admin"))
                            {
                                MessageBox.Show("Bạn không được xóa các phiếu của ngày trước đây, chỉ có thể xóa phiếu của ngày hôm nay");
                                return;
                            }
                            if (MessageBox.Show("Bạn có thực sự muốn xóa phiếu đăng kí khám", "Xác nhận", MessageBoxButtons.YesNo) == DialogResult.No)
                                return;

                            // The deletion note is requested after the confirmation. Cancelling
                            // this dialog ends the method before anything is written to the
                            // database.
                            FrmGhiChuXoa frm = new FrmGhiChuXoa();
                            if (frm.ShowDialog() == DialogResult.OK)
                            {
                                SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
                                SqlTransaction tranSaction = null;
                                // The flag records whether BeginUpdate is still waiting for its
                                // EndUpdate, so the finally block can close the grid update only
                                // on paths that did not reach the normal EndUpdate call.
                                bool bDangCapNhatLuoi = false;
                                try
                                {
                                    conn.Open();
                                    SqlCommand aCommand = conn.CreateCommand();
                                    tranSaction = conn.BeginTransaction();
                                    aCommand.Transaction = tranSaction;
                                    string strBenhNhan = "";
                                    string strDichVu = "";
                                    string strGhiChu = "";
                                    // Each lookup for the log text is wrapped on its own, so a
                                    // missing patient, service or note leaves that part of the
                                    // text blank and does not stop the deletion.
                                    try { strBenhNhan = DanhMucBenhNhan.GetByID(phieu.BenhNhanID).Ten; } catch (Exception ex1) { }
                                    try { strDichVu = DanhMucDichVu.Instance.GetByID(phieu.DichVuID).Ten; } catch (Exception ex2) { }
                                    try { strGhiChu = frm.GhiChuXoa; } catch (Exception ex3) { }

                                    gridViewDsDoiTuong.BeginUpdate();
                                    bDangCapNhatLuoi = true;

                                    // The log entry is written through the transaction's command,
                                    // so it is rolled back together with the deletion if any later
                                    // step fails.
                                    NhatKySuDung.Insert2DB(aCommand, "Xóa", string.Format("phiếu ĐK khám số: {0}, B.nhân: {1}, Ngày: {2}, S.tiền: {3}, D.vụ: {4},Ghi chú: {5}",
                                                                                              phieu.Ma, strBenhNhan, phieu.Ngay, phieu.TienThanhToan.ToString("### ### ### ###"), strDichVu, strGhiChu));

                                    phieu.DeleteFromDB(aCommand);

                                    //Kiểm tra xem phiếu có được xử lý qua SKB không ?
                                    try
                                    {
                                        // Finds the records that were processed through the record
                                        // being deleted (matched on HoSoKhamBenhID), along with
                                        // each one's type code and service.
                                        string strSql = string.Format(@"SELECT DISTINCT A.PhieuID, C.Ma LoaiPhieu, A.DichVuID  
FROM Clinic_KhoanMucPhieuXyLyQuaSKB A LEFT JOIN Clinic_Phieu B ON A.PhieuID = B.ID 
	LEFT JOIN Clinic_LoaiPhieu C ON C.ID = B.LoaiPhieuID 
WHERE HoSoKhamBenhID = '{0}' 
", _id);
                                        DataTable dtable = CommonLib.GetDataBySql(strSql);
                                        if (dtable != null && dtable.Rows.Count > 0)
                                        {
                                            foreach (DataRow aRow in dtable.Rows)
                                            {
                                                string loaiphieu = CommonLib.ConvertToString(aRow["LoaiPhieu"]);
                                                Phieu aPhieu = DanhMucPhieu.GetByID(CommonLib.ConvertToGuid(aRow["PhieuID"]));
                                                if (aPhieu != null)
                                                {
                                                    // For a "PĐK" record the whole record is marked as
                                                    // not processed. For a type code starting with
                                                    // "PCĐ", only the line item for that service is
                                                    // reset. Records of any other type are left
                                                    // unchanged.
                                                    if (loaiphieu == "PĐK")
                                                    {
                                                        aPhieu.DaXuLy = false;
                                                        aPhieu.UpdateToDB(aCommand);
                                                    }
                                                    else if (loaiphieu.StartsWith("PCĐ"))
                                                    {
                                                        Guid guidClinicDichVuID = CommonLib.ConvertToGuid(aRow["DichVuID"]);
                                                        // Link rows without a service have no line item to
                                                        // reset, so they are skipped.
                                                        if (guidClinicDichVuID != Guid.Empty)
                                                        {
                                                            DanhMucKhoanMucPhieu.UpdateDaXyLyToDB(aCommand, aPhieu.ID, guidClinicDichVuID, Guid.Empty, Guid.Empty, false);
                                                        }
                                                    }
                                                }
                                            }
                                        }

                                        // The link rows are deleted inside the transaction, so no
                                        // link is left pointing at the deleted record.
                                        strSql = string.Format(@"DELETE FROM Clinic_KhoanMucPhieuXyLyQuaSKB WHERE HoSoKhamBenhID = '{0}'", _id);
                                        CommonLib.RunSQLNonQuery(aCommand, strSql);
                                    }
                                    catch (Exception ex)
                                    {
                                        // Rethrowing passes the error to the outer catch, which
                                        // rolls back everything done through aCommand.
                                        throw;
                                    }

                                    // The grid row is removed and the grid update closed before
                                    // the commit. The flag is cleared right after EndUpdate so the
                                    // finally block does not call it a second time.
                                    gridViewDsDoiTuong.DeleteRow(iRowHandle);
                                    gridViewDsDoiTuong.RefreshData();
                                    gridViewDsDoiTuong.EndUpdate();
                                    bDangCapNhatLuoi = false;
                                    tranSaction.Commit();

                                    // The linked booking is marked as not processed only after the
                                    // commit, and this call is outside the transaction. It uses
                                    // the ID saved before the deletion.
                                    DanhMucDatLich.UpdateDatLichDaXuLy(guidDatLichID, false);
                                }
                                catch (Exception aexcpt)
                                {
                                    // Rolls back the log entry, the deletion and the flag resets
                                    // together, then rethrows so the outer handler shows and logs
                                    // the error.
                                    tranSaction.Rollback();
                                    throw aexcpt;
                                }
                                finally
                                {
                                    if (bDangCapNhatLuoi)
                                        gridViewDsDoiTuong.EndUpdate();
                                    // The connection is closed on every path, whether the commit
                                    // succeeds or the transaction is rolled back.
                                    conn.Close();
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
        /// Adds one visible column to gridViewDsDoiTuong for each DataTable column except ID and
        /// LastUpdated, using the raw column name as caption and field name. Display indices start
        /// at 0 and follow the table's column order.
        /// </summary>
        private void AutoGeneratedColumnsInGridControl(GridControl gridcontrol, DataTable dt)
        {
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
                    gridViewDsDoiTuong.Columns.Add(gc);
                }
            }
        }

        /// <summary>
        /// Reads up to 100 spreadsheet rows. For each row it finds or creates a patient, then opens
        /// a modal registration editor prefilled with that patient, the reception date, the note
        /// text and, for one store, a fixed service, doctor and room. The rows are processed one
        /// after another.
        /// </summary>
        private void barButtonImportFromExcel_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // These empty Guids are passed to the editor unchanged when the store check below
                // does not match.
                Guid guidClinicDichVuID = Guid.Empty;
                Guid guidBacSi = Guid.Empty;
                Guid guidPhongID = Guid.Empty;
                // For the "NORRIVO" store, imported registrations get a fixed service, doctor and
                // room found by name; if any of them is missing, the import stops before the file
                // is read. Other stores pass empty Guids.
                if (DanhMucStore.CheckStoreName("NORRIVO"))
                {
                    DichVu dv = DanhMucDichVu.Instance.GetByTen("KSKLX HĐ");
                    if (dv == null)
                    {
                        MessageBox.Show(@"Không tìm được dịch vụ có tên 'KSKLX HĐ'.");
                        return;
                    }
                    guidClinicDichVuID = dv.ID;

                    User user = UserList.Instance.GetByUserName("bacsi01");
                    if (user == null)
                    {
                        MessageBox.Show(@"Không tìm được bác sĩ có tên đăng nhập 'bacsi01'.");
                        return;
                    }
                    guidBacSi = user.ID;

                    DoiTuongNghiepVu phong = DanhMucDoiTuongNghiepVu.Instance.GetByTen("Phòng khám 3");
                    if (phong == null)
                    {
                        MessageBox.Show(@"Không tìm được phòng có tên 'Phòng khám 3'.");
                        return;
                    }
                    guidPhongID = phong.ID;
                }




                // A null or empty result stops the import with a message before any patient is
                // created.
                DataTable dtData = GeneralLibs.ImportFromExcel.ImportExcelToDataTable();

                if (dtData == null || dtData.Rows.Count <= 0)
                {
                    MessageBox.Show("Không có dữ liệu nào trong file excel");
                    return;
                }
                else
                {
                    // A file with more than 100 rows is refused as a whole. Example: a file with
                    // 150 rows shows the count 150, and nothing is imported.
                    if (dtData.Rows.Count > 100)
                    {
                        MessageBox.Show(string.Format("Chỉ đọc và tạo được tối đa 100 dòng excel.\nFile đang có {0} dòng.\nXin hãy cắt bớt dữ liệu.", dtData.Rows.Count));
                        return;
                    }
                }

                // The row layout needs indices 0 to 12, so at least 13 columns. With fewer columns
                // nothing is imported and no message is shown.
                if (dtData.Columns.Count >= 13)
                {
                    FrmProgressBar.StartShowProgress();
                    for (int i = 0; i < dtData.Rows.Count; i++)
                    {
                        try
                        {
                            string ma_bo_sung = "";
                            string cmnd = "";
                            string ho = "";
                            string phai = "";
                            string diachi = "";
                            string diachi2 = "";
                            string ghichu = "";
                            string nghenghiep = "";
                            string noiDungPhieu = "";

                            // A reception date that cannot be read falls back to the current time.
                            // DateTime.MinValue marks a birth date as unknown.
                            DateTime ngayTiepNhan = DateTime.Now;
                            DateTime ngaySinh = DateTime.MinValue;
                            int iCol = 0;
                            // Column layout: index 0 is the reception date; 1 and 2 are not read;
                            // 3 is the patient code, 4 the ID number, 5 the name, 6 the birth
                            // date, 7 the gender, 8 the address, 9 the note, 10 the phone number,
                            // 11 the occupation and 12 the registration text. Each cell is read
                            // inside its own try, so one bad cell leaves that value at its
                            // default.
                            DataRow dr = dtData.Rows[i];

                            //Ngày khám
                            try { ngayTiepNhan = CommonLib.ConvertToDateTime(dr[iCol++].ToString().Trim()); }
                            catch (Exception ex) { }

                            //Mã bệnh nhân
                            iCol = 3;  
                            try { ma_bo_sung = dr[iCol++].ToString().Trim(); } //Ma
                            catch (Exception ex) { }
                            try
                            {
                                cmnd = dr[iCol++].ToString().Trim();//SoCMND
                                // When the code cell is blank, the ID number is used as the
                                // patient code.
                                if (ma_bo_sung == "") ma_bo_sung = cmnd;
                            }
                            catch (Exception ex) { }
                            //Họ tên
                            try { ho = dr[iCol++].ToString().Trim(); } //Ho
                            catch (Exception ex) { }
                            //Ngày sinh
                            try {
                                ngaySinh = CommonLib.ConvertToDateTime(dr[iCol++].ToString().Trim());
                            }
                            catch (Exception ex) { }

                            //Giới tính
                            try { phai = dr[iCol++].ToString().Trim(); }//GioiTinh
                            catch (Exception ex) { }

                            //Địa chỉ cụ thể
                            try { diachi = dr[iCol++].ToString().Trim(); }//DiaChiCuThe
                            catch (Exception ex) { }

                            //Ghi chú
                            try { ghichu = dr[iCol++].ToString().Trim(); }//GhiChu
                            catch (Exception ex) { }

                            //Số điện thoại
                            try { diachi2 = dr[iCol++].ToString().Trim(); }//DienThoai
                            catch (Exception ex) { }

                            //Nghề nghiệp
                            try { nghenghiep = dr[iCol++].ToString().Trim(); }//NgheNghiep
                            catch (Exception ex) { }

                            try { noiDungPhieu = dr[iCol++].ToString().Trim(); }
                            catch (Exception ex) { }


                            Guid guidBenhNhanID = Guid.Empty;
                            // The patient is looked up first by code, then by the combined
                            // "code/ID" value, which matches how SoCMND is stored below. Example:
                            // code "A1" with ID "123" is looked up as "A1/123".
                            BenhNhan bn = DanhMucBenhNhan.Instance.GetByMa(ma_bo_sung);
                            if (bn == null)
                                bn = DanhMucBenhNhan.Instance.GetByCCCD(ma_bo_sung + "/" + cmnd);
                            // A new patient object is created for every row but is filled in and
                            // inserted only when both lookups fail.
                            BenhNhan doituongtmp = DanhMucBenhNhan.NewDoiTuong();
                            if (bn == null)
                            {
                                doituongtmp.Ma = ma_bo_sung;
                                doituongtmp.Ten = ho;
                                doituongtmp.GioiTinh = phai;
                                doituongtmp.DiaChi = diachi;
                                doituongtmp.DienThoai = diachi2;
                                // SoCMND becomes "code/ID" when both values are present, otherwise
                                // whichever one is non-empty. If both are empty it is not set.
                                if (ma_bo_sung != "" && cmnd != "") doituongtmp.SoCMND = ma_bo_sung + "/" + cmnd;
                                else if (ma_bo_sung != "") doituongtmp.SoCMND = ma_bo_sung;
                                else if (cmnd != "") doituongtmp.SoCMND = cmnd;
                                doituongtmp.GhiChu = ghichu;
                                doituongtmp.NgheNghiep = nghenghiep;
                                // The birth date and birth year are set only when the date cell
                                // could be read.
                                if (ngaySinh != DateTime.MinValue)
                                {
                                    doituongtmp.NgaySinh = new NullableDate(ngaySinh);
                                    doituongtmp.NamSinh = ngaySinh.Year;
                                }
                                // The patient is inserted straight away and outside any
                                // transaction, so it stays in the database even if the editor for
                                // this row is later cancelled.
                                doituongtmp.InsertToDB();
                                guidBenhNhanID = doituongtmp.ID;
                            }
                            else
                            {
                                guidBenhNhanID = bn.ID;
                            }




                            // The editor choice follows the same SuDungLoaiPhieu rule as
                            // CreateNew. ShowDialog makes the loop wait until the editor is closed
                            // before moving to the next row.
                            Form f = null;
                            if (LocalSettings.SuDungLoaiPhieu == 2)
                                f = new FrmEditPhieuDangKyKham_V2(_LoaiPhieu, guidBenhNhanID, guidClinicDichVuID, guidBacSi, guidPhongID, ngayTiepNhan, noiDungPhieu, true, true);
                            else
                                f = new FrmEditPhieuDangKyKham(_LoaiPhieu, guidBenhNhanID, guidClinicDichVuID, guidBacSi, guidPhongID, ngayTiepNhan, noiDungPhieu, true, true);
                            f.ShowDialog();
                            FrmProgressBar.FinishShowProgress();

                        }
                        catch (SqlException sqlexxx)
                        {
                            // A SqlException is turned into a CustomException with a readable
                            // message. Throwing here leaves the loop, so the remaining rows are
                            // skipped while patients and registrations from earlier rows stay
                            // saved.
                            throw new CustomException(CustomException.GetSqlExceptionMessage(sqlexxx));
                        }
                        catch (Exception axxx)
                        {
                            // A CustomException is passed on unchanged. Any other exception is
                            // rethrown as a plain Exception that keeps only its message.
                            if (axxx is CustomException)
                                throw axxx;
                            else
                                throw new Exception(axxx.Message);
                        }
                    }

                    // This message is shown only when every row was processed without an
                    // exception.
                    MessageBox.Show("Đã hoàn thành đọc dữ liệu excel");
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                // The progress display is closed on every exit path, including early returns and
                // errors.
                FrmProgressBar.FinishShowProgress();
            }
        }
        #endregion

        #region InitializeComponent

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Removing the handler with a new delegate instance works because delegates compare
            // equal when their target and method are the same. Without this, the DanhMucPhieu
            // singleton would go on calling LoadData on this form after it is disposed.
            if (disposing)
                DanhMucPhieu.Instance.Change -= new DanhMucDoiTuong.ChangeHandler(Instance_Change);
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
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1041, 481);
            this.Name = "FrmDanhSachPhieuDangKyKham";
            this.Text = "Danh sách phiếu đăng kí khám";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }
}
