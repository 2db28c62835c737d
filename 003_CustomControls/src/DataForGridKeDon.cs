using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace CustomControls
{
	/// <summary>
	/// This class is used to store the "Popup data source" and "info of columns".
	/// It(instance of this) is used to initialize the XtraEditor RepositoryItemPopupContainerEdit
	/// The important of this class are: DataSource and VisibleColumns.
	/// The "data" and "columns visible and info of it" will be shown in popup
	/// </summary>
	/// <remarks>
	/// Because data source of popup are static in app, so they are stored in this class.
	/// </remarks>
	[Serializable()]
	public class DataForGridKeDon
	{
		/// <summary>
		/// Nothing shown assigns this, so KeyString always returns an empty string.
		/// </summary>
		private string _KeyString = "";
		/// <summary>
		/// The key string use to get any setting or data.
		/// </summary>
		public string KeyString
		{
			get
			{
				return _KeyString;
			}
		}

		/// <summary>
		/// The column name of the column value
		/// </summary>
		private string _ValueColumn = null;
		public string ValueColumn
		{
			set
			{
				_ValueColumn = value;
			}
			get
			{
				return _ValueColumn;
			}
		}

		/// <summary>
		/// The column name of the column display
		/// </summary>
		private string _DisplayColumn = null;
		public string DisplayColumn
		{
			set
			{
				_DisplayColumn = value;
			}
			get
			{
				return _DisplayColumn;
			}
		}

		/// <summary>
		/// The DataView to get the popup data source
		/// </summary>
		private DataView _DataSource = null;
		public DataView DataSource
		{
			set
			{
				_DataSource = value;
			}
			get
			{
				return _DataSource;
			}
		}

		/// <summary>
		/// Store child columns info. Format :"Coli", InfoOfCol
		/// </summary>
		private Hashtable _VisibleColumns = new Hashtable();
		/// <summary>
		/// The columns information of grid inside PopupCOntainerControl.
		/// There is no need to persist because they get from the visible column of database.
		/// </summary>
		/// <value></value>
		/// <returns></returns>
		/// <remarks>
		/// HashTable, This is a Hashtable so we can retrieve the info from"colName" so we can immediately change any info of item
		/// </remarks>
		public Hashtable VisibleColumns
		{
			set
			{
				_VisibleColumns = value;
			}
			get
			{
				return _VisibleColumns;
			}
		}

		/// <summary>
		/// Nơi lưu trữ các dòng xoa cũ
		/// </summary>
		private DataTable _DeletedRows = null;
		/// <summary>
		/// Nơi lưu trữ các dòng xoa cũ
		/// </summary>
		/// <value></value>
		/// <returns></returns>
		[Browsable(false)]
		public DataTable DeletedRows
		{
			set
			{
				_DeletedRows = value;
			}
			get
			{
				// Created on first read as an empty copy of the source schema. It needs DataSource
				// set beforehand.
				if (_DeletedRows == null)
					_DeletedRows = DataSource.Table.Clone();
				return _DeletedRows;
			}
		}

		/// <summary>
		/// Set thiết lập để có thể chọn nhiều dòng.
		/// </summary>
		private bool _CanChooseMultiRows = false;
		public bool CanChooseMultiRows
		{
			set
			{
				_CanChooseMultiRows = value;
			}
			get
			{
				return _CanChooseMultiRows;
			}
		}
	}
}
