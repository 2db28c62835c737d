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
	public partial class DataForGridKeDon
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

		// ValueColumn, DisplayColumn, DataSource and VisibleColumns are in the other half of
		// this partial class.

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
