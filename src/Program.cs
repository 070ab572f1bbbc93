/*
 * Starts the program by running the main window's message loop until it closes.
 */
using System;
using System.Windows.Forms;

namespace FreeMmr
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new frmMain());
        }
    }
}
