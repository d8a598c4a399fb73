// Stand-in for the host framework's custom scroll bar component: it turns on scrolling of the panel given.
using System.ComponentModel;

namespace BRITEREX.BaseControlWF
{
    public class OScrollbar : Component
    {
        public OScrollbar(IContainer container)
        {
            container.Add(this);
        }

        /// <summary>Lets the panel scroll its content (the real one draws its own bars).</summary>
        public void SetUserCustomScrollbar(OPanel panel, bool vertical)
        {
            panel.AutoScroll = true;
        }
    }
}
