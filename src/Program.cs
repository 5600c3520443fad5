using System;
using System.Windows.Forms;

namespace MivaTo
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static int Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Run blocks until the main form closes, so the exit code is read only after all work
            // in the form has finished.
            Application.Run(new FMain());
            // The process exit code comes from VISDK.ExitCode, not from the form.
            return VISDK.ExitCode;
        }
    }
}
