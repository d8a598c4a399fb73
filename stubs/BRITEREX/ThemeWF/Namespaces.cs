// Stand-in for host framework namespaces the plug-in imports but calls nothing from; each holds
// only a marker that makes the namespace exist.
namespace BRITEREX.ThemeWF
{
    internal static class NamespaceMarker
    {
    }
}

namespace BRITEREX.ThemeWF.Skin.Controls.StateButton
{
    internal static class NamespaceMarker
    {
    }
}
