// Stand-in for the host framework namespace BRITEREX.EquityCommon.CommonlyUsedStocks.Biz: the plug-in imports it without using any of
// its types, so only the namespace is given.
namespace BRITEREX.EquityCommon.CommonlyUsedStocks.Biz
{
    internal static class NamespaceMarker
    {
    }
}
