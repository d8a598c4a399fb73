// Stand-in for the host framework's themed tool tip: a ToolTip.
using System.ComponentModel;
using System.Windows.Forms;

namespace BRITEREX.BaseControlWF
{
    public class OToolTip : ToolTip
    {
        public OToolTip()
        {
        }

        public OToolTip(IContainer container) : base(container)
        {
        }

        public object TagEx { get; set; }
    }
}
