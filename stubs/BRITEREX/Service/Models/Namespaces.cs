// Stand-in for the host framework namespace BRITEREX.Service.Models: the plug-in imports it without using any of
// its types, so only the namespace is given.
namespace BRITEREX.Service.Models
{
    internal static class NamespaceMarker
    {
    }
}
