using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using Microsoft.VisualBasic.ApplicationServices;
using Microsoft.Win32;

namespace MyNotepad
{
    /// <summary>
    /// Startup order: register the file type once, check the required files, then hand over to the
    /// single-instance host.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Sets registry keys to open .note files with this application
            // on first runs. Requires administration rights!
            if (Properties.Settings.Default.IsFirstRun)
            {
                try
                {
                    SetRegKeys();
                }
                catch (Exception ex) when (ex is UnauthorizedAccessException || ex is System.Security.SecurityException)
                {
                    // Without administrator rights .note files stay unregistered, and the program runs on.
                }

                // set that this is not the first run
                Properties.Settings.Default.IsFirstRun = false;
                Properties.Settings.Default.Save();
            }

            // Both calls come before the first MessageBox or form.
            // SetCompatibleTextRenderingDefault throws once any window has been created.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            #region Files

            #region Dependencies

            // dependency check
            string path = Application.StartupPath;

            List<String> dependencies = new List<string>();
            dependencies.Add(Path.Combine(path, "MyNotepadLicense.txt"));
            dependencies.Add(Path.Combine(path, "WindowsFormsUIDockingLicense.txt"));
            dependencies.Add(Path.Combine(path, "ScintillaNETLicense.txt"));
            dependencies.Add(Path.Combine(path, "ScintillaNet.dll"));
            dependencies.Add(Path.Combine(path, "WeifenLuo.WinFormsUI.Docking.dll"));

            // This runs in every launched process, including ones that only pass a file on to the
            // running copy. Only the first missing file is reported, and the process exits with
            // code 1 before any window opens.
            foreach (string s in dependencies)
            {
                if (!File.Exists(s))
                {
                    FileInfo file = new FileInfo(s);

                    MessageBox.Show("A required file \"" + file.Name + "\" is missing. " +
                    "Please reinstall My Notepad to resolve the issue.", "My Notepad",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);

                    Environment.Exit(1); // terminates current process
                }
            }
            #endregion

            #endregion
            var app = new SingleInstanceApplication();
            app.Run(args);
        }

        /// <summary>
        /// Maps .note to the MyNotepadFile type under HKEY_CLASSES_ROOT, with its icon and open
        /// command. CreateSubKey opens a key that already exists, so running this again overwrites
        /// the same values.
        /// </summary>
        static void SetRegKeys()
        {
            #region RegKeys

            // Sets MyNotepad as the default app for .note files, if possible
            // Will fail if this application has no Administrator rights
            RegistryKey NoteAssociate = Registry.ClassesRoot.CreateSubKey(".note"); // The extension to be associated with
            NoteAssociate.SetValue("", "MyNotepadFile");
            RegistryKey AppAssociation = Registry.ClassesRoot.CreateSubKey("MyNotepadFile"); // The file type on which to associate
            RegistryKey DefaultIcon = AppAssociation.CreateSubKey("DefaultIcon");
            DefaultIcon.SetValue("", System.IO.Path.Combine(Application.StartupPath, "icon.ico"));
            // Each call descends one level, so AppAssociation ends at
            // MyNotepadFile\shell\open\command.
            AppAssociation = AppAssociation.CreateSubKey("shell");
            AppAssociation = AppAssociation.CreateSubKey("open");
            AppAssociation = AppAssociation.CreateSubKey("command");

            // Wrap the file in quotes
            AppAssociation.SetValue("", "\"" + Application.ExecutablePath + "\" \"%1\"");

            #endregion
        }

    }
    /// <summary>
    /// The first launch builds MainWindow. Later launches raise StartupNextInstance here with their
    /// own arguments, and then they end.
    /// </summary>
    internal class SingleInstanceApplication : WindowsFormsApplicationBase
    {

        public SingleInstanceApplication()
            : base()
        {
            this.IsSingleInstance = true;
            this.EnableVisualStyles = true;
            // The process ends when MainWindow closes, even if other forms are still open.
            this.ShutdownStyle = ShutdownMode.AfterMainFormCloses;
            this.StartupNextInstance += new StartupNextInstanceEventHandler(this.SIApp_StartupNextInstance);
        }

        /// <summary>
        /// This method is called after all of the environment variables are processed.
        /// This means all of your command-line variables should be valid in this method.
        /// </summary>
        protected override void OnCreateMainForm()
        {
            base.MainForm = new MainWindow();
            ((MainWindow)this.MainForm).Args = new string[this.CommandLineArgs.Count];
            this.CommandLineArgs.CopyTo(((MainWindow)this.MainForm).Args, 0);
        }

        /// <summary>
        /// This method is called if a second instance is fired off when this is already processing stuff.
        /// For example, if you click another file to open while this window is already open, this
        /// method is called.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="eventArgs"></param>
        protected void SIApp_StartupNextInstance(object sender,
            StartupNextInstanceEventArgs eventArgs)
        {
            string[] args = new string[eventArgs.CommandLine.Count];
            eventArgs.CommandLine.CopyTo(args, 0);

            // Invoke runs ProcessParameters on the thread that owns MainForm. It passes the form
            // as the sender and the arguments of the new launch.
            this.MainForm.Invoke(new MainWindow.ProcessParametersDelegate(((MainWindow)this.MainForm).ProcessParameters), this.MainForm, args);
        }

    }
}
