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
	public partial class InfoOfColumn
	{
		// Caption, FilterBy, VisibleIndex, NumbericFormatString and ColumnWidth are in the other
		// half of this partial class, with the defaults the pop-up searches rely on.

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
