using System.Collections;
using System.Data;

namespace CustomControls
{
	/// <summary>
	/// Describes a lookup grid's columns: visible columns keyed by column name, each mapped to an
	/// InfoOfColumn, plus value, display and sort column names.
	/// </summary>
	public class DataForGrid
	{
		Hashtable _VisibleColumns = new Hashtable();
		private string _ValueColumn;
		private string _DisplayColumn;
		private string _SortColumn = "";
		private DataView _DataSource;
		private object _EditValue;

		public Hashtable VisibleColumns
		{
			get{return _VisibleColumns;}
			set{_VisibleColumns = value;}
		}
		public string ValueColumn
		{
			get{return _ValueColumn;}
			set{_ValueColumn = value;}
		}
		public string DisplayColumn
		{
			get{return _DisplayColumn;}
			set{_DisplayColumn = value;}
		}
		public string SortColumn
		{
			get{return _SortColumn;}
			set{_SortColumn = value;}
		}
		public DataView DataSource
		{
			get{return _DataSource;}
			set{_DataSource = value;}
		}
		public object EditValue
		{
			get{return _EditValue;}
			set{_EditValue = value;}
		}
		/// <summary>
		/// Các cột có thể hiển thị được
		/// </summary>
		public void AddVisibleColumn(string columnName,string caption)
		{
			// A name already present is ignored silently; the first caption, width and index
			// registered for it are kept.
			if(!this._VisibleColumns.ContainsKey(columnName))
			{
				InfoOfColumn colInfo = new InfoOfColumn();
				// Auto index is one more than the current count, so the first column gets 1, the
				// second 2; mixing with explicit indexes can give duplicates.
				colInfo.VisibleIndex = this._VisibleColumns.Count+1;
				colInfo.Caption = caption;
				// -1 marks that no width was given.
				colInfo.ColumnWidth = -1;
				this._VisibleColumns.Add(columnName,colInfo);
			}
		}
		/// <summary>
		/// Các cột có thể hiển thị được
		/// </summary>
		public void AddVisibleColumn(string columnName,string caption,int columnWidth)
		{
			if(!this._VisibleColumns.ContainsKey(columnName))
			{
				InfoOfColumn colInfo = new InfoOfColumn();
				colInfo.VisibleIndex = this._VisibleColumns.Count+1;
				colInfo.Caption = caption;
				colInfo.ColumnWidth = columnWidth;
				this._VisibleColumns.Add(columnName,colInfo);
			}
		}
		/// <summary>
		/// Các cột có thể hiển thị được. The format type is not kept: the pop-up shows each column
		/// by its data type (decimal columns with NumbericFormatString).
		/// </summary>
		public void AddVisibleColumn(string columnName,string caption,int columnWidth,DevExpress.Utils.FormatType formatType)
		{
			AddVisibleColumn(columnName,caption,columnWidth);
		}
		/// <summary>
		/// Các cột có thể hiển thị được
		/// </summary>
		public void AddVisibleColumn(string columnName,string caption,int columnWidth,int visibleIndex)
		{
			if(!this._VisibleColumns.ContainsKey(columnName))
			{
				InfoOfColumn colInfo = new InfoOfColumn();
				// The caller's index is stored as given, with no check for collisions with other
				// columns.
				colInfo.VisibleIndex = visibleIndex;
				colInfo.Caption = caption;
				colInfo.ColumnWidth = columnWidth;
				this._VisibleColumns.Add(columnName,colInfo);
			}
		}
		public void AddVisibleColumn(string columnName,string caption,int columnWidth,int visibleIndex,bool filterBy)
		{
			if(!this._VisibleColumns.ContainsKey(columnName))
			{
				InfoOfColumn colInfo = new InfoOfColumn();
				colInfo.VisibleIndex = visibleIndex;
				colInfo.Caption = caption;
				colInfo.ColumnWidth = columnWidth;
				// Only this overload sets FilterBy; the others leave InfoOfColumn's default.
				colInfo.FilterBy = filterBy;
				this._VisibleColumns.Add(columnName,colInfo);
			}
		}
	}
}
