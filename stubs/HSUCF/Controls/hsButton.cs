// Stand-in for the HSUCF control library's button: with EnabledValidate, a click first validates
// the form's controls of its group and is dropped when one refuses.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace HSUCF.Controls
{
    public class hsButton : Button
    {
        private readonly Dictionary<Control, string> _groups = new Dictionary<Control, string>();

        public bool EnabledValidate { get; set; }

        public string ValidateGroup { get; set; }

        /// <summary>Puts a control in a validation group of this button.</summary>
        public void SetValidateGroup(Control control, string group)
        {
            _groups[control] = group;
        }

        protected override void OnClick(EventArgs e)
        {
            if (EnabledValidate && !ValidateControls())
            {
                return;
            }
            base.OnClick(e);
        }

        private bool ValidateControls()
        {
            Control root = (Control)FindForm() ?? Parent;
            if (root == null)
            {
                return true;
            }
            foreach (Control control in Walk(root))
            {
                string group;
                if (_groups.TryGetValue(control, out group) && group != (ValidateGroup ?? string.Empty))
                {
                    continue;
                }
                IHSValidate validate = control as IHSValidate;
                string message;
                if (validate != null && control.Visible && control.Enabled && !validate.HSValidate(out message))
                {
                    if (!string.IsNullOrEmpty(message))
                    {
                        MessageBox.Show(FindForm(), message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    control.Focus();
                    return false;
                }
            }
            return true;
        }

        private static IEnumerable<Control> Walk(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandChild in Walk(child))
                {
                    yield return grandChild;
                }
            }
        }
    }
}
