/*
 * Searchable drop-down editor. The user types into a popup text edit, and a 10 ms timer waits
 * until typing has paused for over 100 ms. It then builds a filter across the registered visible
 * columns and applies it as the RowFilter of the bound DataView, which the popup grid shows.
 * Picking a row writes its value-column cell into EditValue, which looks up the display text,
 * closes an open popup and raises EditValueChanged. The _RequireSearch and _LastInteract pair
 * carries a pending search from the text-change handler to the timer. Which filter variant runs
 * depends on the tag of an open form, read once in the constructor.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;

namespace CustomControls
{
    public partial class MultiSearchDropDownForReason : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Raised with the value after EditValue is set to a non-empty Guid; see
        /// MultiSearchDropDown_EditValueChanged.
        /// </summary>
        public delegate void OnRequireShowThongTinTonKhoHandler(object sender, Guid vatTuHangHoaID);
        public event OnRequireShowThongTinTonKhoHandler RequireShowThongTinTonKho;

        /// <summary>
        /// Raised from MultiSearchDropDown_Leave when focus leaves the control.
        /// </summary>
        public delegate void RequireHideThongTinTonKhoHandler(object sender);
        public event RequireHideThongTinTonKhoHandler RequireHideThongTinTonKho;

        /// <summary>
        /// The sender parameter is declared as MultiSearchDropDown rather than this control's own
        /// type.
        /// </summary>
        public delegate void OnRequestAddNewItem(MultiSearchDropDown sender, EventArgs e);
        public event OnRequestAddNewItem RequestAddNewItem;

        /// <summary>
        /// Raised at the end of every EditValue set, including sets to null and values with no
        /// matching row. The constructor subscribes the control's own handler to it.
        /// </summary>
        public delegate void OnEditValueChanged(object sender, EventArgs e);
        public event OnEditValueChanged EditValueChanged;

        /// <summary>
        /// Declaring an event with this name hides the inherited Control.MouseDown. Subscribers
        /// reached through a Control reference get the inherited event instead of this one.
        /// </summary>
        public delegate void OnMouseDown(object sender, MouseEventArgs e);
        public event OnMouseDown MouseDown;

        /// <summary>
        /// Exposes the inner editor's buttons directly. As added in the designer, index 0 is the
        /// Combo button and index 1 the Plus button.
        /// </summary>
        public EditorButtonCollection Buttons { get { return popupList.Properties.Buttons; } }

        public bool ShowAddButton
        {
            // Reads false, and ignores writes, when fewer than two buttons exist, for example
            // after a caller removes one through Buttons.
            get { return popupList.Properties.Buttons.Count < 2 ? false : popupList.Properties.Buttons[1].Visible; }
            set { if (popupList.Properties.Buttons.Count >= 2) popupList.Properties.Buttons[1].Visible = value; }
        }

        /// <summary>
        /// True when typed text should start a search. It is cleared by each filter method, by
        /// Enter or Tab, and by the Text setter.
        /// </summary>
        private bool _RequireSearch = false;
        /// <summary>
        /// Time of the latest typing or filter run. The timer searches only after 100 ms pass
        /// without a newer stamp.
        /// </summary>
        private DateTime _LastInteract = DateTime.Now;
        /// <summary>
        /// Keyed by DataTable column name. Each value is an InfoOfColumnForReason that holds the
        /// caption, width and display order for the grid.
        /// </summary>
        private Hashtable _VisibleColumns;
        private string _ValueColumn;
        private string _DisplayColumn;
        private DataView _DataSource;
        /// <summary>
        /// True only while the EditValue setter runs, so the text change it causes is not taken as
        /// typing.
        /// </summary>
        private bool _SettingEditValue = false;
        private object _EditValue;
        private bool _SearchWithNumber;
        /// <summary>
        /// Upper-cased tag of an open portal form, or empty. FilterRowsInGrid uses it to choose the
        /// filter variant.
        /// </summary>
        private string _TenStoreUpper = "";

        protected Hashtable VisibleColumns { get { return _VisibleColumns; } set { _VisibleColumns = value; } }
        public string ValueColumn { get { return _ValueColumn; } set { _ValueColumn = value; } }
        public string DisplayColumn { get { return _DisplayColumn; } set { _DisplayColumn = value; } }

        private string _SortColumn = "";
        public string SortColumn { get { return _SortColumn; } set { _SortColumn = value; } }

        /// <summary>
        /// The search overwrites this view's RowFilter, and the grid binds to the same view, so the
        /// filter also applies to any other user of it.
        /// </summary>
        public DataView DataSource { get { return _DataSource; } set { _DataSource = value; } }

        /// <summary>
        /// Setting this looks up the first row whose value column matches and shows that row's
        /// display column in the editor.
        /// </summary>
        public object EditValue
        {
            get { return _EditValue; }
            set
            {
                // Must be set before Text changes below, so that popupList_EditValueChanged does
                // not schedule a search.
                _SettingEditValue = true;
                _EditValue = value;
                // Null clears the text, and nothing is looked up.
                if (_EditValue == null) { popupList.Text = ""; }
                else if (DataSource != null)
                {
                    string expression = "";
                    if (_EditValue is string)
                    {
                        // While a typed search is pending, a string value is matched as a
                        // substring. Each % in it is wrapped as [%] so that DataTable LIKE treats
                        // it literally.
                        if (_RequireSearch)
                        {
                            string temp = ((string)_EditValue).Replace("%", "[%]");
                            // Example: ValueColumn Ma and value 10% give Ma LIKE '%10[%]%'. Guids
                            // are quoted, and other types are inserted as they are.
                            expression = string.Format("{0} LIKE '%{1}%'", _ValueColumn, temp);
                        }
                        else expression = string.Format("{0} = '{1}'", _ValueColumn, _EditValue);
                    }
                    else if (_EditValue is Guid) expression = string.Format("{0} = '{1}'", _ValueColumn, _EditValue);
                    else expression = string.Format("{0} = {1}", _ValueColumn, _EditValue);

                    // Selects from the whole table, not the filtered view, so a value hidden by
                    // the current search still resolves. With no match, the previous text stays.
                    DataRow[] rows = DataSource.Table.Select(expression);
                    if (rows.Length != 0) { popupList.Text = rows[0][_DisplayColumn].ToString(); }
                }

                // Closes the popup once a value is set, including values picked from the grid.
                if (popupContainerControl.OwnerEdit != null && popupList.IsPopupOpen) popupList.ClosePopup();
                // Fires even when the value is null or no row matched.
                if (EditValueChanged != null) { EditValueChanged(this, new EventArgs()); }
                _SettingEditValue = false;
            }
        }

        public bool SearchWithNumber { get { return _SearchWithNumber; } set { _SearchWithNumber = value; } }
        public int PopupWidth { get { return popupContainerControl.Size.Width; } set { popupContainerControl.Size = new Size(value, popupContainerControl.Size.Height); } }
        public int PopupHeight { get { return popupContainerControl.Size.Height; } set { popupContainerControl.Size = new Size(popupContainerControl.Size.Width, value); } }
        public override string Text
        {
            get { return popupList.Text; }
            // Text is set first and _RequireSearch is cleared afterwards, so the search that the
            // inner text-change handler schedules is cancelled.
            set { popupList.Text = value; _RequireSearch = false; }
        }

        private bool _ShouldSkipChangingEnterToTab = false;
        public bool ShouldSkipChangingEnterToTab { get { return _ShouldSkipChangingEnterToTab; } set { _ShouldSkipChangingEnterToTab = value; } }

        private bool _isPopupOpening = false;
        private bool _isPopupJustShown = false;
        /// <summary>
        /// _forceClose is true only while ChooseItemToEditor sets EditValue, and each popup opening
        /// resets it to false.
        /// </summary>
        private bool _forceClose = false;

        /// <summary>
        /// Builds the designer controls, hides the Plus button, allows searching on all-digit text
        /// and hooks the control's own EditValueChanged. Any exception is swallowed, so a failure
        /// leaves a partly set-up control.
        /// </summary>
        public MultiSearchDropDownForReason()
        {
            try
            {
                InitializeComponent();
                _VisibleColumns = new Hashtable();
                ShowAddButton = false;
                SearchWithNumber = true;
                EditValueChanged += MultiSearchDropDown_EditValueChanged;

                // Disable any "close on focus change" features. The pry popup
                // should only dismiss on explicit Enter / ESC / selection pick.
                popupList.Properties.CloseOnLostFocus = false;
                popupList.Properties.CloseOnOuterMouseClick = false;
                popupList.Properties.FocusPopupControl = false;

                // This is set through the class rather than this instance, so it applies to every
                // DevExpress popup in the process.
                DevExpress.XtraEditors.Controls.PopupHelper.AllowClosePopupOnModalFormShow = false;

                // Scans every open form. If several tags contain the portal marker, the last one
                // in OpenForms order wins. The tag is read only here, so forms opened later do not
                // change the filter mode.
                foreach (Form item in Application.OpenForms)
                {
                    if (item.Tag != null && item.Tag.ToString().ToUpper().Contains("FRMPORTAL")) _TenStoreUpper = item.Tag.ToString().ToUpper();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Requests stock info only for a non-empty Guid; strings, numbers and Guid.Empty raise
        /// nothing.
        /// </summary>
        private void MultiSearchDropDown_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (_EditValue is Guid && (Guid)_EditValue != Guid.Empty)
                {
                    if (RequireShowThongTinTonKho != null) RequireShowThongTinTonKho(this, (Guid)_EditValue);
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Registers a grid column with the next display position, Count + 1, so the first column
        /// gets 1. A width of -1 keeps the 100 that EnsureColumnsBuilt gives. A name already
        /// registered is ignored and keeps its first caption. Columns are built only at the first
        /// search, so later registrations do not show.
        /// </summary>
        public void AddVisibleColumn(string columnName, string caption)
        {
            try
            {
                if (!_VisibleColumns.ContainsKey(columnName))
                {
                    InfoOfColumnForReason columnInfo = new InfoOfColumnForReason();
                    columnInfo.VisibleIndex = _VisibleColumns.Count + 1;
                    columnInfo.Caption = caption;
                    columnInfo.ColumnWidth = -1;
                    _VisibleColumns.Add(columnName, columnInfo);
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Same as the overload above, with an explicit width. Only widths above zero are applied.
        /// </summary>
        public void AddVisibleColumn(string columnName, string caption, int columnWidth)
        {
            try
            {
                if (!_VisibleColumns.ContainsKey(columnName))
                {
                    InfoOfColumnForReason columnInfo = new InfoOfColumnForReason();
                    columnInfo.VisibleIndex = _VisibleColumns.Count + 1;
                    columnInfo.Caption = caption;
                    columnInfo.ColumnWidth = columnWidth;
                    _VisibleColumns.Add(columnName, columnInfo);
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Takes the display index as given rather than deriving it from Count.
        /// </summary>
        public void AddVisibleColumn(string columnName, string caption, int columnWidth, int visibleIndex)
        {
            try
            {
                if (!_VisibleColumns.ContainsKey(columnName))
                {
                    InfoOfColumnForReason columnInfo = new InfoOfColumnForReason();
                    columnInfo.VisibleIndex = visibleIndex;
                    columnInfo.Caption = caption;
                    columnInfo.ColumnWidth = columnWidth;
                    _VisibleColumns.Add(columnName, columnInfo);
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Schedules a search when the user types. The text counts as numeric only when its first
        /// run of digits is the whole text: '123' is numeric, '12a3' is not. Numeric text schedules
        /// a search only when SearchWithNumber is true.
        /// </summary>
        private void popupList_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (!_SettingEditValue)
                {
                    Regex reg = new Regex(@"\d+");
                    Match match = reg.Match(popupList.Text);
                    bool isMatch = match != null && match.Value == popupList.Text;
                    if ((_SearchWithNumber || !isMatch) && _DataSource != null)
                    {
                        // Stamping the time restarts the 100 ms quiet period, so each keystroke
                        // delays the search.
                        _LastInteract = DateTime.Now;
                        _RequireSearch = true;
                    }
                }
                // Clearing the text clears the value, which raises EditValueChanged with null.
                if (popupList.Text == "") { EditValue = null; }

                popupList.Focus();
            }
            catch (Exception) { }
        }

        private void popupList_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Enter or Tab with the popup open runs the search at once instead of waiting for
                // the timer. Filtering first makes the grid match the current text before the
                // selected row is taken.
                if ((e.KeyChar == (char)13 || e.KeyChar == (char)9) && popupList.IsPopupOpen)
                {
                    FilterRowsInGrid(popupList.Text);
                    ChooseItemToEditor();
                    popupList.ClosePopup();
                    _RequireSearch = false;
                }
                if (e.KeyChar == (char)13 || e.KeyChar == (char)9)
                {
                    // Matches a digit anywhere, so 'A1' also has its whole text selected, and the
                    // next typing replaces it.
                    Regex regex = new Regex("[0-9]+");
                    if (regex.IsMatch(popupList.Text)) popupList.SelectAll();
                    _RequireSearch = false;
                }
                // Re-raises the key on the user control so its KeyPress subscribers see keys typed
                // in the inner editor.
                this.OnKeyPress(e);
            }
            catch (Exception) { }
        }

        private void popupList_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Arrow and page keys move focus into the grid so the user can move through rows.
                // Letters typed there are echoed back by gridControl_KeyPress.
                if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up || e.KeyCode == Keys.Next || e.KeyCode == Keys.Prior) gridControl.Focus();

                // Repeats the Enter and Tab steps of popupList_KeyPress. When both events arrive,
                // the second pass normally finds the popup already closed and only selects the
                // text.
                if ((e.KeyValue == 13 || e.KeyValue == 9) && popupList.IsPopupOpen)
                {
                    FilterRowsInGrid(popupList.Text);
                    ChooseItemToEditor();
                    popupList.ClosePopup();
                    _RequireSearch = false;
                }
                if (e.KeyValue == 13 || e.KeyValue == 9)
                {
                    Regex regex = new Regex("[0-9]+");
                    if (regex.IsMatch(popupList.Text)) popupList.SelectAll();
                    _RequireSearch = false;
                }
            }
            catch (Exception) { }
        }

        private void popupList_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            try
            {
                // The Combo button shows all rows by filtering with empty text, which sets
                // RowFilter to 1 = 1.
                if (e.Button.Index == 0)
                {
                    FilterRowsInGrid("");
                }
                else if (e.Button.Index == 1)
                {
                    if (RequestAddNewItem != null) { }
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Once true, the columns are never rebuilt, even if DataSource or the registered columns
        /// change.
        /// </summary>
        private bool _ColumnsBuilt = false;

        /// <summary>
        /// Creates one grid column per registered entry, bound by field name. The flag is set
        /// before the work, so if building throws partway, later calls do not retry.
        /// </summary>
        private void EnsureColumnsBuilt()
        {
            try
            {
                if (_ColumnsBuilt) return;
                _ColumnsBuilt = true;

                gridView.Columns.Clear();

                foreach (string key in _VisibleColumns.Keys)
                {
                    GridColumn column = new GridColumn();
                    column.Caption = (_VisibleColumns[key] as InfoOfColumnForReason).Caption;
                    column.VisibleIndex = (_VisibleColumns[key] as InfoOfColumnForReason).VisibleIndex;
                    column.FieldName = key;
                    column.Visible = true;
                    column.OptionsColumn.AllowEdit = false;
                    column.OptionsColumn.AllowFocus = false;

                    column.Name = this.Name;
                    // Default width; the loop below replaces it with registered widths above zero.
                    column.Width = 100;
                    gridView.Columns.Add(column);

                    // ColumnType comes from the bound source, which works here because each filter
                    // method sets the grid's DataSource before calling this. Only decimal columns
                    // get the numeric format.
                    if (column.ColumnType.Name == "Decimal")
                    {
                        column.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                        column.DisplayFormat.FormatString = (_VisibleColumns[key] as InfoOfColumnForReason).NumbericFormatString;

                        column.RealColumnEdit.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                        column.RealColumnEdit.EditFormat.FormatString = (_VisibleColumns[key] as InfoOfColumnForReason).NumbericFormatString;
                    }
                }
                // Applies the registered order and widths again once every column has been added.
                foreach (GridColumn item in gridView.Columns)
                {
                    item.VisibleIndex = (_VisibleColumns[item.FieldName] as InfoOfColumnForReason).VisibleIndex;
                    if ((_VisibleColumns[item.FieldName] as InfoOfColumnForReason).ColumnWidth > 0) item.Width = (_VisibleColumns[item.FieldName] as InfoOfColumnForReason).ColumnWidth;
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Builds an OR of tests over every registered column marked FilterBy. Strings get a
        /// substring LIKE; Guid columns and columns whose type name contains int get equality when
        /// the text parses. Example: text 5, string column Ten and Int32 column So give Ten LIKE
        /// '%5%' OR So = 5.
        /// </summary>
        private void FilterRowsInGrid_All(string textToFind)
        {
            try
            {
                if (_DataSource != null)
                {
                    string expression = "";
                    if (textToFind != "")
                    {
                        foreach (string key in _VisibleColumns.Keys)
                        {
                            if ((_VisibleColumns[key] as InfoOfColumnForReason).FilterBy)
                            {
                                try
                                {
                                    // Quotes are doubled so the typed text stays inside the string
                                    // literal. Guid and int columns get a clause only when the
                                    // text parses as that type; otherwise that column is skipped,
                                    // and the loop goes on to the next one.
                                    if (_DataSource.Table.Columns[key].DataType == typeof(string)) expression += string.Format("{0} LIKE '%{1}%' OR ", key, textToFind.Replace("'", "''"));
                                    else if (_DataSource.Table.Columns[key].DataType == typeof(Guid)) { Guid guid; if (Guid.TryParse(textToFind, out guid)) expression += string.Format("{0} = '{1}' OR ", key, guid); }
                                    else if (_DataSource.Table.Columns[key].DataType.ToString().ToLower().IndexOf("int") >= 0) { long number; if (long.TryParse(textToFind, NumberStyles.Integer, CultureInfo.InvariantCulture, out number)) expression += string.Format(CultureInfo.InvariantCulture, "{0} = {1} OR ", key, number); }
                                }
                                catch (Exception) { }
                            }
                        }
                        // Trims the final ' OR ' (4 characters). If no column added a clause, 1 =
                        // 1 is used and all rows show.
                        if (expression.EndsWith(" OR ")) expression = expression.Substring(0, expression.Length - 4); else expression = "1 = 1";
                    }
                    else expression = "1 = 1";
                    // Replaces any earlier filter on the shared view, then binds the grid and
                    // builds its columns the first time.
                    _DataSource.RowFilter = expression;
                    gridControl.DataSource = _DataSource;

                    EnsureColumnsBuilt();
                }
                // The popup opens even when DataSource is null. Clearing the flag and renewing the
                // stamp keep the timer from rerunning this search.
                if (!popupList.IsPopupOpen) popupList.ShowPopup();
                _RequireSearch = false;
                _LastInteract = DateTime.Now;
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Same as FilterRowsInGrid_All, except that string columns of a table named VatTuHangHoa
        /// match as a prefix, LIKE 'text%'. Other tables still match anywhere in the text.
        /// </summary>
        private void FilterRowsInGrid_StartWith(string textToFind)
        {
            try
            {
                if (_DataSource != null)
                {
                    string expression = "";
                    if (textToFind != "")
                    {
                        foreach (string key in _VisibleColumns.Keys)
                        {
                            if ((_VisibleColumns[key] as InfoOfColumnForReason).FilterBy)
                            {
                                try
                                {
                                    if (_DataSource.Table.TableName == "VatTuHangHoa")
                                    {
                                        if (_DataSource.Table.Columns[key].DataType == typeof(string)) expression += string.Format("{0} LIKE '{1}%' OR ", key, textToFind.Replace("'", "''"));
                                        else if (_DataSource.Table.Columns[key].DataType == typeof(Guid)) { Guid guid; if (Guid.TryParse(textToFind, out guid)) expression += string.Format("{0} = '{1}' OR ", key, guid); }
                                        else if (_DataSource.Table.Columns[key].DataType.ToString().ToLower().IndexOf("int") >= 0) { long number; if (long.TryParse(textToFind, NumberStyles.Integer, CultureInfo.InvariantCulture, out number)) expression += string.Format(CultureInfo.InvariantCulture, "{0} = {1} OR ", key, number); }
                                    }
                                    else
                                    {
                                        if (_DataSource.Table.Columns[key].DataType == typeof(string)) expression += string.Format("{0} LIKE '%{1}%' OR ", key, textToFind.Replace("'", "''"));
                                        else if (_DataSource.Table.Columns[key].DataType == typeof(Guid)) { Guid guid; if (Guid.TryParse(textToFind, out guid)) expression += string.Format("{0} = '{1}' OR ", key, guid); }
                                        else if (_DataSource.Table.Columns[key].DataType.ToString().ToLower().IndexOf("int") >= 0) { long number; if (long.TryParse(textToFind, NumberStyles.Integer, CultureInfo.InvariantCulture, out number)) expression += string.Format(CultureInfo.InvariantCulture, "{0} = {1} OR ", key, number); }
                                    }
                                }
                                catch (Exception) { }
                            }
                        }
                        if (expression.EndsWith(" OR ")) expression = expression.Substring(0, expression.Length - 4); else expression = "1 = 1";
                    }
                    else expression = "1 = 1";
                    _DataSource.RowFilter = expression;
                    gridControl.DataSource = _DataSource;

                    EnsureColumnsBuilt();
                }
                if (!popupList.IsPopupOpen) popupList.ShowPopup();
                _RequireSearch = false;
                _LastInteract = DateTime.Now;
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Same steps as FilterRowsInGrid_All, but for table VatTuHangHoa the loop stops after
        /// adding the Ten column's clause. Columns met before Ten stay in, and those after it are
        /// not searched. Other tables use every FilterBy column.
        /// </summary>
        private void FilterRowsInGrid_All_TenOnly(string textToFind)
        {
            try
            {
                if (_DataSource != null)
                {
                    string expression = "";
                    if (textToFind != "")
                    {
                        foreach (string key in _VisibleColumns.Keys)
                        {
                            if ((_VisibleColumns[key] as InfoOfColumnForReason).FilterBy)
                            {
                                try
                                {
                                    if (_DataSource.ToTable().TableName == "VatTuHangHoa" && key == "Ten")
                                    {
                                        if (_DataSource.Table.Columns[key].DataType == typeof(string)) expression += string.Format("{0} LIKE '%{1}%' OR ", key, textToFind.Replace("'", "''"));
                                        else if (_DataSource.Table.Columns[key].DataType == typeof(Guid)) { Guid guid; if (Guid.TryParse(textToFind, out guid)) expression += string.Format("{0} = '{1}' OR ", key, guid); }
                                        else if (_DataSource.Table.Columns[key].DataType.ToString().ToLower().IndexOf("int") >= 0) { long number; if (long.TryParse(textToFind, NumberStyles.Integer, CultureInfo.InvariantCulture, out number)) expression += string.Format(CultureInfo.InvariantCulture, "{0} = {1} OR ", key, number); }
                                        // Leaves the foreach, so Hashtable order decides which
                                        // other columns join Ten.
                                        break;
                                    }
                                    if (_DataSource.Table.Columns[key].DataType == typeof(string)) expression += string.Format("{0} LIKE '%{1}%' OR ", key, textToFind.Replace("'", "''"));
                                    else if (_DataSource.Table.Columns[key].DataType == typeof(Guid)) { Guid guid; if (Guid.TryParse(textToFind, out guid)) expression += string.Format("{0} = '{1}' OR ", key, guid); }
                                    else if (_DataSource.Table.Columns[key].DataType.ToString().ToLower().IndexOf("int") >= 0) { long number; if (long.TryParse(textToFind, NumberStyles.Integer, CultureInfo.InvariantCulture, out number)) expression += string.Format(CultureInfo.InvariantCulture, "{0} = {1} OR ", key, number); }
                                }
                                catch (Exception) { }
                            }
                        }
                        if (expression.EndsWith(" OR ")) expression = expression.Substring(0, expression.Length - 4); else expression = "1 = 1";
                    }
                    else expression = "1 = 1";
                    _DataSource.RowFilter = expression;
                    gridControl.DataSource = _DataSource;

                    EnsureColumnsBuilt();
                }
                if (!popupList.IsPopupOpen) popupList.ShowPopup();
                _RequireSearch = false;
                _LastInteract = DateTime.Now;
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Like FilterRowsInGrid_All_TenOnly, but Ten of VatTuHangHoa is matched as a prefix while
        /// earlier columns still match anywhere.
        /// </summary>
        private void FilterRowsInGrid_StartWith_TenOnly(string textToFind)
        {
            try
            {
                if (_DataSource != null)
                {
                    string expression = "";
                    if (textToFind != "")
                    {
                        foreach (string key in _VisibleColumns.Keys)
                        {
                            if ((_VisibleColumns[key] as InfoOfColumnForReason).FilterBy)
                            {
                                try
                                {
                                    if (_DataSource.ToTable().TableName == "VatTuHangHoa" && key == "Ten")
                                    {
                                        if (_DataSource.Table.Columns[key].DataType == typeof(string)) expression += string.Format("{0} LIKE '{1}%' OR ", key, textToFind.Replace("'", "''"));
                                        else if (_DataSource.Table.Columns[key].DataType == typeof(Guid)) { Guid guid; if (Guid.TryParse(textToFind, out guid)) expression += string.Format("{0} = '{1}' OR ", key, guid); }
                                        else if (_DataSource.Table.Columns[key].DataType.ToString().ToLower().IndexOf("int") >= 0) { long number; if (long.TryParse(textToFind, NumberStyles.Integer, CultureInfo.InvariantCulture, out number)) expression += string.Format(CultureInfo.InvariantCulture, "{0} = {1} OR ", key, number); }
                                        break;
                                    }
                                    if (_DataSource.Table.Columns[key].DataType == typeof(string)) expression += string.Format("{0} LIKE '%{1}%' OR ", key, textToFind.Replace("'", "''"));
                                    else if (_DataSource.Table.Columns[key].DataType == typeof(Guid)) { Guid guid; if (Guid.TryParse(textToFind, out guid)) expression += string.Format("{0} = '{1}' OR ", key, guid); }
                                    else if (_DataSource.Table.Columns[key].DataType.ToString().ToLower().IndexOf("int") >= 0) { long number; if (long.TryParse(textToFind, NumberStyles.Integer, CultureInfo.InvariantCulture, out number)) expression += string.Format(CultureInfo.InvariantCulture, "{0} = {1} OR ", key, number); }
                                }
                                catch (Exception) { }
                            }
                        }
                        if (expression.EndsWith(" OR ")) expression = expression.Substring(0, expression.Length - 4); else expression = "1 = 1";
                    }
                    else expression = "1 = 1";
                    _DataSource.RowFilter = expression;
                    gridControl.DataSource = _DataSource;

                    EnsureColumnsBuilt();
                }
                if (!popupList.IsPopupOpen) popupList.ShowPopup();
                _RequireSearch = false;
                _LastInteract = DateTime.Now;
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Picks the filter by the portal tag read in the constructor. Two tag values select prefix
        /// matching and a third selects the Ten-only variant. Any other tag, or none, searches
        /// substrings in all columns.
        /// </summary>
        private void FilterRowsInGrid(string popupListText)
        {
            try
            {
                if (_TenStoreUpper.Contains("MIREVEX") || _TenStoreUpper.Contains("TALLATO")) FilterRowsInGrid_StartWith(popupListText);
                else if (_TenStoreUpper.Contains("NORRILOR")) FilterRowsInGrid_All_TenOnly(popupListText);
                else FilterRowsInGrid_All(popupListText);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Return in the grid picks the selected row and moves focus back to the editor. The
        /// designer also wires this handler to the control's own KeyUp.
        /// </summary>
        private void gridControl_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    ChooseItemToEditor();
                    popupList.Focus();
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Echoes ASCII letters and digits typed while the grid has focus into the editor, so
        /// typing still drives the search. Space, punctuation and accented letters are dropped.
        /// </summary>
        private void gridControl_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (('a' <= e.KeyChar && e.KeyChar <= 'z') || ('A' <= e.KeyChar && e.KeyChar <= 'Z') || ('0' <= e.KeyChar && e.KeyChar <= '9'))
                {
                    popupList.Text += e.KeyChar.ToString();
                }
            }
            catch (Exception) { }
        }

        private void gridControl_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // Negative handles, meaning no focused data row, are ignored.
                if (gridView.FocusedRowHandle >= 0)
                {
                    ChooseItemToEditor();
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Acts only when exactly one row is selected. The row handle is used as an index into the
        /// grid's DataView, which matches because sorting is switched off in the designer.
        /// </summary>
        private void ChooseItemToEditor()
        {
            try
            {
                if (gridView.GetSelectedRows().Length == 1)
                {
                    int rowIndex = gridView.GetSelectedRows()[0];
                    DataRowView drv = (gridControl.DataSource as DataView)[rowIndex];
                    _forceClose = true;
                    EditValue = drv[_ValueColumn];
                    _forceClose = false;
                }
            }
            catch (Exception) { }
        }

        private void popupList_Popup(object sender, EventArgs e)
        {
            try
            {
                _isPopupJustShown = true;
                _forceClose = false;
                // Deferred until the popup has finished opening. It focuses the first row so Enter
                // picks it, and reapplies widths above zero from entries that cast to
                // InfoOfColumn.
                this.BeginInvoke(new Action(() =>
                {
                    if (gridView.RowCount > 0)
                    {
                        gridView.FocusedRowHandle = 0;
                    }
                    foreach (DevExpress.XtraGrid.Columns.GridColumn c in gridView.Columns)
                    {
                        if (_VisibleColumns.ContainsKey(c.FieldName))
                        {
                            InfoOfColumn info = _VisibleColumns[c.FieldName] as InfoOfColumn;
                            if (info != null && info.ColumnWidth > 0) c.Width = info.ColumnWidth;
                        }
                    }
                }));
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Runs every 10 ms and searches once typing has paused for over 100 ms. Example: keys at 0
        /// and 60 ms leave _LastInteract at 60, so the search runs on the first tick after 160 ms.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            try
            {
                if ((DateTime.Now - _LastInteract).TotalMilliseconds > 100 && _RequireSearch)
                {
                    FilterRowsInGrid(popupList.Text);
                }
            }
            catch (Exception) { }
        }

        private void MultiSearchDropDown_Leave(object sender, EventArgs e)
        {
            try
            {
                // Asks listeners to hide the stock info when focus leaves the control.
                if (RequireHideThongTinTonKho != null) RequireHideThongTinTonKho(this);
            }
            catch (Exception) { }
        }

        private void popupList_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Forwards the editor's mouse-down through this control's own MouseDown event,
                // with the editor as sender.
                if (MouseDown != null) MouseDown(sender, e);
            }
            catch (Exception) { }
        }
    }
}
