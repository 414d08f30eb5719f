/*
 * Starts the app with visual styles and GDI text rendering, then runs the message loop on an STA
 * thread until the main window closes.
 */
using System;
using System.Windows.Forms;

namespace Project_AutoPoint
{
    static class Program
    {
        /// <summary>
        /// Opens the main window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
