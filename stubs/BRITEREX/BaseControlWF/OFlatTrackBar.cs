// Stand-in for the host framework's flat track bar: a TrackBar that never goes below MinimumSelect.
using System;
using System.Windows.Forms;

namespace BRITEREX.BaseControlWF
{
    public class OFlatTrackBar : TrackBar
    {
        public int MinimumSelect { get; set; }

        // The flat bar is drawn over its panel: designers give it a transparent back colour.
        public override System.Drawing.Color BackColor
        {
            get { return base.BackColor; }
            set { base.BackColor = value.A < 255 ? System.Drawing.SystemColors.Control : value; }
        }

        // Mono's TrackBar raises ValueChanged without calling OnValueChanged: the check is the first handler.
        public OFlatTrackBar()
        {
            ValueChanged += (s, e) =>
            {
                if (Value < MinimumSelect && MinimumSelect <= Maximum)
                {
                    Value = MinimumSelect;
                }
            };
        }
    }
}
