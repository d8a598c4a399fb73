/*
 * Holds one cookie's fields as plain properties that can be set through the full constructor or,
 * after the parameterless constructor, one by one.
 */
using System;

namespace BRITEREX.WPF.WebBrowser
{
    public class CefCookie
    {
        public CefCookie(DateTime _creation, string _domain, DateTime? _expires, bool _httpOnly, DateTime _lastAccess, string _name, string _path, bool _secure, string value)
        {
            Creation = _creation;
            Domain = _domain;
            Expires = _expires;
            HttpOnly = _httpOnly;
            LastAccess = _lastAccess;
            Name = _name;
            Path = _path;
            Secure = _secure;
            Value = value;
        }

        /// <summary>
        /// Leaves every property at its default value, so Creation and LastAccess start as
        /// DateTime.MinValue and the strings start as null.
        /// </summary>
        public CefCookie() { }

        public DateTime Creation
        {
            get;
            set;
        }

        public string Domain
        {
            get;
            set;
        }

        /// <summary>
        /// This is the only nullable date, so a cookie can exist with no expiry stored.
        /// </summary>
        public DateTime? Expires
        {
            get;
            set;
        }

        public bool HttpOnly
        {
            get;
            set;
        }

        public DateTime LastAccess
        {
            get;
            set;
        }

        public string Name
        {
            get;
            set;
        }

        public string Path
        {
            get;
            set;
        }

        public bool Secure
        {
            get;
            set;
        }

        public string Value
        {
            get;
            set;
        }
    }
}
