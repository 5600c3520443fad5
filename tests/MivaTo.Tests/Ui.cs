/*
 * Runs test bodies on one background STA thread that its static constructor starts and that works
 * through a blocking queue in order. Run queues a body and blocks the caller until it ends,
 * passing on any exception. Start pairs Answer with Login, so the login dialog is filled in while
 * Pump keeps messages flowing until the main grid has rows. Call and Get reach private handlers
 * and fields by reflection. RunProgram starts the built exe under mono as a child process, and
 * NewFolder gives each test an empty folder.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace MivaTo.Tests
{
    /// <summary>
    /// Runs test bodies on one long-lived UI thread, calls the program's own handlers as a click
    /// would, answers its modal windows, and starts MivaTo.exe as a user does from the command line.
    /// </summary>
    static class Ui
    {
        /// <summary>
        /// Only one thread consumes this queue, so bodies from all tests run one at a time in the
        /// order they were added.
        /// </summary>
        static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

        static Ui()
        {
            // GetConsumingEnumerable blocks while the queue is empty. Nothing in this class calls
            // CompleteAdding, so the loop never ends; being a background thread, it does not keep
            // the process alive.
            var thread = new Thread(() => { foreach (var action in work.GetConsumingEnumerable()) action(); });
            thread.IsBackground = true;
            // Windows Forms needs an STA thread, and the apartment state must be set before Start.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        public static void Run(Action body)
        {
            Exception error = null;
            var done = new ManualResetEvent(false);
            work.Add(() =>
            {
                try { body(); }
                catch (Exception e) { error = e; }
                finally { done.Set(); }
            });
            done.WaitOne();
            // The original exception becomes the inner exception, keeping the UI thread's stack
            // trace. Run must not be called from that thread itself, or the body would wait for
            // itself.
            if (error != null)
                throw new Exception(error.Message, error);
        }

        /// <summary>
        /// Returns once until is true or the time runs out, without saying which; callers check the
        /// outcome themselves.
        /// </summary>
        public static void Pump(Func<bool> until, int seconds = 120)
        {
            var watch = Stopwatch.StartNew();
            while (!until() && watch.Elapsed.TotalSeconds < seconds)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        public static object Call(object target, string name, params object[] args)
        {
            // GetMethod returns null for an unknown name, and Invoke then throws. Overloads
            // sharing the name make GetMethod throw AmbiguousMatchException.
            var method = target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
            // Unwrapping lets assertions see the handler's own exception type.
            try { return method.Invoke(target, args); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        public static T Get<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).GetValue(target);
        }

        public static IEnumerable<string> Column(DataGridView grid, string column)
        {
            // Convert.ToString turns a null cell value into "".
            return grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[column].Value));
        }

        /// <summary>While the result is not disposed, every modal window that opens is handed to
        /// answer; a window it does not take (returns false) is closed with its first button.</summary>
        public static IDisposable Answer(Func<Form, bool> answer)
        {
            // A Forms timer ticks on the thread that created it, and only while messages are
            // pumped, i.e. inside Pump or a modal loop. Disposing the returned timer stops the
            // answers.
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            // Each form is handed to answer once, even if it stays open after the click.
            var seen = new HashSet<Form>();
            timer.Tick += (s, e) =>
            {
                // Copied with ToList because clicking or closing a form changes OpenForms during
                // the loop.
                foreach (var form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!form.Modal || !form.Visible || seen.Contains(form))
                        continue;
                    seen.Add(form);
                    if (!answer(form))
                    {
                        // Only the form's direct controls are searched, so a form whose buttons
                        // sit in a panel is closed instead.
                        var button = form.Controls.OfType<Button>().FirstOrDefault();
                        if (button != null) button.PerformClick(); else form.Close();
                    }
                }
            };
            timer.Start();
            return timer;
        }

        /// <summary>Answers the login dialog the way a user signs in with a password.</summary>
        public static Func<Form, bool> Login(string server, string user = StandInServer.User, string password = StandInServer.Password)
        {
            return form =>
            {
                if (!(form is FLogin))
                    return false;
                // Find with true also searches nested controls; [0] throws if the control is
                // absent.
                form.Controls.Find("textBoxServer", true)[0].Text = server;
                form.Controls.Find("textBoxUsername", true)[0].Text = user;
                form.Controls.Find("textBoxPassword", true)[0].Text = password;
                ((Button)form.Controls.Find("buttonLogin", true)[0]).PerformClick();
                // Returning true keeps Answer from also clicking the first button.
                return true;
            };
        }

        /// <summary>On the UI thread: signs in through the login dialog and shows the main window
        /// with the loaded inventory.</summary>
        public static FMain Start(string server)
        {
            // Ends any session left by an earlier test before this window signs in.
            VISDK.Disconnect();
            using (Answer(Login(server)))
            {
                var main = new FMain();
                main.Show();
                // The login answer is active while Show and Pump run. A timeout after 120 s does
                // not throw, and the window is returned anyway.
                Pump(() => Get<DataGridView>(main, "dataGridvInfo").Rows.Count > 0);
                return main;
            }
        }

        /// <summary>Starts MivaTo.exe with the arguments and returns its exit code.</summary>
        public static int RunProgram(params string[] args)
        {
            var info = new ProcessStartInfo("mono", "\"" + Path.Combine(StandInServer.Root, "src/bin/Debug/net48/MivaTo.exe") + "\" " +
                                            string.Join(" ", args.Select(a => "\"" + a + "\"")))
            {
                UseShellExecute = false,
                WorkingDirectory = Path.GetTempPath(),
            };
            // MONO_IOMAP=all makes Mono ignore case and separator differences in file paths.
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (var process = Process.Start(info))
            {
                // 300000 ms is five minutes; after that the process is killed and the test fails.
                if (!process.WaitForExit(300000))
                {
                    process.Kill();
                    throw new TimeoutException("MivaTo did not end");
                }
                return process.ExitCode;
            }
        }

        public static string NewFolder()
        {
            // The "N" format gives 32 hex digits without dashes, so each call makes a new folder.
            // Folders are not deleted afterwards.
            var path = Path.Combine(Path.GetTempPath(), "mivato-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(path);
            return path;
        }
    }
}
