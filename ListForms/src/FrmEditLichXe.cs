/*
 * Shows and edits the car-schedule rows of one event (SuKien) in a banded grid, saves them row by
 * row, and deletes single rows. The constructor loads the event's car-schedule data, and Load
 * binds that data's DataTable to the grid, fills empty flag cells, and applies privilege and
 * closed-event locks. Any cell change sets _KeyPressed, a successful save clears it, and closing
 * the form checks it. Rows carrying a non-empty LichMayBayID are locked in several columns and
 * cannot be deleted here. The row-height and cell-draw handlers share the ThongTinKhach field name
 * in column, so that text wraps inside taller rows.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using GeneralLibs;
using Lists;
using BasicForms;
using DevExpress.XtraGrid.Columns;
using System.ComponentModel;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraPrinting;
using DevExpress.XtraTab;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraTreeList.Nodes.Operations;
using ListForms.Properties;
using CustomSecurity;
namespace ListForms
{
    public partial class FrmEditLichXe : FrmSupportPrintableComponents
    {
        #region Displaying
        /// <summary>
        /// Text size last measured by gridView_CalcRowHeight; it is overwritten for every row
        /// measured, so it holds only the most recent row's size.
        /// </summary>
        Size sizeText;
        public FrmEditLichXe(SuKien suKien)
        {
            InitializeComponent();
            _SuKien = suKien;
            // Runs in the constructor so it has finished before FrmEditLichXe_Load reads
            // _SuKien._DanhSachSuKienLichXe.
            _SuKien.LoadKhoanMucLichXe();
        }
        #endregion
        #region Data
        SuKien _SuKien = null;
        /// <summary>
        /// True once any cell value starts changing; reset only after the save loop completes, and
        /// read by FormClosing to decide whether to prompt.
        /// </summary>
        bool _KeyPressed = false;
        /// <summary>
        /// A DataTable source is returned as is, so rows changed through it are the rows the grid
        /// shows; a DataView source yields a new table built by ToTable, separate from the view;
        /// any other source gives null.
        /// </summary>
        private DataTable _LichXeDataSouce
        {
            get
            {
                if (gridControl.DataSource is DataTable) return gridControl.DataSource as DataTable;
                else if (gridControl.DataSource is DataView) return (gridControl.DataSource as DataView).ToTable();
                else return null;
            }
        }
        #endregion
        #region Event handling
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // If the base handling throws, the error is shown and logged, and the key is treated as
            // handled.
            try { return base.ProcessCmdKey(ref msg, keyData); }
            catch (Exception exc) { FrmExceptionNotifier.ShowAndLog(exc); }
            return true;
        }

        private void FrmEditLichXe_Load(object sender, EventArgs e)
        {
            try
            {
                #region Cài đặt giao diện
                #region Labels
                lblTitle.Text = "Lịch xe - sự kiện: " + _SuKien.Ma;
                gridControl.DataSource = (_SuKien._DanhSachSuKienLichXe as DanhMucDoiTuong).DataTable;
                // Any cell in the three flag columns that does not hold a bool, such as DBNull, is
                // set to false. Assigning a value to an unchanged DataRow marks it Modified, so
                // these rows are also written on the next save.
                foreach (var r in _LichXeDataSouce.Rows)
                {
                    if (!((r as DataRow)["QuaDem"] is bool)) (r as DataRow)["QuaDem"] = false;
                    if (!((r as DataRow)["HaiChieu"] is bool)) (r as DataRow)["HaiChieu"] = false;
                    if (!((r as DataRow)["LinkedLichMayBay"] is bool)) (r as DataRow)["LinkedLichMayBay"] = false;
                        
                }
                // Users without the Admin role never see the notice and never trigger the update
                // call. For admins, the check for this event and "XE" decides visibility, and the
                // flag is then updated with false right after the label is shown.
                if(User.CurUser.RoleList.Contains("Admin") && DanhMucSuKien.Instance.CheckThayDoiVeMayBay(_SuKien,"XE"))
                {
                    lblThongBao.Visible = true;
                    DanhMucSuKien.Instance.UpdateThayDoiVeMayBay(_SuKien, "XE",false);
                }
                else
                {
                    lblThongBao.Visible = false;
                }
                #region ColumnThongTinKhach
                // A memo editor lets the customer-info cell hold multi-line text, which the
                // row-height handler then measures.
                RepositoryItemMemoEdit r1 = new RepositoryItemMemoEdit();
                r1.Name = "repositoryItemMemoEditThongTinKhach";
                colThongTinKhach.ColumnEdit = r1;
                #endregion
                #endregion
                #region Grids
                #region gridView
                gridView.CalcRowHeight += new RowHeightEventHandler(gridView_CalcRowHeight);
                gridView.CustomDrawCell += new RowCellCustomDrawEventHandler(gridView_CustomDrawCell);
                gridView.CellValueChanged += new CellValueChangedEventHandler(gridView_CellValueChanged);
                gridView.CellValueChanging += new CellValueChangedEventHandler(gridView_CellValueChanging);
                FrmBase.FormatNumberInGridView(gridView);
                FrmBase.FormatFilterInGridView(gridView);
                #region ColumnDelete
                // The text editor is disabled so the cell acts only as an image button; clicking
                // it runs Delete on the first selected row.
                RepositoryItemButtonEdit r4 = new RepositoryItemButtonEdit();
                r4.Name = "repositoryItemMemoEditButtonDelete";
                r4.TextEditStyle = TextEditStyles.DisableTextEditor;
                r4.Buttons[0].Image = Resources.DeleteButton;
                r4.Buttons[0].Kind = ButtonPredefines.Glyph;
                r4.Buttons[0].ImageLocation = ImageLocation.MiddleCenter;
                colDelete.ColumnEdit = r4;
                r4.Click += new EventHandler(repositoryItemMemoEditButtonDelete_Click);
                #endregion
                #region ColumnTinhThanh
                // Province lookup filled from the whole TinhThanh table. Value and display member
                // are both Ten, so the cell stores the province name itself; NullText shows an
                // empty cell as blank.
                RepositoryItemLookUpEdit r5 = new RepositoryItemLookUpEdit();
                string sql = string.Format("SELECT * FROM TinhThanh");
                DataTable districtDS = GeneralLibs.CommonLib.GetDataBySql(sql);//Get record DB 
                r5.DataSource = districtDS;
                r5.ValueMember = "Ten";
                r5.DisplayMember = "Ten";
                r5.TextEditStyle = TextEditStyles.Standard;
                r5.NullText = "";
                r5.Columns.AddRange(new LookUpColumnInfo[] {
                    new LookUpColumnInfo("Ten", "Tên tỉnh")});
                colTinhThanh.ColumnEdit = r5;
                #endregion

                // Chained assignment: grid editing and the Save button both take the result of the
                // Edit privilege check.
                gridView.OptionsBehavior.Editable = btnSave.Enabled = User.CurUser.CheckPrivilege(this.Name, CustomSecurity.Right.Edit);
                colDelete.Visible = User.CurUser.CheckPrivilege(this.Name, CustomSecurity.Right.DELETE);
                // Runs after the privilege checks, so a closed event turns off saving, closing and
                // editing even for users with Edit rights.
                if (_SuKien.DaDong)
                {
                    btnSave.Enabled = false;
                    btnClose.Enabled = false;
                    gridView.OptionsBehavior.Editable =false;

                }
                gridView.ShowingEditor += new System.ComponentModel.CancelEventHandler(gridView_ShowingEditor);
                #endregion
                #endregion
                #endregion
            }
            catch (Exception exc) { FrmExceptionNotifier.ShowAndLog(exc); }
        }
        /// <summary>
        /// Uses the first selected row, not the focused one. When its LichMayBayID is non-empty,
        /// editing is cancelled for the seven listed fields. If there is no selection or the value
        /// is not a Guid, the empty catch lets the editor open as usual.
        /// </summary>
        void gridView_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                int[] SelectedRows = gridView.GetSelectedRows();
                object row = gridView.GetRow(SelectedRows[0]);
                Guid LinkedLichMayBayID = (Guid)(row as DataRowView)["LichMayBayID"];
                if (LinkedLichMayBayID != Guid.Empty)
                {
                    switch (((sender as GridView).FocusedColumn).FieldName)
                    {
                        case "LinkedLichMayBay":
                        case "ThongTinKhach":
                        case "ChuyenBaySoHieu":
                            case "ThoiGianNgay":
                            case "ChuyenBayGioBay":
                            case "ChuyenBayGioHaCanh":
                            case "NguonLuc":e.Cancel = true;
                            break;
                    }
                }
            }
            catch { }
        }
        void gridView_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            _KeyPressed = true;
        }

        /// <summary>
        /// After any ThongTinKhach change the column is resized to fit its content.
        /// </summary>
        void gridView_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            try
            {
                if (e.Column.FieldName == column)
                    e.Column.BestFit();
            }
            catch (Exception )
            {
            }
        }
        private void repositoryItemMemoEditButtonDelete_Click(object sender, EventArgs e)
        {
            try { Delete(); }
            catch (Exception exc) { FrmExceptionNotifier.ShowAndLog(exc); }
        }
        /// <summary>
        /// Measures the row's ThongTinKhach text on a throwaway 1x1 bitmap, using a default
        /// appearance font, top-left alignment and wrapping at colThongTinKhach's width. Row height
        /// is the rounded-up text height plus 10, e.g. a text measuring 41.3 px tall gives 42 and a
        /// row of 52. A non-string value becomes null through the as cast. Handles below zero
        /// (group and special rows) keep their default height.
        /// </summary>
        void gridView_CalcRowHeight(object sender, RowHeightEventArgs e)
        {
            GridView gridView = sender as GridView;
            if (gridView == null) return;
            if (e.RowHandle >= 0)
            {
                Image image = new Bitmap(1, 1);
                Graphics gr = Graphics.FromImage(image);

                GraphicsCache cache = new GraphicsCache(gr);

                AppearanceObject appearance = new AppearanceObject();
                appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
                appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
                appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;

                SizeF textSizef = cache.CalcTextSize(gridView.GetDataRow(e.RowHandle)[column] as string,
                      appearance.Font, appearance.GetStringFormat(), colThongTinKhach.Width);
                sizeText = new Size((int)Math.Ceiling(textSizef.Width), (int)Math.Ceiling(textSizef.Height));
                e.RowHeight = sizeText.Height + 10;
                cache.Dispose();
                gr.Dispose();
                image.Dispose();
            }
        }
        string column = "ThongTinKhach";
        /// <summary>
        /// Only ThongTinKhach cells of data rows are drawn here; other columns return with Handled
        /// false and keep default painting. The text is drawn in black, top-aligned and wrapped,
        /// inside a rectangle as wide as colThongTinKhach and as tall as the cell.
        /// </summary>
        private void gridView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            GridView gridView = sender as GridView;
            try
            {
                if (e.RowHandle < 0) return;
                if (e.Column.FieldName != column)
                {
                    e.Handled = false;
                    return;
                }
                e.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
                e.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
                e.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
                Rectangle textRect = e.Bounds;
                textRect.Width = sizeText.Width;
                textRect.Height = sizeText.Height;
                DevExpress.Utils.Drawing.GraphicsCache cache = e.Cache;
                string text = e.DisplayText;
                Font font = e.Appearance.Font;
                SolidBrush tempBrush = new SolidBrush(Color.Black);
                cache.DrawString(text, font, tempBrush, new Rectangle(e.Bounds.X, e.Bounds.Y, colThongTinKhach.Width, e.Bounds.Height), e.Appearance.GetStringFormat());
                e.Handled = true;
            }
            catch (Exception exc) { FrmExceptionNotifier.ShowAndLog(exc); }
        }
        private void GridView1_CustomDrawRowIndicator(object sender, DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs e)
        {
            e.Info.ImageIndex = 0;
        }
        /// <summary>
        /// Only Added or Modified rows are written. SuKienID is set before each SuKienLichXe is
        /// built, so each row carries its event. AcceptChanges then marks every row Unchanged, and
        /// the next save skips them. If any InsertOrUpdate throws, the inner catch shows it and
        /// skips AcceptChanges and the flag reset, so _KeyPressed stays true.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                #region Save data to DB
                try
                {
                    // The outer finally closes the progress display whether or not the save
                    // succeeded.
                    FrmProgressBar.StartShowProgress();
                    foreach (DataRow r in _LichXeDataSouce.Rows)
                    {
                        if (r.RowState == DataRowState.Added || r.RowState == DataRowState.Modified)
                        {
                            r["SuKienID"] = _SuKien.ID;
                            SuKienLichXe SuKienLichXe = new SuKienLichXe(r);
                            SuKienLichXe.InsertOrUpdate();
                        }
                    }
                    _LichXeDataSouce.AcceptChanges();
                    _KeyPressed = false;
                }
                catch (Exception exc) { FrmExceptionNotifier.ShowAndLog(exc); }
                #endregion
            }
            finally { FrmProgressBar.FinishShowProgress(); }
        }
        private void FrmEditLichXe_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (_KeyPressed)
                {
                    // Answering No closes the form without saving. Answering Yes saves, and the
                    // close continues only if the save succeeds.
                    if (MessageBox.Show("Đã có dữ liệu bị thay đổi. Bạn có muốn lưu hay không?", "Cảnh báo", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        if (_KeyPressed)
                            btnSave_Click(null, null);
                        // The mechanism behind closing: a failed save leaves _KeyPressed true, and
                        // that value is what cancels the close.
                        e.Cancel = _KeyPressed;
                    }
                }
            }
            catch (Exception exc) { FrmExceptionNotifier.ShowAndLog(exc); }
        }
        /// <summary>
        /// Resizes every grid column to fit its content.
        /// </summary>
        private void btnBenefitAll_Click(object sender, EventArgs e)
        {
            gridView.BestFitColumns();
        }
        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Prints the grid under the form title, with the event's formatted lines joined by
            // newlines as the subheading.
            base.PrintWithHeader(true, gridControl, false, false, lblTitle.Text, string.Join(Environment.NewLine, DanhMucSuKien.FormatStringToPrint(_SuKien)));
        }
        #endregion
        #region Delete
        
        /// <summary>
        /// The first block blocks deletion of rows linked to a flight schedule. A missing selection
        /// or a non-Guid LichMayBayID throws there, and the empty catch lets the deletion go on.
        /// Rows found in the database need a Yes confirmation and are then deleted from the
        /// database, marked deleted in the grid, and logged. Rows not found there are removed from
        /// the grid without confirmation.
        /// </summary>
        protected void Delete()
        {
            try
            {
                try
                {
                    int[] SelectedRows = gridView.GetSelectedRows();
                    object row = gridView.GetRow(SelectedRows[0]);
                    Guid LinkedLichMayBayID = (Guid)(row as DataRowView)["LichMayBayID"];
                    if (LinkedLichMayBayID != Guid.Empty)
                    {
                        MessageBox.Show("Thông tin xe này được liên kết từ Lịch máy bay, phải sửa xóa từ Lịch máy bay.");
                        return;
                    }
                }
                catch {
                }
                int[] SelectedRows1 = gridView.GetSelectedRows();
                if (SelectedRows1 != null && SelectedRows1.Length > 0)
                {
                    int row_handle = SelectedRows1[0];
                    object row = gridView.GetRow(row_handle);
                    if (row != null && row is DataRowView)
                    {
                        Guid id = CommonLib.ConvertToGuid((row as DataRowView)["ID"]);
                        SuKienLichXe SuKienLichXe = DanhMucSuKienLichXe.GetByIDFromDB(id);
                        string sukien = string.Format("Sự kiện: mã {0} - tên: {1}, chi tiết: ", _SuKien.Ma,_SuKien.Ten);
                        if (SuKienLichXe != null)// Có sự tồn tại trong DB
                        {
                            // The log text gathers every field that is not a Guid, DateTime or
                            // DBNull, each followed by " | ".
                            foreach (object o in SuKienLichXe.DataRow.ItemArray)
                            {
                                string type = o.GetType().ToString();
                                 if (! (o is Guid || o is DateTime || type == "System.DBNull"))
                                    sukien += o.ToString() + " | ";
                            }
                                
                            if (MessageBox.Show("Bạn có thực sự muốn xóa?", "Xác nhận", MessageBoxButtons.YesNo) == DialogResult.No)
                                return;
                            // The database row goes first; DataRowView.Delete then marks the local
                            // row Deleted, and the save loop skips that state.
                            SuKienLichXe.DeleteFromDBTrucTiep();
                            (row as DataRowView).Delete();
                            NhatKySuDung.Insert2DB("Xóa", "lịch xe - chi tiết: " + sukien);
                            

                        }
                        else
                        {
                            (row as DataRowView).Delete();
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                // Exceptions whose message contains the null-reference text end here with nothing
                // shown. A CustomException is rethrown as is; any other is rethrown as a new
                // Exception carrying only the original message.
                if (!exc.Message.Contains("Object reference not set to an instance of an object."))
                {
                    if (exc is CustomException)
                        throw exc;
                    else throw new Exception(exc.Message);
                }
            }
        }
        #endregion
    }
}
