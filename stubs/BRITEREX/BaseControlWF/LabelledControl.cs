// Part of the stand-ins for the host framework's captioned controls (OLabelTextBox,
// OLabelNumericUpDown, OLabelComboBox and the cache-filled combo boxes): the caption label on the
// left, LabelText and LabelWidth.
using System.Drawing;
using System.Windows.Forms;

namespace BRITEREX.BaseControlWF
{
    public abstract class LabelledControl : UserControl
    {
        private readonly Label _label = new Label();
        private int _labelWidth;

        protected LabelledControl()
        {
            _label.Dock = DockStyle.Left;
            _label.AutoSize = true;
            _label.TextAlign = ContentAlignment.MiddleLeft;
        }

        public string LabelText
        {
            get { return _label.Text; }
            set { _label.Text = value; }
        }

        public int LabelWidth
        {
            get { return _labelWidth; }
            set
            {
                _labelWidth = value;
                _label.AutoSize = value <= 0;
                if (value > 0)
                {
                    _label.Width = value;
                }
            }
        }

        /// <summary>Adds the control's own parts, docked, then the caption beside them.</summary>
        protected void AddParts(params Control[] parts)
        {
            Controls.AddRange(parts);
            Controls.Add(_label);
        }
    }
}
