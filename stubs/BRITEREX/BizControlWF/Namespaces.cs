// Stand-in for host framework namespaces under BRITEREX.BizControlWF that the plug-in imports but
// calls nothing from; each holds only a marker that makes the namespace exist.
namespace BRITEREX.BizControlWF.Actions
{
    /// <summary>
    /// Empty in this stub: each of these namespaces holds only a marker like this one and none of
    /// the host framework's types.
    /// </summary>
    internal static class NamespaceMarker
    {
    }
}

namespace BRITEREX.BizControlWF.Actions.Utils
{
    internal static class NamespaceMarker
    {
    }
}

namespace BRITEREX.BizControlWF.Grid
{
    internal static class NamespaceMarker
    {
    }
}

namespace BRITEREX.BizControlWF.GridControl
{
    internal static class NamespaceMarker
    {
    }
}

namespace BRITEREX.BizControlWF.GridControls.OverDevEx
{
    internal static class NamespaceMarker
    {
    }
}

namespace BRITEREX.BizControlWF.OrderControl
{
    internal static class NamespaceMarker
    {
    }
}

namespace BRITEREX.BizControlWF.QuotationManage.Authority
{
    internal static class NamespaceMarker
    {
    }
}

namespace BRITEREX.BizControlWF.ReferList
{
    internal static class NamespaceMarker
    {
    }
}

namespace BRITEREX.BizControlWF.Spot
{
    internal static class NamespaceMarker
    {
    }
}

namespace BRITEREX.BizControlWF.Trading
{
    internal static class NamespaceMarker
    {
    }
}

namespace BRITEREX.BizControlWF.WinForm.DevEx
{
    internal static class NamespaceMarker
    {
    }
}

namespace BRITEREX.BizControlWF.WinForm.View
{
    internal static class NamespaceMarker
    {
    }
}
