// Stand-in for the host framework's authority service (menu rights and licences).
using System.Windows.Forms;

namespace BRITEREX.Authority
{
    public interface IAuthorityManage
    {
        /// <summary>Whether the operator holds the right to the menu.</summary>
        bool MenuAuthorized(int menuNo);

        /// <summary>True when the licence is missing; the message has been shown to the user.</summary>
        bool LICForbidden(IWin32Window owner, int licNo, string message);

        /// <summary>True when the licence is missing for the menu; the menu's message has been shown.</summary>
        bool LICForbidden(IWin32Window owner, int licNo, int menuNo);

        LICStateInfo GetLICState(int licNo);
    }

    public enum LICState
    {
        Disable,
        Enable
    }

    public class LICStateInfo
    {
        public LICState State { get; set; }
    }
}
