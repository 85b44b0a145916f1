/*
 * Gives each test a fresh Form1 on its own STA thread and rethrows the test's failure on the
 * caller's thread. Raise calls a control's protected On methods by reflection, Pump spins the
 * message loop until a condition holds or time runs out, and Answer closes message boxes from a
 * timer. Site runs the server process and keeps its output lines, so tests can check which
 * requests arrived.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

namespace garvedex.Tests
{
    //Drives Form1 as Program starts it, each test on a thread and message queue of its own.
    internal static class Ui
    {
        public static void WithForm(Action<Form1> body)
        {
            Exception error = null;
            var thread = new Thread(() =>
            {
                // The form is made on the worker thread, so its window and messages belong to that
                // thread's queue.
                var form = new Form1();
                try
                {
                    form.Show();
                    // Load's version check must reach the site before the body runs; after the
                    // default 10 s the body runs regardless.
                    Pump(() => Site.Logged("checkves.php")); //the version check from Load is answered
                    body(form);
                }
                catch (Exception e)
                {
                    error = e;
                }
                // The form is disposed even after a failure, because the catch lets the thread
                // reach this line.
                form.Dispose();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (error != null)
            {
                // Capture rethrows with the original stack trace, so the test fails at the real
                // assertion.
                ExceptionDispatchInfo.Capture(error).Throw();
            }
        }

        //Raises a control's own event, as a click or the mouse would.
        public static void Raise(Control control, string method, EventArgs e)
        {
            // The method name must be one that Control declares, such as OnClick. Invoke
            // dispatches virtually, so the control's overrides and its event handlers run.
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
        }

        public static void Pump(Func<bool> until, int milliseconds = 10000)
        {
            var clock = Stopwatch.StartNew();
            // Returns silently on timeout, so callers assert afterwards.
            while (!until() && clock.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        //Gives the message box that comes up during the action (on any thread) this answer; returns its text, or null when none came.
        public static string Answer(DialogResult answer, Action action)
        {
            string text = null;
            using (var timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                // A WinForms timer also ticks inside the modal loop of a message box shown on this
                // thread, so it can answer a box that blocks the action.
                timer.Tick += delegate
                {
                    // This is Mono's message box window. ToArray copies the open forms first,
                    // since the collection can change as boxes open and close.
                    Form box = Application.OpenForms.Cast<Form>().ToArray().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                    if (box != null && text == null)
                    {
                        text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                        // Setting DialogResult closes the modal box; BeginInvoke does this on the
                        // box's own thread.
                        box.BeginInvoke((Action)(() => box.DialogResult = answer));
                    }
                };
                timer.Start();
                action();
                Pump(() => text != null, 3000);
            }
            return text;
        }

        //The stand-in site from stubs/, run as its own process beside the program.
        public static class Site
        {
            private static Process server;
            private static readonly List<string> log = new List<string>();

            public static void Start(string latest)
            {
                Stop();
                lock (log)
                {
                    log.Clear();
                }
                server = Process.Start(new ProcessStartInfo("mono", "server.exe " + latest) { WorkingDirectory = Application.StartupPath, UseShellExecute = false, RedirectStandardOutput = true });
                server.OutputDataReceived += (sender, e) =>
                {
                    lock (log)
                    {
                        // Output arrives on another thread, hence the lock; the null line sent
                        // when output ends is kept as empty.
                        log.Add(e.Data ?? "");
                    }
                };
                server.BeginOutputReadLine();
                // Waits up to 10 s for the server to print listening before any test talks to it.
                Pump(() => Logged("listening"));
                if (!Logged("listening"))
                {
                    throw new InvalidOperationException("the stand-in site did not start: is port 80 taken?");
                }
            }

            public static void Stop()
            {
                if (server != null)
                {
                    server.Kill();
                    // Waiting for the exit frees the port before the next Start.
                    server.WaitForExit();
                    server.Dispose();
                    server = null;
                }
            }

            public static bool Logged(string text)
            {
                lock (log)
                {
                    return log.Any(line => line.Contains(text));
                }
            }
        }

        //Run by Closing_the_main_window_ends_the_program as a process of its own: closing Form2 ends it with 0.
        public static int Main()
        {
            var form = new Form1();
            form.Show();
            form.username.Text = "demo";
            form.pswd.Text = "demo123";
            Raise(form.PictureBox3, "OnClick", EventArgs.Empty);
            My.MyProject.Forms.Form2.Close();
            // Reached only if closing Form2 left the process running, which gives the test a
            // nonzero exit code.
            return 1;
        }
    }
}
