/*
 * Carries a status text and the browser it came from to event handlers.
 */
using System;

namespace BRITEREX.WPF.WebBrowser
{
    public class CefStatusMessageEventArgs : EventArgs
    {
        public CefStatusMessageEventArgs(IWpfWebBrowser browser, string value)
        {
            Browser = browser;
            Value = value;
        }

        public IWpfWebBrowser Browser { get; set; }
        public string Value { get; set; }
    }
}
