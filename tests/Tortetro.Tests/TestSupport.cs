using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace Tortetro.Tests
{
    /// <summary>
    /// Shared test support: a temp folder per test for the user's files and the registry, and an
    /// answerer for the message boxes a job shows.
    /// </summary>
    internal static class TestSupport
    {
        /// <summary>
        /// Makes a temp folder and points HOME, the XDG folders (Mono reads them for the
        /// configuration and data folders) and the registry into it.
        /// </summary>
        public static string Isolate(string name)
        {
            string temp = Path.Combine(Path.GetTempPath(), "tortetro-" + name + "-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(temp);
            Environment.SetEnvironmentVariable("HOME", Path.Combine(temp, "home"));
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(temp, "home", ".config"));
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(temp, "home", ".local", "share"));
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(temp, "registry"));
            return temp;
        }

        /// <summary>
        /// Answers each message box with its first button (Yes or OK, or the button whose text is
        /// given) and hands its text to seen. Stop the returned timer after the job.
        /// </summary>
        public static Timer AnswerMessageBoxes(Action<string> seen, string button = null)
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms)
                {
                    FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (text == null || form.Controls.Count == 0)
                        continue;
                    seen((string)text.GetValue(form));
                    Button answer = (Button)form.Controls[0];
                    foreach (Control c in form.Controls)
                        if (button != null && c.Text == button) answer = (Button)c;
                    answer.PerformClick();
                    return;
                }
            };
            timer.Start();
            return timer;
        }

        /// <summary>A field of o, also a private one of a base class.</summary>
        public static T Field<T>(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (f != null) return (T)f.GetValue(o);
            }
            throw new MissingFieldException(name);
        }

        /// <summary>Runs act on the form (by Name or type name) as soon as it is open, e.g. a modal dialog; stop the timer if it may not open.</summary>
        public static Timer When(string name, Action<Form> act)
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                    if (f.Name == name || f.GetType().Name == name) { timer.Stop(); act(f); return; }
            };
            timer.Start();
            return timer;
        }
    }
}
