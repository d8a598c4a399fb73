// Stand-in for the host framework's tab control over the DevExpress one.
using DevExpress.XtraTab;

namespace BRITEREX.BaseControlWF
{
    public class ODevTabControl : XtraTabControl
    {
        public string TabControlName { get; set; }
    }
}
