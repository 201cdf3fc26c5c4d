// Stand-in for the ScintillaNET 2.x editor control, which is not served and wraps a native Windows
// control that can't run under Mono. A RichTextBox with only the members My Notepad's TabbedNote uses.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;

namespace ScintillaNet
{
    /// <summary>
    /// Imitates the editor control with a RichTextBox. Each text change is compared with the last
    /// text to raise insert and delete events. Setting Language reads that language's keywords from
    /// an XML file, and Colorize paints those words blue by selecting each one in turn. The caret,
    /// margin, indentation, scrolling, brace and style settings are only stored and change nothing
    /// on screen, unlike Scintilla, which draws them.
    /// </summary>
    public enum SmartIndent { Simple }

    public enum WrapMode { Word }

    public class TextModifiedEventArgs : EventArgs
    {
    }

    public class Scintilla : RichTextBox, ISupportInitialize
    {
        private string lastText = "";
        internal HashSet<string> Keywords = new HashSet<string>();

        public Scintilla()
        {
            WordWrap = false;
            Caret = new Caret();
            ConfigurationManager = new ConfigurationManager(this);
            Indentation = new Indentation();
            Lexing = new Lexing(this);
            LineWrap = new LineWrap(this);
            Margins = new MarginCollection();
            Scrolling = new Scrolling();
            Styles = new StyleCollection();
        }

        public Caret Caret { get; private set; }
        public ConfigurationManager ConfigurationManager { get; private set; }
        public Indentation Indentation { get; private set; }
        public bool IsBraceMatching { get; set; }
        public Lexing Lexing { get; private set; }
        public LineWrap LineWrap { get; private set; }
        public MarginCollection Margins { get; private set; }
        public Scrolling Scrolling { get; private set; }
        public StyleCollection Styles { get; private set; }
        public bool UseFont { get; set; }

        public new event EventHandler<EventArgs> TextChanged;
        public event EventHandler<TextModifiedEventArgs> TextInserted;
        public event EventHandler<TextModifiedEventArgs> TextDeleted;

        /// <summary>
        /// Compares the new text with the last one: what lies between their common start and end was
        /// deleted from the old text and inserted into the new one. A change of colour alone raises nothing.
        /// </summary>
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            string text = Text;
            int start = 0;
            while (start < text.Length && start < lastText.Length && text[start] == lastText[start])
                start++;
            int end = 0;
            while (end < text.Length - start && end < lastText.Length - start
                && text[text.Length - 1 - end] == lastText[lastText.Length - 1 - end])
                end++;
            bool deleted = lastText.Length > start + end;
            bool inserted = text.Length > start + end;
            lastText = text;
            if (deleted && TextDeleted != null)
                TextDeleted(this, new TextModifiedEventArgs());
            if (inserted && TextInserted != null)
                TextInserted(this, new TextModifiedEventArgs());
            if ((deleted || inserted) && TextChanged != null)
                TextChanged(this, e);
        }

        /// <summary>
        /// Mono's RichTextBox drops the colours it was given before its window was made.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            Lexing.Colorize();
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class Caret
    {
        public Color CurrentLineBackgroundColor { get; set; }
        public bool HighlightCurrentLine { get; set; }
    }

    /// <summary>
    /// Setting Language reads the keywords of that language from "language.xml" in the CustomLocation
    /// folder, found beside the exe, and throws FileNotFoundException when there is no such file.
    /// </summary>
    public class ConfigurationManager
    {
        private Scintilla owner;
        private string language;

        internal ConfigurationManager(Scintilla owner)
        {
            this.owner = owner;
        }

        public string CustomLocation { get; set; }

        public string Language
        {
            get { return language; }
            set
            {
                string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, CustomLocation ?? "");
                string file = Path.Combine(folder, value + ".xml");
                if (!File.Exists(file))
                    throw new FileNotFoundException("The definition of " + value + " was not found.", file);
                XmlDocument definition = new XmlDocument();
                definition.Load(file);
                string keywords = definition.DocumentElement["keywords"].InnerText;
                owner.Keywords = new HashSet<string>(keywords.Split((char[])null, StringSplitOptions.RemoveEmptyEntries));
                language = value;
            }
        }
    }

    public class Indentation
    {
        public bool ShowGuides { get; set; }
        public SmartIndent SmartIndentType { get; set; }
    }

    public class Lexing
    {
        private Scintilla owner;

        internal Lexing(Scintilla owner)
        {
            this.owner = owner;
        }

        /// <summary>
        /// Colours the words of the text that the loaded language lists, and keeps the selection.
        /// </summary>
        public void Colorize()
        {
            int selectionStart = owner.SelectionStart;
            int selectionLength = owner.SelectionLength;
            owner.SelectAll();
            owner.SelectionColor = owner.ForeColor;
            foreach (Match word in Regex.Matches(owner.Text, @"\w+"))
            {
                if (owner.Keywords.Contains(word.Value))
                {
                    owner.Select(word.Index, word.Length);
                    owner.SelectionColor = Color.Blue;
                }
            }
            owner.Select(selectionStart, selectionLength);
        }
    }

    public class LineWrap
    {
        private Scintilla owner;

        internal LineWrap(Scintilla owner)
        {
            this.owner = owner;
        }

        public WrapMode Mode
        {
            set { owner.WordWrap = value == WrapMode.Word; }
        }
    }

    public class Margin
    {
        public int Width { get; set; }
    }

    public class MarginCollection
    {
        public MarginCollection()
        {
            Margin0 = new Margin();
        }

        public Margin Margin0 { get; private set; }
    }

    public class Scrolling
    {
        public int HorizontalWidth { get; set; }
    }

    public class Style
    {
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
    }

    public class StyleCollection
    {
        public StyleCollection()
        {
            BraceBad = new Style();
            BraceLight = new Style();
            IndentGuide = new Style();
        }

        public Style BraceBad { get; private set; }
        public Style BraceLight { get; private set; }
        public Style IndentGuide { get; private set; }
    }
}
