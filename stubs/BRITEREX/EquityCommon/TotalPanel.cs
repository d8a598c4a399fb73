// Stand-in for the host framework's totals strip (BRITEREX.EquityCommon.TotalPanel): up to eight
// groups of "caption value unit" labels; the screens set the texts and call RefreshData.
using System.Drawing;
using System.Windows.Forms;
using BRITEREX.BaseControlWF;

namespace BRITEREX.EquityCommon
{
    public enum TotalFontStyle
    {
        Normal,
        bold,
    }

    /// <summary>One group: LabelText1 (caption), LabelText2 (value), LabelText3 (unit).</summary>
    public class TotalGroupInfo
    {
        public TotalGroupInfo()
        {
            TotalGroupVisible = true;
        }

        public string LabelText1 { get; set; }

        public string LabelText2 { get; set; }

        public string LabelText3 { get; set; }

        public TotalFontStyle LabelFont2 { get; set; }

        public LblForeColorEnum LabelForeColorStyle2 { get; set; }

        public bool TotalGroupVisible { get; set; }
    }

    public class TotalPanel : FlowLayoutPanel
    {
        private readonly TotalGroupInfo[] _groups = new TotalGroupInfo[8];
        private readonly Label[] _labels = new Label[8 * 3];

        public TotalPanel()
        {
            WrapContents = false;
            Padding = new Padding(4, 6, 4, 2);
            for (int i = 0; i < _groups.Length; i++)
            {
                _groups[i] = new TotalGroupInfo();
                for (int j = 0; j < 3; j++)
                {
                    Label label = new Label { AutoSize = true, Margin = new Padding(0, 0, j == 2 ? 16 : 2, 0) };
                    _labels[i * 3 + j] = label;
                    Controls.Add(label);
                }
            }
        }

        public TotalGroupInfo TotalGroupInfo1 { get { return _groups[0]; } }

        public TotalGroupInfo TotalGroupInfo2 { get { return _groups[1]; } }

        public TotalGroupInfo TotalGroupInfo3 { get { return _groups[2]; } }

        public TotalGroupInfo TotalGroupInfo4 { get { return _groups[3]; } }

        public TotalGroupInfo TotalGroupInfo5 { get { return _groups[4]; } }

        public TotalGroupInfo TotalGroupInfo6 { get { return _groups[5]; } }

        public TotalGroupInfo TotalGroupInfo7 { get { return _groups[6]; } }

        public TotalGroupInfo TotalGroupInfo8 { get { return _groups[7]; } }

        /// <summary>Shows the groups' current texts.</summary>
        public void RefreshData()
        {
            SuspendLayout();
            for (int i = 0; i < _groups.Length; i++)
            {
                TotalGroupInfo group = _groups[i];
                bool visible = group.TotalGroupVisible && !string.IsNullOrEmpty(group.LabelText1 + group.LabelText2 + group.LabelText3);
                _labels[i * 3].Text = group.LabelText1;
                _labels[i * 3 + 1].Text = group.LabelText2;
                _labels[i * 3 + 1].Font = group.LabelFont2 == TotalFontStyle.bold ? new Font(Font, FontStyle.Bold) : Font;
                _labels[i * 3 + 1].ForeColor = group.LabelForeColorStyle2 == LblForeColorEnum._9 ? Color.RoyalBlue : ForeColor;
                _labels[i * 3 + 2].Text = group.LabelText3;
                for (int j = 0; j < 3; j++)
                {
                    _labels[i * 3 + j].Visible = visible;
                }
            }
            ResumeLayout();
        }
    }
}
