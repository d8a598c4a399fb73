// Stand-in for the host framework's menu base class: a UserControl that the host docks, refreshes
// and closes.
using System;
using System.Windows.Forms;

namespace BRITEREX.BaseControlWF
{
    public class OMenuBase : UserControl
    {
        /// <summary>The host calls this when the menu's page closes.</summary>
        public void ClosePlugin()
        {
            OnPluginClosed(EventArgs.Empty);
        }

        protected virtual void OnPluginClosed(EventArgs e)
        {
        }

        public virtual void RefreshData()
        {
        }
    }
}
