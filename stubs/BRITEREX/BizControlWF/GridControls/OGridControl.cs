// Stand-in for the host framework's grid control (BRITEREX.BizControlWF.GridControls.OGridControl):
// DevExpress's GridControl with the framework's header / bottom line look.
using System.Drawing;
using DevExpress.XtraGrid;

namespace BRITEREX.BizControlWF.GridControls
{
    public class OGridControl : DevExpress.XtraGrid.GridControl
    {
        public Color BottomLineColor { get; set; }

        public Color HeaderLineColor { get; set; }

        public Color HeaderLineColor2 { get; set; }

        public bool IsDrawBottomLine { get; set; }

        public bool IsDrawHeaderLine { get; set; }

        public bool IsDrawHeaderLine2 { get; set; }
    }
}
