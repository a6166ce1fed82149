using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;
using Microsoft.Win32;
using MongoDB.Driver;
using RennoNor.MitaLix.Common;
using RennoNor.MitaLix.Common.Tools;
using RennoNor.MitaLix.CoreServerData;

namespace RennoNor.Veldetia.ServiceManagementTool
{
    /// <summary>
    /// The tool's helpers: sizes, the processes that hold ports (read from /proc), versions,
    /// install paths, config values and database checks.
    /// </summary>
    public static class Common
    {
        /// <summary>
        /// The oldest MongoDB version the tool does not warn about.
        /// </summary>
        public static readonly Version RecommandMinMongoDBVersion = new Version("3.2.13");

        /// <summary>
        /// A byte count as text with the largest fitting unit: 1536 gives "1.5 KB".
        /// </summary>
        public static string FormatBytes(long bytes)
        {
            string[] units = { "B", "KB", "MB", "GB", "TB" };
            double value = bytes;
            int unit = 0;
            while (Math.Abs(value) >= 1024 && unit < units.Length - 1)
            {
                value /= 1024;
                unit++;
            }
            return string.Format(CultureInfo.InvariantCulture, "{0:0.##} {1}", value, units[unit]);
        }

        /// <summary>
        /// The names of the processes that listen on (TCP) or are bound to (UDP) any of the ports.
        /// </summary>
        public static List<string> GetProcessNameByPort(List<string> ports)
        {
            return PortOwners(ports).Select(o => o.name).Distinct().ToList();
        }

        /// <summary>
        /// As <see cref="GetProcessNameByPort"/>, leaving out the processes called name.
        /// </summary>
        public static List<string> GetProcessNameByPortExceptName(string name, List<string> ports)
        {
            return PortOwners(ports).Where(o => o.name != name).Select(o => o.name).Distinct().ToList();
        }

        /// <summary>
        /// The processes, other than those called name, that hold any of the ports.
        /// </summary>
        public static List<Process> GetProcessByPortExceptName(string name, List<string> ports)
        {
            return GetProcessDataByPortAndName(ports, name).Select(o => o.process).ToList();
        }

        /// <summary>
        /// The processes, other than those called name, that hold any of the ports: the ones a
        /// recovery kills so that the service can have its ports back.
        /// </summary>
        public static List<ProcessData> GetProcessDataByPortAndName(List<string> ports, string name)
        {
            var list = new List<ProcessData>();
            foreach (ProcessData owner in PortOwners(ports).Where(o => o.name != name))
            {
                if (list.Any(o => o.pid == owner.pid))
                {
                    continue;
                }
                try
                {
                    owner.process = Process.GetProcessById(int.Parse(owner.pid, CultureInfo.InvariantCulture));
                    list.Add(owner);
                }
                catch (ArgumentException)
                {
                    // The process ended since /proc was read.
                }
            }
            return list;
        }

        /// <summary>
        /// The lowest port that a process called name listens on or is bound to; empty when none.
        /// </summary>
        public static string GetProcessPortByName(string name)
        {
            Dictionary<long, int> owners = SocketOwners();
            return Sockets()
                .Where(s => owners.ContainsKey(s.Value) && ProcessName(owners[s.Value]) == name)
                .Select(s => s.Key)
                .OrderBy(p => p)
                .Select(p => p.ToString(CultureInfo.InvariantCulture))
                .FirstOrDefault() ?? string.Empty;
        }

        /// <summary>
        /// The version of the Core Server program in the Core path; "Unknown" when it is missing.
        /// </summary>
        public static string GetDViewCoreVersion()
        {
            string exe = Path.Combine(smtConfig.Singleton.CoreServer_Path, "RennoNor.Veldetia.CoreServer.exe");
            try
            {
                if (File.Exists(exe))
                {
                    return AssemblyName.GetAssemblyName(exe).Version.ToString();
                }
            }
            catch (Exception e)
            {
                Diagnose.Singleton.WriteException(e, DiagnoseGrade.Error, true);
            }
            return "Unknown";
        }

        public static string GetDViewRootPath()
        {
            return CommonUtils.GetDViewRootPath();
        }

        /// <summary>
        /// The command line the service is installed with (its ImagePath); empty when unknown.
        /// </summary>
        public static string GetWindowsServiceInstallPath(string serviceName)
        {
            try
            {
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Services\" + serviceName))
                {
                    return key == null ? string.Empty : Environment.ExpandEnvironmentVariables(key.GetValue("ImagePath") as string ?? string.Empty);
                }
            }
            catch (Exception e)
            {
                Diagnose.Singleton.WriteException(e, DiagnoseGrade.Error, true);
                return string.Empty;
            }
        }

