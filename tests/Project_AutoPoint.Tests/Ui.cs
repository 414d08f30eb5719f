using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Project_AutoPoint.Tests
{
    /// <summary>
    /// Drives the program's forms as a user would: their controls and handlers by name, and the
    /// modal windows that they open answered as a click would.
    /// </summary>
    public static class Ui
    {
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        public static T Get<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, Private).GetValue(form);
        }

        public static object Call(object form, string name, params object[] args)
        {
            return form.GetType().GetMethod(name, Private).Invoke(form, args);
        }

        /// <summary>
        /// Runs the action and answers each modal window that it opens with the result; gives back
        /// the texts of the message boxes, and the type names of the other windows.
        /// </summary>
        public static List<string> Answer(DialogResult result, Action action)
        {
            List<string> seen = new List<string>();
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form modal in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                {
                    FieldInfo text = modal.GetType().GetField("msgbox_text", Private);
                    seen.Add(text != null ? (string)text.GetValue(modal) : modal.GetType().Name);
                    modal.DialogResult = result;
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
            return seen;
        }
    }
}
