using System;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace ClipboardSms.Tests
{
    /// <summary>
    /// Runs a part of the program on an STA thread and answers its modal dialogs, one step after
    /// the other, from a WinForms timer.
    /// </summary>
    static class Ui
    {
        public class Step
        {
            public Func<Form, bool> Match;
            public Action<Form> Act;
        }

        /// <summary>
        /// Acts on the dialog of that type once it shows and, where given, is ready.
        /// </summary>
        public static Step On<T>(Action<T> act, Func<T, bool> ready = null) where T : Form
        {
            return new Step { Match = f => f is T && (ready == null || ready((T)f)), Act = f => act((T)f) };
        }

        /// <summary>
        /// Answers the message box with that caption by its button's text ("Yes", "OK").
        /// </summary>
        public static Step Answer(string caption, string button)
        {
            return new Step
            {
                Match = f => f.Text == caption && f.GetType().Name == "MessageBoxForm",
                Act = f => f.Controls.OfType<Button>().Single(b => b.Text == button).PerformClick()
            };
        }

        public static T Get<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        public static void Run(Action body, params Step[] steps)
        {
            Exception error = null;
            int next = 0;
            Thread thread = new Thread(() =>
            {
                DateTime deadline = DateTime.Now.AddSeconds(60);
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
                Action<Exception> fail = ex => error = error ?? ex;
                timer.Tick += (s, e) =>
                {
                    // After a failure, every tick closes what is open, as a form behind a
                    // nested dialog closes only once that dialog has.
                    if (error != null)
                    {
                        foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                            open.Close();
                        return;
                    }
                    Form form = next < steps.Length
                        ? Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && steps[next].Match(f)) : null;
                    if (form != null)
                    {
                        // Acted on from the message loop rather than in the tick, because a timer
                        // does not tick again while its handler runs, as in a nested dialog.
                        Step step = steps[next++];
                        form.BeginInvoke((Action)(() =>
                        {
                            try
                            {
                                step.Act(form);
                            }
                            catch (Exception ex)
                            {
                                fail(ex);
                            }
                        }));
                    }
                    else if (DateTime.Now > deadline)
                        fail(new TimeoutException("step " + next + " found no dialog"));
                };
                timer.Start();
                try
                {
                    body();
                }
                catch (Exception ex)
                {
                    error = error ?? ex;
                }
                timer.Dispose();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
            Assert.Equal(steps.Length, next);
        }
    }
}
