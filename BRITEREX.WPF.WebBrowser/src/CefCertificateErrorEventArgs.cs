/*
 * Reports a certificate error for a request to event handlers, and lets a handler answer through
 * the writable Continue flag.
 */
using System;

namespace BRITEREX.WPF.WebBrowser
{
    public class CefCertificateErrorEventArgs : EventArgs
    {
        public CefCertificateErrorEventArgs(CefErrorCode errorCode, string requestUrl, CefSslInfo sslInfo)
        {
            ErrorCode = errorCode;
            RequestUrl = requestUrl;
            SslInfo = sslInfo;
        }

        /// <summary>
        /// The error details have private setters, so handlers can read them but only Continue can
        /// be changed.
        /// </summary>
        public CefErrorCode ErrorCode { get; private set; }
        public string RequestUrl { get; private set; }
        public CefSslInfo SslInfo { get; private set; }
        /// <summary>
        /// Starts false, so the request does not continue unless a handler sets this to true.
        /// </summary>
        public bool Continue { get; set; }
    }
}
