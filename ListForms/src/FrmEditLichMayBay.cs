/*
 * Lets the user edit the flight schedule rows of one event (SuKien) in a banded grid, and on save
 * writes them and keeps the linked SuKienLichXe records in step. The constructor takes the event
 * and asks it to load its schedule list; the Load handler binds the grid to that list's DataTable,
 * wires the cell events and applies edit and delete rights. Any cell edit sets a dirty flag, which
 * a completed save clears and form closing checks before offering to save. Saving runs in one SQL
 * transaction: added or changed schedule rows are written first, then every remaining row's four
 * vehicle slots are inserted, updated or deleted against the SuKienLichXe rows read at the start
 * of the save.
 */
#region using

using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BasicForms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Lists;

#endregion

namespace ListForms
{
    public partial class FrmEditLichMayBay : FrmSupportPrintableComponents
    {
        /// <summary>
        /// Holds the designer components; the designer's Dispose releases it when it is non-null.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// The event being edited, set once in the constructor. Load, delete, save and print read
        /// its ID, code, name, closed state and schedule list from it.
        /// </summary>
        SuKien _SuKien = null;
        /// <summary>
        /// Dirty flag. It is set on every cell edit by gridView_CellValueChanging, cleared only
        /// near the end of a save that gets past AcceptChanges, and checked by FormClosing to
        /// decide whether to ask about saving.
        /// </summary>
        private bool _KeyPressed = false;
        /// <summary>
        /// Field name used by the custom row-height, drawing and best-fit handlers. Each of them
        /// acts only on cells whose column FieldName equals this value.
        /// </summary>
        private string column = "SoHieu";
        /// <summary>
        /// Wrapped text size stored by gridView_CalcRowHeight for the last row it measured, and
        /// read by gridView_CustomDrawCell.
        /// </summary>
        private Size sizeText;

        /// <summary>
        /// The event must be non-null: LoadKhoanMucLichMayBay is called on it at once, and the Load
        /// handler later binds the grid to its _DanhSachSuKienLichMayBay.DataTable.
        /// </summary>
        public FrmEditLichMayBay(SuKien suKien)
        {
            InitializeComponent();

            _SuKien = suKien;
            _SuKien.LoadKhoanMucLichMayBay();
        }

        /// <summary>
        /// Returns the table behind the grid for saving. A DataTable is returned as it is, so row
        /// states and AcceptChanges act on the bound rows. A DataView yields a new table from
        /// ToTable on each access, and any other source gives null. The Load handler assigns a
        /// DataTable, so that first branch is the one taken with this form's own binding.
        /// </summary>
        private DataTable _LichMayBayDataSouce
        {
            get
            {
                if (gridControl.DataSource is DataTable) return (gridControl.DataSource as DataTable);
                else if (gridControl.DataSource is DataView) return (gridControl.DataSource as DataView).ToTable();
                else return null;
            }
        }

        /// <summary>
        /// An exception during key handling is shown and logged, and the key is treated as handled
        /// and is not passed on again.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }

            return true;
        }

