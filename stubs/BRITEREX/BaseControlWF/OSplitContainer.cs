// Stand-in for the host framework's split container: a SplitContainer; the hover colours, state
// and sizes are designer settings.
using System.Drawing;
using System.Windows.Forms;
using HSUCF.Controls.SplitContainer;

namespace BRITEREX.BaseControlWF
{
    public class OSplitContainer : SplitContainer
    {
        public int _minSize { get; set; }

        public double? percentPanel1 { get; set; }

        public Color MouseHoverColor { get; set; }

        public Color MouseNoHoverColor { get; set; }

        public hsSpliterPanelState SpliterPanelState { get; set; }

        public new bool DoubleBuffered
        {
            get { return base.DoubleBuffered; }
            set { base.DoubleBuffered = value; }
        }
    }
}
