// Stand-in for DevExpress namespaces that the plug-in imports but takes no type from: each holds
// one internal marker so that its using directive resolves.
namespace DevExpress.Data.Filtering { internal static class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Filter { internal static class NamespaceMarker { } }
namespace DevExpress.XtraGrid.StyleFormatConditions { internal static class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Views.BandedGrid { internal static class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Views.Layout { internal static class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Views.Grid.Drawing { internal static class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Views.Base.ViewInfo { internal static class NamespaceMarker { } }
namespace DevExpress.XtraEditors.Controls { internal static class NamespaceMarker { } }