        /// <summary>
        /// Opens the VeldeTia database at ip and checks that it answers.
        /// </summary>
        public static bool CheckMongoDBConnectByIP(string ip, out MongoDatabase database)
        {
            database = null;
            try
            {
                database = MongoDBOP.RunDB(ip);
                database.GetCollectionNames();
                return true;
            }
            catch (Exception e)
            {
                Diagnose.Singleton.WriteMsg(string.Format("CheckMongoDBConnectByIP({0}): {1}", ip, e.Message), DiagnoseGrade.Warning, true);
                database = null;
                return false;
            }
        }

        /// <summary>
        /// The value of an appSettings key in a .config file; empty when the file or key is absent.
        /// </summary>
        public static string GetConfigValue(string cfgFile, string key)
        {
            try
            {
                if (string.IsNullOrEmpty(cfgFile) || !File.Exists(cfgFile))
                {
                    return string.Empty;
                }
                XElement add = XDocument.Load(cfgFile).Root?.Element("appSettings")?.Elements("add")
                    .FirstOrDefault(e => (string)e.Attribute("key") == key);
                return (string)add?.Attribute("value") ?? string.Empty;
            }
            catch (Exception e)
            {
                Diagnose.Singleton.WriteException(e, DiagnoseGrade.Error, true);
                return string.Empty;
            }
        }

        /// <summary>
        /// Writes an appSettings key into a .config file; true when the file was written.
        /// </summary>
        public static bool SetConfigValue(string cfgFile, string key, string value)
        {
            try
            {
                if (string.IsNullOrEmpty(cfgFile) || !File.Exists(cfgFile))
                {
                    return false;
                }
                XDocument doc = XDocument.Load(cfgFile);
                XElement settings = doc.Root.Element("appSettings");
                if (settings == null)
                {
                    settings = new XElement("appSettings");
                    doc.Root.AddFirst(settings);
                }
                XElement add = settings.Elements("add").FirstOrDefault(e => (string)e.Attribute("key") == key);
                if (add == null)
                {
                    settings.Add(new XElement("add", new XAttribute("key", key), new XAttribute("value", value)));
                }
                else
                {
                    add.SetAttributeValue("value", value);
                }
                doc.Save(cfgFile);
                return true;
            }
            catch (Exception e)
            {
                Diagnose.Singleton.WriteException(e, DiagnoseGrade.Error, true);
                return false;
            }
        }

        /// <summary>
        /// Overwrites the file with random bytes the given number of times, then deletes it.
        /// </summary>
        public static void WipeFile(string filename, int timesToWrite)
        {
            if (!File.Exists(filename))
            {
                return;
            }
            File.SetAttributes(filename, FileAttributes.Normal);
            using (var rng = RandomNumberGenerator.Create())
            using (var stream = new FileStream(filename, FileMode.Open, FileAccess.Write, FileShare.None))
            {
                var buffer = new byte[4096];
                for (int pass = 0; pass < timesToWrite; pass++)
                {
                    stream.Position = 0;
                    for (long left = stream.Length; left > 0; left -= buffer.Length)
                    {
                        rng.GetBytes(buffer);
                        stream.Write(buffer, 0, (int)Math.Min(buffer.Length, left));
                    }
                    stream.Flush();
                }
                stream.SetLength(0);
            }
            File.Delete(filename);
        }

        #region /proc

        /// <summary>
        /// One entry per process and held port among the ports asked for.
        /// </summary>
        private static List<ProcessData> PortOwners(List<string> ports)
        {
            var wanted = new HashSet<int>((ports ?? new List<string>()).Select(p =>
            {
                int port;
                return int.TryParse(p, NumberStyles.Integer, CultureInfo.InvariantCulture, out port) ? port : -1;
            }));
            Dictionary<long, int> owners = SocketOwners();
            var list = new List<ProcessData>();
            foreach (KeyValuePair<int, long> socket in Sockets().Where(s => wanted.Contains(s.Key)))
            {
                int pid;
                if (owners.TryGetValue(socket.Value, out pid) && !list.Any(o => o.pid == pid.ToString(CultureInfo.InvariantCulture) && o.port == socket.Key.ToString(CultureInfo.InvariantCulture)))
                {
                    list.Add(new ProcessData
                    {
                        name = ProcessName(pid),
                        pid = pid.ToString(CultureInfo.InvariantCulture),
                        port = socket.Key.ToString(CultureInfo.InvariantCulture)
                    });
                }
            }
            return list;
        }

