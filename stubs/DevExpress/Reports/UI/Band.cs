// Stand-in for DevExpress XtraReports (WinForms): plain Windows Forms code with the members the program calls.
using System.Collections.ObjectModel;

namespace DevExpress.XtraReports.UI
{
    public partial class Band : XRControl
    {
        public Band() { SubBands = new SubBandCollection(this); SizeF = new System.Drawing.SizeF(0f, 100f); }
        public SubBandCollection SubBands { get; private set; }
        public virtual BandKind BandKind { get { return BandKind.None; } }
        public PageBreak PageBreak { get; set; }
        internal override System.Collections.Generic.IEnumerable<XRControl> Children { get { foreach (var c in Controls) yield return c; foreach (var b in SubBands) yield return b; } }
    }
}
