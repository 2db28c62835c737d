/*
 * Shows consultation log entries from the shared DanhMucNhatKyTuVan list in a grid, opens an edit
 * dialog for new or selected entries, and deletes entries after confirmation while recording the
 * deletion in the usage log. The constructor hooks the list's Change event, so LoadData rebinds
 * the grid whenever the list raises it. InitGridColumns builds the columns, with the registration
 * channel shown through a lookup over a second shared list. Edit and Delete act only on the first
 * selected grid row and read the entry's Guid from that row's first column.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using Lists;
using GeneralLibs;

namespace ListForms._raldeDor
{
    public partial class FrmDanhMucNhatKyTuVan : FrmBaseListForm
    {
        public FrmDanhMucNhatKyTuVan()
        {
            InitializeComponent();

            // The form subscribes to the shared list's Change event so the grid reloads whenever
            // that list reports a change; it unsubscribes when the form is disposed.
            DanhMucNhatKyTuVan.Instance.Change += new DanhMucDoiTuong.ChangeHandler(Instance_Change);
            // A new delegate instance can still be removed here, because delegates compare equal
            // when they share the same target and method.
            this.Disposed += (s, e) => DanhMucNhatKyTuVan.Instance.Change -= new DanhMucDoiTuong.ChangeHandler(Instance_Change);
        }

        #region "Các hàm sự kiện"

        /// <summary>
        /// Rebinding to the shared DataView is enough to refresh the grid; no separate query is
        /// made here.
        /// </summary>
        private void Instance_Change() { LoadData(); }

        /// <summary>
        /// VisibleIndex comes from i++, so the columns appear in the order they are declared
        /// (colNgay at 0 through colGhiChu at 10). Inserting a column in the middle shifts every
        /// later one by one.
        /// </summary>
        public override void InitGridColumns()
        {
            int i = 0;

            GridColumn colNgay = new GridColumn();
            colNgay.Caption = "Ngày ghi nhận";
            colNgay.FieldName = "Ngay";
            colNgay.Name = "colNgay";
            // Rows start sorted on the Ngay field in descending order.
            colNgay.SortOrder = ColumnSortOrder.Descending;
            colNgay.Visible = true;
            colNgay.Width = 100;
            colNgay.VisibleIndex = i++;

            GridColumn colHoTen = new GridColumn();
            colHoTen.Caption = "Họ tên";
            colHoTen.FieldName = "HoTen";
            colHoTen.Name = "colHoTen";
            colHoTen.Width = 100;
            colHoTen.Visible = true;
            colHoTen.VisibleIndex = i++;
            // The summary counts the rows under the HoTen column rather than summing any value.
            colHoTen.SummaryItem.SummaryType = SummaryItemType.Count;
            colHoTen.SummaryItem.DisplayFormat = "Tổng số = {0:### ### ### ###}";

            GridColumn colSoDienThoai = new GridColumn();
            colSoDienThoai.Caption = "Số điện thoại";
            colSoDienThoai.FieldName = "SoDienThoai";
            colSoDienThoai.Name = "colSoDienThoai";
            colSoDienThoai.Width = 100;
            colSoDienThoai.Visible = true;
            colSoDienThoai.VisibleIndex = i++;

            // The lookup editor stores the channel's ID in the row and displays the matching Ten
            // from the shared channel list. It is bound to that list's DataView once, at the
            // moment the columns are built.
            RepositoryItemLookUpEdit repositoryItemLookUpEdit_KenhDangKyKham;
            DevExpress.XtraEditors.Controls.LookUpColumnInfo lookUpColumnInfoKenhDangKyKham = new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Ten", "Tên", 20);
            repositoryItemLookUpEdit_KenhDangKyKham = new RepositoryItemLookUpEdit();
            repositoryItemLookUpEdit_KenhDangKyKham.Columns.Add(lookUpColumnInfoKenhDangKyKham);
            repositoryItemLookUpEdit_KenhDangKyKham.ValueMember = "ID";
            repositoryItemLookUpEdit_KenhDangKyKham.DisplayMember = "Ten";
            repositoryItemLookUpEdit_KenhDangKyKham.DataSource = DanhMucKenhDangKyKham.Instance.DataView;

            GridColumn colKenhDangKyKham = new GridColumn();
            colKenhDangKyKham.Caption = "Kênh đăng ký khám";
            // The field is KenhDangKyKham1, and its values are matched against the lookup's
            // ValueMember "ID".
            colKenhDangKyKham.FieldName = "KenhDangKyKham1";
            colKenhDangKyKham.Name = "colKenhDangKyKham";
            colKenhDangKyKham.ColumnEdit = repositoryItemLookUpEdit_KenhDangKyKham;
            colKenhDangKyKham.Visible = true;
            colKenhDangKyKham.Width = 150;
            colKenhDangKyKham.VisibleIndex = i++;

            GridColumn colKhachDinhHuongKham = new GridColumn();
            colKhachDinhHuongKham.Caption = "Khách định hướng khám";
            colKhachDinhHuongKham.FieldName = "KhachDinhHuongKham";
            colKhachDinhHuongKham.Name = "colKhachDinhHuongKham";
            colKhachDinhHuongKham.Visible = true;
            colKhachDinhHuongKham.Width = 150;
            colKhachDinhHuongKham.VisibleIndex = i++;

            GridColumn colCuocGoiDen = new GridColumn();
            colCuocGoiDen.Caption = "Cuộc gọi đến";
            colCuocGoiDen.FieldName = "CuocGoiDen";
            colCuocGoiDen.Name = "colCuocGoiDen";
            colCuocGoiDen.Visible = true;
            colCuocGoiDen.Width = 100;
            colCuocGoiDen.VisibleIndex = i++;

            GridColumn colDangKyGioKham = new GridColumn();
            colDangKyGioKham.Caption = "Đăng ký giờ khám";
            colDangKyGioKham.FieldName = "DangKyGioKham";
            colDangKyGioKham.Name = "colDangKyGioKham";
            colDangKyGioKham.Visible = true;
            colDangKyGioKham.Width = 100;
            colDangKyGioKham.VisibleIndex = i++;

            GridColumn colDangKyNgayDen = new GridColumn();
            colDangKyNgayDen.Caption = "Đăng ký ngày đến";
            colDangKyNgayDen.FieldName = "DangKyNgayDen";
            colDangKyNgayDen.Name = "colDangKyNgayDen";
            colDangKyNgayDen.Visible = true;
            colDangKyNgayDen.Width = 100;
            colDangKyNgayDen.VisibleIndex = i++;

            GridColumn colMucDichKham = new GridColumn();
            colMucDichKham.Caption = "Mục đích khám";
            colMucDichKham.FieldName = "MucDichKham";
            colMucDichKham.Name = "colMucDichKham";
            colMucDichKham.Visible = true;
            colMucDichKham.Width = 150;
            colMucDichKham.VisibleIndex = i++;

            GridColumn colNgayDen = new GridColumn();
            colNgayDen.Caption = "Ngày đến";
            colNgayDen.FieldName = "NgayDen";
            colNgayDen.Name = "colNgayDen";
            colNgayDen.Visible = true;
            colNgayDen.Width = 100;
            colNgayDen.VisibleIndex = i++;

            GridColumn colGhiChu = new GridColumn();
            colGhiChu.Caption = "Ghi chú";
            colGhiChu.FieldName = "GhiChu";
            colGhiChu.Name = "colGhiChu";
            colGhiChu.Visible = true;
            colGhiChu.Width = 100;
            colGhiChu.VisibleIndex = i++;

            
           // Columns are attached only here. Any column built above but left out of this array
           // never appears in the grid.
           gridViewDsDoiTuong.Columns.AddRange(new GridColumn[] { colNgay,  colHoTen, colSoDienThoai, colKenhDangKyKham, colKhachDinhHuongKham, colCuocGoiDen, colDangKyGioKham ,colDangKyNgayDen ,colMucDichKham,colNgayDen,colGhiChu});
        }
        #endregion

        #region "Các hàm thực hiện chức năng"

        /// <summary>
        /// Any exception is swallowed, which leaves whatever data source the grid already had.
        /// </summary>
        public override void LoadData()
        {
            try
            {
                gridDSDoiTuong.DataSource = DanhMucNhatKyTuVan.Instance.DataView;
            }
            catch
            {
            }
        }

        public override void CreateNew()
        {
            try
            {
                // Null is passed in place of an existing entry.
                FrmEditNhatKyTuVan f = new FrmEditNhatKyTuVan(null);
                if (f.ShowDialog() == DialogResult.OK)
                {
                    // The list is reloaded from the database only when the dialog returns OK.
                    // Cancelling leaves the shared list untouched.
                    DanhMucNhatKyTuVan.Instance.LoadFromDB();
                }
            }
            catch
            {

            }
        }

        protected override void Edit()
        {
            try
            {
                // When several rows are selected, only the first one returned is edited.
                int[] selectedIndex = gridViewDsDoiTuong.GetSelectedRows();
                if (selectedIndex != null && selectedIndex.Length > 0)
                {
                    int index = selectedIndex[0];
                    object obj = gridViewDsDoiTuong.GetRow(index);
                    if (obj != null && obj is DataRowView)
                    {
                        // The entry's Guid is read from column 0 of the underlying row. If that
                        // value is not a Guid, the cast throws and the empty catch below swallows
                        // it silently.
                        Guid ID = (Guid)((DataRowView)obj)[0];
                        FrmEditNhatKyTuVan f = new FrmEditNhatKyTuVan(DanhMucNhatKyTuVan.Instance.GetByID(ID));
                        f.ShowDialog();
                    }
                }
            }
            catch (Exception)
            { }
        }

        protected override void Delete()
        {
            try
            {
                // As in Edit, only the first selected row is used, and its Guid comes from column
                // 0.
                int[] selectedIndex = gridViewDsDoiTuong.GetSelectedRows();
                if (selectedIndex != null && selectedIndex.Length > 0)
                {
                    int index = selectedIndex[0];
                    object obj = gridViewDsDoiTuong.GetRow(index);
                    if (obj != null && obj is DataRowView)
                    {
                        Guid ID = (Guid)((DataRowView)obj)[0];
                        NhatKyTuVan NhatKyTuVan = DanhMucNhatKyTuVan.Instance.GetByID(ID);
                        // When GetByID finds no entry, nothing is asked and nothing is deleted.
                        if (NhatKyTuVan != null)
                        {
                            if (MessageBox.Show("Bạn có thực sự muốn xóa nhật ký tư vấn", "Xác nhận", MessageBoxButtons.YesNo) == DialogResult.No)
                                return;

                            // cập nhật nhật ký sử dụng
                            string message = string.Format("Nhật ký của: {0} - {1}", NhatKyTuVan.HoTen, NhatKyTuVan.SoDienThoai);

                            NhatKyTuVan.DeleteFromDB();

                            // The usage log is written only after DeleteFromDB returns without
                            // throwing. A failed delete leaves no "Xóa" record behind.
                            NhatKySuDung.Insert2DB("Xóa", message);
                        }
                    }
                }
            }
            catch (SqlException e)
            {
                // SQL errors are turned into a CustomException that carries the message produced
                // by GetSqlExceptionMessage.
                throw new CustomException(CustomException.GetSqlExceptionMessage(e));
            }
            catch (Exception e)
            {
                // A CustomException, including the one thrown by the catch above, passes through
                // unchanged. Any other exception is rethrown as a plain Exception that keeps only
                // the original message.
                if (e is CustomException) throw e;
                throw new Exception(e.Message);
            }
        }

        #endregion
    }
}
