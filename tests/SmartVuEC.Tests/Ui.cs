using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace SmartVuEC.Tests
{
    /// <summary>
    /// Runs the program's windows on one UI thread for the whole run, pumps its messages while a test waits,
    /// and answers the modal dialogs (message boxes, ShowDialog) that the code under test opens.
    /// </summary>
    public static class Ui
    {
        /// <summary>
        /// All work for the UI thread passes through this queue; answers and answered are only
        /// touched on that thread.
        /// </summary>
        private static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
        private static readonly Queue<Action<Form>> answers = new Queue<Action<Form>>();
        private static readonly HashSet<Form> answered = new HashSet<Form>();
        private static System.Windows.Forms.Timer dialogTimer;

        /// <summary>The text of each dialog answered: its title, a newline, its message.</summary>
        public static readonly List<string> Dialogs = new List<string>();

        static Ui()
        {
            Thread thread = new Thread(() =>
            {
                foreach (Action action in work.GetConsumingEnumerable())
                {
                    action();
                }
            });
            // WinForms windows and modal dialogs need a single-threaded apartment.
            thread.SetApartmentState(ApartmentState.STA);
            // A background thread keeps the process from hanging on it when the test run ends.
            thread.IsBackground = true;
            thread.Start();
        }

        public static void Run(Action action)
        {
            ExceptionDispatchInfo error = null;
            ManualResetEventSlim done = new ManualResetEventSlim();
            work.Add(() =>
            {
                try
                {
                    action();
                }
                catch (Exception ex)
                {
                    // The exception is captured so it can be rethrown on the test thread with its
                    // original stack trace.
                    error = ExceptionDispatchInfo.Capture(ex);
                }
                finally
                {
                    // Answers that were queued but never used are dropped, so they cannot answer a
                    // dialog in the next test.
                    answers.Clear();
                    done.Set();
                }
            });
            done.Wait();
            if (error != null)
            {
                error.Throw();
            }
        }

        /// <summary>Pumps messages until the condition holds; fails after the time-out.</summary>
        public static void WaitFor(Func<bool> condition, int milliseconds = 15000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            // Tests run on the UI thread, so timers and handlers only run during DoEvents; a
            // condition that already holds returns at once without pumping.
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out waiting");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public static void Pump(int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>Answers the next modal dialog that opens (in order of the calls).</summary>
        public static void OnDialog(Action<Form> answer)
        {
            answers.Enqueue(answer);
            if (dialogTimer == null)
            {
                StartTimer();
            }
        }

        private static void StartTimer()
        {
            dialogTimer = new System.Windows.Forms.Timer { Interval = 50 };
            dialogTimer.Tick += AnswerDialog;
            dialogTimer.Start();
        }

        /// <summary>Answers the next dialog by clicking its button with this text.</summary>
        public static void OnDialog(string button)
        {
            OnDialog(dialog => Click(dialog, button));
        }

        private static void AnswerDialog(object sender, EventArgs e)
        {
            if (answers.Count == 0)
            {
                return;
            }
            foreach (Form form in Application.OpenForms)
            {
                // The answered set keeps a dialog that is still closing from taking a second
                // answer.
                if (form.Modal && form.Visible && !answered.Contains(form))
                {
                    answered.Add(form);
                    Dialogs.Add(form.Text + "\n" + MessageOf(form));
                    // a fresh timer answers the dialogs that this answer opens (a timer does not tick inside its own Tick)
                    dialogTimer.Stop();
                    StartTimer();
                    answers.Dequeue()(form);
                    return;
                }
            }
        }

        private static string MessageOf(Form form)
        {
            FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            // Forms without that field give an empty message.
            return text == null ? "" : (string)text.GetValue(form);
        }

        public static void Click(Control parent, string buttonText)
        {
            // Mnemonic ampersands are removed, so "&OK" matches "OK".
            Button button = Find<Button>(parent, b => b.Text.Replace("&", "") == buttonText);
            Assert.True(button != null, "no button " + buttonText + " on " + parent.Text);
            button.PerformClick();
        }

        /// <summary>
        /// Searches depth first, returns the first match in control order, and returns null when
        /// nothing matches.
        /// </summary>
        public static T Find<T>(Control parent, Func<T, bool> match) where T : Control
        {
            foreach (Control control in parent.Controls)
            {
                T found = control as T;
                if (found != null && match(found))
                {
                    return found;
                }
                found = Find(control, match);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        /// <summary>A field of the object, private ones too (the windows keep most of their controls private).</summary>
        public static T Field<T>(object owner, string name)
        {
            FieldInfo field = owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
            // A name that does not exist leaves field null and fails here.
            return (T)field.GetValue(owner);
        }

        /// <summary>Calls a method of the object, private ones too (event handlers of the windows).</summary>
        public static object Call(object owner, string name, params object[] arguments)
        {
            MethodInfo method = owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
            try
            {
                return method.Invoke(owner, arguments);
            }
            catch (TargetInvocationException ex)
            {
                // The inner exception is rethrown so tests see the handler's own error rather than
                // the reflection wrapper; Throw never returns, and the throw after it only gives
                // that path an ending.
                ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                throw;
            }
        }
    }
}
