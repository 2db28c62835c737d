/*
 * Lists the clinic's order tickets of one ticket type in a grid and lets the user open, create and
 * delete them. The constructor resolves the ticket type from its code and subscribes to the
 * DanhMucPhieu change event, so every change to the ticket list reruns LoadData until Dispose
 * unsubscribes. InitGridColumns defines grid columns whose FieldName values must match the column
 * aliases in LoadData's SQL. CreateNew and Edit open one of two editor forms, chosen by
 * LocalSettings.SuDungLoaiPhieu. Delete checks related tickets, the ticket's day and the user's
 * rights, then writes a usage log entry and removes the ticket in one SQL transaction.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BasicForms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid;
using GeneralLibs;
using Lists;
using System.Data.SqlClient;
using System.Collections.Generic;
using DevExpress.XtraBars;
using System.Xml.Serialization;
using CustomSecurity;
using ListForms;
using ListForms._raldeDor;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraCharts;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
using BarcodeLib;

namespace ClinicManagement
{
    /// <summary>
    /// Grid list form built on FrmBaseListForm, which calls the overridden InitGridColumns,
    /// LoadData, CreateNew, Edit and Delete members.
    /// </summary>
    public class FrmDanhSachPhieuChiDinh : FrmBaseListForm
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// maLoaiPhieu is the ticket type code; _LoaiPhieu may still be null after the setup
        /// dialog, and then LoadData throws inside both of its try blocks while reading
        /// _LoaiPhieu.ID, so the grid gets no data.
        /// </summary>
        public FrmDanhSachPhieuChiDinh(string maLoaiPhieu)
        {
            InitializeComponent();
            // The singleton keeps a reference to this handler, which is why Dispose removes it.
            DanhMucPhieu.Instance.Change += Instance_Change;

            // _LoaiPhieu is fetched again after this dialog closes, so a type code set there is
            // picked up by LoadData, CreateNew and Edit.
            _LoaiPhieu = DanhMucLoaiPhieu.Instance.GetByMa(maLoaiPhieu);
            //Nếu chưa có phân loại phiếu thì nhắc trước rồi vào phân loại phiếu
            if (_LoaiPhieu == null)
            {
                MessageBox.Show($"Mã loại phiếu chỉ định chưa đúng.Phải để mã là {maLoaiPhieu} để phần mềm có thể hoạt động được");
                FrmDanhMucLoaiPhieuClinic dlg = new FrmDanhMucLoaiPhieuClinic();
                dlg.ShowDialog();
                _LoaiPhieu = DanhMucLoaiPhieu.Instance.GetByMa(maLoaiPhieu);
            }
        }

        /// <summary>
        /// Reloads the whole grid whenever the ticket list raises Change, so tickets saved from the
        /// editor forms show up here.
        /// </summary>
        private void Instance_Change()
        {
            LoadData();
        }

        /// <summary>
        /// Builds the fixed column set; visibleIndex rises once per use, so on-screen order follows
        /// the VisibleIndex values and not the order of the array passed to AddRange.
        /// </summary>
        public override void InitGridColumns()
        {
            int visibleIndex = 0;
            GridColumn colMa = new GridColumn
            {
                Caption = "Mã",
                FieldName = "Ma",
                Name = "colMa",
                Visible = true,
                Width = 90,
                VisibleIndex = visibleIndex++,
            };
            // The Count summary in the footer counts the rows currently shown by the grid.
            colMa.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
            // DisplayText filter mode makes the column filter match the formatted text the user
            // sees, not the raw stored value.
            colMa.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            // The doubled braces in the interpolated string become single braces, so the footer
            // format is the plain pattern {0:### ### ### ###}, which puts a space between groups
            // of three digits.
            colMa.SummaryItem.DisplayFormat = $"Tổng số = {{0:### ### ### ###}}";
            // Ngay is the default sort column, newest first; LoadData clears or sets this sort
            // again depending on _OrderBy.
            GridColumn colNgay = new GridColumn
            {
                Caption = "Ngày chỉ định",
                FieldName = "Ngay",
                Name = "colNgay",
                Visible = true,
                Width = 60,
                VisibleIndex = visibleIndex++,
                SortOrder = DevExpress.Data.ColumnSortOrder.Descending
            };
            colNgay.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;

            // BenhNhan and the other FieldName values below are the aliases produced by the SELECT
            // in LoadData; renaming one side without the other leaves the column empty.
            GridColumn colBenhNhan = new GridColumn
            {
                Caption = "Bệnh nhân",
                FieldName = "BenhNhan",
                Name = "colBenhNhan",
                Visible = true,
                VisibleIndex = visibleIndex++,
                Width = 80,
            };
            colBenhNhan.VisibleIndex = visibleIndex++;
            colBenhNhan.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            GridColumn colSDTBenhNhan = new GridColumn
            {
                Caption = "SĐT BN",
                FieldName = "SDTBN",
                Name = "colSDTBenhNhan",
                Visible = true,
                VisibleIndex = visibleIndex++,
                Width = 80,
            };
            colSDTBenhNhan.VisibleIndex = visibleIndex++;
            colSDTBenhNhan.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;


            GridColumn colBacSi = new GridColumn
            {
                Caption = "Bác sĩ",
                FieldName = "BacSi",
                Name = "colBacSi",
                Visible = true,
                VisibleIndex = visibleIndex++,
                Width = 80
            };
            colBacSi.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;

            // This column shows the ThuNgan alias, the full name of the user referenced by
            // A.ThuNganID.
            GridColumn colNguoiTao = new GridColumn
            {
                Caption = "Người tạo phiếu",
                FieldName = "ThuNgan",
                Name = "colBacSi",
                Visible = true,
                VisibleIndex = visibleIndex++,
                Width = 80
            };
            colNguoiTao.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;

            GridColumn colPhongBan = new GridColumn
            {
                Caption = "Phòng chuyên môn",
                FieldName = "PhongBan",
                Name = "colPhongBan",
                Visible = true,
                VisibleIndex = visibleIndex++,
                Width = 80
            };
            colPhongBan.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
           
            GridColumn colTinhTrangBenh = new GridColumn
            {
                Caption = "Tình trạng bệnh khi đi khám",
                FieldName = "TinhTrangBenh",
                Name = "colTinhTrangBenh",
                Visible = true,
                Width = 100,
                VisibleIndex = visibleIndex++,
            };
            colTinhTrangBenh.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            GridColumn colSTT = new GridColumn
            {
                Caption = "STT khám",
                FieldName = "SoThuTuKham",
                Name = "colSTTKham",
                Visible = true,
                Width = 30,
                VisibleIndex = visibleIndex++
            };
            colSTT.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            GridColumn colSoTheBHYT = new GridColumn
            {
                Caption = "Có BHYT",
                FieldName = "SoTheBHYT",
                Name = "colSoTheBHYT",
                Visible = true,
                Width = 30,
                VisibleIndex = visibleIndex++
            };
            colSoTheBHYT.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            GridColumn colTienThanhToan = new GridColumn
            {
                Caption = "Tiền T.toán",
                FieldName = "TienThanhToan",
                Name = "colTienThanhToan",
                Visible = true,
                Width = 50,
                VisibleIndex = visibleIndex++
            };
            colTienThanhToan.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            GridColumn colGhiChu = new GridColumn
            {
                Caption = "Ghi chú",
                FieldName = "GhiChu",
                Name = "colGhiChu",
                Visible = true,
                Width = 60,
                VisibleIndex = visibleIndex++
            };
            colGhiChu.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            GridColumn colDaThuTien = new GridColumn
            {
                Caption = "Đã thu tiền",
                FieldName = "DaThuTien",
                Name = "colDaThuTien",
                Visible = true,
                Width = 30,
                VisibleIndex = visibleIndex++
            };
            colDaThuTien.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            // TaiKham is computed in SQL by the first query in LoadData; when the fallback query
            // runs, this column has no matching field and stays blank.
            GridColumn colTaiKham = new GridColumn
            {
                Caption = "Tái khám",
                FieldName = "TaiKham",
                Name = "colTaiKham",
                Visible = true,
                Width = 30,
                VisibleIndex = visibleIndex++
            };
            colTaiKham.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            GridColumn colThanhToanQuaThe = new GridColumn
            {
                Caption = "TT Qua thẻ",
                FieldName = "ThanhToanQuaThe",
                Name = "colThanhToanQuaThe",
                Visible = true,
                Width = 30,
                VisibleIndex = visibleIndex++
            };
            colThanhToanQuaThe.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            gridViewDsDoiTuong.Columns.AddRange(new GridColumn[] { colMa, colNgay, colBenhNhan, colSDTBenhNhan, colBacSi, colPhongBan, colNguoiTao,
                                                                colTinhTrangBenh, colSoTheBHYT, colTienThanhToan, colGhiChu, colTaiKham, colDaThuTien, colThanhToanQuaThe});
        }

        /// <summary>
        /// Builds a WHERE clause from the optional date range, runs the ticket query for the
        /// current ticket type and binds the resulting table to the grid.
        /// </summary>
        public override void LoadData()
        {
            // With no dates set the condition stays 1=1, so the query returns every ticket of this
            // type.
            string where = "1=1";

            // Assignment, not append: a start date replaces 1=1 with a lower bound on A.Ngay.
            if (!_TuNgay.IsNull) where = $" '{CommonLib.DateTimeRealDayForSQLToString(_TuNgay.Date)}' <= A.Ngay ";
            // Appends the upper bound with AND, which works either after 1=1 or after the
            // start-date condition; both dates are formatted by
            // CommonLib.DateTimeRealDayForSQLToString.
            if (!_DenNgay.IsNull) where += $" AND A.Ngay <= '{CommonLib.DateTimeRealDayForSQLToString(_DenNgay.Date)}'";

            string orderby = "";

            // A caller-supplied order goes into the SQL and the grid's own sorting is cleared so
            // it does not reorder the rows; otherwise the grid sorts by Ngay descending itself.
            if (_OrderBy.Trim() != "")
            {
                orderby = "ORDER BY " + _OrderBy;
                gridViewDsDoiTuong.SortInfo.ClearSorting();
            }
            else
            {
                gridViewDsDoiTuong.Columns["Ngay"].SortOrder = DevExpress.Data.ColumnSortOrder.Descending;
            }

            try
            {
                // LEFT JOINs keep a ticket even when its patient, doctor, department or cashier
                // row is missing, leaving those columns null. TaiKham is 0 when characters 3 to 10
                // of the patient code equal the ticket date in style 112 (yyyymmdd), else 1; for
                // example a patient code whose characters 3 to 10 are the ticket's own yyyymmdd
                // gives TaiKham 0.
                string sql = string.Format(@"SELECT A.ID, A.Ma, A.Ngay, C.Ten BenhNhan, C.DienThoai SDTBN, D.FullName BacSi, F.FullName ThuNgan, E.Ten PhongBan, A.TinhTrangBenh, A.SoThuTuKham, 
	A.SoTheBHYT, A.TienThanhToan, A.GhiChu, A.DaThuTien, A.ThanhToanQuaThe, A.DaXuLy, 
	--DATEDIFF(DD, CONVERT(DATETIME, SUBSTRING(C.Ma, 3,8)), A.Ngay) SaiLechNgay, --Nếu sai lệch = 0 thì là Khám mới, nếu sai lệch != 0 tái khám 
    CASE WHEN SUBSTRING(C.Ma, 3,8) = CONVERT(VARCHAR(8), A.Ngay, 112) THEN CAST(0 AS BIT) ELSE CAST(1 AS BIT) END TaiKham, SUBSTRING(C.Ma, 3,8), CONVERT(VARCHAR(8), A.Ngay, 112) 
FROM Clinic_Phieu A LEFT JOIN Clinic_BenhNhan C ON C.ID = A.BenhNhanID   
	LEFT JOIN [User] D ON D.ID = A.BacSiID  
	LEFT JOIN DoiTuongNghiepVu E ON E.ID = A.PhongBanID  
	LEFT JOIN [User] F ON F.ID = A.ThuNganID  
	LEFT JOIN Clinic_Phieu CA ON CA.ID = A.PhieuChaID  
WHERE A.LoaiPhieuID = '{0}' AND {1} 
{2}", _LoaiPhieu.ID, where, orderby);

                gridDSDoiTuong.DataSource = CommonLib.GetDataBySql(sql);
                // Applies the shared number and date formatting after binding, because it works on
                // the columns of the bound data.
                FrmBase.FormatNumberAndDatatimeInGridView_Clinic(gridViewDsDoiTuong);
            }
            catch (Exception)
            {
                // If the first query throws for any reason, the same query runs again without
                // TaiKham and the two unnamed trailing expressions, so the list still loads.
                try
                {
                    string SQL = string.Format(@"SELECT A.ID, A.Ma, A.Ngay, C.Ten BenhNhan, C.DienThoai SDTBN, D.FullName BacSi, F.FullName ThuNgan, E.Ten PhongBan, A.TinhTrangBenh, A.SoThuTuKham, 
	A.SoTheBHYT, A.TienThanhToan, A.GhiChu, A.DaThuTien, A.ThanhToanQuaThe, A.DaXuLy 
FROM Clinic_Phieu A LEFT JOIN Clinic_BenhNhan C ON C.ID = A.BenhNhanID   
	LEFT JOIN [User] D ON D.ID = A.BacSiID  
	LEFT JOIN DoiTuongNghiepVu E ON E.ID = A.PhongBanID  
	LEFT JOIN [User] F ON F.ID = A.ThuNganID  
	LEFT JOIN Clinic_Phieu CA ON CA.ID = A.PhieuChaID  
WHERE A.LoaiPhieuID = '{0}' AND {1} 
{2}", _LoaiPhieu.ID, where, orderby);

                    // An error here is ignored, so the grid keeps whatever data source it had
                    // before.
                    gridDSDoiTuong.DataSource = CommonLib.GetDataBySql(SQL);
                    FrmBase.FormatNumberAndDatatimeInGridView_Clinic(gridViewDsDoiTuong);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Opens an editor with a null ticket, meaning a new ticket of the current type;
        /// SuDungLoaiPhieu equal to 2 selects FrmEditPhieuChiDinh_V2, any other value selects
        /// FrmEditPhieuChiDinh.
        /// </summary>
        public override void CreateNew()
        {
            try
            {
                Form dlg = null;
                if (LocalSettings.SuDungLoaiPhieu == 2)
                {
                    dlg = new FrmEditPhieuChiDinh_V2(null, _LoaiPhieu);
                }
                else
                {
                    dlg = new FrmEditPhieuChiDinh(null, _LoaiPhieu);
                }
                // Show is non-modal, so the list stays usable while the editor is open.
                dlg.Show();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        /// <summary>
        /// Opens the first selected row in the same editor that CreateNew would choose, loading the
        /// ticket again from DanhMucPhieu by its ID.
        /// </summary>
        protected override void Edit()
        {
            try
            {
                int[] selectedHandles = gridViewDsDoiTuong.GetSelectedRows();
                if (selectedHandles != null && selectedHandles.Length > 0)
                {
                    int selectedHandle = selectedHandles[0];
                    object obj = gridViewDsDoiTuong.GetRow(selectedHandle);
                    // Rows of the bound DataTable come back as DataRowView; any other row object,
                    // such as a group row, is skipped without a message.
                    if (obj != null && obj is DataRowView)
                    {
                        // The ID column holds a Guid; the direct cast requires that type.
                        Guid ID = (Guid)((DataRowView)obj)["ID"];
                        
                        Form dlg = null;
                        if (LocalSettings.SuDungLoaiPhieu == 2)
                        {
                            dlg = new FrmEditPhieuChiDinh_V2(DanhMucPhieu.GetByID(ID), _LoaiPhieu);
                        }
                        else
                        {
                            dlg = new FrmEditPhieuChiDinh(DanhMucPhieu.GetByID(ID), _LoaiPhieu);
                        }
                        CommonLib.ShowToFront(dlg);
                    }
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Deletes only the first selected ticket, after checks that can each stop it with a
        /// message and no change to the database.
        /// </summary>
        protected override void Delete()
        {
            try
            {
                int[] selectedHandles = gridViewDsDoiTuong.GetSelectedRows();
                if (selectedHandles != null && selectedHandles.Length > 0)
                {
                    int selectedHandle = selectedHandles[0];
                    object obj = gridViewDsDoiTuong.GetRow(selectedHandle);
                    if (obj != null && obj is DataRowView)
                    {
                        Guid ID = (Guid)((DataRowView)obj)["ID"];
                        // A ticket that can no longer be found by ID is skipped without a message.
                        Phieu p = DanhMucPhieu.GetByID(ID);
                        if (p != null)
                        {
                            // A non-blank result lists the tickets that processed this one;
                            // deletion is refused until those are removed.
                            string lsPhieuLienQuan = DanhMucPhieu.GetListPhieuLienQuan(ID).Trim();
                            if (lsPhieuLienQuan != "")
                            {
                                MessageBox.Show("Phiếu này đã được xử lý bởi các phiếu: " + lsPhieuLienQuan + " Phải xóa các phiếu liên quan.");
                                return;
                            }

                            // Không cho xóa phiếu cũ vì nếu xóa phiếu cũ có thể thẻ vẫn  được sử dụng cho bệnh nhân dẫn đến sai ID
                            // Nếu bật chức năng này có thêm quyền admin được xóa phiếu cũ
                            DateTime now = CommonLib.GetSystemDateTime();
                            // Compares only year, month and day with CommonLib.GetSystemDateTime,
                            // so time of day is ignored; the SupAdmin user name or an Admin entry
                            // in the role list, as key or value, bypasses the same-day rule.
                            if ((p.Ngay.Year != now.Year || p.Ngay.Month != now.Month || p.Ngay.Day != now.Day) &&
                                User.CurUser.UserName != "SupAdmin" && !User.CurUser.RoleList.ContainsKey("Admin") && !User.CurUser.RoleList.ContainsValue("Admin"))
                            {
                                MessageBox.Show("Bạn không được xóa các phiếu của ngày trước đây, chỉ có thể xóa phiếu của ngày hôm nay");
                                return;
                            }

                            // Any answer other than No continues to the deletion note.
                            if (MessageBox.Show("Bạn có thực sự muốn xóa phiếu chỉ định", "Xác nhận", MessageBoxButtons.YesNo) == DialogResult.No)
                            {
                                return;
                            }

                            // The deletion note is required: cancelling this dialog stops the
                            // delete.
                            FrmGhiChuXoa dlg = new FrmGhiChuXoa();

                            if (dlg.ShowDialog() == DialogResult.OK)
                            {
                                // The log entry and the delete share one command and one
                                // transaction, so either both are committed or both are rolled
                                // back.
                                using (SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString))
                                {
                                    cnn.Open();
                                    SqlCommand cmd = cnn.CreateCommand();
                                    SqlTransaction sqlTran = cnn.BeginTransaction();
                                    cmd.Transaction = sqlTran;

                                    try
                                    {
                                        string name = "";
                                        string ten = "";
                                        string ghiChuXoa = "";
                                        // Each lookup is guarded on its own, so a missing patient,
                                        // service or note leaves an empty string in the log text
                                        // instead of stopping the delete.
                                        try
                                        {
                                            name = Lists.DanhMucBenhNhan.GetByID(p.BenhNhanID).Ten;
                                        }
                                        catch (Exception)
                                        {

                                        }
                                        try
                                        {
                                            ten = Lists.DanhMucDichVu.Instance.GetByID(p.DichVuID).Ten;
                                        }
                                        catch (Exception)
                                        {
                                        }
                                        try
                                        {
                                            ghiChuXoa = dlg.GhiChuXoa;
                                        }
                                        catch (Exception)
                                        {
                                        }
                                        // Grid updates are suspended until EndUpdate in the
                                        // finally block, which runs whether the delete succeeds or
                                        // fails.
                                        gridViewDsDoiTuong.BeginUpdate();
                                        // Log text holds the ticket code, patient name, date,
                                        // amount with digits grouped by threes, service name and
                                        // the deletion note.
                                        NhatKySuDung.Insert2DB(cmd, "Xóa", string.Format("phiếu chỉ định số: {0}, B.nhân: {1}, Ngày: {2}, S.tiền: {3}, D.vụ: {4},Ghi chú: {5}", p.Ma, name, p.Ngay, p.TienThanhToan.ToString("### ### ### ###"), ten, ghiChuXoa)); ;
                                        p.DeleteFromDB(cmd);
                                        // The row leaves the grid before Commit; selectedHandle is
                                        // still the row read at the start of Delete.
                                        gridViewDsDoiTuong.DeleteRow(selectedHandle);
                                        gridViewDsDoiTuong.RefreshData();
                                        sqlTran.Commit();
                                    }
                                    catch (Exception ex)
                                    {
                                        // Rolls back both the log entry and the delete, then
                                        // rethrows so the outer catch shows and logs the error.
                                        sqlTran.Rollback();
                                        throw ex;
                                    }
                                    finally
                                    {
                                        gridViewDsDoiTuong.EndUpdate();
                                        cnn.Close();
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
        /// Adds one grid column to gridViewDsDoiTuong for each DataTable column except ID and
        /// LastUpdated, captioned with the column name and shown in table order.
        /// </summary>
        private void AutoGeneratedColumnsInGridControl(GridControl gridcontrol, DataTable dt)
        {
            int visibleIndex = 0;
            foreach (DataColumn colDataTable in dt.Columns)
            {
                if (colDataTable.ColumnName != "ID" && colDataTable.ColumnName != "LastUpdated")
                {
                    GridColumn col = new GridColumn()
                    {
                        Caption = colDataTable.ColumnName,
                        FieldName = colDataTable.ColumnName,
                        Name = "col" + colDataTable.ColumnName,
                        Visible = true,
                        VisibleIndex = visibleIndex++
                    };
                    gridViewDsDoiTuong.Columns.Add(col);
                }
            }
        }

        /// <summary>
        /// Unsubscribing only when disposing stops the singleton from holding this closed form and
        /// calling LoadData on it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                DanhMucPhieu.Instance.Change -= Instance_Change;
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
            // FrmDanhSachPhieuChiDinh
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(592, 416);
            this.Name = "FrmDanhSachPhieuChiDinh";
            this.Text = "Danh sách phiếu chỉ định";
            this.WindowState = FormWindowState.Maximized;
            this.ResumeLayout(false);
        }

        #endregion
    }
}
