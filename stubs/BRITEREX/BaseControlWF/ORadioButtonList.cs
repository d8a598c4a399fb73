// Stand-in for the host framework's radio button list: a ListBox whose items are the choices
// (SelectedItem / SelectedIndex / SelectedValueChanged are the ListBox's own).
using System.Windows.Forms;

namespace BRITEREX.BaseControlWF
{
    public class ORadioButtonList : ListBox
    {
        public bool Fillet { get; set; }

        public Padding FlatPadding { get; set; }
    }
}
