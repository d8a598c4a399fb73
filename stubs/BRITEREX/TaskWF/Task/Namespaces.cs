// Stand-in for the host framework namespace BRITEREX.TaskWF.Task: the plug-in imports it without using any of
// its types, so only the namespace is given.
namespace BRITEREX.TaskWF.Task
{
    internal static class NamespaceMarker
    {
    }
}
