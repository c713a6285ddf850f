/*
 * Entry point of the client demo: turns on visual styles, picks GDI text rendering, then runs
 * Form1 until its window closes.
 */
using System;
using System.Windows.Forms;

namespace WebSocketClient
{
    static class Program
    {
        /// <summary>
        /// Starts the demo window.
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
