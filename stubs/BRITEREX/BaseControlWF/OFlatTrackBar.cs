// Stand-in for the host framework's flat track bar: a TrackBar that never goes below MinimumSelect.
using System;
using System.Windows.Forms;

namespace BRITEREX.BaseControlWF
{
    public class OFlatTrackBar : TrackBar
    {
        public int MinimumSelect { get; set; }

        protected override void OnValueChanged(EventArgs e)
        {
            if (Value < MinimumSelect && MinimumSelect <= Maximum)
            {
                Value = MinimumSelect;
                return;
            }
            base.OnValueChanged(e);
        }
    }
}
