using System;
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
	/// Layout and search settings for one pop-up column. FilterBy decides whether typed text is
	/// matched against the column. A ColumnWidth of zero keeps the grid's default width in the
	/// filter methods.
	/// </summary>
	[Serializable()]
	public class InfoOfColumn
	{
		string _CaptionColumn = "";
		public string Caption
		{
			set
			{
				_CaptionColumn = value;
			}
			get
			{
				return _CaptionColumn;
			}
		}

		string _ColumnName = "";
		public string ColumnName
		{
			set
			{
				_ColumnName = value;
			}
			get
			{
				return _ColumnName;
			}
		}

		bool _FilterBy;
		public bool FilterBy
		{
			set
			{
				_FilterBy = value;
			}
			get
			{
				return _FilterBy;
			}
		}

		private int _VisibleIndex = 0;
		public int VisibleIndex
		{
			get
			{
				return _VisibleIndex;
			}
			set
			{
				_VisibleIndex = value;
			}
		}

		/// <summary>
		/// Used as the display and edit format only when the column's type is Decimal.
		/// </summary>
		private string _NumbericFormatString = "";
		public string NumbericFormatString
		{
			get
			{
				return _NumbericFormatString;
			}
			set
			{
				_NumbericFormatString = value;
			}
		}

		private int _ColumnWidth = 0;
		public int ColumnWidth
		{
			get
			{
				return _ColumnWidth;
			}
			set
			{
				_ColumnWidth = value;
			}
		}

		private bool _Editable = false;
		public bool Editable
		{
			get
			{
				return _Editable;
			}
			set
			{
				_Editable = value;
			}
		}

	}
}
