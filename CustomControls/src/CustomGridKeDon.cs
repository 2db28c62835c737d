/*
 * Wraps an editable line-item grid whose lookup columns use popup editors. Those editors share one
 * read-only popup grid by attaching it when they open, and fill it from the DataForGridKeDon
 * entries kept in a Hashtable keyed by each editor's Tag. Typing in a lookup cell marks a search
 * as pending; a 10 ms timer runs the filter once 333 ms pass with no further input, choosing a
 * filter method from a store marker read from an open form's Tag. Enter, Tab or a popup row click
 * then writes a value into the cell: the chosen row's value column, or, with the popup closed, an
 * exact match on the typed text, raising InvalidValueException when nothing fits. The fields
 * _PopupContainerEdit, _RequireSearch and _LastInteract carry state between editor events, the
 * timer and the filters, while the main grid handles duplicate items, the Delete and Insert keys,
 * row numbering and stock-info requests.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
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
	public class CustomGridKeDon : DevExpress.XtraEditors.XtraUserControl
	{
		/// <summary>
		/// Raised with the main grid view and the typed text when Enter, Tab or a click can't
		/// resolve that text to exactly one lookup row.
		/// </summary>
		public delegate void OnInvalidValueException(DevExpress.XtraGrid.Views.Grid.GridView gridView, string inputText);
		/// <summary>
		/// Carries the item ID read from the focused popup row, or from a newly chosen item cell
		/// value.
		/// </summary>
		public delegate void OnRequireShowThongTinTonKhoHandler(object sender, System.Guid vatTuHangHoaID);
		/// <summary>
		/// Raised for each row the Delete key is about to remove, before it leaves its table, so
		/// handlers can still read its values.
		/// </summary>
		public delegate void OnXoaKhoanMucHandler(object sender, System.Data.DataRow row);
		public delegate void RequireHideThongTinTonKhoHandler(object sender);

		public event OnInvalidValueException InvalidValueException;
		public event OnRequireShowThongTinTonKhoHandler RequireShowThongTinTonKho;
		public event RequireHideThongTinTonKhoHandler RequireHideThongTinTonKho;
		public event OnXoaKhoanMucHandler XoaKhoanMuc;
		/// <summary>
		/// Single popup panel holding gridControlRef; QueryPopUp attaches it to whichever lookup
		/// editor is opening, so one list serves every lookup.
		/// </summary>
		private DevExpress.XtraEditors.PopupContainerControl popupContainerControlRef;
		/// <summary>
		/// Lookup editors for the account, service, user and item columns; Load gives each a Tag
		/// equal to the field name that keys its entry in HtDataForGridKeDon.
		/// </summary>
		private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit rItemPopupContainerEditTaiKhoan1;
		private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit rItemPopupContainerEditTaiKhoan2;
		private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit rItemPopupContainerEditTaiKhoan3;
		private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit rItemPopupContainerEditDichVu;
		private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit rItemPopupContainerEditUser;
		private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit rItemPopupContainerEditVatTuHangHoa1;
		public DevExpress.XtraGrid.Views.Grid.GridView gridViewKhoanMuc;
		/// <summary>
		/// Ticks every 10 ms, as set in InitializeComponent, and drives both the delayed search and
		/// the delayed stock-info request.
		/// </summary>
		private System.Windows.Forms.Timer timer;
		/// <summary>
		/// Idle time in milliseconds. A search runs only after 333 ms without typing, and stock
		/// info only after 333 ms without a popup row change. Example: keys at 0, 150 and 300 ms
		/// give one search at about 633 ms, give or take one 10 ms tick.
		/// </summary>
		private const int _SearchIdleTime = 333;
		/// <summary>
		/// Set by typing in a lookup cell or opening its popup; cleared after a search with text, a
		/// committed choice, an item cell change or a rejected value.
		/// </summary>
		private bool _RequireSearch = false;
		/// <summary>
		/// Time of the last edit or popup opening; the timer measures idleness from it.
		/// </summary>
		private System.DateTime _LastInteract = System.DateTime.Now;
		/// <summary>
		/// Set when the focused popup row changes; ShowTonKho clears it after trying to raise the
		/// stock-info event.
		/// </summary>
		private bool _RequireShowTonKho = false;
		private System.DateTime _LastChangeFocusHangHoa = System.DateTime.Now;

		/// <summary>
		/// Popup list grid. Its DataSource is replaced by each filter, and set to null after a
		/// choice so the next QueryPopUp reloads the full source.
		/// </summary>
		public DevExpress.XtraGrid.GridControl gridControlRef;
		public DevExpress.XtraGrid.Views.Grid.GridView gridViewRef;
		/// <summary>
		/// Lookup editor last edited or opened. The filters, the ShowPopup/Focus calls and
		/// ChooseItemToEditor all act on it; it stays null until the first such event.
		/// </summary>
		private DevExpress.XtraEditors.PopupContainerEdit _PopupContainerEdit = null;

		/// <summary>
		/// These three editors show other fields of the item row through QueryDisplayText, but only
		/// when their Tag keys an entry; FormatColumns sets that Tag only for the unit editor.
		/// </summary>
		private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit rItemPopupContainerEditMaVatTuHangHoa1;
		private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit rItemPopupContainerEditDonViTinhVatTuHangHoa1;

		public DevExpress.XtraGrid.GridControl gridControlKhoanMuc;
		private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit rItemPopupContainerEditHeSoInMaVachVatTuHangHoa1;
		/// <summary>
		/// Item ID of the focused row, captured on FocusedRowChanged and used to undo a duplicate
		/// pick on an existing row.
		/// </summary>
		private object _OldVatTuHangHoaValue = null;
		/// <summary>
		/// Upper-cased Tag of an open portal form. The substrings it contains choose which filter
		/// method the timer and the item button use; when it is empty, the contains search is used.
		/// </summary>
		private string _TenStoreUpper = "";

		/// <summary>
		/// Maps each editor Tag, a field name such as VatTuHangHoa1ID, to the DataForGridKeDon that
		/// feeds its popup.
		/// </summary>
		private Hashtable _HtDataForGridKeDon = new Hashtable();
		public Hashtable HtDataForGridKeDon
		{
			set
			{
				// A null assignment is replaced by an empty table, so later lookups by Tag get
				// null entries rather than failing on a null table.
				if (value == null)
					_HtDataForGridKeDon = new Hashtable();
				else
					_HtDataForGridKeDon = value;
			}
			get
			{
				return _HtDataForGridKeDon;
			}
		}

		/// <summary>
		/// Exposes the main view's behavior options; the Delete key handler checks Editable through
		/// it.
		/// </summary>
		public GridOptionsBehavior OptionsBehavior
		{
			get
			{
				return gridViewKhoanMuc.OptionsBehavior;
			}
		}

		/// <summary>
		/// Applied to the main-grid columns only when FormatColumns runs, so changing it later
		/// leaves existing columns as they are.
		/// </summary>
		DevExpress.Utils.DefaultBoolean _AllowSort = DevExpress.Utils.DefaultBoolean.False;
		public DevExpress.Utils.DefaultBoolean AllowSort
		{
			set
			{
				_AllowSort = value;
			}
			get
			{
				return _AllowSort;
			}
		}

		public bool ShowFooter
		{
			get
			{
				return gridViewKhoanMuc.OptionsView.ShowFooter;
			}
			set
			{
				gridViewKhoanMuc.OptionsView.ShowFooter = value;
			}
		}

		/// <summary>
		/// Accepts any source, but the Delete and Insert keys act only when it is a DataTable, and
		/// CheckDetailKhoanMuc returns false unless the view exposes a DataView.
		/// </summary>
		public object DataSource
		{
			get
			{
				return gridControlKhoanMuc.DataSource;
			}
			set
			{
				gridControlKhoanMuc.DataSource = value;
			}
		}

		public int PopupWidth
		{
			get
			{
				return popupContainerControlRef.Size.Width;
			}
			set
			{
				// Changes only the width of the shared popup panel and keeps its height.
				popupContainerControlRef.Size = new System.Drawing.Size(value, popupContainerControlRef.Size.Height);
			}
		}

		public int PopupHeight
		{
			get
			{
				return popupContainerControlRef.Size.Height;
			}
			set
			{
				// Changes only the height of the shared popup panel and keeps its width.
				popupContainerControlRef.Size = new System.Drawing.Size(popupContainerControlRef.Size.Width, value);
			}
		}

		/// <summary>
		/// Ctrl+Down is caught here, before the focused child control sees it, and toggles
		/// ascending order on the item column; returning true keeps the key from reaching the grid.
		/// </summary>
		protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
		{
			if (keyData == (System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Down))
			{
				SortKhoanMucTheoTen();
				return true;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		#region Form Designer Generated Code

		private System.ComponentModel.IContainer components = null;

		public CustomGridKeDon()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
				// The timer is created without the components container, so disposing components
				// doesn't reach it and it is disposed separately here.
				if (timer != null)
					timer.Dispose();
			}
			base.Dispose( disposing );
		}


		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.gridControlKhoanMuc = new DevExpress.XtraGrid.GridControl();
			this.gridViewKhoanMuc = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.rItemPopupContainerEditTaiKhoan1 = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
			this.rItemPopupContainerEditTaiKhoan2 = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
			this.rItemPopupContainerEditTaiKhoan3 = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
			this.rItemPopupContainerEditDichVu = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
			this.rItemPopupContainerEditUser = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
			this.rItemPopupContainerEditVatTuHangHoa1 = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
			this.rItemPopupContainerEditMaVatTuHangHoa1 = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
			this.rItemPopupContainerEditDonViTinhVatTuHangHoa1 = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
			this.rItemPopupContainerEditHeSoInMaVachVatTuHangHoa1 = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
			this.popupContainerControlRef = new DevExpress.XtraEditors.PopupContainerControl();
			this.gridControlRef = new DevExpress.XtraGrid.GridControl();
			this.gridViewRef = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.timer = new System.Windows.Forms.Timer();
			((System.ComponentModel.ISupportInitialize)(this.gridControlKhoanMuc)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewKhoanMuc)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rItemPopupContainerEditTaiKhoan1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rItemPopupContainerEditTaiKhoan2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rItemPopupContainerEditTaiKhoan3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rItemPopupContainerEditDichVu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rItemPopupContainerEditUser)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rItemPopupContainerEditVatTuHangHoa1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rItemPopupContainerEditMaVatTuHangHoa1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rItemPopupContainerEditDonViTinhVatTuHangHoa1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rItemPopupContainerEditHeSoInMaVachVatTuHangHoa1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.popupContainerControlRef)).BeginInit();
			this.popupContainerControlRef.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridControlRef)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewRef)).BeginInit();
			this.SuspendLayout();
			// 
			// gridControlKhoanMuc
			// 
			this.gridControlKhoanMuc.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridControlKhoanMuc.Location = new System.Drawing.Point(0, 0);
			this.gridControlKhoanMuc.MainView = this.gridViewKhoanMuc;
			this.gridControlKhoanMuc.Name = "gridControlKhoanMuc";
			this.gridControlKhoanMuc.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rItemPopupContainerEditTaiKhoan1,
            this.rItemPopupContainerEditTaiKhoan2,
            this.rItemPopupContainerEditTaiKhoan3,
            this.rItemPopupContainerEditDichVu,
            this.rItemPopupContainerEditUser,
            this.rItemPopupContainerEditVatTuHangHoa1,
            this.rItemPopupContainerEditMaVatTuHangHoa1,
            this.rItemPopupContainerEditDonViTinhVatTuHangHoa1,
            this.rItemPopupContainerEditHeSoInMaVachVatTuHangHoa1});
			this.gridControlKhoanMuc.Size = new System.Drawing.Size(703, 278);
			this.gridControlKhoanMuc.TabIndex = 5;
			this.gridControlKhoanMuc.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewKhoanMuc});
			this.gridControlKhoanMuc.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridControlKhoanMuc_KeyUp);
			// 
			// gridViewKhoanMuc
			// 
			this.gridViewKhoanMuc.GridControl = this.gridControlKhoanMuc;
			this.gridViewKhoanMuc.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Always;
			this.gridViewKhoanMuc.IndicatorWidth = 33;
			this.gridViewKhoanMuc.Name = "gridViewKhoanMuc";
			this.gridViewKhoanMuc.NewItemRowText = "text here";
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
			this.gridViewKhoanMuc.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridViewKhoanMuc_CellValueChanged);
			this.gridViewKhoanMuc.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridViewKhoanMuc_CellValueChanging);
			this.gridViewKhoanMuc.InvalidValueException += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(this.gridViewKhoanMuc_InvalidValueException);
			// 
			// rItemPopupContainerEditTaiKhoan1
			// 
			this.rItemPopupContainerEditTaiKhoan1.AutoHeight = false;
			this.rItemPopupContainerEditTaiKhoan1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.rItemPopupContainerEditTaiKhoan1.Name = "rItemPopupContainerEditTaiKhoan1";
			this.rItemPopupContainerEditTaiKhoan1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
			this.rItemPopupContainerEditTaiKhoan1.QueryDisplayText += new DevExpress.XtraEditors.Controls.QueryDisplayTextEventHandler(this.repositoryItemPopupContainerEdit_QueryDisplayText);
			this.rItemPopupContainerEditTaiKhoan1.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.repositoryItemPopupContainerEdit_QueryPopUp);
			this.rItemPopupContainerEditTaiKhoan1.Popup += new System.EventHandler(this.repositoryItemPopupContainerEdit_Popup);
			this.rItemPopupContainerEditTaiKhoan1.EditValueChanged += new System.EventHandler(this.repositoryItemPopupContainerEdit_EditValueChanged);
			this.rItemPopupContainerEditTaiKhoan1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.repositoryItemPopupContainerEdit_KeyDown);
			// 
			// rItemPopupContainerEditTaiKhoan2
			// 
			this.rItemPopupContainerEditTaiKhoan2.AutoHeight = false;
			this.rItemPopupContainerEditTaiKhoan2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.rItemPopupContainerEditTaiKhoan2.Name = "rItemPopupContainerEditTaiKhoan2";
			this.rItemPopupContainerEditTaiKhoan2.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
			this.rItemPopupContainerEditTaiKhoan2.QueryDisplayText += new DevExpress.XtraEditors.Controls.QueryDisplayTextEventHandler(this.repositoryItemPopupContainerEdit_QueryDisplayText);
			this.rItemPopupContainerEditTaiKhoan2.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.repositoryItemPopupContainerEdit_QueryPopUp);
			this.rItemPopupContainerEditTaiKhoan2.Popup += new System.EventHandler(this.repositoryItemPopupContainerEdit_Popup);
			this.rItemPopupContainerEditTaiKhoan2.EditValueChanged += new System.EventHandler(this.repositoryItemPopupContainerEdit_EditValueChanged);
			this.rItemPopupContainerEditTaiKhoan2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.repositoryItemPopupContainerEdit_KeyDown);
			// 
			// rItemPopupContainerEditTaiKhoan3
			// 
			this.rItemPopupContainerEditTaiKhoan3.AutoHeight = false;
			this.rItemPopupContainerEditTaiKhoan3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.rItemPopupContainerEditTaiKhoan3.Name = "rItemPopupContainerEditTaiKhoan3";
			this.rItemPopupContainerEditTaiKhoan3.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
			this.rItemPopupContainerEditTaiKhoan3.QueryDisplayText += new DevExpress.XtraEditors.Controls.QueryDisplayTextEventHandler(this.repositoryItemPopupContainerEdit_QueryDisplayText);
			this.rItemPopupContainerEditTaiKhoan3.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.repositoryItemPopupContainerEdit_QueryPopUp);
			this.rItemPopupContainerEditTaiKhoan3.Popup += new System.EventHandler(this.repositoryItemPopupContainerEdit_Popup);
			this.rItemPopupContainerEditTaiKhoan3.EditValueChanged += new System.EventHandler(this.repositoryItemPopupContainerEdit_EditValueChanged);
			this.rItemPopupContainerEditTaiKhoan3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.repositoryItemPopupContainerEdit_KeyDown);
			// 
			// rItemPopupContainerEditDichVu
			// 
			this.rItemPopupContainerEditDichVu.AutoHeight = false;
			this.rItemPopupContainerEditDichVu.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.rItemPopupContainerEditDichVu.Name = "rItemPopupContainerEditTaiKhoan4";
			this.rItemPopupContainerEditDichVu.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
			this.rItemPopupContainerEditDichVu.QueryDisplayText += new DevExpress.XtraEditors.Controls.QueryDisplayTextEventHandler(this.repositoryItemPopupContainerEdit_QueryDisplayText);
			this.rItemPopupContainerEditDichVu.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.repositoryItemPopupContainerEdit_QueryPopUp);
			this.rItemPopupContainerEditDichVu.Popup += new System.EventHandler(this.repositoryItemPopupContainerEdit_Popup);
			this.rItemPopupContainerEditDichVu.EditValueChanged += new System.EventHandler(this.repositoryItemPopupContainerEdit_EditValueChanged);
			this.rItemPopupContainerEditDichVu.KeyDown += new System.Windows.Forms.KeyEventHandler(this.repositoryItemPopupContainerEdit_KeyDown);
			// 
			// rItemPopupContainerEditUser
			// 
			this.rItemPopupContainerEditUser.AutoHeight = false;
			this.rItemPopupContainerEditUser.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.rItemPopupContainerEditUser.Name = "rItemPopupContainerEditTaiKhoan5";
			this.rItemPopupContainerEditUser.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
			this.rItemPopupContainerEditUser.QueryDisplayText += new DevExpress.XtraEditors.Controls.QueryDisplayTextEventHandler(this.repositoryItemPopupContainerEdit_QueryDisplayText);
			this.rItemPopupContainerEditUser.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.repositoryItemPopupContainerEdit_QueryPopUp);
			this.rItemPopupContainerEditUser.Popup += new System.EventHandler(this.repositoryItemPopupContainerEdit_Popup);
			this.rItemPopupContainerEditUser.EditValueChanged += new System.EventHandler(this.repositoryItemPopupContainerEdit_EditValueChanged);
			this.rItemPopupContainerEditUser.KeyDown += new System.Windows.Forms.KeyEventHandler(this.repositoryItemPopupContainerEdit_KeyDown);
			// 
			// rItemPopupContainerEditVatTuHangHoa1
			// 
			this.rItemPopupContainerEditVatTuHangHoa1.AutoHeight = false;
			this.rItemPopupContainerEditVatTuHangHoa1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.rItemPopupContainerEditVatTuHangHoa1.Name = "rItemPopupContainerEditVatTuHangHoa1";
			this.rItemPopupContainerEditVatTuHangHoa1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
			this.rItemPopupContainerEditVatTuHangHoa1.QueryDisplayText += new DevExpress.XtraEditors.Controls.QueryDisplayTextEventHandler(this.repositoryItemPopupContainerEdit_QueryDisplayText);
			this.rItemPopupContainerEditVatTuHangHoa1.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.repositoryItemPopupContainerEdit_QueryPopUp);
			this.rItemPopupContainerEditVatTuHangHoa1.Popup += new System.EventHandler(this.repositoryItemPopupContainerEdit_Popup);
			this.rItemPopupContainerEditVatTuHangHoa1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.rItemPopupContainerEditVatTuHangHoa1_ButtonClick);
			this.rItemPopupContainerEditVatTuHangHoa1.EditValueChanged += new System.EventHandler(this.repositoryItemPopupContainerEdit_EditValueChanged);
			this.rItemPopupContainerEditVatTuHangHoa1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.repositoryItemPopupContainerEdit_KeyDown);
			// 
			// rItemPopupContainerEditMaVatTuHangHoa1
			// 
			this.rItemPopupContainerEditMaVatTuHangHoa1.AutoHeight = false;
			this.rItemPopupContainerEditMaVatTuHangHoa1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.rItemPopupContainerEditMaVatTuHangHoa1.Name = "rItemPopupContainerEditMaVatTuHangHoa1";
			this.rItemPopupContainerEditMaVatTuHangHoa1.QueryDisplayText += new DevExpress.XtraEditors.Controls.QueryDisplayTextEventHandler(this.repositoryItemPopupContainerEdit_QueryDisplayText);
			this.rItemPopupContainerEditMaVatTuHangHoa1.Popup += new System.EventHandler(this.repositoryItemPopupContainerEdit_Popup);
			this.rItemPopupContainerEditMaVatTuHangHoa1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.repositoryItemPopupContainerEdit_KeyDown);
			// 
			// rItemPopupContainerEditDonViTinhVatTuHangHoa1
			// 
			this.rItemPopupContainerEditDonViTinhVatTuHangHoa1.AutoHeight = false;
			this.rItemPopupContainerEditDonViTinhVatTuHangHoa1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.rItemPopupContainerEditDonViTinhVatTuHangHoa1.Name = "rItemPopupContainerEditDonViTinhVatTuHangHoa1";
			this.rItemPopupContainerEditDonViTinhVatTuHangHoa1.QueryDisplayText += new DevExpress.XtraEditors.Controls.QueryDisplayTextEventHandler(this.repositoryItemPopupContainerEdit_QueryDisplayText);
			this.rItemPopupContainerEditDonViTinhVatTuHangHoa1.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.repositoryItemPopupContainerEdit_QueryPopUp);
			this.rItemPopupContainerEditDonViTinhVatTuHangHoa1.Popup += new System.EventHandler(this.repositoryItemPopupContainerEdit_Popup);
			this.rItemPopupContainerEditDonViTinhVatTuHangHoa1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.repositoryItemPopupContainerEdit_KeyDown);
			// 
			// rItemPopupContainerEditHeSoInMaVachVatTuHangHoa1
			// 
			this.rItemPopupContainerEditHeSoInMaVachVatTuHangHoa1.AutoHeight = false;
			this.rItemPopupContainerEditHeSoInMaVachVatTuHangHoa1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.rItemPopupContainerEditHeSoInMaVachVatTuHangHoa1.Name = "rItemPopupContainerEditHeSoInMaVachVatTuHangHoa1";
			this.rItemPopupContainerEditHeSoInMaVachVatTuHangHoa1.QueryDisplayText += new DevExpress.XtraEditors.Controls.QueryDisplayTextEventHandler(this.repositoryItemPopupContainerEdit_QueryDisplayText);
			this.rItemPopupContainerEditHeSoInMaVachVatTuHangHoa1.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.repositoryItemPopupContainerEdit_QueryPopUp);
			this.rItemPopupContainerEditHeSoInMaVachVatTuHangHoa1.Popup += new System.EventHandler(this.repositoryItemPopupContainerEdit_Popup);
			this.rItemPopupContainerEditHeSoInMaVachVatTuHangHoa1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.repositoryItemPopupContainerEdit_KeyDown);
			// 
			// popupContainerControlRef
			// 
			this.popupContainerControlRef.Controls.Add(this.gridControlRef);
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
			// timer
			// 
			this.timer.Enabled = true;
			this.timer.Interval = 10;
			this.timer.Tick += new System.EventHandler(this.timer_Tick);
			// 
			// CustomGridKeDon
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.popupContainerControlRef);
			this.Controls.Add(this.gridControlKhoanMuc);
			this.Name = "CustomGridKeDon";
			this.Size = new System.Drawing.Size(703, 278);
			this.Load += new System.EventHandler(this.CustomGridKeDon_Load);
			((System.ComponentModel.ISupportInitialize)(this.gridControlKhoanMuc)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewKhoanMuc)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rItemPopupContainerEditTaiKhoan1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rItemPopupContainerEditTaiKhoan2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rItemPopupContainerEditTaiKhoan3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rItemPopupContainerEditDichVu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rItemPopupContainerEditUser)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rItemPopupContainerEditVatTuHangHoa1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rItemPopupContainerEditMaVatTuHangHoa1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rItemPopupContainerEditDonViTinhVatTuHangHoa1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rItemPopupContainerEditHeSoInMaVachVatTuHangHoa1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.popupContainerControlRef)).EndInit();
			this.popupContainerControlRef.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridControlRef)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewRef)).EndInit();
			this.ResumeLayout(false);
		    
		}
        #endregion


		#endregion

		private void CustomGridKeDon_Load(object sender, System.EventArgs e)
		{
			// Skipped at design time, so the Tag setup and form scan run only in the running
			// application.
			if (this.DesignMode)
				return;
			try
			{
				// These Tags are the Hashtable keys every lookup uses, so a caller must fill
				// HtDataForGridKeDon under the same names. The unit editor gets its Tag later, in
				// FormatColumns.
				rItemPopupContainerEditTaiKhoan1.Tag = "TaiKhoan1ID";
				rItemPopupContainerEditTaiKhoan2.Tag = "TaiKhoan2ID";
				rItemPopupContainerEditTaiKhoan3.Tag = "TaiKhoan3ID";
				rItemPopupContainerEditDichVu.Tag = "DichVuID";
				rItemPopupContainerEditUser.Tag = "UserID";
				rItemPopupContainerEditVatTuHangHoa1.Tag = "VatTuHangHoa1ID";
				// If several open forms match, the last one enumerated wins. A form with a null
				// Tag throws here, and the catch ends the scan, leaving _TenStoreUpper as it was.
				foreach (System.Windows.Forms.Form childForm in System.Windows.Forms.Application.OpenForms)
				{
					if (childForm.Tag.ToString().ToUpper().Contains("FRMPORTAL"))
						_TenStoreUpper = childForm.Tag.ToString().ToUpper();
				}

			}
			catch (System.Exception)
			{
			}
		}

		/// <summary>
		/// Returns true only when the bound table has at least one row and every row holds an item
		/// ID that is neither blank nor Guid.Empty. Example: rows with IDs {valid Guid, DBNull}
		/// give false, because DBNull prints as an empty string. Any exception, such as a source
		/// that isn't a DataView, also gives false.
		/// </summary>
		public bool CheckDetailKhoanMuc()
		{
			try
			{
				if (!((gridViewKhoanMuc.DataSource as DataView).Table.Rows.Count > 0))
				{
					return false;
				}

				// Walks the underlying table, so rows hidden by the view's filter are checked too.
				foreach (DataRow rowKhoanMuc in (gridViewKhoanMuc.DataSource as DataView).Table.Rows)
				{
					if (rowKhoanMuc["VatTuHangHoa1ID"].ToString() == "" || rowKhoanMuc["VatTuHangHoa1ID"].ToString() == Guid.Empty.ToString())
					{
						return false;
					}
				}

				return true;
			}
			catch (System.Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// Customize layout
		/// </summary>
		/// <param name="dv">Column layout</param>
		public void FormatColumns(DataView dv)
		{
			// Applies a layout table in which each row names a grid column under 'Column Name' and
			// gives its visibility, position, caption, tooltip, width and required, read-only and
			// tab-stop flags. Failures are swallowed, either for one layout row or for the whole
			// method.
			try
			{
				// Sorting by display position makes both passes below visit columns from the first
				// position to the last.
				dv.Sort = "ThuTuHienThi";
				// Becomes the item column's position plus one, so the added unit column sits right
				// after it; for example, ThuTuHienThi 2 gives 3. It stays 0 if the item column is
				// hidden or missing from the layout.
				int tmpRowHandle = 0;
				// Binds the lookup editors by column Name, so the grid's columns must already
				// exist under these names.
				foreach (DevExpress.XtraGrid.Columns.GridColumn column in gridViewKhoanMuc.Columns)
				{
					switch (column.Name)
					{
						case "colTaiKhoan1ID":
							column.ColumnEdit = rItemPopupContainerEditTaiKhoan1;
							break;
						case "colTaiKhoan2ID":
							column.ColumnEdit = rItemPopupContainerEditTaiKhoan2;
							break;
						case "colTaiKhoan3ID":
							column.ColumnEdit = rItemPopupContainerEditTaiKhoan3;
							break;
						case "colDichVuID":
							column.ColumnEdit = rItemPopupContainerEditDichVu;
							break;
						case "colUserID":
							column.ColumnEdit = rItemPopupContainerEditUser;
							break;
						case "colVatTuHangHoa1ID":
							column.ColumnEdit = rItemPopupContainerEditVatTuHangHoa1;
							break;
						default:
							break;
					}
				}

				// Every column starts hidden; only those listed with HienThi true become visible
				// again.
				foreach (GridColumn col in gridViewKhoanMuc.Columns)
				{
					col.Visible = false;
					col.OptionsColumn.AllowSort = AllowSort;
				}

				foreach (DataRowView rowView in dv)
				{
					try
					{
						// A layout row that names a column the grid lacks throws on the indexer,
						// and the inner catch skips that row.
						string fieldName = (string)rowView["Column Name"];

						gridViewKhoanMuc.Columns[fieldName].Visible = (bool)rowView["HienThi"];

						if ((bool)rowView["HienThi"])
						{
							gridViewKhoanMuc.Columns[fieldName].VisibleIndex = (int)rowView["ThuTuHienThi"];
							gridViewKhoanMuc.Columns[fieldName].Caption = (string)rowView["TenHienThi"];
							// ToolTip is read in its own try, so a missing or non-string value
							// doesn't skip the width and flags that follow.
							try
							{
								gridViewKhoanMuc.Columns[fieldName].ToolTip = (string)rowView["ToolTip"];
							}
							catch (Exception) { }
							gridViewKhoanMuc.Columns[fieldName].Width = (int)rowView["DoRong"];
							// The ' (*)' mark is added only when the caption lacks it, so calling
							// FormatColumns again doesn't stack marks.
							if ((bool)rowView["BatBuocNhap"]
								&& !gridViewKhoanMuc.Columns[fieldName].Caption.EndsWith("(*)")) gridViewKhoanMuc.Columns[fieldName].Caption = gridViewKhoanMuc.Columns[fieldName].Caption + " (*)";
							gridViewKhoanMuc.Columns[fieldName].OptionsColumn.AllowEdit = !(bool)rowView["ReadOnly"];
							gridViewKhoanMuc.Columns[fieldName].OptionsColumn.TabStop = !(bool)rowView["TabStop"];
							// For lookup columns, sorting by display text orders rows by the shown
							// name rather than by the stored ID.
							gridViewKhoanMuc.Columns[fieldName].SortMode = DevExpress.XtraGrid.ColumnSortMode.DisplayText;
							if (fieldName == "VatTuHangHoa1ID")
								tmpRowHandle = (int)rowView["ThuTuHienThi"] + 1;
						}
					}
					catch (Exception) { }
				}

				// The second pass sets each visible position again now that all layout columns are
				// visible, so positions set early in the first pass end up as listed.
				foreach (DataRowView rowView in dv)
				{
					try
					{
						if ((bool)rowView["HienThi"])
						{
							string fieldName = (string)rowView["Column Name"];

							gridViewKhoanMuc.Columns[fieldName].VisibleIndex = (int)rowView["ThuTuHienThi"];
							try
							{
								// Every visible column gets a Sum footer that groups digits in
								// threes separated by spaces; a failure for one column is caught
								// on its own.
								gridViewKhoanMuc.Columns[fieldName].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
								gridViewKhoanMuc.Columns[fieldName].SummaryItem.DisplayFormat = "### ### ### ###";
							}
							catch (Exception) { }

						}
					}
					catch (Exception) { }
				}

				foreach (DevExpress.XtraGrid.Columns.GridColumn column in gridViewKhoanMuc.Columns)
				{
					// The auto-filter row, toggled by Ctrl+F, matches by contains on display text,
					// so lookup columns filter by their shown name.
					column.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
					column.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
				}
				// Throws if the grid has no VatTuHangHoa1ID column; the outer catch then ends the
				// method.
				if (gridViewKhoanMuc.Columns["VatTuHangHoa1ID"].Visible)
				{
					// Checked by Name, so repeated calls add the unit column only once.
					if (gridViewKhoanMuc.Columns.ColumnByName("colDonViTinhVatTuHangHoa1") == null)
					{
						DevExpress.XtraGrid.Columns.GridColumn col = new DevExpress.XtraGrid.Columns.GridColumn();
						gridViewKhoanMuc.Columns.Add(col);
						// Binds the same item ID field through the unit editor, whose
						// QueryDisplayText shows the item's DonViTinh; the column is read-only and
						// skipped by Tab.
						col.ColumnEdit = this.rItemPopupContainerEditDonViTinhVatTuHangHoa1;
						rItemPopupContainerEditDonViTinhVatTuHangHoa1.Tag = "VatTuHangHoa1ID";
						col.FieldName = "VatTuHangHoa1ID";
						col.Name = "colDonViTinhVatTuHangHoa1";
						col.Caption = "ĐVT";
						col.VisibleIndex = tmpRowHandle;
						col.Visible = true;
						col.OptionsColumn.AllowEdit = false;
						col.OptionsColumn.TabStop = false;
						col.Width = 40;
					}
				}
			}
			catch (System.Exception)
			{

			}
		}

		/// <summary>
		/// Get PopupContainerControl data and columns to show in appropriate PopupContainerControl
		/// </summary>
		/// <param name="popupContainerEdit">An PopupContainerControl</param>
		/// <returns>DataForGridKeDon</returns>
		DataForGridKeDon GetDataForGridKeDon(DevExpress.XtraEditors.PopupContainerEdit popupContainerEdit)
		{
			// Looks the entry up by the editor's Tag. A missing key gives null, because the
			// Hashtable indexer returns null and the as-cast keeps it. A null editor throws, and
			// then the empty instance created here is returned instead.
			DataForGridKeDon dataForGridKeDon = new DataForGridKeDon();
			try
			{
				RepositoryItemPopupContainerEdit tmpCon = popupContainerEdit.Properties;
				dataForGridKeDon = _HtDataForGridKeDon[tmpCon.Tag] as DataForGridKeDon;
				return dataForGridKeDon;
			}
			catch (Exception) { }
			return dataForGridKeDon;
		}

		/// <summary>
		/// Get PopupContainerControl data and columns to show in appropriate PopupContainerControl
		/// </summary>
		/// <param name="repositoryItemPopupContainerEdit">An PopupContainerControl</param>
		/// <returns>DataForGridKeDon</returns>
		DataForGridKeDon GetDataForGridKeDon(DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit repositoryItemPopupContainerEdit)
		{
			try
			{
				// Returns null both for a missing key and on any exception, including a null Tag,
				// which the Hashtable rejects as a key.
				return _HtDataForGridKeDon[repositoryItemPopupContainerEdit.Tag] as DataForGridKeDon;
			}
			catch (Exception)
			{
				return null;
			}
		}

		/// <summary>
		/// Contains search. It builds an OR filter over every FilterBy column, loads the matches
		/// into the popup grid and rebuilds its columns. For non-empty text it also reopens the
		/// popup and hands focus back to the editor. timer_Tick and the item button use it when the
		/// store marker picks neither of the other modes.
		/// </summary>
		void FilterRowsInGrid_All(DataForGridKeDon DataForGridKeDon, string textToFind)
		{
			try
			{
				// A null entry skips loading data, then throws on VisibleColumns below; the outer
				// catch absorbs that and the popup is left unchanged.
				if (DataForGridKeDon != null)
				{
					if (textToFind != "")
					{
						string filter = "";

						// Example: FilterBy string columns Ma and Ten plus an integer column, with
						// text "12", give "Ma LIKE '%12%' OR Ten LIKE '%12%' OR <col> = 12 OR ";
						// the trailing " OR " is cut below. Text a'b becomes a''b, so the quote
						// can't end the literal early.
						foreach (string colName in DataForGridKeDon.VisibleColumns.Keys)
						{
							if ((DataForGridKeDon.VisibleColumns[colName] as InfoOfColumn).FilterBy)
							{
								#region Thêm phần xử lý các cột có kiểu dữ liệu khác String vào.

								try
								{
									long tmpSo;
									if (DataForGridKeDon.DataSource.Table.Columns[colName].DataType == typeof(string))
									{
										filter += string.Format("{0} LIKE '%{1}%' OR ", colName, textToFind.Replace("'", "''"));
									}
									else if (DataForGridKeDon.DataSource.Table.Columns[colName].DataType.ToString().ToLower().IndexOf("int") >= 0
										&& long.TryParse(textToFind, out tmpSo))
									{
										// Only numeric text is compared with integer columns, so
										// other text still searches the string columns.
										filter += string.Format("{0} = {1} OR ", colName, textToFind.Replace("'", "''"));
									}
								}
								catch (Exception) { }
								#endregion
							}
						}

						// The last four characters are the dangling " OR ". If no column added a
						// term, for example text "abc" with only integer FilterBy columns, "1 = 1"
						// keeps every row.
						if (filter.EndsWith(" OR "))
							filter = filter.Substring(0, filter.Length - 4);
						else
							filter = "1 = 1";

						// ToTable copies the current view into a new table, so the filter and sort
						// apply to the copy and the shared source stays unfiltered. The TaiKhoan
						// table sorts by SoHieu, other tables with a Ten column sort by Ten, and
						// the rest stay unsorted.
						if (DataForGridKeDon.DataSource.Table.Columns.Contains("Ten")
							&& DataForGridKeDon.DataSource.Table.TableName != "TaiKhoan")
							gridControlRef.DataSource = new DataView(DataForGridKeDon.DataSource.ToTable(), filter, "Ten", DataViewRowState.CurrentRows);
						else if (DataForGridKeDon.DataSource.Table.Columns.Contains("SoHieu")
							&& DataForGridKeDon.DataSource.Table.TableName == "TaiKhoan")
							gridControlRef.DataSource = new DataView(DataForGridKeDon.DataSource.ToTable(), filter, "SoHieu", DataViewRowState.CurrentRows);
						else
							gridControlRef.DataSource = new DataView(DataForGridKeDon.DataSource.ToTable(), filter, "", DataViewRowState.CurrentRows);
					}
					else
					{
						// Empty text binds the full shared source itself, without making a copy.
						gridControlRef.DataSource = DataForGridKeDon.DataSource;
					}
				}

				// Columns are rebuilt on every call because the same popup grid serves several
				// lookups, each with its own column set.
				gridViewRef.Columns.Clear();
				//Adds columns into grid
				foreach (string key in DataForGridKeDon.VisibleColumns.Keys)
				{
					DevExpress.XtraGrid.Columns.GridColumn col = new GridColumn();
					col.Caption = (DataForGridKeDon.VisibleColumns[key] as InfoOfColumn).Caption;
					col.FieldName = key;
					col.VisibleIndex = (DataForGridKeDon.VisibleColumns[key] as InfoOfColumn).VisibleIndex;
					col.Visible = true;
					col.OptionsColumn.AllowEdit = false;
					col.OptionsColumn.AllowFocus = false;
					col.Name = this.Name;
					gridViewRef.Columns.Add(col);
					// Decimal columns get the entry's numeric format string for both display and
					// editing.
					if (col.ColumnType.Name == "Decimal")
					{
						col.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
						col.DisplayFormat.FormatString = (DataForGridKeDon.VisibleColumns[key] as InfoOfColumn).NumbericFormatString;
						col.RealColumnEdit.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
						col.RealColumnEdit.EditFormat.FormatString = (DataForGridKeDon.VisibleColumns[key] as InfoOfColumn).NumbericFormatString;
					}
				}

				//Formats each column
				foreach (DevExpress.XtraGrid.Columns.GridColumn col in gridViewRef.Columns)
				{
					// The second pass applies positions again once all columns exist; a width of 0
					// or less keeps the grid's default width.
					col.VisibleIndex = (DataForGridKeDon.VisibleColumns[col.FieldName] as InfoOfColumn).VisibleIndex;
					if ((DataForGridKeDon.VisibleColumns[col.FieldName] as InfoOfColumn).ColumnWidth > 0)
						col.Width = (DataForGridKeDon.VisibleColumns[col.FieldName] as InfoOfColumn).ColumnWidth;
				}
				try
				{
					// Only a real search reopens the popup and returns focus to the editor so
					// typing can continue. Clearing _RequireSearch and restarting the clock stop
					// the timer from repeating the search. With empty text neither happens, so a
					// pending flag stays set.
					if (textToFind != "")
					{
						_PopupContainerEdit.ShowPopup();
						_PopupContainerEdit.Focus();
						_RequireSearch = false;
						_LastInteract = System.DateTime.Now;
					}
				}
				catch (Exception) { }
			}
			catch (Exception) { }
		}

		/// <summary>
		/// Same steps as FilterRowsInGrid_All, except that for the VatTuHangHoa table, string
		/// columns match by prefix ('text%') rather than anywhere; other tables still use contains.
		/// timer_Tick and the item button use it for the first store-name substring they test.
		/// </summary>
		void FilterRowsInGrid_StartWith(DataForGridKeDon DataForGridKeDon, string textToFind)
		{
			try
			{
				if (DataForGridKeDon != null)
				{
					if (textToFind != "")
					{
						string filter = "";

						foreach (string colName in DataForGridKeDon.VisibleColumns.Keys)
						{
							if ((DataForGridKeDon.VisibleColumns[colName] as InfoOfColumn).FilterBy)
							{
								#region Thêm phần xử lý các cột có kiểu dữ liệu khác String vào.

								try
								{
									if (DataForGridKeDon.DataSource != null && DataForGridKeDon.DataSource.Table.TableName == "VatTuHangHoa")
									{
										if (DataForGridKeDon.DataSource.Table.Columns[colName].DataType == typeof(string))
										{
											// Prefix example: "ab" keeps "abc" but drops "cab",
											// which the contains search would keep.
											filter += string.Format("{0} LIKE '{1}%' OR ", colName, textToFind.Replace("'", "''"));
										}
										else if (DataForGridKeDon.DataSource.Table.Columns[colName].DataType.ToString().ToLower().IndexOf("int") >= 0)
										{
											long number; if (long.TryParse(textToFind, out number)) filter += string.Format("{0} = {1} OR ", colName, textToFind.Replace("'", "''"));
										}
									}
									else
									{
										if (DataForGridKeDon.DataSource.Table.Columns[colName].DataType == typeof(string))
										{
											filter += string.Format("{0} LIKE '%{1}%' OR ", colName, textToFind.Replace("'", "''"));
										}
										else if (DataForGridKeDon.DataSource.Table.Columns[colName].DataType.ToString().ToLower().IndexOf("int") >= 0)
										{
											long number; if (long.TryParse(textToFind, out number)) filter += string.Format("{0} = {1} OR ", colName, textToFind.Replace("'", "''"));
										}
									}
								}
								catch (Exception) { }
								#endregion
							}
						}

						if (filter.EndsWith(" OR "))
							filter = filter.Substring(0, filter.Length - 4);
						else
							filter = "1 = 1";

						if (DataForGridKeDon.DataSource.Table.Columns.Contains("Ten")
							&& DataForGridKeDon.DataSource.Table.TableName != "TaiKhoan")
							gridControlRef.DataSource = new DataView(DataForGridKeDon.DataSource.ToTable(), filter, "Ten", DataViewRowState.CurrentRows);
						else if (DataForGridKeDon.DataSource.Table.Columns.Contains("SoHieu")
							&& DataForGridKeDon.DataSource.Table.TableName == "TaiKhoan")
							gridControlRef.DataSource = new DataView(DataForGridKeDon.DataSource.ToTable(), filter, "SoHieu", DataViewRowState.CurrentRows);
						else
							gridControlRef.DataSource = new DataView(DataForGridKeDon.DataSource.ToTable(), filter, "", DataViewRowState.CurrentRows);
					}
					else
					{
						gridControlRef.DataSource = DataForGridKeDon.DataSource;
					}
				}

				gridViewRef.Columns.Clear();
				//Adds columns into grid
				foreach (string key in DataForGridKeDon.VisibleColumns.Keys)
				{
					DevExpress.XtraGrid.Columns.GridColumn col = new GridColumn();
					col.Caption = (DataForGridKeDon.VisibleColumns[key] as InfoOfColumn).Caption;
					col.FieldName = key;
					col.VisibleIndex = (DataForGridKeDon.VisibleColumns[key] as InfoOfColumn).VisibleIndex;
					col.Visible = true;
					col.OptionsColumn.AllowEdit = false;
					col.OptionsColumn.AllowFocus = false;
					col.Name = this.Name;
					gridViewRef.Columns.Add(col);
					if (col.ColumnType.Name == "Decimal")
					{
						col.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
						col.DisplayFormat.FormatString = (DataForGridKeDon.VisibleColumns[key] as InfoOfColumn).NumbericFormatString;
						col.RealColumnEdit.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
						col.RealColumnEdit.EditFormat.FormatString = (DataForGridKeDon.VisibleColumns[key] as InfoOfColumn).NumbericFormatString;
					}
				}

				//Formats each column
				foreach (DevExpress.XtraGrid.Columns.GridColumn col in gridViewRef.Columns)
				{
					col.VisibleIndex = (DataForGridKeDon.VisibleColumns[col.FieldName] as InfoOfColumn).VisibleIndex;
					if ((DataForGridKeDon.VisibleColumns[col.FieldName] as InfoOfColumn).ColumnWidth > 0)
						col.Width = (DataForGridKeDon.VisibleColumns[col.FieldName] as InfoOfColumn).ColumnWidth;
				}
				try
				{
					if (textToFind != "")
					{
						_PopupContainerEdit.ShowPopup();
						_PopupContainerEdit.Focus();
						_RequireSearch = false;
						_LastInteract = System.DateTime.Now;
					}
				}
				catch (Exception) { }
			}
			catch (Exception) { }
		}

		/// <summary>
		/// Contains search in which, for the VatTuHangHoa table, reaching the Ten column adds its
		/// term and stops the loop, so FilterBy columns enumerated after Ten add nothing. Other
		/// tables get the full contains search. It is chosen for the second store-name substring
		/// tested.
		/// </summary>
		void FilterRowsInGrid_All_TenOnly(DataForGridKeDon DataForGridKeDon, string textToFind)
		{
			try
			{
				if (DataForGridKeDon != null)
				{
					if (textToFind != "")
					{
						string filter = "";

						foreach (string colName in DataForGridKeDon.VisibleColumns.Keys)
						{
							if ((DataForGridKeDon.VisibleColumns[colName] as InfoOfColumn).FilterBy)
							{
								#region Thêm phần xử lý các cột có kiểu dữ liệu khác String vào.

								try
								{
									if (DataForGridKeDon.DataSource.Table.Columns[colName].DataType == typeof(string))
									{
										if (DataForGridKeDon.DataSource.ToTable().TableName == "VatTuHangHoa" && colName == "Ten")
										{
											filter += string.Format("{0} LIKE '%{1}%' OR ", colName, textToFind.Replace("'", "''"));
											// Leaves the column loop; terms from FilterBy columns
											// enumerated before Ten stay in the filter.
											break;
										}
										filter += string.Format("{0} LIKE '%{1}%' OR ", colName, textToFind.Replace("'", "''"));
									}
									else if (DataForGridKeDon.DataSource.Table.Columns[colName].DataType.ToString().ToLower().IndexOf("int") >= 0)
									{
										long number; if (long.TryParse(textToFind, out number)) filter += string.Format("{0} = {1} OR ", colName, textToFind.Replace("'", "''"));
									}
								}
								catch (Exception) { }
								#endregion
							}
						}

						if (filter.EndsWith(" OR "))
							filter = filter.Substring(0, filter.Length - 4);
						else
							filter = "1 = 1";

						if (DataForGridKeDon.DataSource.Table.Columns.Contains("Ten")
							&& DataForGridKeDon.DataSource.Table.TableName != "TaiKhoan")
							gridControlRef.DataSource = new DataView(DataForGridKeDon.DataSource.ToTable(), filter, "Ten", DataViewRowState.CurrentRows);
						else if (DataForGridKeDon.DataSource.Table.Columns.Contains("SoHieu")
							&& DataForGridKeDon.DataSource.Table.TableName == "TaiKhoan")
							gridControlRef.DataSource = new DataView(DataForGridKeDon.DataSource.ToTable(), filter, "SoHieu", DataViewRowState.CurrentRows);
						else
							gridControlRef.DataSource = new DataView(DataForGridKeDon.DataSource.ToTable(), filter, "", DataViewRowState.CurrentRows);
					}
					else
					{
						gridControlRef.DataSource = DataForGridKeDon.DataSource;
					}
				}

				gridViewRef.Columns.Clear();
				//Adds columns into grid
				foreach (string key in DataForGridKeDon.VisibleColumns.Keys)
				{
					DevExpress.XtraGrid.Columns.GridColumn col = new GridColumn();
					col.Caption = (DataForGridKeDon.VisibleColumns[key] as InfoOfColumn).Caption;
					col.FieldName = key;
					col.VisibleIndex = (DataForGridKeDon.VisibleColumns[key] as InfoOfColumn).VisibleIndex;
					col.Visible = true;
					col.OptionsColumn.AllowEdit = false;
					col.OptionsColumn.AllowFocus = false;
					col.Name = this.Name;
					gridViewRef.Columns.Add(col);
					if (col.ColumnType.Name == "Decimal")
					{
						col.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
						col.DisplayFormat.FormatString = (DataForGridKeDon.VisibleColumns[key] as InfoOfColumn).NumbericFormatString;
						col.RealColumnEdit.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
						col.RealColumnEdit.EditFormat.FormatString = (DataForGridKeDon.VisibleColumns[key] as InfoOfColumn).NumbericFormatString;
					}
				}

				//Formats each column
				foreach (DevExpress.XtraGrid.Columns.GridColumn col in gridViewRef.Columns)
				{
					col.VisibleIndex = (DataForGridKeDon.VisibleColumns[col.FieldName] as InfoOfColumn).VisibleIndex;
					if ((DataForGridKeDon.VisibleColumns[col.FieldName] as InfoOfColumn).ColumnWidth > 0)
						col.Width = (DataForGridKeDon.VisibleColumns[col.FieldName] as InfoOfColumn).ColumnWidth;
				}
				try
				{
					if (textToFind != "")
					{
						_PopupContainerEdit.ShowPopup();
						_PopupContainerEdit.Focus();
						_RequireSearch = false;
						_LastInteract = System.DateTime.Now;
					}
				}
				catch (Exception) { }
			}
			catch (Exception) { }
		}

		/// <summary>
		/// Like FilterRowsInGrid_All_TenOnly, but the item table's Ten term is a prefix match
		/// ('text%'); string columns enumerated before Ten still match anywhere.
		/// </summary>
		void FilterRowsInGrid_StartWith_TenOnly(DataForGridKeDon DataForGridKeDon, string textToFind)
		{
			try
			{
				if (DataForGridKeDon != null)
				{
					if (textToFind != "")
					{
						string filter = "";

						foreach (string colName in DataForGridKeDon.VisibleColumns.Keys)
						{
							if ((DataForGridKeDon.VisibleColumns[colName] as InfoOfColumn).FilterBy)
							{
								#region Thêm phần xử lý các cột có kiểu dữ liệu khác String vào.

								try
								{
									if (DataForGridKeDon.DataSource.Table.Columns[colName].DataType == typeof(string))
									{
										if (DataForGridKeDon.DataSource.ToTable().TableName == "VatTuHangHoa" && colName == "Ten")
										{
											filter += string.Format("{0} LIKE '{1}%' OR ", colName, textToFind.Replace("'", "''"));
											break;
										}
										filter += string.Format("{0} LIKE '%{1}%' OR ", colName, textToFind.Replace("'", "''"));
									}
									else if (DataForGridKeDon.DataSource.Table.Columns[colName].DataType.ToString().ToLower().IndexOf("int") >= 0)
									{
										long number; if (long.TryParse(textToFind, out number)) filter += string.Format("{0} = {1} OR ", colName, textToFind.Replace("'", "''"));
									}
								}
								catch (Exception) { }
								#endregion
							}
						}

						if (filter.EndsWith(" OR "))
							filter = filter.Substring(0, filter.Length - 4);
						else
							filter = "1 = 1";

						if (DataForGridKeDon.DataSource.Table.Columns.Contains("Ten") && DataForGridKeDon.DataSource.Table.TableName != "TaiKhoan")
							gridControlRef.DataSource = new DataView(DataForGridKeDon.DataSource.ToTable(), filter, "Ten", DataViewRowState.CurrentRows);
						else if (DataForGridKeDon.DataSource.Table.Columns.Contains("SoHieu") && DataForGridKeDon.DataSource.Table.TableName == "TaiKhoan")
							gridControlRef.DataSource = new DataView(DataForGridKeDon.DataSource.ToTable(), filter, "SoHieu", DataViewRowState.CurrentRows);
						else
							gridControlRef.DataSource = new DataView(DataForGridKeDon.DataSource.ToTable(), filter, "", DataViewRowState.CurrentRows);
					}
					else
					{
						gridControlRef.DataSource = DataForGridKeDon.DataSource;
					}
				}

				gridViewRef.Columns.Clear();
				//Adds columns into grid
				foreach (string key in DataForGridKeDon.VisibleColumns.Keys)
				{
					DevExpress.XtraGrid.Columns.GridColumn col = new GridColumn();
					col.Caption = (DataForGridKeDon.VisibleColumns[key] as InfoOfColumn).Caption;
					col.FieldName = key;
					col.VisibleIndex = (DataForGridKeDon.VisibleColumns[key] as InfoOfColumn).VisibleIndex;
					col.Visible = true;
					col.OptionsColumn.AllowEdit = false;
					col.OptionsColumn.AllowFocus = false;
					col.Name = this.Name;
					gridViewRef.Columns.Add(col);
					if (col.ColumnType.Name == "Decimal")
					{
						col.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
						col.DisplayFormat.FormatString = (DataForGridKeDon.VisibleColumns[key] as InfoOfColumn).NumbericFormatString;
						col.RealColumnEdit.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
						col.RealColumnEdit.EditFormat.FormatString = (DataForGridKeDon.VisibleColumns[key] as InfoOfColumn).NumbericFormatString;
					}
				}

				//Formats each column
				foreach (DevExpress.XtraGrid.Columns.GridColumn col in gridViewRef.Columns)
				{
					col.VisibleIndex = (DataForGridKeDon.VisibleColumns[col.FieldName] as InfoOfColumn).VisibleIndex;
					if ((DataForGridKeDon.VisibleColumns[col.FieldName] as InfoOfColumn).ColumnWidth > 0)
						col.Width = (DataForGridKeDon.VisibleColumns[col.FieldName] as InfoOfColumn).ColumnWidth;
				}
				try
				{
					if (textToFind != "")
					{
						_PopupContainerEdit.ShowPopup();
						_PopupContainerEdit.Focus();
						_RequireSearch = false;
						_LastInteract = System.DateTime.Now;
					}
				}
				catch (Exception) { }
			}
			catch (Exception) { }
		}

		// Use to select and return an value to grid while grid at editing cell
		void ChooseItemToEditor()
		{
			try
			{
				// Kept so that a typed value matching zero rows, or several, can be put back.
				object tmpOldValue = gridViewKhoanMuc.EditingValue;
				try
				{
					// With the popup open, the selected popup row decides the value.
					if (_PopupContainerEdit != null
						&& _PopupContainerEdit.IsPopupOpen)
					{
						// KeyUp is ENTER key at tmpGrid is Editing and a Item is require
						if (gridViewRef.GetSelectedRows().Length == 1)
						{
							// Return focused value to grid's value
							// 1. Get filtered value
							if (gridViewKhoanMuc.ActiveEditor == null)
								gridViewKhoanMuc.ShowEditor();
							else
							{
								DevExpress.XtraEditors.PopupContainerEdit tmpEditor = gridViewKhoanMuc.ActiveEditor as DevExpress.XtraEditors.PopupContainerEdit;
								// The popup grid's row handle is used as an index into its
								// DataView; this lines up because gridViewRef disallows sorting,
								// so rows stay in view order.
								DataRowView tmpRowFilled = (gridControlRef.DataSource as DataView)[gridViewRef.GetSelectedRows()[0]];
								// 2. Returning focused value to grid
								object newValue = tmpRowFilled[GetDataForGridKeDon(tmpEditor).ValueColumn];
								gridViewKhoanMuc.EditingValue = newValue;
								// Close the popup in PopupEdit
								if (tmpEditor.IsPopupOpen)
									tmpEditor.ClosePopup();

								// Clearing the source makes the next QueryPopUp reload the full
								// list rather than the last filtered copy.
								gridControlRef.DataSource = null;
							}

						}
						else if (gridViewRef.GetSelectedRows().Length == 0) // Enter an unknown value
						{
							// No popup row is selected, so the typed text stays unresolved:
							// listeners are told, and the cell keeps its editing value.
							if (InvalidValueException != null)
								InvalidValueException(gridViewKhoanMuc, _PopupContainerEdit.Text);
						}
					}
					else if (_PopupContainerEdit != null
						&& !_PopupContainerEdit.IsPopupOpen)
					{
						// With the popup closed, the typed text must equal a FilterBy column's
						// value exactly. Example: a code held by exactly one row sets that row's
						// value column. A text shared by two rows, or matching none, restores the
						// old value and raises InvalidValueException.
						DataForGridKeDon tmpDataForGridKeDon = GetDataForGridKeDon(_PopupContainerEdit);
						string filter = "";

						foreach (string colName in tmpDataForGridKeDon.VisibleColumns.Keys)
						{
							if ((tmpDataForGridKeDon.VisibleColumns[colName] as InfoOfColumn).FilterBy)
							{
								#region Thêm phần xử lý các cột có kiểu dữ liệu khác String vào.

								try
								{
									// Blank text adds no term, so the filter falls back to "1 = 1"
									// and only a source with exactly one row resolves.
									if (tmpDataForGridKeDon.DataSource.Table.Columns[colName].DataType == typeof(string) && _PopupContainerEdit.Text.Trim() != "")
									{
										filter += string.Format("{0} = '{1}' OR ", colName, _PopupContainerEdit.Text.Replace("'", "''"));
									}
									else if (tmpDataForGridKeDon.DataSource.Table.Columns[colName].DataType.ToString().ToLower().IndexOf("int") >= 0 && _PopupContainerEdit.Text.Trim() != "")
									{
										long number; if (long.TryParse(_PopupContainerEdit.Text, out number)) filter += string.Format("{0} = {1} OR ", colName, _PopupContainerEdit.Text.Replace("'", "''"));
									}
								}
								catch (Exception) { }
								#endregion
							}
						}

						if (filter.EndsWith(" OR "))
							filter = filter.Substring(0, filter.Length - 4);
						else
							filter = "1 = 1";

						// Sorts by Ten when the source has that column, so dv[0] is well defined
						// when only one row matches.
						DataView dv = new DataView(tmpDataForGridKeDon.DataSource.ToTable(), filter, tmpDataForGridKeDon.DataSource.Table.Columns.Contains("Ten") ? "Ten" : "", DataViewRowState.CurrentRows);

						if (dv.Count == 1)
							gridViewKhoanMuc.EditingValue = dv[0][tmpDataForGridKeDon.ValueColumn];
						else
						{
							gridViewKhoanMuc.EditingValue = tmpOldValue;
							if (InvalidValueException != null)
								InvalidValueException(gridViewKhoanMuc, _PopupContainerEdit.Text);
						}
					}
					// Clears the pending search so the timer doesn't refilter text that was just
					// committed.
					_RequireSearch = false;
				}
				catch (Exception)
				{
					// Fallback for when the closed-popup path throws: the same exact-match lookup
					// without the blank-text check, always sorted by Ten. A source without a Ten
					// column throws here, and the outer catch absorbs it.
					if (_PopupContainerEdit != null
						&& !_PopupContainerEdit.IsPopupOpen)
					{
						DataForGridKeDon tmpDataForGridKeDon = GetDataForGridKeDon(_PopupContainerEdit);
						string filter = "";
						foreach (string colName in tmpDataForGridKeDon.VisibleColumns.Keys)
						{
							if ((tmpDataForGridKeDon.VisibleColumns[colName] as InfoOfColumn).FilterBy)
							{
								#region Thêm phần xử lý các cột có kiểu dữ liệu khác String vào.
								try
								{
									if (tmpDataForGridKeDon.DataSource.Table.Columns[colName].DataType == typeof(string))
									{
										filter += string.Format("{0} = '{1}' OR ", colName, _PopupContainerEdit.Text.Replace("'", "''"));
									}
									else if (tmpDataForGridKeDon.DataSource.Table.Columns[colName].DataType.ToString().ToLower().IndexOf("int") >= 0)
									{
										long number; if (long.TryParse(_PopupContainerEdit.Text, out number)) filter += string.Format("{0} = {1} OR ", colName, _PopupContainerEdit.Text.Replace("'", "''"));
									}
								}
								catch (Exception) { }
								#endregion
							}
						}
						if (filter.EndsWith(" OR "))
							filter = filter.Substring(0, filter.Length - 4);
						else
							filter = "1 = 1";
						DataView dv = new DataView(tmpDataForGridKeDon.DataSource.ToTable(), filter, "Ten", DataViewRowState.CurrentRows);
						if (dv.Count == 1)
						{
							gridViewKhoanMuc.EditingValue = dv[0][tmpDataForGridKeDon.ValueColumn];
						}
						else
						{
							gridViewKhoanMuc.EditingValue = tmpOldValue;
							if (InvalidValueException != null)
								InvalidValueException(gridViewKhoanMuc, _PopupContainerEdit.Text);
						}
					}
				}
				finally
				{
				}
			}
			catch (Exception) { }
		}

		private void gridViewRef_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				// Enter or Tab inside the popup list commits the focused row when it is a data row
				// (handle 0 or above). Focus then returns to the main grid and its active editor,
				// so typing resumes in the cell.
				if (e.KeyCode == System.Windows.Forms.Keys.Return
					|| e.KeyCode == System.Windows.Forms.Keys.Tab)
				{
					if (gridViewRef.FocusedRowHandle >= 0)
					{
						ChooseItemToEditor();
						gridViewKhoanMuc.Focus();
					}
					if (gridViewKhoanMuc.ActiveEditor != null)
					{
						gridViewKhoanMuc.ActiveEditor.Focus();
					}
				}
			}
			catch (Exception) { }
		}

		private void gridViewRef_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
		{
			try
			{
				// Clicking a data row in the popup list commits it the same way Enter does.
				if (gridViewRef.FocusedRowHandle >= 0)
				{
					ChooseItemToEditor();
				}

			}
			catch (Exception) { }
		}

		private void rItemPopupContainerEditVatTuHangHoa1_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			// The item editor's button shows the whole list: each mode is called with empty text,
			// which binds the full source without reopening the popup or clearing the flag inside
			// the filter.
			if (_TenStoreUpper.Contains("MIREVEX"))
				FilterRowsInGrid_StartWith(GetDataForGridKeDon(_PopupContainerEdit), "");
			else if (_TenStoreUpper.Contains("NORRILOR"))
				FilterRowsInGrid_All_TenOnly(GetDataForGridKeDon(_PopupContainerEdit), "");
			else
				FilterRowsInGrid_All(GetDataForGridKeDon(_PopupContainerEdit), "");
			// Clears any pending search so the timer doesn't replace the full list with a filtered
			// one right away.
			_RequireSearch = false;
		}

		private void repositoryItemPopupContainerEdit_QueryDisplayText(object sender, DevExpress.XtraEditors.Controls.QueryDisplayTextEventArgs e)
		{
			try
			{
				// Turns a stored cell value into display text by finding the row whose value
				// column matches it. A Guid gives "<ValueColumn> = '<guid>'", a string gives a
				// prefix LIKE, and any other value is inserted bare. The item, code, unit and
				// print-factor editors read fixed fields of the first row found; the other editors
				// use the entry's display column. No match, or any exception, leaves the grid's
				// own text.
				DataForGridKeDon dataForGridKeDon = null;
				string realueColumn = "";
				// Handles either sender type; both resolve the entry through the editor's Tag.
				if (sender is RepositoryItemPopupContainerEdit)
				{
					dataForGridKeDon = GetDataForGridKeDon(sender as DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit);
				}
				else if (sender is PopupContainerEdit)
				{
					dataForGridKeDon = GetDataForGridKeDon(sender as DevExpress.XtraEditors.PopupContainerEdit);
					realueColumn = (string)(sender as DevExpress.XtraEditors.PopupContainerEdit).Properties.Tag;
				}

				string filter = "";
				if (e.EditValue is string)
					filter = string.Format("{0} LIKE '{1}%'", dataForGridKeDon.ValueColumn, e.EditValue);
				else if (e.EditValue is Guid)
					filter = string.Format("{0} = '{1}'", dataForGridKeDon.ValueColumn, e.EditValue);
				else
					filter = string.Format("{0} = {1}", dataForGridKeDon.ValueColumn, e.EditValue);
				// Searches the full underlying table rather than the popup's filtered copy, so
				// rows hidden by a search still display in the main grid.
				DataRow[] rows = dataForGridKeDon.DataSource.Table.Select(filter);
				if (rows.Length != 0)
				{
					if (sender == this.rItemPopupContainerEditMaVatTuHangHoa1)
					{
						e.DisplayText = rows[0]["Ma"].ToString();
					}
					else if (sender == this.rItemPopupContainerEditVatTuHangHoa1)
					{
						e.DisplayText = rows[0]["Ten"].ToString();
					}
					else if (sender == this.rItemPopupContainerEditDonViTinhVatTuHangHoa1)
					{
						e.DisplayText = rows[0]["DonViTinh"].ToString();
					}
					else if (sender == this.rItemPopupContainerEditHeSoInMaVachVatTuHangHoa1)
					{
						// The print-factor editor appends a fixed unit label to the number.
						e.DisplayText = rows[0]["HeSoInMaVach"].ToString() + " /Hộp";
					}
					else
						e.DisplayText = rows[0][dataForGridKeDon.DisplayColumn].ToString();
				}
			}
			catch (Exception) { }
		}

		private void repositoryItemPopupContainerEdit_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				// Prepares the shared popup before it opens. It binds the entry's source if the
				// popup grid has none, rebuilds the columns with captions, positions, widths and
				// Decimal formats, then attaches popupContainerControlRef to the opening editor. A
				// missing entry throws on its DataSource, and the catch leaves the popup as it
				// was.
				PopupContainerEdit tmpCtr = sender as DevExpress.XtraEditors.PopupContainerEdit;
				RepositoryItemPopupContainerEdit tmpCon = tmpCtr.Properties;
				// The as-string cast gives null for a non-string Tag, and the Hashtable rejects a
				// null key with an exception.
				DataForGridKeDon tmpDataForGridKeDon = _HtDataForGridKeDon[(tmpCon.Tag) as string] as DataForGridKeDon;
				//Assigns DataSource
				if (gridControlRef.DataSource == null)
					gridControlRef.DataSource = tmpDataForGridKeDon.DataSource;
				//Adds columns into grid
				gridViewRef.Columns.Clear();
				foreach (string key in tmpDataForGridKeDon.VisibleColumns.Keys)
				{
					gridViewRef.Columns.AddVisible(key, tmpDataForGridKeDon.VisibleColumns[key] as string);
					gridViewRef.Columns[key].Visible = true;
					gridViewRef.Columns[key].OptionsColumn.AllowEdit = false;
					gridViewRef.Columns[key].OptionsColumn.AllowFocus = false;
					gridViewRef.Columns[key].Caption = (tmpDataForGridKeDon.VisibleColumns[key] as InfoOfColumn).Caption;
					gridViewRef.Columns[key].VisibleIndex = (tmpDataForGridKeDon.VisibleColumns[key] as InfoOfColumn).VisibleIndex;
					if (gridViewRef.Columns[key].ColumnType.Name == "Decimal")
					{
						gridViewRef.Columns[key].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
						gridViewRef.Columns[key].DisplayFormat.FormatString = (tmpDataForGridKeDon.VisibleColumns[key] as InfoOfColumn).NumbericFormatString;
						gridViewRef.Columns[key].RealColumnEdit.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
						gridViewRef.Columns[key].RealColumnEdit.EditFormat.FormatString = (tmpDataForGridKeDon.VisibleColumns[key] as InfoOfColumn).NumbericFormatString;
					}
				}
				//Formats each column
				foreach (string key in tmpDataForGridKeDon.VisibleColumns.Keys)
				{
					gridViewRef.Columns[key].VisibleIndex = (tmpDataForGridKeDon.VisibleColumns[key] as InfoOfColumn).VisibleIndex;
					// Unlike the filter methods, this applies the width even when it is 0.
					gridViewRef.Columns[key].Width = (tmpDataForGridKeDon.VisibleColumns[key] as InfoOfColumn).ColumnWidth;
				}
				tmpCon.PopupControl = this.popupContainerControlRef;
			}
			catch (Exception) { }
		}

		private void repositoryItemPopupContainerEdit_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == System.Windows.Forms.Keys.Return
					|| e.KeyCode == System.Windows.Forms.Keys.Tab)
				{
					// Enter or Tab in the cell commits the value: from the open popup's selection,
					// or by exact match when the popup is closed.
					ChooseItemToEditor();
					gridViewKhoanMuc.Focus();
				}
				// Use down, to select the grid rows
				else if (e.KeyCode == System.Windows.Forms.Keys.Down)
				{
					// Down moves focus into the open popup list so the arrow keys pick rows; with
					// the popup closed, the key is left to the editor.
					PopupContainerEdit ctr = sender as PopupContainerEdit;
					if (ctr.IsPopupOpen)
					{
						gridControlRef.Focus();
					}
				}
			}
			catch (Exception) { }
		}

		private void repositoryItemPopupContainerEdit_EditValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Each change in a lookup cell restarts the 333 ms idle clock, requests a search,
				// and remembers this editor as the one the timer filters for.
				_LastInteract = System.DateTime.Now;
				_RequireSearch = true;

				_PopupContainerEdit = sender as PopupContainerEdit;
			}
			catch (Exception) { }
		}

		private void repositoryItemPopupContainerEdit_Popup(object sender, System.EventArgs e)
		{
			try
			{
				// Opening the popup also requests a search, so once the idle time passes the list
				// is filtered by the text already in the cell.
				_LastInteract = System.DateTime.Now;
				_RequireSearch = true;

				_PopupContainerEdit = sender as PopupContainerEdit;
			}
			catch (Exception)
			{ }
		}

		private void timer_Tick(object sender, System.EventArgs e)
		{
			try
			{
				// Polled every 10 ms. Example: _LastInteract was 400 ms ago, _RequireSearch is set
				// and the focused column has a repository editor, so the filter mode chosen by
				// _TenStoreUpper runs with the editor's current text.
				if ((System.DateTime.Now - _LastInteract).TotalMilliseconds > _SearchIdleTime)
				{
					// A null FocusedColumn throws here, and the catch then skips the stock-info
					// check for this tick as well.
					if (_RequireSearch && gridViewKhoanMuc.FocusedColumn.ColumnEdit != null)
					{
						// Store-specific modes are chosen by substrings of the upper-cased portal
						// Tag; any other value uses the contains search.
						if (_TenStoreUpper.Contains("MIREVEX"))
							FilterRowsInGrid_StartWith(GetDataForGridKeDon(_PopupContainerEdit), _PopupContainerEdit.Text);
						else if (_TenStoreUpper.Contains("NORRILOR"))
							FilterRowsInGrid_All_TenOnly(GetDataForGridKeDon(_PopupContainerEdit), _PopupContainerEdit.Text);
						else
							FilterRowsInGrid_All(GetDataForGridKeDon(_PopupContainerEdit), _PopupContainerEdit.Text);
					}
				}

				if ((System.DateTime.Now - _LastChangeFocusHangHoa).TotalMilliseconds > _SearchIdleTime)
				{
					// Stock info is raised once the popup row focus has stayed still for more than
					// 333 ms.
					if (_RequireShowTonKho)
					{
						ShowTonKho();
					}
				}
			}
			catch (Exception) { }
		}

		private void gridViewRef_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
		{
			// Only marks stock info as pending and restarts its clock, so arrowing quickly through
			// the list raises one request after the focus settles.
			_LastChangeFocusHangHoa = System.DateTime.Now;
			if (_RequireShowTonKho == false)
				_RequireShowTonKho = true;
		}

		void ShowTonKho()
		{
			// Reads the ID column of the first selected popup row. With no selected row the index
			// throws; timer_Tick catches it, the pending flag stays set, and later ticks try
			// again.
			DataRowView row = (gridControlRef.DataSource as DataView)[gridViewRef.GetSelectedRows()[0]];
			Guid vatTuHangHoaID = (Guid)row["ID"];
			// The event is raised only while the current lookup popup is open.
			if (RequireShowThongTinTonKho != null && _PopupContainerEdit != null && _PopupContainerEdit.IsPopupOpen)
				RequireShowThongTinTonKho(this, vatTuHangHoaID);
			// Reset after each attempt that gets this far, so the next request needs a new focus
			// change.
			_LastChangeFocusHangHoa = System.DateTime.Now;
			if (_RequireShowTonKho)
				_RequireShowTonKho = false;

		}
        #region control grid

        private void gridControlKhoanMuc_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				// Read first: with no selected row this throws and the catch ends the handler, so
				// none of the keys below act.
				int rowHandle = gridViewKhoanMuc.GetSelectedRows()[0];
				if (e.KeyCode == System.Windows.Forms.Keys.Delete
					&& gridViewKhoanMuc.SelectedRowsCount > 0
					&& gridViewKhoanMuc.GetSelectedRows()[0] >= 0
					&& OptionsBehavior.Editable)
				{
					// Delete works only when the grid is bound directly to a DataTable, not to a
					// DataView.
					if (gridControlKhoanMuc.DataSource is DataTable)
					{
						if (System.Windows.Forms.MessageBox.Show("Bạn có thực sự muốn xóa?", "Cảnh báo", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question)
							== System.Windows.Forms.DialogResult.Yes)
						{
							// Rows are gathered before any removal because each removal shifts the
							// row handles that later indexes refer to.
							DataRow[] selectedRows = new DataRow[gridViewKhoanMuc.SelectedRowsCount];
							for (int i = 0; i < gridViewKhoanMuc.SelectedRowsCount; i++)
								selectedRows[i] = gridViewKhoanMuc.GetDataRow(gridViewKhoanMuc.GetSelectedRows()[i]);

							try
							{
								foreach (DataRow row in selectedRows)
								{
									// Listeners see the row while it still belongs to its table.
									if (XoaKhoanMuc != null)
										XoaKhoanMuc(this, row);
									row.Table.Rows.Remove(row);
									row.Delete();
								}
							}
							finally
							{
							}
						}
					}
				}

                if (e.KeyCode == System.Windows.Forms.Keys.F && e.Modifiers == System.Windows.Forms.Keys.Control)
                {
                    // Ctrl+F shows or hides the auto-filter row, which FormatColumns set to
                    // contains matching on display text.
                    gridViewKhoanMuc.OptionsView.ShowAutoFilterRow = !gridViewKhoanMuc.OptionsView.ShowAutoFilterRow;
                }

				if (e.KeyCode == System.Windows.Forms.Keys.Insert)
				{
					if (gridControlKhoanMuc.DataSource is DataTable)
					{
						int insertRow = -1;
						int[] tmpSelectedRows = gridViewKhoanMuc.GetSelectedRows();
						if (tmpSelectedRows != null && tmpSelectedRows.Length > 0)
						{
							// The first selected row handle is used as the table position; for
							// example, handle 3 puts the new row at index 3 and pushes the old row
							// down. This matches the visible order only while the grid is
							// unsorted.
							insertRow = tmpSelectedRows[0];

							try
							{
								DataRow newRow = (gridControlKhoanMuc.DataSource as DataTable).NewRow();
								(gridControlKhoanMuc.DataSource as DataTable).Rows.InsertAt(newRow, insertRow);
							}
							finally
							{
							}
						}
					}
				}
			}
			catch (Exception) { }
		}

		private void gridViewKhoanMuc_InvalidValueException(object sender, DevExpress.XtraEditors.Controls.InvalidValueExceptionEventArgs e)
		{
			try
			{
				// A value the grid rejected clears the pending search, so the timer doesn't
				// refilter on the rejected text.
				_RequireSearch = false;
			}
			catch (Exception) { }
		}
		#endregion
		private void gridViewKhoanMuc_CustomDrawRowIndicator(object sender, DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs e)
		{
			try
			{
				// Numbers rows from 1 in the indicator column: handle 0 shows "1" and handle 4
				// shows "5"; negative handles, such as the new-item row, keep the default text.
				if (e.RowHandle >= 0)
					e.Info.DisplayText = (e.RowHandle + 1).ToString();
			}
			catch (Exception) { }
		}


		private void gridViewKhoanMuc_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
		{
		}

		private void gridViewKhoanMuc_CellValueChanging(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
		{
			try
			{
				// Duplicate-item check for the item column. Each grid row is compared with the new
				// value, and matchRowHandle follows the loop position, so at a match it holds that
				// row's handle. Afterwards, with or without a duplicate, a non-empty Guid raises
				// RequireShowThongTinTonKho.
				if (e.Column.Name == "colVatTuHangHoa1ID")
				{
					int matchRowHandle = -1;
					// Rows are walked by grid row handle, so the count matches the grid's current
					// order.
					for (int tmpHandle = 0; tmpHandle < gridViewKhoanMuc.DataRowCount; tmpHandle++)
					{
						DataRow row = gridViewKhoanMuc.GetDataRow(tmpHandle);
						matchRowHandle++;
						// The quantity shown comes from Value1 when it is a decimal;
						// Convert.ToInt32 rounds half to even, so 2.5 shows 2 and 3.5 shows 4. Any
						// other value shows 0.
						int soLuong = 0;
						// Rows that hold no item yet are skipped.
						if (e.Value is Guid
							&& row["VatTuHangHoa1ID"] is Guid
							&& (Guid)e.Value == (Guid)row["VatTuHangHoa1ID"]
							&& e.RowHandle < 0)
						{
							try
							{
								if (row["Value1"] is decimal)
									soLuong = Convert.ToInt32(row["Value1"]);
							}
							catch (Exception) { }
							// The new-item row (negative handle) picked an item already listed, so
							// the new row is deleted either way. Yes moves focus to the existing
							// row; No clears the focused column.
							string tmpText = string.Format("Đã có thuốc trong phiếu này với số lượng  {0} .\nBạn có muốn tìm đến thuốc đó và nhập tiếp không?", soLuong);

							if (System.Windows.Forms.MessageBox.Show(tmpText, "Xác nhận",
								System.Windows.Forms.MessageBoxButtons.YesNo,
								System.Windows.Forms.MessageBoxIcon.Question)
								== System.Windows.Forms.DialogResult.Yes)
							{
								gridViewKhoanMuc.DeleteRow(e.RowHandle);
								gridViewKhoanMuc.FocusedRowHandle = matchRowHandle;
							}
							else
							{
								gridViewKhoanMuc.DeleteRow(e.RowHandle);
								gridViewKhoanMuc.FocusedColumn = null;
							}
						}
						else if (e.Value is Guid
							&& row["VatTuHangHoa1ID"] is Guid
							&& (Guid)e.Value == (Guid)row["VatTuHangHoa1ID"]
							&& e.RowHandle >= 0
							&& (e.RowHandle != matchRowHandle))
						{
							// An existing row picked an item another row holds, so the cell is put
							// back to the item it had when the row was focused. Yes then jumps to
							// the other row's quantity, and No returns to the item column.
							gridViewKhoanMuc.SetRowCellValue(e.RowHandle, "VatTuHangHoa1ID", _OldVatTuHangHoaValue);

							try
							{
								if (row["Value1"] is decimal)
									soLuong = Convert.ToInt32(row["Value1"]);
							}
							catch (Exception) { }
							string tmpText = string.Format("Đã có thuốc trong phiếu này với số lượng  {0} .\nBạn có muốn tìm đến thuốc đó và nhập tiếp không?", soLuong);

							if (System.Windows.Forms.MessageBox.Show(tmpText, "Xác nhận",
								System.Windows.Forms.MessageBoxButtons.YesNo,
								System.Windows.Forms.MessageBoxIcon.Question)
								== System.Windows.Forms.DialogResult.Yes)
							{
								gridViewKhoanMuc.FocusedRowHandle = matchRowHandle;
								gridViewKhoanMuc.FocusedColumn = gridViewKhoanMuc.Columns["Value1"];
							}
							else
							{
								gridViewKhoanMuc.FocusedColumn = gridViewKhoanMuc.Columns["VatTuHangHoa1ID"];
							}
						}
					}

					if (e.Value is Guid
						&& (Guid)e.Value != Guid.Empty)
					{
						if (RequireShowThongTinTonKho != null)
							RequireShowThongTinTonKho(this, (Guid)e.Value);
					}
					// Keeps the timer from filtering again after the value was picked.
					_RequireSearch = false;
				}
			}
			catch (Exception) { }
		}

		private void gridViewKhoanMuc_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
		{
			try
			{
				// Remembered for the duplicate check, which restores it when an existing row is
				// changed to an item already listed.
				_OldVatTuHangHoaValue = gridViewKhoanMuc.GetRowCellValue(e.FocusedRowHandle, "VatTuHangHoa1ID");
			}
			catch (Exception) { }
		}

		/// <summary>
		/// Toggles the visible item column between no order and ascending; a descending order set
		/// elsewhere is left unchanged. Sorting follows the column's SortMode, which FormatColumns
		/// sets to display text.
		/// </summary>
		private void SortKhoanMucTheoTen()
		{
			try
			{
				foreach (DevExpress.XtraGrid.Columns.GridColumn column in gridViewKhoanMuc.Columns)
				{
					if (column.Name == "colVatTuHangHoa1ID" && column.Visible)
					{
						if (column.SortOrder == DevExpress.Data.ColumnSortOrder.None)
						{
							column.SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
							// The BeginSort/EndSort pair makes the view apply the new order at
							// once.
							gridViewKhoanMuc.BeginSort();
							gridViewKhoanMuc.EndSort();
						}
						else if (column.SortOrder == DevExpress.Data.ColumnSortOrder.Ascending)
						{
							// Clearing the order puts rows back in their source order.
							column.SortOrder = DevExpress.Data.ColumnSortOrder.None;
						}
					}
				}
			}
			catch (Exception) { }
		}

	}
}
