using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace daltavik.Tests
{
    /// <summary>
    /// Runs an action that opens modal windows, closing each one once it is shown and keeping
    /// it (with its type) for the test to read.
    /// </summary>
    public static class Dialogs
    {
        public static List<Form> CloseAll(Action action, params Type[] types)
        {
            List<Form> seen = new List<Form>();
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                foreach (Form f in new List<Form>(Application.OpenForms.Cast()))
                {
                    if (f.Visible && Array.Exists(types, t => t.IsInstanceOfType(f)))
                    {
                        seen.Add(f);
                        f.Close();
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
                timer.Stop();
                timer.Dispose();
            }
            return seen;
        }

        private static IEnumerable<Form> Cast(this FormCollection forms)
        {
            foreach (Form f in forms)
            {
                yield return f;
            }
        }

        /// <summary>
        /// A non-public member of the program, read or called as the program itself does.
        /// </summary>
        public static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic
                | System.Reflection.BindingFlags.Public).Invoke(target, args);
        }

        public static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic
                | System.Reflection.BindingFlags.Public).GetValue(target);
        }
    }
}
