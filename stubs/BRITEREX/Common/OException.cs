// Stand-in for the host framework's business exception.
using System;

namespace BRITEREX.Common
{
    /// <summary>
    /// A failure with a code or text for the user. ShowDetail asks the message box to add the
    /// inner error's text.
    /// </summary>
    public class OException : Exception
    {
        public OException(string message, Exception innerException)
            : this(message, innerException, false)
        {
        }

        public OException(string code, Exception innerException, bool showDetail)
            : base(code, innerException)
        {
            Code = code;
            ShowDetail = showDetail;
        }

        public OException(string code, string message, bool showDetail)
            : base(message)
        {
            Code = code;
            ShowDetail = showDetail;
        }

        public string Code { get; private set; }

        public bool ShowDetail { get; private set; }
    }
}
