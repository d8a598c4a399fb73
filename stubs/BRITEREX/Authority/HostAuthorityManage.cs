// Stand-in for the host's authority service: menu rights from the host settings, and a licence
// check that always refuses (no licence can be had here).
using System.Collections.Generic;
using System.Windows.Forms;

namespace BRITEREX.Authority
{
    public class HostAuthorityManage : IAuthorityManage
    {
        private readonly HashSet<int> _grantedMenus;

        public HostAuthorityManage(IEnumerable<int> grantedMenus)
        {
            _grantedMenus = new HashSet<int>(grantedMenus);
        }

        public bool MenuAuthorized(int menuNo)
        {
            return _grantedMenus.Contains(menuNo);
        }

        public bool LICForbidden(IWin32Window owner, int licNo, string message)
        {
            MessageBox.Show(owner, message, "License", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return true;
        }

        public bool LICForbidden(IWin32Window owner, int licNo, int menuNo)
        {
            return LICForbidden(owner, licNo, "菜单" + menuNo + "需要License " + licNo + ".");
        }

        public LICStateInfo GetLICState(int licNo)
        {
            return new LICStateInfo { State = LICState.Disable };
        }
    }
}
