/*
 * Shared setup for the service management tool tests. ToolFixture creates per-run folders for the
 * database store, service table and task store, and exports them through environment variables. It
 * also starts a private Xvfb when DISPLAY is unset. Install writes a services.xml whose entries
 * only run sleep, after stopping whatever is running. Private reaches non-public members by
 * reflection, and Answer clicks message-box buttons from a background thread so modal prompts do
 * not block a test. Test parallelization is off for the assembly because all tests share these
 * process-wide variables, the services and the display.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RennoNor.Veldetia.ServiceManagementTool.Tests
{
    /// <summary>
    /// Gives the tests their own database store, service table and task store in a temporary
    /// folder, and an X display (a private Xvfb when none is set) for the forms.
    /// </summary>
    public sealed class ToolFixture : IDisposable
    {
        private readonly Process xvfb;

        public ToolFixture()
        {
            Root = Path.Combine(Path.GetTempPath(), "smt-tests-" + Guid.NewGuid().ToString("N"));
            // Each variable gets its own subfolder under Root, named after it, and the process
            // environment is set so that the tool code and child processes read these folders.
            foreach (string name in new[] { "MONGO_STORE_PATH", "SERVICE_TABLE_PATH", "TASKSCHEDULER_PATH" })
            {
                string folder = Path.Combine(Root, name);
                Directory.CreateDirectory(folder);
                Environment.SetEnvironmentVariable(name, folder);
            }
            if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("DISPLAY")))
            {
                // Picks the first display number from 70 to 99 that has no lock file in /tmp;
                // First throws if all thirty are taken.
                int display = Enumerable.Range(70, 30).First(n => !File.Exists("/tmp/.X" + n + "-lock"));
                xvfb = Process.Start(new ProcessStartInfo("Xvfb", ":" + display + " -screen 0 1280x800x24 -nolisten tcp") { UseShellExecute = false });
                // Waits up to 10 seconds, 100 ms at a time, for the display's socket to appear
                // before exporting DISPLAY; the loop ends either way.
                for (int i = 0; i < 100 && !File.Exists("/tmp/.X11-unix/X" + display); i++)
                {
                    Thread.Sleep(100);
                }
                Environment.SetEnvironmentVariable("DISPLAY", ":" + display);
            }
        }

        public string Root { get; private set; }

        /// <summary>
        /// Creates the named subfolder under Root if needed and returns its path; calling it twice
        /// with one name returns the same folder.
        /// </summary>
        public string Folder(string name)
        {
            string folder = Path.Combine(Root, name);
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// Installs services that just wait, under the names the tool manages.
        /// </summary>
        public void Install(params string[] names)
        {
            // Running services are stopped before their table is replaced; with no names, the
            // table is written with no services.
            StopAll();
            // Every service runs sleep 300, so it stays up long enough for the start and stop
            // checks.
            new XElement("services", names.Select(n => new XElement("service", new XAttribute("name", n), new XAttribute("command", "sleep 300"))))
                .Save(Path.Combine(Environment.GetEnvironmentVariable("SERVICE_TABLE_PATH"), "services.xml"));
        }

        private static void StopAll()
        {
            foreach (RennoNor.ServiceController service in RennoNor.ServiceController.GetServices())
            {
                // Only running services are stopped, and each gets up to 10 seconds to reach
                // Stopped.
                if (service.Status == System.ServiceProcess.ServiceControllerStatus.Running)
                {
                    service.Stop();
                    service.WaitForStatus(System.ServiceProcess.ServiceControllerStatus.Stopped, TimeSpan.FromSeconds(10));
                }
            }
        }

        public void Dispose()
        {
            StopAll();
            if (xvfb != null)
            {
                xvfb.Kill();
                xvfb.WaitForExit();
            }
            // Runs after services and Xvfb are stopped, and removes every folder that Folder
            // created.
            Directory.Delete(Root, true);
        }
    }

    internal static class Private
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static object Call(object target, string name, params object[] args)
        {
            try
            {
                // Single needs exactly one method with that name and argument count, so same-count
                // overloads throw; invocation errors are unwrapped so the test sees the method's
                // own exception.
                return target.GetType().GetMethods(Any).Single(m => m.Name == name && m.GetParameters().Length == args.Length).Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        public static T Get<T>(object target, string name)
        {
            // Looks up the field on the runtime type only, so private fields declared on a base
            // class are not found; a missing name makes GetField return null and the call throw.
            return (T)target.GetType().GetField(name, Any).GetValue(target);
        }

        public static void Set(object target, string name, object value)
        {
            target.GetType().GetField(name, Any).SetValue(target, value);
        }
    }

    /// <summary>
    /// Answers every message box that opens, on whatever thread, with the button of the given
    /// text, until disposed.
    /// </summary>
    internal sealed class Answer : IDisposable
    {
        private volatile bool stop;
        private readonly Thread thread;

        public Answer(string button)
        {
            thread = new Thread(() =>
            {
                while (!stop)
                {
                    try
                    {
                        // The open-forms list is copied before filtering, so the loop never walks
                        // the live collection; message boxes are matched by the runtime type name
                        // MessageBoxForm.
                        foreach (Form form in Application.OpenForms.Cast<Form>().ToList().Where(f => f.GetType().Name == "MessageBoxForm"))
                        {
                            Form box = form;
                            // BeginInvoke runs the click on the box's own UI thread; if no button
                            // has the given text, nothing happens and the box stays open for a
                            // later pass.
                            box.BeginInvoke((MethodInvoker)(() => box.Controls.OfType<Button>().FirstOrDefault(b => b.Text == button)?.PerformClick()));
                        }
                    }
                    catch (InvalidOperationException)
                    {
                        // The list of open forms changed while it was read.
                    }
                    // Checks every 200 ms; stop is volatile, so this thread sees the write made by
                    // Dispose.
                    Thread.Sleep(200);
                }
            }) { IsBackground = true };
            thread.Start();
        }

        public void Dispose()
        {
            stop = true;
            // Join waits for the current pass to end, so no new click is queued after Dispose
            // returns.
            thread.Join();
        }
    }
}
