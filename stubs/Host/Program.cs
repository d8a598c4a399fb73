// Part of the host stand-in: the entry point.
using System;
using System.Windows.Forms;

namespace BRITEREX.Host
{
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            HostContext.Start();
            Application.Run(new MainForm());
        }
    }
}
