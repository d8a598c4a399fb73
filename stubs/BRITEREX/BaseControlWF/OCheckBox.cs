// Stand-in for the host framework's themed check box: a CheckBox.
using System.Windows.Forms;

namespace BRITEREX.BaseControlWF
{
    public class OCheckBox : CheckBox
    {
        public FontSizeType FontSizeType { get; set; }

        public OCheckBoxColorStyle CheckBoxColorStyle { get; set; }
    }
}
