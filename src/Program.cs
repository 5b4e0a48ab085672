/*
 * Starts the Windows Forms application with visual styles enabled and runs Form1 as the main
 * window until it closes.
 */
using System;
using System.Windows.Forms;

namespace ESBackup
{
    static class Program
    {
        /// <summary>
        /// Punto di ingresso principale dell'applicazione.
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
