// Stand-in for DevExpress XtraPrinting (WinForms): plain Windows Forms code with the members the program calls.
namespace DevExpress.XtraPrinting
{
    public partial class PageHeaderFooter
    {
        public PageHeaderFooter() { Header = new PageHeaderArea(); Footer = new PageFooterArea(); }
        public PageHeaderFooter(PageHeaderArea header, PageFooterArea footer) { Header = header ?? new PageHeaderArea(); Footer = footer ?? new PageFooterArea(); }
        public PageHeaderArea Header { get; private set; }
        public PageFooterArea Footer { get; private set; }
    }
}
