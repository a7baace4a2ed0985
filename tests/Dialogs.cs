using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// Windows Forms under Mono keeps one display connection: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Answers, from a timer, each modal dialog that opens while an action runs, so that no test waits
/// on one; and reaches the private members that the programs' event handlers use.
/// </summary>
static class Dialogs
{
    private static readonly string[] acceptButtons = { "OK", "&OK", "Yes", "Save" };

    /// <summary>
    /// Returns the captions of the dialogs answered. Each dialog is handed to answer first; unless
    /// answer set a result, its OK, Yes or Save button is clicked, or else it is closed with OK.
    /// </summary>
    public static List<string> Answer(Action action, Action<Form> answer = null)
    {
        List<string> captions = new List<string>();
        HashSet<Form> answered = new HashSet<Form>();
        Timer timer = new Timer { Interval = 50 };
        timer.Tick += delegate {
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && answered.Add(f)).ToList()) {
                captions.Add(form.Text.Trim());
                if (answer != null)
                    answer(form);
                if (form.DialogResult != DialogResult.None)
                    continue;
                Button accept = form.Controls.OfType<Button>().FirstOrDefault(button => acceptButtons.Contains(button.Text));
                // Clicked after this tick, so a dialog that the click opens is answered too.
                if (accept != null)
                    form.BeginInvoke((Action)accept.PerformClick);
                else
                    form.DialogResult = DialogResult.OK;
            }
        };
        timer.Start();
        try {
            action();
        }
        finally {
            timer.Dispose();
        }
        return captions;
    }

    public static T Get<T>(object target, string field)
    {
        return (T)target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
    }

    public static object Call(object target, string method, params object[] args)
    {
        try {
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
        }
        catch (TargetInvocationException e) {
            throw e.InnerException;
        }
    }
}
