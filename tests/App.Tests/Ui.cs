using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

/// <summary>Reaches a screen's private controls and handlers, and answers the message boxes a handler shows.</summary>
public static class Ui
{
    public static T Field<T>(object owner, string name)
    {
        return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
    }

    public static object Call(object owner, string name, params object[] args)
    {
        try
        {
            return owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(owner, args);
        }
        catch (TargetInvocationException ex)
        {
            throw ex.InnerException;
        }
    }

    /// <summary>
    /// Runs the action; every message box or dialog it opens (other than the ones open before) is
    /// answered with Enter's default and its text recorded.
    /// </summary>
    public static List<string> AnsweringDialogs(Action action)
    {
        var before = new HashSet<Form>();
        foreach (Form form in Application.OpenForms)
        {
            before.Add(form);
        }
        var texts = new List<string>();
        var timer = new Timer { Interval = 100 };
        timer.Tick += delegate
        {
            foreach (Form form in new List<Form>(EnumerateForms()))
            {
                if (!before.Contains(form) && form.Visible && form.Modal)
                {
                    texts.Add(AllText(form));
                    form.Close();
                }
            }
        };
        timer.Start();
        try
        {
            action();
        }
        finally
        {
            timer.Dispose();
        }
        return texts;
    }

    private static IEnumerable<Form> EnumerateForms()
    {
        foreach (Form form in Application.OpenForms)
        {
            yield return form;
        }
    }

    private static string AllText(Control control)
    {
        string text = control.Text;
        // Mono's message box draws its text itself.
        FieldInfo message = control.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
        if (message != null)
        {
            text += "\n" + message.GetValue(control);
        }
        foreach (Control child in control.Controls)
        {
            text += "\n" + AllText(child);
        }
        return text;
    }
}
