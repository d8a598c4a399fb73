// Stand-in for the host framework namespace BRITEREX.Cache.DataFile: the plug-in imports it without using any of
// its types, so only the namespace is given.
namespace BRITEREX.Cache.DataFile
{
    internal static class NamespaceMarker
    {
    }
}
