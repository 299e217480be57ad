using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>Drives the forms as a user would: calls their own handlers and answers their dialogs.</summary>
    static class Ui
    {
        const BindingFlags ALL = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>Runs action; every message box it opens is closed and its text returned; other
        /// modal forms are handed to onForm, which must close them. With an answer, each message box
        /// is answered with it instead.</summary>
        public static List<string> Run(Action action, Action<Form> onForm = null, DialogResult answer = DialogResult.None)
        {
            var messages = new List<string>();
            var seen = new HashSet<Form>();
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!form.Modal || !form.Visible) continue;
                    bool first = seen.Add(form);
                    FieldInfo text = form.GetType().GetField("msgbox_text", ALL);
                    if (text != null)
                    {
                        // closed again on each tick it stays up: a Close too early is lost
                        if (first) messages.Add((string)text.GetValue(form));
                        if (answer == DialogResult.None) form.Close();
                        else form.DialogResult = answer;
                    }
                    else if (!first) continue;
                    else if (onForm != null) onForm(form);
                    else form.Close();
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            return messages;
        }

        /// <summary>Calls a method of the form or class by name, private ones too.</summary>
        public static object Call(object target, string name, params object[] args)
        {
            MethodInfo method = target.GetType().GetMethods(ALL).First(m => m.Name == name && m.GetParameters().Length == args.Length);
            try { return method.Invoke(target, args); }
            catch (TargetInvocationException ex) { throw ex.InnerException; }
        }

        /// <summary>Clicks through the control's own Click handler.</summary>
        public static void Click(object form, string handler)
        {
            Call(form, handler, form, EventArgs.Empty);
        }

        public static T Get<T>(object target, string name)
        {
            Type type = target.GetType();
            FieldInfo field = null;
            for (; field == null && type != null; type = type.BaseType) field = type.GetField(name, ALL);
            return (T)field.GetValue(target);
        }
    }
}
