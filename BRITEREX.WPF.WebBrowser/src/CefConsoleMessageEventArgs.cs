/*
 * Carries a console message with its source and line number to event handlers. All three values
 * can be changed after the object is built.
 */
using System;

namespace BRITEREX.WPF.WebBrowser
{
    public class CefConsoleMessageEventArgs : EventArgs
    {
        public CefConsoleMessageEventArgs(string message, string source, int line)
        {
            Line = line;
            Message = message;
            Source = source;
        }

        public int Line { get; set; }
        public string Message { get; set; }
        public string Source { get; set; }
    }
}
