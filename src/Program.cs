using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace ShareWatch.net
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Logs\, DirMon.Dat and Alerts.Dat are relative paths, and Open Log Folder looks
            // beside the executable, so the program runs from its own folder.
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            ShareWatshForm form = new ShareWatshForm();
            // Under Mono a form's Invoke knows its thread only once its handle exists before Load;
            // without it the refresh that Load starts runs its Invokes on the worker and ends
            // inside Load, and the settings Load restores after it are saved over.
            IntPtr handle = form.Handle;
            Application.Run(form);
        }
    }
}
