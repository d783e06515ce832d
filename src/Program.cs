using System;
using System.Windows.Forms;

namespace midi
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // These two calls must run before any form is created.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Mono closes the program on an error in a window's handler; this shows it in the same
            // dialog as .NET does, and the program goes on unless the user quits.
            Application.ThreadException += (sender, e) =>
            {
                if (new ThreadExceptionDialog(e.Exception).ShowDialog() == DialogResult.Abort)
                    Application.Exit();
            };
            Application.Run(new MainForm());
        }
    }
}
