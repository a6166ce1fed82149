// Stand-in for the Windows Service Control Manager as System.ServiceProcess.ServiceController
// reaches it (Mono's own ServiceController throws NotImplementedException on Linux).
// The installed services are the entries of a table, services.xml, in the folder that the
// SERVICE_TABLE_PATH environment variable names (else the program's folder):
//   <services>
//     <service name="MongoDB" displayName="MongoDB" directory="/opt/db" command="mono /opt/db/mongod.exe --dbpath /data" />
//   </services>
// "command" is a shell command line that runs the service in the foreground. Start runs it in a
// session of its own, output appended to <name>.log beside the table, and writes its pid into the
// entry; Stop sends SIGTERM to that session; the service is Running while the pid lives.
// Only the members that the product's code calls are here. The class sits in the namespace
// RennoNor, so code under RennoNor.* finds it before the framework's type that
// "using System.ServiceProcess;" imports; ServiceControllerStatus stays the framework's enum.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.ServiceProcess;
using System.Threading;
using System.Xml.Linq;

namespace RennoNor
{
    /// <summary>
    /// One installed service of the table; the status is read when first asked and kept until
    /// <see cref="Refresh"/>.
    /// </summary>
    public class ServiceController
    {
        /// <summary>
        /// The environment variable that names the folder of services.xml.
        /// </summary>
        public const string TablePathVariable = "SERVICE_TABLE_PATH";

        private ServiceControllerStatus? status;

        public ServiceController(string name)
        {
            ServiceName = name;
            DisplayName = ServiceTable.Update(table =>
            {
                XElement entry = ServiceTable.Find(table, name);
                return entry == null ? name : ServiceTable.DisplayName(entry);
            });
        }

        private ServiceController(XElement entry)
        {
            ServiceName = (string)entry.Attribute("name");
            DisplayName = ServiceTable.DisplayName(entry);
        }

        public string ServiceName { get; private set; }

        public string DisplayName { get; private set; }

        public ServiceControllerStatus Status
        {
            get
            {
                if (status == null)
                {
                    status = ServiceTable.Update(table => ServiceTable.StatusOf(Entry(table)));
                }
                return status.Value;
            }
        }

        public bool CanStop
        {
            get { return Status == ServiceControllerStatus.Running; }
        }

        /// <summary>
        /// Every service of the table, in the table's order.
        /// </summary>
        public static ServiceController[] GetServices()
        {
            return ServiceTable.Update(table => table.Elements("service")
                .Where(e => !string.IsNullOrEmpty((string)e.Attribute("name")))
                .Select(e => new ServiceController(e))
                .ToArray());
        }

        public void Refresh()
        {
            status = null;
        }

        /// <summary>
        /// Runs the service's command in a session of its own and notes its pid.
        /// </summary>
        public void Start()
        {
            ServiceTable.Update(table =>
            {
                XElement entry = Entry(table);
                if (ServiceTable.StatusOf(entry) != ServiceControllerStatus.Stopped)
                {
                    throw new InvalidOperationException(string.Format("An instance of the service {0} is already running.", ServiceName));
                }
                string directory = (string)entry.Attribute("directory");
                var info = new ProcessStartInfo("setsid", "/bin/sh -c 'eval \"exec $SERVICE_COMMAND\" >>\"$SERVICE_LOG\" 2>&1 </dev/null'")
                {
                    UseShellExecute = false,
                    WorkingDirectory = string.IsNullOrEmpty(directory) ? ServiceTable.Folder : directory
                };
                info.EnvironmentVariables["SERVICE_COMMAND"] = (string)entry.Attribute("command") ?? string.Empty;
                info.EnvironmentVariables["SERVICE_LOG"] = Path.Combine(ServiceTable.Folder, ServiceName + ".log");
                using (Process process = Process.Start(info))
                {
                    entry.SetAttributeValue("pid", process.Id);
                    entry.SetAttributeValue("started", ServiceTable.StartTime(process.Id));
                    entry.SetAttributeValue("stopping", null);
                }
                return true;
            });
            Refresh();
        }

