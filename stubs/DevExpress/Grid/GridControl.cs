// Stand-in for DevExpress XtraGrid (WinForms): plain Windows Forms code with the members the program calls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraGrid
{
    // The grid: a UserControl hosting a DataGridView that shows the main view's rows of DataSource.
    public partial class GridControl : DevExpress.XtraEditors.Container.EditorContainer, ISupportInitialize
    {
        public const int InvalidRowHandle = -2147483648;
        public const int NewItemRowHandle = -2147483647;
        public const int AutoFilterRowHandle = -2147483646;

        object dataSource; string dataMember = ""; BaseView mainView; int initCount;
        internal readonly DataGridView Grid;
        internal readonly Panel Footer;
        internal readonly Panel FilterBar;
        internal readonly Label NewRowBar;

        public GridControl()
        {
            Grid = new GridDataGridView
            {
                Dock = DockStyle.Fill, AutoGenerateColumns = false, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
                AllowUserToResizeRows = false, BackgroundColor = SystemColors.Window, BorderStyle = BorderStyle.None,
                EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2, RowHeadersWidth = 25,
                ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize
            };
            Footer = new Panel { Dock = DockStyle.Bottom, Height = 22, Visible = false };
            FilterBar = new Panel { Dock = DockStyle.Top, Height = 22, Visible = false };
            NewRowBar = new Label { Dock = DockStyle.Bottom, Height = 20, Visible = false, TextAlign = ContentAlignment.MiddleLeft, ForeColor = SystemColors.GrayText, BorderStyle = BorderStyle.FixedSingle, Cursor = Cursors.Hand };
            NewRowBar.Click += (s, e) => { var v = mainView as ColumnView; if (v != null) v.AddNewRowByUser(); };
            Controls.Add(Grid); Controls.Add(NewRowBar); Controls.Add(Footer); Controls.Add(FilterBar);
            ViewCollection = new ViewRepositoryCollection(this);
            LevelTree = new GridLevelTree(this);
            EmbeddedNavigator = new GridControlNavigator();
            HookGrid();
        }

        // The program reads the data to save it: what is being typed in the grid is posted first.
        public object DataSource { get { var v = mainView as ColumnView; if (v != null) v.CommitPendingEdit(false); return dataSource; } set { dataSource = value; OnDataSourceChanged(); } }
        internal object BoundDataSource { get { return dataSource; } }
        public string DataMember { get { return dataMember; } set { dataMember = value ?? ""; OnDataSourceChanged(); } }

        public BaseView MainView
        {
            get { if (mainView == null) MainView = new Views.Grid.GridView(); return mainView; }
            set
            {
                if (mainView == value) return;
                mainView = value;
                if (value != null) { value.SetGridControl(this); if (!ViewCollection.Contains(value)) ViewCollection.Add(value); }
                if (initCount == 0 && mainView != null) mainView.Bind();
            }
        }
        public BaseView DefaultView { get { return MainView; } }
        /// <summary>
        /// Reading this always gives MainView and setting it does nothing. In DevExpress, setting
        /// it moves focus to the given view, such as a detail view.
        /// </summary>
        public BaseView FocusedView { get { return MainView; } set { } }
        public ViewRepositoryCollection ViewCollection { get; private set; }
        public ViewRepositoryCollection Views { get { return ViewCollection; } }
        public GridLevelTree LevelTree { get; private set; }
        public bool UseEmbeddedNavigator { get; set; }
        public GridControlNavigator EmbeddedNavigator { get; private set; }
        public bool ShowOnlyPredefinedDetails { get; set; }
        public bool UseDisabledStatePainter { get; set; } = true;
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel(null);
        /// <summary>
        /// This is fixed at true. DevExpress returns false when its printing library is not
        /// available.
        /// </summary>
        public bool IsPrintingAvailable { get { return true; } }
        public DevExpress.Utils.ToolTipController ToolTipController { get; set; }
        internal bool Initializing { get { return initCount > 0; } }

        public void BeginInit() { initCount++; }
        public void EndInit() { if (initCount > 0) initCount--; if (initCount == 0 && mainView != null) mainView.Bind(); }
        public void BeginUpdate() { if (mainView != null) mainView.BeginUpdate(); }
        public void EndUpdate() { if (mainView != null) mainView.EndUpdate(); }
        public void RefreshDataSource() { if (mainView != null) mainView.Bind(); }
        public void ForceInitialize() { if (mainView != null && initCount == 0) mainView.Bind(); }

        void OnDataSourceChanged()
        {
            if (initCount == 0 && mainView == null && dataSource != null) MainView = new Views.Grid.GridView();
            if (initCount == 0 && mainView != null) mainView.Bind();
            var h = DataSourceChanged; if (h != null) h(this, EventArgs.Empty);
        }
        public event EventHandler DataSourceChanged;

        public void ExportToXls(string filePath) { if (mainView != null) mainView.ExportToXls(filePath); }
        public void ExportToXlsx(string filePath) { if (mainView != null) mainView.ExportToXlsx(filePath); }
        /// <summary>
        /// This overload and the Xlsx one below ignore options and export with defaults. DevExpress
        /// applies the given export options.
        /// </summary>
        public void ExportToXls(string filePath, object options) { ExportToXls(filePath); }
        public void ExportToXlsx(string filePath, object options) { ExportToXlsx(filePath); }
        public void ExportToCsv(string filePath) { if (mainView != null) mainView.ExportToCsv(filePath); }
        public void ExportToHtml(string filePath) { if (mainView != null) mainView.ExportToHtml(filePath); }
        public void ExportToPdf(string filePath) { if (mainView != null) mainView.ExportToPdf(filePath); }
        public void ShowPrintPreview() { if (mainView != null) mainView.ShowPrintPreview(); }
        /// <summary>
        /// This shows the same preview as ShowPrintPreview, while DevExpress opens a preview window
        /// with a ribbon toolbar.
        /// </summary>
        public void ShowRibbonPrintPreview() { ShowPrintPreview(); }
        public void Print() { if (mainView != null) mainView.Print(); }
        public void PrintDialog() { if (mainView != null) mainView.PrintDialog(); }

        public Views.Grid.ViewInfo.GridHitInfo CalcHitInfo(Point p) { var v = mainView as Views.Grid.GridView; return v != null ? v.CalcHitInfo(p) : new Views.Grid.ViewInfo.GridHitInfo(); }

        void HookGrid()
        {
            Grid.MouseDown += (s, e) => { OnMouseDown(Shift(e)); };
            Grid.MouseUp += (s, e) => { OnMouseUp(Shift(e)); };
            Grid.MouseMove += (s, e) => { OnMouseMove(Shift(e)); };
            Grid.MouseClick += (s, e) => { OnMouseClick(Shift(e)); };
            Grid.MouseDoubleClick += (s, e) => { OnMouseDoubleClick(Shift(e)); };
            Grid.Click += (s, e) => { OnClick(e); };
            Grid.DoubleClick += (s, e) => { OnDoubleClick(e); };
            Grid.KeyDown += (s, e) => { OnKeyDown(e); };
            Grid.KeyUp += (s, e) => { OnKeyUp(e); };
            Grid.KeyPress += (s, e) => { OnKeyPress(e); };
            Grid.GotFocus += (s, e) => { OnGotFocus(e); };
            Grid.Leave += (s, e) => { OnLeave(e); };
            Footer.Paint += (s, e) => { var v = mainView as ColumnView; if (v != null) v.PaintFooter(e.Graphics, Footer.ClientRectangle); };
            Grid.Scroll += (s, e) => { Footer.Invalidate(); LayoutFilterBar(); };
            Grid.ColumnWidthChanged += (s, e) => { Footer.Invalidate(); LayoutFilterBar(); };
            Grid.ColumnDisplayIndexChanged += (s, e) => { Footer.Invalidate(); LayoutFilterBar(); };
            Grid.Resize += (s, e) => LayoutFilterBar();
            Grid.Paint += (s, e) => LayoutFilterBar();
        }
        // The auto-filter row: one box per shown column, kept under the column.
        internal void LayoutFilterBar()
        {
            if (FilterBar.Controls.Count == 0) return;
            foreach (Control c in FilterBar.Controls)
            {
                var dc = c.Tag as DataGridViewColumn;
                if (dc == null || dc.DataGridView != Grid || dc.Index < 0 || dc.Index >= Grid.Columns.Count || Grid.Columns[dc.Index] != dc) { c.Visible = false; continue; }
                System.Drawing.Rectangle r;
                // Mono's DataGridView refuses the rectangle of a column it is still laying out
                try { r = Grid.GetColumnDisplayRectangle(dc.Index, false); }
                catch (ArgumentOutOfRangeException) { c.Visible = false; continue; }
                bool show = r.Width > 4;
                if (c.Visible != show) c.Visible = show;
                var b = new System.Drawing.Rectangle(r.X + Grid.Left, 0, r.Width, FilterBar.Height);
                if (show && c.Bounds != b) c.Bounds = b;
            }
        }

        MouseEventArgs Shift(MouseEventArgs e) { return new MouseEventArgs(e.Button, e.Clicks, e.X + Grid.Left, e.Y + Grid.Top, e.Delta); }
        internal void RaiseGridMouseDown(MouseEventArgs e) { }

        protected override void OnMouseDown(MouseEventArgs e) { base.OnMouseDown(e); if (mainView != null) mainView.RaiseMouseDown(e); }
        protected override void OnMouseUp(MouseEventArgs e) { base.OnMouseUp(e); if (mainView != null) mainView.RaiseMouseUp(e); }
        protected override void OnMouseMove(MouseEventArgs e) { base.OnMouseMove(e); if (mainView != null) mainView.RaiseMouseMove(e); }
        protected override void OnClick(EventArgs e) { base.OnClick(e); if (mainView != null) mainView.RaiseClick(e); }
        protected override void OnDoubleClick(EventArgs e) { base.OnDoubleClick(e); if (mainView != null) mainView.RaiseDoubleClick(e); }
        protected override void OnKeyDown(KeyEventArgs e) { base.OnKeyDown(e); if (mainView != null && !e.Handled) mainView.RaiseKeyDown(e); }
        protected override void OnKeyUp(KeyEventArgs e) { base.OnKeyUp(e); if (mainView != null) mainView.RaiseKeyUp(e); }
        protected override void OnKeyPress(KeyPressEventArgs e) { base.OnKeyPress(e); if (mainView != null) mainView.RaiseKeyPress(e); }
        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); if (mainView != null) mainView.RaiseGotFocus(e); }
        protected override void OnLeave(EventArgs e)
        {
            var v = mainView as ColumnView; if (v != null) v.CommitPendingEdit(true);
            base.OnLeave(e); if (mainView != null) mainView.RaiseLostFocus(e);
        }
        protected override void OnEnter(EventArgs e) { base.OnEnter(e); if (Grid.CanFocus && !Grid.ContainsFocus) Grid.Focus(); }
    }
}
