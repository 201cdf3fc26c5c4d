/*
 * A docked editor tab that holds one text document in a Scintilla control and tracks whether the
 * note is tied to a file and whether it has unsaved edits. The constructors either start an
 * unnamed note or read a file. Save and SaveFileAs both reach SaveAs, which writes the text, ties
 * the note to the path and clears the dirty flag. Insert and delete events set that flag and mark
 * the tab caption with an asterisk, and the closing handler reads the flag to offer a save. After
 * each load or save the file extension picks a highlighter, and a missing highlighter is reported
 * once per language through persisted user settings.
 */
using System;
using ScintillaNet;
using WeifenLuo.WinFormsUI.Docking;
using System.Windows.Forms;
using System.IO;

namespace MyNotepad
{
    public partial class TabbedNote : DockContent
    {
        /// <summary>
        /// Full path used when saving again; it is set even when loading that path failed.
        /// </summary>
        private string filename;
        /// <summary>
        /// Null until the note has been opened from a file or saved, and the closing prompt checks
        /// that null to choose its wording.
        /// </summary>
        private FileInfo info;
        /// <summary>
        /// True once the note has a path that Save may overwrite without asking for a name.
        /// </summary>
        private bool isSaved;
        /// <summary>
        /// True after any insert or delete since the last load or successful save.
        /// </summary>
        private bool isDirty;
        /// <summary>
        /// Starts an unnamed, clean note with no file info, so the first Save opens the Save As
        /// dialog.
        /// </summary>
        public TabbedNote()
        {
            InitializeComponent();
            this.TabText = "My Unsaved Note";
            isSaved = false;
            isDirty = false;
            info = null;
        }
        public Scintilla ScintillaContent
        {
            get { return containedText; }
            set { containedText = value; }
        }
        /// <summary>
        /// Opens a note for an existing file and sets highlighting from its extension.
        /// </summary>
        public TabbedNote(FileInfo f)
        {
            InitializeComponent();
            info = f;
            try
            {
                // The tab still takes the file's name when loading fails, but only a file that was
                // read ties the note to its path, so a later save asks for a name instead of
                // overwriting the file.
                LoadText(f.FullName);
                isSaved = true;
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
                MessageBox.Show(ex.Message, "My Notepad", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // These steps come after the load, so they replace any asterisk or dirty flag the edit
            // handlers may have set while the text was filled in.
            this.TabText = f.Name;
            isDirty = false;
            filename = f.FullName;
            ChangeOnOpenorSave(f.Extension);
        }
        /// <summary>
        /// Matches the extension without regard to case, so ".HTM" becomes ".htm" and selects
        /// "html"; extensions such as ".txt" leave the current highlighting unchanged.
        /// </summary>
        private void ChangeOnOpenorSave(string ext)
        {
            ext = ext.ToLower();
            switch (ext)
            {
                case ".c":
                    LanguageChange("c");
                    break;
                case ".cpp":
                    LanguageChange("cpp");
                    break;
                case ".cs":
                    LanguageChange("cs");
                    break;
                case ".html":
                case ".htm":
                    LanguageChange("html");
                    break;
                case ".java":
                    LanguageChange("java");
                    break;
            }
        }
        /// <summary>
        /// Reads the whole file into the editor; I/O errors are not caught here and reach the
        /// constructor's handler.
        /// </summary>
        private void LoadText(string file)
        {
            StreamReader sr = new StreamReader(file);
            ContainedText = sr.ReadToEnd();
            sr.Close();
        }
        public bool Saved
        {
            get
            {
                return isSaved;
            }
            set
            {
                isSaved = value;
            }
        }
        public bool Dirty
        {
            get
            {
                return isDirty;
            }
            set
            {
                isDirty = value;
            }
        }
        /// <summary>
        /// Reads and writes the text of the Scintilla control directly, so assigning it also raises
        /// that control's edit events.
        /// </summary>
        public string ContainedText
        {
            get
            {
                return this.containedText.Text;
            }
            set
            {
                this.containedText.Text = value;
            }
        }
        /// <summary>
        /// Writes the full text to the path, creating or overwriting the file. Resetting the
        /// caption to the file name also drops the asterisk.
        /// </summary>
        private void SaveAs(string name)
        {
            try
            {
                using (StreamWriter sw = new StreamWriter(name))
                {
                    sw.Write(ContainedText);
                }
                // These fields change only after the write completes. When it fails the note
                // keeps its old name and stays dirty.
                filename = name;
                isDirty = false;
                isSaved = true;
                FileInfo f = new FileInfo(name);
                TabText = f.Name;
                this.info = f;
                ChangeOnOpenorSave(f.Extension);
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
                MessageBox.Show(ex.Message, "My Notepad", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// A saved, clean note writes nothing; a saved, dirty note is rewritten in place; a note
        /// with no path goes to the Save As dialog.
        /// </summary>
        public void Save()
        {
            if (isSaved)
            {
                if (isDirty)
                    SaveAs(filename);
            }
            else
            {
                SaveFileAs();
            }
        }

        private void ContainedTextChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Cancelling the dialog writes nothing and leaves the name and dirty state as they were.
        /// </summary>
        public void SaveFileAs()
        {
            SaveFileDialog d = new SaveFileDialog();
            d.Title = "Save As...";
            string filter = "C Files (*.c)|*.c|";
            filter += "C++ Files (*.cpp)|*.cpp|";
            filter += "C# Files (*.cs)|*.cs|";
            filter += "Java Files (*.java)|*.java|";
            filter += "HTML Files (*.html)|*.html|";
            filter += "Text Files (*.txt)|*.txt|";
            filter += "All Files (*.*)|*.*";
            d.Filter = filter;
            // The dialog may append an extension to a name typed without one, with ".txt" as the
            // default.
            d.AddExtension = true;
            d.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            d.DefaultExt = ".txt";
            if (d.ShowDialog() == DialogResult.OK)
                SaveAs(d.FileName);
        }
        /// <summary>
        /// Null only for a note created without a file and never saved.
        /// </summary>
        public FileInfo Info
        {
            get
            {
                return info;
            }
        }

        /// <summary>
        /// A clean note closes without a prompt, and answering No lets the close go ahead with the
        /// edits discarded.
        /// </summary>
        private void NoteClosing(object sender, FormClosingEventArgs e)
        {
            if (isDirty)
            {
                string prompt = "";
                if (info == null)
                    prompt = "File not saved. Would you like to save it?";
                else
                    prompt = "File " + info.Name + " not saved. Would you like to save it?";
                DialogResult result = MessageBox.Show(prompt, "My Notepad", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
                switch (result)
                {
                    case DialogResult.Yes: // We have a couple different scenarios here
                        // First is that the file has already been saved previously at least once.
                        if (isSaved)
                            SaveAs(filename);
                        else // Second is the file has never been saved at all.
                        {
                            // So we display the save as dialog.
                            SaveFileDialog d = new SaveFileDialog();
                            d.Title = "Save As...";
                            // This dialog offers only text and all-files filters, unlike the
                            // fuller list in SaveFileAs.
                            d.Filter = "Text Files (*.txt)|*.txt|All Files (*.*)|*.*";
                            switch (d.ShowDialog())
                            {
                                case DialogResult.OK:
                                    SaveAs(d.FileName);
                                    break;
                                case DialogResult.Cancel:
                                    e.Cancel = true;
                                    break;
                            }
                        }
                        // A save that failed leaves the note dirty, so the close is cancelled and
                        // the text stays open.
                        e.Cancel = isDirty;
                        break;
                    // Cancel keeps the note open without saving.
                    case DialogResult.Cancel:
                        e.Cancel = true;
                        break;
                }
            }
        }

        /// <summary>
        /// Marks the note dirty; the prefix check keeps repeated edits from stacking asterisks, so
        /// "a.c" becomes "*a.c" only once.
        /// </summary>
        private void TextInserted(object sender, TextModifiedEventArgs e)
        {
            isDirty = true;
            if (!this.TabText.StartsWith("*"))
                this.TabText = this.TabText.Insert(0, "*");
        }

        /// <summary>
        /// Same marking as TextInserted, so deletions count as unsaved changes too.
        /// </summary>
        private void TextDeleted(object sender, TextModifiedEventArgs e)
        {
            isDirty = true;
            if (!this.TabText.StartsWith("*"))
                this.TabText = this.TabText.Insert(0, "*");
        }

        #region Language Helpers
        /// <summary>
        /// Sets the Scintilla language and recolours the text; an unrecognised name does nothing.
        /// </summary>
        public void LanguageChange(string lang)
        {
            try
            {
                switch (lang)
                {
                    case "c":
                        this.containedText.ConfigurationManager.Language = "c";
                        this.containedText.Lexing.Colorize();
                        break;
                    case "cpp":
                        this.containedText.ConfigurationManager.Language = "cpp";
                        this.containedText.Lexing.Colorize();
                        break;
                    case "cs":
                        this.containedText.ConfigurationManager.Language = "cs";
                        this.containedText.Lexing.Colorize();
                        break;
                    case "html":
                        this.containedText.ConfigurationManager.Language = "html";
                        this.containedText.Lexing.Colorize();
                        break;
                    case "java":
                        this.containedText.ConfigurationManager.Language = "java";
                        this.containedText.Lexing.Colorize();
                        break;
                }
            }
            catch (FileNotFoundException)
            {
                switch (lang)
                {
                    case "c":

                        // Each language has its own user setting, starting false, so the warning
                        // shows at most once for that language and the flag is then set.
                        if (!(Properties.Settings.Default.c))
                        {
                            ShowNotFoundError(lang);
                            Properties.Settings.Default.c = true;
                        }
                        break;
                    case "cpp":
                        if (!(Properties.Settings.Default.cpp))
                        {
                            ShowNotFoundError(lang);
                            Properties.Settings.Default.cpp = true;
                        }
                        break;
                    case "cs":
                        if (!(Properties.Settings.Default.cs))
                        {
                            ShowNotFoundError(lang);
                            Properties.Settings.Default.cs = true;
                        }
                        break;
                    case "html":
                        if (!(Properties.Settings.Default.html))
                        {
                            ShowNotFoundError(lang);
                            Properties.Settings.Default.html = true;
                        }
                        break;
                    case "java":
                        if (!(Properties.Settings.Default.java))
                        {
                            ShowNotFoundError(lang);
                            Properties.Settings.Default.java = true;
                        }
                        break;
                }
                // Persists the user-scoped flags so the warning stays suppressed in later runs;
                // this runs on every such failure, even when no flag changed.
                Properties.Settings.Default.Save();
            }
        }
        /// <summary>
        /// Tells the user the highlighter is missing and that this warning will not repeat.
        /// </summary>
        private void ShowNotFoundError(string lang)
        {
            MessageBox.Show("The highlighter for " + lang + " was not found. This will not be shown again. Reinstall My Notepad to get it.",
                "My Notepad", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
        #endregion
    }
}
