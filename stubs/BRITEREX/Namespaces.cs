// Stand-in for host framework namespaces the plug-in imports but calls nothing from; each holds
// only a marker that makes the namespace exist.
namespace BRITEREX.Constant
{
    internal static class NamespaceMarker
    {
    }
}

namespace BRITEREX.Helper
{
    internal static class NamespaceMarker
    {
    }
}
