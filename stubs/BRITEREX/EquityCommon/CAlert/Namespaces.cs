// Stand-in for the host framework namespace BRITEREX.EquityCommon.CAlert: the plug-in imports it without using any of
// its types, so only the namespace is given.
namespace BRITEREX.EquityCommon.CAlert
{
    internal static class NamespaceMarker
    {
    }
}
