/*
 * Carries no data; it only marks that a rendering event took place.
 */
using System;

namespace BRITEREX.WPF.WebBrowser
{
    public class CefRenderingEventArgs : EventArgs
    {
        public CefRenderingEventArgs() { }
    }
}
