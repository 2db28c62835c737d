// Stand-in for DevExpress XtraBars Docking2010 (WinForms): plain Windows Forms code with the members the program calls.
namespace DevExpress.XtraBars.Docking2010.Views
{
    // The program only imports this namespace (no type of it is used); this keeps the import valid.
    internal static partial class NamespaceAnchor
    {
    }
}
