using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace evralia.Tests
{
    /// <summary>
    /// Shared test helpers: the sample database, controls found by name, and modal dialogs that
    /// the test answers itself.
    /// </summary>
    public static class Support
    {
        /// <summary>
        /// Loads db/schema.sql again, so every test starts from the sample data.
        /// </summary>
        public static void ResetDatabase()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "db", "schema.sql")))
            {
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            }
            ProcessStartInfo info = new ProcessStartInfo("mariadb")
            {
                RedirectStandardInput = true,
                RedirectStandardError = true,
                UseShellExecute = false,
            };
            using (Process p = Process.Start(info))
            {
                p.StandardInput.Write(File.ReadAllText(Path.Combine(dir, "db", "schema.sql")));
                p.StandardInput.Close();
                string error = p.StandardError.ReadToEnd();
                p.WaitForExit();
                Assert.True(p.ExitCode == 0, error);
            }
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Runs the action; each dialog that it opens (a MessageShow or a message box) is read
        /// and closed. Returns the messages of the MessageShow dialogs in order, and the number
        /// of dialogs closed in all through <paramref name="closed"/>.
        /// </summary>
        public static List<string> AnswerDialogs(Action action, out int closed)
        {
            List<string> messages = new List<string>();
            HashSet<Form> before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            int count = 0;
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (before.Contains(f) || !f.Modal)
                    {
                        continue;
                    }
                    if (f is MessageShow)
                    {
                        messages.Add(Find<Label>(f, "labelMessage").Text);
                    }
                    count++;
                    f.Close();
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
            closed = count;
            return messages;
        }

        public static List<string> AnswerDialogs(Action action)
        {
            int closed;
            return AnswerDialogs(action, out closed);
        }
    }
}
