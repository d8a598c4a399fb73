// Stand-in for the host framework namespace BRITEREX.Log: the plug-in imports it without using any of
// its types, so only the namespace is given.
namespace BRITEREX.Log
{
    internal static class NamespaceMarker
    {
    }
}
