using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

/// <summary>Reaches a screen's private controls and handlers, and answers the message boxes a handler shows.</summary>
public static class Ui
{
    /// <summary>A field of owner's class or of a class it derives from.</summary>
    public static T Field<T>(object owner, string name)
    {
        return (T)FindField(owner, name).GetValue(owner);
    }

    public static void SetField(object owner, string name, object value)
    {
        FindField(owner, name).SetValue(owner, value);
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

    /// <summary>Makes the main window once: the screens tell it of the records they make.</summary>
    public static void EnsureMainWindow()
    {
        if (AppHelpers.MainForm == null)
        {
            Db.Use();
            JoinErrorHandler();
            new MainForm();
        }
    }

    private static bool errorHandlerJoined;

    /// <summary>
    /// Errors on the window thread go to the program's own handler, which shows them, as Program.Main
    /// joins it before the main window runs.
    /// </summary>
    public static void JoinErrorHandler()
    {
        if (!errorHandlerJoined)
        {
            errorHandlerJoined = true;
            object handler = Activator.CreateInstance(typeof(MainForm).Assembly.GetType("Program+UnhandledExceptionHandler"), true);
            Application.ThreadException += (System.Threading.ThreadExceptionEventHandler)Delegate.CreateDelegate(
                typeof(System.Threading.ThreadExceptionEventHandler), handler, "HandleThreadException");
        }
    }

    /// <summary>
    /// Runs the action; every message box or dialog it opens (other than the ones open before) is
    /// closed and its text recorded.
    /// </summary>
    public static List<string> AnsweringDialogs(Action action)
    {
        return AnsweringDialogs(action, form => form.Close());
    }

    /// <summary>Runs the action, answering every message box or dialog it opens with answer; gives their texts.</summary>
    public static List<string> AnsweringDialogs(DialogResult answer, Action action)
    {
        return AnsweringDialogs(action, form => form.DialogResult = answer);
    }

    /// <summary>
    /// Runs the action; every message box or dialog it opens (other than the ones open before) has its
    /// text recorded and is handed to answer, from a timer that ticks inside the dialog's loop.
    /// </summary>
    public static List<string> AnsweringDialogs(Action action, Action<Form> answer)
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
                    texts.Add(MessageText(form));
                    answer(form);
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

    private static FieldInfo FindField(object owner, string name)
    {
        for (Type type = owner.GetType(); type != null; type = type.BaseType)
        {
            FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            if (field != null)
            {
                return field;
            }
        }
        throw new MissingFieldException(owner.GetType().Name, name);
    }

    private static IEnumerable<Form> EnumerateForms()
    {
        foreach (Form form in Application.OpenForms)
        {
            yield return form;
        }
    }

    /// <summary>A message box's message (Mono's message box draws its text itself), or another dialog's caption.</summary>
    private static string MessageText(Form form)
    {
        FieldInfo message = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
        return message == null ? form.Text : (string)message.GetValue(form);
    }
}
