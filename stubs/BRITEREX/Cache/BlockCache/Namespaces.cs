// Stand-in for the host framework namespace BRITEREX.Cache.BlockCache: the plug-in imports it without using any of
// its types, so only the namespace is given.
namespace BRITEREX.Cache.BlockCache
{
    internal static class NamespaceMarker
    {
    }
}
