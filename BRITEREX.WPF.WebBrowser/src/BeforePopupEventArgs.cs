/*
 * Carries the URL a page is about to open in a popup, and a Handled flag that starts false and can
 * be set by an event handler.
 */
using System;

namespace BRITEREX.WPF.WebBrowser
{
    public class BeforePopupEventArgs : EventArgs
    {
        public string TargetUrl { get; set; }
        public bool Handled { get; set; }

        public BeforePopupEventArgs(string targetUrl)
        {
            TargetUrl = targetUrl;
        }
    }
}
