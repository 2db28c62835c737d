// Stand-in for DevExpress XtraReports (WinForms): plain Windows Forms code with the members the program calls.
namespace DevExpress.XtraReports.Native
{
    internal enum PrintedItemKind { Box, Line, Picture }
}
