// Stand-in for the host framework's themed tab control: a TabControl.
using System.Windows.Forms;

namespace BRITEREX.BaseControlWF
{
    public class OTabControl : TabControl
    {
        public string MenuName2 { get; set; }

        public string MenuName3 { get; set; }
    }
}
