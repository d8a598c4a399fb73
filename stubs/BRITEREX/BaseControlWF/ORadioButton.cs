// Stand-in for the host framework's themed radio button: a RadioButton.
using System.Windows.Forms;

namespace BRITEREX.BaseControlWF
{
    public class ORadioButton : RadioButton
    {
    }
}
