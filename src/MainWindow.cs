using System;
using System.IO;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace MyNotepad
{
    /// <summary>
    /// The main form: a dock panel with one TabbedNote tab per note, and File and Language menus
    /// that act on the note whose tab is selected.
    /// </summary>
    public partial class MainWindow : Form
    {
        public delegate void ProcessParametersDelegate(object sender, string[] args);

        private string[] args;

        public MainWindow()
        {
            InitializeComponent();
        }

        public string[] Args
        {
            get
            {
                return args;
            }
            set
            {
                args = value;
            }
        }

        /// <summary>
        /// Opens each argument, a file path, in its own tab.
        /// </summary>
        public void ProcessParameters(object sender, string[] args)
        {
            foreach (string arg in args)
                new TabbedNote(new FileInfo(arg)).Show(dockPanel);
        }

        /// <summary>
        /// The note whose tab is selected, or null. Under Mono the panel's ActiveDocument follows a
        /// newly shown note only once the message loop has run; the pane's ActiveContent follows at once.
        /// </summary>
        private TabbedNote ActiveNote
        {
            get
            {
                if (dockPanel.ActiveDocumentPane == null)
                    return null;
                return dockPanel.ActiveDocumentPane.ActiveContent as TabbedNote;
            }
        }

        private void MainWindowLoad(object sender, EventArgs e)
        {
            ProcessParameters(this, Args);
        }

        private void MainWindowClosing(object sender, FormClosingEventArgs e)
        {
            // Each note asks through its own NoteClosing. One that is kept open keeps the window open.
            foreach (IDockContent document in dockPanel.DocumentsToArray())
            {
                TabbedNote note = (TabbedNote)document;
                note.Close();
                if (!note.IsDisposed)
                {
                    e.Cancel = true;
                    return;
                }
            }
        }

        private void NewClick(object sender, EventArgs e)
        {
            new TabbedNote().Show(dockPanel);
        }

        private void OpenClick(object sender, EventArgs e)
        {
            if (openFileDialog.ShowDialog() == DialogResult.OK)
                ProcessParameters(this, openFileDialog.FileNames);
        }

        private void SaveClick(object sender, EventArgs e)
        {
            TabbedNote note = ActiveNote;
            if (note != null)
                note.Save();
        }

        private void SaveAsClick(object sender, EventArgs e)
        {
            TabbedNote note = ActiveNote;
            if (note != null)
                note.SaveFileAs();
        }

        private void CloseClick(object sender, EventArgs e)
        {
            TabbedNote note = ActiveNote;
            if (note != null)
                note.Close();
        }

        private void LanguageClick(object sender, EventArgs e)
        {
            // Each Language item's Tag holds the name that LanguageChange takes.
            TabbedNote note = ActiveNote;
            if (note != null)
                note.LanguageChange((string)((ToolStripMenuItem)sender).Tag);
        }
    }
}
