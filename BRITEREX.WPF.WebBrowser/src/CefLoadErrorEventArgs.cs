/*
 * Reports a failed load to event handlers, with the browser, the error code, the error text and
 * the URL that failed.
 */
using System;

namespace BRITEREX.WPF.WebBrowser
{
    public class CefLoadErrorEventArgs : EventArgs
    {
        public CefLoadErrorEventArgs(IWpfWebBrowser browser, CefErrorCode errorCode, string errorText, string failedUrl)
        {
            Browser = browser;
            ErrorCode = errorCode;
            ErrorText = errorText;
            FailedUrl = failedUrl;
        }

        public IWpfWebBrowser Browser { get; set; }
        public CefErrorCode ErrorCode { get; set; }
        /// <summary>
        /// The error text is stored exactly as passed in and is kept separate from ErrorCode, so
        /// the two are not checked against each other.
        /// </summary>
        public string ErrorText { get; set; }
        public string FailedUrl { get; set; }
    }
}
