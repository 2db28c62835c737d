// Stand-in for DevExpress Utils (WinForms): plain Windows Forms code with the members the program calls.
using System.Drawing;

namespace DevExpress.Utils.Drawing
{
    // What a row indicator (row header) cell shows: its text and image index.
    public partial class IndicatorObjectInfoArgs
    {
        public IndicatorObjectInfoArgs() { Appearance = new AppearanceObject(); ImageIndex = -1; DisplayText = ""; }
        public string DisplayText { get; set; }
        public int ImageIndex { get; set; }
        public bool IsRowIndicator { get; set; }
        public Rectangle Bounds { get; set; }
        public Graphics Graphics { get; set; }
        public AppearanceObject Appearance { get; set; }
        public IndicatorKind Kind { get; set; }
    }

    public enum IndicatorKind { Header, Row, Band, Footer, RowFooter, Details }
}
