// Stand-in for DevExpress XtraPrinting (WinForms): plain Windows Forms code with the members the program calls.
using DevExpress.XtraReports.Native;

namespace DevExpress.XtraPrinting
{
    public partial class PrintableComponentLink : Link
    {
        public PrintableComponentLink() { }
        public PrintableComponentLink(System.ComponentModel.IContainer container) : base(container) { }
        public PrintableComponentLink(PrintingSystem ps) : base(ps) { }
        public IPrintable Component { get; set; }
        public object ImageStream { get; set; }
        public DevExpress.Utils.ImageCollection ImageCollection { get; } = new DevExpress.Utils.ImageCollection();
        public PrintingSystem PrintingSystemBase { get { return PrintingSystem; } set { PrintingSystem = value; } }
        public bool Extended { get; set; }
        public VerticalContentSplitting VerticalContentSplitting { get; set; }
        internal override void AddDetail(LinkDocumentBuilder builder) { builder.AddComponent(Component); }
    }
}
