// Stand-in for DevExpress XtraPrintingLinks (WinForms): plain Windows Forms code with the members the program calls.
using System.Collections.Generic;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraPrintingLinks
{
    public partial class CompositeLink : LinkBase
    {
        public CompositeLink() { }
        public CompositeLink(System.ComponentModel.IContainer container) : base(container) { }
        public CompositeLink(PrintingSystem ps) { PrintingSystem = ps; }
        public List<LinkBase> Links { get; } = new List<LinkBase>();
        internal override void AddDetail(DevExpress.XtraReports.Native.LinkDocumentBuilder builder)
        {
            foreach (var l in Links) l.AddDetail(builder);
        }
    }
}
