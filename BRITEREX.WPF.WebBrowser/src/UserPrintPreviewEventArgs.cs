/*
 * Carries the text to print to a handler of a print preview request.
 */
using System;

namespace BRITEREX.WPF.WebBrowser
{
    public class UserPrintPreviewEventArgs : EventArgs
    {
        public UserPrintPreviewEventArgs(string printText)
        {
            PrintText = printText;
        }

        public string PrintText { get; set; }
    }
}
