/*
 * A list form shows the rows from DanhMucKetChuyen.GetAll() in a DevExpress grid and opens
 * FrmEditKetChuyen as a modal dialog to create or edit a row. Check and lookup editors make the
 * grid show names for stored IDs: account IDs appear by SoHieu, and KieuKetChuyen codes appear by
 * a fixed text table. Edit and Delete act on the first selected row and read its column 0 as the
 * Guid key. The grid is rebound whenever the shared DanhMucKetChuyen.Instance raises Change.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Lists;
using GeneralLibs;
using CustomControls;
using System.Data.SqlClient;

namespace ListForms
{
    public partial class FrmDanhMucKetChuyen : FrmBaseListForm
    {
        public FrmDanhMucKetChuyen()
        {
            InitializeComponent();
            // Subscribes to the shared list instance so any change to the rules reloads this grid;
            // the handler is removed when the form is disposed.
            DanhMucKetChuyen.Instance.Change += new DanhMucDoiTuong.ChangeHandler(Instance_Change);
            // A fresh ChangeHandler built on the same target and method compares equal to the one
            // added above, so this -= removes that subscription.
            this.Disposed += delegate
            {
                DanhMucKetChuyen.Instance.Change -= new DanhMucDoiTuong.ChangeHandler(Instance_Change);
            };
        }

        /// <summary>
        /// CreateNew, Edit and Delete never call LoadData themselves, so the grid shows their
        /// results only when the list raises Change and this handler rebinds it.
        /// </summary>
        private void Instance_Change()
        {
            this.LoadData();
        }

        /// <summary>
        /// Builds six columns whose FieldName values must match the column names of the table
        /// GetAll returns; VisibleIndex 0 to 5 sets their left-to-right order.
        /// </summary>
        public override void InitGridColumns()
        {
            //Cột checkEdit
            DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEditColumn = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            //Chọn
            DevExpress.XtraGrid.Columns.GridColumn colChon = new DevExpress.XtraGrid.Columns.GridColumn();
            colChon.Caption = "Chọn";
            colChon.FieldName = "Chon";
            colChon.ColumnEdit = repositoryItemCheckEditColumn;
            colChon.Name = "colChon";
            colChon.Visible = true;
            colChon.VisibleIndex = 0;

            //STT
            DevExpress.XtraGrid.Columns.GridColumn colSTT = new DevExpress.XtraGrid.Columns.GridColumn();
            colSTT.Caption = "Số TT";
            colSTT.FieldName = "SoTT";
            colSTT.Name = "colSTT";
            colSTT.Visible = true;
            colSTT.VisibleIndex = 1;

            //Tên kết chuyển
            DevExpress.XtraGrid.Columns.GridColumn colTen = new DevExpress.XtraGrid.Columns.GridColumn();
            colTen.Caption = "Diễn giải";
            colTen.FieldName = "DienGiai";
            colTen.Name = "colTen";
            colTen.Visible = true;
            colTen.VisibleIndex = 2;

            // Tài khoản đi
            DevExpress.XtraEditors.Controls.LookUpColumnInfo columnInfoTKDi = new DevExpress.XtraEditors.Controls.LookUpColumnInfo("SoHieu", "Số hiệu", 20);
            DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemColumnTKDi = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            repositoryItemColumnTKDi.Columns.Add(columnInfoTKDi);
            repositoryItemColumnTKDi.ValueMember = "ID";
            repositoryItemColumnTKDi.DisplayMember = "SoHieu";
            // The stored value is the account ID and the shown text is its SoHieu; only accounts
            // of type TaiKhoanCapThapNhat are offered, so a row whose account lies outside that
            // set has no matching entry.
            repositoryItemColumnTKDi.DataSource = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;

            DevExpress.XtraGrid.Columns.GridColumn colTKDi = new DevExpress.XtraGrid.Columns.GridColumn();
            colTKDi.Caption = "Tài khoản đi";
            colTKDi.FieldName = "TaiKhoanDiID";
            colTKDi.ColumnEdit = repositoryItemColumnTKDi;
            colTKDi.Name = "colTKDi";
            colTKDi.Visible = true;
            colTKDi.VisibleIndex = 3;

            // Tài khoản đến
            DevExpress.XtraEditors.Controls.LookUpColumnInfo columnInfoTKDen = new DevExpress.XtraEditors.Controls.LookUpColumnInfo("SoHieu", "Số hiệu", 20);
            DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemColumnTKDen = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            repositoryItemColumnTKDen.Columns.Add(columnInfoTKDen);
            repositoryItemColumnTKDen.ValueMember = "ID";
            repositoryItemColumnTKDen.DisplayMember = "SoHieu";
            // Calls GetByLoaiTaiKhoan a second time, so this editor gets its own DataView and does
            // not share the one the source-account column uses.
            repositoryItemColumnTKDen.DataSource = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;

            DevExpress.XtraGrid.Columns.GridColumn colTKDen = new DevExpress.XtraGrid.Columns.GridColumn();
            colTKDen.Caption = "Tài khoản đến";
            colTKDen.FieldName = "TaiKhoanDenID";
            colTKDen.ColumnEdit = repositoryItemColumnTKDen;
            colTKDen.Name = "colTKDen";
            colTKDen.Visible = true;
            colTKDen.VisibleIndex = 4;

            // Kiểu kết chuyển
            DevExpress.XtraEditors.Controls.LookUpColumnInfo columnInfoKieuKC = new DevExpress.XtraEditors.Controls.LookUpColumnInfo("DienGiai", "Diễn giải", 20);
            DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemColumnKieuKC = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            repositoryItemColumnKieuKC.Columns.Add(columnInfoKieuKC);
            repositoryItemColumnKieuKC.ValueMember = "ID";
            repositoryItemColumnKieuKC.DisplayMember = "DienGiai";
            // The lookup column is declared on "DienGiai"; the displayed
            // text comes from DisplayMember "DienGiai".
            repositoryItemColumnKieuKC.DataSource = GenKieuKetChuyenDataSource();

            DevExpress.XtraGrid.Columns.GridColumn colKieuKC = new DevExpress.XtraGrid.Columns.GridColumn();
            colKieuKC.Caption = "Kiểu kết chuyển";
            colKieuKC.FieldName = "KieuKetChuyen";
            colKieuKC.ColumnEdit = repositoryItemColumnKieuKC;
            colKieuKC.Name = "colKieuKC";
            colKieuKC.Visible = true;
            colKieuKC.VisibleIndex = 5;

            //Add columns to gridview
            this.gridDSDoiTuong.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemCheckEditColumn, repositoryItemColumnTKDi, repositoryItemColumnTKDen, repositoryItemColumnKieuKC });
            this.gridViewDsDoiTuong.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            colChon,
            colSTT,
            colTen,
            colTKDi,
            colTKDen, colKieuKC});
        }

        /// <summary>
        /// Returns a fixed three-row table that maps the integer codes stored in KieuKetChuyen to
        /// text. For example, a grid row with KieuKetChuyen = 2 shows "Nợ sang có".
        /// </summary>
        public static DataTable GenKieuKetChuyenDataSource()
        {
            DataTable dt = new DataTable("KieuKetChuyen");
            dt.Columns.Add("ID", typeof(int));
            dt.Columns.Add("DienGiai", typeof(string));

            // Each row is added empty and then filled through its position in Rows, so a new entry
            // must use the next index (Rows[3]). Row order 3, 2, 1 is the order the dropdown lists
            // them.
            dt.Rows.Add(dt.NewRow());
            dt.Rows[0]["ID"] = 3;
            dt.Rows[0]["DienGiai"] = "Có sang nợ";

            dt.Rows.Add(dt.NewRow());
            dt.Rows[1]["ID"] = 2;
            dt.Rows[1]["DienGiai"] = "Nợ sang có";

            dt.Rows.Add(dt.NewRow());
            dt.Rows[2]["ID"] = 1;
            dt.Rows[2]["DienGiai"] = "Tự động";
            return dt;
        }


        /// <summary>
        /// Binds a new view of a fresh GetAll result. Any exception is swallowed, so after a
        /// failure the grid keeps its previous data source.
        /// </summary>
        public override void LoadData()
        {
            try
            {

                this.gridDSDoiTuong.DataSource = DanhMucKetChuyen.GetAll().DataView;
            }
            catch
            {
            }
        }

        public override void CreateNew()
        {
            try
            {
                // Passing null instead of an existing item opens the dialog without a record to
                // edit. Errors from the dialog are swallowed.
                FrmEditKetChuyen frmEdit = new FrmEditKetChuyen(null);
                frmEdit.ShowDialog();
            }
            catch
            {
            }
        }

        protected override void Edit()
        {
            try
            {
                // Only the first selected row is used, even when several rows are selected.
                int[] all = this.gridViewDsDoiTuong.GetSelectedRows();
                if (all != null && all.Length > 0)
                {
                    int selectedRow = all[0];
                    object firstRow = this.gridViewDsDoiTuong.GetRow(selectedRow);
                    if (firstRow != null && firstRow is DataRowView)
                    {
                        // Assumes the first field of the row view is the Guid key. If the cast
                        // fails, the empty catch hides the error and no dialog opens.
                        Guid id = (Guid)((DataRowView)firstRow)[0];
                        FrmEditKetChuyen frmEdit = new FrmEditKetChuyen(DanhMucKetChuyen.Instance.GetByID(id));
                        frmEdit.ShowDialog();
                    }
                }
            }
            catch
            {
            }
        }

        protected override void Delete()
        {
            try
            {
                int[] all = this.gridViewDsDoiTuong.GetSelectedRows();
                if (all != null && all.Length > 0)
                {
                    int selectedRow = all[0];
                    object firstRow = this.gridViewDsDoiTuong.GetRow(selectedRow);
                    if (firstRow != null && firstRow is DataRowView)
                    {
                        // Unlike the other actions, Delete lets errors reach the caller: SQL
                        // errors become a CustomException carrying the message from
                        // GetSqlExceptionMessage. An existing CustomException is rethrown, and any
                        // other exception is rethrown as a plain Exception with only its message.
                        Guid id = (Guid)((DataRowView)firstRow)[0];
                        KetChuyen item = DanhMucKetChuyen.Instance.GetByID(id);
                        // When GetByID finds no item, the method ends without asking for
                        // confirmation.
                        if (item != null)
                        {
                            // Answering No returns before DeleteFromDB, so nothing is removed.
                            if (MessageBox.Show("Bạn có thực sự muốn xóa kết chuyển", "Xác nhận", MessageBoxButtons.YesNo) == DialogResult.No) return;
                            item.DeleteFromDB();
                        }
                    }
                }
            }
            catch (SqlException sqlEx)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlEx));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }
    }
}
