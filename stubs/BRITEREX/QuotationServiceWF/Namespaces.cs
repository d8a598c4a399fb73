// Stand-in for the host framework namespace BRITEREX.QuotationServiceWF: the plug-in imports it without using any of
// its types, so only the namespace is given.
namespace BRITEREX.QuotationServiceWF
{
    internal static class NamespaceMarker
    {
    }
}
