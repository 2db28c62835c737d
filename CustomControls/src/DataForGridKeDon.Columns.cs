/*
 * Holds the column setup and data binding state for a grid lookup: a hashtable of visible columns
 * keyed by column name, the value, display and sort column names, a DataView source and the
 * current edit value. The properties are plain accessors with no checks. The AddVisibleColumn
 * overloads each build an InfoOfColumn and add it only when the name is not yet a key, so the
 * first registration of a name wins and later ones are ignored.
 */
using System;

namespace CustomControls
{
    public partial class DataForGridKeDon
    {
        #region Fields
        /// <summary>
        /// Keys are column names and values are InfoOfColumn entries; assigning VisibleColumns
        /// replaces the whole table rather than merging.
        /// </summary>
        private System.Collections.Hashtable _VisibleColumns = new System.Collections.Hashtable();
        private string _ValueColumn;
        private string _DisplayColumn;
        /// <summary>
        /// SortColumn starts as an empty string, while the other string fields start as null.
        /// </summary>
        private string _SortColumn = "";
        private System.Data.DataView _DataSource;
        private object _EditValue;
        #endregion

        #region Properties
        public System.Collections.Hashtable VisibleColumns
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

        public System.Data.DataView DataSource
        {
            get { return _DataSource; }
            set { _DataSource = value; }
        }

        public object EditValue
        {
            get { return _EditValue; }
            set { _EditValue = value; }
        }
        #endregion

        #region AddVisibleColumn
        public void AddVisibleColumn(string columnName, string caption)
        {
            // Hashtable.ContainsKey throws ArgumentNullException for a null key, so columnName
            // must not be null.
            if (!_VisibleColumns.ContainsKey(columnName))
            {
                CustomControls.InfoOfColumn infoOfColumn = new InfoOfColumn();
                // The index is one-based from the current count: an empty table gives 1, and two
                // columns already added give 3. It can match an index passed explicitly to another
                // overload.
                infoOfColumn.VisibleIndex = _VisibleColumns.Count + 1;
                infoOfColumn.Caption = caption;
                // -1 is stored when the caller gives no width.
                infoOfColumn.ColumnWidth = -1;
                _VisibleColumns.Add(columnName, infoOfColumn);
            }
        }

        public void AddVisibleColumn(string columnName, string caption, int columnWidth)
        {
            if (!_VisibleColumns.ContainsKey(columnName))
            {
                CustomControls.InfoOfColumn infoOfColumn = new InfoOfColumn();
                infoOfColumn.VisibleIndex = _VisibleColumns.Count + 1;
                infoOfColumn.Caption = caption;
                infoOfColumn.ColumnWidth = columnWidth;
                _VisibleColumns.Add(columnName, infoOfColumn);
            }
        }

        public void AddVisibleColumn(string columnName, string caption, int columnWidth, int visibleIndex)
        {
            if (!_VisibleColumns.ContainsKey(columnName))
            {
                CustomControls.InfoOfColumn infoOfColumn = new InfoOfColumn();
                // The caller's index is stored unchanged, with no check against the count or other
                // entries.
                infoOfColumn.VisibleIndex = visibleIndex;
                infoOfColumn.Caption = caption;
                infoOfColumn.ColumnWidth = columnWidth;
                _VisibleColumns.Add(columnName, infoOfColumn);
            }
        }

        public void AddVisibleColumn(string columnName, string caption, int columnWidth, int visibleIndex, Boolean filterBy)
        {
            if (!_VisibleColumns.ContainsKey(columnName))
            {
                CustomControls.InfoOfColumn infoOfColumn = new InfoOfColumn();
                infoOfColumn.VisibleIndex = visibleIndex;
                infoOfColumn.Caption = caption;
                infoOfColumn.ColumnWidth = columnWidth;
                // Only this overload sets FilterBy; the others leave the InfoOfColumn default.
                infoOfColumn.FilterBy = filterBy;
                _VisibleColumns.Add(columnName, infoOfColumn);
            }
        }
        #endregion

    }
}
