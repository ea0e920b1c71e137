/*
 * Starts the Windows Forms application with visual styles enabled and runs a Vieweuse form as the
 * main window until it closes.
 */
using System;
using System.Windows.Forms;

namespace JALNETEC
{
    static class Program
    {
        /// <summary>
        /// Point d'entrée principal de l'application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Vieweuse());
        }
    }
}
