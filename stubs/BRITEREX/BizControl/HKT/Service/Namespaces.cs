// Stand-in for the host framework namespace BRITEREX.BizControl.HKT.Service: the plug-in imports it without using any of
// its types, so only the namespace is given.
namespace BRITEREX.BizControl.HKT.Service
{
    internal static class NamespaceMarker
    {
    }
}
