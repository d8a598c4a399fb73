// Stand-in for the host framework's themed label: a Label.
using System.Windows.Forms;

namespace BRITEREX.BaseControlWF
{
    public class OLabel : Label
    {
        public LblForeColorEnum ForeColorStyle { get; set; }
    }
}
