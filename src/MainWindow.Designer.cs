namespace MyNotepad
{
    partial class MainWindow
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
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.fileMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.newMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.languageMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.cMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cppMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.csMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.htmlMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.javaMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dockPanel = new WeifenLuo.WinFormsUI.Docking.DockPanel();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.menuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileMenu,
            this.languageMenu});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(784, 24);
            this.menuStrip.TabIndex = 0;
            // 
            // fileMenu
            // 
            this.fileMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newMenuItem,
            this.openMenuItem,
            this.saveMenuItem,
            this.saveAsMenuItem,
            this.closeMenuItem});
            this.fileMenu.Name = "fileMenu";
            this.fileMenu.Text = "&File";
            // 
            // newMenuItem
            // 
            this.newMenuItem.Name = "newMenuItem";
            this.newMenuItem.Text = "&New";
            this.newMenuItem.Click += new System.EventHandler(this.NewClick);
            // 
            // openMenuItem
            // 
            this.openMenuItem.Name = "openMenuItem";
            this.openMenuItem.Text = "&Open...";
            this.openMenuItem.Click += new System.EventHandler(this.OpenClick);
            // 
            // saveMenuItem
            // 
            this.saveMenuItem.Name = "saveMenuItem";
            this.saveMenuItem.Text = "&Save";
            this.saveMenuItem.Click += new System.EventHandler(this.SaveClick);
            // 
            // saveAsMenuItem
            // 
            this.saveAsMenuItem.Name = "saveAsMenuItem";
            this.saveAsMenuItem.Text = "Save &As...";
            this.saveAsMenuItem.Click += new System.EventHandler(this.SaveAsClick);
            // 
            // closeMenuItem
            // 
            this.closeMenuItem.Name = "closeMenuItem";
            this.closeMenuItem.Text = "&Close";
            this.closeMenuItem.Click += new System.EventHandler(this.CloseClick);
            // 
            // languageMenu
            // 
            this.languageMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cMenuItem,
            this.cppMenuItem,
            this.csMenuItem,
            this.htmlMenuItem,
            this.javaMenuItem});
            this.languageMenu.Name = "languageMenu";
            this.languageMenu.Text = "&Language";
            // 
            // cMenuItem
            // 
            this.cMenuItem.Name = "cMenuItem";
            this.cMenuItem.Tag = "c";
            this.cMenuItem.Text = "C";
            this.cMenuItem.Click += new System.EventHandler(this.LanguageClick);
            // 
            // cppMenuItem
            // 
            this.cppMenuItem.Name = "cppMenuItem";
            this.cppMenuItem.Tag = "cpp";
            this.cppMenuItem.Text = "C++";
            this.cppMenuItem.Click += new System.EventHandler(this.LanguageClick);
            // 
            // csMenuItem
            // 
            this.csMenuItem.Name = "csMenuItem";
            this.csMenuItem.Tag = "cs";
            this.csMenuItem.Text = "C#";
            this.csMenuItem.Click += new System.EventHandler(this.LanguageClick);
            // 
            // htmlMenuItem
            // 
            this.htmlMenuItem.Name = "htmlMenuItem";
            this.htmlMenuItem.Tag = "html";
            this.htmlMenuItem.Text = "HTML";
            this.htmlMenuItem.Click += new System.EventHandler(this.LanguageClick);
            // 
            // javaMenuItem
            // 
            this.javaMenuItem.Name = "javaMenuItem";
            this.javaMenuItem.Tag = "java";
            this.javaMenuItem.Text = "Java";
            this.javaMenuItem.Click += new System.EventHandler(this.LanguageClick);
            // 
            // dockPanel
            // 
            this.dockPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dockPanel.Location = new System.Drawing.Point(0, 24);
            this.dockPanel.Name = "dockPanel";
            this.dockPanel.Size = new System.Drawing.Size(784, 537);
            this.dockPanel.TabIndex = 1;
            this.dockPanel.Theme = new WeifenLuo.WinFormsUI.Docking.VS2005Theme();
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = "C Files (*.c)|*.c|C++ Files (*.cpp)|*.cpp|C# Files (*.cs)|*.cs|Java Files (*.java)|*.java|" +
                "HTML Files (*.html)|*.html|Text Files (*.txt)|*.txt|All Files (*.*)|*.*";
            this.openFileDialog.Title = "Open...";
            // 
            // MainWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.dockPanel);
            this.Controls.Add(this.menuStrip);
            this.MainMenuStrip = this.menuStrip;
            this.Name = "MainWindow";
            this.Text = "My Notepad";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainWindowClosing);
            this.Load += new System.EventHandler(this.MainWindowLoad);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem fileMenu;
        private System.Windows.Forms.ToolStripMenuItem newMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem closeMenuItem;
        private System.Windows.Forms.ToolStripMenuItem languageMenu;
        private System.Windows.Forms.ToolStripMenuItem cMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cppMenuItem;
        private System.Windows.Forms.ToolStripMenuItem csMenuItem;
        private System.Windows.Forms.ToolStripMenuItem htmlMenuItem;
        private System.Windows.Forms.ToolStripMenuItem javaMenuItem;
        private WeifenLuo.WinFormsUI.Docking.DockPanel dockPanel;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
    }
}
