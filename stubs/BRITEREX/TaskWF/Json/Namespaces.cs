// Stand-in for the host framework's BRITEREX.TaskWF.Json namespace: the plug-in imports it
// (PackageOrderHelper.cs) without using any of its types, so only the namespace is given.
namespace BRITEREX.TaskWF.Json
{
    internal static class NamespaceMarker
    {
    }
}
