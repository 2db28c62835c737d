/*
 * Lists customers who have already received a gift, taken from DanhMucTheoDoiDiem.GetDSDaTangQua
 * into a read-only grid, and also works as a picker. Double-clicking stores the chosen row in
 * _RowSelected and closes a modal showing with OK. On Load the form builds the columns, loads the
 * data, formats the filter row and attaches the double-click handler, in that order. The preview
 * button is shown only to the SupAdmin user name, the Admin role, or user names containing QUANLY.
 * Helper methods open edit and history dialogs for the first selected row.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using DevExpress.XtraGrid.Columns;
using BasicForms;
using GeneralLibs;
using Lists;
using System.Data.Common;

namespace ListForms
{
    public partial class FrmDanhSachTangQua : BasicForms.FrmBase
    {
        public DevExpress.XtraGrid.GridControl gridDSDoiTuong;

        protected DevExpress.XtraGrid.Views.Grid.GridView gridViewDsDoiTuong;

        protected DevExpress.XtraEditors.SimpleButton btnClose;
		protected DevExpress.XtraEditors.SimpleButton btnPreview;
        private bool _ShowDiem = false;
        /// <summary>
        /// Passed to FrmEditKhachHangTichDiem on each edit; this form itself never adds tables to
        /// the list.
        /// </summary>
        List<DataTable> _DtDiem = new List<DataTable>();
       
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Set only by the double-click handler. It stays null if the form is closed any other way,
        /// so callers should check it after ShowDialog.
        /// </summary>
        public DataRowView _RowSelected = null;
       
       

        public FrmDanhSachTangQua()
        {
            InitializeComponent();
            
        }
       

        private void Instance_Change()
        {
            LoadData();
        }

        /// <summary>
        /// Returns the grid's source only while it is a DataTable, which is what LoadData assigns;
        /// otherwise, including before any load, it returns null.
        /// </summary>
        public DataTable _GridDataSouce
        {
            get
            {
                if (gridDSDoiTuong.DataSource is DataTable) return gridDSDoiTuong.DataSource as DataTable;
                else return null;
            }
        }


        private void FrmDanhSachTangQua_Load(object sender, EventArgs e)
        {
            try
            {
                // SupAdmin must match exactly, but QUANLY is matched case-insensitively because
                // the name is upper-cased first; for example "quanly01" passes.
                this.btnPreview.Visible = CustomSecurity.User.CurUser.UserName == "SupAdmin" || CustomSecurity.User.CurUser.RoleList.ContainsKey("Admin") || CustomSecurity.User.CurUser.UserName.ToUpper().Contains("QUANLY");

                // If any of these steps throws, the error is shown and logged and the remaining
                // steps are skipped.
                InitGridColumns();

                LoadData();

                FormatFilterInGridView(gridViewDsDoiTuong);

                // The handler is attached here rather than in the designer, so double-click
                // picking works only after Load has run.
                gridDSDoiTuong.DoubleClick += new EventHandler(gridDSDoiTuong_DoubleClick);
                
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        public void InitGridColumns()
        {

            #region Thiết lập cột dữ liệu

            // One GridColumn variable is reused, and each new instance is added to the view before
            // the variable is reassigned. HoTen starts sorted ascending.
            GridColumn col;
            col = new GridColumn();
            col.Caption = "Họ tên + SĐT";
            col.FieldName = "HoTen";
            col.Name = "colHoTen";
            col.Visible = true;
            col.Width = 200;
            col.VisibleIndex = 1;
            col.SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
            this.gridViewDsDoiTuong.Columns.Add(col);

            
            col = new GridColumn();
            col.Caption = "Ngày sinh";
            col.FieldName = "NgaySinh";
            col.Name = "colNgaySinh";
            col.Visible = true;
            col.Width = 100;
            col.VisibleIndex = 2;
            this.gridViewDsDoiTuong.Columns.Add(col);

            col = new GridColumn();
            col.Caption = "Địa chỉ";
            col.FieldName = "DienThoai";
            col.Name = "colDiaChi";
            col.Visible = true;
            col.Width = 200;
            col.VisibleIndex = 3;
            this.gridViewDsDoiTuong.Columns.Add(col);
            
            col = new GridColumn();
            col.Caption = "Nhóm";
            col.FieldName = "Nhom";
            col.Name = "colNhom";
            col.Visible = true;
            col.Width = 100;
            col.VisibleIndex = 4;
            this.gridViewDsDoiTuong.Columns.Add(col);

            col = new GridColumn();
            col.Caption = "Số HĐ";
            col.FieldName = "So";
            col.Name = "colSoChungTu";
            col.Visible = true;
            col.Width = 100;
            col.VisibleIndex = 4;
            this.gridViewDsDoiTuong.Columns.Add(col);

            col = new GridColumn();
            col.Caption = "Ngày";
            col.FieldName = "Ngay";
            col.Name = "colNgay";
            col.Visible = true;
            col.Width = 100;
            col.VisibleIndex = 4;
            this.gridViewDsDoiTuong.Columns.Add(col);

            #endregion
        }


        /// <summary>
        /// Only the first selected row counts, and it is read from the selection rather than from
        /// the click position. A double-click anywhere on the grid control therefore picks the
        /// selected row. Setting DialogResult closes the form when it was opened with ShowDialog.
        /// </summary>
        void gridDSDoiTuong_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int[] ids = this.gridViewDsDoiTuong.GetSelectedRows();
                if (ids != null && ids.Length > 0)
                {
                    int index = ids[0];
                    object r = this.gridViewDsDoiTuong.GetRow(index);
                    if (r != null && r is DataRowView)
                    {
                        _RowSelected = r as DataRowView;
                        DialogResult = DialogResult.OK;
                    }

                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Calls GetDSDaTangQua with an empty string and 30 as given, and binds the returned table.
        /// Any exception is ignored, so the previous source stays in place.
        /// </summary>
        public  void LoadData()
        {
            try
            {

                System.Data.DataTable dataTable = DanhMucTheoDoiDiem.GetDSDaTangQua("", 30);
         
                gridDSDoiTuong.DataSource = dataTable;

                
            }
            catch (Exception)
            {
            }
           
        }

        /// <summary>
        /// Opens FrmEditKhachHangTichDiem for the first selected row, passing false, the row view
        /// itself and _DtDiem, and reloads only when the dialog returns OK. Exceptions are
        /// swallowed here, so the catch in btnEdit_Click never sees them.
        /// </summary>
        protected void Edit()
        {
            try
            {
                int[] ids = this.gridViewDsDoiTuong.GetSelectedRows();
                if (ids != null && ids.Length > 0)
                {
                    int index = ids[0];
                    object r = this.gridViewDsDoiTuong.GetRow(index);
		            if (r != null && r is DataRowView)
                    {                       
                        FrmEditKhachHangTichDiem f = new FrmEditKhachHangTichDiem(false, r as DataRowView, _DtDiem);                  
						if (f.ShowDialog() == DialogResult.OK)
                        {
                            LoadData();                           
                        }
                    }
                   
                }
            }
            catch
            {
            }
        }
        
        
        protected void Delete()
        {
            try
            {
                int[] ids = this.gridViewDsDoiTuong.GetSelectedRows();
                if (ids != null && ids.Length > 0)
                {
                    int index = ids[0];
                    object r = this.gridViewDsDoiTuong.GetRow(index);                 			         
                    if (r != null && r is DataRowView)
                    {                     
                    }                    
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
                
        private void btnEdit_Click(object sender, EventArgs e)
        {

            try
            {
                Edit();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
                
        
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
		
		/// <summary>
		/// The print preview opens for anyone who can see the button. Only the SupAdmin user name
		/// also exports the grid to a fixed Excel path.
		/// </summary>
		private void btnPreview_Click(object sender, EventArgs e)
        {
            gridViewDsDoiTuong.ShowPrintPreview();
            if (CustomSecurity.User.CurUser.UserName == "SupAdmin")
                gridViewDsDoiTuong.ExportToXls("C:\\export.xls");
        }

        /// <summary>
        /// Exceptions rethrown by XemLichSuMuaHang are shown and logged here.
        /// </summary>
        private void btnXemLichSuMuaHang_Click(object sender, EventArgs e)
        {
            try
            {
                XemLichSuMuaHang();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }

        }

        /// <summary>
        /// Reads ID, HoTen, DienThoai, NgaySinh and Nhom from the first selected row through
        /// CommonLib conversions and opens FrmShowLichSuTichDiem_TheThanhVien with them. Any
        /// exception is rethrown to the caller.
        /// </summary>
        private void XemLichSuDiem()
        {
            try
            {
                int[] ids = this.gridViewDsDoiTuong.GetSelectedRows();
                if (ids != null && ids.Length > 0)
                {
                    int index = ids[0];
                    object r = this.gridViewDsDoiTuong.GetRow(index);
                    if (r != null && r is DataRowView)
                    {
                        DataRowView row = r as DataRowView;

                        string ID = CommonLib.ConvertToString(row["ID"]);
                        string HoTen = CommonLib.ConvertToString(row["HoTen"]);
                        string DienThoai = CommonLib.ConvertToString(row["DienThoai"]);
                        DateTime NgaySinh = CommonLib.ConvertToDateTime(row["NgaySinh"]);
                        string Nhom = CommonLib.ConvertToString(row["Nhom"]);

                        FrmShowLichSuTichDiem_TheThanhVien f = new FrmShowLichSuTichDiem_TheThanhVien(ID, HoTen, DienThoai, NgaySinh, Nhom);
                        f.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Reads the row the same way as XemLichSuDiem but without ID, and opens
        /// FrmShowLichSuBanHangLe_TheThanhVien with the name, phone, birth date and group.
        /// </summary>
        private void XemLichSuMuaHang()
        {
            try
            {
                int[] ids = this.gridViewDsDoiTuong.GetSelectedRows();
                if (ids != null && ids.Length > 0)
                {
                    int index = ids[0];
                    object r = this.gridViewDsDoiTuong.GetRow(index);
                    if (r != null && r is DataRowView)
                    {
                        DataRowView row = r as DataRowView;

                        string HoTen = CommonLib.ConvertToString(row["HoTen"]);
                        string DienThoai = CommonLib.ConvertToString(row["DienThoai"]);
                        DateTime NgaySinh = CommonLib.ConvertToDateTime(row["NgaySinh"]);
                        string Nhom = CommonLib.ConvertToString(row["Nhom"]);
                        FrmShowLichSuBanHangLe_TheThanhVien f = new FrmShowLichSuBanHangLe_TheThanhVien(HoTen, DienThoai, NgaySinh, Nhom);
                        f.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
    }
}
