/*
 * Wraps a text editor with a drop-down grid so the user can search the rows of a DataView and pick
 * one by its value column. Typing marks a search as due, and the 10 ms timer runs it once 333 ms
 * pass without typing. The search builds a RowFilter over the searchable columns, binds the grid,
 * builds its columns on first use and opens the list. Picking a row with Enter, Tab or the mouse
 * sets EditValue, which looks up the display text, closes the list and raises the change events. A
 * pause on a focused row raises the stock-info event with the row's Guid "ID" and may show its
 * picture.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.Data;
using System.Collections;
using System.Text.RegularExpressions;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Scrolling;
using DevExpress.XtraGrid.Views.Grid;
using System.ComponentModel;
using DevExpress.XtraGrid.Views.Base;
using System.Drawing;

namespace CustomControls
{
    /// <summary>
    /// Add columns with AddVisibleColumn, and set ValueColumn, DisplayColumn and DataSource, before
    /// the first search. The grid columns are built only once from the column table, so columns
    /// added after that never show.
    /// </summary>
    public class MultiSearchDropDown : DevExpress.XtraEditors.XtraUserControl
    {
        #region Event Khách hàng bắt vào
        /// <summary>
        /// Set when typed text should start a search. The timer runs the search and each filter
        /// method clears the flag. Enter and Tab also clear it, so a pending search can't reopen
        /// the list after a row is chosen.
        /// </summary>
        private bool _RequireSearch = false;
        /// <summary>
        /// Time of the last typed change or search. The timer waits until it is more than 333 ms
        /// old, so a burst of keys gives one search. Example: keys at 0, 100 and 200 ms give a
        /// single search at the first tick after 533 ms.
        /// </summary>
        private DateTime _LastInteract = DateTime.Now;
        /// <summary>
        /// Set by each focused-row change in the grid. The timer calls ShowTonKho once focus has
        /// rested on a row for 333 ms, and ShowTonKho clears the flag again.
        /// </summary>
        private bool _RequireShowTonKho = false;
        /// <summary>
        /// Time of the last focused-row change. The timer compares it the same way it compares
        /// _LastInteract.
        /// </summary>
        private DateTime _LastChangeFocusHangHoa = DateTime.Now;
        public delegate void OnRequireShowThongTinTonKhoHandler(object sender, Guid vatTuHangHoaID);
        /// <summary>
        /// Raised with a goods Guid in two cases: from the control's own EditValueChanged handler
        /// when a non-empty Guid is set, and from ShowTonKho with the focused row's "ID" while the
        /// list is open.
        /// </summary>
        public event OnRequireShowThongTinTonKhoHandler RequireShowThongTinTonKho;
        public delegate void RequireHideThongTinTonKhoHandler(object sender);
        /// <summary>
        /// Raised from the Leave handler when focus leaves the whole control.
        /// </summary>
        public event RequireHideThongTinTonKhoHandler RequireHideThongTinTonKho;
        public delegate void OnRequestAddNewItem(MultiSearchDropDown sender, EventArgs e);
        /// <summary>
        /// Raised by the plus button at index 1, with null event args.
        /// </summary>
        public event OnRequestAddNewItem RequestAddNewItem;
        public delegate void OnEditValueChanged(object sender, EventArgs e);
        /// <summary>
        /// Raised after each accepted EditValue assignment, once the text is updated and the list
        /// is closed.
        /// </summary>
        public event OnEditValueChanged EditValueChanged;
        /// <summary>
        /// Upper-cased Tag of the last open form whose tag contains FRMPORTAL, read once in the
        /// constructor. FilterRowsInGrid picks the search style from it. It stays empty when no
        /// such form is open, which gives the contains-anywhere search.
        /// </summary>
        private string _TenStoreUpper = "";
        public delegate void OnEditValueChanging(object sender, ChangingEventArgs e);
        /// <summary>
        /// Raised before each EditValue assignment with the current and proposed value. The setter
        /// reads _EditValueChangingCancel, not the args' Cancel, to decide whether to refuse the
        /// value.
        /// </summary>
        public event OnEditValueChanging EditValueChanging;
        /// <summary>
        /// While true, every EditValue assignment is dropped and only closes an open list. Nothing
        /// in this control resets it, so whoever sets it must clear it again.
        /// </summary>
        public bool _EditValueChangingCancel = false;
        public delegate void OnMouseDown(object sender, MouseEventArgs e);
        /// <summary>
        /// Hides the base MouseDown event. It is raised from the inner editor's MouseDown.
        /// </summary>
        public new event OnMouseDown MouseDown;

        #endregion

        #region Public Variables

        private string _SortColumn = "";
        private bool _ShouldSkipChangingEnterToTab = false;
        /// <summary>
        /// The text box and drop-down the user types in. Its PopupControl is popupContainerControl,
        /// which holds the grid and the picture box.
        /// </summary>
        public DevExpress.XtraEditors.PopupContainerEdit popupList;
        /// <summary>
        /// Index 0 is the combo arrow that lists every row, and index 1 is the plus button that
        /// raises RequestAddNewItem, as set in InitializeComponent.
        /// </summary>
        public EditorButtonCollection Buttons
        {
            get
            {
                return this.popupList.Properties.Buttons;
            }
        }

        /// <summary>
        /// Shows or hides the plus button at index 1. With fewer than two buttons, setting does
        /// nothing and getting returns false.
        /// </summary>
        public bool ShowAddButton
        {
            set
            {
                if (this.popupList.Properties.Buttons.Count >= 2)
                    this.popupList.Properties.Buttons[1].Visible = value;
            }
            get
            {
                if (this.popupList.Properties.Buttons.Count >= 2)
                    return this.popupList.Properties.Buttons[1].Visible;
                return false;
            }
        }

        #endregion
        #region Private Variables

        /// <summary>
        /// Maps a column name to its InfoOfColumn. The keys are both the grid field names and the
        /// candidate search columns, and each entry's FilterBy decides whether searches use the
        /// column. Hashtable enumeration order isn't adding order, so displayed order comes from
        /// VisibleIndex.
        /// </summary>
        private Hashtable _VisibleColumns;
        /// <summary>
        /// Column whose value becomes EditValue when a row is chosen. The EditValue setter also
        /// searches this column to find the display text.
        /// </summary>
        private string _ValueColumn;
        /// <summary>
        /// Column whose text is written into the editor for the chosen value.
        /// </summary>
        private string _DisplayColumn;
        /// <summary>
        /// The view that is searched and shown. Each search overwrites its RowFilter, so any filter
        /// the caller set on it is replaced.
        /// </summary>
        private DataView _DataSource;
        /// <summary>
        /// True while the EditValue setter writes the editor text. It keeps
        /// popupList_EditValueChanged from treating that write as typing and flagging a search.
        /// </summary>
        private bool _SettingEditValue;
        private object _EditValue;
        /// <summary>
        /// Takes the previous value on each accepted EditValue assignment. It is left unchanged
        /// when the assignment is refused.
        /// </summary>
        private object _OldEditValue;
        /// <summary>
        /// When false, text made only of digits doesn't flag a search.
        /// </summary>
        private bool _SearchWithNumber;
        /// <summary>
        /// Guards EnsureColumnsBuilt so the grid columns are built only once.
        /// </summary>
        private bool _ColumnsBuilt = false;
        private DevExpress.XtraGrid.GridControl gridControl;
        public DevExpress.XtraGrid.Views.Grid.GridView gridView;
        private System.Windows.Forms.PictureBox pictureBoxHangHoa;
        /// <summary>Connection used to read the goods pictures shown beside the list.</summary>
        public string _ConnectionString = "";
        /// <summary>True: the list shows the picture of the focused goods (ImageVatTuHangHoa).</summary>
        public bool _ShowImage = false;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl;
        /// <summary>
        /// Ticks every 10 ms and drives both the delayed search and the delayed stock-info display.
        /// </summary>
        private System.Windows.Forms.Timer timer;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Properties
        protected Hashtable VisibleColumns
        {
            get { return _VisibleColumns; }
            set { _VisibleColumns = value; }
        }
        public string ValueColumn
        {
            get { return _ValueColumn; }
            set { _ValueColumn = value; }
        }
        public string DisplayColumn
        {
            get { return _DisplayColumn; }
            set { _DisplayColumn = value; }
        }
        public string SortColumn
        {
            get { return _SortColumn; }
            set { _SortColumn = value; }
        }
        /// <summary>
        /// Setting this only stores the view. The grid is bound to it at the next search.
        /// </summary>
        public DataView DataSource
        {
            get { return _DataSource; }
            set
            {
                _DataSource = value;
            }
        }
        public object EditValue
        {
            get { return _EditValue; }
            set
            {
                // Handlers see the current and proposed value and may set _EditValueChangingCancel
                // to refuse the proposed one.
                if (EditValueChanging != null)
                {
                    EditValueChanging(this, new ChangingEventArgs(EditValue, value));
                }
                // A refused value leaves EditValue, OldEditValue and the text as they were.
                if (_EditValueChangingCancel)
                {
                    if (popupList.IsPopupOpen)
                        popupList.ClosePopup();
                }
                else
                {
                    _SettingEditValue = true;
                    _OldEditValue = _EditValue;
                    _EditValue = value;
                    if (_EditValue == null)
                    {
                        // A null value clears the text without searching the DataSource.
                        popupList.Text = "";
                    }
                    else
                    {
                        // Without a DataSource, the text keeps whatever it held while EditValue
                        // still changes.
                        if (DataSource != null)
                        {
                            // The lookup filter depends on the value's type. A string matches
                            // anywhere in the value column with quotes doubled, a Guid is quoted,
                            // and anything else is written with its ToString. Example: 5 in column
                            // ID gives "ID = 5".
                            string filter = "";
                            if (_EditValue is string)
                                filter = String.Format("{0} LIKE '%{1}%'", _ValueColumn, _EditValue.ToString().Replace("'", "''"));
                            else if (_EditValue is Guid)
                                filter = String.Format("{0} = '{1}'", _ValueColumn, _EditValue);
                            else
                                filter = String.Format("{0} = {1}", _ValueColumn, _EditValue);

                            // Table.Select searches the whole table, not only the rows the last
                            // RowFilter left. A value hidden by the current search is still found
                            // here.
                            DataRow[] drs = DataSource.Table.Select(filter);
                            // When several rows match, the first one gives the text. With no
                            // match, the text keeps its old content while EditValue changes.
                            if (drs.Length > 0)
                            {
                                popupList.Text = drs[0][_DisplayColumn].ToString();
                            }
                        }
                    }
                    if (popupContainerControl.OwnerEdit != null)
                        if (popupList.IsPopupOpen)
                            popupList.ClosePopup();
                    // Raised for every accepted assignment, even when the new value equals the old
                    // one. The control's own handler then raises the stock-info event for a
                    // non-empty Guid.
                    if (EditValueChanged != null)
                    {
                        EditValueChanged(this, new EventArgs());
                    }
                    _SettingEditValue = false;
                }
            }
        }
        public object OldEditValue
        {
            get { return _OldEditValue; }
        }
        /// <summary>The value before the last change (designers write it; EditValue keeps it up to date).</summary>
        [Browsable(false)]
        public object OldValue
        {
            get { return _OldEditValue; }
            set { _OldEditValue = value; }
        }
        /// <summary>The ValueColumn value of the chosen row, that is EditValue.</summary>
        [Browsable(false)]
        public object ColumnKeyValue
        {
            get { return _EditValue; }
        }
        /// <summary>
        /// The rows the list shows now (the filtered copy while searching); null until the first
        /// search or pop-up.
        /// </summary>
        [Browsable(false)]
        public object DataSourceRef
        {
            get { return gridControl.DataSource; }
            set { gridControl.DataSource = value; }
        }
        public bool SearchWithNumber
        {
            get { return _SearchWithNumber; }
            set { _SearchWithNumber = value; }
        }
        public int PopupWidth
        {
            get { return popupContainerControl.Size.Width; }
            set { popupContainerControl.Size = new System.Drawing.Size(value, popupContainerControl.Size.Height); }
        }
        public int PopupHeight
        {
            get { return popupContainerControl.Size.Height; }
            set { popupContainerControl.Size = new System.Drawing.Size(popupContainerControl.Size.Width, value); }
        }

        /// <summary>
        /// Read-only. It returns the editor's text, which is either the chosen row's display text
        /// or what the user typed.
        /// </summary>
        public override string Text
        {
            get { return popupList.Text; }
        }

        public bool ShouldSkipChangingEnterToTab
        {
            get { return _ShouldSkipChangingEnterToTab; }
            set { _ShouldSkipChangingEnterToTab = value; }
        }
        #endregion

        #region Constructors
        public MultiSearchDropDown()
        {
            try
            {
                // The picture box is made here, after the designer setup. It docks 160 px wide at
                // the right of the filled grid and stays hidden until ShowTonKho shows a picture.
                InitializeComponent();
                // The picture box docks right of the list; it shows only with _ShowImage.
                pictureBoxHangHoa = new System.Windows.Forms.PictureBox();
                pictureBoxHangHoa.Dock = System.Windows.Forms.DockStyle.Right;
                pictureBoxHangHoa.Width = 160;
                pictureBoxHangHoa.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
                pictureBoxHangHoa.Visible = false;
                popupContainerControl.Controls.Add(pictureBoxHangHoa);

                _VisibleColumns = new Hashtable();
                // The plus button is hidden by default, and digit-only text searches by default.
                ShowAddButton = false;
                SearchWithNumber = true;
                // With this handler attached, the stock-info event also fires when a Guid value is
                // set from code, not only when it is picked from the list.
                this.EditValueChanged += new OnEditValueChanged(MultiSearchDropDown_EditValueChanged);
                // The list stays open when focus leaves the editor or the user clicks outside it.
                // The editor keeps focus while the list shows, so typing goes on. This control
                // closes the list itself only from the EditValue setter.
                popupList.Properties.CloseOnLostFocus = false;
                popupList.Properties.CloseOnOuterMouseClick = false;
                popupList.Properties.FocusPopupControl = false;
                // This is a static setting, so it applies to every DevExpress popup editor in the
                // application: popups stay open when a modal form shows.
                DevExpress.XtraEditors.Controls.PopupHelper.AllowClosePopupOnModalFormShow = false;
                // When several open forms have a matching tag, the last one in
                // Application.OpenForms wins.
                foreach (Form f in Application.OpenForms)
                {
                    if (f.Tag != null && f.Tag.ToString().ToUpper().Contains("FRMPORTAL"))
                        _TenStoreUpper = f.Tag.ToString().ToUpper();
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Reads _EditValue, which the setter has already updated, so the event carries the new
        /// value. A null, non-Guid or empty Guid value raises nothing.
        /// </summary>
        private void MultiSearchDropDown_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if ((_EditValue is Guid) && (Guid)this._EditValue != Guid.Empty)
                {
                    if (RequireShowThongTinTonKho != null)
                        RequireShowThongTinTonKho(this, (Guid)this._EditValue);
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Adds a column only once. A repeated name is ignored and keeps its first caption and
        /// width. VisibleIndex counts from 1 in adding order, so the third column added gets 3. A
        /// width of -1 keeps the default of 100 set in EnsureColumnsBuilt.
        /// </summary>
        public void AddVisibleColumn(string columnName, string caption)
        {
            try
            {
                if (!_VisibleColumns.ContainsKey(columnName))
                {
                    InfoOfColumn infoColumn = new InfoOfColumn();
                    infoColumn.VisibleIndex = _VisibleColumns.Count + 1;
                    infoColumn.Caption = caption;
                    infoColumn.ColumnWidth = -1;
                    _VisibleColumns.Add(columnName, infoColumn);
                }
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Same as the two-argument form, but with a width. A width of 0 or less leaves the default
        /// of 100.
        /// </summary>
        public void AddVisibleColumn(string columnName, string caption, int columnWidth)
        {
            try
            {
                if (!_VisibleColumns.ContainsKey(columnName))
                {
                    InfoOfColumn infoColumn = new InfoOfColumn();
                    infoColumn.VisibleIndex = _VisibleColumns.Count + 1;
                    infoColumn.Caption = caption;
                    infoColumn.ColumnWidth = columnWidth;
                    _VisibleColumns.Add(columnName, infoColumn);
                }
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Adds a column with a width; the format type is not kept, as the list shows each column
        /// by its data type (decimal columns with the column's NumbericFormatString).
        /// </summary>
        public void AddVisibleColumn(string columnName, string caption, int columnWidth, DevExpress.Utils.FormatType formatType)
        {
            AddVisibleColumn(columnName, caption, columnWidth);
        }
        /// <summary>
        /// Adds a column with a width whose cells are aligned as given.
        /// </summary>
        public void AddVisibleColumn(string columnName, string caption, int columnWidth, DevExpress.Utils.HorzAlignment alignment)
        {
            AddVisibleColumn(columnName, caption, columnWidth);
            // The alignment is kept only the first time a name is seen, matching the column add,
            // which also ignores a repeated name.
            if (!_ColumnAlignments.ContainsKey(columnName))
                _ColumnAlignments.Add(columnName, alignment);
        }
        /// <summary>
        /// Holds entries only for columns added with an alignment. EnsureColumnsBuilt applies each
        /// entry to that column's cells.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, DevExpress.Utils.HorzAlignment> _ColumnAlignments = new System.Collections.Generic.Dictionary<string, DevExpress.Utils.HorzAlignment>();
        /// <summary>
        /// Uses visibleIndex as given, so two columns may share an index. The column still counts
        /// toward the total that later two-argument adds number from.
        /// </summary>
        public void AddVisibleColumn(string columnName, string caption, int columnWidth, int visibleIndex)
        {
            try
            {
                if (!_VisibleColumns.ContainsKey(columnName))
                {
                    InfoOfColumn infoColumn = new InfoOfColumn();
                    infoColumn.VisibleIndex = visibleIndex;
                    infoColumn.Caption = caption;
                    infoColumn.ColumnWidth = columnWidth;
                    _VisibleColumns.Add(columnName, infoColumn);
                }
            }
            catch (Exception ex)
            {
            }
        }

        #endregion

        #region Event Handlers

        private void popupList_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (_SettingEditValue == false)
                {
                    // isNumber is true only when one run of digits spans the whole text. "123"
                    // counts, while "12a" and "1 2" do not. Empty text gives an empty match whose
                    // value equals "", so it also counts.
                    Regex regex = new Regex(@"\d+");
                    Match match = regex.Match(popupList.Text);
                    bool isNumber = match != null && match.Value == popupList.Text;
                    // The search is only flagged here. The timer runs it after 333 ms pass without
                    // a further change.
                    if ((_SearchWithNumber || !isNumber) && _DataSource != null)
                    {
                        _LastInteract = DateTime.Now;
                        _RequireSearch = true;
                    }
                }
                // Clearing the text also sets EditValue to null, which raises the change events.
                if (popupList.Text == "")
                {
                    EditValue = null;
                }
                popupList.Focus();

            }
            catch (Exception ex)
            {
            }
        }

        private void popupList_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {

                // Enter (13) or Tab (9) with the list open runs the search at once on the current
                // text, without waiting for the timer. It then takes the selected row if exactly
                // one is selected.
                if ((e.KeyChar == (char)13 || e.KeyChar == (char)9) && popupList.IsPopupOpen == true)
                {
                    FilterRowsInGrid(popupList.Text);
                    ChooseItemToEditor();
                    popupList.Focus();
                    _RequireSearch = false;
                }
                // Any Enter or Tab then selects all the editor text when it holds a digit, so the
                // next typed code replaces it. The pending search is dropped.
                if ((e.KeyChar == (char)13 || e.KeyChar == (char)9))
                {
                    Regex rgx = new Regex(@"[0-9]+");
                    if (rgx.IsMatch(popupList.Text))
                    {
                        popupList.SelectAll();
                    }
                    _RequireSearch = false;
                }
                // Passes the key on to this control's own KeyPress subscribers.
                this.OnKeyPress(e);
            }
            catch (Exception ex)
            {
            }
        }

        private void popupList_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Arrow and page keys move focus into the grid, so later presses move its focused
                // row. Keys.Next and Keys.Prior are Page Down and Page Up.
                if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up || e.KeyCode == Keys.Next || e.KeyCode == Keys.Prior)
                    gridControl.Focus();
                // Repeats the Enter/Tab choice of popupList_KeyPress on key release. KeyValue 13
                // and 9 are Enter and Tab.
                if ((e.KeyValue == 13 || e.KeyValue == 9) && popupList.IsPopupOpen == true)
                {
                    FilterRowsInGrid(popupList.Text);
                    ChooseItemToEditor();
                    popupList.Focus();
                    _RequireSearch = false;
                }
                if ((e.KeyValue == 13 || e.KeyValue == 9))
                {
                    Regex rgx = new Regex(@"[0-9]+");
                    if (rgx.IsMatch(popupList.Text))
                    {
                        popupList.SelectAll();
                    }
                    _RequireSearch = false;
                }
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Button 0 opens the list with every row, because empty text gives the filter "1 = 1".
        /// Button 1 raises RequestAddNewItem.
        /// </summary>
        private void popupList_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            try
            {
                if (e.Button.Index == 0)
                {
                    FilterRowsInGrid("");
                }
                else
                {
                    if (e.Button.Index == 1)
                    {
                        if (RequestAddNewItem != null)
                        {
                            RequestAddNewItem(this, null);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Builds the grid columns from _VisibleColumns. It is called after each search binds the
        /// grid, but does its work only the first time.
        /// </summary>
        private void EnsureColumnsBuilt()
        {
            if (_ColumnsBuilt)
                return;
            _ColumnsBuilt = true;
            // Removes any columns already in the view, so only the listed ones show.
            this.gridView.Columns.Clear();
            foreach (string key in _VisibleColumns.Keys)
            {
                GridColumn column = new GridColumn();
                column.Caption = (_VisibleColumns[key] as InfoOfColumn).Caption;
                column.VisibleIndex = (_VisibleColumns[key] as InfoOfColumn).VisibleIndex;
                column.FieldName = key;
                column.Visible = true;
                column.OptionsColumn.AllowEdit = false;
                column.OptionsColumn.AllowFocus = false;
                column.Name = this.Name;
                column.Width = 100;
                // Only columns added with an alignment turn on their own cell text options.
                if (_ColumnAlignments.ContainsKey(key))
                {
                    column.AppearanceCell.Options.UseTextOptions = true;
                    column.AppearanceCell.TextOptions.HAlignment = _ColumnAlignments[key];
                }
                gridView.Columns.Add(column);
                // ColumnType is read after the column joins a view that is already bound, so it
                // reflects the DataView's column type. Decimal fields get the numeric display and
                // edit format from their InfoOfColumn.
                if (column.ColumnType.Name == "Decimal")
                {
                    column.DisplayFormat.FormatType = FormatType.Numeric;
                    column.DisplayFormat.FormatString = (_VisibleColumns[key] as InfoOfColumn).NumbericFormatString;
                    column.RealColumnEdit.EditFormat.FormatType = FormatType.Numeric;
                    column.RealColumnEdit.EditFormat.FormatString = (_VisibleColumns[key] as InfoOfColumn).NumbericFormatString;
                }
            }

            // A second pass sets each column's VisibleIndex again. It also sets the width when the
            // stored width is above 0; otherwise the 100 from the first pass stays.
            foreach (GridColumn col in gridView.Columns)
            {
                col.VisibleIndex = (_VisibleColumns[col.FieldName] as InfoOfColumn).VisibleIndex;
                if ((_VisibleColumns[col.FieldName] as InfoOfColumn).ColumnWidth > 0)
                    col.Width = (_VisibleColumns[col.FieldName] as InfoOfColumn).ColumnWidth;
            }
        }
        /// <summary>
        /// Shows the rows where any searchable column matches the text. It ORs one test per column,
        /// then binds the grid and opens the list.
        /// </summary>
        private void FilterRowsInGrid_All(string textToFind)
        {
            try
            {
                if (_DataSource != null)
                {
                    String filter = "";
                    // String columns match anywhere, with quotes doubled. Guid columns are tested
                    // only when the text parses as a Guid. Columns whose type name contains "int"
                    // are tested only when the text parses as a long. Other types, such as decimal
                    // or date, are never searched. Example: "12" over string Name and int Qty
                    // gives "Name LIKE '%12%' OR Qty = 12".
                    if (textToFind != "")
                    {
                        foreach (string key in _VisibleColumns.Keys)
                        {
                            if ((_VisibleColumns[key] as InfoOfColumn).FilterBy == true)
                            {
                                // A listed column missing from the table throws here. Only that
                                // column is skipped, and the other columns still search.
                                try
                                {
                                    if (_DataSource.Table.Columns[key].DataType == typeof(string))
                                        filter += string.Format("{0} LIKE '%{1}%' OR ", key, textToFind.Replace("'", "''"));
                                    else if (_DataSource.Table.Columns[key].DataType == typeof(Guid))
                                        { Guid guid; if (Guid.TryParse(textToFind, out guid)) filter += string.Format("{0} = '{1}' OR ", key, guid); }
                                    else if (_DataSource.Table.Columns[key].DataType.ToString().ToLower().IndexOf("int") >= 0)
                                        { long number; if (long.TryParse(textToFind, out number)) filter += string.Format("{0} = {1} OR ", key, textToFind.Replace("'", "''")); }

                                }
                                catch (Exception ex)
                                {
                                }
                            }
                        }
                        // Drops the trailing " OR ". When no column could take the text, such as
                        // letters against only int columns, the filter becomes "1 = 1" and every
                        // row shows.
                        if (filter.EndsWith(" OR "))
                            filter = filter.Substring(0, filter.Length - 4);
                        else
                            filter = "1 = 1";
                    }
                    else
                        filter = "1 = 1";
                    // The filter is set before binding, and columns are built after binding so
                    // their data types are known.
                    _DataSource.RowFilter = filter;
                    this.gridControl.DataSource = _DataSource;
                    EnsureColumnsBuilt();
                }
                // The list opens even when there is no DataSource.
                if (popupList.IsPopupOpen == false)
                    popupList.ShowPopup();
                // Clearing the flag and restarting the clock stops the timer from searching again
                // for the same text.
                _RequireSearch = false;
                _LastInteract = DateTime.Now;
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Same as FilterRowsInGrid_All, except on a table named VatTuHangHoa, where string columns
        /// must start with the text. For example, "ab" gives LIKE 'ab%'. Other tables still match
        /// anywhere.
        /// </summary>
        private void FilterRowsInGrid_StartWith(string textToFind)
        {
            try
            {
                if (_DataSource != null)
                {
                    String filter = "";
                    if (textToFind != "")
                    {
                        foreach (string key in _VisibleColumns.Keys)
                        {
                            if ((_VisibleColumns[key] as InfoOfColumn).FilterBy == true)
                            {
                                try
                                {
                                    if (_DataSource.Table.TableName == "VatTuHangHoa")
                                    {
                                        if (_DataSource.Table.Columns[key].DataType == typeof(string))
                                            filter += string.Format("{0} LIKE '{1}%' OR ", key, textToFind.Replace("'", "''"));
                                        else if (_DataSource.Table.Columns[key].DataType == typeof(Guid))
                                            { Guid guid; if (Guid.TryParse(textToFind, out guid)) filter += string.Format("{0} = '{1}' OR ", key, guid); }
                                        else if (_DataSource.Table.Columns[key].DataType.ToString().ToLower().IndexOf("int") >= 0)
                                            { long number; if (long.TryParse(textToFind, out number)) filter += string.Format("{0} = {1} OR ", key, textToFind.Replace("'", "''")); }
                                    }
                                    else
                                    {
                                        if (_DataSource.Table.Columns[key].DataType == typeof(string))
                                            filter += string.Format("{0} LIKE '%{1}%' OR ", key, textToFind.Replace("'", "''"));
                                        else if (_DataSource.Table.Columns[key].DataType == typeof(Guid))
                                            { Guid guid; if (Guid.TryParse(textToFind, out guid)) filter += string.Format("{0} = '{1}' OR ", key, guid); }
                                        else if (_DataSource.Table.Columns[key].DataType.ToString().ToLower().IndexOf("int") >= 0)
                                            { long number; if (long.TryParse(textToFind, out number)) filter += string.Format("{0} = {1} OR ", key, textToFind.Replace("'", "''")); }
                                    }
                                }
                                catch (Exception ex)
                                {
                                }
                            }
                        }
                        if (filter.EndsWith(" OR "))
                            filter = filter.Substring(0, filter.Length - 4);
                        else
                            filter = "1 = 1";
                    }
                    else
                        filter = "1 = 1";
                    _DataSource.RowFilter = filter;
                    this.gridControl.DataSource = _DataSource;
                    EnsureColumnsBuilt();
                }
                if (popupList.IsPopupOpen == false)
                    popupList.ShowPopup();
                _RequireSearch = false;
                _LastInteract = DateTime.Now;
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Same as FilterRowsInGrid_All, except on a VatTuHangHoa table. There, reaching column
        /// "Ten" adds its test and ends the loop, so only the columns met before Ten in Hashtable
        /// order are searched along with it.
        /// </summary>
        private void FilterRowsInGrid_All_TenOnly(string textToFind)
        {
            try
            {
                if (_DataSource != null)
                {
                    String filter = "";
                    if (textToFind != "")
                    {
                        foreach (string key in _VisibleColumns.Keys)
                        {
                            if ((_VisibleColumns[key] as InfoOfColumn).FilterBy == true)
                            {
                                try
                                {
                                    if (_DataSource.ToTable().TableName == "VatTuHangHoa" && key == "Ten")
                                    {
                                        if (_DataSource.Table.Columns[key].DataType == typeof(string))
                                            filter += string.Format("{0} LIKE '%{1}%' OR ", key, textToFind.Replace("'", "''"));
                                        else if (_DataSource.Table.Columns[key].DataType == typeof(Guid))
                                            { Guid guid; if (Guid.TryParse(textToFind, out guid)) filter += string.Format("{0} = '{1}' OR ", key, guid); }
                                        else if (_DataSource.Table.Columns[key].DataType.ToString().ToLower().IndexOf("int") >= 0)
                                            { long number; if (long.TryParse(textToFind, out number)) filter += string.Format("{0} = {1} OR ", key, textToFind.Replace("'", "''")); }
                                        break;
                                    }
                                    if (_DataSource.Table.Columns[key].DataType == typeof(string))
                                        filter += string.Format("{0} LIKE '%{1}%' OR ", key, textToFind.Replace("'", "''"));
                                    else if (_DataSource.Table.Columns[key].DataType == typeof(Guid))
                                        { Guid guid; if (Guid.TryParse(textToFind, out guid)) filter += string.Format("{0} = '{1}' OR ", key, guid); }
                                    else if (_DataSource.Table.Columns[key].DataType.ToString().ToLower().IndexOf("int") >= 0)
                                        { long number; if (long.TryParse(textToFind, out number)) filter += string.Format("{0} = {1} OR ", key, textToFind.Replace("'", "''")); }
                                }
                                catch (Exception ex)
                                {
                                }
                            }
                        }
                        if (filter.EndsWith(" OR "))
                            filter = filter.Substring(0, filter.Length - 4);
                        else
                            filter = "1 = 1";
                    }
                    else
                        filter = "1 = 1";
                    _DataSource.RowFilter = filter;
                    this.gridControl.DataSource = _DataSource;
                    EnsureColumnsBuilt();
                }
                if (popupList.IsPopupOpen == false)
                    popupList.ShowPopup();
                _RequireSearch = false;
                _LastInteract = DateTime.Now;
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Same as FilterRowsInGrid_All_TenOnly, except that on a VatTuHangHoa table the Ten column
        /// must start with the text. Columns met before it still match anywhere.
        /// </summary>
        private void FilterRowsInGrid_StartWith_TenOnly(string textToFind)
        {
            try
            {
                if (_DataSource != null)
                {
                    String filter = "";
                    if (textToFind != "")
                    {
                        foreach (string key in _VisibleColumns.Keys)
                        {
                            if ((_VisibleColumns[key] as InfoOfColumn).FilterBy == true)
                            {
                                try
                                {
                                    if (_DataSource.ToTable().TableName == "VatTuHangHoa" && key == "Ten")
                                    {
                                        if (_DataSource.Table.Columns[key].DataType == typeof(string))
                                            filter += string.Format("{0} LIKE '{1}%' OR ", key, textToFind.Replace("'", "''"));
                                        else if (_DataSource.Table.Columns[key].DataType == typeof(Guid))
                                            { Guid guid; if (Guid.TryParse(textToFind, out guid)) filter += string.Format("{0} = '{1}' OR ", key, guid); }
                                        else if (_DataSource.Table.Columns[key].DataType.ToString().ToLower().IndexOf("int") >= 0)
                                            { long number; if (long.TryParse(textToFind, out number)) filter += string.Format("{0} = {1} OR ", key, textToFind.Replace("'", "''")); }
                                        break;
                                    }
                                    if (_DataSource.Table.Columns[key].DataType == typeof(string))
                                        filter += string.Format("{0} LIKE '%{1}%' OR ", key, textToFind.Replace("'", "''"));
                                    else if (_DataSource.Table.Columns[key].DataType == typeof(Guid))
                                        { Guid guid; if (Guid.TryParse(textToFind, out guid)) filter += string.Format("{0} = '{1}' OR ", key, guid); }
                                    else if (_DataSource.Table.Columns[key].DataType.ToString().ToLower().IndexOf("int") >= 0)
                                        { long number; if (long.TryParse(textToFind, out number)) filter += string.Format("{0} = {1} OR ", key, textToFind.Replace("'", "''")); }
                                }
                                catch (Exception ex)
                                {
                                }
                            }
                        }
                        if (filter.EndsWith(" OR "))
                            filter = filter.Substring(0, filter.Length - 4);
                        else
                            filter = "1 = 1";
                    }
                    else
                        filter = "1 = 1";
                    _DataSource.RowFilter = filter;
                    this.gridControl.DataSource = _DataSource;
                    EnsureColumnsBuilt();
                }
                if (popupList.IsPopupOpen == false)
                    popupList.ShowPopup();
                _RequireSearch = false;
                _LastInteract = DateTime.Now;
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Picks the search style from the portal form tag read in the constructor. One marker in
        /// the tag gives the starts-with search on VatTuHangHoa, and another gives the search that
        /// ends at Ten. Any other tag, or none, gives the contains-anywhere search.
        /// </summary>
        private void FilterRowsInGrid(string popupListText)
        {
            try
            {
                if (_TenStoreUpper.Contains("MIREVEX"))
                    FilterRowsInGrid_StartWith(popupListText);
                else
                    if (_TenStoreUpper.Contains("NORRILOR"))
                    FilterRowsInGrid_All_TenOnly(popupListText);
                else
                    FilterRowsInGrid_All(popupListText);
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Enter in the grid takes the selected row and sends focus back to the editor. The same
        /// handler is attached to this control's KeyUp, so an Enter released on the control itself
        /// also makes the choice.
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
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Letters A to Z in either case and digits typed while the grid has focus are added to the
        /// end of the editor text, which flags a search as usual. Other characters are dropped,
        /// including space and accented letters.
        /// </summary>
        private void gridControl_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar >= 'a' && e.KeyChar <= 'z' || e.KeyChar >= 'A' && e.KeyChar <= 'Z' || (e.KeyChar >= '0' && e.KeyChar <= '9'))
                {
                    popupList.Text += e.KeyChar.ToString();
                }
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// A click on a row, not on a column header, takes the selected row. A FocusedRowHandle
        /// below 0, meaning no focused data row, is ignored.
        /// </summary>
        private void gridControl_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo info = gridView.CalcHitInfo(new Point(e.X, e.Y));
                if (!info.InColumn && gridView.FocusedRowHandle >= 0)
                {
                    ChooseItemToEditor();
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Takes the value column of the selected row, but only when exactly one row is selected.
        /// The row handle is used as an index into the bound DataView, which matches while the grid
        /// is unsorted; the view turns off user sorting.
        /// </summary>
        private void ChooseItemToEditor()
        {
            try
            {
                if (this.gridView.GetSelectedRows().Length == 1)
                {
                    int rowHandle = this.gridView.GetSelectedRows()[0];
                    DataRowView drv = (gridControl.DataSource as DataView)[rowHandle];
                    _forceClose = true;
                    this.EditValue = drv[this._ValueColumn];
                    _forceClose = false;
                }
            }
            catch (Exception ex)
            {
            }
        }
        private bool _isPopupOpening = false;
        private bool _isPopupJustShown = false;
        private bool _forceClose = false;
        private void popupList_Popup(object sender, EventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Runs every 10 ms. Example: with the last key at 1000 ms, ticks up to 1333 ms do nothing,
        /// and the first tick after that runs the search, which clears the flag.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            try
            {
                if ((DateTime.Now - _LastInteract).TotalMilliseconds > 333 && _RequireSearch == true)
                {
                    FilterRowsInGrid(popupList.Text);
                }
                // This check is separate from the search check, so a pending search and a pending
                // stock display can both run in the same tick.
                if ((DateTime.Now - _LastChangeFocusHangHoa).TotalMilliseconds > 333 && _RequireShowTonKho == true)
                {
                    ShowTonKho();
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Each row change restarts the 333 ms wait. Moving quickly through rows therefore shows
        /// stock info only for the row where focus stops.
        /// </summary>
        private void gridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            _LastChangeFocusHangHoa = DateTime.Now;
            if (_RequireShowTonKho == false)
                _RequireShowTonKho = true;
        }

        private void ShowTonKho()
        {
            // The due flag is cleared first, so a row that can't be read (none left after a
            // filter, or no Guid "ID") is not tried again on every tick.
            if (_RequireShowTonKho == true)
                _RequireShowTonKho = false;
            // Uses the first selected row as an index into the bound view. "ID" must hold a Guid,
            // or the cast throws and the timer's catch skips this round.
            DataRowView drv = (gridControl.DataSource as DataView)[gridView.GetSelectedRows()[0]];
            Guid vatTuHangHoaID = (Guid)drv["ID"];
            // Raised only while the popup is open.
            if (RequireShowThongTinTonKho != null && popupList != null && popupList.IsPopupOpen)
                RequireShowThongTinTonKho(this, vatTuHangHoaID);
            // The picture shows only with _ShowImage and an open list. The old image is disposed
            // after the new one is set, so the box never holds a disposed image.
            if (_ShowImage && popupList != null && popupList.IsPopupOpen)
            {
                pictureBoxHangHoa.Visible = true;
                System.Drawing.Image oldImage = pictureBoxHangHoa.Image;
                pictureBoxHangHoa.Image = CustomGrid.LoadImageVatTuHangHoa(_ConnectionString, vatTuHangHoaID);
                if (oldImage != null)
                    oldImage.Dispose();
            }
            // Resets the clock only. The flag is already cleared, so this alone doesn't schedule
            // another call.
            _LastChangeFocusHangHoa = DateTime.Now;
        }
        #endregion

        /// <summary>
        /// Raised when focus leaves the whole control. The list itself is not closed here.
        /// </summary>
        private void MultiSearchDropDown_Leave(object sender, EventArgs e)
        {
            try
            {
                if (RequireHideThongTinTonKho != null)
                    RequireHideThongTinTonKho(this);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// The sender passed on is the inner editor, not this control.
        /// </summary>
        private void popupList_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (MouseDown != null)
                    MouseDown(sender, e);
            }
            catch (Exception ex)
            {
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components owns the timer, so disposing it also stops the ticks.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Once shown, the list lives in its drop-down host instead of this control, so it is
            // disposed here with the control.
            if (disposing && popupContainerControl != null)
                popupContainerControl.Dispose();
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// The editor fills the control and has a combo button and a red plus button. The container
        /// holds the grid, whose view is read-only with no user sorting, no focused-cell look and
        /// no group panel. The timer starts enabled at once.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            this.popupList = new DevExpress.XtraEditors.PopupContainerEdit();
            this.popupContainerControl = new DevExpress.XtraEditors.PopupContainerControl();
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.timer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.popupList.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControl)).BeginInit();
            this.popupContainerControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            this.SuspendLayout();
            // 
            // popupList
            // 
            this.popupList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.popupList.Location = new System.Drawing.Point(0, 0);
            this.popupList.Name = "popupList";
            serializableAppearanceObject1.ForeColor = System.Drawing.Color.Red;
            serializableAppearanceObject1.Options.UseForeColor = true;
            serializableAppearanceObject2.ForeColor = System.Drawing.Color.Red;
            serializableAppearanceObject2.Options.UseForeColor = true;
            serializableAppearanceObject3.ForeColor = System.Drawing.Color.Red;
            serializableAppearanceObject3.Options.UseForeColor = true;
            serializableAppearanceObject4.ForeColor = System.Drawing.Color.Red;
            serializableAppearanceObject4.Options.UseForeColor = true;
            this.popupList.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus, "", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.popupList.Properties.PopupControl = this.popupContainerControl;
            this.popupList.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.popupList.Size = new System.Drawing.Size(225, 20);
            this.popupList.TabIndex = 2;
            this.popupList.Popup += new System.EventHandler(this.popupList_Popup);
            this.popupList.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.popupList_ButtonClick);
            this.popupList.EditValueChanged += new System.EventHandler(this.popupList_EditValueChanged);
            this.popupList.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.popupList_KeyPress);
            this.popupList.KeyUp += new System.Windows.Forms.KeyEventHandler(this.popupList_KeyUp);
            this.popupList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.popupList_MouseDown);
            // 
            // popupContainerControl
            // 
            this.popupContainerControl.AutoSize = true;
            this.popupContainerControl.Controls.Add(this.gridControl);
            this.popupContainerControl.Location = new System.Drawing.Point(45, 57);
            this.popupContainerControl.Name = "popupContainerControl";
            this.popupContainerControl.Size = new System.Drawing.Size(328, 293);
            this.popupContainerControl.TabIndex = 4;
            // 
            // gridControl
            // 
            this.gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl.Location = new System.Drawing.Point(0, 0);
            this.gridControl.MainView = this.gridView;
            this.gridControl.Name = "gridControl";
            this.gridControl.Size = new System.Drawing.Size(328, 293);
            this.gridControl.TabIndex = 3;
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
            this.gridControl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridControl_KeyDown);
            this.gridControl.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gridControl_KeyPress);
            this.gridControl.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridControl_MouseUp);
            // 
            // gridView
            // 
            this.gridView.GridControl = this.gridControl;
            this.gridView.Name = "gridView";
            this.gridView.OptionsBehavior.Editable = false;
            this.gridView.OptionsCustomization.AllowSort = false;
            this.gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView.OptionsView.ShowGroupPanel = false;
            this.gridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridView_FocusedRowChanged);
            // 
            // timer
            // 
            this.timer.Enabled = true;
            this.timer.Interval = 10;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // MultiSearchDropDown
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.popupContainerControl);
            this.Controls.Add(this.popupList);
            this.Name = "MultiSearchDropDown";
            this.Size = new System.Drawing.Size(225, 20);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridControl_KeyDown);
            this.Leave += new System.EventHandler(this.MultiSearchDropDown_Leave);
            ((System.ComponentModel.ISupportInitialize)(this.popupList.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControl)).EndInit();
            this.popupContainerControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
