// Stand-in for DevExpress XtraPrinting (WinForms): plain Windows Forms code with the members the program calls.
namespace DevExpress.XtraPrinting
{
    public partial class Link : LinkBase
    {
        public Link() { }
        public Link(System.ComponentModel.IContainer container) : base(container) { }
        public Link(PrintingSystem ps) { PrintingSystem = ps; }
    }
}
