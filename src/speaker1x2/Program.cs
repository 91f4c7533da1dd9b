/*
 * Runs the Windows Forms application with FormMain as its main window and catches any exception
 * that escapes Application.Run.
 */
using System;
using System.Windows.Forms;

namespace speaker1x2
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            try
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new FormMain());
            }
            catch(Exception e)
            {
                // Only e.Message is kept, overwriting 123.txt in the startup folder, then shown in
                // a message box.
                System.IO.File.WriteAllText(System.IO.Path.Combine(Application.StartupPath, "123.txt"), e.Message);
                MessageBox.Show(e.Message);
            }
 
        }
    }
}
