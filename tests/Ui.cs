using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    /// <summary>Drives the forms as a user does: pumps their messages, clicks, answers dialogs.</summary>
    internal static class Ui
    {
        /// <summary>The folder beside the program, where both programs keep their files.</summary>
        public static string ProgramFolder
        {
            get { return Path.GetDirectoryName(Application.ExecutablePath) + Path.DirectorySeparatorChar; }
        }

        public static void DeleteProgramFiles(params string[] patterns)
        {
            foreach (string pattern in patterns)
                foreach (string file in Directory.GetFiles(ProgramFolder, pattern)) File.Delete(file);
        }

        private static readonly MethodInfo raiseIdle = typeof(Application).GetMethod("RaiseIdle", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);

        /// <summary>
        /// Lets the form run until the condition holds; false when it never did. Like a message
        /// loop, it raises Application.Idle each time the queue has run empty.
        /// </summary>
        public static bool Until(Func<bool> condition, int milliseconds = 10000)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > milliseconds) return false;
                Application.DoEvents();
                raiseIdle.Invoke(null, new object[] { EventArgs.Empty });
                Thread.Sleep(20);
            }
            return true;
        }

        public static void Wait(int milliseconds)
        {
            Until(() => false, milliseconds);
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        public static void Click(Control parent, string name)
        {
            Find<Button>(parent, name).PerformClick();
            Wait(50);
        }

        /// <summary>Holds a button down for the given time, as a mouse press does, and lets the release land.</summary>
        public static void Press(Control parent, string name, int milliseconds)
        {
            Control button = parent.Controls.Find(name, true).Single();
            var args = new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0);
            Invoke(button, "OnMouseDown", args);
            Wait(milliseconds);
            Invoke(button, "OnMouseUp", args);
            Wait(300);
        }

        public static object Invoke(object target, string method, params object[] args)
        {
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (m != null) return m.Invoke(target, args);
            }
            throw new MissingMethodException(target.GetType().Name, method);
        }

        private static System.Windows.Forms.Timer waiting;

        /// <summary>
        /// Runs the action on the next dialog of the given type name that opens (a message box is
        /// "MessageBoxForm"), from a timer on this thread, so it also runs inside ShowDialog. Only
        /// the latest such wait is armed.
        /// </summary>
        public static Dialog OnDialog(string typeName, Action<Form> action)
        {
            var dialog = new Dialog();
            if (waiting != null) waiting.Dispose();
            var timer = waiting = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == typeName && f.Visible);
                if (form == null) return;
                timer.Stop();
                dialog.Text = form.GetType().Name == "MessageBoxForm"
                    ? (string)form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form)
                    : form.Text;
                action(form);
                dialog.Seen = true;
            };
            timer.Start();
            return dialog;
        }

        /// <summary>Answers the next message box with the given button and keeps its text.</summary>
        public static Dialog Answer(DialogResult result)
        {
            return OnDialog("MessageBoxForm", f => f.DialogResult = result);
        }

        /// <summary>Opens the history with the given button; the files it lists, once drawn.</summary>
        public static string[] History(Control app, string button)
        {
            string[] listed = null;
            Dialog history = OnDialog("HistoryForm", form =>
            {
                var list = Find<ListView>(form, "listView1");
                list.Refresh();
                listed = list.Items.Cast<ListViewItem>().Select(item => item.Name).ToArray();
                form.Close();
            });
            Click(app, button);
            Assert.True(history.Seen);
            return listed;
        }

        /// <summary>
        /// Runs the action on three threads at once, each 400 times over with its thread's number
        /// (0 to 2), and waits for all three to end.
        /// </summary>
        public static void ThreeAtOnce(Action<int> action)
        {
            var threads = Enumerable.Range(0, 3).Select(k => new Thread(() =>
            {
                for (int round = 0; round < 400; round++) action(k);
            })).ToList();
            threads.ForEach(thread => thread.Start());
            Assert.All(threads, thread => Assert.True(thread.Join(60000)));
        }

        public class Dialog
        {
            public bool Seen;
            public string Text;
        }
    }
}
