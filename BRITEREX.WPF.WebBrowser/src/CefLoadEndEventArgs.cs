/*
 * Reports a finished load to event handlers, with the browser that loaded, the HTTP status code
 * and the URL.
 */
using System;

namespace BRITEREX.WPF.WebBrowser
{
    public class CefLoadEndEventArgs : EventArgs
    {
        public CefLoadEndEventArgs(IWpfWebBrowser browser, int httpStatusCode, string url)
        {
            Browser = browser;
            HttpStatusCode = httpStatusCode;
            Url = url;
        }

        public IWpfWebBrowser Browser { get; set; }
        /// <summary>
        /// The code is stored as given, whatever its value; HttpStatusCodeCollection.GetDescription
        /// can turn it into text.
        /// </summary>
        public int HttpStatusCode { get; set; }
        public string Url { get; set; }
    }
}
