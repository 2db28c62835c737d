// Stand-in for DevExpress XtraGrid (WinForms): plain Windows Forms code with the members the program calls.
// The program imports these namespaces (using lines) without naming a type from them; each gets one internal marker so the imports resolve.
namespace DevExpress.XtraGrid.Repository { internal static class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Views.Grid.Handler { internal static class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Views.Base.ViewInfo { internal static class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Selection { internal static class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Scrolling { internal static class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Registrator { internal static class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Views.Printing { internal static class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Models { internal static class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Views.Grid.ViewInfo.Layout { internal static class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Helpers { internal static class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Design { internal static class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Views.Card { internal static class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Views.Layout { internal static class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Views.Layout.ViewInfo { internal static class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Views.Layout.Events { internal static class NamespaceMarker { } }
