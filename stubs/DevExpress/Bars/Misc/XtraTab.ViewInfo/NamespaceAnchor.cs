// Stand-in for DevExpress XtraTab (WinForms): plain Windows Forms code with the members the program calls.
namespace DevExpress.XtraTab.ViewInfo
{
    // The program only imports this namespace (no type of it is used); this keeps the import valid.
    internal static partial class NamespaceAnchor
    {
    }
}
