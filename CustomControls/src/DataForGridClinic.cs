using System;
using System.Collections;
using System.Data;

namespace CustomControls
{
    /// <summary>
    /// Pop-up data of one lookup column of CustomGridClinic / CustomGridBaoGia: the rows to pick
    /// from (DataSource), the column whose value goes into the line (ValueColumn), the column shown
    /// in the cell (DisplayColumn) and the pop-up's visible columns, keyed by column name and
    /// mapped to an InfoOfColumn. The grid finds it in its hashtable by the editor's Tag.
    /// </summary>
    public class DataForGridClinic
    {
        #region Fields
        private Hashtable _VisibleColumns = new Hashtable();
        private string _ValueColumn;
        private string _DisplayColumn;
        private DataView _DataSource;
        #endregion

        #region Properties
        public Hashtable VisibleColumns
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

        public DataView DataSource
        {
            get { return _DataSource; }
            set { _DataSource = value; }
        }
        #endregion

        #region AddVisibleColumn
        public void AddVisibleColumn(string columnName, string caption, int columnWidth, int visibleIndex)
        {
            // A name already present is ignored, so the first caption, width and index stay.
            if (!_VisibleColumns.ContainsKey(columnName))
            {
                InfoOfColumn infoOfColumn = new InfoOfColumn();
                infoOfColumn.VisibleIndex = visibleIndex;
                infoOfColumn.Caption = caption;
                infoOfColumn.ColumnWidth = columnWidth;
                _VisibleColumns.Add(columnName, infoOfColumn);
            }
        }

        public void AddVisibleColumn(string columnName, string caption, int columnWidth, int visibleIndex, bool filterBy)
        {
            if (!_VisibleColumns.ContainsKey(columnName))
            {
                InfoOfColumn infoOfColumn = new InfoOfColumn();
                infoOfColumn.VisibleIndex = visibleIndex;
                infoOfColumn.Caption = caption;
                infoOfColumn.ColumnWidth = columnWidth;
                // Only this overload sets FilterBy; the other leaves InfoOfColumn's default (true).
                infoOfColumn.FilterBy = filterBy;
                _VisibleColumns.Add(columnName, infoOfColumn);
            }
        }
        #endregion
    }
}
