/*
 * Provides a DevExpress user control for editing a table of lines in a main grid, where lookup
 * cells are filled from a list shown in one shared popup grid. Each lookup editor's repository Tag
 * is a key into HtDataForGrid, which gives that editor's source DataView, value and display
 * columns, and the columns to show and search. Typing marks a search as pending; a 10 ms timer
 * waits for a pause and then calls a filter method, picked by the Tag of an open form found at
 * load, which rebuilds the popup list. Enter, Tab or a row click goes through ChooseItemToEditor,
 * which writes the chosen row's value into the cell or raises InvalidValueException. Other
 * handlers delete, insert and filter lines, reject a DichVuID already used on another line, and
 * request stock info after the popup cursor rests.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;

namespace CustomControls
{
    /// <summary>
    /// Holds two grids: gridViewKhoanMuc shows the document lines, and gridViewRef sits inside
    /// popupContainerControlRef and shows the lookup list. The timer, _PopupContainerEdit and the
    /// _Require flags are the state that the event handlers share with each other.
    /// </summary>
    public class CustomGridBaoGia : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Idle window in milliseconds that timer_Tick uses both for the pending search and for the
        /// stock-info request; a larger value delays filtering after each keystroke and the request
        /// after each cursor move.
        /// </summary>
        private const int _SearchIdleTime = 333;
        /// <summary>
        /// EditValueChanged and Popup set this. It is cleared once a non-empty search has run, a
        /// value has been chosen, the drop-down button has been pressed, or the grid has reported
        /// an invalid value. While it is true, timer_Tick tries to filter on each tick once the
        /// idle window has passed.
        /// </summary>
        private bool _RequireSearch = false;
        /// <summary>
        /// Time of the last keystroke, popup opening or completed search; the idle check in
        /// timer_Tick measures from this value.
        /// </summary>
        private DateTime _LastInteract = DateTime.Now;
        /// <summary>
        /// Set when the focused row of the popup grid changes and cleared by ShowTonKho, so at most
        /// one stock-info request is pending at any time.
        /// </summary>
        private bool _RequireShowTonKho = false;
        /// <summary>
        /// Time of the last focus move in the popup grid; ShowTonKho resets it again after raising
        /// its event.
        /// </summary>
        private DateTime _LastChangeFocusHangHoa = DateTime.Now;
        /// <summary>
        /// Public so a XoaKhoanMuc handler can veto deleting the current row; it resets to true
        /// after each row.
        /// </summary>
        public bool _AllowDelete = true;
        /// <summary>
        /// Backing delegate for InvalidValueException. ChooseItemToEditor invokes it with the main
        /// view and the editor text when the text does not pick out exactly one lookup row.
        /// </summary>
        OnInvalidValueException _InvalidValueException;
        /// <summary>
        /// Invoked with no arguments from the main view's DoubleClick handler.
        /// </summary>
        OnGridViewKhoanMuc_DoubleClick _GridViewKhoanMuc_DoubleClick;
        /// <summary>
        /// Invoked by ShowTonKho for the resting popup row and by CellValueChanging for a newly
        /// entered non-empty DichVuID Guid.
        /// </summary>
        OnRequireShowThongTinTonKhoHandler _RequireShowThongTinTonKho;
        RequireHideThongTinTonKhoHandler _RequireHideThongTinTonKho;
        /// <summary>
        /// Invoked once per selected row during a confirmed Delete, before that row is removed; the
        /// handler may clear _AllowDelete to keep the row.
        /// </summary>
        OnXoaKhoanMucHandler _XoaKhoanMuc;
        /// <summary>
        /// Delegate types for the control's events; where this code raises the object-sender
        /// events, it passes this control as the sender.
        /// </summary>
        public delegate void OnInvalidValueException(GridView gridView, String inputText);
        public delegate void OnGridViewKhoanMuc_DoubleClick();
        public delegate void OnRequireShowThongTinTonKhoHandler(object sender, Guid DichVuID);
        public delegate void RequireHideThongTinTonKhoHandler(object sender);
        public delegate void OnXoaKhoanMucHandler(object sender, DataRow row);
        /// <summary>
        /// The add and remove accessors only forward to the private delegate field, so subscribing
        /// and unsubscribing follow ordinary delegate combination and removal.
        /// </summary>
        public event OnInvalidValueException InvalidValueException
        {
            add
            {
                _InvalidValueException += value;
            }
            remove
            {
                _InvalidValueException -= value;
            }
        }
        public event OnGridViewKhoanMuc_DoubleClick GridViewKhoanMuc_DoubleClick
        {
            add
            {
                _GridViewKhoanMuc_DoubleClick += value;
            }
            remove
            {
                _GridViewKhoanMuc_DoubleClick -= value;
            }
        }
        public event OnRequireShowThongTinTonKhoHandler RequireShowThongTinTonKho
        {
            add
            {
                _RequireShowThongTinTonKho += value;
            }
            remove
            {
                _RequireShowThongTinTonKho -= value;
            }
        }
        public event RequireHideThongTinTonKhoHandler RequireHideThongTinTonKho
        {
            add
            {
                _RequireHideThongTinTonKho += value;
            }
            remove
            {
                _RequireHideThongTinTonKho -= value;
            }
        }
        public event OnXoaKhoanMucHandler XoaKhoanMuc
        {
            add
            {
                _XoaKhoanMuc += value;
            }
            remove
            {
                _XoaKhoanMuc -= value;
            }
        }
        /// <summary>
        /// The editor that last changed or opened its popup; the timer and the choose logic act on
        /// it.
        /// </summary>
        PopupContainerEdit _PopupContainerEdit = null;
        /// <summary>
        /// DichVuID of the focused main row, read each time the focus moves; CellValueChanging
        /// writes it back when it rejects a duplicate on an existing row.
        /// </summary>
        object _OldDichVuValue = null;
        #region Properties
        /// <summary>
        /// Upper-cased Tag of a matching open form, read at load. While it stays empty, none of the
        /// special search modes match, and the full substring search is used.
        /// </summary>
        private string _TenStoreUpper = "";
        public bool _ShowChiSoThongThuong = false;
        /// <summary>
        /// Maps a repository item's Tag to its DataForGridClinic, which is looked up by the Tag
        /// strings assigned at load. A missing key gives null from the as cast, and the caller's
        /// try block then ends the action without a message.
        /// </summary>
        private Hashtable _HtDataForGrid = new Hashtable();
        /// <summary>
        /// The setter replaces the whole table, so the host should fill or assign it before the
        /// user opens any lookup editor.
        /// </summary>
        public Hashtable HtDataForGrid
        {
            get { return _HtDataForGrid; }
            set { _HtDataForGrid = value; }
        }
        #endregion
        #region Methods
        /// <summary>
        /// Exposes the main view's behavior options. Setting Editable to false through this
        /// property also turns off the Delete key handling in gridControlKhoanMuc_KeyUp, which
        /// checks that flag.
        /// </summary>
        public GridOptionsBehavior OptionsBehavior
        {
            get { return gridViewKhoanMuc.OptionsBehavior; }
        }
        public bool ShowFooter
        {
            get { return gridViewKhoanMuc.OptionsView.ShowFooter; }
            set { gridViewKhoanMuc.OptionsView.ShowFooter = value; }
        }
        /// <summary>
        /// Binds the main grid. Only a DataTable source enables the Delete and Insert keys, and
        /// CheckDetailKhoanMuc reads the view's DataSource as a DataView and returns false when
        /// that cast fails.
        /// </summary>
        public object DataSource
        {
            get { return gridControlKhoanMuc.DataSource; }
            set { this.gridControlKhoanMuc.DataSource = value; }
        }
        /// <summary>
        /// Both size properties resize the single popup container that every lookup editor uses, so
        /// one setting applies to all of them.
        /// </summary>
        public int PopupWidth
        {
            get { return popupContainerControlRef.Size.Width; }
            set { popupContainerControlRef.Size = new System.Drawing.Size(value, popupContainerControlRef.Size.Height); }
        }
        public int PopupHeight
        {
            get { return popupContainerControlRef.Size.Height; }
            set { popupContainerControlRef.Size = new System.Drawing.Size(popupContainerControlRef.Size.Width, value); }
        }
        /// <summary>
        /// This runs before the child controls handle the key; returning true consumes the
        /// combination, so the grid and its editors never receive it.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                // The key combination is Ctrl+Space+Backspace read as one flag value; it toggles
                // the sort of the DichVuID column.
                case Keys.Control | Keys.Space | Keys.Back:
                    SortKhoanMucTheoTen();
                    return true;

            }
            // Every other key continues through normal Windows Forms processing.
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion
        #region Constructors
        /// <summary>
        /// The constructor only builds the controls. Load then assigns the editor Tags, so
        /// HtDataForGrid lookups find nothing until the control has loaded.
        /// </summary>
        public CustomGridBaoGia()
        {
            InitializeComponent();
        }
        private void CustomGridClinic_Load(object sender, EventArgs e)
        {
            // In the designer there are no open forms or data, so the setup is skipped.
            if (this.DesignMode) return;
            // The auto filter row is on from the start; Ctrl+Y in gridControlKhoanMuc_KeyUp
            // switches it later.
            gridViewKhoanMuc.OptionsView.ShowAutoFilterRow = true;
            try
            {
                // These Tags are the keys into HtDataForGrid; the host must register a
                // DataForGridClinic under the same key for each editor.
                this.rItemPopupContainerEditVatTuHangHoa.Tag = "VatTuHanghoaID";
                this.rItemPopupContainerEditDoiTuongNghiepVu.Tag = "DoiTuongNghiepVuID";
                // An exception anywhere in this block is swallowed and leaves _TenStoreUpper
                // unchanged, so the full substring search is used.
                foreach (Form f in Application.OpenForms)
                {
                    // The last open form whose Tag contains "FRMPORTAL" sets _TenStoreUpper, which
                    // later selects the search mode.
                    if (f.Tag != null && f.Tag.ToString().ToUpper().Contains("FRMPORTAL")) _TenStoreUpper = f.Tag.ToString().ToUpper();
                }
            }
            catch (Exception exc)
            {
            }
        }
        #endregion
        #region Functions
        /// <summary>
        /// Reads the table behind the view rather than the visible rows, so lines hidden by the
        /// auto filter row still count toward the result.
        /// </summary>
        public bool CheckDetailKhoanMuc()
        {
            try
            {
                // Returns true only when at least one line exists and every line has a non-empty
                // DichVuID; an empty table counts as incomplete.
                if ((gridViewKhoanMuc.DataSource as DataView).Table.Rows.Count > 0)
                {
                    foreach (DataRow r in (gridViewKhoanMuc.DataSource as DataView).Table.Rows)
                    {
                        // A DBNull cell converts to an empty string and so counts as missing. A
                        // row in the Deleted state throws when it is read, and the catch then also
                        // returns false.
                        if (r["DichVuID"].ToString() == "" || r["DichVuID"].ToString() == Guid.Empty.ToString())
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
            catch (Exception exc)
            {
                return false;
            }
        }
        #endregion
        /// <summary>
        /// Hides every column, then shows only those listed in dv and applies their caption, width,
        /// order, read-only and tab-stop settings; a "(*)" suffix is added once for required
        /// columns.
        /// </summary>
        public void FormatColumns(DataView dv)
        {

            try
            {
                // The first pass hides every column and attaches the lookup editors by column
                // name, so any column that dv does not list stays hidden.
                foreach (GridColumn col in gridViewKhoanMuc.Columns)
                {
                    col.Visible = false;
                    switch (col.Name.ToUpper())
                    {
                        case "COLVATTUHANGHOAID": col.ColumnEdit = rItemPopupContainerEditVatTuHangHoa;
                            break;
                        case "COLDOITUONGNGHIEPVUID": col.ColumnEdit = rItemPopupContainerEditDoiTuongNghiepVu;
                            break;
                    }
                }
                // Each dv row must supply Column Name, HienThi, TenHienThi, DoRong, BatBuocNhap,
                // ReadOnly, TabStop and ThuTuHienThi. A failed cast or an unknown column name
                // throws, and the outer catch then leaves that row and all later rows unapplied.
                foreach (DataRowView r in dv)
                {
                    string colNameUpper = (string)r["Column Name"];
                    gridViewKhoanMuc.Columns[colNameUpper].Visible = (bool)r["HienThi"];
                    gridViewKhoanMuc.Columns[colNameUpper].Caption = (string)r["TenHienThi"];
                    gridViewKhoanMuc.Columns[colNameUpper].Width = (int)r["DoRong"];
                    // For example, a caption of "Qty" becomes "Qty (*)", and a second call leaves
                    // it unchanged because the caption already ends with "(*)".
                    if ((bool)r["BatBuocNhap"] && gridViewKhoanMuc.Columns[colNameUpper].Caption.EndsWith("(*)") == false) gridViewKhoanMuc.Columns[colNameUpper].Caption = gridViewKhoanMuc.Columns[colNameUpper].Caption + " (*)";
                    gridViewKhoanMuc.Columns[colNameUpper].OptionsColumn.AllowEdit = !(bool)r["ReadOnly"];
                    // TabStop is set to the inverse of the "TabStop" flag in the settings row.
                    gridViewKhoanMuc.Columns[colNameUpper].OptionsColumn.TabStop = !(bool)r["TabStop"];
                    // Sorting by display text makes lookup columns sort by the text shown through
                    // QueryDisplayText rather than by the stored value.
                    gridViewKhoanMuc.Columns[colNameUpper].SortMode = ColumnSortMode.DisplayText;
                    // A ThuTuHienThi of -1 hides the column again even when HienThi is true,
                    // because in the grid a negative visible index means the column is not shown.
                    gridViewKhoanMuc.Columns[colNameUpper].VisibleIndex = (int)r["ThuTuHienThi"];
                }
                // This covers every column, hidden ones included, so a value typed in the auto
                // filter row matches anywhere within a cell's displayed text.
                foreach (GridColumn c in gridViewKhoanMuc.Columns)
                {
                    c.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
                    c.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
                }
            }
            catch (Exception exc)
            {
            }
        }

        /// <summary>
        /// Returns a new empty DataForGridClinic only when reading Properties throws; when the key
        /// is missing, the as cast still gives null.
        /// </summary>
        private DataForGridClinic GetDataForGridClinic(PopupContainerEdit popupContainerEdit)
        {
            DataForGridClinic dataForGridClinic = new DataForGridClinic();
            try
            {
                RepositoryItemPopupContainerEdit repository = popupContainerEdit.Properties;
                dataForGridClinic = _HtDataForGrid[repository.Tag] as DataForGridClinic;
            }
            catch (Exception exc)
            {
            }
            return dataForGridClinic;
        }
        /// <summary>
        /// Overload for the case where QueryDisplayText is raised with the repository item itself
        /// as the sender; it returns null on any failure.
        /// </summary>
        private DataForGridClinic GetDataForGridClinic(RepositoryItemPopupContainerEdit repositoryItemPopupContainerEdit)
        {
            try
            {
                DataForGridClinic dataForGridClinic = _HtDataForGrid[repositoryItemPopupContainerEdit.Tag] as DataForGridClinic;
                return dataForGridClinic;
            }
            catch (Exception exc)
            {
                return null;
            }
        }
        /// <summary>
        /// Substring search: string columns use LIKE '%text%' and integer-typed columns use
        /// equality, all joined with OR; "ab" over Ten and Ma gives "Ten LIKE '%ab%' OR Ma LIKE
        /// '%ab%'".
        /// </summary>
        private void FilterRowsInGrid_All(DataForGridClinic DataForGridClinic, String textToFind)
        {
            try
            {
                // A null lookup skips the binding, but the column rebuild below then reads
                // VisibleColumns and throws, and the outer catch ends the call without changing
                // the popup.
                if (DataForGridClinic != null)
                {
                    // Empty text rebinds the whole source view instead of building a filter.
                    if (textToFind != "")
                    {
                        String filterString = "";
                        foreach (object key in DataForGridClinic.VisibleColumns.Keys)
                        {
                            // Only columns marked FilterBy are searched; the other visible columns
                            // are shown but never matched.
                            if ((DataForGridClinic.VisibleColumns[key] as InfoOfColumn).FilterBy)
                            {
                                // The inner try skips a key that the source table does not
                                // contain, so a bad VisibleColumns entry drops only its own term
                                // from the filter.
                                try
                                {
                                    if (DataForGridClinic.DataSource.Table.Columns[(String)key].DataType == typeof(String))
                                    {
                                        // Single quotes are doubled so the text stays inside the
                                        // DataView filter literal; % and * inside the text are not
                                        // escaped and still act as wildcards.
                                        filterString += String.Format("{0} LIKE '%{1}%' OR ", key, textToFind.Replace("'", "''"));
                                    }
                                    else if (DataForGridClinic.DataSource.Table.Columns[(String)key].DataType.ToString().ToLower().IndexOf("int") >= 0)
                                    {
                                        // Any column whose type name contains "int", such as
                                        // System.Int32 or System.Int64, is matched by equality.
                                        // The term is added only when the whole text parses as a
                                        // long: "12" gives "Ma = 12 OR ", while "ab" adds nothing
                                        // for that column.
                                        long number;
                                        if (long.TryParse(textToFind, out number)) filterString += String.Format("{0} = {1} OR ", key, textToFind.Replace("'", "''"));
                                    }
                                }
                                catch (Exception exc)
                                {
                                }
                            }
                        }
                        // Strips the trailing " OR " (4 characters); if no column took part the
                        // filter becomes "1 = 1" and every row shows.
                        if (filterString.EndsWith(" OR ")) filterString = filterString.Substring(0, filterString.Length - 4);
                        else filterString = "1 = 1";
                        // Sort is by "Ten" for most tables and by "SoHieu" for the "TaiKhoan"
                        // table; ToTable copies the rows, so the popup never edits the source
                        // view.
                        if (DataForGridClinic.DataSource.Table.Columns.Contains("Ten") && DataForGridClinic.DataSource.Table.TableName != "TaiKhoan")
                            gridControlRef.DataSource = new DataView(DataForGridClinic.DataSource.ToTable(), filterString, "Ten", DataViewRowState.CurrentRows);
                        else if (DataForGridClinic.DataSource.Table.Columns.Contains("SoHieu") && DataForGridClinic.DataSource.Table.TableName == "TaiKhoan")
                            gridControlRef.DataSource = new DataView(DataForGridClinic.DataSource.ToTable(), filterString, "SoHieu", DataViewRowState.CurrentRows);
                        else gridControlRef.DataSource = new DataView(DataForGridClinic.DataSource.ToTable(), filterString, "", DataViewRowState.CurrentRows);
                    }
                    else
                    {
                        // An empty search binds the source view itself rather than a copied table.
                        gridControlRef.DataSource = DataForGridClinic.DataSource;
                    }
                }
                // The popup columns are rebuilt on every search from VisibleColumns; each key must
                // exist in the data source or the Decimal format step fails.
                gridViewRef.Columns.Clear();
                // Keys are cast to string here, and each one must have a VisibleColumns entry of
                // type InfoOfColumn, or the cast leaves null and reading Caption throws.
                foreach (string key in DataForGridClinic.VisibleColumns.Keys)
                {
                    GridColumn col = new GridColumn();
                    col.Caption = (DataForGridClinic.VisibleColumns[key] as InfoOfColumn).Caption;
                    col.FieldName = key;
                    col.VisibleIndex = (DataForGridClinic.VisibleColumns[key] as InfoOfColumn).VisibleIndex;
                    col.Visible = true;
                    col.OptionsColumn.AllowEdit = false;
                    col.OptionsColumn.AllowFocus = false;
                    // Every popup column gets this control's Name; the later loop finds each
                    // column's settings through FieldName instead.
                    col.Name = this.Name;
                    gridViewRef.Columns.Add(col);
                    // ColumnType comes from the bound source, so Decimal columns are formatted
                    // only once a source is bound. A NumbericFormatString of "N2" would show
                    // 1234.5 as 1,234.50 under an en-US culture.
                    if (col.ColumnType.Name == "Decimal")
                    {
                        col.DisplayFormat.FormatType = FormatType.Numeric;
                        col.DisplayFormat.FormatString = (DataForGridClinic.VisibleColumns[key] as InfoOfColumn).NumbericFormatString;
                        col.RealColumnEdit.EditFormat.FormatType = FormatType.Numeric;
                        col.RealColumnEdit.EditFormat.FormatString = (DataForGridClinic.VisibleColumns[key] as InfoOfColumn).NumbericFormatString;
                    }
                }
                foreach (GridColumn col in gridViewRef.Columns)
                {
                    // VisibleIndex is applied a second time after all columns exist because
                    // indexes set while columns are still being added can shift.
                    col.VisibleIndex = (DataForGridClinic.VisibleColumns[col.FieldName] as InfoOfColumn).VisibleIndex;
                    // A ColumnWidth of zero or less keeps the width the grid assigned.
                    if ((DataForGridClinic.VisibleColumns[col.FieldName] as InfoOfColumn).ColumnWidth > 0) col.Width = (DataForGridClinic.VisibleColumns[col.FieldName] as InfoOfColumn).ColumnWidth;
                }
                try
                {
                    // An empty search only rebinds; the popup is opened and the search flag
                    // cleared only for a non-empty text.
                    if (textToFind != "")
                    {
                        // ShowPopup reopens the list with the new rows, and Focus returns the
                        // caret to the editor so typing can continue without a click.
                        _PopupContainerEdit.ShowPopup();
                        _PopupContainerEdit.Focus();
                        _RequireSearch = false;
                        _LastInteract = DateTime.Now;
                    }
                }
                catch (Exception exc)
                {
                }
            }
            catch (Exception exc)
            {
            }
        }
        /// <summary>
        /// Same as FilterRowsInGrid_All except that for the "DichVu" table string columns match by
        /// prefix (LIKE 'text%').
        /// </summary>
        private void FilterRowsInGrid_StartWith(DataForGridClinic DataForGridClinic, String textToFind)
        {
            try
            {
                if (DataForGridClinic != null)
                {
                    if (textToFind != "")
                    {
                        String filterString = "";
                        foreach (object key in DataForGridClinic.VisibleColumns.Keys)
                        {
                            if ((DataForGridClinic.VisibleColumns[key] as InfoOfColumn).FilterBy)
                            {
                                try
                                {
                                    // The table name is read from the source view's Table. For
                                    // "DichVu", "ab" matches "abc" but not "xab", because the
                                    // pattern has no leading wildcard.
                                    if (DataForGridClinic.DataSource != null && DataForGridClinic.DataSource.Table.TableName == "DichVu")
                                    {
                                        if (DataForGridClinic.DataSource.Table.Columns[(String)key].DataType == typeof(String))
                                        {
                                            filterString += String.Format("{0} LIKE '{1}%' OR ", key, textToFind.Replace("'", "''"));
                                        }
                                        else if (DataForGridClinic.DataSource.Table.Columns[(String)key].DataType.ToString().ToLower().IndexOf("int") >= 0)
                                        {
                                            long number; if (long.TryParse(textToFind, out number)) filterString += String.Format("{0} = {1} OR ", key, textToFind.Replace("'", "''"));
                                        }
                                    }
                                    else
                                    {
                                        // Every other table gets the same substring terms as in
                                        // FilterRowsInGrid_All.
                                        if (DataForGridClinic.DataSource.Table.Columns[(String)key].DataType == typeof(String))
                                        {
                                            filterString += String.Format("{0} LIKE '%{1}%' OR ", key, textToFind.Replace("'", "''"));
                                        }
                                        else if (DataForGridClinic.DataSource.Table.Columns[(String)key].DataType.ToString().ToLower().IndexOf("int") >= 0)
                                        {
                                            long number; if (long.TryParse(textToFind, out number)) filterString += String.Format("{0} = {1} OR ", key, textToFind.Replace("'", "''"));
                                        }
                                    }
                                }
                                catch (Exception exc)
                                {
                                }
                            }
                        }
                        if (filterString.EndsWith(" OR ")) filterString = filterString.Substring(0, filterString.Length - 4);
                        else filterString = "1 = 1";
                        if (DataForGridClinic.DataSource.Table.Columns.Contains("Ten") && DataForGridClinic.DataSource.Table.TableName != "TaiKhoan")
                            gridControlRef.DataSource = new DataView(DataForGridClinic.DataSource.ToTable(), filterString, "Ten", DataViewRowState.CurrentRows);
                        else if (DataForGridClinic.DataSource.Table.Columns.Contains("SoHieu") && DataForGridClinic.DataSource.Table.TableName == "TaiKhoan")
                            gridControlRef.DataSource = new DataView(DataForGridClinic.DataSource.ToTable(), filterString, "SoHieu", DataViewRowState.CurrentRows);
                        else gridControlRef.DataSource = new DataView(DataForGridClinic.DataSource.ToTable(), filterString, "", DataViewRowState.CurrentRows);
                    }
                    else
                    {
                        gridControlRef.DataSource = DataForGridClinic.DataSource;
                    }
                }
                // From here on, rebuilding the columns and reopening the popup proceed step for
                // step as in FilterRowsInGrid_All.
                gridViewRef.Columns.Clear();
                foreach (string key in DataForGridClinic.VisibleColumns.Keys)
                {
                    GridColumn col = new GridColumn();
                    col.Caption = (DataForGridClinic.VisibleColumns[key] as InfoOfColumn).Caption;
                    col.FieldName = key;
                    col.VisibleIndex = (DataForGridClinic.VisibleColumns[key] as InfoOfColumn).VisibleIndex;
                    col.Visible = true;
                    col.OptionsColumn.AllowEdit = false;
                    col.OptionsColumn.AllowFocus = false;
                    col.Name = this.Name;
                    gridViewRef.Columns.Add(col);
                    if (col.ColumnType.Name == "Decimal")
                    {
                        col.DisplayFormat.FormatType = FormatType.Numeric;
                        col.DisplayFormat.FormatString = (DataForGridClinic.VisibleColumns[key] as InfoOfColumn).NumbericFormatString;
                        col.RealColumnEdit.EditFormat.FormatType = FormatType.Numeric;
                        col.RealColumnEdit.EditFormat.FormatString = (DataForGridClinic.VisibleColumns[key] as InfoOfColumn).NumbericFormatString;
                    }
                }
                foreach (GridColumn col in gridViewRef.Columns)
                {
                    col.VisibleIndex = (DataForGridClinic.VisibleColumns[col.FieldName] as InfoOfColumn).VisibleIndex;
                    if ((DataForGridClinic.VisibleColumns[col.FieldName] as InfoOfColumn).ColumnWidth > 0) col.Width = (DataForGridClinic.VisibleColumns[col.FieldName] as InfoOfColumn).ColumnWidth;
                }
                try
                {
                    if (textToFind != "")
                    {
                        _PopupContainerEdit.ShowPopup();
                        _PopupContainerEdit.Focus();
                        _RequireSearch = false;
                        _LastInteract = DateTime.Now;
                    }
                }
                catch (Exception exc)
                {
                }
            }
            catch (Exception exc)
            {
            }
        }
        /// <summary>
        /// Substring search; for the "DichVu" table the loop stops at the "Ten" column, so columns
        /// after it in VisibleColumns are not searched.
        /// </summary>
        private void FilterRowsInGrid_All_TenOnly(DataForGridClinic DataForGridClinic, String textToFind)
        {
            try
            {
                if (DataForGridClinic != null)
                {
                    if (textToFind != "")
                    {
                        String filterString = "";
                        foreach (object key in DataForGridClinic.VisibleColumns.Keys)
                        {
                            if ((DataForGridClinic.VisibleColumns[key] as InfoOfColumn).FilterBy)
                            {
                                try
                                {
                                    if (DataForGridClinic.DataSource.Table.Columns[(String)key].DataType == typeof(String))
                                    {
                                        // ToTable copies the view, and the copy keeps the source
                                        // table's name, so this compares the same name as
                                        // Table.TableName would.
                                        if (DataForGridClinic.DataSource.ToTable().TableName == "DichVu" && (String)key == "Ten")
                                        {
                                            filterString += String.Format("{0} LIKE '%{1}%' OR ", key, textToFind.Replace("'", "''"));
                                            // The break leaves the whole key loop. If enumeration
                                            // yields Ma, Ten, DonVi in that order, the filter is
                                            // "Ma LIKE '%x%' OR Ten LIKE '%x%'" and DonVi is not
                                            // searched; a key enumerated before Ten is still
                                            // included.
                                            break;
                                        }
                                        filterString += String.Format("{0} LIKE '%{1}%' OR ", key, textToFind.Replace("'", "''"));
                                    }
                                    else if (DataForGridClinic.DataSource.Table.Columns[(String)key].DataType.ToString().ToLower().IndexOf("int") >= 0)
                                    {
                                        long number; if (long.TryParse(textToFind, out number)) filterString += String.Format("{0} = {1} OR ", key, textToFind.Replace("'", "''"));
                                    }
                                }
                                catch (Exception exc)
                                {
                                }
                            }                           
                        }
                        if (filterString.EndsWith(" OR ")) filterString = filterString.Substring(0, filterString.Length - 4);
                        else filterString = "1 = 1";
                        if (DataForGridClinic.DataSource.Table.Columns.Contains("Ten") && DataForGridClinic.DataSource.Table.TableName != "TaiKhoan")
                            gridControlRef.DataSource = new DataView(DataForGridClinic.DataSource.ToTable(), filterString, "Ten", DataViewRowState.CurrentRows);
                        else if (DataForGridClinic.DataSource.Table.Columns.Contains("SoHieu") && DataForGridClinic.DataSource.Table.TableName == "TaiKhoan")
                            gridControlRef.DataSource = new DataView(DataForGridClinic.DataSource.ToTable(), filterString, "SoHieu", DataViewRowState.CurrentRows);
                        else gridControlRef.DataSource = new DataView(DataForGridClinic.DataSource.ToTable(), filterString, "", DataViewRowState.CurrentRows);
                    }
                    else
                    {
                        gridControlRef.DataSource = DataForGridClinic.DataSource;
                    }
                }
                // The column rebuild and the reopening of the popup below match the other filter
                // methods.
                gridViewRef.Columns.Clear();
                foreach (string key in DataForGridClinic.VisibleColumns.Keys)
                {
                    GridColumn col = new GridColumn();
                    col.Caption = (DataForGridClinic.VisibleColumns[key] as InfoOfColumn).Caption;
                    col.FieldName = key;
                    col.VisibleIndex = (DataForGridClinic.VisibleColumns[key] as InfoOfColumn).VisibleIndex;
                    col.Visible = true;
                    col.OptionsColumn.AllowEdit = false;
                    col.OptionsColumn.AllowFocus = false;
                    col.Name = this.Name;
                    gridViewRef.Columns.Add(col);
                    if (col.ColumnType.Name == "Decimal")
                    {
                        col.DisplayFormat.FormatType = FormatType.Numeric;
                        col.DisplayFormat.FormatString = (DataForGridClinic.VisibleColumns[key] as InfoOfColumn).NumbericFormatString;
                        col.RealColumnEdit.EditFormat.FormatType = FormatType.Numeric;
                        col.RealColumnEdit.EditFormat.FormatString = (DataForGridClinic.VisibleColumns[key] as InfoOfColumn).NumbericFormatString;
                    }
                }
                foreach (GridColumn col in gridViewRef.Columns)
                {
                    col.VisibleIndex = (DataForGridClinic.VisibleColumns[col.FieldName] as InfoOfColumn).VisibleIndex;
                    if ((DataForGridClinic.VisibleColumns[col.FieldName] as InfoOfColumn).ColumnWidth > 0) col.Width = (DataForGridClinic.VisibleColumns[col.FieldName] as InfoOfColumn).ColumnWidth;
                }
                try
                {
                    if (textToFind != "")
                    {
                        _PopupContainerEdit.ShowPopup();
                        _PopupContainerEdit.Focus();
                        _RequireSearch = false;
                        _LastInteract = DateTime.Now;
                    }
                }
                catch (Exception exc)
                {
                }
            }
            catch (Exception exc)
            {
            }
        }
        /// <summary>
        /// Like FilterRowsInGrid_All_TenOnly, but "Ten" in "DichVu" is matched by prefix while
        /// earlier string columns keep substring matching.
        /// </summary>
        private void FilterRowsInGrid_StartWith_TenOnly(DataForGridClinic DataForGridClinic, String textToFind)
        {
            try
            {
                if (DataForGridClinic != null)
                {
                    if (textToFind != "")
                    {
                        String filterString = "";
                        foreach (object key in DataForGridClinic.VisibleColumns.Keys)
                        {
                            if ((DataForGridClinic.VisibleColumns[key] as InfoOfColumn).FilterBy)
                            {
                                try
                                {
                                    if (DataForGridClinic.DataSource.Table.Columns[(String)key].DataType == typeof(String))
                                    {
                                        if (DataForGridClinic.DataSource.ToTable().TableName == "DichVu" && (String)key == "Ten")
                                        {
                                            // For "DichVu", the Ten term is written as "Ten LIKE
                                            // 'ab%'" and ends the loop. String keys enumerated
                                            // earlier keep '%ab%', and in other tables every
                                            // string key uses '%ab%'.
                                            filterString += String.Format("{0} LIKE '{1}%' OR ", key, textToFind.Replace("'", "''"));
                                            break;
                                        }
                                        filterString += String.Format("{0} LIKE '%{1}%' OR ", key, textToFind.Replace("'", "''"));
                                    }
                                    else if (DataForGridClinic.DataSource.Table.Columns[(String)key].DataType.ToString().ToLower().IndexOf("int") >= 0)
                                    {
                                        long number; if (long.TryParse(textToFind, out number)) filterString += String.Format("{0} = {1} OR ", key, textToFind.Replace("'", "''"));
                                    }
                                }
                                catch (Exception exc)
                                {
                                }
                            }
                        }
                        if (filterString.EndsWith(" OR ")) filterString = filterString.Substring(0, filterString.Length - 4);
                        else filterString = "1 = 1";
                        if (DataForGridClinic.DataSource.Table.Columns.Contains("Ten") && DataForGridClinic.DataSource.Table.TableName != "TaiKhoan")
                            gridControlRef.DataSource = new DataView(DataForGridClinic.DataSource.ToTable(), filterString, "Ten", DataViewRowState.CurrentRows);
                        else if (DataForGridClinic.DataSource.Table.Columns.Contains("SoHieu") && DataForGridClinic.DataSource.Table.TableName == "TaiKhoan")
                            gridControlRef.DataSource = new DataView(DataForGridClinic.DataSource.ToTable(), filterString, "SoHieu", DataViewRowState.CurrentRows);
                        else gridControlRef.DataSource = new DataView(DataForGridClinic.DataSource.ToTable(), filterString, "", DataViewRowState.CurrentRows);
                    }
                    else
                    {
                        gridControlRef.DataSource = DataForGridClinic.DataSource;
                    }
                }
                gridViewRef.Columns.Clear();
                foreach (string key in DataForGridClinic.VisibleColumns.Keys)
                {
                    GridColumn col = new GridColumn();
                    col.Caption = (DataForGridClinic.VisibleColumns[key] as InfoOfColumn).Caption;
                    col.FieldName = key;
                    col.VisibleIndex = (DataForGridClinic.VisibleColumns[key] as InfoOfColumn).VisibleIndex;
                    col.Visible = true;
                    col.OptionsColumn.AllowEdit = false;
                    col.OptionsColumn.AllowFocus = false;
                    col.Name = this.Name;
                    gridViewRef.Columns.Add(col);
                    if (col.ColumnType.Name == "Decimal")
                    {
                        col.DisplayFormat.FormatType = FormatType.Numeric;
                        col.DisplayFormat.FormatString = (DataForGridClinic.VisibleColumns[key] as InfoOfColumn).NumbericFormatString;
                        col.RealColumnEdit.EditFormat.FormatType = FormatType.Numeric;
                        col.RealColumnEdit.EditFormat.FormatString = (DataForGridClinic.VisibleColumns[key] as InfoOfColumn).NumbericFormatString;
                    }
                }
                foreach (GridColumn col in gridViewRef.Columns)
                {
                    col.VisibleIndex = (DataForGridClinic.VisibleColumns[col.FieldName] as InfoOfColumn).VisibleIndex;
                    if ((DataForGridClinic.VisibleColumns[col.FieldName] as InfoOfColumn).ColumnWidth > 0) col.Width = (DataForGridClinic.VisibleColumns[col.FieldName] as InfoOfColumn).ColumnWidth;
                }
                try
                {
                    if (textToFind != "")
                    {
                        _PopupContainerEdit.ShowPopup();
                        _PopupContainerEdit.Focus();
                        _RequireSearch = false;
                        _LastInteract = DateTime.Now;
                    }
                }
                catch (Exception exc)
                {
                }
            }
            catch (Exception exc)
            {
            }
        }
        /// <summary>
        /// Commits a lookup into the focused main cell. It uses the popup's selected row while the
        /// popup is open, and an exact-match search of the typed text while it is closed. The Enter
        /// and Tab handlers and the popup row click call it.
        /// </summary>
        private void ChooseItemToEditor()
        {
            try
            {
                // Saved before anything changes, so that a failed closed-popup search can put the
                // previous value back.
                object OldEditingValue = gridViewKhoanMuc.EditingValue;
                try
                {
                    // With the popup open the chosen value comes from the single selected popup
                    // row; with it closed the typed text must exactly match one row, otherwise the
                    // old value is kept and InvalidValueException is raised.
                    if (_PopupContainerEdit != null && _PopupContainerEdit.IsPopupOpen)
                    {
                        // Exactly one selected row is required; with none, InvalidValueException
                        // is raised with the typed text, and with more than one, nothing is
                        // chosen.
                        if (gridViewRef.GetSelectedRows().Length == 1)
                        {
                            // When no editor is active, the first Enter only opens the editor and
                            // sets no value; a second Enter is needed to choose.
                            if (gridViewKhoanMuc.ActiveEditor == null) gridViewKhoanMuc.ShowEditor();
                            else
                            {
                                // Looks up the DataForGridClinic through the main view's active
                                // editor rather than _PopupContainerEdit.
                                PopupContainerEdit popupcontaineredit = gridViewKhoanMuc.ActiveEditor as PopupContainerEdit;
                                DataRowView rv = gridViewRef.GetRow(gridViewRef.GetSelectedRows()[0]) as DataRowView;
                                // Writes the row's ValueColumn value, such as an ID, and not its
                                // display text; QueryDisplayText later turns that value back into
                                // the text shown in the cell.
                                object objectValue = rv[GetDataForGridClinic(popupcontaineredit).ValueColumn];
                                gridViewKhoanMuc.EditingValue = objectValue;
                                if (popupcontaineredit.IsPopupOpen) popupcontaineredit.ClosePopup();
                                // Clearing the popup source makes QueryPopUp rebind the full list
                                // next time instead of showing the last filtered view.
                                gridControlRef.DataSource = null;
                            }
                        }
                        else if (gridViewRef.GetSelectedRows().Length == 0)
                        {
                            if (_InvalidValueException != null) _InvalidValueException(gridViewKhoanMuc, _PopupContainerEdit.Text);
                        }
                    }
                    else if (_PopupContainerEdit != null && !_PopupContainerEdit.IsPopupOpen)
                    {
                        // If no DataForGridClinic is registered, the code here throws, and the
                        // catch below tries the lookup again and fails the same way; the outer
                        // catch then swallows that failure.
                        DataForGridClinic dataForGridClinic = GetDataForGridClinic(_PopupContainerEdit);
                        String filterString = "";
                        foreach (object key in dataForGridClinic.VisibleColumns.Keys)
                        {
                            String sKey = (String)key;
                            if ((dataForGridClinic.VisibleColumns[sKey] as InfoOfColumn).FilterBy)
                            {
                                try
                                {
                                    if (dataForGridClinic.DataSource.Table.Columns[sKey].DataType == typeof(String) && _PopupContainerEdit.Text.Trim() != "")
                                    {
                                        // Closed-popup lookup uses equality, not LIKE, so "abc"
                                        // matches only a row whose filter column is exactly "abc";
                                        // blank text adds no terms and falls back to "1 = 1".
                                        filterString += String.Format("{0} = '{1}' OR ", sKey, _PopupContainerEdit.Text.Replace("'", "''"));
                                    }
                                    else if (dataForGridClinic.DataSource.Table.Columns[sKey].DataType.ToString().ToLower().IndexOf("int") >= 0 && _PopupContainerEdit.Text.Trim() != "")
                                    {
                                        long number; if (long.TryParse(_PopupContainerEdit.Text, out number)) filterString += String.Format("{0} = {1} OR ", sKey, _PopupContainerEdit.Text.Replace("'", "''"));
                                    }
                                }
                                catch (Exception exc)
                                {
                                }
                            }
                        }
                        // With no terms the filter becomes "1 = 1", which matches every row, so
                        // the count equals 1 only when the list itself holds a single row.
                        if (filterString.EndsWith(" OR ")) filterString = filterString.Substring(0, filterString.Length - 4);
                        else filterString = "1 = 1";
                        // Sorted by Ten when that column exists. Exactly one match sets the value,
                        // so "abc" that matches two rows, or no row, keeps the old value and
                        // raises InvalidValueException.
                        DataView dataViewKetQua = new DataView(dataForGridClinic.DataSource.ToTable(), filterString, dataForGridClinic.DataSource.Table.Columns.Contains("Ten") ? "Ten" : "", DataViewRowState.CurrentRows);
                        if (dataViewKetQua.Count == 1) gridViewKhoanMuc.EditingValue = dataViewKetQua[0][dataForGridClinic.ValueColumn];
                        else
                        {
                            gridViewKhoanMuc.EditingValue = OldEditingValue;
                            if (_InvalidValueException != null) _InvalidValueException(gridViewKhoanMuc, _PopupContainerEdit.Text);
                        }
                    }
                    // Cleared on every path that reaches this point, including the invalid cases,
                    // so the timer does not rerun the search for text that was just handled.
                    _RequireSearch = false;
                }
                catch (Exception exc)
                {
                    // This repeats the closed-popup lookup when the first attempt throws, this
                    // time without the blank-text guard.
                    if (_PopupContainerEdit != null && _PopupContainerEdit.IsPopupOpen == false)
                    {
                        DataForGridClinic dataForGridClinic = GetDataForGridClinic(_PopupContainerEdit);
                        String filterString = "";
                        foreach (object key in dataForGridClinic.VisibleColumns.Keys)
                        {
                            String sKey = (String)key;
                            if ((dataForGridClinic.VisibleColumns[sKey] as InfoOfColumn).FilterBy)
                            {
                                try
                                {
                                    if (dataForGridClinic.DataSource.Table.Columns[sKey].DataType == typeof(String))
                                    {
                                        filterString += String.Format("{0} = '{1}' OR ", sKey, _PopupContainerEdit.Text.Replace("'", "''"));
                                    }
                                    else if (dataForGridClinic.DataSource.Table.Columns[sKey].DataType.ToString().ToLower().IndexOf("int") >= 0)
                                    {
                                        long number; if (long.TryParse(_PopupContainerEdit.Text, out number)) filterString += String.Format("{0} = {1} OR ", sKey, _PopupContainerEdit.Text.Replace("'", "''"));
                                    }
                                }
                                catch (Exception exc1)
                                {
                                }
                            }
                        }
                        if (filterString.EndsWith(" OR ")) filterString = filterString.Substring(0, filterString.Length - 4);
                        else filterString = "1 = 1";
                        DataView dataViewKetQua = new DataView(dataForGridClinic.DataSource.ToTable(), filterString, "Ten", DataViewRowState.CurrentRows);
                        if (dataViewKetQua.Count == 1) gridViewKhoanMuc.EditingValue = dataViewKetQua[0][dataForGridClinic.ValueColumn];
                        else
                        {
                            gridViewKhoanMuc.EditingValue = OldEditingValue;
                            if (_InvalidValueException != null) _InvalidValueException(gridViewKhoanMuc, _PopupContainerEdit.Text);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        private void gridViewRef_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
                {
                    // A negative FocusedRowHandle means no data row is focused; the choice is then
                    // skipped, but focus still goes back to the main grid below.
                    if (gridViewRef.FocusedRowHandle >= 0)
                    {
                        ChooseItemToEditor();
                        gridViewKhoanMuc.Focus();
                    }
                    // If an in-place editor is still open after the choice, focus returns to it so
                    // the user can keep typing in the cell.
                    if (gridViewKhoanMuc.ActiveEditor != null)
                    {
                        gridViewKhoanMuc.ActiveEditor.Focus();
                    }
                }
            }
            catch (Exception exc)
            {
            }
        }
        private void gridViewRef_RowClick(object sender, RowClickEventArgs e)
        {
            try
            {
                // A click commits at once, but only when a data row is focused, so the list does
                // not need an extra Enter.
                if (gridViewRef.FocusedRowHandle >= 0)
                {
                    ChooseItemToEditor();
                }
            }
            catch (Exception exc)
            {
            }
        }
        /// <summary>
        /// The drop-down button resets the popup to the full list by filtering with empty text; the
        /// mode is chosen the same way as in timer_Tick.
        /// </summary>
        private void rItemPopupContainerEditDichVu1_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // The search mode depends on the upper-cased form Tag found at load: prefix search,
            // name-only search, or full substring search.
            if (this._TenStoreUpper.Contains("MIREVEX"))
                FilterRowsInGrid_StartWith(GetDataForGridClinic(_PopupContainerEdit), "");
            else if (this._TenStoreUpper.Contains("NORRILOR"))
                FilterRowsInGrid_All_TenOnly(GetDataForGridClinic(_PopupContainerEdit), "");
            else FilterRowsInGrid_All(GetDataForGridClinic(_PopupContainerEdit), "");
            // Cleared so that the pending search does not at once filter the full list back down
            // by the old text.
            _RequireSearch = false;
        }
        /// <summary>
        /// Turns the stored value into text for the main grid by selecting from the lookup table;
        /// when no row matches, DisplayText keeps the value the grid computed.
        /// </summary>
        private void repositoryItemPopupContainerEdit_QueryDisplayText(object sender, DevExpress.XtraEditors.Controls.QueryDisplayTextEventArgs e)
        {
            #region...
            try
            {
                DataForGridClinic dataForGridClinic = null;
                String sRepositoryItemPopupContainerEditTag = "";
                if (sender is RepositoryItemPopupContainerEdit)
                {
                    dataForGridClinic = GetDataForGridClinic(sender as RepositoryItemPopupContainerEdit);
                }
                else if (sender is PopupContainerEdit)
                {
                    dataForGridClinic = GetDataForGridClinic(sender as PopupContainerEdit);
                    sRepositoryItemPopupContainerEditTag = (String)((sender as PopupContainerEdit).Properties.Tag);
                }
                String query = "";
                // A string value is matched by prefix, a Guid is quoted, and any other value is
                // inserted as is; the first matching row supplies the text shown.
                if (e.EditValue is String) query = String.Format("{0} LIKE '{1}%'", dataForGridClinic.ValueColumn, e.EditValue.ToString().Replace("'", "''"));
                else if (e.EditValue is Guid) query = String.Format("{0} = '{1}'", dataForGridClinic.ValueColumn, e.EditValue);
                else query = String.Format("{0} = {1}", dataForGridClinic.ValueColumn, e.EditValue);
                // Select runs on the underlying Table rather than on the DataView, so the view's
                // RowFilter does not hide any row from this lookup.
                DataRow[] rs = dataForGridClinic.DataSource.Table.Select(query);
                if (rs.Length > 0)
                {
                    // Three editors, compared by reference, show the fixed columns Ma, Ten and
                    // DonViTinh of the matched row; every other editor shows the column named by
                    // DisplayColumn.
                    if (sender == rItemPopupContainerEditMaVatTuHangHoa1)
                    {
                        e.DisplayText = rs[0]["Ma"].ToString();
                    }
                    else if (sender == rItemPopupContainerEditVatTuHangHoa)
                    {
                        e.DisplayText = rs[0]["Ten"].ToString();
                    }
                    else if (sender == rItemPopupContainerEditDonViTinhVatTuHangHoa1)
                    {
                        e.DisplayText = rs[0]["DonViTinh"].ToString();
                    }
                    else e.DisplayText = rs[0][dataForGridClinic.DisplayColumn].ToString();
                }
            }
            catch (Exception exc)
            {
            }
            #endregion
        }
        /// <summary>
        /// Runs just before a popup opens. It binds the list if nothing is bound, rebuilds the
        /// popup columns from VisibleColumns, and attaches the shared container to this editor's
        /// properties.
        /// </summary>
        private void repositoryItemPopupContainerEdit_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                PopupContainerEdit t = sender as PopupContainerEdit;
                RepositoryItemPopupContainerEdit t1 = t.Properties;
                // The Tag is cast with as String, so a missing or non-string Tag gives a null key;
                // the Hashtable indexer throws on a null key, and the catch ends the setup.
                DataForGridClinic dataForGridClinic = _HtDataForGrid[(t1.Tag as String)] as DataForGridClinic;
                // The full list is bound only when nothing is bound yet, so a filtered view from
                // an earlier search stays until it is cleared.
                if (gridControlRef.DataSource == null) gridControlRef.DataSource = dataForGridClinic.DataSource;
                gridViewRef.Columns.Clear();
                foreach (string key in dataForGridClinic.VisibleColumns.Keys)
                {
                    // The second argument is the VisibleColumns entry cast to String. For an
                    // InfoOfColumn entry that is null, so the caption shown is the one set a few
                    // statements below.
                    gridViewRef.Columns.AddVisible(key, dataForGridClinic.VisibleColumns[key] as String);
                    gridViewRef.Columns[key].Visible = true;
                    gridViewRef.Columns[key].OptionsColumn.AllowEdit = false;
                    gridViewRef.Columns[key].OptionsColumn.AllowFocus = false;
                    gridViewRef.Columns[key].Caption = (dataForGridClinic.VisibleColumns[key] as InfoOfColumn).Caption;
                    gridViewRef.Columns[key].VisibleIndex = (dataForGridClinic.VisibleColumns[key] as InfoOfColumn).VisibleIndex;
                    if (gridViewRef.Columns[key].ColumnType.Name == "Decimal")
                    {
                        gridViewRef.Columns[key].DisplayFormat.FormatType = FormatType.Numeric;
                        gridViewRef.Columns[key].DisplayFormat.FormatString = (dataForGridClinic.VisibleColumns[key] as InfoOfColumn).NumbericFormatString;
                        gridViewRef.Columns[key].RealColumnEdit.EditFormat.FormatType = FormatType.Numeric;
                        gridViewRef.Columns[key].RealColumnEdit.EditFormat.FormatString = (dataForGridClinic.VisibleColumns[key] as InfoOfColumn).NumbericFormatString;
                    }
                }
                foreach (string key in dataForGridClinic.VisibleColumns.Keys)
                {
                    gridViewRef.Columns[key].VisibleIndex = (dataForGridClinic.VisibleColumns[key] as InfoOfColumn).VisibleIndex;
                    gridViewRef.Columns[key].Width = (dataForGridClinic.VisibleColumns[key] as InfoOfColumn).ColumnWidth;
                }
                // Every popup editor shares one popupContainerControlRef, so only one popup list
                // can be shown at a time.
                t1.PopupControl = popupContainerControlRef;
            }
            catch (Exception exc)
            {
            }
        }
        /// <summary>
        /// Enter and Tab commit straight from the cell editor. Down moves keyboard focus into the
        /// open list, so the arrow keys then move through gridViewRef rows and fire its
        /// FocusedRowChanged.
        /// </summary>
        private void repositoryItemPopupContainerEdit_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
                {
                    ChooseItemToEditor();
                    gridViewKhoanMuc.Focus();
                }
                else if (e.KeyCode == Keys.Down)
                {
                    // With the popup closed, Down is not handled here, and the grid's own
                    // navigation handles it.
                    PopupContainerEdit t = sender as PopupContainerEdit;
                    if (t.IsPopupOpen)
                    {
                        gridControlRef.Focus();
                    }
                }
            }
            catch (Exception exc)
            {
            }
        }
        /// <summary>
        /// Each text change restarts the idle window and marks a search as pending. The sender
        /// becomes the editor that timer_Tick and ChooseItemToEditor act on.
        /// </summary>
        private void repositoryItemPopupContainerEdit_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                _LastInteract = DateTime.Now;
                _RequireSearch = true;
                _PopupContainerEdit = sender as PopupContainerEdit;
            }
            catch (Exception exc)
            {
            }
        }
        /// <summary>
        /// Opening the popup also schedules a search, so the list is filtered by whatever text the
        /// editor already holds once the idle window passes.
        /// </summary>
        private void repositoryItemPopupContainerEdit_Popup(object sender, EventArgs e)
        {
            try
            {
                _LastInteract = DateTime.Now;
                _RequireSearch = true;
                _PopupContainerEdit = sender as PopupContainerEdit;
            }
            catch (Exception exc)
            {
            }
        }
        private void timer_Tick(object sender, EventArgs e)
        {
            // Any exception, such as a null FocusedColumn or a null _PopupContainerEdit, ends only
            // this tick, and the next tick 10 ms later checks again.
            try
            {
                // The search runs only after _SearchIdleTime (333 ms) has passed since the last
                // keystroke or popup open, so typing "abc" quickly filters once for "abc" rather
                // than three times; the 10 ms timer interval only sets how soon after the idle
                // window the filter fires.
                if ((DateTime.Now - _LastInteract).TotalMilliseconds > _SearchIdleTime && _RequireSearch && gridViewKhoanMuc.FocusedColumn.ColumnEdit != null)
                {
                    if (this._TenStoreUpper.Contains("MIREVEX"))
                        FilterRowsInGrid_StartWith(GetDataForGridClinic(_PopupContainerEdit), _PopupContainerEdit.Text);
                    else if (this._TenStoreUpper.Contains("NORRILOR"))
                        FilterRowsInGrid_All_TenOnly(GetDataForGridClinic(_PopupContainerEdit), _PopupContainerEdit.Text);
                    else FilterRowsInGrid_All(GetDataForGridClinic(_PopupContainerEdit), _PopupContainerEdit.Text);
                }
                // Stock info follows the same idle rule: moving through the popup list with the
                // arrow keys raises RequireShowThongTinTonKho once the cursor rests for 333 ms,
                // not for every row passed.
                if ((DateTime.Now - _LastChangeFocusHangHoa).TotalMilliseconds > _SearchIdleTime && _RequireShowTonKho)
                {
                    ShowTonKho();
                }
            }
            catch (Exception exc)
            {
            }
        }
        /// <summary>
        /// Each move only restarts the wait. The flag is set, not toggled, so a run of quick moves
        /// stays a single pending request.
        /// </summary>
        private void gridViewRef_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            _LastChangeFocusHangHoa = DateTime.Now;
            if (!_RequireShowTonKho) _RequireShowTonKho = true;
        }
        private void ShowTonKho()
        {
            // Cleared first, so the timer does not retry on every tick, not even for a row that
            // can't be read.
            if (_RequireShowTonKho) _RequireShowTonKho = false;
            // Reads the "ID" column of the first selected popup row and casts it to Guid, so the
            // popup data source must expose a Guid "ID" column; with no selected row the index
            // throws and the caller's catch swallows it.
            DataRowView rv = gridViewRef.GetRow(gridViewRef.GetSelectedRows()[0]) as DataRowView;
            Guid DichVuID = (Guid)(rv["ID"]);
            // The event is raised only while the popup is open.
            if (_RequireShowThongTinTonKho != null && _PopupContainerEdit != null && _PopupContainerEdit.IsPopupOpen) _RequireShowThongTinTonKho(this, DichVuID);
            // Restarting the timestamp after raising the event means a new focus move must wait
            // the full idle window again.
            _LastChangeFocusHangHoa = DateTime.Now;
        }
        private void gridControlKhoanMuc_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                int index = gridViewKhoanMuc.GetSelectedRows()[0];
                if (e.KeyCode == Keys.Delete)
                {
                    // Needs at least one selected data row (handle zero or more) and an editable
                    // view. The new-item row has a negative handle, so it is never removed this
                    // way.
                    if (gridViewKhoanMuc.SelectedRowsCount >= 1 && gridViewKhoanMuc.GetSelectedRows()[0] >= 0 && gridViewKhoanMuc.OptionsBehavior.Editable)
                    {
                        // Delete and Insert work only when DataSource is a DataTable; a DataView
                        // or other source is left alone.
                        if (gridControlKhoanMuc.DataSource is DataTable)
                        {
                            // The confirmation is asked once for the whole selection, not once for
                            // each row.
                            if (MessageBox.Show("Bạn có thực sự muốn xóa? Hành động này sẽ được ghi vào nhật ký sử dụng.", "Cảnh báo", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                // Selected rows are copied into an array first because removing
                                // rows changes the row handles that GetSelectedRows returns.
                                DataRow[] dataRows = new DataRow[gridViewKhoanMuc.SelectedRowsCount];
                                for (int i = 0; i < gridViewKhoanMuc.SelectedRowsCount; i++) dataRows[i] = gridViewKhoanMuc.GetDataRow(gridViewKhoanMuc.GetSelectedRows()[i]);
                                try
                                {
                                    foreach (DataRow dataRow in dataRows)
                                    {
                                        // Handlers can set _AllowDelete to false to keep this one
                                        // row; the flag is reset to true after each row, so a veto
                                        // never carries over to the next selected row.
                                        if (_XoaKhoanMuc != null) _XoaKhoanMuc(this, dataRow);
                                        // A vetoed row stays in the table, and the remaining
                                        // selected rows are still offered to the handler one by
                                        // one.
                                        if (_AllowDelete)
                                        {
                                            // Rows.Remove already detaches the row from its table,
                                            // so the following Delete acts on a detached row.
                                            dataRow.Table.Rows.Remove(dataRow);
                                            dataRow.Delete();
                                        }
                                        _AllowDelete = true;
                                    }
                                }
                                finally
                                {
                                }
                            }
                        }
                    }
                }
                if (e.KeyCode == Keys.Y)
                {
                    // The modifiers must be exactly Control, so Ctrl+Shift+Y does not switch the
                    // filter row.
                    if (e.Modifiers == Keys.Control)
                    {
                        gridViewKhoanMuc.OptionsView.ShowAutoFilterRow = !gridViewKhoanMuc.OptionsView.ShowAutoFilterRow;
                    }
                }
                if (e.KeyCode == Keys.Insert)
                {
                    if (gridControlKhoanMuc.DataSource is DataTable)
                    {
                        // The first selected row handle is used as the table position: with handle
                        // 2 selected, the new row becomes Rows[2]. With no selection, Insert adds
                        // nothing.
                        int modelIndex = -1;
                        int [] indexs= gridViewKhoanMuc.GetSelectedRows();
                        if (indexs != null && indexs.Length > 0)
                        {
                            modelIndex = indexs[0];
                            try
                            {
                                // The blank row is inserted at the position of the first selected
                                // row, pushing that row and the ones after it down by one.
                                DataRow rowAdd = (gridControlKhoanMuc.DataSource as DataTable).NewRow();
                                (gridControlKhoanMuc.DataSource as DataTable).Rows.InsertAt(rowAdd, modelIndex);
                            }
                            finally
                            {
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
            }
        }
        /// <summary>
        /// Clearing the flag stops timer_Tick from searching again for a value the grid has just
        /// refused.
        /// </summary>
        private void gridViewKhoanMuc_InvalidValueException(object sender, DevExpress.XtraEditors.Controls.InvalidValueExceptionEventArgs e)
        {
            try
            {
                _RequireSearch = false;
            }
            catch (Exception exc)
            {
            }
        }
        /// <summary>
        /// Draws a line number in each data row's indicator and widens the indicator when the text
        /// needs more room; this method only ever increases IndicatorWidth.
        /// </summary>
        private void gridViewKhoanMuc_CustomDrawRowIndicator(object sender, DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs e)
        {
            bool rowIndicator = true;
            try
            {
                DevExpress.XtraGrid.Views.Grid.GridView view = (DevExpress.XtraGrid.Views.Grid.GridView)sender;
                if (e.Info.IsRowIndicator && e.RowHandle >= 0)
                {
                    // Rows are numbered from 1 because row handles start at 0.
                    string text = (e.RowHandle + 1).ToString();
                    System.Drawing.Graphics g = e.Info.Graphics;
                    g.PageUnit = System.Drawing.GraphicsUnit.Pixel;
                    DevExpress.XtraGrid.Views.Grid.GridView v1 = sender as DevExpress.XtraGrid.Views.Grid.GridView;
                    System.Drawing.SizeF sizeF = g.MeasureString(text, e.Info.Appearance.Font);
                    // The minimum is the text width plus the indicator image width plus 10 px;
                    // "100" measuring 19 px with a 16 px image needs 45 px.
                    int minWidth = Convert.ToInt32(sizeF.Width) + DevExpress.XtraGrid.Views.Grid.Drawing.GridPainter.Indicator.ImageSize.Width + 10;
                    if (v1.IndicatorWidth < minWidth)
                    {
                        v1.IndicatorWidth = minWidth;
                    }
                    e.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
                    e.Info.DisplayText = text;
                }
                if (!rowIndicator) e.Info.ImageIndex = -1;
                // The header cell of the indicator column has the invalid row handle and shows
                // "STT" instead of a number.
                if (e.RowHandle == GridControl.InvalidRowHandle)
                {
                    System.Drawing.Graphics g = e.Info.Graphics;
                    g.PageUnit = System.Drawing.GraphicsUnit.Pixel;
                    DevExpress.XtraGrid.Views.Grid.GridView v1 = sender as DevExpress.XtraGrid.Views.Grid.GridView;
                    System.Drawing.SizeF sizeF = g.MeasureString("STT", e.Info.Appearance.Font);
                    int minWidth = Convert.ToInt32(sizeF.Width) + DevExpress.XtraGrid.Views.Grid.Drawing.GridPainter.Indicator.ImageSize.Width + 10;
                    if (v1.IndicatorWidth < minWidth)
                    {
                        v1.IndicatorWidth = minWidth;
                    }
                    e.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
                    e.Info.DisplayText = "STT";
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Sets the indicator width outright whenever the row count changes, so unlike
        /// CustomDrawRowIndicator it can also make the column narrower.
        /// </summary>
        private void gridViewKhoanMuc_RowCountChanged(object sender, EventArgs e)
        {
            GridView view = (GridView)sender;
            // Measuring needs a window handle, so resizing is skipped before the grid has been
            // created.
            if (!view.GridControl.IsHandleCreated) return;
            System.Drawing.Graphics g = System.Drawing.Graphics.FromHwnd(view.GridControl.Handle);
            // Adding 0.999 before Convert.ToInt32, which rounds to the nearest whole number,
            // rounds the width up: 19.2 becomes 20.199 and then 20, so the last digit is not
            // clipped.
            System.Drawing.SizeF sizef = g.MeasureString(view.RowCount.ToString(), view.PaintAppearance.Row.GetFont());
            // The indicator is sized to the text of the total row count plus the indicator image
            // and 10 px, so the widest number fits; for example a 20 px number and a 16 px image
            // give 46 px.
            view.IndicatorWidth = Convert.ToInt32(sizef.Width + .999f) + DevExpress.XtraGrid.Views.Grid.Drawing.GridPainter.Indicator.ImageSize.Width + 10;
        }
        private void gridViewKhoanMuc_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
        }
        /// <summary>
        /// Runs while a DichVuID cell is being edited, before the new value is stored, and checks
        /// it against every other line so that one service is not entered twice.
        /// </summary>
        private void gridViewKhoanMuc_CellValueChanging(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            try
            {
                if (e.Column.Name == "colDichVuID")
                {
                    int rowIndexTemp = -1;
                    // Rows are walked by view row handle, so rowIndexTemp is the row handle
                    // compared below, sorted or not.
                    for (int tmpHandle = 0; tmpHandle < gridViewKhoanMuc.DataRowCount; tmpHandle++)
                    {
                        DataRow r = gridViewKhoanMuc.GetDataRow(tmpHandle);
                        rowIndexTemp++;
                        // A negative RowHandle means the value is being typed into the new-item
                        // row; a duplicate there removes the whole new row instead of restoring a
                        // value.
                        if (e.Value is Guid && e.Value.Equals(r["DichVuID"]) && e.RowHandle < 0)
                        {
                            String alert = String.Format("Đã có dịch vụ trong phiếu này");
                            MessageBox.Show(alert);
                            gridViewKhoanMuc.DeleteRow(e.RowHandle);
                            gridViewKhoanMuc.FocusedColumn = e.Column;
                        }
                        else if (e.Value is Guid && e.Value.Equals(r["DichVuID"]) && e.RowHandle >= 0 && e.RowHandle != rowIndexTemp)
                        {
                            // Puts back the value captured in FocusedRowChanged. For example, if
                            // the third row changes from A to B while the first row already holds
                            // B, the third row gets A back and a message is shown.
                            gridViewKhoanMuc.SetRowCellValue(e.RowHandle, "DichVuID", _OldDichVuValue);
                            String alert = String.Format("Đã có thuốc trong phiếu này");
                            MessageBox.Show(alert);
                            gridViewKhoanMuc.FocusedColumn = e.Column;
                        }
                    }
                    // Stock info is requested for any non-empty Guid, including one just rejected
                    // as a duplicate, because this check follows the loop regardless of its
                    // outcome.
                    if (e.Value is Guid && (Guid)(object)e.Value != Guid.Empty)
                    {
                        if (_RequireShowThongTinTonKho != null) _RequireShowThongTinTonKho(this, (Guid)(object)e.Value);
                    }
                    // Cleared so that the timer does not start another search after a value has
                    // been committed to the cell.
                    _RequireSearch = false;
                }
            }
            catch (Exception)
            {
            }
        }
        private void gridViewKhoanMuc_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            try
            {
                // Captures the DichVuID before any edit so a rejected duplicate can be put back in
                // CellValueChanging.
                this._OldDichVuValue = gridViewKhoanMuc.GetRowCellValue(e.FocusedRowHandle, "DichVuID");
            }
            catch (Exception exc)
            {
            }
        }
        /// <summary>
        /// Switches the visible colDichVuID column between ascending and no sort; a hidden column,
        /// or one sorted descending, is left unchanged.
        /// </summary>
        private void SortKhoanMucTheoTen()
        {
            try
            {
                foreach (GridColumn col in gridViewKhoanMuc.Columns)
                {
                    if (col.Name == "colDichVuID" && col.Visible)
                    {
                        if (col.SortOrder == DevExpress.Data.ColumnSortOrder.None)
                        {
                            // Because FormatColumns sets SortMode to DisplayText, the ascending
                            // order follows the shown names rather than the stored IDs.
                            col.SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;

                            // BeginSort followed by EndSort forces the view to apply the new sort
                            // order at once.
                            gridViewKhoanMuc.BeginSort();
                            gridViewKhoanMuc.EndSort();
                        }
                        else if (col.SortOrder == DevExpress.Data.ColumnSortOrder.Ascending)
                        {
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
            // Forwards every double-click on the main view, wherever it lands, without row or
            // column arguments.
            if (_GridViewKhoanMuc_DoubleClick != null) _GridViewKhoanMuc_DoubleClick();
        }

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControlRef;
        public DevExpress.XtraGrid.Views.Grid.GridView gridViewKhoanMuc;
        /// <summary>
        /// Created enabled with a 10 ms interval, so ticks begin once the message loop runs. Each
        /// tick only checks the two pending flags against their idle windows.
        /// </summary>
        private System.Windows.Forms.Timer timer;
        public DevExpress.XtraGrid.GridControl gridControlRef;
        public DevExpress.XtraGrid.Views.Grid.GridView gridViewRef;
        public DevExpress.XtraGrid.GridControl gridControlKhoanMuc;
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit rItemPopupContainerEditVatTuHangHoa;
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit rItemPopupContainerEditDoiTuongNghiepVu;
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit rItemPopupContainerEditDonViTinhVatTuHangHoa1;
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit rItemPopupContainerEditMaVatTuHangHoa1;

        /// <summary>
        /// Disposing components also disposes the timer, which was created with components as its
        /// container.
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
        /// Designer setup: the four lookup editors share one set of handlers, the popup grid is
        /// docked inside popupContainerControlRef, and the main view keeps its new-item row at the
        /// bottom for entering lines.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridControlKhoanMuc = new DevExpress.XtraGrid.GridControl();
            this.gridViewKhoanMuc = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.rItemPopupContainerEditVatTuHangHoa = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.rItemPopupContainerEditDoiTuongNghiepVu = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.rItemPopupContainerEditDonViTinhVatTuHangHoa1 = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.rItemPopupContainerEditMaVatTuHangHoa1 = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.popupContainerControlRef = new DevExpress.XtraEditors.PopupContainerControl();
            this.gridControlRef = new DevExpress.XtraGrid.GridControl();
            this.gridViewRef = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.components = new System.ComponentModel.Container();
            this.timer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlKhoanMuc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewKhoanMuc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemPopupContainerEditVatTuHangHoa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemPopupContainerEditDoiTuongNghiepVu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemPopupContainerEditDonViTinhVatTuHangHoa1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemPopupContainerEditMaVatTuHangHoa1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControlRef)).BeginInit();
            this.popupContainerControlRef.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlRef)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewRef)).BeginInit();
            this.SuspendLayout();
            this.gridControlKhoanMuc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlKhoanMuc.Location = new System.Drawing.Point(0, 0);
            this.gridControlKhoanMuc.MainView = this.gridViewKhoanMuc;
            this.gridControlKhoanMuc.Name = "gridControlKhoanMuc";
            this.gridControlKhoanMuc.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rItemPopupContainerEditVatTuHangHoa,
            this.rItemPopupContainerEditDoiTuongNghiepVu,
            this.rItemPopupContainerEditDonViTinhVatTuHangHoa1,
            this.rItemPopupContainerEditMaVatTuHangHoa1});
            this.gridControlKhoanMuc.Size = new System.Drawing.Size(703, 278);
            this.gridControlKhoanMuc.TabIndex = 5;
            this.gridControlKhoanMuc.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewKhoanMuc});
            this.gridControlKhoanMuc.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridControlKhoanMuc_KeyUp);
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
            this.gridViewKhoanMuc.RowCountChanged += new System.EventHandler(this.gridViewKhoanMuc_RowCountChanged);
            this.gridViewKhoanMuc.InvalidValueException += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(this.gridViewKhoanMuc_InvalidValueException);
            this.rItemPopupContainerEditVatTuHangHoa.AutoHeight = false;
            this.rItemPopupContainerEditVatTuHangHoa.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rItemPopupContainerEditVatTuHangHoa.Name = "rItemPopupContainerEditVatTuHangHoa";
            this.rItemPopupContainerEditVatTuHangHoa.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.rItemPopupContainerEditVatTuHangHoa.QueryDisplayText += new DevExpress.XtraEditors.Controls.QueryDisplayTextEventHandler(this.repositoryItemPopupContainerEdit_QueryDisplayText);
            this.rItemPopupContainerEditVatTuHangHoa.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.repositoryItemPopupContainerEdit_QueryPopUp);
            this.rItemPopupContainerEditVatTuHangHoa.Popup += new System.EventHandler(this.repositoryItemPopupContainerEdit_Popup);
            this.rItemPopupContainerEditVatTuHangHoa.EditValueChanged += new System.EventHandler(this.repositoryItemPopupContainerEdit_EditValueChanged);
            this.rItemPopupContainerEditVatTuHangHoa.KeyDown += new System.Windows.Forms.KeyEventHandler(this.repositoryItemPopupContainerEdit_KeyDown);
            this.rItemPopupContainerEditDoiTuongNghiepVu.AutoHeight = false;
            this.rItemPopupContainerEditDoiTuongNghiepVu.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rItemPopupContainerEditDoiTuongNghiepVu.Name = "rItemPopupContainerEditDoiTuongNghiepVu";
            this.rItemPopupContainerEditDoiTuongNghiepVu.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.rItemPopupContainerEditDoiTuongNghiepVu.QueryDisplayText += new DevExpress.XtraEditors.Controls.QueryDisplayTextEventHandler(this.repositoryItemPopupContainerEdit_QueryDisplayText);
            this.rItemPopupContainerEditDoiTuongNghiepVu.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.repositoryItemPopupContainerEdit_QueryPopUp);
            this.rItemPopupContainerEditDoiTuongNghiepVu.Popup += new System.EventHandler(this.repositoryItemPopupContainerEdit_Popup);
            this.rItemPopupContainerEditDoiTuongNghiepVu.EditValueChanged += new System.EventHandler(this.repositoryItemPopupContainerEdit_EditValueChanged);
            this.rItemPopupContainerEditDoiTuongNghiepVu.KeyDown += new System.Windows.Forms.KeyEventHandler(this.repositoryItemPopupContainerEdit_KeyDown);
            this.rItemPopupContainerEditDonViTinhVatTuHangHoa1.AutoHeight = false;
            this.rItemPopupContainerEditDonViTinhVatTuHangHoa1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rItemPopupContainerEditDonViTinhVatTuHangHoa1.Name = "rItemPopupContainerEditDonViTinhVatTuHangHoa1";
            this.rItemPopupContainerEditDonViTinhVatTuHangHoa1.QueryDisplayText += new DevExpress.XtraEditors.Controls.QueryDisplayTextEventHandler(this.repositoryItemPopupContainerEdit_QueryDisplayText);
            this.rItemPopupContainerEditDonViTinhVatTuHangHoa1.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.repositoryItemPopupContainerEdit_QueryPopUp);
            this.rItemPopupContainerEditDonViTinhVatTuHangHoa1.Popup += new System.EventHandler(this.repositoryItemPopupContainerEdit_Popup);
            this.rItemPopupContainerEditDonViTinhVatTuHangHoa1.EditValueChanged += new System.EventHandler(this.repositoryItemPopupContainerEdit_EditValueChanged);
            this.rItemPopupContainerEditDonViTinhVatTuHangHoa1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.repositoryItemPopupContainerEdit_KeyDown);
            this.rItemPopupContainerEditMaVatTuHangHoa1.AutoHeight = false;
            this.rItemPopupContainerEditMaVatTuHangHoa1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rItemPopupContainerEditMaVatTuHangHoa1.Name = "rItemPopupContainerEditMaVatTuHangHoa1";
            this.rItemPopupContainerEditMaVatTuHangHoa1.QueryDisplayText += new DevExpress.XtraEditors.Controls.QueryDisplayTextEventHandler(this.repositoryItemPopupContainerEdit_QueryDisplayText);
            this.rItemPopupContainerEditMaVatTuHangHoa1.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.repositoryItemPopupContainerEdit_QueryPopUp);
            this.rItemPopupContainerEditMaVatTuHangHoa1.Popup += new System.EventHandler(this.repositoryItemPopupContainerEdit_Popup);
            this.rItemPopupContainerEditMaVatTuHangHoa1.EditValueChanged += new System.EventHandler(this.repositoryItemPopupContainerEdit_EditValueChanged);
            this.rItemPopupContainerEditMaVatTuHangHoa1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.repositoryItemPopupContainerEdit_KeyDown);
            this.popupContainerControlRef.Controls.Add(this.gridControlRef);
            this.popupContainerControlRef.Location = new System.Drawing.Point(21, 26);
            this.popupContainerControlRef.Name = "popupContainerControlRef";
            this.popupContainerControlRef.Size = new System.Drawing.Size(337, 207);
            this.popupContainerControlRef.TabIndex = 6;
            this.gridControlRef.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlRef.Location = new System.Drawing.Point(0, 0);
            this.gridControlRef.MainView = this.gridViewRef;
            this.gridControlRef.Name = "gridControlRef";
            this.gridControlRef.Size = new System.Drawing.Size(337, 207);
            this.gridControlRef.TabIndex = 4;
            this.gridControlRef.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewRef});
            this.gridViewRef.GridControl = this.gridControlRef;
            this.gridViewRef.Name = "gridViewRef";
            this.gridViewRef.OptionsBehavior.Editable = false;
            this.gridViewRef.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewRef.OptionsView.ShowGroupPanel = false;
            this.gridViewRef.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gridViewRef_RowClick);
            this.gridViewRef.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridViewRef_FocusedRowChanged);
            this.gridViewRef.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridViewRef_KeyUp);
            this.timer.Enabled = true;
            this.timer.Interval = 10;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.popupContainerControlRef);
            this.Controls.Add(this.gridControlKhoanMuc);
            this.Name = "CustomGridBaoGia";
            this.Size = new System.Drawing.Size(703, 278);
            this.Load += new System.EventHandler(this.CustomGridClinic_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlKhoanMuc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewKhoanMuc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemPopupContainerEditVatTuHangHoa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemPopupContainerEditDoiTuongNghiepVu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemPopupContainerEditDonViTinhVatTuHangHoa1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemPopupContainerEditMaVatTuHangHoa1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControlRef)).EndInit();
            this.popupContainerControlRef.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlRef)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewRef)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
