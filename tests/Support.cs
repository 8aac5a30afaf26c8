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

        /// <summary>
        /// Clicks a control that has no PerformClick, such as a PictureBox.
        /// </summary>
        public static void Click(Control control)
        {
            typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(control, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// Runs the action and closes the modal dialog it opens with the dialog's own button.
        /// </summary>
        public static void CloseWithItsButton(Action action, string button)
        {
            HashSet<Form> before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !before.Contains(f) && f.Modal);
                if (dialog != null)
                {
                    timer.Stop();
                    Find<Button>(dialog, button).PerformClick();
                }
            };
            timer.Start();
            action();
            timer.Dispose();
        }

        /// <summary>
        /// Whether the window system still passes input to the control's window: Mono keeps a
        /// page disabled when a modal dialog over it ends badly.
        /// </summary>
        public static bool AcceptsInput(Control control)
        {
            Type xplat = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUI");
            return (bool)xplat.GetMethod("IsEnabled", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public)
                .Invoke(null, new object[] { control.Handle });
        }

        public static List<string> AnswerDialogs(Action action)
        {
            int closed;
            return AnswerDialogs(action, out closed);
        }
    }
}
