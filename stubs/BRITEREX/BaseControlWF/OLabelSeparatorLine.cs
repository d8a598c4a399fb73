// Stand-in for the host framework's titled separator line: a caption followed by a line.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace BRITEREX.BaseControlWF
{
    public class OLabelSeparatorLine : OUserControl
    {
        private string _labelText;
        private bool _isLineVisible = true;

        public OLabelSeparatorLine()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public string LabelText
        {
            get { return _labelText; }
            set { _labelText = value; Invalidate(); }
        }

        public bool IsLineVisible
        {
            get { return _isLineVisible; }
            set { _isLineVisible = value; Invalidate(); }
        }

        public FontSizeType FontSizeType { get; set; }

        public int LabelInterval { get; set; }

        public int LineInterval { get; set; }

        public int LineLabelInterval { get; set; }

        public Size LineSize { get; set; }

        public LineType LineStyle { get; set; }

        public SkinType SkinType { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int x = LabelInterval;
            if (!string.IsNullOrEmpty(_labelText))
            {
                TextRenderer.DrawText(e.Graphics, _labelText, Font, new Point(x, 0), ForeColor);
                x += TextRenderer.MeasureText(_labelText, Font).Width + LineLabelInterval;
            }
            if (_isLineVisible && x < Width)
            {
                using (Pen pen = new Pen(Color.Gray))
                {
                    pen.DashStyle = LineStyle == LineType.Dash ? DashStyle.Dash : DashStyle.Solid;
                    e.Graphics.DrawLine(pen, x, Height / 2, Width - LineInterval, Height / 2);
                }
            }
        }
    }
}
