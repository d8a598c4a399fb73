// Stand-in for the host framework namespace BRITEREX.Authority.Biz.Service, which the plug-in imports but calls
// nothing from; it holds only a marker that makes the namespace exist.
namespace BRITEREX.Authority.Biz.Service
{
    internal static class NamespaceMarker
    {
    }
}
