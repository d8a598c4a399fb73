// Stand-in for the host framework namespace BRITEREX.Service.EQ.EQGeneratedService: the plug-in imports it without using any of
// its types, so only the namespace is given.
namespace BRITEREX.Service.EQ.EQGeneratedService
{
    internal static class NamespaceMarker
    {
    }
}
