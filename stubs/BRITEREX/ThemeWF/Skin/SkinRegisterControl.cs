// Stand-in for the host framework's skin registry (controls that follow the skin).
using System.Collections.Generic;
using System.Windows.Forms;

namespace BRITEREX.ThemeWF.Skin
{
    /// <summary>
    /// Keeps the controls that follow the skin. There is one fixed skin here, so nothing is
    /// repainted; a disposed control leaves the list.
    /// </summary>
    public class SkinRegisterControl
    {
        private static readonly SkinRegisterControl localInstance = new SkinRegisterControl();
        private readonly List<Control> localControls = new List<Control>();

        public static SkinRegisterControl Instance
        {
            get { return localInstance; }
        }

        public IList<Control> Controls
        {
            get
            {
                lock (localControls)
                {
                    return localControls.ToArray();
                }
            }
        }

        public void Register(Control control)
        {
            if (control == null)
            {
                return;
            }
            lock (localControls)
            {
                if (localControls.Contains(control))
                {
                    return;
                }
                localControls.Add(control);
            }
            control.Disposed += delegate
            {
                lock (localControls)
                {
                    localControls.Remove(control);
                }
            };
        }
    }
}
