// Stand-in for the host framework's themed flow layout panel: a FlowLayoutPanel.
using System.Windows.Forms;

namespace BRITEREX.BaseControlWF
{
    public class OFlowLayoutPanel : FlowLayoutPanel
    {
        public PnlBackColorEnum BackColorStyle { get; set; }
    }
}
