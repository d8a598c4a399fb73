/*
 * Reports the start of a load to event handlers, with the browser and the URL being loaded.
 */
using System;

namespace BRITEREX.WPF.WebBrowser
{
    public class CefLoadStartEventArgs : EventArgs
    {
        public CefLoadStartEventArgs(IWpfWebBrowser browser, string url)
        {
            Browser = browser;
            Url = url;
        }

        public IWpfWebBrowser Browser { get; set; }
        public string Url { get; set; }
    }
}
