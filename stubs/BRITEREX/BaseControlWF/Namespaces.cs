// Stand-in for host-framework base-control namespaces that the plug-in imports but takes no type
// from: each holds one internal marker so that its using directive resolves.
namespace BRITEREX.BaseControlWF.GridControl { internal static class NamespaceMarker { } }
namespace BRITEREX.BaseControlWF.OUTGrid { internal static class NamespaceMarker { } }
namespace BRITEREX.BaseControlWF.ExceptionLibrary { internal static class NamespaceMarker { } }
