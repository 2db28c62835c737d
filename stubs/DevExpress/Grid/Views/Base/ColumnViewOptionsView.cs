// Stand-in for DevExpress XtraGrid (WinForms): plain Windows Forms code with the members the program calls.
namespace DevExpress.XtraGrid.Views.Base
{
    public partial class ColumnViewOptionsView
    {
        bool showFooter;
        internal System.Action FooterChanged;
        public bool ShowFooter { get { return showFooter; } set { if (showFooter == value) return; showFooter = value; if (FooterChanged != null) FooterChanged(); } }
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
        public bool ShowViewCaption { get; set; }
    }
}
