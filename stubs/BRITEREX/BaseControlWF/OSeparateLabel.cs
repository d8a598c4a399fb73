// Stand-in for the host framework's separator label: draws a line along (or across) the label.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace BRITEREX.BaseControlWF
{
    public class OSeparateLabel : Label
    {
        public SeparateDirection SeparateDirection { get; set; }

        public OBorderColorStyle SeparateLine { get; set; }

        public OBorderColorStyle SeparateLine2 { get; set; }

        public OBorderColorStyle SeparateLine3 { get; set; }

        public DashStyle SeparateLineDashStyle { get; set; }

        public DashStyle SeparateLineDashStyle1 { get; set; }

        public float SeparateLineWidth { get; set; }

        public bool UseBorderColorStyle { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Pen pen = new Pen(Color.Gray, SeparateLineWidth <= 0 ? 1F : SeparateLineWidth))
            {
                pen.DashStyle = SeparateLineDashStyle;
                if (SeparateDirection == SeparateDirection.Vertical)
                {
                    e.Graphics.DrawLine(pen, Width / 2, 0, Width / 2, Height);
                }
                else
                {
                    e.Graphics.DrawLine(pen, 0, Height / 2, Width, Height / 2);
                }
            }
        }
    }
}
