// Stand-in for the host framework's radio button list: a ListBox whose items are the choices
// (SelectedItem / SelectedIndex / SelectedValueChanged are the ListBox's own), drawn side by side
// as radio buttons on the parent's background.
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace BRITEREX.BaseControlWF
{
    public class ORadioButtonList : ListBox
    {
        public ORadioButtonList()
        {
            MultiColumn = true;
            // A one-row list keeps its designed height (an integral height leaves it none).
            IntegralHeight = false;
            DrawMode = DrawMode.OwnerDrawFixed;
        }

        public bool Fillet { get; set; }

        public Padding FlatPadding { get; set; }

        protected override void OnParentChanged(System.EventArgs e)
        {
            base.OnParentChanged(e);
            Control owner = Parent;
            while (owner != null && owner.BackColor.A < 255)
            {
                owner = owner.Parent;
            }
            if (owner != null)
            {
                BackColor = owner.BackColor;
            }
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (e.Index < 0 || e.Index >= Items.Count)
            {
                return;
            }
            using (Brush back = new SolidBrush(BackColor))
            {
                e.Graphics.FillRectangle(back, e.Bounds);
            }
            bool chosen = e.Index == SelectedIndex;
            Point glyph = new Point(e.Bounds.Left + 2, e.Bounds.Top + (e.Bounds.Height - 13) / 2);
            RadioButtonRenderer.DrawRadioButton(e.Graphics, glyph,
                chosen ? RadioButtonState.CheckedNormal : RadioButtonState.UncheckedNormal);
            Rectangle text = new Rectangle(e.Bounds.Left + 18, e.Bounds.Top, e.Bounds.Width - 18, e.Bounds.Height);
            TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), Font, text, ForeColor,
                TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
        }
    }
}
