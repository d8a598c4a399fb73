// Stand-in for the host framework's themed link label: a LinkLabel.
using System.Windows.Forms;

namespace BRITEREX.BaseControlWF
{
    public class OLinkLabel : LinkLabel
    {
    }
}
