// Stand-in for DevExpress's base of the tree list's custom-draw event arguments: the look of the
// part being drawn.
using System;
using DevExpress.Utils;

namespace DevExpress.XtraTreeList
{
    public class CustomDrawEventArgs : EventArgs
    {
        /// <summary>The colours and font the part is drawn with; a handler may change them.</summary>
        public AppearanceObject Appearance { get; private set; }

        protected void SetAppearance(AppearanceObject appearance)
        {
            Appearance = appearance;
        }
    }
}
