// Stand-in for DevExpress XtraGrid (WinForms): plain Windows Forms code with the members the program calls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraGrid.Views.Base
{
    // A way of showing the grid's data; ColumnView/GridView do the work.
    public partial class BaseView : Component, ISupportInitialize
    {
        GridControl gridControl; int updateCount;

        public BaseView() { }
        public string Name { get; set; }
        public object Tag { get; set; }
        public string LevelName { get; set; }
        public string ViewCaption { get; set; }
        public int ViewCaptionHeight { get; set; } = -1;
        public Rectangle ViewRect { get { return gridControl == null ? Rectangle.Empty : gridControl.ClientRectangle; } }
        public GridControl GridControl { get { return gridControl; } set { SetGridControl(value); } }
        /// <summary>
        /// ParentView is always null and IsDetailView always false here. In DevExpress, a detail
        /// view reports its master view.
        /// </summary>
        public BaseView ParentView { get { return null; } }
        public bool IsDetailView { get { return false; } }
        public bool IsFocusedView { get { return gridControl != null && gridControl.ContainsFocus; } }
        public bool IsLoading { get { return gridControl != null && gridControl.Initializing; } }
        public bool IsEditing { get { return gridControl != null && gridControl.Grid.IsCurrentCellInEditMode; } }
        public int SourceRowHandle { get { return GridControl.InvalidRowHandle; } }
        public BaseView SourceView { get { return null; } }
        public virtual object DataSource { get { return gridControl == null ? null : gridControl.BoundDataSource; } }
        internal bool InUpdate { get { return updateCount > 0; } }

        internal void SetGridControl(GridControl grid)
        {
            if (gridControl == grid) return;
            gridControl = grid;
            if (grid != null && !grid.ViewCollection.Contains(this)) grid.ViewCollection.Add(this);
        }
        internal bool IsMain { get { return gridControl != null && ReferenceEquals(gridControl.MainView, this); } }
        internal DataGridView Grid { get { return gridControl == null ? null : gridControl.Grid; } }

        public virtual void BeginInit() { updateCount++; }
        public virtual void EndInit() { EndUpdate(); }
        public virtual void BeginUpdate() { updateCount++; }
        public virtual void EndUpdate() { if (updateCount > 0) updateCount--; if (updateCount == 0) OnEndUpdate(); }
        public virtual void CancelUpdate() { if (updateCount > 0) updateCount--; }
        public void BeginDataUpdate() { BeginUpdate(); }
        public void EndDataUpdate() { EndUpdate(); }
        protected virtual void OnEndUpdate() { }
        internal virtual void Bind() { }

        public virtual void RefreshData() { }
        public virtual void LayoutChanged() { Invalidate(); }
        public virtual void Invalidate() { if (Grid != null) Grid.Invalidate(); }
        public virtual void Focus() { if (gridControl != null) gridControl.Focus(); }
        public virtual void Assign(BaseView v, bool copyEvents) { }
        /// <summary>
        /// These bodies are empty, so no layout is written to or read from the file or stream.
        /// DevExpress saves and restores the view's layout there.
        /// </summary>
        public void SaveLayoutToXml(string path) { }
        public void RestoreLayoutFromXml(string path) { }
        public void SaveLayoutToStream(System.IO.Stream s) { }
        public void RestoreLayoutFromStream(System.IO.Stream s) { }

        /// <summary>
        /// The exports write no file here. DevExpress writes the view's data in the named format.
        /// </summary>
        public virtual void ExportToXls(string filePath) { }
        public virtual void ExportToXlsx(string filePath) { }
        public virtual void ExportToCsv(string filePath) { }
        public virtual void ExportToHtml(string filePath) { }
        public virtual void ExportToPdf(string filePath) { }
        public void ExportToXls(string filePath, object options) { ExportToXls(filePath); }
        public void ExportToXlsx(string filePath, object options) { ExportToXlsx(filePath); }
        /// <summary>
        /// Previews and printing do nothing here, and IsPrintingAvailable is always true.
        /// DevExpress prints and reports false when its printing library is missing.
        /// </summary>
        public virtual void ShowPrintPreview() { }
        public void ShowRibbonPrintPreview() { ShowPrintPreview(); }
        public virtual void Print() { }
        public virtual void PrintDialog() { Print(); }
        public bool IsPrintingAvailable { get { return true; } }

        public event EventHandler Click, DoubleClick, GotFocus, LostFocus, DataSourceChanged;
        public event KeyEventHandler KeyDown, KeyUp;
        public event KeyPressEventHandler KeyPress;
        public event MouseEventHandler MouseDown, MouseUp, MouseMove, MouseWheel;
        internal void RaiseClick(EventArgs e) { var h = Click; if (h != null) h(this, e); }
        internal void RaiseDoubleClick(EventArgs e) { var h = DoubleClick; if (h != null) h(this, e); }
        internal void RaiseGotFocus(EventArgs e) { var h = GotFocus; if (h != null) h(this, e); }
        internal void RaiseLostFocus(EventArgs e) { var h = LostFocus; if (h != null) h(this, e); }
        internal void RaiseDataSourceChanged() { var h = DataSourceChanged; if (h != null) h(this, EventArgs.Empty); }
        internal void RaiseKeyDown(KeyEventArgs e) { var h = KeyDown; if (h != null) h(this, e); }
        internal void RaiseKeyUp(KeyEventArgs e) { var h = KeyUp; if (h != null) h(this, e); }
        internal void RaiseKeyPress(KeyPressEventArgs e) { var h = KeyPress; if (h != null) h(this, e); }
        internal virtual void RaiseMouseDown(MouseEventArgs e) { var h = MouseDown; if (h != null) h(this, e); }
        internal void RaiseMouseUp(MouseEventArgs e) { var h = MouseUp; if (h != null) h(this, e); }
        internal void RaiseMouseMove(MouseEventArgs e) { var h = MouseMove; if (h != null) h(this, e); }
    }
}