        /// <summary>
        /// Deletes the first selected grid row. If the row's ID has a record in the database, the
        /// user must answer Yes, then the record is deleted there, the grid row is deleted and an
        /// audit entry is written. If no database record is found, the row is only removed from the
        /// table, with no question asked.
        /// </summary>
        protected void Delete()
        {
            try
            {
                // Only r[0] is used, so when several rows are selected, only the first one is
                // deleted.
                int[] r = gridView.GetSelectedRows();
                if (r != null && r.Length > 0)
                {
                    int rowHandle = r[0];
                    object row = gridView.GetRow(rowHandle);
                    if (row != null && row is DataRowView)
                    {
                        // The bound table must have an "ID" column; its value is converted to a
                        // Guid to look up the stored record.
                        Guid id = GeneralLibs.CommonLib.ConvertToGuid((row as DataRowView)["ID"]);

                        SuKienLichMayBay docInDB = DanhMucSuKienLichMayBay.GetByIDFromDB(id);
                        string chiTietDocBan = string.Format("Sự kiện: mã {0} - tên: {1}, chi tiết: ", _SuKien.Ma, _SuKien.Ten);
                        if (docInDB != null)
                        {
                            // Builds the audit text from every value that is not a Guid, a
                            // DateTime or DBNull, each followed by " | ". For example, the values
                            // (Guid, "X", DBNull, 2) give "...chi tiết: X | 2 | ".
                            foreach (object item in docInDB.DataRow.ItemArray)
                            {
                                var v = item;
                                var t = item.GetType().ToString();
                                if (!(v is Guid) && !(v is DateTime) && t != "System.DBNull")
                                    chiTietDocBan += item.ToString() + " | ";
                            }

                            // Answering No returns before anything is deleted or logged. The
                            // detail text has already been built at this point but is simply
                            // discarded.
                            if (System.Windows.Forms.MessageBox.Show("Bạn có thực sự muốn xóa?", "Xác nhận",System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No) return;
                            // DeleteFromDBTrucTiep takes no command, so it does not use
                            // btnSave_Click's transaction. The grid row is then marked deleted,
                            // which makes both save loops skip it.
                            docInDB.DeleteFromDBTrucTiep();
                            (row as DataRowView).Delete();
                            NhatKySuDung.Insert2DB("Xóa", string.Format("lịch máy bay - chi tiết: {0}", chiTietDocBan));
                        }
                        else
                        {
                            (row as DataRowView).Delete();
                        }       
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception whose message contains the null-reference text is swallowed without
                // notice. A CustomException is rethrown as it is. Any other exception is replaced
                // by a new Exception that carries only the message, so its original type and stack
                // trace are lost.
                if (!ex.Message.Contains("Object reference not set to an instance of an object."))
                {
                    if(ex is GeneralLibs.CustomException) throw ex;  
                    else throw new Exception(ex.Message); 
                }
            }
        }
         


        /// <summary>
        /// Sets up the form after construction. It binds the data, formats the grid, attaches the
        /// cell handlers and the delete button, then applies the user's rights and the event's
        /// closed state, in that order.
        /// </summary>
        private void FrmEditLichMayBay_Load(object sender, EventArgs e)
        {
            try
            {
                
                lblTitle.Text = "Lịch máy bay - sự kiện: " + _SuKien.Ma ;

                // Binds the grid directly to the event's DataTable, so grid edits change that
                // table's rows and their RowState, which btnSave_Click relies on.
                gridControl.DataSource = _SuKien._DanhSachSuKienLichMayBay.DataTable;

                gridView.RowHeight = 25;

                // Shared helpers from FrmBase apply number formatting and filter settings to this
                // view.
                BasicForms.FrmBase.FormatNumberInGridView(gridView);
                BasicForms.FrmBase.FormatFilterInGridView(gridView);
                // These handlers are attached here rather than in the designer, so they only take
                // effect once Load has run.
                gridView.CustomDrawCell += new RowCellCustomDrawEventHandler(gridView_CustomDrawCell);
                gridView.CellValueChanged += new CellValueChangedEventHandler(gridView_CellValueChanged);
                gridView.CellValueChanging += new CellValueChangedEventHandler(gridView_CellValueChanging);

                // Editor for the delete column. Text editing is disabled so the cell shows only
                // the glyph button, and clicking it calls Delete on the selected row.
                RepositoryItemButtonEdit repositoryItemMemoEditButtonDelete = new RepositoryItemButtonEdit();
                repositoryItemMemoEditButtonDelete.Name = "repositoryItemMemoEditButtonDelete";
                repositoryItemMemoEditButtonDelete.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
                repositoryItemMemoEditButtonDelete.Buttons[0].Image = global::ListForms.Properties.Resources.DeleteButton;
                repositoryItemMemoEditButtonDelete.Buttons[0].Kind = DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph;
                repositoryItemMemoEditButtonDelete.Buttons[0].ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
                colDelete.ColumnEdit = repositoryItemMemoEditButtonDelete;
                repositoryItemMemoEditButtonDelete.Click += new EventHandler(repositoryItemMemoEditButtonDelete_Click);

                // One assignment gives the edit right to both grid editing and the save button, so
                // the two always start out the same.
                gridView.OptionsBehavior.Editable = btnSave.Enabled = CustomSecurity.User.CurUser.CheckPrivilege(Name, CustomSecurity.Right.Edit);
                // The delete right only controls whether the delete button column is shown.
                colDelete.Visible = CustomSecurity.User.CurUser.CheckPrivilege(Name, CustomSecurity.Right.DELETE);

                // A closed event overrides the rights above: save, close and editing are all
                // disabled. The delete column's visibility is left as the delete right set it.
                if (_SuKien.DaDong)
                {
                    btnSave.Enabled = false;
                    btnClose.Enabled = false;
                    gridView.OptionsBehavior.Editable = false;
                }
            }
            catch (Exception exs)
            {
                FrmExceptionNotifier.ShowAndLog(exs);
            }
        }

        /// <summary>
        /// Marks the form dirty on any edit, even if the value is later changed back.
        /// </summary>
        private void gridView_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            _KeyPressed = true;
        }

        private void gridView_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            try
            {
                // Resizes the edited column to fit its content when its field name matches
                // `column`. Any failure during the resize is ignored.
                if (e.Column.FieldName == column)
                    e.Column.BestFit();
            }
            catch (Exception)
            {
            }
        }

        private void repositoryItemMemoEditButtonDelete_Click(object sender, EventArgs e)
        {
            Delete();
        }

        /// <summary>
        /// Sets a row's height from its wrapped `column` text, measured at colSoHieu1's width. The
        /// height is the measured height rounded up plus 10 px; for example, a measured 27.4 gives
        /// 28 and a row height of 38. The size is also stored in sizeText.
        /// </summary>
        private void gridView_CalcRowHeight(object sender, RowHeightEventArgs e)
        {

            var currentView = sender as GridView;

            if (currentView == null) return;
            // A negative handle is not a data row, so its height is left unchanged.
            if (e.RowHandle < 0) return;

            // The 1x1 bitmap is only there to supply a Graphics object for text measurement;
            // nothing is drawn on it.
            Image img = new Bitmap(1, 1);
            Graphics g = Graphics.FromImage(img);
                        
            DevExpress.Utils.Drawing.GraphicsCache gcache = new DevExpress.Utils.Drawing.GraphicsCache(g);
            DevExpress.Utils.AppearanceObject appObj = new DevExpress.Utils.AppearanceObject();
            appObj.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            appObj.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            appObj.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            // A value that is not a string becomes null through `as` before it is measured. The
            // font comes from a fresh AppearanceObject, not from the grid's appearance.
            SizeF fSize = gcache.CalcTextSize(currentView.GetDataRow(e.RowHandle)[column] as string, appObj.Font, appObj.GetStringFormat(), colSoHieu1.Width);
            sizeText = new Size((int)Math.Ceiling(fSize.Width), (int)Math.Ceiling(fSize.Height));
            e.RowHeight = sizeText.Height + 10;
        }


        /// <summary>
        /// Draws `column` cells itself, with left/top aligned, wrapped black text. All other cells
        /// keep the grid's default painting.
        /// </summary>
        private void gridView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            GridView view = sender as GridView;

            try
            {
                if (e.RowHandle < 0) return;
                // Setting Handled to false lets the grid paint this cell normally.
                if (e.Column.FieldName != column)
                {
                    e.Handled = false; return;
                }

                e.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
                e.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
                e.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;

                // Make the bounds narrower
                Rectangle newBounds = e.Bounds;
                newBounds.Width = sizeText.Width;
                newBounds.Height = sizeText.Height;

                string s = e.DisplayText;
                Font font = e.Appearance.Font;
                Brush b = new SolidBrush(Color.Black); 

                // The text is drawn from the cell's top-left corner, wrapped at colSoHieu1's width
                // and clipped to the cell's height.
                e.Cache.DrawString(s, font, b, new Rectangle(e.Bounds.X, e.Bounds.Y, colSoHieu1.Width, e.Bounds.Height), e.Appearance.GetStringFormat());

                // Handled is set to true so the grid does not also paint its default text over
                // this cell.
                e.Handled = true;
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Saves in one transaction: added or modified schedule rows first, then the vehicle slots
        /// of every non-deleted row. It then flags the event, accepts the table's changes, clears
        /// the dirty flag and commits. Any exception rolls back all writes made through cmd and is
        /// shown and logged.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            bool isUpdate = false;

            // Every write below goes through cmd, which is bound to st, so a rollback undoes them
            // all together.
            System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(GeneralLibs.LocalSettings.ConnectString);
            System.Data.SqlClient.SqlTransaction st = null;

            try
            {

                conn.Open();
                System.Data.SqlClient.SqlCommand cmd = conn.CreateCommand();
                st = conn.BeginTransaction();
                cmd.Transaction = st;

                BasicForms.FrmProgressBar.StartShowProgress();

                DataRow r;

                // Reads the event's SuKienLichXe rows once, through GetDataBySql rather than cmd.
                // All the slot decisions below use this snapshot, so rows inserted during this
                // save are not in it.
                string sql = string.Format("SELECT * FROM [SuKienLichXe] WHERE SuKienID = '{0}'", _SuKien.ID);
                DataTable dataTableSuKien = GeneralLibs.CommonLib.GetDataBySql(sql);
                dataTableSuKien.TableName = "SuKienLichXe";


                // First pass: only Added or Modified rows are written. Unchanged, Deleted and
                // detached rows are skipped here.
                foreach (object item in _LichMayBayDataSouce.Rows)
                {
                    r = item as DataRow;
                    if (r.RowState == DataRowState.Added || r.RowState == DataRowState.Modified)
                    {
                        // Stamps the event ID on each written row so that new rows belong to this
                        // event.
                        r["SuKienID"] = _SuKien.ID;
                        SuKienLichMayBay s = new SuKienLichMayBay(r);
                        s.InsertOrUpdate(cmd);
                        isUpdate = true;
                    }
                }

                // Second pass: Unchanged rows are included, so every non-deleted row's vehicle
                // slots are synced even when the row was not edited.
                foreach (object item in _LichMayBayDataSouce.Rows)
                {
                    r = item as DataRow;
                    if (r.RowState == DataRowState.Added || r.RowState == DataRowState.Modified || r.RowState == DataRowState.Unchanged)
                    {
                        // Xử lí insert lịch xe
    #region

                        SuKienLichMayBay s = new SuKienLichMayBay(r);

                        // The values are trimmed, so text that is only whitespace counts as empty
                        // and is treated as no vehicle entry.
                        string nguonLucLichXeDonSanBay1 = GeneralLibs.CommonLib.ConvertToString(r["XeDonSanBay1"]).Trim();
                        string nguonLucLichXeTienSanBay1 = GeneralLibs.CommonLib.ConvertToString(r["XeTienSanBay1"]).Trim();
                        string nguonLucLichXeDonSanBay2 = GeneralLibs.CommonLib.ConvertToString(r["XeDonSanBay2"]).Trim();
                        string nguonLucLichXeTienSanBay2 = GeneralLibs.CommonLib.ConvertToString(r["XeTienSanBay2"]).Trim();

                        // Đã có lịch xe liên quan (lịch bay) 1 - Đón máy bay
                        DataRow[] rowsLichXe1 = dataTableSuKien.Select(string.Format("LichMayBayID = '{0}' AND LoaiDonTien = {1}", s.ID, 1));
                        // Đã có lịch xe liên quan (lịch bay) 2 - tiễn máy bay
                        DataRow[] rowsLichXe2 = dataTableSuKien.Select(string.Format("LichMayBayID = '{0}' AND LoaiDonTien = {1}", s.ID, 2));
                        // LoaiDonTien 3 and 4 are the slots for XeDonSanBay2 and XeTienSanBay2;
                        // LoaiDonTien 1 and 2 are for XeDonSanBay1 and XeTienSanBay1.
                        DataRow[] rowsLichXe3 = dataTableSuKien.Select(string.Format("LichMayBayID = '{0}' AND LoaiDonTien = {1}", s.ID, 3));
                        DataRow[] rowsLichXe4 = dataTableSuKien.Select(string.Format("LichMayBayID = '{0}' AND LoaiDonTien = {1}", s.ID, 4));

                        // Each slot follows the same rules. Non-empty text with no existing
                        // SuKienLichXe row inserts a new one; non-empty text with an existing row
                        // updates it; empty text with an existing row deletes it and writes an
                        // audit entry; empty text with no row does nothing. Type 1 takes SoHieu1,
                        // GioDi1, GioDen1, NgayXeDon1 and GioXeDon1.
                        if (nguonLucLichXeDonSanBay1 != "" && rowsLichXe1.Length == 0) // Chua có lịch xe liên quan
                        {
                            SuKienLichXe xe = DanhMucSuKienLichXe.NewDoiTuong();
                            xe.SuKienID = _SuKien.ID;
                            xe.LichMayBayID = s.ID;
                            xe.LinkedLichMayBay = true;
                            xe.ThongTinKhach = s.HoTenKhach;
                            xe.ChuyenBaySoHieu = s.SoHieu1;
                            xe.ThoiGianNgay = s.NgayXeDon1;
                            xe.ThoiGianGio = s.GioXeDon1;
                            xe.ChuyenBayGioBay = s.GioDi1;
                            xe.ChuyenBayGioHaCanh = s.GioDen1;
                            xe.NguonLuc = nguonLucLichXeDonSanBay1;
                            xe.LoaiDonTien = 1;
                            xe.InsertToDB(cmd);
                        }
                        else if (nguonLucLichXeDonSanBay1 != "" && rowsLichXe1.Length > 0)
                        {
                            // Only the first matching row is updated; any further rows with the
                            // same LichMayBayID and type are left untouched.
                            SuKienLichXe xe = new SuKienLichXe(rowsLichXe1[0]);
                            xe.SuKienID = _SuKien.ID;
                            xe.LichMayBayID = s.ID;
                            xe.LinkedLichMayBay = true;
                            xe.ThongTinKhach = s.HoTenKhach;
                            xe.ChuyenBaySoHieu = s.SoHieu1;
                            xe.ThoiGianNgay = s.NgayXeDon1;
                            xe.ThoiGianGio = s.GioXeDon1;
                            xe.ChuyenBayGioBay = s.GioDi1;
                            xe.ChuyenBayGioHaCanh = s.GioDen1;
                            xe.NguonLuc = nguonLucLichXeDonSanBay1;
                            xe.LoaiDonTien = 1;
                            xe.UpdateToDB(cmd);
                        }
                        else if (nguonLucLichXeDonSanBay1 == "" && rowsLichXe1.Length > 0)
                        {
                            // The delete and its audit entry both go through cmd, so a rollback
                            // undoes both.
                            SuKienLichXe xe = new SuKienLichXe(rowsLichXe1[0]);
                            string chiTietDocBan1 = string.Format("Sự kiện: mã {0} - tên: {1}, chi tiết: ", _SuKien.Ma, _SuKien.Ten);
                            foreach (object item1 in xe.DataRow.ItemArray)
                            {
                                var v = item1;
                                var t = item1.GetType().ToString();
                                if (!(v is Guid) && !(v is DateTime) && t != "System.DBNull")
                                    chiTietDocBan1 += item1.ToString() + " | ";
                            }
                            xe.DeleteFromDB(cmd);
                            NhatKySuDung.Insert2DB(cmd, "Xóa", string.Format("lịch xe (do sửa lịch bay) - chi tiết: {0}", chiTietDocBan1));
                        }

                        // Type 2 pairs SoHieu2, GioDi2 and GioDen2 with NgayXeTien1 and
                        // GioXeTien1.
                        if (nguonLucLichXeTienSanBay1 != "" && rowsLichXe2.Length == 0) // Chua có lịch xe liên quan
                        {
                            SuKienLichXe xe = DanhMucSuKienLichXe.NewDoiTuong();
                            xe.SuKienID = _SuKien.ID;
                            xe.LichMayBayID = s.ID;
                            xe.LinkedLichMayBay = true;
                            xe.ThongTinKhach = s.HoTenKhach;
                            xe.ChuyenBaySoHieu = s.SoHieu2;
                            xe.ThoiGianNgay = s.NgayXeTien1;
                            xe.ThoiGianGio = s.GioXeTien1;
                            xe.ChuyenBayGioBay = s.GioDi2;
                            xe.ChuyenBayGioHaCanh = s.GioDen2;
                            xe.NguonLuc = nguonLucLichXeTienSanBay1;
                            xe.LoaiDonTien = 2;
                            xe.InsertToDB(cmd);
                        }
                        else if (nguonLucLichXeTienSanBay1 != "" && rowsLichXe2.Length > 0)
                        {
                            SuKienLichXe xe = new SuKienLichXe(rowsLichXe2[0]);
                            xe.SuKienID = _SuKien.ID;
                            xe.LichMayBayID = s.ID;
                            xe.LinkedLichMayBay = true;
                            xe.ThongTinKhach = s.HoTenKhach;
                            xe.ChuyenBaySoHieu = s.SoHieu2;
                            xe.ThoiGianNgay = s.NgayXeTien1;
                            xe.ThoiGianGio = s.GioXeTien1;
                            xe.ChuyenBayGioBay = s.GioDi2;
                            xe.ChuyenBayGioHaCanh = s.GioDen2;
                            xe.NguonLuc = nguonLucLichXeTienSanBay1;
                            xe.LoaiDonTien = 2;
                            xe.UpdateToDB(cmd);
                        }
                        else if (nguonLucLichXeTienSanBay1 == "" && rowsLichXe2.Length > 0)
                        {
                            SuKienLichXe xe = new SuKienLichXe(rowsLichXe2[0]);
                            string chiTietDocBan2 = string.Format("Sự kiện: mã {0} - tên: {1}, chi tiết: ", _SuKien.Ma, _SuKien.Ten);
                            foreach (object item1 in xe.DataRow.ItemArray)
                            {
                                var v = item1;
                                var t = item1.GetType().ToString();
                                if (!(v is Guid) && !(v is DateTime) && t != "System.DBNull")
                                    chiTietDocBan2 += item1.ToString() + " | ";
                            }
                            xe.DeleteFromDB(cmd);
                            NhatKySuDung.Insert2DB(cmd, "Xóa", string.Format("lịch xe (do sửa lịch bay) - chi tiết: {0}", chiTietDocBan2));
                        }

                        // Type 3 pairs SoHieu1, GioDi1 and GioDen1 with NgayXeDon2 and GioXeDon2.
                        if (nguonLucLichXeDonSanBay2 != "" && rowsLichXe3.Length == 0) // Chua có lịch xe liên quan
                        {
                            SuKienLichXe xe = DanhMucSuKienLichXe.NewDoiTuong();
                            xe.SuKienID = _SuKien.ID;
                            xe.LichMayBayID = s.ID;
                            xe.LinkedLichMayBay = true;
                            xe.ThongTinKhach = s.HoTenKhach;
                            xe.ChuyenBaySoHieu = s.SoHieu1;
                            xe.ThoiGianNgay = s.NgayXeDon2;
                            xe.ThoiGianGio = s.GioXeDon2;
                            xe.ChuyenBayGioBay = s.GioDi1;
                            xe.ChuyenBayGioHaCanh = s.GioDen1;
                            xe.NguonLuc = nguonLucLichXeDonSanBay2;
                            xe.LoaiDonTien = 3;
                            xe.InsertToDB(cmd);
                        }
                        else if (nguonLucLichXeDonSanBay2 != "" && rowsLichXe3.Length > 0)
                        {
                            SuKienLichXe xe = new SuKienLichXe(rowsLichXe3[0]);
                            xe.SuKienID = _SuKien.ID;
                            xe.LichMayBayID = s.ID;
                            xe.LinkedLichMayBay = true;
                            xe.ThongTinKhach = s.HoTenKhach;
                            xe.ChuyenBaySoHieu = s.SoHieu1;
                            xe.ThoiGianNgay = s.NgayXeDon2;
                            xe.ThoiGianGio = s.GioXeDon2;
                            xe.ChuyenBayGioBay = s.GioDi1;
                            xe.ChuyenBayGioHaCanh = s.GioDen1;
                            xe.NguonLuc = nguonLucLichXeDonSanBay2;
                            xe.LoaiDonTien = 3;
                            xe.UpdateToDB(cmd);
                        }
                        else if (nguonLucLichXeDonSanBay2 == "" && rowsLichXe3.Length > 0)
                        {
                            SuKienLichXe xe = new SuKienLichXe(rowsLichXe3[0]);
                            string chiTietDocBan3 = string.Format("Sự kiện: mã {0} - tên: {1}, chi tiết: ", _SuKien.Ma, _SuKien.Ten);
                            foreach (object item1 in xe.DataRow.ItemArray)
                            {
                                var v = item1;
                                var t = item1.GetType().ToString();
                                if (!(v is Guid) && !(v is DateTime) && t != "System.DBNull")
                                    chiTietDocBan3 += item1.ToString() + " | ";
                            }
                            xe.DeleteFromDB(cmd);
                            NhatKySuDung.Insert2DB(cmd, "Xóa", string.Format("lịch xe (do sửa lịch bay) - chi tiết: {0}", chiTietDocBan3));
                        }

                        // Type 4 takes SoHieu2, GioDi2, GioDen2, NgayXeTien2 and GioXeTien2.
                        if (nguonLucLichXeTienSanBay2 != "" && rowsLichXe4.Length == 0) // Chua có lịch xe liên quan
                        {                                    
                            SuKienLichXe xe = DanhMucSuKienLichXe.NewDoiTuong();
                            xe.SuKienID = _SuKien.ID;
                            xe.LichMayBayID = s.ID;
                            xe.LinkedLichMayBay = true;
                            xe.ThongTinKhach = s.HoTenKhach;
                            xe.ChuyenBaySoHieu = s.SoHieu2;
                            xe.ThoiGianNgay = s.NgayXeTien2;
                            xe.ThoiGianGio = s.GioXeTien2;
                            xe.ChuyenBayGioBay = s.GioDi2;
                            xe.ChuyenBayGioHaCanh = s.GioDen2;
                            xe.NguonLuc = nguonLucLichXeTienSanBay2;
                            xe.LoaiDonTien = 4;
                            xe.InsertToDB(cmd);

                        }
                        else if (nguonLucLichXeTienSanBay2 != "" && rowsLichXe4.Length > 0)
                        {
                            SuKienLichXe xe = new SuKienLichXe(rowsLichXe4[0]);
                            xe.SuKienID = _SuKien.ID;
                            xe.LichMayBayID = s.ID;
                            xe.LinkedLichMayBay = true;
                            xe.ThongTinKhach = s.HoTenKhach;
                            xe.ChuyenBaySoHieu = s.SoHieu2;
                            xe.ThoiGianNgay = s.NgayXeTien2;
                            xe.ThoiGianGio = s.GioXeTien2;
                            xe.ChuyenBayGioBay = s.GioDi2;
                            xe.ChuyenBayGioHaCanh = s.GioDen2;
                            xe.NguonLuc = nguonLucLichXeTienSanBay2;
                            xe.LoaiDonTien = 4;
                            xe.UpdateToDB(cmd);

                        }
                        else if (nguonLucLichXeTienSanBay2 == "" && rowsLichXe4.Length > 0)
                        {
                            SuKienLichXe xe = new SuKienLichXe(rowsLichXe4[0]);
                            string chiTietDocBan4 = string.Format("Sự kiện: mã {0} - tên: {1}, chi tiết: ", _SuKien.Ma, _SuKien.Ten);
                            foreach (object item1 in xe.DataRow.ItemArray)
                            {
                                var v = item1;
                                var t = item1.GetType().ToString();
                                if (!(v is Guid) && !(v is DateTime) && t != "System.DBNull")
                                    chiTietDocBan4 += item1.ToString() + " | ";
                            }
                            xe.DeleteFromDB(cmd);
                            NhatKySuDung.Insert2DB(cmd, "Xóa", string.Format("lịch xe (do sửa lịch bay) - chi tiết: {0}", chiTietDocBan4));                        
                        }

    #endregion
                    }

                }

                // isUpdate is set only in the first pass, so these calls run only when at least
                // one schedule row was added or modified.
                if (isUpdate)
                {
                    DanhMucSuKien.Instance.UpdateThayDoiVeMayBay(_SuKien,"XE", true);
                    DanhMucSuKien.Instance.UpdateThayDoiVeMayBay(_SuKien, "KS", true);
                }

                // AcceptChanges marks the rows Unchanged and drops Deleted ones, so the next save
                // does not write them again.
                _LichMayBayDataSouce.AcceptChanges();

                _KeyPressed = false;

                st.Commit();
            }
            catch (Exception ex)
            {
                // st is still null if Open or BeginTransaction threw, and then there is nothing to
                // roll back.
                if (st != null)
                    st.Rollback();
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                // The connection is closed and the progress display finished whether the save
                // succeeded or failed.
                conn.Close();
                BasicForms.FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Asks about saving only when the dirty flag is set. Yes runs the save; No closes without
        /// saving. The close is never cancelled, and because btnSave_Click catches and shows its
        /// own errors, the form still closes after a failed save.
        /// </summary>
        private void FrmEditLichMayBay_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (_KeyPressed)
                {
                    if (System.Windows.Forms.MessageBox.Show("Đã có dữ liệu bị thay đổi. Bạn có muốn lưu hay không?", "Cảnh báo",
                                               MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        if(_KeyPressed)
                            btnSave_Click(null, null);
                    }
                        
                }
            }
            catch (Exception exs)
            {
                FrmExceptionNotifier.ShowAndLog(exs);
            }
        }

        private void btnBenefitAll_Click(object sender, EventArgs e)
        {
            // Sizes every grid column to fit its content.
            gridView.BestFitColumns();
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Prints the grid with the title label as the heading. The event's print lines from
            // FormatStringToPrint are joined with newlines as a second header block.
            base.PrintWithHeader(true, gridControl, false, false, lblTitle.Text, string.Join(Environment.NewLine, DanhMucSuKien.FormatStringToPrint(_SuKien))); 
        }


    }
}
