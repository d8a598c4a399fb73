// Stand-in for the host framework's themed context menu: a ContextMenuStrip.
using System.ComponentModel;
using System.Windows.Forms;

namespace BRITEREX.BaseControlWF
{
    public class OContextMenuStrip : ContextMenuStrip
    {
        public OContextMenuStrip()
        {
        }

        public OContextMenuStrip(IContainer container) : base(container)
        {
        }
    }
}