        /// <summary>
        /// Sends SIGTERM to the service's session; the service reads StopPending until it is gone.
        /// </summary>
        public void Stop()
        {
            ServiceTable.Update(table =>
            {
                XElement entry = Entry(table);
                if (ServiceTable.StatusOf(entry) == ServiceControllerStatus.Stopped)
                {
                    throw new InvalidOperationException(string.Format("Cannot stop {0} service on computer '.'.", ServiceName));
                }
                using (Process kill = Process.Start(new ProcessStartInfo("kill", "-TERM -- -" + (string)entry.Attribute("pid")) { UseShellExecute = false }))
                {
                    kill.WaitForExit();
                }
                entry.SetAttributeValue("stopping", "true");
                return true;
            });
            Refresh();
        }

        /// <summary>
        /// Polls the status until it is the one asked for; throws the framework's
        /// TimeoutException when the time runs out first.
        /// </summary>
        public void WaitForStatus(ServiceControllerStatus desiredStatus, TimeSpan timeout)
        {
            DateTime end = DateTime.UtcNow + timeout;
            while (true)
            {
                Refresh();
                if (Status == desiredStatus)
                {
                    return;
                }
                if (DateTime.UtcNow >= end)
                {
                    throw new System.ServiceProcess.TimeoutException(string.Format("Time out has expired and the operation has not been completed."));
                }
                Thread.Sleep(250);
            }
        }

        private XElement Entry(XElement table)
        {
            XElement entry = ServiceTable.Find(table, ServiceName);
            if (entry == null)
            {
                throw new InvalidOperationException(string.Format("Service {0} was not found on computer '.'.", ServiceName));
            }
            return entry;
        }
    }

    /// <summary>
    /// The services.xml table, read and written under an exclusive file lock so that several
    /// processes can share it.
    /// </summary>
    internal static class ServiceTable
    {
        public static string Folder
        {
            get
            {
                string folder = Environment.GetEnvironmentVariable(ServiceController.TablePathVariable);
                return string.IsNullOrEmpty(folder) ? AppDomain.CurrentDomain.BaseDirectory : folder;
            }
        }

        public static XElement Find(XElement table, string name)
        {
            return table.Elements("service").FirstOrDefault(e => (string)e.Attribute("name") == name);
        }

        public static string DisplayName(XElement entry)
        {
            string display = (string)entry.Attribute("displayName");
            return string.IsNullOrEmpty(display) ? (string)entry.Attribute("name") : display;
        }

        /// <summary>
        /// Running while the noted pid is the same live process (same start time), StopPending
        /// once a stop was asked; otherwise Stopped, and the stale pid is cleared.
        /// </summary>
        public static ServiceControllerStatus StatusOf(XElement entry)
        {
            int pid;
            if (int.TryParse((string)entry.Attribute("pid"), out pid)
                && StartTime(pid) == (string)entry.Attribute("started"))
            {
                return (string)entry.Attribute("stopping") == "true" ? ServiceControllerStatus.StopPending : ServiceControllerStatus.Running;
            }
            entry.SetAttributeValue("pid", null);
            entry.SetAttributeValue("started", null);
            entry.SetAttributeValue("stopping", null);
            return ServiceControllerStatus.Stopped;
        }

        /// <summary>
        /// Field 22 of /proc/[pid]/stat (the start time in clock ticks); null when the process is
        /// gone or a zombie.
        /// </summary>
        public static string StartTime(int pid)
        {
            try
            {
                string stat = File.ReadAllText(string.Format(CultureInfo.InvariantCulture, "/proc/{0}/stat", pid));
                string[] fields = stat.Substring(stat.LastIndexOf(')') + 2).Split(' ');
                return fields[0] == "Z" || fields[0] == "X" ? null : fields[19];
            }
            catch (IOException)
            {
                return null;
            }
            catch (UnauthorizedAccessException)
            {
                return null;
            }
        }

        /// <summary>
        /// Runs change on the table under the lock and writes the table back when it changed.
        /// </summary>
        public static T Update<T>(Func<XElement, T> change)
        {
            Directory.CreateDirectory(Folder);
            string path = Path.Combine(Folder, "services.xml");
            using (FileStream stream = Open(path))
            {
                XElement table = stream.Length == 0 ? new XElement("services") : XElement.Load(stream);
                string before = table.ToString();
                T result = change(table);
                if (table.ToString() != before)
                {
                    stream.SetLength(0);
                    table.Save(stream);
                }
                return result;
            }
        }

        private static FileStream Open(string path)
        {
            for (int tries = 0; ; tries++)
            {
                try
                {
                    return new FileStream(path, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None);
                }
                catch (IOException) when (tries < 200)
                {
                    Thread.Sleep(50);
                }
            }
        }
    }
}
