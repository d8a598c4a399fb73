/*
 * Holds details about a certificate, filled in one of two ways depending on which constructor is
 * used.
 */
using System;
using System.Security.Cryptography.X509Certificates;

namespace BRITEREX.WPF.WebBrowser
{
    public class CefSslInfo
    {
        /// <summary>
        /// Fills the serial number, the encoded forms and the validity dates, and leaves
        /// X509Certificate null. The arrays are stored as references, so later changes to them show
        /// up here.
        /// </summary>
        public CefSslInfo(byte[] _serialNumber, byte[] _derEncoded, byte[] _pemEncoded, DateTime? _validStart, DateTime? _validExpiry)
        {
            SerialNumber = _serialNumber;
            DerEncoded = _derEncoded;
            PemEncoded = _pemEncoded;
            ValidStart = _validStart;
            ValidExpiry = _validExpiry;
        }

        /// <summary>
        /// Sets only X509Certificate, so the byte arrays and dates stay null.
        /// </summary>
        public CefSslInfo(object _certStatus, X509Certificate2 _x509Certificate)
        {
            X509Certificate = _x509Certificate;
        }

        public byte[] SerialNumber
        {
            get;
            set;
        }

        public DateTime? ValidStart
        {
            get;
            set;
        }

        public DateTime? ValidExpiry
        {
            get;
            set;
        }

        public byte[] DerEncoded
        {
            get;
            set;
        }

        public byte[] PemEncoded
        {
            get;
            set;
        }

        /// <summary>
        /// Neither constructor sets this, so it holds its type's default value until a caller
        /// assigns it.
        /// </summary>
        public CertStatus CertStatus
        {
            get;
            set;
        }

        public X509Certificate2 X509Certificate
        {
            get;
            set;
        }
    }
}
