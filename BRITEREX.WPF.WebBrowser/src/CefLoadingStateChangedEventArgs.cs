/*
 * Reports a change in a browser's loading and navigation state to event handlers through a set of
 * flags.
 */
using System;

namespace BRITEREX.WPF.WebBrowser
{
    public class CefLoadingStateChangedEventArgs : EventArgs
    {
        public CefLoadingStateChangedEventArgs(IWpfWebBrowser browser, bool canGoBack, bool canGoForward, bool isLoading)
        {
            Browser = browser;
            CanGoBack = canGoBack;
            CanGoForward = canGoForward;
            IsLoading = isLoading;
        }

        public IWpfWebBrowser Browser { get; set; }
        public bool CanGoBack { get; set; }
        public bool CanGoForward { get; set; }
        /// <summary>
        /// The constructor does not set this flag, so it stays false until a caller assigns it.
        /// </summary>
        public bool CanReload { get; set; }
        public bool IsLoading { get; set; }
    }
}
