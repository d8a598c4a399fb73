// Stand-in for the host framework's themed tab control: a TabControl.
using System.ComponentModel;
using System.Windows.Forms;

namespace BRITEREX.BaseControlWF
{
    public class OTabControl : TabControl, ISupportInitialize
    {
        public string MenuName2 { get; set; }

        public string MenuName3 { get; set; }

        /// <summary>Designer initialisation brackets (nothing to defer).</summary>
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
