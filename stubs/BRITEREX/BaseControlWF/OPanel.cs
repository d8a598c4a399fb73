// Stand-in for the host framework's themed panel: a Panel; the colour and layout values are
// designer settings.
using System.Windows.Forms;

namespace BRITEREX.BaseControlWF
{
    public class OPanel : Panel
    {
        public PnlBackColorEnum BackColorStyle { get; set; }

        public PnlBorderColorEnum BorderColorStyle { get; set; }

        public ButtonBorderStyle BorderLineStyle { get; set; }

        public int LayoutBottom { get; set; }

        public int LayoutLeft { get; set; }

        public int LayoutRight { get; set; }

        public int LayoutTop { get; set; }

        public Padding LayoutMargin { get; set; }
    }
}
