/*
 * Carries a JavaScript confirm message to event handlers, which report back through Handled and
 * the Result answer. Result starts false, so a handler that sets only Handled answers no.
 */
using System;

namespace BRITEREX.WPF.WebBrowser
{
    public class JsConfirmEventArgs : EventArgs
    {
        public JsConfirmEventArgs(string message)
        {
            Handled = false;
            Message = message;
        }

        public bool Handled { get; set; }
        public bool Result { get; set; }
        public string Message { get; internal set; }
    }

}
