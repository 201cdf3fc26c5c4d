using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;

namespace MyNotepad.Tests
{
    /// <summary>
    /// The jobs of My Notepad, driven through MainWindow and TabbedNote as the program joins them.
    /// Runs on an X display (xvfb-run).
    /// </summary>
    public class NotepadTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "MyNotepad.Tests." + Guid.NewGuid().ToString("N"));
        private MainWindow window;

        public NotepadTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            if (window != null)
                window.Dispose();
            Directory.Delete(folder, true);
        }

        private string WriteFile(string name, string text)
        {
            string path = Path.Combine(folder, name);
            File.WriteAllText(path, text);
            return path;
        }

        /// <summary>
        /// Shows the main window with these command-line arguments, as SingleInstanceApplication does.
        /// </summary>
        private MainWindow Start(params string[] args)
        {
            window = new MainWindow();
            window.Args = args;
            window.Show();
            return window;
        }

        private TabbedNote[] Notes()
        {
            return window.Controls.OfType<DockPanel>().Single().DocumentsToArray().Cast<TabbedNote>().ToArray();
        }

        private void ClickMenu(string menu, string item)
        {
            ((ToolStripMenuItem)window.MainMenuStrip.Items[menu]).DropDownItems[item].PerformClick();
        }

        private static void Type(TabbedNote note, string text)
        {
            note.ScintillaContent.SelectedText = text;
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void FirstStartRegistersNoteFilesWhenAllowedAndIsRemembered(bool allowed)
        {
            Registry.ClassesRoot.DeleteSubKeyTree(".note", false);
            Registry.ClassesRoot.DeleteSubKeyTree("MyNotepadFile", false);
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MyNotepad.exe");
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + exe + "\"");
            start.UseShellExecute = false;
            start.EnvironmentVariables["HOME"] = folder;
            start.EnvironmentVariables.Remove("XDG_DATA_HOME");
            if (!allowed)
            {
                // Root without its right to override file modes is refused HKEY_CLASSES_ROOT in a
                // read-only registry, as a user without administrator rights is.
                string registry = Path.Combine(folder, "registry");
                Directory.CreateDirectory(Path.Combine(registry, "LocalMachine"));
                File.SetAttributes(registry, FileAttributes.Directory | FileAttributes.ReadOnly);
                start.EnvironmentVariables["MONO_REGISTRY_PATH"] = registry;
                start.Arguments = "--bounding-set -dac_override mono " + start.Arguments;
                start.FileName = "setpriv";
            }
            using (Process process = Process.Start(start))
            {
                // Mono writes registry values to disk about three seconds after they are set, and this
                // process would keep what it read before that, so the keys are read only afterwards.
                string[] configs = new string[0];
                for (int i = 0; i < 200 && configs.Length == 0; i++)
                {
                    Thread.Sleep(100);
                    configs = Directory.GetFiles(folder, "user.config", SearchOption.AllDirectories);
                }
                Thread.Sleep(5000);
                bool running = !process.HasExited;
                process.Kill();
                Assert.True(running);
                Assert.Matches("name=\"IsFirstRun\" serializeAs=\"String\">\\s*<value>False</value>", File.ReadAllText(configs.Single()));
            }
            if (!allowed)
                return;
            Assert.Equal("\"" + exe + "\" \"%1\"", Registry.ClassesRoot.OpenSubKey(@"MyNotepadFile\shell\open\command").GetValue(""));
            Assert.Equal("MyNotepadFile", Registry.ClassesRoot.OpenSubKey(".note").GetValue(""));
            Assert.Equal(Path.Combine(Path.GetDirectoryName(exe), "icon.ico"), Registry.ClassesRoot.OpenSubKey(@"MyNotepadFile\DefaultIcon").GetValue(""));
        }

        [Fact]
        public void FilesOnTheCommandLineOpenInTheirOwnCleanTabs()
        {
            Start(WriteFile("a.txt", "alpha"), WriteFile("b.txt", "beta"));

            TabbedNote[] notes = Notes();
            Assert.Equal(new[] { "a.txt", "b.txt" }, notes.Select(n => n.TabText));
            Assert.Equal(new[] { "alpha", "beta" }, notes.Select(n => n.ContainedText));
            Assert.All(notes, n => Assert.False(n.Dirty));
        }

        [Fact]
        public void ASecondLaunchHandsItsFileToTheRunningWindow()
        {
            Start(WriteFile("a.txt", "alpha"));

            window.Invoke(new MainWindow.ProcessParametersDelegate(window.ProcessParameters), window, new[] { WriteFile("b.txt", "beta") });

            Assert.Equal(new[] { "a.txt", "b.txt" }, Notes().Select(n => n.TabText));
        }

        [Fact]
        public void NewOpensAnEmptyUnsavedNote()
        {
            Start();

            ClickMenu("fileMenu", "newMenuItem");

            TabbedNote note = Notes().Single();
            Assert.Equal("My Unsaved Note", note.TabText);
            Assert.Equal("", note.ContainedText);
            Assert.False(note.Saved);
        }

        [Fact]
        public void AFileThatCannotBeReadShowsTheErrorAndTheTabTakesItsName()
        {
            string path = WriteFile("a.txt", "alpha");
            TabbedNote note = null;

            using (new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.None))
                Assert.Equal(new[] { "My Notepad" }, Dialogs.Answer(() => note = new TabbedNote(new FileInfo(path)), DialogResult.OK));

            Assert.Equal("a.txt", note.TabText);
            // The note is not tied to the file it could not read, so a save asks for a name.
            Assert.Equal(new[] { "Save As..." }, Dialogs.Answer(note.Save, DialogResult.Cancel));
            // A folder can't be read as a file either.
            Assert.Equal(new[] { "My Notepad" }, Dialogs.Answer(() => new TabbedNote(new FileInfo(folder)), DialogResult.OK));
        }

        [Fact]
        public void EditingMarksTheNoteDirtyWithOneStar()
        {
            Start(WriteFile("a.txt", "alpha"));
            TabbedNote note = Notes().Single();

            Type(note, "x");
            Type(note, "y");
            note.ScintillaContent.Select(0, 1);
            Type(note, "");

            Assert.True(note.Dirty);
            Assert.Equal("*a.txt", note.TabText);
        }

        [Fact]
        public void SaveRewritesOnlyADirtyNoteAndAsksANeverSavedOneForAName()
        {
            string path = WriteFile("a.txt", "alpha");
            Start(path);
            TabbedNote note = Notes().Single();

            File.WriteAllText(path, "changed elsewhere");
            note.Save();
            Assert.Equal("changed elsewhere", File.ReadAllText(path));

            Type(note, "new ");
            note.Save();
            Assert.Equal("new alpha", File.ReadAllText(path));
            Assert.Equal("a.txt", note.TabText);
            Assert.False(note.Dirty);

            // Root may write any file, so a folder in its place stands for one this user may not write.
            File.Delete(path);
            Directory.CreateDirectory(path);
            Type(note, "x");
            Assert.Equal(new[] { "My Notepad" }, Dialogs.Answer(note.Save, DialogResult.OK));
            Assert.True(note.Dirty);

            ClickMenu("fileMenu", "newMenuItem");
            TabbedNote unsaved = Notes().Last();
            Type(unsaved, "draft");
            Assert.Equal(new[] { "Save As..." }, Dialogs.Answer(unsaved.Save, DialogResult.Cancel));
            Assert.False(unsaved.Saved);
        }

        [Fact]
        public void SaveAsWritesTheFileAndRetitlesTheNoteWithItsLanguage()
        {
            Start(WriteFile("a.txt", "class A"));
            string path = Path.Combine(folder, "A.java");

            Dialogs.Answer(() => ClickMenu("fileMenu", "saveAsMenuItem"), path);

            TabbedNote note = Notes().Single();
            Assert.Equal("class A", File.ReadAllText(path));
            Assert.Equal("A.java", note.TabText);
            Assert.Equal("java", note.ScintillaContent.ConfigurationManager.Language);
        }

        [Fact]
        public void MenusActOnTheSelectedNote()
        {
            string first = WriteFile("a.txt", "alpha");
            Start(first, WriteFile("b.txt", "beta"));
            TabbedNote[] notes = Notes();
            Type(notes[0], "1");
            Type(notes[1], "2");

            notes[0].Activate();
            ClickMenu("fileMenu", "saveMenuItem");
            ClickMenu("languageMenu", "cMenuItem");

            Assert.Equal("1alpha", File.ReadAllText(first));
            Assert.True(notes[1].Dirty);
            Assert.Equal("c", notes[0].ScintillaContent.ConfigurationManager.Language);
            Assert.Null(notes[1].ScintillaContent.ConfigurationManager.Language);
        }

        [Theory]
        [InlineData("a.CPP", "cpp")]
        [InlineData("a.htm", "html")]
        [InlineData("a.txt", null)]
        public void TheExtensionPicksTheLanguage(string name, string language)
        {
            TabbedNote note = new TabbedNote(new FileInfo(WriteFile(name, "int main")));

            Assert.Equal(language, note.ScintillaContent.ConfigurationManager.Language);
        }

        [Fact]
        public void AMissingDefinitionWarnsOnceAndIsRemembered()
        {
            Properties.Settings.Default.java = false;
            TabbedNote note = new TabbedNote();
            note.ScintillaContent.ConfigurationManager.CustomLocation = folder;

            Assert.Equal(new[] { "My Notepad" }, Dialogs.Answer(() => note.LanguageChange("java"), DialogResult.OK));
            Assert.Empty(Dialogs.Answer(() => note.LanguageChange("java")));
            Properties.Settings.Default.Reload();
            Assert.True(Properties.Settings.Default.java);
        }

        [Theory]
        [InlineData(DialogResult.Cancel, false, "alpha")]
        [InlineData(DialogResult.No, true, "alpha")]
        [InlineData(DialogResult.Yes, true, "1alpha")]
        public void ClosingADirtyNoteAsks(DialogResult answer, bool closed, string written)
        {
            string path = WriteFile("a.txt", "alpha");
            Start(path);
            TabbedNote note = Notes().Single();
            Type(note, "1");

            Assert.Single(Dialogs.Answer(() => ClickMenu("fileMenu", "closeMenuItem"), answer));

            Assert.Equal(closed, note.IsDisposed);
            Assert.Equal(written, File.ReadAllText(path));
        }

        [Fact]
        public void ClosingADirtyNoteWhoseSaveFailsKeepsItOpen()
        {
            string path = WriteFile("a.txt", "alpha");
            Start(path);
            TabbedNote note = Notes().Single();
            Type(note, "1");

            using (new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.None))
                Assert.Equal(2, Dialogs.Answer(note.Close, DialogResult.Yes, DialogResult.OK).Count);

            Assert.False(note.IsDisposed);
        }

        [Fact]
        public void ClosingACleanNoteDoesNotAskAndANeverSavedOneAsksForAName()
        {
            Start(WriteFile("a.txt", "alpha"));
            TabbedNote clean = Notes().Single();
            Assert.Empty(Dialogs.Answer(clean.Close));
            Assert.True(clean.IsDisposed);

            ClickMenu("fileMenu", "newMenuItem");
            TabbedNote unsaved = Notes().Single();
            Type(unsaved, "draft");
            string path = Path.Combine(folder, "draft.txt");

            Assert.Equal(new[] { "My Notepad", "Save As..." }, Dialogs.Answer(unsaved.Close, DialogResult.Yes, DialogResult.Cancel));
            Assert.False(unsaved.IsDisposed);
            Dialogs.Answer(unsaved.Close, DialogResult.Yes, path);
            Assert.True(unsaved.IsDisposed);
            Assert.Equal("draft", File.ReadAllText(path));
        }

        [Fact]
        public void ExitClosesEveryNoteAndACancelKeepsTheProgramOpen()
        {
            Start(WriteFile("a.txt", "alpha"), WriteFile("b.txt", "beta"));
            TabbedNote[] notes = Notes();
            Type(notes[1], "1");

            Assert.Single(Dialogs.Answer(window.Close, DialogResult.Cancel));
            Assert.True(notes[0].IsDisposed);
            Assert.False(window.IsDisposed);

            Dialogs.Answer(window.Close, DialogResult.No);
            Assert.True(window.IsDisposed);
        }
    }
}