        /// <summary>
        /// The listening TCP sockets and bound UDP sockets of /proc/net/{tcp,tcp6,udp,udp6}, as
        /// local port and socket inode.
        /// </summary>
        private static List<KeyValuePair<int, long>> Sockets()
        {
            var sockets = new List<KeyValuePair<int, long>>();
            foreach (string table in new[] { "tcp", "tcp6", "udp", "udp6" })
            {
                string path = "/proc/net/" + table;
                if (File.Exists(path))
                {
                    sockets.AddRange(ParseSocketTable(File.ReadAllText(path), table.StartsWith("tcp", StringComparison.Ordinal)));
                }
            }
            return sockets;
        }

        /// <summary>
        /// Reads a /proc/net socket table: "sl local_address rem_address st ... inode", the local
        /// address as hex IP:port. TCP rows count only in the LISTEN state (0A).
        /// </summary>
        internal static List<KeyValuePair<int, long>> ParseSocketTable(string text, bool tcp)
        {
            var sockets = new List<KeyValuePair<int, long>>();
            foreach (string line in text.Split('\n').Skip(1))
            {
                string[] fields = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (fields.Length < 10 || (tcp && fields[3] != "0A"))
                {
                    continue;
                }
                string local = fields[1];
                int port = int.Parse(local.Substring(local.LastIndexOf(':') + 1), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
                long inode = long.Parse(fields[9], CultureInfo.InvariantCulture);
                if (inode != 0)
                {
                    sockets.Add(new KeyValuePair<int, long>(port, inode));
                }
            }
            return sockets;
        }

        /// <summary>
        /// Socket inode to pid, from the "socket:[inode]" links in /proc/[pid]/fd.
        /// </summary>
        private static Dictionary<long, int> SocketOwners()
        {
            var owners = new Dictionary<long, int>();
            foreach (string dir in Directory.GetDirectories("/proc"))
            {
                int pid;
                if (!int.TryParse(Path.GetFileName(dir), NumberStyles.None, CultureInfo.InvariantCulture, out pid))
                {
                    continue;
                }
                string[] fds;
                try
                {
                    fds = Directory.GetFiles(Path.Combine(dir, "fd"));
                }
                catch (Exception)
                {
                    continue;
                }
                foreach (string fd in fds)
                {
                    string target = ReadLink(fd);
                    if (target != null && target.StartsWith("socket:[", StringComparison.Ordinal))
                    {
                        long inode;
                        if (long.TryParse(target.Substring(8).TrimEnd(']'), NumberStyles.None, CultureInfo.InvariantCulture, out inode))
                        {
                            owners[inode] = pid;
                        }
                    }
                }
            }
            return owners;
        }

        /// <summary>
        /// The name a process goes by: the program of /proc/[pid]/cmdline without folder and
        /// extension; for a program run by mono, the .exe it runs (the service's own under
        /// mono-service).
        /// </summary>
        internal static string ProcessName(int pid)
        {
            try
            {
                string cmdline = File.ReadAllText(string.Format(CultureInfo.InvariantCulture, "/proc/{0}/cmdline", pid));
                string name = ProcessNameFromCmdline(cmdline);
                return string.IsNullOrEmpty(name) ? File.ReadAllText(string.Format(CultureInfo.InvariantCulture, "/proc/{0}/comm", pid)).Trim() : name;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// The name in a NUL-separated command line: "/usr/bin/mono\0--debug\0/opt/mongod.exe\0"
        /// gives "mongod", "/usr/sbin/nginx\0" gives "nginx".
        /// </summary>
        internal static string ProcessNameFromCmdline(string cmdline)
        {
            string[] args = cmdline.Split(new[] { '\0' }, StringSplitOptions.RemoveEmptyEntries);
            if (args.Length == 0)
            {
                return string.Empty;
            }
            string program = Path.GetFileName(args[0]);
            if (program.StartsWith("mono", StringComparison.Ordinal) || program == "cli")
            {
                string exe = args.Skip(1).FirstOrDefault(a => !a.StartsWith("-", StringComparison.Ordinal)
                    && a.EndsWith(".exe", StringComparison.OrdinalIgnoreCase)
                    && !Path.GetFileName(a).StartsWith("mono-service", StringComparison.Ordinal));
                if (exe != null)
                {
                    return Path.GetFileNameWithoutExtension(exe);
                }
            }
            return Path.GetFileNameWithoutExtension(program);
        }

        [DllImport("libc", EntryPoint = "readlink", SetLastError = true)]
        private static extern IntPtr readlink(string path, byte[] buffer, IntPtr size);

        private static string ReadLink(string path)
        {
            var buffer = new byte[256];
            long length = readlink(path, buffer, (IntPtr)buffer.Length).ToInt64();
            return length <= 0 ? null : Encoding.UTF8.GetString(buffer, 0, (int)length);
        }

        #endregion
    }
}
