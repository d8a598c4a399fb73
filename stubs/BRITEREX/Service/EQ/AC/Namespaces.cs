// Stand-in for the host framework namespace BRITEREX.Service.EQ.AC: the plug-in imports it without using any of
// its types, so only the namespace is given.
namespace BRITEREX.Service.EQ.AC
{
    internal static class NamespaceMarker
    {
    }
}
