/*
 * Starts the program by running MainForm on a single-threaded apartment thread, as Windows Forms
 * requires.
 */
using System;
using System.Windows.Forms;

namespace EasySTBLmanager
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new MainForm());
        }
    }
}
