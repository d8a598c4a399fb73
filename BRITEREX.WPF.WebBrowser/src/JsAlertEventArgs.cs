/*
 * Carries a JavaScript alert message to event handlers, with a Handled flag that starts false.
 */
using System;

namespace BRITEREX.WPF.WebBrowser
{
    public class JsAlertEventArgs : EventArgs
    {
        public JsAlertEventArgs(string message)
        {
            Handled = false;
            Message = message;
        }

        public bool Handled { get; set; }
        /// <summary>
        /// Only code in the same assembly can replace the message.
        /// </summary>
        public string Message { get; internal set; }
    }
}
