using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace CustomControls
{
	/// <summary>
	/// Line grid of the voucher editors (purchase, sale, retail, warehouse, cash). The grid is bound
	/// to the voucher's KhoanMucChungTu table; FormatColumns shows, names and orders its columns as
	/// the document type's GiaoDienNhapChungTu rows say. Lookup columns (goods, accounts ...) edit
	/// through a pop-up list shared by all of them (gridControlRef): the editor's Tag names the key
	/// in HtDataForGrid whose DataForGrid gives the rows and columns of the list. Typing filters
	/// the list once the keys pause, Enter/Tab or a click picks the row, and the cell shows the
	/// DisplayColumn of the picked row. The editor hosting the grid computes the line amounts from
	/// the table's ColumnChanged; the grid sums the numeric columns in its footer and checks the
	/// lines in CheckDetailKhoanMuc.
	/// </summary>
	public class CustomGrid : DevExpress.XtraEditors.XtraUserControl
	{
		public delegate void OnInvalidValueException(DevExpress.XtraGrid.Views.Grid.GridView gridView, string inputText);
		public delegate void OnRequireShowThongTinTonKhoHandler(object sender, System.Guid vatTuHangHoaID);
		public delegate void OnXoaKhoanMucHandler(object sender, System.Data.DataRow row);
		public delegate void RequireHideThongTinTonKhoHandler(object sender);

		/// <summary>Raised when Enter/Tab leaves a lookup cell whose text matches no single row.</summary>
		public event OnInvalidValueException InvalidValueException;
		/// <summary>Raised when a goods item is picked, or rests focused in the pop-up list.</summary>
		public event OnRequireShowThongTinTonKhoHandler RequireShowThongTinTonKho;
		/// <summary>Raised when the goods pop-up closes or the grid loses focus.</summary>
		public event RequireHideThongTinTonKhoHandler RequireHideThongTinTonKho;
		/// <summary>Raised for each line the user deletes (Delete key), before it leaves the table.</summary>
		public event OnXoaKhoanMucHandler XoaKhoanMuc;

		/// <summary>Field of the goods column: its lines are checked and its duplicates refused.</summary>
		private const string _VatTuHangHoaField = "VatTuHangHoa1ID";
		/// <summary>
		/// KhoanMucChungTu columns that always edit through a pop-up list; any other column gets one
		/// when HtDataForGrid holds an entry for its field.
		/// </summary>
		private static readonly string[] _LookupFields = new string[] {
			"VatTuHangHoa1ID", "TaiKhoan1ID", "TaiKhoan2ID", "TaiKhoan3ID", "TaiKhoan4ID", "TaiKhoan5ID",
			"DoiTuongNghiepVu1ID", "VuViec1ID", "YeuToChiPhi1ID" };

		/// <summary>
		/// Milliseconds of quiet after the last keystroke before the pop-up is filtered, and after
		/// the last pop-up row change before stock info and the picture are asked for.
		/// </summary>
		private const int _SearchIdleTime = 333;
		private bool _RequireSearch = false;
		private DateTime _LastInteract = DateTime.Now;
		private bool _RequireShowTonKho = false;
		private DateTime _LastChangeFocusHangHoa = DateTime.Now;
		private PopupContainerEdit _PopupContainerEdit = null;
		/// <summary>Goods of the focused line when it got focus; put back when a duplicate is refused.</summary>
		private object _OldVatTuHangHoaValue = null;
		/// <summary>Upper-cased Tag of an open form whose Tag contains "FRMPORTAL"; picks the search mode.</summary>
		private string _TenStoreUpper = "";
		/// <summary>Lookup editors by field name.</summary>
		private Dictionary<string, RepositoryItemPopupContainerEdit> _LookupEditors = new Dictionary<string, RepositoryItemPopupContainerEdit>();
		/// <summary>Visible columns marked BatBuocNhap by the last FormatColumns.</summary>
		private List<string> _RequiredFields = new List<string>();

		/// <summary>Connection used to read the goods pictures shown beside the pop-up list.</summary>
		public string _ConnectionString = "";
		/// <summary>True: the goods pop-up shows the picture of the focused item (ImageVatTuHangHoa).</summary>
		public bool _ShowImage = false;

		private System.ComponentModel.IContainer components = null;
		public DevExpress.XtraGrid.GridControl gridControlKhoanMuc;
		public DevExpress.XtraGrid.Views.Grid.GridView gridViewKhoanMuc;
		private DevExpress.XtraEditors.PopupContainerControl popupContainerControlRef;
		public DevExpress.XtraGrid.GridControl gridControlRef;
		public DevExpress.XtraGrid.Views.Grid.GridView gridViewRef;
		private System.Windows.Forms.PictureBox pictureBoxHangHoa;
		private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit rItemPopupContainerEditDonViTinhVatTuHangHoa1;
		private System.Windows.Forms.Timer timer;

		#region Properties

		private Hashtable _HtDataForGrid = new Hashtable();
		/// <summary>DataForGrid of each lookup column, keyed by the column's field name.</summary>
		public Hashtable HtDataForGrid
		{
			get { return _HtDataForGrid; }
			set { _HtDataForGrid = value == null ? new Hashtable() : value; }
		}

		public GridOptionsBehavior OptionsBehavior
		{
			get { return gridViewKhoanMuc.OptionsBehavior; }
		}

		public bool ShowFooter
		{
			get { return gridViewKhoanMuc.OptionsView.ShowFooter; }
			set { gridViewKhoanMuc.OptionsView.ShowFooter = value; }
		}

		/// <summary>The lines: the voucher's KhoanMucChungTu DataTable.</summary>
		public object DataSource
		{
			get { return gridControlKhoanMuc.DataSource; }
			set { gridControlKhoanMuc.DataSource = value; }
		}

		/// <summary>
		/// The rows the pop-up list shows now (the filtered copy while searching). Setting null makes
		/// the next pop-up start from the whole list again.
		/// </summary>
		[Browsable(false)]
		public object DataSourceRef
		{
			get { return gridControlRef.DataSource; }
			set { gridControlRef.DataSource = value; }
		}

		/// <summary>Width of the pop-up list; it is shared, so it applies to every lookup column.</summary>
		public int PopupWidth
		{
			get { return popupContainerControlRef.Size.Width; }
			set { popupContainerControlRef.Size = new Size(value, popupContainerControlRef.Size.Height); }
		}

		public int PopupHeight
		{
			get { return popupContainerControlRef.Size.Height; }
			set { popupContainerControlRef.Size = new Size(popupContainerControlRef.Size.Width, value); }
		}

		private bool _ShowButtonEditHangHoa = true;
		/// <summary>
		/// Shows the drop-down button of the goods cell (a click lists all goods). False leaves only
		/// the typed search.
		/// </summary>
		public bool ShowButtonEditHangHoa
		{
			get { return _ShowButtonEditHangHoa; }
			set
			{
				_ShowButtonEditHangHoa = value;
				RepositoryItemPopupContainerEdit rItem;
				if (_LookupEditors.TryGetValue(_VatTuHangHoaField, out rItem))
					foreach (DevExpress.XtraEditors.Controls.EditorButton button in rItem.Buttons)
						button.Visible = value;
			}
		}

		private bool _AllowDuplicate = false;
		/// <summary>False: the same goods may stand on one line only; picking it again offers to go to that line.</summary>
		public bool AllowDuplicate
		{
			get { return _AllowDuplicate; }
			set { _AllowDuplicate = value; }
		}

		#endregion

		public CustomGrid()
		{
			InitializeComponent();
			foreach (string fieldName in _LookupFields)
				GetLookupEditor(fieldName);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
					components.Dispose();
				timer.Stop();
				// Once shown, the pop-up lives in its drop-down host instead of this control, so it
				// is disposed here with the grid.
				if (pictureBoxHangHoa.Image != null)
					pictureBoxHangHoa.Image.Dispose();
				popupContainerControlRef.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.gridControlKhoanMuc = new DevExpress.XtraGrid.GridControl();
			this.gridViewKhoanMuc = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.rItemPopupContainerEditDonViTinhVatTuHangHoa1 = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
			this.popupContainerControlRef = new DevExpress.XtraEditors.PopupContainerControl();
			this.gridControlRef = new DevExpress.XtraGrid.GridControl();
			this.gridViewRef = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.pictureBoxHangHoa = new System.Windows.Forms.PictureBox();
			this.timer = new System.Windows.Forms.Timer(this.components);
			((System.ComponentModel.ISupportInitialize)(this.gridControlKhoanMuc)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewKhoanMuc)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rItemPopupContainerEditDonViTinhVatTuHangHoa1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.popupContainerControlRef)).BeginInit();
			this.popupContainerControlRef.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridControlRef)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewRef)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxHangHoa)).BeginInit();
			this.SuspendLayout();
			// 
			// gridControlKhoanMuc
			// 
			this.gridControlKhoanMuc.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridControlKhoanMuc.Location = new System.Drawing.Point(0, 0);
			this.gridControlKhoanMuc.MainView = this.gridViewKhoanMuc;
			this.gridControlKhoanMuc.Name = "gridControlKhoanMuc";
			this.gridControlKhoanMuc.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rItemPopupContainerEditDonViTinhVatTuHangHoa1});
			this.gridControlKhoanMuc.Size = new System.Drawing.Size(703, 278);
			this.gridControlKhoanMuc.TabIndex = 5;
			this.gridControlKhoanMuc.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewKhoanMuc});
			this.gridControlKhoanMuc.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridControlKhoanMuc_KeyUp);
			this.gridControlKhoanMuc.Enter += new System.EventHandler(this.gridControlKhoanMuc_Enter);
			this.gridControlKhoanMuc.Leave += new System.EventHandler(this.gridControlKhoanMuc_Leave);
			// 
			// gridViewKhoanMuc
			// 
			this.gridViewKhoanMuc.GridControl = this.gridControlKhoanMuc;
			this.gridViewKhoanMuc.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Always;
			this.gridViewKhoanMuc.IndicatorWidth = 33;
			this.gridViewKhoanMuc.Name = "gridViewKhoanMuc";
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
			this.gridViewKhoanMuc.OptionsView.ShowFooter = true;
			this.gridViewKhoanMuc.OptionsView.ShowGroupPanel = false;
			this.gridViewKhoanMuc.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.gridViewKhoanMuc_CustomDrawRowIndicator);
			this.gridViewKhoanMuc.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridViewKhoanMuc_FocusedRowChanged);
			this.gridViewKhoanMuc.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridViewKhoanMuc_CellValueChanging);
			this.gridViewKhoanMuc.InvalidValueException += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(this.gridViewKhoanMuc_InvalidValueException);
			this.gridViewKhoanMuc.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.gridViewKhoanMuc_ValidatingEditor);
			// 
			// rItemPopupContainerEditDonViTinhVatTuHangHoa1
			// 
			this.rItemPopupContainerEditDonViTinhVatTuHangHoa1.AutoHeight = false;
			this.rItemPopupContainerEditDonViTinhVatTuHangHoa1.Name = "rItemPopupContainerEditDonViTinhVatTuHangHoa1";
			this.rItemPopupContainerEditDonViTinhVatTuHangHoa1.Tag = "VatTuHangHoa1ID";
			this.rItemPopupContainerEditDonViTinhVatTuHangHoa1.QueryDisplayText += new DevExpress.XtraEditors.Controls.QueryDisplayTextEventHandler(this.repositoryItemPopupContainerEdit_QueryDisplayText);
			// 
			// popupContainerControlRef
			// 
			this.popupContainerControlRef.Controls.Add(this.gridControlRef);
			this.popupContainerControlRef.Controls.Add(this.pictureBoxHangHoa);
			this.popupContainerControlRef.Location = new System.Drawing.Point(21, 26);
			this.popupContainerControlRef.Name = "popupContainerControlRef";
			this.popupContainerControlRef.Size = new System.Drawing.Size(337, 207);
			this.popupContainerControlRef.TabIndex = 6;
			// 
			// gridControlRef
			// 
			this.gridControlRef.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridControlRef.Location = new System.Drawing.Point(0, 0);
			this.gridControlRef.MainView = this.gridViewRef;
			this.gridControlRef.Name = "gridControlRef";
			this.gridControlRef.Size = new System.Drawing.Size(337, 207);
			this.gridControlRef.TabIndex = 4;
			this.gridControlRef.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewRef});
			// 
			// gridViewRef
			// 
			this.gridViewRef.GridControl = this.gridControlRef;
			this.gridViewRef.Name = "gridViewRef";
			this.gridViewRef.OptionsBehavior.Editable = false;
			this.gridViewRef.OptionsCustomization.AllowSort = false;
			this.gridViewRef.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.gridViewRef.OptionsView.ShowGroupPanel = false;
			this.gridViewRef.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gridViewRef_RowClick);
			this.gridViewRef.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridViewRef_FocusedRowChanged);
			this.gridViewRef.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridViewRef_KeyUp);
			// 
			// pictureBoxHangHoa
			// 
			this.pictureBoxHangHoa.Dock = System.Windows.Forms.DockStyle.Right;
			this.pictureBoxHangHoa.Name = "pictureBoxHangHoa";
			this.pictureBoxHangHoa.Size = new System.Drawing.Size(160, 207);
			this.pictureBoxHangHoa.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBoxHangHoa.TabStop = false;
			this.pictureBoxHangHoa.Visible = false;
			// 
			// timer
			// 
			this.timer.Interval = 10;
			this.timer.Tick += new System.EventHandler(this.timer_Tick);
			// 
			// CustomGrid
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.popupContainerControlRef);
			this.Controls.Add(this.gridControlKhoanMuc);
			this.Name = "CustomGrid";
			this.Size = new System.Drawing.Size(703, 278);
			this.Load += new System.EventHandler(this.CustomGrid_Load);
			((System.ComponentModel.ISupportInitialize)(this.gridControlKhoanMuc)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewKhoanMuc)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rItemPopupContainerEditDonViTinhVatTuHangHoa1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.popupContainerControlRef)).EndInit();
			this.popupContainerControlRef.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridControlRef)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewRef)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxHangHoa)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		private void CustomGrid_Load(object sender, EventArgs e)
		{
			if (this.DesignMode)
				return;
			timer.Start();
			AssignLookupEditors();
			// A form whose Tag contains "FRMPORTAL" names the store, which picks how the pop-up
			// search matches (see FilterRowsInGrid).
			foreach (Form childForm in Application.OpenForms)
			{
				if (childForm.Tag != null && childForm.Tag.ToString().ToUpper().Contains("FRMPORTAL"))
					_TenStoreUpper = childForm.Tag.ToString().ToUpper();
			}
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Ctrl+Down sorts the lines by goods name (and back).
			if (keyData == (Keys.Control | Keys.Down))
			{
				SortKhoanMucTheoTen();
				return true;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		#region Public methods

		/// <summary>
		/// True when the grid holds at least one line and every line has its goods (when the goods
		/// column is shown) and every column the document type marks as required (BatBuocNhap).
		/// Any error, such as lines not bound yet, gives false.
		/// </summary>
		public bool CheckDetailKhoanMuc()
		{
			try
			{
				List<string> requiredFields = new List<string>(_RequiredFields);
				GridColumn colHangHoa = gridViewKhoanMuc.Columns.ColumnByFieldName(_VatTuHangHoaField);
				if (colHangHoa != null && colHangHoa.Visible && !requiredFields.Contains(_VatTuHangHoaField))
					requiredFields.Add(_VatTuHangHoaField);

				// All lines of the table count, also those a filter row hides.
				List<DataRow> rows = new List<DataRow>();
				DataTable table = gridControlKhoanMuc.DataSource as DataTable;
				if (table == null && gridControlKhoanMuc.DataSource is DataView)
					table = (gridControlKhoanMuc.DataSource as DataView).Table;
				if (table != null)
				{
					foreach (DataRow row in table.Rows)
						rows.Add(row);
				}
				else
				{
					for (int rowHandle = 0; rowHandle < gridViewKhoanMuc.DataRowCount; rowHandle++)
						rows.Add(gridViewKhoanMuc.GetDataRow(rowHandle));
				}

				int soDong = 0;
				foreach (DataRow row in rows)
				{
					if (row == null || row.RowState == DataRowState.Deleted || row.RowState == DataRowState.Detached)
						continue;
					soDong++;
					foreach (string fieldName in requiredFields)
					{
						if (!row.Table.Columns.Contains(fieldName))
							continue;
						object value = row[fieldName];
						if (value == null || value is DBNull
							|| value.ToString().Trim() == ""
							|| (value is Guid && (Guid)value == Guid.Empty))
							return false;
					}
				}
				return soDong > 0;
			}
			catch (Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// Lays out the line columns from the document type's GiaoDienNhapChungTu rows (columns
		/// "Column Name", HienThi, ThuTuHienThi, TenHienThi, ToolTip, DoRong, BatBuocNhap, ReadOnly,
		/// TabStop): only the rows marked HienThi are shown, in ThuTuHienThi order, required ones
		/// get " (*)". Lookup columns get their pop-up editor, numeric columns a footer sum, and a
		/// unit column follows the goods column.
		/// </summary>
		public void FormatColumns(DataView dv)
		{
			try
			{
				if (gridViewKhoanMuc.Columns.Count == 0)
					gridViewKhoanMuc.PopulateColumns();
				AssignLookupEditors();
				_RequiredFields.Clear();

				// Every column starts hidden; only the rows marked HienThi show one again.
				foreach (GridColumn col in gridViewKhoanMuc.Columns)
				{
					if (col.Name == "colDonViTinhVatTuHangHoa1")
						continue;
					col.Visible = false;
					col.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
				}

				int thuTuHangHoa = -1;
				dv.Sort = "ThuTuHienThi";
				foreach (DataRowView rowView in dv)
				{
					// Each layout row is applied on its own, so an unknown column skips that row only.
					try
					{
						string fieldName = (string)rowView["Column Name"];
						GridColumn col = gridViewKhoanMuc.Columns.ColumnByFieldName(fieldName);
						if (col == null || !(rowView["HienThi"] is bool) || !(bool)rowView["HienThi"])
							continue;

						int thuTu = rowView["ThuTuHienThi"] is DBNull ? 0 : Convert.ToInt32(rowView["ThuTuHienThi"]);
						// Twice the configured order leaves the odd place after the goods column
						// free for its unit column.
						col.VisibleIndex = thuTu * 2;
						col.Caption = rowView["TenHienThi"] is string ? (string)rowView["TenHienThi"] : fieldName;
						if (rowView.Row.Table.Columns.Contains("ToolTip") && rowView["ToolTip"] is string)
							col.ToolTip = (string)rowView["ToolTip"];
						if (!(rowView["DoRong"] is DBNull))
							col.Width = Convert.ToInt32(rowView["DoRong"]);
						if (rowView["BatBuocNhap"] is bool && (bool)rowView["BatBuocNhap"])
						{
							if (!col.Caption.EndsWith("(*)"))
								col.Caption = col.Caption + " (*)";
							_RequiredFields.Add(fieldName);
						}
						col.OptionsColumn.AllowEdit = !(rowView["ReadOnly"] is bool && (bool)rowView["ReadOnly"]);
						// The configured flag removes the column from the tab order when true.
						col.OptionsColumn.TabStop = !(rowView["TabStop"] is bool && (bool)rowView["TabStop"]);
						col.SortMode = ColumnSortMode.DisplayText;
						if (IsNumericType(col.ColumnType))
						{
							col.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
							col.SummaryItem.DisplayFormat = "{0:### ### ### ##0.##}";
						}
						if (fieldName == _VatTuHangHoaField)
							thuTuHangHoa = thuTu;
					}
					catch (Exception) { }
				}

				foreach (GridColumn col in gridViewKhoanMuc.Columns)
				{
					col.OptionsFilter.AutoFilterCondition = AutoFilterCondition.Contains;
					col.FilterMode = ColumnFilterMode.DisplayText;
				}

				// The unit column shows the goods' DonViTinh through its editor; it binds the goods
				// field and is read-only. The name check keeps repeated calls from adding it twice.
				GridColumn colDonViTinh = gridViewKhoanMuc.Columns.ColumnByName("colDonViTinhVatTuHangHoa1");
				if (thuTuHangHoa >= 0)
				{
					if (colDonViTinh == null)
					{
						colDonViTinh = new GridColumn();
						colDonViTinh.FieldName = _VatTuHangHoaField;
						colDonViTinh.Name = "colDonViTinhVatTuHangHoa1";
						colDonViTinh.Caption = "ĐVT";
						colDonViTinh.ColumnEdit = this.rItemPopupContainerEditDonViTinhVatTuHangHoa1;
						colDonViTinh.OptionsColumn.AllowEdit = false;
						colDonViTinh.OptionsColumn.TabStop = false;
						colDonViTinh.Width = 40;
						gridViewKhoanMuc.Columns.Add(colDonViTinh);
					}
					colDonViTinh.VisibleIndex = thuTuHangHoa * 2 + 1;
				}
				else if (colDonViTinh != null)
					colDonViTinh.Visible = false;
			}
			catch (Exception) { }
		}

		#endregion

		#region Lookup editors

		/// <summary>The pop-up editor of a lookup field, made on first use with the shared handlers.</summary>
		private RepositoryItemPopupContainerEdit GetLookupEditor(string fieldName)
		{
			RepositoryItemPopupContainerEdit rItem;
			if (_LookupEditors.TryGetValue(fieldName, out rItem))
				return rItem;
			rItem = new RepositoryItemPopupContainerEdit();
			rItem.AutoHeight = false;
			rItem.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			rItem.Name = "rItemPopupContainerEdit" + fieldName;
			rItem.Tag = fieldName;
			rItem.PopupControl = this.popupContainerControlRef;
			rItem.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
			rItem.QueryDisplayText += new DevExpress.XtraEditors.Controls.QueryDisplayTextEventHandler(this.repositoryItemPopupContainerEdit_QueryDisplayText);
			rItem.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.repositoryItemPopupContainerEdit_QueryPopUp);
			rItem.Popup += new System.EventHandler(this.repositoryItemPopupContainerEdit_Popup);
			rItem.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(this.repositoryItemPopupContainerEdit_CloseUp);
			rItem.EditValueChanged += new System.EventHandler(this.repositoryItemPopupContainerEdit_EditValueChanged);
			rItem.KeyDown += new System.Windows.Forms.KeyEventHandler(this.repositoryItemPopupContainerEdit_KeyDown);
			rItem.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemPopupContainerEdit_ButtonClick);
			if (fieldName == _VatTuHangHoaField)
				foreach (DevExpress.XtraEditors.Controls.EditorButton button in rItem.Buttons)
					button.Visible = _ShowButtonEditHangHoa;
			gridControlKhoanMuc.RepositoryItems.Add(rItem);
			_LookupEditors.Add(fieldName, rItem);
			return rItem;
		}

		/// <summary>
		/// Gives each lookup column (the fixed ones, and any column HtDataForGrid has an entry for)
		/// its pop-up editor. Run by FormatColumns, at load and when the grid gets focus, so entries
		/// added to HtDataForGrid after FormatColumns are picked up too.
		/// </summary>
		private void AssignLookupEditors()
		{
			try
			{
				foreach (GridColumn col in gridViewKhoanMuc.Columns)
				{
					if (col.Name == "colDonViTinhVatTuHangHoa1" || string.IsNullOrEmpty(col.FieldName))
						continue;
					if (Array.IndexOf(_LookupFields, col.FieldName) >= 0 || _HtDataForGrid.ContainsKey(col.FieldName))
					{
						RepositoryItemPopupContainerEdit rItem = GetLookupEditor(col.FieldName);
						if (col.ColumnEdit != rItem)
							col.ColumnEdit = rItem;
					}
				}
			}
			catch (Exception) { }
		}

		private DataForGrid GetDataForGrid(PopupContainerEdit popupContainerEdit)
		{
			if (popupContainerEdit == null)
				return null;
			return GetDataForGrid(popupContainerEdit.Properties);
		}

		private DataForGrid GetDataForGrid(RepositoryItemPopupContainerEdit repositoryItemPopupContainerEdit)
		{
			if (repositoryItemPopupContainerEdit == null || repositoryItemPopupContainerEdit.Tag == null)
				return null;
			return _HtDataForGrid[repositoryItemPopupContainerEdit.Tag] as DataForGrid;
		}

		private static bool IsNumericType(Type type)
		{
			return type == typeof(decimal) || type == typeof(double) || type == typeof(float)
				|| type == typeof(int) || type == typeof(long) || type == typeof(short);
		}

		private static bool IsIntegerType(Type type)
		{
			return type == typeof(int) || type == typeof(long) || type == typeof(short) || type == typeof(byte);
		}

		/// <summary>
		/// The order of the pop-up rows: the DataForGrid's SortColumn, else accounts by number and
		/// other lists by name.
		/// </summary>
		private static string SortOf(DataForGrid dataForGrid)
		{
			DataTable table = dataForGrid.DataSource.Table;
			if (!string.IsNullOrEmpty(dataForGrid.SortColumn) && table.Columns.Contains(dataForGrid.SortColumn))
				return dataForGrid.SortColumn;
			if (table.TableName == "TaiKhoan" && table.Columns.Contains("SoHieu"))
				return "SoHieu";
			if (table.Columns.Contains("Ten"))
				return "Ten";
			return "";
		}

		/// <summary>
		/// Builds the pop-up filter for the typed text over the FilterBy columns: text columns by
		/// substring (by prefix when startWith, for the goods list), integer columns by equality.
		/// tenOnly stops the goods search at its Ten column. No usable column gives "1 = 1".
		/// </summary>
		private static string BuildFilter(DataForGrid dataForGrid, string textToFind, bool startWith, bool tenOnly, bool exact)
		{
			string filter = "";
			string text = textToFind.Replace("'", "''");
			DataTable table = dataForGrid.DataSource.Table;
			bool laHangHoa = table.TableName == "VatTuHangHoa";
			foreach (string colName in dataForGrid.VisibleColumns.Keys)
			{
				InfoOfColumn info = dataForGrid.VisibleColumns[colName] as InfoOfColumn;
				if (info == null || !info.FilterBy || !table.Columns.Contains(colName))
					continue;
				Type type = table.Columns[colName].DataType;
				if (type == typeof(string))
				{
					if (exact)
						filter += string.Format("[{0}] = '{1}' OR ", colName, text);
					else if (startWith && laHangHoa)
						filter += string.Format("[{0}] LIKE '{1}%' OR ", colName, text);
					else
						filter += string.Format("[{0}] LIKE '%{1}%' OR ", colName, text);
					if (tenOnly && laHangHoa && colName == "Ten")
						break;
				}
				else if (IsIntegerType(type))
				{
					long number;
					if (long.TryParse(textToFind.Trim(), out number))
						filter += string.Format("[{0}] = {1} OR ", colName, number);
				}
			}
			if (filter.EndsWith(" OR "))
				return filter.Substring(0, filter.Length - 4);
			return exact ? "1 = 0" : "1 = 1";
		}

		/// <summary>
		/// The rows the pop-up shows: a copy of the list's rows that match the filter, in the list's
		/// order. The list itself (often a catalogue's shared DataView) is never bound or changed.
		/// </summary>
		private static DataView RefRows(DataForGrid dataForGrid, string filter)
		{
			DataView dv = new DataView(dataForGrid.DataSource.ToTable(), filter, SortOf(dataForGrid), DataViewRowState.CurrentRows);
			return dv.ToTable(dataForGrid.DataSource.Table.TableName).DefaultView;
		}

		/// <summary>Puts the DataForGrid's visible columns in the pop-up list.</summary>
		private void BuildRefColumns(DataForGrid dataForGrid)
		{
			gridViewRef.Columns.Clear();
			foreach (string key in dataForGrid.VisibleColumns.Keys)
			{
				InfoOfColumn info = dataForGrid.VisibleColumns[key] as InfoOfColumn;
				if (info == null)
					continue;
				GridColumn col = new GridColumn();
				col.FieldName = key;
				col.Name = "colRef" + key;
				col.Caption = info.Caption;
				col.OptionsColumn.AllowEdit = false;
				col.OptionsColumn.AllowFocus = false;
				gridViewRef.Columns.Add(col);
				col.VisibleIndex = info.VisibleIndex;
				if (info.ColumnWidth > 0)
					col.Width = info.ColumnWidth;
				if (col.ColumnType == typeof(decimal))
				{
					col.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
					col.DisplayFormat.FormatString = info.NumbericFormatString;
				}
			}
		}

		/// <summary>
		/// Shows in the pop-up the rows of the editor's list that match the typed text (all rows for
		/// an empty text) and opens it. The store named by the portal's Tag picks the match: MIREVEX
		/// matches goods by prefix, NORRILOR searches goods by name only.
		/// </summary>
		private void FilterRowsInGrid(DataForGrid dataForGrid, string textToFind)
		{
			try
			{
				if (dataForGrid == null || dataForGrid.DataSource == null)
					return;
				textToFind = textToFind ?? "";
				bool startWith = _TenStoreUpper.Contains("MIREVEX");
				bool tenOnly = _TenStoreUpper.Contains("NORRILOR");
				string filter = textToFind.Trim() != "" ? BuildFilter(dataForGrid, textToFind, startWith, tenOnly, false) : "";
				gridControlRef.DataSource = RefRows(dataForGrid, filter);
				BuildRefColumns(dataForGrid);

				if (_PopupContainerEdit != null && !_PopupContainerEdit.IsDisposed)
				{
					if (!_PopupContainerEdit.IsPopupOpen)
						_PopupContainerEdit.ShowPopup();
					// Focus goes back to the cell so typing can go on while the list is open.
					_PopupContainerEdit.Focus();
				}
				_RequireSearch = false;
				_LastInteract = DateTime.Now;
			}
			catch (Exception) { }
		}

		/// <summary>
		/// Puts the value of the chosen pop-up row into the cell being edited. With the list open the
		/// selected row is taken; with it closed the typed text must match exactly one row on a
		/// FilterBy column. No match raises InvalidValueException and keeps the old value.
		/// </summary>
		private void ChooseItemToEditor()
		{
			try
			{
				PopupContainerEdit editor = _PopupContainerEdit;
				if (editor == null || editor.IsDisposed)
					return;
				DataForGrid dataForGrid = GetDataForGrid(editor);
				if (dataForGrid == null || dataForGrid.DataSource == null)
					return;
				object newValue = null;
				bool found = false;

				if (editor.IsPopupOpen)
				{
					DataView dvRef = gridControlRef.DataSource as DataView;
					int[] selectedRows = gridViewRef.GetSelectedRows();
					int rowHandle = selectedRows.Length > 0 ? selectedRows[0] : gridViewRef.FocusedRowHandle;
					DataRow row = gridViewRef.GetDataRow(rowHandle);
					if (row != null)
					{
						newValue = row[dataForGrid.ValueColumn];
						found = true;
					}
					else if (dvRef != null && dvRef.Count == 1)
					{
						newValue = dvRef[0][dataForGrid.ValueColumn];
						found = true;
					}
				}
				else
				{
					// A value already chosen (not typed text) stays as it is.
					if (!(editor.EditValue is string))
						return;
					string text = editor.Text ?? "";
					if (text.Trim() == "")
						return;
					DataView dv = new DataView(dataForGrid.DataSource.ToTable(), BuildFilter(dataForGrid, text, false, false, true), SortOf(dataForGrid), DataViewRowState.CurrentRows);
					if (dv.Count == 1)
					{
						newValue = dv[0][dataForGrid.ValueColumn];
						found = true;
					}
				}

				_RequireSearch = false;
				if (found)
				{
					if (editor.IsPopupOpen)
						editor.ClosePopup();
					// The next pop-up starts again from the whole list.
					gridControlRef.DataSource = null;
					gridViewKhoanMuc.EditingValue = newValue;
					// The cell takes the value at once, so the editor's ColumnChanged computes the
					// line; a refused duplicate has already closed the cell editor.
					if (gridViewKhoanMuc.ActiveEditor == editor)
						gridViewKhoanMuc.PostEditor();
				}
				else
				{
					if (editor.IsPopupOpen)
						editor.ClosePopup();
					gridViewKhoanMuc.EditingValue = gridViewKhoanMuc.GetRowCellValue(gridViewKhoanMuc.FocusedRowHandle, gridViewKhoanMuc.FocusedColumn);
					if (InvalidValueException != null)
						InvalidValueException(gridViewKhoanMuc, editor.Text);
				}
			}
			catch (Exception) { }
		}

		/// <summary>
		/// Asks the host to show the stock of the goods focused in the pop-up, and shows its picture
		/// when _ShowImage is set.
		/// </summary>
		private void ShowTonKho()
		{
			_RequireShowTonKho = false;
			_LastChangeFocusHangHoa = DateTime.Now;
			if (_PopupContainerEdit == null || !_PopupContainerEdit.IsPopupOpen
				|| (_PopupContainerEdit.Properties.Tag as string) != _VatTuHangHoaField)
				return;
			DataForGrid dataForGrid = GetDataForGrid(_PopupContainerEdit);
			DataRow row = gridViewRef.GetDataRow(gridViewRef.FocusedRowHandle);
			if (dataForGrid == null || row == null)
				return;
			object value = row[dataForGrid.ValueColumn];
			if (!(value is Guid))
				return;
			if (RequireShowThongTinTonKho != null)
				RequireShowThongTinTonKho(this, (Guid)value);
			ShowImage((Guid)value);
		}

		/// <summary>Shows the goods' picture in the pop-up's picture box.</summary>
		private void ShowImage(Guid vatTuHangHoaID)
		{
			pictureBoxHangHoa.Visible = _ShowImage;
			if (!_ShowImage)
				return;
			Image oldImage = pictureBoxHangHoa.Image;
			pictureBoxHangHoa.Image = LoadImageVatTuHangHoa(_ConnectionString, vatTuHangHoaID);
			if (oldImage != null)
				oldImage.Dispose();
		}

		/// <summary>
		/// Reads a goods' picture from table ImageVatTuHangHoa; null when it has none or the
		/// database cannot be read.
		/// </summary>
		internal static Image LoadImageVatTuHangHoa(string connectionString, Guid vatTuHangHoaID)
		{
			if (string.IsNullOrEmpty(connectionString))
				return null;
			try
			{
				using (SqlConnection conn = new SqlConnection(connectionString))
				{
					conn.Open();
					SqlCommand cmd = conn.CreateCommand();
					cmd.CommandText = "SELECT TOP 1 AnhImage FROM ImageVatTuHangHoa WHERE VatTuHangHoaID = @VatTuHangHoaID";
					cmd.Parameters.AddWithValue("@VatTuHangHoaID", vatTuHangHoaID);
					byte[] data = cmd.ExecuteScalar() as byte[];
					if (data == null || data.Length == 0)
						return null;
					// The bitmap is copied so the stream can be closed.
					using (MemoryStream ms = new MemoryStream(data))
					using (Image image = Image.FromStream(ms))
						return new Bitmap(image);
				}
			}
			catch (Exception)
			{
				return null;
			}
		}

		#endregion

		#region Pop-up and editor events

		private void repositoryItemPopupContainerEdit_QueryDisplayText(object sender, DevExpress.XtraEditors.Controls.QueryDisplayTextEventArgs e)
		{
			try
			{
				if (e.EditValue == null || e.EditValue is DBNull || e.EditValue is string)
					return;
				RepositoryItemPopupContainerEdit rItem = sender as RepositoryItemPopupContainerEdit;
				if (rItem == null && sender is PopupContainerEdit)
					rItem = (sender as PopupContainerEdit).Properties;
				DataForGrid dataForGrid = GetDataForGrid(rItem);
				if (dataForGrid == null || dataForGrid.DataSource == null)
					return;
				DataTable table = dataForGrid.DataSource.Table;
				DataRow found = null;
				foreach (DataRow row in table.Rows)
				{
					if (row.RowState != DataRowState.Deleted && e.EditValue.Equals(row[dataForGrid.ValueColumn]))
					{
						found = row;
						break;
					}
				}
				if (found == null)
					return;
				if (sender == this.rItemPopupContainerEditDonViTinhVatTuHangHoa1)
					e.DisplayText = table.Columns.Contains("DonViTinh") ? found["DonViTinh"].ToString() : "";
				else if (!string.IsNullOrEmpty(dataForGrid.DisplayColumn) && table.Columns.Contains(dataForGrid.DisplayColumn))
					e.DisplayText = found[dataForGrid.DisplayColumn].ToString();
				else if (table.Columns.Contains("Ten"))
					e.DisplayText = found["Ten"].ToString();
			}
			catch (Exception) { }
		}

		private void repositoryItemPopupContainerEdit_QueryPopUp(object sender, CancelEventArgs e)
		{
			try
			{
				PopupContainerEdit editor = sender as PopupContainerEdit;
				if (editor == null)
					return;
				_PopupContainerEdit = editor;
				DataForGrid dataForGrid = GetDataForGrid(editor);
				if (dataForGrid == null || dataForGrid.DataSource == null)
				{
					// No list for this column: nothing to drop down.
					e.Cancel = true;
					return;
				}
				if (gridControlRef.DataSource == null)
					gridControlRef.DataSource = RefRows(dataForGrid, "");
				BuildRefColumns(dataForGrid);
				pictureBoxHangHoa.Visible = _ShowImage && (editor.Properties.Tag as string) == _VatTuHangHoaField;
				// The container is shared by every lookup column.
				editor.Properties.PopupControl = this.popupContainerControlRef;
			}
			catch (Exception) { }
		}

		private void repositoryItemPopupContainerEdit_Popup(object sender, EventArgs e)
		{
			_PopupContainerEdit = sender as PopupContainerEdit;
			_LastInteract = DateTime.Now;
		}

		private void repositoryItemPopupContainerEdit_CloseUp(object sender, DevExpress.XtraEditors.Controls.CloseUpEventArgs e)
		{
			try
			{
				PopupContainerEdit editor = sender as PopupContainerEdit;
				if (editor != null && (editor.Properties.Tag as string) == _VatTuHangHoaField && RequireHideThongTinTonKho != null)
					RequireHideThongTinTonKho(this);
			}
			catch (Exception) { }
		}

		private void repositoryItemPopupContainerEdit_EditValueChanged(object sender, EventArgs e)
		{
			PopupContainerEdit editor = sender as PopupContainerEdit;
			if (editor == null)
				return;
			_PopupContainerEdit = editor;
			// Only typed text asks for a search; a picked value does not.
			if (editor.EditValue is string)
			{
				_LastInteract = DateTime.Now;
				_RequireSearch = true;
			}
		}

		private void repositoryItemPopupContainerEdit_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				_PopupContainerEdit = sender as PopupContainerEdit;
				if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
				{
					ChooseItemToEditor();
				}
				else if (e.KeyCode == Keys.Down && _PopupContainerEdit != null && _PopupContainerEdit.IsPopupOpen)
				{
					// Down moves into the list to choose a row there.
					gridControlRef.Focus();
					e.Handled = true;
				}
			}
			catch (Exception) { }
		}

		private void repositoryItemPopupContainerEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			// The button lists the whole list.
			_PopupContainerEdit = sender as PopupContainerEdit;
			gridControlRef.DataSource = null;
			_RequireSearch = false;
		}

		private void gridViewRef_KeyUp(object sender, KeyEventArgs e)
		{
			try
			{
				if ((e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab) && gridViewRef.FocusedRowHandle >= 0)
				{
					ChooseItemToEditor();
					gridControlKhoanMuc.Focus();
				}
			}
			catch (Exception) { }
		}

		private void gridViewRef_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
		{
			try
			{
				if (gridViewRef.FocusedRowHandle >= 0)
					ChooseItemToEditor();
			}
			catch (Exception) { }
		}

		private void gridViewRef_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
		{
			// Stock info and the picture are asked for once the moves in the list pause.
			_LastChangeFocusHangHoa = DateTime.Now;
			_RequireShowTonKho = true;
		}

		private void timer_Tick(object sender, EventArgs e)
		{
			try
			{
				if (_RequireSearch && (DateTime.Now - _LastInteract).TotalMilliseconds > _SearchIdleTime)
				{
					_RequireSearch = false;
					// Only while the typed-in editor is still the grid's open cell editor.
					if (_PopupContainerEdit != null && !_PopupContainerEdit.IsDisposed && gridViewKhoanMuc.ActiveEditor == _PopupContainerEdit)
						FilterRowsInGrid(GetDataForGrid(_PopupContainerEdit), _PopupContainerEdit.Text);
				}
				if (_RequireShowTonKho && (DateTime.Now - _LastChangeFocusHangHoa).TotalMilliseconds > _SearchIdleTime)
					ShowTonKho();
			}
			catch (Exception) { }
		}

		#endregion

		#region Line grid events

		private void gridControlKhoanMuc_Enter(object sender, EventArgs e)
		{
			AssignLookupEditors();
		}

		private void gridControlKhoanMuc_Leave(object sender, EventArgs e)
		{
			try
			{
				if (RequireHideThongTinTonKho != null)
					RequireHideThongTinTonKho(this);
			}
			catch (Exception) { }
		}

		private void gridControlKhoanMuc_KeyUp(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Delete && gridViewKhoanMuc.ActiveEditor == null
					&& gridViewKhoanMuc.SelectedRowsCount > 0 && OptionsBehavior.Editable)
				{
					if (MessageBox.Show("Bạn có thực sự muốn xóa?", "Cảnh báo", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
					{
						// Rows are collected first because removing them changes the row handles.
						List<DataRow> selectedRows = new List<DataRow>();
						foreach (int rowHandle in gridViewKhoanMuc.GetSelectedRows())
						{
							DataRow row = gridViewKhoanMuc.GetDataRow(rowHandle);
							if (row != null)
								selectedRows.Add(row);
						}
						foreach (DataRow row in selectedRows)
						{
							// The host sees each line while it is still in its table.
							if (XoaKhoanMuc != null)
								XoaKhoanMuc(this, row);
							if (row.Table != null && row.RowState != DataRowState.Detached)
								row.Table.Rows.Remove(row);
						}
					}
				}
				else if (e.KeyCode == Keys.F && e.Modifiers == Keys.Control)
				{
					gridViewKhoanMuc.OptionsView.ShowAutoFilterRow = !gridViewKhoanMuc.OptionsView.ShowAutoFilterRow;
				}
				else if (e.KeyCode == Keys.Insert && gridViewKhoanMuc.ActiveEditor == null && OptionsBehavior.Editable)
				{
					// Insert puts a blank line above the focused one.
					DataRow focusedRow = gridViewKhoanMuc.GetDataRow(gridViewKhoanMuc.FocusedRowHandle);
					if (focusedRow != null && focusedRow.Table != null)
					{
						int index = focusedRow.Table.Rows.IndexOf(focusedRow);
						if (index >= 0)
							focusedRow.Table.Rows.InsertAt(focusedRow.Table.NewRow(), index);
					}
				}
			}
			catch (Exception) { }
		}

		private void gridViewKhoanMuc_InvalidValueException(object sender, DevExpress.XtraEditors.Controls.InvalidValueExceptionEventArgs e)
		{
			_RequireSearch = false;
		}

		/// <summary>
		/// Text left in a lookup cell of an ID column (the cell closed without Enter) is taken as the
		/// code or name of one row of its list; empty text clears the cell, and text matching no
		/// single row is refused with InvalidValueException.
		/// </summary>
		private void gridViewKhoanMuc_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
		{
			try
			{
				GridColumn col = gridViewKhoanMuc.FocusedColumn;
				if (col == null || !(e.Value is string) || col.ColumnType == typeof(string))
					return;
				DataForGrid dataForGrid = GetDataForGrid(col.ColumnEdit as RepositoryItemPopupContainerEdit);
				if (dataForGrid == null || dataForGrid.DataSource == null)
					return;
				string text = ((string)e.Value).Trim();
				if (text == "")
				{
					e.Value = DBNull.Value;
					return;
				}
				DataView dv = new DataView(dataForGrid.DataSource.ToTable(), BuildFilter(dataForGrid, text, false, false, true), SortOf(dataForGrid), DataViewRowState.CurrentRows);
				if (dv.Count == 1)
					e.Value = dv[0][dataForGrid.ValueColumn];
				else
				{
					e.Valid = false;
					e.ErrorText = "Không tìm thấy: " + text;
					_RequireSearch = false;
					if (InvalidValueException != null)
						InvalidValueException(gridViewKhoanMuc, text);
				}
			}
			catch (Exception) { }
		}

		private void gridViewKhoanMuc_CustomDrawRowIndicator(object sender, DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs e)
		{
			// One-based line numbers; the new-item row stays unnumbered.
			if (e.RowHandle >= 0)
				e.Info.DisplayText = (e.RowHandle + 1).ToString();
		}

		private void gridViewKhoanMuc_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
		{
			try
			{
				_OldVatTuHangHoaValue = gridViewKhoanMuc.GetRowCellValue(e.FocusedRowHandle, _VatTuHangHoaField);
			}
			catch (Exception) { }
		}

		/// <summary>
		/// Refuses the same goods on two lines unless AllowDuplicate: the old goods goes back into
		/// the cell and the user may jump to the line that already holds it. A picked goods also
		/// asks the host to show its stock.
		/// </summary>
		private void gridViewKhoanMuc_CellValueChanging(object sender, CellValueChangedEventArgs e)
		{
			try
			{
				if (e.Column == null || e.Column.FieldName != _VatTuHangHoaField || !(e.Value is Guid))
					return;
				Guid vatTuHangHoaID = (Guid)e.Value;
				_RequireSearch = false;
				if (!_AllowDuplicate && vatTuHangHoaID != Guid.Empty)
				{
					for (int rowHandle = 0; rowHandle < gridViewKhoanMuc.DataRowCount; rowHandle++)
					{
						if (rowHandle == e.RowHandle)
							continue;
						object value = gridViewKhoanMuc.GetRowCellValue(rowHandle, _VatTuHangHoaField);
						if (!(value is Guid) || (Guid)value != vatTuHangHoaID)
							continue;

						object soLuong = gridViewKhoanMuc.GetRowCellValue(rowHandle, "Value1");
						string tmpText = string.Format("Đã có hàng này trong phiếu với số lượng {0}.\nBạn có muốn tìm đến dòng đó và nhập tiếp không?",
							soLuong is decimal ? ((decimal)soLuong).ToString("#,##0.##") : "0");
						DataRow editingRow = gridViewKhoanMuc.GetDataRow(e.RowHandle);
						bool dongMoi = editingRow != null && (editingRow.RowState == DataRowState.Added || editingRow.RowState == DataRowState.Detached)
							&& !(editingRow[_VatTuHangHoaField] is Guid);
						gridViewKhoanMuc.EditingValue = _OldVatTuHangHoaValue is Guid && !dongMoi ? _OldVatTuHangHoaValue : null;
						gridViewKhoanMuc.HideEditor();
						bool timDen = MessageBox.Show(tmpText, "Xác nhận", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
						// A new line left without goods is dropped.
						if (dongMoi)
						{
							gridViewKhoanMuc.DeleteRow(e.RowHandle);
							if (e.RowHandle < rowHandle)
								rowHandle--;
						}
						if (timDen)
						{
							// Moved once the key or value event that got here has finished.
							int dongDaCo = rowHandle;
							MethodInvoker timDenDong = delegate
							{
								gridViewKhoanMuc.FocusedRowHandle = dongDaCo;
								GridColumn colSoLuong = gridViewKhoanMuc.Columns.ColumnByFieldName("Value1");
								if (colSoLuong != null && colSoLuong.Visible)
									gridViewKhoanMuc.FocusedColumn = colSoLuong;
							};
							if (IsHandleCreated)
								BeginInvoke(timDenDong);
							else
								timDenDong();
						}
						return;
					}
				}
				if (vatTuHangHoaID != Guid.Empty && RequireShowThongTinTonKho != null)
					RequireShowThongTinTonKho(this, vatTuHangHoaID);
			}
			catch (Exception) { }
		}

		/// <summary>Ctrl+Down: sorts the lines by goods name, and back to entry order.</summary>
		private void SortKhoanMucTheoTen()
		{
			try
			{
				GridColumn column = gridViewKhoanMuc.Columns.ColumnByName("col" + _VatTuHangHoaField);
				if (column == null || !column.Visible)
					return;
				gridViewKhoanMuc.BeginSort();
				column.SortOrder = column.SortOrder == DevExpress.Data.ColumnSortOrder.None
					? DevExpress.Data.ColumnSortOrder.Ascending : DevExpress.Data.ColumnSortOrder.None;
				gridViewKhoanMuc.EndSort();
			}
			catch (Exception) { }
		}

		#endregion
	}
}
