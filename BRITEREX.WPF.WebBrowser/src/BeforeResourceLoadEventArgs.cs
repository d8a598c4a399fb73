/*
 * Passes a request's URL, method and headers to event handlers before a resource loads, with the
 * headers held in a collection of their own.
 */
using System;
using System.Collections.Specialized;

namespace BRITEREX.WPF.WebBrowser
{
    public class BeforeResourceLoadEventArgs : EventArgs
    {
        public NameValueCollection Headers { get; set; }
        public string Url { get; set; }
        public string Method { get; set; }

        public BeforeResourceLoadEventArgs(NameValueCollection headers, string url, string method)
        {
            Headers = new NameValueCollection(headers);
            Url = url;
            Method = method;
        }
    }
}
