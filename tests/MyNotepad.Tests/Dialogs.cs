using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace MyNotepad.Tests
{
    /// <summary>
    /// Answers the modal boxes and dialogs that an action opens, so that none is left waiting.
    /// </summary>
    internal static class Dialogs
    {
        /// <summary>
        /// Runs action and answers each modal form it opens in turn, as a person would: a DialogResult
        /// presses that button, a string is typed as the file name and accepted. Forms beyond the
        /// answers are cancelled. Returns the captions of the forms that opened.
        /// </summary>
        public static List<string> Answer(Action action, params object[] answers)
        {
            List<string> captions = new List<string>();
            HashSet<Form> answered = new HashSet<Form>();
            using (Timer timer = new Timer())
            {
                timer.Interval = 50;
                timer.Tick += delegate
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                    {
                        if (!form.Modal || !answered.Add(form))
                            continue;
                        captions.Add(form.Text);
                        object answer = captions.Count <= answers.Length ? answers[captions.Count - 1] : DialogResult.Cancel;
                        if (answer is string)
                        {
                            form.ActiveControl.Text = (string)answer;
                            ((Button)form.AcceptButton).PerformClick();
                        }
                        else
                            form.DialogResult = (DialogResult)answer;
                    }
                };
                timer.Start();
                action();
            }
            return captions;
        }
    }
}
