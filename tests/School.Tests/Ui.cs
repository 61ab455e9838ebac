using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace School.Tests
{
    // Drives windows as a person would, on the test's own thread (DESIGN.md, "Tests of windows").
    internal static class Ui
    {
        // The unit file where the goods window reads it: the project's own dw.ini, laid anew.
        public static string DwIni()
        {
            string path = Application.StartupPath + "/dw.ini";
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "dw.ini"), path, true);
            return path;
        }

        public static T Find<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        // Runs the action while a timer answers every window that opens over it; returns the
        // text of each message box that it closed.
        public static List<string> Answering(Action action, Action<Form> onDialog = null)
        {
            List<string> messages = new List<string>();
            HashSet<Form> before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            Timer timer = new Timer { Interval = 300 };
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => !before.Contains(f)).ToList())
                {
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        messages.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                        f.Close();
                    }
                    else if (onDialog != null)
                    {
                        before.Add(f);
                        onDialog(f);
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
            return messages;
        }
    }
}
