// Stand-in for the host framework namespace BRITEREX.Context: the plug-in imports it without using any of
// its types, so only the namespace is given.
namespace BRITEREX.Context
{
    internal static class NamespaceMarker
    {
    }
}
