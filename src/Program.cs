/*
 * Starts the Windows Forms application with MainForm as its main window.
 */
using System;
using System.Windows.Forms;

namespace MrBuggy
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            MainForm form = new MainForm();
            // The message loop starts only if the form wasn't disposed during construction.
            if (!form.IsDisposed)
                Application.Run(form);
        }
    }
}
