using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace FormCreator.Tests
{
    /// <summary>
    /// Drives FormCreator's windows in this process, as a user's clicks and keys do.
    /// </summary>
    static class Ui
    {
        private const BindingFlags Members = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        public static T Field<T>(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, Members);
                if (f != null)
                {
                    return (T)f.GetValue(o);
                }
            }
            throw new MissingFieldException(o.GetType().Name, name);
        }

        /// <summary>
        /// Calls a method of the object that its class hides, such as a control's OnClick
        /// </summary>
        public static void Call(object o, string name, params object[] args)
        {
            o.GetType().GetMethods(Members).First(m => m.Name == name && m.GetParameters().Length == args.Length).Invoke(o, args);
        }

        public static void DoEvents()
        {
            for (int i = 0; i < 5; i++)
            {
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Runs act on the first open form of the kind that suits, once it shows; a modal dialog
        /// that the next call opens is thus answered from inside its own message loop.
        /// </summary>
        public static void WhenShown(Func<Form, bool> suits, Action<Form> act)
        {
            Timer timer = new Timer() { Interval = 50 };
            DateTime end = DateTime.Now.AddSeconds(30);
            timer.Tick += (s, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && suits(f));
                if (form != null || DateTime.Now > end)
                {
                    timer.Stop();
                    timer.Dispose();
                    if (form != null)
                    {
                        act(form);
                    }
                }
            };
            timer.Start();
        }

        public static void WhenShown<T>(Action<T> act) where T : Form
        {
            WhenShown(f => f is T, f => act((T)f));
        }

        public static T Find<T>(Control root, Func<T, bool> suits) where T : Control
        {
            foreach (Control c in root.Controls)
            {
                T found = (c as T != null && suits((T)c)) ? (T)c : Find(c, suits);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        public static void Click(Form dialog, string button)
        {
            Find<Button>(dialog, b => b.Text == button && b.Visible).PerformClick();
        }
    }
}
