// Stand-in for the host framework namespace BRITEREX.Data.Entity: the plug-in imports it without using any of
// its types, so only the namespace is given.
namespace BRITEREX.Data.Entity
{
    internal static class NamespaceMarker
    {
    }
}
