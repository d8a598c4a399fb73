// Stand-in for the QUAVERA utility namespaces the plug-in imports; nothing in them is called, so
// each holds only a marker that makes the namespace exist.
namespace QUAVERA.BizUtility
{
    internal static class NamespaceMarker
    {
    }
}

namespace QUAVERA.Common.Comparer
{
    internal static class NamespaceMarker
    {
    }
}
