// Stand-in for the host framework's themed button: a Button.
using System.Windows.Forms;

namespace BRITEREX.BaseControlWF
{
    public class OButton : Button
    {
        public OButtonStyle ButtonStyle { get; set; }
    }
}
