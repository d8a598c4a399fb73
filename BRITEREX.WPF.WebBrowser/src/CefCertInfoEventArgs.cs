/*
 * Carries a set of certificates along with one chosen certificate, which is taken from that set
 * when the object is built.
 */
using System;
using System.Security.Cryptography.X509Certificates;

namespace BRITEREX.WPF.WebBrowser
{
    public class CefCertInfoEventArgs : EventArgs
    {
        public CefCertInfoEventArgs(X509Certificate2Collection _certificates)
        {
            Certificates = _certificates;
            Certificate = _certificates[0];
        }

        public X509Certificate2Collection Certificates
        {
            get;
            set;
        }

        public X509Certificate2 Certificate
        {
            get;
            set;
        }
    }
}
