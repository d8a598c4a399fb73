// Stand-in for the host framework namespace BRITEREX.EquityTrade, which the plug-in imports but calls
// nothing from; it holds only a marker that makes the namespace exist.
namespace BRITEREX.EquityTrade
{
    internal static class NamespaceMarker
    {
    }
}
