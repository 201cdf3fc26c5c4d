namespace MyNotepad
{
    partial class TabbedNote
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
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
            this.containedText.ConfigurationManager.CustomLocation = "Styles";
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
            this.containedText.Size = new System.Drawing.Size(654, 531);
            this.containedText.Styles.BraceBad.BackColor = System.Drawing.Color.White;
            this.containedText.Styles.BraceLight.BackColor = System.Drawing.Color.Transparent;
            this.containedText.Styles.BraceLight.ForeColor = System.Drawing.Color.Firebrick;
            this.containedText.Styles.IndentGuide.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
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
            this.ClientSize = new System.Drawing.Size(654, 531);
            this.Controls.Add(this.containedText);
            this.DockAreas = ((WeifenLuo.WinFormsUI.Docking.DockAreas)(((((WeifenLuo.WinFormsUI.Docking.DockAreas.DockLeft | WeifenLuo.WinFormsUI.Docking.DockAreas.DockRight) 
            | WeifenLuo.WinFormsUI.Docking.DockAreas.DockTop) 
            | WeifenLuo.WinFormsUI.Docking.DockAreas.DockBottom) 
            | WeifenLuo.WinFormsUI.Docking.DockAreas.Document)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "TabbedNote";
            this.TabText = "Note";
            this.Text = "Note";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.NoteClosing);
            ((System.ComponentModel.ISupportInitialize)(this.containedText)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private ScintillaNet.Scintilla containedText;
    }
}
