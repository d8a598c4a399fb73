// Stand-in for the host framework namespace BRITEREX.EquityCommon.BasicCache: the plug-in imports it without using any of
// its types, so only the namespace is given.
namespace BRITEREX.EquityCommon.BasicCache
{
    internal static class NamespaceMarker
    {
    }
}
