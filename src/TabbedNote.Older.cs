/*
 * Each TabbedNote is a dockable tab that hosts a Scintilla editor and ties it to at most one file
 * on disk. Two flags drive it: isSaved means the tab already has a file path, and isDirty means it
 * holds edits not yet written. The editor's insert and delete events set isDirty and put a star in
 * front of the tab text. Save, SaveFileAs and the closing handler all end in SaveAs, which clears
 * the flag and resets the tab text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using WeifenLuo.WinFormsUI.Docking;
using ScintillaNet;

namespace MyNotepad
{
    public class TabbedNote : DockContent
    {
        private string filename;
        private FileInfo info;
        /// <summary>
        /// True once the tab is bound to the path in filename, by loading or by a completed SaveAs;
        /// later edits do not clear it.
        /// </summary>
        private bool isSaved;
        private bool isDirty;
        private Scintilla containedText;
        private System.ComponentModel.IContainer components = null;

        public TabbedNote()
            : base()
        {
            // InitializeComponent must run first because it creates the editor that ContainedText
            // reads and writes; the tab text it sets is then replaced.
            InitializeComponent();
            TabText = "My Unsaved Note";
            isSaved = false;
            isDirty = false;
            info = null;
        }

        public Scintilla ScintillaContent
        {
            get { return containedText; }
            set { containedText = value; }
        }

        public TabbedNote(FileInfo f)
            : base()
        {
            InitializeComponent();
            info = f;
            StreamReader strm = new StreamReader(f.FullName);
            // If filling the editor raises the insert handler and stars the tab, the assignments
            // below reset the flag and tab text, so they must stay after this line.
            ContainedText = strm.ReadToEnd();
            strm.Close();
            TabText = f.Name;
            isSaved = true;
            isDirty = false;
            filename = f.FullName;
        }

        #region Reading and Writing to files

        private byte[] ReadFromFile(string name)
        {
            try
            {
                // read in contents of file and returns it
                FileStream file = new FileStream(name, FileMode.Open, FileAccess.Read);
                byte[] data = new byte[file.Length];

                int len, start;
                len = (int)file.Length;
                start = 0;

                // read contents into a buffer
                while (len > 0)
                {
                    // Read may return fewer bytes than asked, so start moves forward and len
                    // shrinks until all are in; a return of 0 ends the loop early and leaves the
                    // rest of the buffer zero.
                    int n = file.Read(data, start, len);
                    if (n == 0) break;
                    start += n;
                    len -= n;
                }

                // close file
                file.Close();

                return data;
            }
            catch (FileNotFoundException ex)
            {
                MessageBox.Show(ex.Message);
            }

            // Reached only after the not-found message is shown, so callers get null instead of
            // data.
            return null;
        }

        // flags
        public bool Saved
        {
            get { return isSaved; }
            set { isSaved = value; }
        }
        public bool Dirty
        {
            get { return isDirty; }
            set { isDirty = value; }
        }

        public string ContainedText
        {
            get { return containedText.Text; }
            set { containedText.Text = value; }
        }

        private void SaveAs(string name)
        {
            // writes text to file
            using (StreamWriter strm = new StreamWriter(name))
            {
                strm.Write(ContainedText);
            }

            // Storing the path and setting isSaved lets later Save calls write here without a
            // dialog; the new tab text also drops any star.
            filename = name;
            isDirty = false;
            isSaved = true;

            FileInfo f = new FileInfo(name);
            TabText = f.Name;
            info = f;
        }

        /// <summary>
        /// A bound, edited tab is rewritten in place; a bound, unedited tab writes nothing; an
        /// unbound tab opens the dialog, and cancelling it leaves both flags as they were.
        /// </summary>
        public void Save()
        {
            if (isSaved)
            {
                if (isDirty)
                    SaveAs(filename);
            }
            else
                SaveFileAs();
        }

        private void ContainedTextChanged(object sender, EventArgs e)
        {
            // changes are tracked by the TextInserted and TextDeleted events
        }

        public void SaveFileAs()
        {
            // this opens up a new box for user to select location to save
            // to a file
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Title = "Save As...";
            dialog.Filter = "Text Files (*.txt)|*.txt|All Files (*.*)|*.*";

            if (dialog.ShowDialog() == DialogResult.OK)
                SaveAs(dialog.FileName);
        }

        public FileInfo Info
        {
            get { return info; }
        }
        #endregion

        #region Event Handlers

        private void NoteClosing(object sender, FormClosingEventArgs e)
        {
            // the event that is called when this window closes
            if (isDirty)
            {
                // message to send
                string msg = "";

                if (info == null)
                    msg = "File not saved. Would you like to save it?";
                else
                    msg = "File " + info.Name + " not saved. Would you like to save it?";

                DialogResult result = MessageBox.Show(msg,
                    "My Notepad",
                    MessageBoxButtons.YesNoCancel,
                    MessageBoxIcon.Warning);

                switch (result)
                {
                    // Yes saves to the known path or asks for one, and cancelling that dialog
                    // keeps the tab open; No is not handled here, so the tab closes without
                    // saving.
                    case DialogResult.Yes:
                        if (isSaved)
                            SaveAs(filename);
                        else
                        {
                            SaveFileDialog dialog = new SaveFileDialog();
                            dialog.Title = "Save As...";
                            dialog.Filter = "Text Files (*.txt)|*.txt|All Files (*.*)|*.*";
                            switch (dialog.ShowDialog())
                            {
                                case DialogResult.OK:
                                    SaveAs(dialog.FileName);
                                    break;
                                case DialogResult.Cancel:
                                    e.Cancel = true;
                                    break;
                            }
                        }
                        break;
                    case DialogResult.Cancel:
                        e.Cancel = true;
                        break;
                }
            }
        }

        private void TextInserted(object sender, TextModifiedEventArgs e)
        {
            // this just marks the tab as dirty
            isDirty = true;

            // The check keeps a single star: the first edit turns notes.txt into *notes.txt, and
            // later edits leave it as is.
            if (!TabText.StartsWith("*"))
            {
                TabText = TabText.Insert(0, "*");
            }
        }

        private void TextDeleted(object sender, TextModifiedEventArgs e)
        {
            // this just marks the tab as dirty
            isDirty = true;

            if (!TabText.StartsWith("*"))
            {
                TabText = TabText.Insert(0, "*");
            }
        }

        #endregion

        #region Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TabbedNote));
            this.containedText = new ScintillaNet.Scintilla();
            ((System.ComponentModel.ISupportInitialize)(this.containedText)).BeginInit();
            this.SuspendLayout();
            // 
            // containedText
            // 
            this.containedText.Caret.CurrentLineBackgroundColor = System.Drawing.Color.Lavender;
            this.containedText.Caret.HighlightCurrentLine = true;
            this.containedText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.containedText.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.containedText.Indentation.ShowGuides = true;
            this.containedText.Indentation.SmartIndentType = ScintillaNet.SmartIndent.Simple;
            this.containedText.IsBraceMatching = true;
            this.containedText.LineWrap.Mode = ScintillaNet.WrapMode.Word;
            this.containedText.Location = new System.Drawing.Point(0, 0);
            this.containedText.Margins.Margin0.Width = 50;
            this.containedText.Name = "containedText";
            this.containedText.Scrolling.HorizontalWidth = 1024;
            this.containedText.Size = new System.Drawing.Size(667, 531);
            this.containedText.Styles.BraceBad.BackColor = System.Drawing.Color.White;
            this.containedText.Styles.BraceLight.BackColor = System.Drawing.Color.Transparent;
            this.containedText.Styles.BraceLight.ForeColor = System.Drawing.Color.Firebrick;
            this.containedText.TabIndex = 0;
            this.containedText.UseFont = true;
            this.containedText.TextChanged += new System.EventHandler<System.EventArgs>(this.ContainedTextChanged);
            this.containedText.TextInserted += new System.EventHandler<ScintillaNet.TextModifiedEventArgs>(this.TextInserted);
            this.containedText.TextDeleted += new System.EventHandler<ScintillaNet.TextModifiedEventArgs>(this.TextDeleted);
            // 
            // TabbedNote
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(667, 531);
            this.Controls.Add(this.containedText);
            this.DockAreas = ((WeifenLuo.WinFormsUI.Docking.DockAreas)((((((WeifenLuo.WinFormsUI.Docking.DockAreas.DockLeft | WeifenLuo.WinFormsUI.Docking.DockAreas.DockRight)
                | WeifenLuo.WinFormsUI.Docking.DockAreas.DockTop)
                | WeifenLuo.WinFormsUI.Docking.DockAreas.DockBottom)
                | WeifenLuo.WinFormsUI.Docking.DockAreas.Document))));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "TabbedNote";
            this.TabText = "Note";
            this.Text = "Note";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.NoteClosing);
            ((System.ComponentModel.ISupportInitialize)(this.containedText)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

    }
}
