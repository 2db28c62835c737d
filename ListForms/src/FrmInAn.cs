using DevExpress.XtraPrinting;
using BasicForms;

namespace ListForms
{
    /// <summary>
    /// The printing form of BasicForms used as a print engine by the catalog editors, which do not
    /// derive from it (FrmEditSuKien, and FrmBaseEditForm.PrintWithHeaderAndFooter): the form is
    /// never shown, it builds the page header and footer and opens the preview.
    /// </summary>
    internal class FrmInAn : FrmSupportPrintableComponents
    {
        public new void PrintWithHeader(bool useLandscapeView, IPrintable printableComponent, bool printTenCongTy, bool printDiaChiDienThoai, string title, string more1)
        {
            base.PrintWithHeader(useLandscapeView, printableComponent, printTenCongTy, printDiaChiDienThoai, title, more1);
        }

        public new void PrintWithHeaderAndFooter(bool useLandscapeView, IPrintable printableComponent, bool printTenCongTy, bool printDiaChiDienThoai, string title, string header1, string header2, string footer1, string footer2)
        {
            base.PrintWithHeaderAndFooter(useLandscapeView, printableComponent, printTenCongTy, printDiaChiDienThoai, title, header1, header2, footer1, footer2);
        }
    }
}
