/*
 * Edits a list of rows in a DevExpress grid whose lookup cells take their values from reference
 * tables, using one shared drop-down grid for every lookup editor. The host fills
 * HtDataForGridClinic with one DataForGridClinic per editor tag, binds DataSource, and calls
 * FormatColumns with a configuration view that shows, captions, sizes and orders the main grid's
 * columns. Typing or opening a popup sets _RequireSearch and _LastInteract, and the 10 ms timer
 * then runs one of three filter routines on the shared popup grid once the user has been idle for
 * 333 ms. Enter, Tab or a click goes through ChooseItemToEditor, which writes the chosen row's
 * value column into the cell, or restores the old value and raises InvalidValueException.
 * QueryDisplayText maps stored values back to text from the same tables, and service changes are
 * checked for duplicates and raise RequireShowThongTinTonKho unless _AllowDuplicateRow is set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.Utils;

namespace CustomControls
{
    /// <summary>
    /// Holds two grids: gridControlKhoanMuc with gridViewKhoanMuc for the edited rows, and
    /// gridControlRef with gridViewRef inside popupContainerControlRef as the single drop-down list
    /// that every lookup editor reuses. Nearly every handler catches and discards exceptions, so a
    /// failure usually shows only as nothing changing on screen.
    /// </summary>
    public class CustomGridClinic : DevExpress.XtraEditors.XtraUserControl
    {

        #region Nested types

        /// <summary>
        /// Raised with no arguments by gridViewKhoanMuc_DoubleClick, so a handler must read the
        /// focused row of gridViewKhoanMuc itself.
        /// </summary>
        public delegate void OnGridViewKhoanMuc_DoubleClick();

        /// <summary>
        /// The sender is this control. DichVuID comes either from the ID column of the row the user
        /// stops on in the popup list (ShowTonKho) or from the new cell value in
        /// gridViewKhoanMuc_CellValueChanging.
        /// </summary>
        public delegate void OnRequireShowThongTinTonKhoHandler(object sender, Guid DichVuID);

        /// <summary>
        /// Raised once for each selected row during a confirmed Delete, before that row is removed,
        /// so the handler still sees the row's data.
        /// </summary>
        public delegate void OnXoaKhoanMucHandler(object sender, DataRow row);


        /// <summary>
        /// Receives gridViewKhoanMuc and the editor text that could not be resolved to exactly one
        /// reference row.
        /// </summary>
        public delegate void OnInvalidValueException(GridView gridView, string inputText);

        public delegate void RequireHideThongTinTonKhoHandler(object sender);

        #endregion

        #region Public fields and properties

        // Timer
        bool _RequireSearch = false;
        /// <summary>
        /// Together with _RequireSearch this forms the type-ahead debounce: editor events set both,
        /// timer_Tick compares the elapsed time with _SearchIdleTime, and the filter routines and
        /// ChooseItemToEditor clear the flag once they have handled it.
        /// </summary>
        DateTime _LastInteract = DateTime.Now;

        //SearchIdle
        const int _SearchIdleTime = 333;
        /// <summary>
        /// Public so that the XoaKhoanMuc handler can write it while the delete loop is running;
        /// between deletions it is always true.
        /// </summary>
        public bool _AllowDelete = true;


        //RequireShowTonKho
        bool _RequireShowTonKho = false;

        /// <summary>
        /// Second debounce pair with _RequireShowTonKho: gridViewRef_FocusedRowChanged stamps it,
        /// and timer_Tick calls ShowTonKho only after 333 ms without a further focus change in the
        /// popup list.
        /// </summary>
        DateTime _LastChangeFocusHangHoa = DateTime.Now;

        /// <summary>
        /// The live editor instance that last raised EditValueChanged or Popup, null until one of
        /// those events has fired. The filter routines, ChooseItemToEditor, ShowTonKho and the
        /// button handler all act on this editor rather than on their sender.
        /// </summary>
        PopupContainerEdit _PopupContainerEdit = null;
        /// <summary>
        /// The DichVuID of the focused main-grid row, captured on focus change, which the duplicate
        /// check writes back when an existing row is changed to a service already on the list.
        /// </summary>
        object _OldDichVuValue = null;
        /// <summary>
        /// Upper-cased Tag of an open form whose tag contains FRMPORTAL, or empty if none was
        /// found. When several forms match, the last one in OpenForms order wins, and an empty
        /// value selects FilterRowsInGrid_All.
        /// </summary>
        string _TenStoreUpper = "";


        //KhoanMuc
        public bool _ShowChiSoThongThuong = false;

        /// <summary>
        /// Read only at the start of gridViewKhoanMuc_CellValueChanging. At its default of false,
        /// choosing a service that another row already has is rejected.
        /// </summary>
        public bool _AllowDuplicateRow = false;

        /// <summary>
        /// This control's own event, separate from the grid view's InvalidValueException handled
        /// further down. It is raised only from ChooseItemToEditor.
        /// </summary>
        public event OnInvalidValueException InvalidValueException;

        /// <summary>
        /// Nếu _AllowDuplicateRow == false thì không cho phép thêm
        /// 2 hàng cùng Dịch vụ. Lúc này mình sẽ hiển thị số lượng kho của dịch vụ đó.
        /// </summary>
        public event OnRequireShowThongTinTonKhoHandler RequireShowThongTinTonKho;

        public event RequireHideThongTinTonKhoHandler RequireHideThongTinTonKho;

        /// <summary>
        /// Keys are editor Tag strings such as "DichVuID" or "TaiKhoan1ID", and values are
        /// DataForGridClinic entries that give the source DataView, visible popup columns, value
        /// column and display column. The host must add an entry for each tag used, and a missing
        /// key makes the lookups return null so the handlers quietly do nothing.
        /// </summary>
        public Hashtable HtDataForGridClinic
        {
            get
            {
                return this._HtDataForGridClinic;
            }
            set
            {
                // Only the reference is stored, so entries that the host adds to the same
                // Hashtable later are seen without setting the property again.
                this._HtDataForGridClinic = value;
            }
        }

        /// <summary>
        /// Event này sẽ được thông báo khi muốn hủy dịch vụ này(không nhất thiết xóa ghi).
        /// Nên dùng để check xem dịch vụ này đã thực hiện chưa,
        /// nếu đã thực hiện hôm trứoc thì sẽ hủy chỉ định. nếu đã thực hiện ngày hôm nay thì sẽ hủy thực hiện.
        /// </summary>
        public event OnXoaKhoanMucHandler XoaKhoanMuc;

        public event OnGridViewKhoanMuc_DoubleClick GridViewKhoanMuc_DoubleClick;

        /// <summary>
        /// Returns the view's live options object, so changes made through it take effect at once.
        /// Its Editable flag also gates the Delete key in gridControlKhoanMuc_KeyUp.
        /// </summary>
        public DevExpress.XtraGrid.Views.Grid.GridOptionsBehavior OptionsBehavior
        {
            get { return this.gridViewKhoanMuc.OptionsBehavior; }
        }

        public bool ShowFooter
        {
            get { return gridViewKhoanMuc.OptionsView.ShowFooter; }
            set { gridViewKhoanMuc.OptionsView.ShowFooter = value; }
        }

        /// <summary>
        /// Passes straight through to the main grid without formatting any column, so the host
        /// calls FormatColumns separately. Delete and Insert in gridControlKhoanMuc_KeyUp act only
        /// when this is a DataTable.
        /// </summary>
        public object DataSource
        {
            get { return this.gridControlKhoanMuc.DataSource; }
            set { this.gridControlKhoanMuc.DataSource = value; }
        }

        /// <summary>
        /// Resizes the shared popup container, so the new width applies to every lookup editor at
        /// once. The current height is kept.
        /// </summary>
        public int PopupWidth
        {
            get { return this.popupContainerControlRef.Size.Width; }
            set { this.popupContainerControlRef.Size = new System.Drawing.Size(value, this.popupContainerControlRef.Size.Height); }
        }

        /// <summary>
        /// Same shared container as PopupWidth, so this height applies to every lookup editor, and
        /// the width is kept.
        /// </summary>
        public int PopupHeight
        {
            get { return this.popupContainerControlRef.Size.Height; }
            set { this.popupContainerControlRef.Size = new System.Drawing.Size(this.popupContainerControlRef.Size.Width, value); }
        }

        /// <summary>
        /// Public fields give the host direct access to the views.
        /// </summary>
        public DevExpress.XtraGrid.Views.Grid.GridView gridViewKhoanMuc;
        /// <summary>
        /// gridControlRef's DataSource and gridViewRef's columns are replaced on every search and
        /// every popup open, so settings made on them from outside do not last.
        /// </summary>
        public DevExpress.XtraGrid.GridControl gridControlRef;
        public DevExpress.XtraGrid.Views.Grid.GridView gridViewRef;


        #endregion

        /// <summary>
        /// Runs before the focused control sees the key. Returning true consumes the key, and every
        /// other key goes to the base handling unchanged.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                // Keys values combine bitwise: Space (0x20) | Back (0x08) gives 0x28, which is the
                // code of Keys.Down. This case therefore matches Control together with the Down
                // arrow.
                case Keys.Control | Keys.Space | Keys.Back:
                    this.SortKhoanMucTheoTen();
                    return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }


        /// <summary>
        /// Starts as an empty table, so lookups made before the host assigns its own return null
        /// instead of throwing.
        /// </summary>
        private Hashtable _HtDataForGridClinic = new Hashtable();


        /// <summary>
        /// Only builds the designer controls; editor tags and the portal-form scan are set later in
        /// CustomGridClinic_Load.
        /// </summary>
        public CustomGridClinic()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Lookups are keyed by the editor tags set here, so they can only succeed after Load has
        /// run.
        /// </summary>
        private void CustomGridClinic_Load(object sender, EventArgs e)
        {
            // At design time the method stops here, so neither the tags nor the OpenForms scan run
            // inside the designer.
            if (DesignMode) return;
            try
            {
                // These tags are the keys into _HtDataForGridClinic. The Ma, DonViTinh and
                // ChiSoThongThuong editors also get "DichVuID" in FormatColumns, so they share the
                // service data.
                this.rItemPopupContainerEditTaiKhoan1.Tag = "TaiKhoan1ID";
                this.rItemPopupContainerEditTaiKhoan2.Tag = "TaiKhoan2ID";
                this.rItemPopupContainerEditTaiKhoan3.Tag = "TaiKhoan3ID";
                this.rItemPopupContainerEditTaiKhoan4.Tag = "TaiKhoan4ID";
                this.rItemPopupContainerEditTaiKhoan5.Tag = "TaiKhoan5ID";
                this.rItemPopupContainerEditDichVu1.Tag = "DichVuID";

                // A form whose Tag contains "FRMPORTAL" picks the filter strategy used in
                // timer_Tick and the button click. A form with a null Tag throws here, and the
                // catch then ends the scan early.
                foreach (System.Windows.Forms.Form ff in System.Windows.Forms.Application.OpenForms)
                {
                    if (ff.Tag.ToString().ToUpper().Contains("FRMPORTAL"))
                        _TenStoreUpper = ff.Tag.ToString().ToUpper();
                }
            }
            catch (Exception)
            {
            }
        }




        #region Public methods

        /// <summary>
        /// Checks the underlying table rather than the view, so rows hidden by a RowFilter are
        /// checked too. A row in the Deleted state throws when its column is read, and that lands
        /// in the catch and returns false.
        /// </summary>
        public bool CheckDetailKhoanMuc()
        {
            try
            {
                // An empty table returns false, and so does any row whose DichVuID is blank or
                // Guid.Empty. A DataSource that is not a DataView ends up in the catch and also
                // returns false.
                if ((gridViewKhoanMuc.DataSource as DataView).Table.Rows.Count > 0)
                {
                    foreach (DataRow row in (gridViewKhoanMuc.DataSource as DataView).Table.Rows)
                    {
                        // DBNull.ToString() returns an empty string, so a null DichVuID fails the
                        // first test.
                        if (row["DichVuID"].ToString() == "" || row["DichVuID"].ToString() == System.Guid.Empty.ToString())
                        {
                            return false;
                        }
                    }
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Applies one configuration row per column of the main grid, in dv's current row order,
        /// and that order matters because ExtraCol grows as rows are processed. Helper columns for
        /// code, unit and optionally normal range are added next to the service column and bound to
        /// the same DichVuID field.
        /// </summary>
        public void FormatColumns(DataView dv)
        {
            try
            {
                // ExtraCol counts the helper columns inserted after DichVuID, and shifts the
                // configured order of every later column by that many. For example, with
                // ThuTuHienThi 3 and two helper columns before it, the VisibleIndex becomes 5.
                int ExtraCol = 0;

                #region Chọn và còn ẩn column

                // Every column starts hidden, so only columns listed in dv are shown.
                foreach (GridColumn col in gridViewKhoanMuc.Columns)
                {
                    col.Visible = false;
                    switch (col.Name)
                    {
                        case "colTaiKhoan1ID":
                            col.ColumnEdit = this.rItemPopupContainerEditTaiKhoan1;
                            break;

                        case "colTaiKhoan2ID":
                            col.ColumnEdit = this.rItemPopupContainerEditTaiKhoan2;
                            break;

                        case "colTaiKhoan3ID":
                            col.ColumnEdit = this.rItemPopupContainerEditTaiKhoan3;
                            break;

                        case "colTaiKhoan4ID":
                            col.ColumnEdit = this.rItemPopupContainerEditTaiKhoan4;
                            break;

                        case "colTaiKhoan5ID":
                            col.ColumnEdit = this.rItemPopupContainerEditTaiKhoan5;
                            break;

                        case "colDichVuID":
                            col.ColumnEdit = this.rItemPopupContainerEditDichVu1;
                            break;
                    }
                }


                // Trace with rows in order X (ThuTuHienThi 0), DichVuID (1), Y (2) and two helper
                // columns. X is set to 0+0, ExtraCol becomes 1, and the else branch resets it to
                // 0+1 = 1. DichVuID gets 1+1 = 2 and ExtraCol becomes 2. Ma gets 2, DonViTinh gets
                // 3, and ExtraCol ends at 4. Y is set to 2+4, ExtraCol becomes 5, and it is reset
                // to 2+5 = 7. ExtraCol therefore rises once for every config row plus once for
                // every helper column added.
                foreach (DataRowView row in dv)
                {

                    // The config view must have the columns Column Name, HienThi, TenHienThi,
                    // DoRong, BatBuocNhap, ReadOnly, TabStop and ThuTuHienThi with these exact
                    // types. A bad cast aborts the rest of the formatting silently.
                    string colName = (string)row["Column Name"];

                    // The indexer looks columns up by field name. A name missing from the grid
                    // returns null, the next access throws, and all remaining config rows are
                    // skipped along with the auto-filter loop at the end.
                    gridViewKhoanMuc.Columns[colName].Visible = (bool)row["HienThi"];
                    gridViewKhoanMuc.Columns[colName].Caption = (string)row["TenHienThi"];
                    gridViewKhoanMuc.Columns[colName].Width = (int)row["DoRong"];

                    // The EndsWith check keeps "(*)" from being appended again when FormatColumns
                    // is called more than once.
                    if ((bool)row["BatBuocNhap"] && !gridViewKhoanMuc.Columns[colName].Caption.EndsWith("(*)"))
                        gridViewKhoanMuc.Columns[colName].Caption = gridViewKhoanMuc.Columns[colName].Caption + " (*)";

                    gridViewKhoanMuc.Columns[colName].OptionsColumn.AllowEdit = !(bool)row["ReadOnly"];
                    // TabStop is inverted: a true in the config removes the column from tab order.
                    gridViewKhoanMuc.Columns[colName].OptionsColumn.TabStop = !(bool)row["TabStop"];

                    // Lookup columns store Guids, so sorting by display text orders them by the
                    // text that QueryDisplayText produces, such as the service name, instead of by
                    // the Guid.
                    gridViewKhoanMuc.Columns[colName].SortMode = ColumnSortMode.DisplayText;
                    // The post-increment applies to the column placed just after this one.
                    gridViewKhoanMuc.Columns[colName].VisibleIndex = (int)row["ThuTuHienThi"] + ExtraCol++;

                    // Special
                    if (colName == "DichVuID")
                    {
                        // The helper columns bind to DichVuID too and only show other fields of
                        // the service through QueryDisplayText. The ColumnByName guard keeps
                        // repeated calls from adding them twice.
                        if (gridViewKhoanMuc.Columns.ColumnByName("colMaDichVu1") == null)
                        {
                            // The column is added to the view before its properties are set, so it
                            // joins the view's column collection at once.
                            GridColumn col = new GridColumn();
                            gridViewKhoanMuc.Columns.Add(col);
                            col.ColumnEdit = this.rItemPopupContainerEditMaDichVu1;
                            rItemPopupContainerEditMaDichVu1.Tag = "DichVuID";
                            col.FieldName = "DichVuID";
                            col.Name = "colMaDichVu1";
                            col.Caption = "Mã";
                            // The position is ExtraCol alone, without ThuTuHienThi. With DichVuID
                            // as the first config row, ExtraCol is 1 here, so Ma asks for index 1
                            // and DonViTinh for index 2.
                            col.VisibleIndex = ExtraCol++;
                            col.Visible = true;
                            col.OptionsColumn.AllowEdit = false;
                            col.OptionsColumn.TabStop = false;
                            col.Width = 60;
                        }
                        if (gridViewKhoanMuc.Columns.ColumnByName("colDonViTinhDichVu1") == null)
                        {
                            GridColumn col = new GridColumn();
                            gridViewKhoanMuc.Columns.Add(col);
                            col.ColumnEdit = this.rItemPopupContainerEditDonViTinhDichVu1;
                            rItemPopupContainerEditDonViTinhDichVu1.Tag = "DichVuID";
                            col.FieldName = "DichVuID";
                            col.Name = "colDonViTinhDichVu1";
                            col.Caption = "Đơn vị";
                            col.VisibleIndex = ExtraCol++;
                            col.Visible = true;
                            // Unlike Ma, this column keeps its tab stop and only sets ReadOnly, so
                            // the cell can be focused and its popup opened, but the value cannot
                            // be changed.
                            col.OptionsColumn.ReadOnly = true;
                            col.FilterMode = ColumnFilterMode.DisplayText;
                            col.Width = 45;
                        }

                        // The flag is read only at this point, so it must be set before
                        // FormatColumns runs. Clearing it later does not remove a column that was
                        // already added.
                        if (_ShowChiSoThongThuong)
                        {
                            if (gridViewKhoanMuc.Columns.ColumnByName("colChiSoThongThuong") == null)
                            {
                                GridColumn col = new GridColumn();
                                gridViewKhoanMuc.Columns.Add(col);
                                col.ColumnEdit = this.rItemPopupContainerEditChiSoThongThuong;
                                rItemPopupContainerEditChiSoThongThuong.Tag = "DichVuID";

                                col.FieldName = "DichVuID";
                                col.Name = "colChiSoThongThuong";
                                col.Caption = "Chỉ số bình thường";
                                col.VisibleIndex = ExtraCol++;
                                col.Visible = true;
                                col.OptionsColumn.AllowEdit = false;
                                col.OptionsColumn.TabStop = false;
                                col.Width = 250;
                            }
                        }
                    }
                    else
                    {
                        // Overrides the index set above with the un-incremented ExtraCol, so
                        // non-service columns do not consume a slot.
                        gridViewKhoanMuc.Columns[colName].VisibleIndex = (int)row["ThuTuHienThi"] + ExtraCol;
                    }
                }
                #endregion
                // Covers every column, helpers included, so the auto-filter row that Ctrl+F
                // toggles matches substrings of the shown text, such as the service name, rather
                // than the stored Guid.
                foreach (GridColumn col in gridViewKhoanMuc.Columns)
                {
                    col.OptionsFilter.AutoFilterCondition = AutoFilterCondition.Contains;
                    col.FilterMode = ColumnFilterMode.DisplayText;
                }
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Lấy DataForGridClinic div theo tag của Control.
        /// </summary>
        private DataForGridClinic GetDataForGridClinic(PopupContainerEdit popupContainerEdit)
        {
            // The new instance is replaced by the Hashtable lookup, which gives null for an
            // unknown tag. Callers can therefore still get null.
            DataForGridClinic retVal = new DataForGridClinic();
            try
            {
                // If popupContainerEdit is null, this line throws before retVal is reassigned, so
                // the result is the new empty instance created above rather than null.
                RepositoryItemPopupContainerEdit item = popupContainerEdit.Properties;
                retVal = this._HtDataForGridClinic[item.Tag] as DataForGridClinic;
            }
            catch (Exception)
            {
            }
            return retVal;
        }

        /// <summary>
        /// Takes the repository item directly, because QueryDisplayText can be raised with the
        /// repository item itself as sender. A null Tag makes the Hashtable indexer throw, and the
        /// catch turns that into null.
        /// </summary>
        private DataForGridClinic GetDataForGridClinic(RepositoryItemPopupContainerEdit repositoryItemPopupContainerEdit)
        {
            try
            {
                return this._HtDataForGridClinic[repositoryItemPopupContainerEdit.Tag] as DataForGridClinic;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Filter theo tất cả các cột.
        /// </summary>
        private void FilterRowsInGrid_All(DataForGridClinic DataForGridClinic, string textToFind)
        {
            // Builds one RowFilter that ORs a term for every visible column marked FilterBy, binds
            // a filtered snapshot to the popup grid, rebuilds the popup columns, and reopens the
            // popup on the active editor. For example, with Ma and Ten as string columns and
            // SoLuong as an int column, "12" gives "Ma LIKE '%12%' OR Ten LIKE '%12%' OR SoLuong =
            // 12", while "ab" leaves out the SoLuong term.
            try
            {
                if (DataForGridClinic != null)
                {
                    // Empty text rebinds the full source instead of building a filter.
                    if (textToFind != "")
                    {
                        string filter = "";

                        // Terms are added in the enumeration order of VisibleColumns. Columns
                        // whose FilterBy is false are still shown in the popup but are never
                        // searched.
                        foreach (string columnName in DataForGridClinic.VisibleColumns.Keys)
                        {
                            if ((DataForGridClinic.VisibleColumns[columnName] as InfoOfColumn).FilterBy == true)
                            {
                                try
                                {
                                    // A VisibleColumns key that is not a column of the source
                                    // table makes this lookup null and throw. The inner catch then
                                    // skips only that column.
                                    if (DataForGridClinic.DataSource.Table.Columns[columnName].DataType == typeof(string))
                                    {
                                        // Quotes are doubled so that the typed text stays a
                                        // literal inside the RowFilter expression. LIKE wildcards
                                        // such as * or % typed by the user are not escaped.
                                        filter += string.Format("{0} LIKE '%{1}%' OR ", columnName, textToFind.Replace("'", "''"));
                                    }
                                    else if (DataForGridClinic.DataSource.Table.Columns[columnName].DataType.ToString().ToLower().IndexOf("int") >= 0)
                                    {
                                        // Integer columns are compared only when the input is a
                                        // whole number, so other text still searches the string
                                        // columns.
                                        long numberToFind;
                                        // The type test matches any type whose lower-cased full
                                        // name contains "int", such as System.Int32, System.Int64
                                        // or System.UInt16. long.TryParse also accepts surrounding
                                        // spaces and a sign, so " -5" is added to the filter as it
                                        // was typed.
                                        if (long.TryParse(textToFind, out numberToFind))
                                            filter += string.Format("{0} = {1} OR ", columnName, textToFind.Replace("'", "''"));
                                    }
                                }
                                catch (Exception)
                                {
                                }
                            }
                        }
                        // Removes the trailing " OR ". If no column qualifies, "1 = 1" lists every
                        // row.
                        if (filter.EndsWith(" OR "))
                            filter = filter.Substring(0, filter.Length - 4);
                        else
                            filter = "1 = 1";

                        // ToTable snapshots the source, so rows added to it later do not appear
                        // until the next search. Accounts (TaiKhoan) sort by SoHieu, and
                        // everything else sorts by Ten.
                        if (DataForGridClinic.DataSource.Table.Columns.Contains("Ten") && DataForGridClinic.DataSource.Table.TableName != "TaiKhoan")
                            this.gridControlRef.DataSource = new DataView(DataForGridClinic.DataSource.ToTable(), filter, "Ten", DataViewRowState.CurrentRows);
                        else if (DataForGridClinic.DataSource.Table.Columns.Contains("SoHieu") && DataForGridClinic.DataSource.Table.TableName == "TaiKhoan")
                            this.gridControlRef.DataSource = new DataView(DataForGridClinic.DataSource.ToTable(), filter, "SoHieu", DataViewRowState.CurrentRows);
                        else
                            this.gridControlRef.DataSource = new DataView(DataForGridClinic.DataSource.ToTable(), filter, "", DataViewRowState.CurrentRows);
                    }
                    else
                    {
                        // Empty text binds the live DataView itself, not a snapshot, so the popup
                        // shows that view's current rows with its own RowFilter and Sort.
                        this.gridControlRef.DataSource = DataForGridClinic.DataSource;
                    }
                }

                // Columns are rebuilt on every search because the popup grid is shared by all
                // editors, each with its own visible columns.
                this.gridViewRef.Columns.Clear();
                // Each key becomes a FieldName, so keys must be column names of the bound table.
                // The InfoOfColumn value supplies the caption, position, width and numeric format.
                foreach (string columnName in DataForGridClinic.VisibleColumns.Keys)
                {
                    GridColumn newCol = new GridColumn();
                    newCol.Caption = (DataForGridClinic.VisibleColumns[columnName] as InfoOfColumn).Caption;
                    newCol.FieldName = columnName;
                    newCol.VisibleIndex = (DataForGridClinic.VisibleColumns[columnName] as InfoOfColumn).VisibleIndex;
                    newCol.Visible = true;
                    newCol.OptionsColumn.AllowEdit = false;
                    newCol.OptionsColumn.AllowFocus = false;

                    newCol.Name = this.Name;
                    this.gridViewRef.Columns.Add(newCol);
                    #region Đưa savedFormat vào.

                    // ColumnType is read after the column has joined the bound view, so it comes
                    // from the data column. Only decimal columns get NumbericFormatString as their
                    // display and edit format.
                    if (newCol.ColumnType.Name == typeof(decimal).Name)
                    {
                        newCol.DisplayFormat.FormatType = FormatType.Numeric;
                        newCol.DisplayFormat.FormatString = (DataForGridClinic.VisibleColumns[columnName] as InfoOfColumn).NumbericFormatString;
                        newCol.RealColumnEdit.EditFormat.FormatType = FormatType.Numeric;
                        newCol.RealColumnEdit.EditFormat.FormatString = (DataForGridClinic.VisibleColumns[columnName] as InfoOfColumn).NumbericFormatString;
                    }
                    #endregion
                }

                // Positions are applied again once every column exists, since an index set while
                // later columns were still being added may not hold. A ColumnWidth of 0 or less
                // keeps the grid's default width.
                foreach (GridColumn col in gridViewRef.Columns)
                {
                    col.VisibleIndex = (DataForGridClinic.VisibleColumns[col.FieldName] as InfoOfColumn).VisibleIndex;
                    if ((DataForGridClinic.VisibleColumns[col.FieldName] as InfoOfColumn).ColumnWidth > 0)
                        col.Width = (DataForGridClinic.VisibleColumns[col.FieldName] as InfoOfColumn).ColumnWidth;
                }


                try
                {
                    // Reopening the popup and refocusing the editor keeps typing in the cell after
                    // the data rebind. Clearing _RequireSearch stops the timer from running the
                    // same search again.
                    if (textToFind != "")
                    {
                        this._PopupContainerEdit.ShowPopup();
                        this._PopupContainerEdit.Focus();
                        this._RequireSearch = false;
                        this._LastInteract = DateTime.Now;
                    }
                }
                catch (Exception)
                {
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Filter theo bắt đầu bằng.
        /// </summary>
        private void FilterRowsInGrid_StartWith(DataForGridClinic DataForGridClinic, string textToFind)
        {
            // Works like FilterRowsInGrid_All, except that for a source table named DichVu the
            // string columns match only at the start. For example, "ab" then finds "abc" but not
            // "cab". For every other table the string columns still match anywhere in the value.
            try
            {
                if (DataForGridClinic != null)
                {
                    if (textToFind != "")
                    {
                        string filter = "";

                        foreach (string columnName in DataForGridClinic.VisibleColumns.Keys)
                        {
                            if ((DataForGridClinic.VisibleColumns[columnName] as InfoOfColumn).FilterBy == true)
                            {
                                try
                                {
                                    if ((DataForGridClinic.DataSource != null) && (DataForGridClinic.DataSource.Table.TableName == "DichVu"))
                                    {
                                        if (DataForGridClinic.DataSource.Table.Columns[columnName].DataType == typeof(string))
                                        {
                                            // Only the DichVu table uses prefix matching. Other
                                            // tables fall back to contains.
                                            filter += string.Format("{0} LIKE '{1}%' OR ", columnName, textToFind.Replace("'", "''"));
                                        }
                                        else if (DataForGridClinic.DataSource.Table.Columns[columnName].DataType.ToString().ToLower().IndexOf("int") >= 0)
                                        {
                                            // Integer columns are compared only when the whole
                                            // input parses as a number, as in the other routines.
                                            long number; if (long.TryParse(textToFind, out number)) filter += string.Format("{0} = {1} OR ", columnName, textToFind.Replace("'", "''"));
                                        }
                                    }
                                    else
                                    {
                                        if (DataForGridClinic.DataSource.Table.Columns[columnName].DataType == typeof(string))
                                        {
                                            filter += string.Format("{0} LIKE '%{1}%' OR ", columnName, textToFind.Replace("'", "''"));
                                        }
                                        else if (DataForGridClinic.DataSource.Table.Columns[columnName].DataType.ToString().ToLower().IndexOf("int") >= 0)
                                        {
                                            long number; if (long.TryParse(textToFind, out number)) filter += string.Format("{0} = {1} OR ", columnName, textToFind.Replace("'", "''"));
                                        }
                                    }
                                }
                                catch (Exception)
                                {
                                }
                            }
                        }
                        if (filter.EndsWith(" OR "))
                            filter = filter.Substring(0, filter.Length - 4);
                        else
                            filter = "1 = 1";

                        if (DataForGridClinic.DataSource.Table.Columns.Contains("Ten") && DataForGridClinic.DataSource.Table.TableName != "TaiKhoan")
                            this.gridControlRef.DataSource = new DataView(DataForGridClinic.DataSource.ToTable(), filter, "Ten", DataViewRowState.CurrentRows);
                        else if (DataForGridClinic.DataSource.Table.Columns.Contains("SoHieu") && DataForGridClinic.DataSource.Table.TableName == "TaiKhoan")
                            this.gridControlRef.DataSource = new DataView(DataForGridClinic.DataSource.ToTable(), filter, "SoHieu", DataViewRowState.CurrentRows);
                        else
                            this.gridControlRef.DataSource = new DataView(DataForGridClinic.DataSource.ToTable(), filter, "", DataViewRowState.CurrentRows);
                    }
                    else
                    {
                        this.gridControlRef.DataSource = DataForGridClinic.DataSource;
                    }
                }

                // The same popup column rebuild as FilterRowsInGrid_All, driven by the same
                // VisibleColumns entries.
                this.gridViewRef.Columns.Clear();
                foreach (string columnName in DataForGridClinic.VisibleColumns.Keys)
                {
                    GridColumn newCol = new GridColumn();
                    newCol.Caption = (DataForGridClinic.VisibleColumns[columnName] as InfoOfColumn).Caption;
                    newCol.FieldName = columnName;
                    newCol.VisibleIndex = (DataForGridClinic.VisibleColumns[columnName] as InfoOfColumn).VisibleIndex;
                    newCol.Visible = true;
                    newCol.OptionsColumn.AllowEdit = false;
                    newCol.OptionsColumn.AllowFocus = false;

                    newCol.Name = this.Name;
                    this.gridViewRef.Columns.Add(newCol);
                    #region Đưa savedFormat vào.

                    if (newCol.ColumnType.Name == typeof(decimal).Name)
                    {
                        newCol.DisplayFormat.FormatType = FormatType.Numeric;
                        newCol.DisplayFormat.FormatString = (DataForGridClinic.VisibleColumns[columnName] as InfoOfColumn).NumbericFormatString;
                        newCol.RealColumnEdit.EditFormat.FormatType = FormatType.Numeric;
                        newCol.RealColumnEdit.EditFormat.FormatString = (DataForGridClinic.VisibleColumns[columnName] as InfoOfColumn).NumbericFormatString;
                    }
                    #endregion
                }

                foreach (GridColumn col in gridViewRef.Columns)
                {
                    col.VisibleIndex = (DataForGridClinic.VisibleColumns[col.FieldName] as InfoOfColumn).VisibleIndex;
                    if ((DataForGridClinic.VisibleColumns[col.FieldName] as InfoOfColumn).ColumnWidth > 0)
                        col.Width = (DataForGridClinic.VisibleColumns[col.FieldName] as InfoOfColumn).ColumnWidth;
                }


                try
                {
                    // As in the other routines, only a non-empty search reopens and refocuses the
                    // editor, so the unfiltered list shown by the button click leaves focus where
                    // it is.
                    if (textToFind != "")
                    {
                        this._PopupContainerEdit.ShowPopup();
                        this._PopupContainerEdit.Focus();
                        this._RequireSearch = false;
                        this._LastInteract = DateTime.Now;
                    }
                }
                catch (Exception)
                {
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Contains search in which, for a DichVu source, the loop stops once the Ten term is
        /// added. With VisibleColumns enumerated as Ma, Ten, DonViTinh and text "ab", the result is
        /// "Ma LIKE '%ab%' OR Ten LIKE '%ab%'". Other tables are searched across all their FilterBy
        /// columns.
        /// </summary>
        private void FilterRowsInGrid_All_TenOnly(DataForGridClinic DataForGridClinic, string textToFind)
        {
            try
            {
                if (DataForGridClinic != null)
                {
                    if (textToFind != "")
                    {
                        string filter = "";

                        foreach (string columnName in DataForGridClinic.VisibleColumns.Keys)
                        {
                            if ((DataForGridClinic.VisibleColumns[columnName] as InfoOfColumn).FilterBy == true)
                            {
                                try
                                {
                                    if (DataForGridClinic.DataSource.Table.Columns[columnName].DataType == typeof(string))
                                    {
                                        // ToTable keeps the source table's name, so this test
                                        // gives the same answer as Table.TableName == "DichVu"
                                        // used in the other routines.
                                        if ((DataForGridClinic.DataSource.ToTable().TableName == "DichVu") && (columnName == "Ten"))
                                        {
                                            filter += string.Format("{0} LIKE '%{1}%' OR ", columnName, textToFind.Replace("'", "''"));
                                            // For DichVu, the break stops at Ten, so columns after
                                            // Ten in VisibleColumns order are ignored. Columns
                                            // enumerated before it still apply.
                                            break;
                                        }
                                        filter += string.Format("{0} LIKE '%{1}%' OR ", columnName, textToFind.Replace("'", "''"));
                                    }
                                    else if (DataForGridClinic.DataSource.Table.Columns[columnName].DataType.ToString().ToLower().IndexOf("int") >= 0)
                                    {
                                        long number; if (long.TryParse(textToFind, out number)) filter += string.Format("{0} = {1} OR ", columnName, textToFind.Replace("'", "''"));
                                    }
                                }
                                catch (Exception)
                                {
                                }
                            }
                        }
                        if (filter.EndsWith(" OR "))
                            filter = filter.Substring(0, filter.Length - 4);
                        else
                            filter = "1 = 1";

                        if (DataForGridClinic.DataSource.Table.Columns.Contains("Ten") && DataForGridClinic.DataSource.Table.TableName != "TaiKhoan")
                            this.gridControlRef.DataSource = new DataView(DataForGridClinic.DataSource.ToTable(), filter, "Ten", DataViewRowState.CurrentRows);
                        else if (DataForGridClinic.DataSource.Table.Columns.Contains("SoHieu") && DataForGridClinic.DataSource.Table.TableName == "TaiKhoan")
                            this.gridControlRef.DataSource = new DataView(DataForGridClinic.DataSource.ToTable(), filter, "SoHieu", DataViewRowState.CurrentRows);
                        else
                            this.gridControlRef.DataSource = new DataView(DataForGridClinic.DataSource.ToTable(), filter, "", DataViewRowState.CurrentRows);
                    }
                    else
                    {
                        this.gridControlRef.DataSource = DataForGridClinic.DataSource;
                    }
                }

                // The same popup column rebuild as the other filter routines.
                this.gridViewRef.Columns.Clear();
                foreach (string columnName in DataForGridClinic.VisibleColumns.Keys)
                {
                    GridColumn newCol = new GridColumn();
                    newCol.Caption = (DataForGridClinic.VisibleColumns[columnName] as InfoOfColumn).Caption;
                    newCol.FieldName = columnName;
                    newCol.VisibleIndex = (DataForGridClinic.VisibleColumns[columnName] as InfoOfColumn).VisibleIndex;
                    newCol.Visible = true;
                    newCol.OptionsColumn.AllowEdit = false;
                    newCol.OptionsColumn.AllowFocus = false;

                    newCol.Name = this.Name;
                    this.gridViewRef.Columns.Add(newCol);
                    #region Đưa savedFormat vào.

                    if (newCol.ColumnType.Name == typeof(decimal).Name)
                    {
                        newCol.DisplayFormat.FormatType = FormatType.Numeric;
                        newCol.DisplayFormat.FormatString = (DataForGridClinic.VisibleColumns[columnName] as InfoOfColumn).NumbericFormatString;
                        newCol.RealColumnEdit.EditFormat.FormatType = FormatType.Numeric;
                        newCol.RealColumnEdit.EditFormat.FormatString = (DataForGridClinic.VisibleColumns[columnName] as InfoOfColumn).NumbericFormatString;
                    }
                    #endregion
                }

                foreach (GridColumn col in gridViewRef.Columns)
                {
                    col.VisibleIndex = (DataForGridClinic.VisibleColumns[col.FieldName] as InfoOfColumn).VisibleIndex;
                    if ((DataForGridClinic.VisibleColumns[col.FieldName] as InfoOfColumn).ColumnWidth > 0)
                        col.Width = (DataForGridClinic.VisibleColumns[col.FieldName] as InfoOfColumn).ColumnWidth;
                }


                try
                {
                    if (textToFind != "")
                    {
                        this._PopupContainerEdit.ShowPopup();
                        this._PopupContainerEdit.Focus();
                        this._RequireSearch = false;
                        this._LastInteract = DateTime.Now;
                    }
                }
                catch (Exception)
                {
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Prefix search on Ten for a DichVu source, with contains matching on the string columns
        /// enumerated before it. For example, with Ma then Ten and text "ab", the filter is "Ma
        /// LIKE '%ab%' OR Ten LIKE 'ab%'", and columns after Ten are not searched.
        /// </summary>
        private void FilterRowsInGrid_StartWith_TenOnly(DataForGridClinic DataForGridClinic, string textToFind)
        {
            try
            {
                if (DataForGridClinic != null)
                {
                    if (textToFind != "")
                    {
                        string filter = "";

                        foreach (string columnName in DataForGridClinic.VisibleColumns.Keys)
                        {
                            if ((DataForGridClinic.VisibleColumns[columnName] as InfoOfColumn).FilterBy == true)
                            {
                                try
                                {
                                    if (DataForGridClinic.DataSource.Table.Columns[columnName].DataType == typeof(string))
                                    {
                                        // The table name is read from a copy made by ToTable,
                                        // which keeps the source table's name.
                                        if ((DataForGridClinic.DataSource.ToTable().TableName == "DichVu") && (columnName == "Ten"))
                                        {
                                            filter += string.Format("{0} LIKE '{1}%' OR ", columnName, textToFind.Replace("'", "''"));
                                            break;
                                        }
                                        filter += string.Format("{0} LIKE '%{1}%' OR ", columnName, textToFind.Replace("'", "''"));
                                    }
                                    else if (DataForGridClinic.DataSource.Table.Columns[columnName].DataType.ToString().ToLower().IndexOf("int") >= 0)
                                    {
                                        long number; if (long.TryParse(textToFind, out number)) filter += string.Format("{0} = {1} OR ", columnName, textToFind.Replace("'", "''"));
                                    }
                                }
                                catch (Exception)
                                {
                                }
                            }
                        }
                        if (filter.EndsWith(" OR "))
                            filter = filter.Substring(0, filter.Length - 4);
                        else
                            filter = "1 = 1";

                        if (DataForGridClinic.DataSource.Table.Columns.Contains("Ten") && DataForGridClinic.DataSource.Table.TableName != "TaiKhoan")
                            this.gridControlRef.DataSource = new DataView(DataForGridClinic.DataSource.ToTable(), filter, "Ten", DataViewRowState.CurrentRows);
                        else if (DataForGridClinic.DataSource.Table.Columns.Contains("SoHieu") && DataForGridClinic.DataSource.Table.TableName == "TaiKhoan")
                            this.gridControlRef.DataSource = new DataView(DataForGridClinic.DataSource.ToTable(), filter, "SoHieu", DataViewRowState.CurrentRows);
                        else
                            this.gridControlRef.DataSource = new DataView(DataForGridClinic.DataSource.ToTable(), filter, "", DataViewRowState.CurrentRows);
                    }
                    else
                    {
                        this.gridControlRef.DataSource = DataForGridClinic.DataSource;
                    }
                }

                // Same popup column rebuild as the other three filter routines.
                this.gridViewRef.Columns.Clear();
                foreach (string columnName in DataForGridClinic.VisibleColumns.Keys)
                {
                    GridColumn newCol = new GridColumn();
                    newCol.Caption = (DataForGridClinic.VisibleColumns[columnName] as InfoOfColumn).Caption;
                    newCol.FieldName = columnName;
                    newCol.VisibleIndex = (DataForGridClinic.VisibleColumns[columnName] as InfoOfColumn).VisibleIndex;
                    newCol.Visible = true;
                    newCol.OptionsColumn.AllowEdit = false;
                    newCol.OptionsColumn.AllowFocus = false;

                    newCol.Name = this.Name;
                    this.gridViewRef.Columns.Add(newCol);
                    #region Đưa savedFormat vào.

                    if (newCol.ColumnType.Name == typeof(decimal).Name)
                    {
                        newCol.DisplayFormat.FormatType = FormatType.Numeric;
                        newCol.DisplayFormat.FormatString = (DataForGridClinic.VisibleColumns[columnName] as InfoOfColumn).NumbericFormatString;
                        newCol.RealColumnEdit.EditFormat.FormatType = FormatType.Numeric;
                        newCol.RealColumnEdit.EditFormat.FormatString = (DataForGridClinic.VisibleColumns[columnName] as InfoOfColumn).NumbericFormatString;
                    }
                    #endregion
                }

                foreach (GridColumn col in gridViewRef.Columns)
                {
                    col.VisibleIndex = (DataForGridClinic.VisibleColumns[col.FieldName] as InfoOfColumn).VisibleIndex;
                    if ((DataForGridClinic.VisibleColumns[col.FieldName] as InfoOfColumn).ColumnWidth > 0)
                        col.Width = (DataForGridClinic.VisibleColumns[col.FieldName] as InfoOfColumn).ColumnWidth;
                }


                try
                {
                    if (textToFind != "")
                    {
                        this._PopupContainerEdit.ShowPopup();
                        this._PopupContainerEdit.Focus();
                        this._RequireSearch = false;
                        this._LastInteract = DateTime.Now;
                    }
                }
                catch (Exception)
                {
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Commits the user's choice into the focused cell. If the popup is open, the selected
        /// popup row is used. If it is closed, the typed text must equal a searchable field of
        /// exactly one reference row. Either way, the cell ends up holding the row's ValueColumn,
        /// which QueryDisplayText later turns back into text.
        /// </summary>
        private void ChooseItemToEditor()
        {
            try
            {
                // The pre-edit value is kept so it can be restored when the typed text does not
                // resolve to exactly one item.
                object valueCollect = this.gridViewKhoanMuc.EditingValue;
                try
                {
                    if ((_PopupContainerEdit != null) && _PopupContainerEdit.IsPopupOpen)
                    {
                        // With two or more selected rows neither branch runs and the cell keeps
                        // its current text.
                        if (this.gridViewRef.GetSelectedRows().Length == 1)
                        {
                            int rowHandleInGridViewRef = this.gridViewRef.GetSelectedRows()[0];

                            // With no active editor, this call only opens it. The selection is
                            // applied on the next Enter or click.
                            if (this.gridViewKhoanMuc.ActiveEditor == null)
                                this.gridViewKhoanMuc.ShowEditor();
                            else
                            {
                                PopupContainerEdit editor = this.gridViewKhoanMuc.ActiveEditor as PopupContainerEdit;

                                DataRowView selectedDataRow = this.gridViewRef.GetRow(this.gridViewRef.GetSelectedRows()[0]) as DataRowView;
                                // The editor's Tag picks which DataForGridClinic names the column
                                // to copy. The cell receives that field, not the text shown in the
                                // popup.
                                object newValue = selectedDataRow[GetDataForGridClinic(editor).ValueColumn];
                                this.gridViewKhoanMuc.EditingValue = newValue;
                                if (editor.IsPopupOpen) editor.ClosePopup();
                                // Clearing the source lets the next QueryPopUp bind the full list
                                // again instead of keeping this search's filtered result.
                                this.gridControlRef.DataSource = null;
                            }
                        }
                        else if (this.gridViewRef.GetSelectedRows().Length == 0)
                        {
                            // An empty filtered list selects nothing. The host is told, and the
                            // cell keeps the typed text.
                            if (this.InvalidValueException != null)
                                this.InvalidValueException(this.gridViewKhoanMuc, this._PopupContainerEdit.Text);
                        }
                    }
                    else if ((_PopupContainerEdit != null) && (!_PopupContainerEdit.IsPopupOpen))
                    {
                        // Popup is closed: the typed text must equal a filterable column exactly.
                        // Exactly one match is accepted, and zero or several matches restore the
                        // old value and raise InvalidValueException.
                        DataForGridClinic dataForClinic = this.GetDataForGridClinic(_PopupContainerEdit);

                        string filter = "";

                        foreach (string columnName in dataForClinic.VisibleColumns.Keys)
                        {
                            if ((dataForClinic.VisibleColumns[columnName] as InfoOfColumn).FilterBy == true)
                            {
                                try
                                {
                                    // Blank text adds no terms, so the filter becomes "1 = 1" and
                                    // matches every row. As a result, a one-row table accepts
                                    // blank input as that row, while a two-row table rejects it.
                                    if (dataForClinic.DataSource.Table.Columns[columnName].DataType == typeof(string) && _PopupContainerEdit.Text.Trim() != "")
                                    {
                                        filter += string.Format("{0} = '{1}' OR ", columnName, _PopupContainerEdit.Text.Replace("'", "''"));
                                    }
                                    else if (dataForClinic.DataSource.Table.Columns[columnName].DataType.ToString().ToLower().IndexOf("int") >= 0 && _PopupContainerEdit.Text.Trim() != "")
                                    {
                                        long number; if (long.TryParse(_PopupContainerEdit.Text, out number)) filter += string.Format("{0} = {1} OR ", columnName, _PopupContainerEdit.Text.Replace("'", "''"));
                                    }
                                }
                                catch (Exception)
                                {
                                }
                            }
                        }
                        if (filter.EndsWith(" OR "))
                            filter = filter.Substring(0, filter.Length - 4);
                        else
                            filter = "1 = 1";

                        // Sorting by "Ten" assumes the source has that column. For TaiKhoan tables
                        // without it, this throws and falls into the catch below.
                        DataView dv = new DataView(dataForClinic.DataSource.ToTable(), filter, dataForClinic.DataSource.Table.Columns.Contains("Ten") ? "Ten" : "", DataViewRowState.CurrentRows);
                        // For example, text "A01" that equals one row's Ma is accepted. If "A01"
                        // is also another row's Ten, the count is 2 and the old value is restored.
                        if (dv.Count == 1)
                            this.gridViewKhoanMuc.EditingValue = dv[0][dataForClinic.ValueColumn];
                        else
                        {
                            this.gridViewKhoanMuc.EditingValue = valueCollect;
                            if (this.InvalidValueException != null)
                                this.InvalidValueException(this.gridViewKhoanMuc, this._PopupContainerEdit.Text);
                        }
                    }
                    // Cleared on both paths, so the search pending from the last keystroke does
                    // not reopen the popup after a choice has been made.
                    this._RequireSearch = false;
                }
                catch (Exception)
                {
                    // The fallback repeats the exact-match lookup without the empty-text guard, so
                    // empty text produces "= ''" terms.
                    if ((_PopupContainerEdit != null) && (!_PopupContainerEdit.IsPopupOpen))
                    {
                        DataForGridClinic dataForClinic = this.GetDataForGridClinic(_PopupContainerEdit);

                        string filter = "";

                        foreach (string columnName in dataForClinic.VisibleColumns.Keys)
                        {
                            if ((dataForClinic.VisibleColumns[columnName] as InfoOfColumn).FilterBy == true)
                            {
                                try
                                {
                                    if (dataForClinic.DataSource.Table.Columns[columnName].DataType == typeof(string))
                                    {
                                        filter += string.Format("{0} = '{1}' OR ", columnName, _PopupContainerEdit.Text.Replace("'", "''"));
                                    }
                                    else if (dataForClinic.DataSource.Table.Columns[columnName].DataType.ToString().ToLower().IndexOf("int") >= 0)
                                    {
                                        long number; if (long.TryParse(_PopupContainerEdit.Text, out number)) filter += string.Format("{0} = {1} OR ", columnName, _PopupContainerEdit.Text.Replace("'", "''"));
                                    }
                                }
                                catch (Exception)
                                {
                                }
                            }
                        }
                        if (filter.EndsWith(" OR "))
                            filter = filter.Substring(0, filter.Length - 4);
                        else
                            filter = "1 = 1";

                        // This fallback always sorts by Ten, so a source without that column
                        // throws again here, the outer catch absorbs it, and the cell keeps
                        // whatever value it had.
                        DataView dv = new DataView(dataForClinic.DataSource.ToTable(), filter, "Ten", DataViewRowState.CurrentRows);
                        if (dv.Count == 1)
                            this.gridViewKhoanMuc.EditingValue = dv[0][dataForClinic.ValueColumn];
                        else
                        {
                            this.gridViewKhoanMuc.EditingValue = valueCollect;
                            if (this.InvalidValueException != null)
                                this.InvalidValueException(this.gridViewKhoanMuc, this._PopupContainerEdit.Text);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region Event handlers

        /// <summary>
        /// Handles Enter and Tab typed while focus is inside the popup list. Keys typed in the cell
        /// itself go through repositoryItemPopupContainerEdit_KeyDown.
        /// </summary>
        private void gridViewRef_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
                {
                    // Negative handles mean no data row is focused, for example in an empty
                    // filtered list, and then nothing is chosen.
                    if (this.gridViewRef.FocusedRowHandle >= 0)
                    {
                        ChooseItemToEditor();
                        this.gridViewKhoanMuc.Focus();
                    }

                    // If ChooseItemToEditor only opened the editor, focus moves into it so that
                    // typing continues in the cell.
                    if (this.gridViewKhoanMuc.ActiveEditor != null)
                    {
                        this.gridViewKhoanMuc.ActiveEditor.Focus();
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// A single click picks the row through the same path as Enter, but unlike
        /// gridViewRef_KeyUp it does not move focus back to the main grid.
        /// </summary>
        private void gridViewRef_RowClick(object sender, RowClickEventArgs e)
        {
            try
            {
                if (this.gridViewRef.FocusedRowHandle >= 0)
                {
                    ChooseItemToEditor();
                }
            }
            catch (Exception)
            {
            }
        }

        private void rItemPopupContainerEditDichVu1_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // The filter strategy is chosen by substrings of the portal form's tag. Clicking the
            // button shows the unfiltered list.
            if (this._TenStoreUpper.Contains("MIREVEX"))
                this.FilterRowsInGrid_StartWith(this.GetDataForGridClinic(_PopupContainerEdit), "");
            else if (this._TenStoreUpper.Contains("NORRILOR"))
                this.FilterRowsInGrid_All_TenOnly(this.GetDataForGridClinic(_PopupContainerEdit), "");
            else
                this.FilterRowsInGrid_All(this.GetDataForGridClinic(_PopupContainerEdit), "");

            // Cleared so that a search still pending from typing does not replace the full list
            // just shown.
            this._RequireSearch = false;
        }

        /// <summary>
        /// Turns the stored value of a lookup cell into text by selecting from the editor's source
        /// table on its ValueColumn. For example, a Guid g gives "ID = 'g'", and for the service
        /// editor the Ten of the matching row is shown.
        /// </summary>
        private void repositoryItemPopupContainerEdit_QueryDisplayText(object sender, QueryDisplayTextEventArgs e)
        {
            try
            {
                DataForGridClinic DataForGridClinic = null;
                string columnType = "";

                // Both branches are needed because this handler is shared by the repository items
                // and by the live editors created from them.
                if (sender is RepositoryItemPopupContainerEdit)
                {
                    DataForGridClinic = GetDataForGridClinic(sender as RepositoryItemPopupContainerEdit);
                }
                else if (sender is PopupContainerEdit)
                {
                    DataForGridClinic = GetDataForGridClinic(sender as PopupContainerEdit);
                    columnType = (string)(sender as PopupContainerEdit).Properties.Tag;
                }

                string filter = "";
                // The lookup is keyed by the type of the edit value: strings use a prefix LIKE,
                // Guids are quoted, and other values are compared raw. A null value gives "X = ",
                // which throws and leaves the display text unchanged.
                if (e.EditValue is string)
                    filter = string.Format("{0} LIKE '{1}%'", DataForGridClinic.ValueColumn, e.EditValue);
                else if (e.EditValue is System.Guid)
                    filter = string.Format("{0} = '{1}'", DataForGridClinic.ValueColumn, e.EditValue);
                else
                    filter = string.Format("{0} = {1}", DataForGridClinic.ValueColumn, e.EditValue);

                // Select reads the whole source table and ignores the DataView's RowFilter, so
                // values hidden by the current search still display. A string prefix can match
                // several rows, such as "A1" matching both A1 and A10, and only the first match is
                // shown.
                DataRow[] selectedRows = DataForGridClinic.DataSource.Table.Select(filter);
                // With no match, DisplayText is left at its default, which is the raw stored
                // value.
                if (selectedRows.Length != 0)
                {
                    // Helper columns share the DichVuID value and pick a different field of the
                    // same service row.
                    if (sender == this.rItemPopupContainerEditMaDichVu1)
                    {
                        e.DisplayText = selectedRows[0]["Ma"].ToString();
                    }
                    else if (sender == this.rItemPopupContainerEditDichVu1)
                    {
                        e.DisplayText = selectedRows[0]["Ten"].ToString();
                    }
                    else if (sender == this.rItemPopupContainerEditDonViTinhDichVu1)
                    {
                        e.DisplayText = selectedRows[0]["DonViTinh"].ToString();
                    }
                    else if (sender == this.rItemPopupContainerEditChiSoThongThuong)
                    {
                        e.DisplayText = selectedRows[0]["ChiSoThongThuong"].ToString();
                    }
                    else if (sender == this.rItemPopupContainerEditHeSoInMaVachDichVu1)
                    {
                        e.DisplayText = selectedRows[0]["HeSoInMaVach"].ToString() + " /Hộp";
                    }
                    else
                        e.DisplayText = selectedRows[0][DataForGridClinic.DisplayColumn].ToString();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Runs just before a lookup popup opens. It rebuilds the shared popup grid's columns for
        /// this editor's tag and attaches the shared container, so one drop-down serves editors
        /// with different sources and columns.
        /// </summary>
        private void repositoryItemPopupContainerEdit_QueryPopUp(object sender, CancelEventArgs e)
        {
            try
            {
                PopupContainerEdit pce = sender as PopupContainerEdit;
                RepositoryItemPopupContainerEdit popupContainerEdit = pce.Properties;

                DataForGridClinic DataForGridClinic = this._HtDataForGridClinic[(popupContainerEdit.Tag as string)] as DataForGridClinic;

                // The existing data is kept when set, so the filtered list of the last search
                // survives reopening the popup.
                if (this.gridControlRef.DataSource == null)
                    this.gridControlRef.DataSource = DataForGridClinic.DataSource;

                this.gridViewRef.Columns.Clear();
                foreach (string columnName in DataForGridClinic.VisibleColumns.Keys)
                {
                    // VisibleColumns values are InfoOfColumn, so `as string` yields null here. The
                    // caption is set on the line after.
                    this.gridViewRef.Columns.AddVisible(columnName, DataForGridClinic.VisibleColumns[columnName] as string);
                    this.gridViewRef.Columns[columnName].Visible = true;
                    this.gridViewRef.Columns[columnName].OptionsColumn.AllowEdit = false;
                    this.gridViewRef.Columns[columnName].OptionsColumn.AllowFocus = false;

                    this.gridViewRef.Columns[columnName].Caption = (DataForGridClinic.VisibleColumns[columnName] as InfoOfColumn).Caption;
                    this.gridViewRef.Columns[columnName].VisibleIndex = (DataForGridClinic.VisibleColumns[columnName] as InfoOfColumn).VisibleIndex;

                    #region Đưa savedFormat vào.

                    // As in the filter routines, only decimal columns receive the numeric display
                    // and edit format.
                    if (this.gridViewRef.Columns[columnName].ColumnType.Name == typeof(decimal).Name)
                    {
                        this.gridViewRef.Columns[columnName].DisplayFormat.FormatType = FormatType.Numeric;
                        this.gridViewRef.Columns[columnName].DisplayFormat.FormatString = (DataForGridClinic.VisibleColumns[columnName] as InfoOfColumn).NumbericFormatString;
                        this.gridViewRef.Columns[columnName].RealColumnEdit.EditFormat.FormatType = FormatType.Numeric;
                        this.gridViewRef.Columns[columnName].RealColumnEdit.EditFormat.FormatString = (DataForGridClinic.VisibleColumns[columnName] as InfoOfColumn).NumbericFormatString;
                    }
                    #endregion
                }
                foreach (string columnName in DataForGridClinic.VisibleColumns.Keys)
                {
                    this.gridViewRef.Columns[columnName].VisibleIndex = (DataForGridClinic.VisibleColumns[columnName] as InfoOfColumn).VisibleIndex;
                    this.gridViewRef.Columns[columnName].Width = (DataForGridClinic.VisibleColumns[columnName] as InfoOfColumn).ColumnWidth;
                }
                // All editors share one popup container, which is attached on each open.
                popupContainerEdit.PopupControl = this.popupContainerControlRef;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Handles keys typed in the cell editor itself. Enter or Tab commits through
        /// ChooseItemToEditor before the grid moves on, and Down moves into the popup list only
        /// when it is open.
        /// </summary>
        private void repositoryItemPopupContainerEdit_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
                {
                    ChooseItemToEditor();
                    // Focus goes back to the main view so the grid handles the usual Enter or Tab
                    // navigation from there.
                    this.gridViewKhoanMuc.Focus();
                }
                else if (e.KeyCode == Keys.Down)
                {
                    PopupContainerEdit pce = sender as PopupContainerEdit;
                    if (pce.IsPopupOpen)
                    {
                        // The Down key moves focus into the open list so the arrow keys can pick a
                        // row.
                        this.gridControlRef.Focus();
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private void repositoryItemPopupContainerEdit_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Every keystroke changes the edit value and pushes _LastInteract forward, so
                // timer_Tick waits until typing pauses. Only the five TaiKhoan items and the
                // DichVu item have this handler; the helper items reach the search only through
                // Popup.
                this._LastInteract = DateTime.Now;
                this._RequireSearch = true;

                // The editor that changed last becomes the target of every later search, selection
                // and popup call. Repository editors are created per cell, so this reference
                // changes as focus moves.
                this._PopupContainerEdit = sender as PopupContainerEdit;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Opening the popup counts as an interaction, so a search runs after the idle delay.
        /// </summary>
        private void repositoryItemPopupContainerEdit_Popup(object sender, EventArgs e)
        {
            try
            {
                this._LastInteract = DateTime.Now;
                this._RequireSearch = true;

                // Also makes this editor the search target, so the next tick filters with whatever
                // text the editor holds when it opens.
                this._PopupContainerEdit = sender as PopupContainerEdit;
            }
            catch (Exception)
            {
            }
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            try
            {
                // Debounce for type-ahead search: the 10 ms timer only filters once the user has
                // been idle longer than _SearchIdleTime (333 ms) and an edit has set
                // _RequireSearch. For example, typing at 100 ms per key keeps resetting
                // _LastInteract, so the filter runs once, about 333 ms after the last key.
                if ((DateTime.Now - _LastInteract).TotalMilliseconds > _SearchIdleTime && _RequireSearch)
                {
                    // A focused column without a ColumnEdit is a plain cell. The search is then
                    // skipped, so an earlier lookup editor still held in _PopupContainerEdit is
                    // not filtered.
                    if (this.gridViewKhoanMuc.FocusedColumn.ColumnEdit != null)
                    {
                        if (this._TenStoreUpper.Contains("MIREVEX"))
                            this.FilterRowsInGrid_StartWith(this.GetDataForGridClinic(_PopupContainerEdit), _PopupContainerEdit.Text);
                        else if (this._TenStoreUpper.Contains("NORRILOR"))
                            this.FilterRowsInGrid_All_TenOnly(this.GetDataForGridClinic(_PopupContainerEdit), _PopupContainerEdit.Text);
                        else
                            this.FilterRowsInGrid_All(this.GetDataForGridClinic(_PopupContainerEdit), _PopupContainerEdit.Text);
                    }
                }
                // The stock lookup uses the same 333 ms idle rule, so moving quickly through the
                // drop-down list raises RequireShowThongTinTonKho only for the row the user stops
                // on.
                if ((DateTime.Now - _LastChangeFocusHangHoa).TotalMilliseconds > _SearchIdleTime && _RequireShowTonKho)
                {
                    this.ShowTonKho();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Only stamps the time and raises the flag. The stock request itself is made later by
        /// timer_Tick through ShowTonKho, so moving through rows with the arrow keys raises no
        /// event per row.
        /// </summary>
        private void gridViewRef_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            this._LastChangeFocusHangHoa = DateTime.Now;// Xử lý trong hàm timer_Tick.
            if (!this._RequireShowTonKho)
                this._RequireShowTonKho = true;
        }

        private void ShowTonKho()
        {
            // Cleared first, so a row that can't be read is not tried again on every tick.
            if (this._RequireShowTonKho)
                this._RequireShowTonKho = false;
            // This assumes the drop-down grid has at least one selected row. Unlike the other
            // handlers it has no try block, so an exception here reaches timer_Tick's catch.
            DataRowView selectedDataRow = this.gridViewRef.GetRow(this.gridViewRef.GetSelectedRows()[0]) as DataRowView;
            // The popup source must have a Guid column named ID; a DBNull value there fails the
            // cast.
            Guid DichVuID = (Guid)selectedDataRow["ID"];
            // The event is raised only while the popup is open, so a focus change that is
            // processed after the popup has closed is dropped.
            if (RequireShowThongTinTonKho != null && this._PopupContainerEdit != null && this._PopupContainerEdit.IsPopupOpen)
                RequireShowThongTinTonKho(this, DichVuID);

            // Stamping the time again means a further focus change must also wait the full idle
            // period.
            this._LastChangeFocusHangHoa = DateTime.Now;
        }

        private void gridControlKhoanMuc_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Runs before the key checks. If no row is selected, indexing [0] throws and the
                // catch swallows Ctrl+F and Insert as well.
                int selRowHandle = this.gridViewKhoanMuc.GetSelectedRows()[0];

                // The first selected handle must be zero or more, so the new-item row, whose
                // handle is negative, is never deleted. With Editable false through
                // OptionsBehavior, Delete does nothing.
                if (e.KeyCode == Keys.Delete)
                    if (gridViewKhoanMuc.SelectedRowsCount >= 1 && gridViewKhoanMuc.GetSelectedRows()[0] >= 0 && this.OptionsBehavior.Editable)
                    {
                        // Delete and Insert only act when DataSource is a DataTable. A DataView
                        // source skips both silently, while CheckDetailKhoanMuc and the duplicate
                        // check expect a DataView.
                        if (gridControlKhoanMuc.DataSource is DataTable)
                        {
                            // One confirmation covers every selected row.
                            if (MessageBox.Show("Bạn có thực sự muốn xóa? Hành động này sẽ được ghi vào nhật ký sử dụng.", "Cảnh báo", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                            {
                                // Rows are collected before any are removed, because removing rows
                                // changes the handles that GetSelectedRows returns.
                                DataRow[] listRows = new DataRow[gridViewKhoanMuc.SelectedRowsCount];
                                for (int i = 0; i < gridViewKhoanMuc.SelectedRowsCount; i++)
                                    listRows[i] = this.gridViewKhoanMuc.GetDataRow(this.gridViewKhoanMuc.GetSelectedRows()[i]);
                                try
                                {
                                    foreach (DataRow row in listRows)
                                    {
                                        if (this.XoaKhoanMuc != null)
                                            this.XoaKhoanMuc(this, row);

                                        // The host's XoaKhoanMuc handler may set _AllowDelete to
                                        // false to keep a row, for example when it only cancels
                                        // the service. The flag is reset to true after every row,
                                        // so a veto covers only the row it was raised for.
                                        if (this._AllowDelete)
                                        {
                                            row.Table.Rows.Remove(row);
                                            row.Delete();
                                        }

                                        this._AllowDelete = true;
                                        
                                    }
                                }
                                finally
                                {
                                }
                            }
                        }
                    }

                // Toggles the auto-filter row, whose contains matching on display text was set up
                // in FormatColumns.
                if (e.KeyCode == Keys.F && e.Modifiers == Keys.Control)
                {
                    this.gridViewKhoanMuc.OptionsView.ShowAutoFilterRow = !this.gridViewKhoanMuc.OptionsView.ShowAutoFilterRow;
                }

                if (e.KeyCode == Keys.Insert)
                {
                    if (gridControlKhoanMuc.DataSource is DataTable)
                    {
                        object caseValue = null;

                        int selRowHandleAfterInsert = -1;
                        int[] selectedRowHandles = this.gridViewKhoanMuc.GetSelectedRows();

                        // With nothing selected, no row is inserted. The new-item row at the
                        // bottom, set in InitializeComponent, still lets the user add one.
                        if (selectedRowHandles != null && selectedRowHandles.Length > 0)
                        {
                            selRowHandleAfterInsert = selectedRowHandles[0];
                            try
                            {
                                // The new row is inserted at the table index equal to the first
                                // selected row handle. This matches the visible position only
                                // while the view is unsorted and unfiltered.
                                DataRow row = (gridControlKhoanMuc.DataSource as DataTable).NewRow();
                                (gridControlKhoanMuc.DataSource as DataTable).Rows.InsertAt(row, selRowHandleAfterInsert);
                            }
                            finally
                            {

                            }
                        }
                    }

                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// A rejected cell value cancels any pending type-ahead search.
        /// </summary>
        private void gridViewKhoanMuc_InvalidValueException(object sender, InvalidValueExceptionEventArgs e)
        {
            try
            {
                this._RequireSearch = false;
            }
            catch (Exception)
            {
            }
        }

        private void gridViewKhoanMuc_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            try
            {
                // Row handles start at 0, and the indicator shows numbers from 1. The new-item row
                // and group rows have negative handles and keep their default text.
                if (e.RowHandle >= 0)
                    e.Info.DisplayText = (e.RowHandle + 1).ToString();
            }
            catch (Exception)
            {
            }
        }

        private void gridViewKhoanMuc_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            //Xử lý ở gridViewKhoanMuc_CellValueChanging;
        }

        /// <summary>
        /// Raised for each edit before it is committed, so row["DichVuID"] still holds the old
        /// value for the edited row. The loop compares the new value with every data row, and i
        /// always equals tmpHandle. For example, changing row 2 to the service already in row 0
        /// matches at tmpHandle 0, where 2 != 0, so the old value is written back.
        /// </summary>
        private void gridViewKhoanMuc_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            try
            {
                // When duplicates are allowed, the stock event below is skipped too, not only the
                // duplicate check.
                if (this._AllowDuplicateRow) return;
                if (e.Column.Name == "colDichVuID")
                {
                    int i = -1;
                    for (int tmpHandle = 0; tmpHandle < gridViewKhoanMuc.DataRowCount; tmpHandle++)
                    {
                        DataRow row = gridViewKhoanMuc.GetDataRow(tmpHandle);
                        i++;
                        #region Xử lý dòng trùng.

                        int countNumberOfRowsHaveValue = 0;
                        object dr = this.gridViewKhoanMuc.GetRow(e.RowHandle);

                        // A negative row handle is the new-item row. A duplicate there deletes the
                        // pending row instead of reverting it, because it has no old value to
                        // restore.
                        if (e.Value is Guid && e.Value.Equals(row["DichVuID"]) && e.RowHandle < 0)
                        {
                            // Xử lý khi thêm mới.
                            string message = string.Format("Đã có dịch vụ trong phiếu này", new object[] { });
                            System.Windows.Forms.MessageBox.Show(message);
                            // Deleting the new-item row cancels the row that was about to be
                            // added.
                            this.gridViewKhoanMuc.DeleteRow(e.RowHandle);
                            this.gridViewKhoanMuc.FocusedColumn = e.Column;
                        }
                        else if (e.Value is Guid && e.Value.Equals(row["DichVuID"]) && e.RowHandle >= 0 && e.RowHandle != i)
                        {
                            //Xử lý khi update. Nếu đưa dữ liệu dòng trùng ngược lại như cũ.                            
                            this.gridViewKhoanMuc.SetRowCellValue(e.RowHandle, "DichVuID", this._OldDichVuValue);
                            string message = string.Format("Đã có thuốc trong phiếu này", new object[] { });
                            System.Windows.Forms.MessageBox.Show(message);
                            this.gridViewKhoanMuc.FocusedColumn = e.Column;
                        }
                        #endregion
                    }

                    // Guid.Empty counts as "no service", so clearing a cell never asks the host to
                    // show stock.
                    if (e.Value is Guid && (Guid)e.Value != Guid.Empty)
                    {
                        if (this.RequireShowThongTinTonKho != null)
                            this.RequireShowThongTinTonKho(this, (Guid)e.Value);
                    }

                    // Cleared so the search started by picking the value does not reopen the popup
                    // afterwards.
                    this._RequireSearch = false;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The captured value is what the duplicate check restores when an existing row is changed
        /// to a service already on the list.
        /// </summary>
        private void gridViewKhoanMuc_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            try
            {
                // Lưu giá trị dịch vụ cũ để so sánh khi thay đổi(Đổi dịch vụ).
                this._OldDichVuValue = this.gridViewKhoanMuc.GetRowCellValue(e.FocusedRowHandle, "DichVuID");
            }
            catch (Exception)
            {
            }
        }
        #endregion

        /// <summary>
        /// Ctrl+Space+Backspace toggles an ascending sort by service. A second press clears the
        /// sort. The sort uses display text, so it is by name.
        /// </summary>
        private void SortKhoanMucTheoTen()
        {
            try
            {
                foreach (GridColumn col in gridViewKhoanMuc.Columns)
                {
                    // Acts only on a visible colDichVuID column, so if FormatColumns hid the
                    // service column the key does nothing.
                    if ((col.Name == "colDichVuID") && (col.Visible))
                    {
                        if (col.SortOrder == DevExpress.Data.ColumnSortOrder.None)
                        {
                            col.SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
                            // BeginSort and EndSort make the new ascending order take effect at
                            // once.
                            this.gridViewKhoanMuc.BeginSort();
                            this.gridViewKhoanMuc.EndSort();
                        }
                        else if (col.SortOrder == DevExpress.Data.ColumnSortOrder.Ascending)
                        {
                            // The order cycles only None to Ascending to None. A descending sort
                            // set by clicking the header is left unchanged by this key.
                            col.SortOrder = DevExpress.Data.ColumnSortOrder.None;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private void gridViewKhoanMuc_DoubleClick(object sender, EventArgs e)
        {
            if (this.GridViewKhoanMuc_DoubleClick != null)
                this.GridViewKhoanMuc_DoubleClick();
        }

        #region Component Designer generated code

        /// <summary>
        /// The timer is created with this container, so disposing the container also stops and
        /// releases the timer.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer container, and with it the timer, before the base class disposes
        /// the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires every lookup repository item to the shared handlers. Only the five TaiKhoan items
        /// and the DichVu item get EditValueChanged, only DichVu gets ButtonClick, and MaDichVu1
        /// gets no QueryPopUp, so its popup is not given the shared container here. The timer
        /// starts enabled at 10 ms, so both debounce checks run as soon as the control exists.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridControlKhoanMuc = new DevExpress.XtraGrid.GridControl();
            this.gridViewKhoanMuc = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.rItemPopupContainerEditTaiKhoan1 = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.rItemPopupContainerEditTaiKhoan2 = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.rItemPopupContainerEditTaiKhoan3 = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.rItemPopupContainerEditTaiKhoan4 = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.rItemPopupContainerEditTaiKhoan5 = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.rItemPopupContainerEditDichVu1 = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.rItemPopupContainerEditMaDichVu1 = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.rItemPopupContainerEditDonViTinhDichVu1 = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.rItemPopupContainerEditHeSoInMaVachDichVu1 = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.rItemPopupContainerEditChiSoThongThuong = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.popupContainerControlRef = new DevExpress.XtraEditors.PopupContainerControl();
            this.gridControlRef = new DevExpress.XtraGrid.GridControl();
            this.gridViewRef = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.components = new System.ComponentModel.Container();
            this.timer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlKhoanMuc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewKhoanMuc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemPopupContainerEditTaiKhoan1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemPopupContainerEditTaiKhoan2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemPopupContainerEditTaiKhoan3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemPopupContainerEditTaiKhoan4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemPopupContainerEditTaiKhoan5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemPopupContainerEditDichVu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemPopupContainerEditMaDichVu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemPopupContainerEditDonViTinhDichVu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemPopupContainerEditHeSoInMaVachDichVu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemPopupContainerEditChiSoThongThuong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControlRef)).BeginInit();
            this.popupContainerControlRef.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlRef)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewRef)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControlKhoanMuc
            // 
            this.gridControlKhoanMuc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlKhoanMuc.Location = new System.Drawing.Point(0, 0);
            this.gridControlKhoanMuc.MainView = this.gridViewKhoanMuc;
            this.gridControlKhoanMuc.Name = "gridControlKhoanMuc";
            this.gridControlKhoanMuc.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rItemPopupContainerEditTaiKhoan1,
            this.rItemPopupContainerEditTaiKhoan2,
            this.rItemPopupContainerEditTaiKhoan3,
            this.rItemPopupContainerEditTaiKhoan4,
            this.rItemPopupContainerEditTaiKhoan5,
            this.rItemPopupContainerEditDichVu1,
            this.rItemPopupContainerEditMaDichVu1,
            this.rItemPopupContainerEditDonViTinhDichVu1,
            this.rItemPopupContainerEditHeSoInMaVachDichVu1,
            this.rItemPopupContainerEditChiSoThongThuong});
            this.gridControlKhoanMuc.Size = new System.Drawing.Size(703, 278);
            this.gridControlKhoanMuc.TabIndex = 5;
            this.gridControlKhoanMuc.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewKhoanMuc});
            this.gridControlKhoanMuc.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridControlKhoanMuc_KeyUp);
            // 
            // gridViewKhoanMuc
            // 
            this.gridViewKhoanMuc.GridControl = this.gridControlKhoanMuc;
            this.gridViewKhoanMuc.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Always;
            this.gridViewKhoanMuc.IndicatorWidth = 33;
            this.gridViewKhoanMuc.Name = "gridViewKhoanMuc";
            this.gridViewKhoanMuc.NewItemRowText = "text here";
            this.gridViewKhoanMuc.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            this.gridViewKhoanMuc.OptionsBehavior.KeepGroupExpandedOnSorting = false;
            this.gridViewKhoanMuc.OptionsCustomization.AllowGroup = false;
            this.gridViewKhoanMuc.OptionsMenu.EnableColumnMenu = false;
            this.gridViewKhoanMuc.OptionsNavigation.AutoFocusNewRow = true;
            this.gridViewKhoanMuc.OptionsSelection.UseIndicatorForSelection = false;
            this.gridViewKhoanMuc.OptionsView.ColumnAutoWidth = false;
            this.gridViewKhoanMuc.OptionsView.EnableAppearanceEvenRow = true;
            this.gridViewKhoanMuc.OptionsView.EnableAppearanceOddRow = true;
            this.gridViewKhoanMuc.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.gridViewKhoanMuc.OptionsView.ShowGroupPanel = false;
            this.gridViewKhoanMuc.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.gridViewKhoanMuc_CustomDrawRowIndicator);
            this.gridViewKhoanMuc.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridViewKhoanMuc_FocusedRowChanged);
            this.gridViewKhoanMuc.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridViewKhoanMuc_CellValueChanged);
            this.gridViewKhoanMuc.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridViewKhoanMuc_CellValueChanging);
            this.gridViewKhoanMuc.DoubleClick += new System.EventHandler(this.gridViewKhoanMuc_DoubleClick);
            this.gridViewKhoanMuc.InvalidValueException += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(this.gridViewKhoanMuc_InvalidValueException);
            // 
            // rItemPopupContainerEditTaiKhoan1
            // 
            this.rItemPopupContainerEditTaiKhoan1.AutoHeight = false;
            this.rItemPopupContainerEditTaiKhoan1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rItemPopupContainerEditTaiKhoan1.Name = "rItemPopupContainerEditTaiKhoan1";
            this.rItemPopupContainerEditTaiKhoan1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.rItemPopupContainerEditTaiKhoan1.QueryDisplayText += new DevExpress.XtraEditors.Controls.QueryDisplayTextEventHandler(this.repositoryItemPopupContainerEdit_QueryDisplayText);
            this.rItemPopupContainerEditTaiKhoan1.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.repositoryItemPopupContainerEdit_QueryPopUp);
            this.rItemPopupContainerEditTaiKhoan1.Popup += new System.EventHandler(this.repositoryItemPopupContainerEdit_Popup);
            this.rItemPopupContainerEditTaiKhoan1.EditValueChanged += new System.EventHandler(this.repositoryItemPopupContainerEdit_EditValueChanged);
            this.rItemPopupContainerEditTaiKhoan1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.repositoryItemPopupContainerEdit_KeyDown);
            // 
            // rItemPopupContainerEditTaiKhoan2
            // 
            this.rItemPopupContainerEditTaiKhoan2.AutoHeight = false;
            this.rItemPopupContainerEditTaiKhoan2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rItemPopupContainerEditTaiKhoan2.Name = "rItemPopupContainerEditTaiKhoan2";
            this.rItemPopupContainerEditTaiKhoan2.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.rItemPopupContainerEditTaiKhoan2.QueryDisplayText += new DevExpress.XtraEditors.Controls.QueryDisplayTextEventHandler(this.repositoryItemPopupContainerEdit_QueryDisplayText);
            this.rItemPopupContainerEditTaiKhoan2.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.repositoryItemPopupContainerEdit_QueryPopUp);
            this.rItemPopupContainerEditTaiKhoan2.Popup += new System.EventHandler(this.repositoryItemPopupContainerEdit_Popup);
            this.rItemPopupContainerEditTaiKhoan2.EditValueChanged += new System.EventHandler(this.repositoryItemPopupContainerEdit_EditValueChanged);
            this.rItemPopupContainerEditTaiKhoan2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.repositoryItemPopupContainerEdit_KeyDown);
            // 
            // rItemPopupContainerEditTaiKhoan3
            // 
            this.rItemPopupContainerEditTaiKhoan3.AutoHeight = false;
            this.rItemPopupContainerEditTaiKhoan3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rItemPopupContainerEditTaiKhoan3.Name = "rItemPopupContainerEditTaiKhoan3";
            this.rItemPopupContainerEditTaiKhoan3.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.rItemPopupContainerEditTaiKhoan3.QueryDisplayText += new DevExpress.XtraEditors.Controls.QueryDisplayTextEventHandler(this.repositoryItemPopupContainerEdit_QueryDisplayText);
            this.rItemPopupContainerEditTaiKhoan3.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.repositoryItemPopupContainerEdit_QueryPopUp);
            this.rItemPopupContainerEditTaiKhoan3.Popup += new System.EventHandler(this.repositoryItemPopupContainerEdit_Popup);
            this.rItemPopupContainerEditTaiKhoan3.EditValueChanged += new System.EventHandler(this.repositoryItemPopupContainerEdit_EditValueChanged);
            this.rItemPopupContainerEditTaiKhoan3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.repositoryItemPopupContainerEdit_KeyDown);
            // 
            // rItemPopupContainerEditTaiKhoan4
            // 
            this.rItemPopupContainerEditTaiKhoan4.AutoHeight = false;
            this.rItemPopupContainerEditTaiKhoan4.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rItemPopupContainerEditTaiKhoan4.Name = "rItemPopupContainerEditTaiKhoan4";
            this.rItemPopupContainerEditTaiKhoan4.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.rItemPopupContainerEditTaiKhoan4.QueryDisplayText += new DevExpress.XtraEditors.Controls.QueryDisplayTextEventHandler(this.repositoryItemPopupContainerEdit_QueryDisplayText);
            this.rItemPopupContainerEditTaiKhoan4.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.repositoryItemPopupContainerEdit_QueryPopUp);
            this.rItemPopupContainerEditTaiKhoan4.Popup += new System.EventHandler(this.repositoryItemPopupContainerEdit_Popup);
            this.rItemPopupContainerEditTaiKhoan4.EditValueChanged += new System.EventHandler(this.repositoryItemPopupContainerEdit_EditValueChanged);
            this.rItemPopupContainerEditTaiKhoan4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.repositoryItemPopupContainerEdit_KeyDown);
            // 
            // rItemPopupContainerEditTaiKhoan5
            // 
            this.rItemPopupContainerEditTaiKhoan5.AutoHeight = false;
            this.rItemPopupContainerEditTaiKhoan5.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rItemPopupContainerEditTaiKhoan5.Name = "rItemPopupContainerEditTaiKhoan5";
            this.rItemPopupContainerEditTaiKhoan5.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.rItemPopupContainerEditTaiKhoan5.QueryDisplayText += new DevExpress.XtraEditors.Controls.QueryDisplayTextEventHandler(this.repositoryItemPopupContainerEdit_QueryDisplayText);
            this.rItemPopupContainerEditTaiKhoan5.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.repositoryItemPopupContainerEdit_QueryPopUp);
            this.rItemPopupContainerEditTaiKhoan5.Popup += new System.EventHandler(this.repositoryItemPopupContainerEdit_Popup);
            this.rItemPopupContainerEditTaiKhoan5.EditValueChanged += new System.EventHandler(this.repositoryItemPopupContainerEdit_EditValueChanged);
            this.rItemPopupContainerEditTaiKhoan5.KeyDown += new System.Windows.Forms.KeyEventHandler(this.repositoryItemPopupContainerEdit_KeyDown);
            // 
            // rItemPopupContainerEditDichVu1
            // 
            this.rItemPopupContainerEditDichVu1.AutoHeight = false;
            this.rItemPopupContainerEditDichVu1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rItemPopupContainerEditDichVu1.Name = "rItemPopupContainerEditDichVu1";
            this.rItemPopupContainerEditDichVu1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.rItemPopupContainerEditDichVu1.QueryDisplayText += new DevExpress.XtraEditors.Controls.QueryDisplayTextEventHandler(this.repositoryItemPopupContainerEdit_QueryDisplayText);
            this.rItemPopupContainerEditDichVu1.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.repositoryItemPopupContainerEdit_QueryPopUp);
            this.rItemPopupContainerEditDichVu1.Popup += new System.EventHandler(this.repositoryItemPopupContainerEdit_Popup);
            this.rItemPopupContainerEditDichVu1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.rItemPopupContainerEditDichVu1_ButtonClick);
            this.rItemPopupContainerEditDichVu1.EditValueChanged += new System.EventHandler(this.repositoryItemPopupContainerEdit_EditValueChanged);
            this.rItemPopupContainerEditDichVu1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.repositoryItemPopupContainerEdit_KeyDown);
            // 
            // rItemPopupContainerEditMaDichVu1
            // 
            this.rItemPopupContainerEditMaDichVu1.AutoHeight = false;
            this.rItemPopupContainerEditMaDichVu1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rItemPopupContainerEditMaDichVu1.Name = "rItemPopupContainerEditMaDichVu1";
            this.rItemPopupContainerEditMaDichVu1.QueryDisplayText += new DevExpress.XtraEditors.Controls.QueryDisplayTextEventHandler(this.repositoryItemPopupContainerEdit_QueryDisplayText);
            this.rItemPopupContainerEditMaDichVu1.Popup += new System.EventHandler(this.repositoryItemPopupContainerEdit_Popup);
            this.rItemPopupContainerEditMaDichVu1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.repositoryItemPopupContainerEdit_KeyDown);
            // 
            // rItemPopupContainerEditDonViTinhDichVu1
            // 
            this.rItemPopupContainerEditDonViTinhDichVu1.AutoHeight = false;
            this.rItemPopupContainerEditDonViTinhDichVu1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rItemPopupContainerEditDonViTinhDichVu1.Name = "rItemPopupContainerEditDonViTinhDichVu1";
            this.rItemPopupContainerEditDonViTinhDichVu1.QueryDisplayText += new DevExpress.XtraEditors.Controls.QueryDisplayTextEventHandler(this.repositoryItemPopupContainerEdit_QueryDisplayText);
            this.rItemPopupContainerEditDonViTinhDichVu1.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.repositoryItemPopupContainerEdit_QueryPopUp);
            this.rItemPopupContainerEditDonViTinhDichVu1.Popup += new System.EventHandler(this.repositoryItemPopupContainerEdit_Popup);
            this.rItemPopupContainerEditDonViTinhDichVu1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.repositoryItemPopupContainerEdit_KeyDown);
            // 
            // rItemPopupContainerEditHeSoInMaVachDichVu1
            // 
            this.rItemPopupContainerEditHeSoInMaVachDichVu1.AutoHeight = false;
            this.rItemPopupContainerEditHeSoInMaVachDichVu1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rItemPopupContainerEditHeSoInMaVachDichVu1.Name = "rItemPopupContainerEditHeSoInMaVachDichVu1";
            this.rItemPopupContainerEditHeSoInMaVachDichVu1.QueryDisplayText += new DevExpress.XtraEditors.Controls.QueryDisplayTextEventHandler(this.repositoryItemPopupContainerEdit_QueryDisplayText);
            this.rItemPopupContainerEditHeSoInMaVachDichVu1.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.repositoryItemPopupContainerEdit_QueryPopUp);
            this.rItemPopupContainerEditHeSoInMaVachDichVu1.Popup += new System.EventHandler(this.repositoryItemPopupContainerEdit_Popup);
            this.rItemPopupContainerEditHeSoInMaVachDichVu1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.repositoryItemPopupContainerEdit_KeyDown);
            // 
            // rItemPopupContainerEditChiSoThongThuong
            // 
            this.rItemPopupContainerEditChiSoThongThuong.AutoHeight = false;
            this.rItemPopupContainerEditChiSoThongThuong.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rItemPopupContainerEditChiSoThongThuong.Name = "rItemPopupContainerEditChiSoThongThuong";
            this.rItemPopupContainerEditChiSoThongThuong.QueryDisplayText += new DevExpress.XtraEditors.Controls.QueryDisplayTextEventHandler(this.repositoryItemPopupContainerEdit_QueryDisplayText);
            this.rItemPopupContainerEditChiSoThongThuong.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.repositoryItemPopupContainerEdit_QueryPopUp);
            this.rItemPopupContainerEditChiSoThongThuong.Popup += new System.EventHandler(this.repositoryItemPopupContainerEdit_Popup);
            this.rItemPopupContainerEditChiSoThongThuong.KeyDown += new System.Windows.Forms.KeyEventHandler(this.repositoryItemPopupContainerEdit_KeyDown);
            // 
            // popupContainerControlRef
            // 
            this.popupContainerControlRef.Controls.Add(this.gridControlRef);
            this.popupContainerControlRef.Location = new System.Drawing.Point(21, 26);
            this.popupContainerControlRef.Name = "popupContainerControlRef";
            this.popupContainerControlRef.Size = new System.Drawing.Size(337, 207);
            this.popupContainerControlRef.TabIndex = 6;
            // 
            // gridControlRef
            // 
            this.gridControlRef.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlRef.Location = new System.Drawing.Point(0, 0);
            this.gridControlRef.MainView = this.gridViewRef;
            this.gridControlRef.Name = "gridControlRef";
            this.gridControlRef.Size = new System.Drawing.Size(337, 207);
            this.gridControlRef.TabIndex = 4;
            this.gridControlRef.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewRef});
            // 
            // gridViewRef
            // 
            this.gridViewRef.GridControl = this.gridControlRef;
            this.gridViewRef.Name = "gridViewRef";
            this.gridViewRef.OptionsBehavior.Editable = false;
            this.gridViewRef.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewRef.OptionsView.ShowGroupPanel = false;
            this.gridViewRef.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gridViewRef_RowClick);
            this.gridViewRef.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridViewRef_FocusedRowChanged);
            this.gridViewRef.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridViewRef_KeyUp);
            // 
            // timer
            // 
            this.timer.Enabled = true;
            this.timer.Interval = 10;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // CustomGridClinic
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.popupContainerControlRef);
            this.Controls.Add(this.gridControlKhoanMuc);
            this.Name = "CustomGridClinic";
            this.Size = new System.Drawing.Size(703, 278);
            this.Load += new System.EventHandler(this.CustomGridClinic_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlKhoanMuc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewKhoanMuc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemPopupContainerEditTaiKhoan1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemPopupContainerEditTaiKhoan2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemPopupContainerEditTaiKhoan3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemPopupContainerEditTaiKhoan4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemPopupContainerEditTaiKhoan5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemPopupContainerEditDichVu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemPopupContainerEditMaDichVu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemPopupContainerEditDonViTinhDichVu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemPopupContainerEditHeSoInMaVachDichVu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemPopupContainerEditChiSoThongThuong)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControlRef)).EndInit();
            this.popupContainerControlRef.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlRef)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewRef)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// The single drop-down container, holding gridControlRef docked to fill it. QueryPopUp
        /// attaches it to whichever editor is opening, and PopupWidth and PopupHeight resize it for
        /// all editors.
        /// </summary>
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControlRef;
        /// <summary>
        /// Editors for the TaiKhoan1ID to TaiKhoan5ID columns, assigned in FormatColumns. Their
        /// tags, set in Load, select their entries in HtDataForGridClinic.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit rItemPopupContainerEditTaiKhoan1;
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit rItemPopupContainerEditTaiKhoan2;
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit rItemPopupContainerEditTaiKhoan3;
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit rItemPopupContainerEditTaiKhoan4;
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit rItemPopupContainerEditTaiKhoan5;
        /// <summary>
        /// Editor of colDichVuID. It shows the service's Ten and is the only item whose button
        /// lists the unfiltered source.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit rItemPopupContainerEditDichVu1;
        /// <summary>
        /// Ticks every 10 ms and drives both idle checks in timer_Tick: the type-ahead search and
        /// the stock lookup.
        /// </summary>
        private System.Windows.Forms.Timer timer;
        /// <summary>
        /// Editor of the read-only Ma helper column. It shares the DichVuID tag and value, and
        /// shows the service's Ma.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit rItemPopupContainerEditMaDichVu1;
        /// <summary>
        /// Editor of the DonViTinh helper column, which shows the unit of the service in the same
        /// row.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit rItemPopupContainerEditDonViTinhDichVu1;
        /// <summary>
        /// Public main grid. Its KeyUp handler carries Delete, Insert and the Ctrl+F auto-filter
        /// toggle.
        /// </summary>
        public DevExpress.XtraGrid.GridControl gridControlKhoanMuc;
        /// <summary>
        /// QueryDisplayText shows HeSoInMaVach followed by " /Hộp" for cells using this item.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit rItemPopupContainerEditHeSoInMaVachDichVu1;
        /// <summary>
        /// Editor of the normal-range helper column, which FormatColumns adds only when
        /// _ShowChiSoThongThuong is true.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit rItemPopupContainerEditChiSoThongThuong;
    }
}
