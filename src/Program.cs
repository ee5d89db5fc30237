/*
 * Starts the Windows Forms message loop on the NSeries main window.
 */
using System;
using System.Windows.Forms;

namespace N_Series_SDK
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new NSeries());
        }
    }
}
