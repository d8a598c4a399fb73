// Stand-in for host framework namespaces the plug-in imports but calls nothing from; each holds
// only a marker that makes the namespace exist.
namespace BRITEREX.Common.Algorithm.ThirdPart
{
    internal static class NamespaceMarker
    {
    }
}

namespace BRITEREX.Common.BizModel.Equity
{
    internal static class NamespaceMarker
    {
    }
}

namespace BRITEREX.Common.Collection
{
    internal static class NamespaceMarker
    {
    }
}

namespace BRITEREX.Common.EntityLib
{
    internal static class NamespaceMarker
    {
    }
}

namespace BRITEREX.Common.Logger
{
    internal static class NamespaceMarker
    {
    }
}

namespace BRITEREX.Common.Logs
{
    internal static class NamespaceMarker
    {
    }
}

namespace BRITEREX.Common.Utilities
{
    internal static class NamespaceMarker
    {
    }
}
