// Stand-in for Microsoft.Win32.TaskScheduler, the managed wrapper of the Windows Task Scheduler
// (the NuGet package cannot find a Task Scheduler on Linux and throws). Only the members that the
// product's code calls are here. The registered tasks are kept in tasks.xml, in the folder that the
// TASKSCHEDULER_PATH environment variable names (else the program's folder). While a process holds
// a TaskService, a background thread runs each enabled task's actions when one of its triggers
// comes due and records the run time and exit code; a ".bat" action runs under /bin/sh, an ".exe"
// under mono.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Linq;

namespace Microsoft.Win32.TaskScheduler
{
    [Flags]
    public enum DaysOfTheWeek : short
    {
        Sunday = 1,
        Monday = 2,
        Tuesday = 4,
        Wednesday = 8,
        Thursday = 16,
        Friday = 32,
        Saturday = 64,
        AllDays = 127
    }

    [Flags]
    public enum MonthsOfTheYear : short
    {
        January = 1,
        February = 2,
        March = 4,
        April = 8,
        May = 16,
        June = 32,
        July = 64,
        August = 128,
        September = 256,
        October = 512,
        November = 1024,
        December = 2048,
        AllMonths = 4095
    }

    public enum TaskState
    {
        Unknown,
        Disabled,
        Queued,
        Ready,
        Running
    }

    public enum TaskTriggerType
    {
        Weekly = 3,
        Monthly = 4
    }

    public enum TaskLogonType
    {
        InteractiveToken = 3,
        S4U = 2
    }

    /// <summary>
    /// The scheduler on this machine.
    /// </summary>
    public class TaskService
    {
        public TaskService()
        {
            TaskRunner.EnsureStarted();
        }

        public TaskFolder RootFolder
        {
            get { return new TaskFolder(this); }
        }

        /// <summary>
        /// The registered task of that name, or null.
        /// </summary>
        public Task FindTask(string name, bool searchAllFolders = true)
        {
            // searchAllFolders is ignored because the store has no folders, while the library
            // searches subfolders when it is true.
            return TaskStore.Update(table =>
            {
                XElement entry = TaskStore.Find(table, name);
                return entry == null ? null : new Task(this, entry);
            });
        }

        public TaskDefinition NewTask()
        {
            return new TaskDefinition();
        }
    }

    public class TaskFolder
    {
        private readonly TaskService service;

        internal TaskFolder(TaskService service)
        {
            this.service = service;
        }

        /// <summary>
        /// Registers the definition under the name, replacing a task of that name (its run
        /// history is kept).
        /// </summary>
        public Task RegisterTaskDefinition(string path, TaskDefinition definition)
        {
            // The whole path serves as the task's name, with no subfolders, whereas the library
            // registers a path that holds backslashes in the matching subfolder.
            return TaskStore.Update(table =>
            {
                XElement old = TaskStore.Find(table, path);
                XElement entry = TaskStore.Write(path, definition);
                DateTime now = DateTime.Now;
                entry.SetAttributeValue("registered", TaskStore.Text(now));
                entry.SetAttributeValue("checked", TaskStore.Text(now));
                if (old != null)
                {
                    foreach (string name in new[] { "lastRun", "lastResult", "pid", "started" })
                    {
                        entry.SetAttributeValue(name, (string)old.Attribute(name));
                    }
                    old.Remove();
                }
                table.Add(entry);
                return new Task(service, entry);
            });
        }

        public void DeleteTask(string name, bool exceptionOnNotExists = true)
        {
            TaskStore.Update(table =>
            {
                XElement entry = TaskStore.Find(table, name);
                if (entry == null)
                {
                    if (exceptionOnNotExists)
                    {
                        throw new FileNotFoundException("The task does not exist.", name);
                    }
                    return false;
                }
                entry.Remove();
                return true;
            });
        }
    }

    /// <summary>
    /// A registered task as read from the store.
    /// </summary>
    public class Task
    {
        /// <summary>SCHED_S_TASK_HAS_NOT_RUN.</summary>
        internal const int HasNotRun = 0x41303;

        /// <summary>SCHED_S_TASK_RUNNING.</summary>
        internal const int IsRunning = 0x41301;

        /// <summary>SCHED_S_TASK_TERMINATED.</summary>
        internal const int Terminated = 0x41306;

        private readonly string pid;
        private readonly string started;

        /// <summary>
        /// A Task is a snapshot of its entry at the time it was found, so its last run time and
        /// result do not change afterwards. The library's Task reads them from the scheduler each
        /// time.
        /// </summary>
        internal Task(TaskService service, XElement entry)
        {
            TaskService = service;
            Name = (string)entry.Attribute("name");
            Definition = TaskStore.Read(entry);
            DateTime lastRun;
            LastRunTime = TaskStore.TryDate((string)entry.Attribute("lastRun"), out lastRun) ? lastRun : DateTime.MinValue;
            int result;
            LastTaskResult = int.TryParse((string)entry.Attribute("lastResult"), out result) ? result : HasNotRun;
            pid = (string)entry.Attribute("pid");
            started = (string)entry.Attribute("started");
        }

        public string Name { get; private set; }

        public TaskDefinition Definition { get; private set; }

        public TaskService TaskService { get; private set; }

        public bool Enabled
        {
            get { return Definition.Settings.Enabled; }
        }

        public TaskState State
        {
            get
            {
                // Queued is never reported here. A task counts as running while its recorded
                // process, with the same start time, is alive.
                if (!Enabled)
                {
                    return TaskState.Disabled;
                }
                int id;
                return int.TryParse(pid, out id) && TaskStore.StartTime(id) == started ? TaskState.Running : TaskState.Ready;
            }
        }

        public DateTime LastRunTime { get; private set; }

        public int LastTaskResult { get; private set; }

        /// <summary>
        /// The earliest coming run of the triggers; DateTime.MinValue when the task is disabled or
        /// none comes.
        /// </summary>
        public DateTime NextRunTime
        {
            get { return Enabled ? Definition.NextRunAfter(DateTime.Now) : DateTime.MinValue; }
        }
    }

    public class TaskDefinition
    {
        public TaskDefinition()
        {
            Triggers = new TriggerCollection();
            Actions = new ActionCollection();
            Settings = new TaskSettings();
            RegistrationInfo = new TaskRegistrationInfo();
            Principal = new TaskPrincipal();
        }

        public TriggerCollection Triggers { get; private set; }

        public ActionCollection Actions { get; private set; }

        public TaskSettings Settings { get; private set; }

        public TaskRegistrationInfo RegistrationInfo { get; private set; }

        public TaskPrincipal Principal { get; private set; }

        internal DateTime NextRunAfter(DateTime after)
        {
            DateTime next = DateTime.MinValue;
            foreach (Trigger trigger in Triggers)
            {
                DateTime at = trigger.NextAfter(after);
                if (at != DateTime.MinValue && (next == DateTime.MinValue || at < next))
                {
                    next = at;
                }
            }
            return next;
        }
    }

    public class TaskSettings
    {
        public TaskSettings()
        {
            Enabled = true;
        }

        public bool Enabled { get; set; }

        public bool Hidden { get; set; }
    }

    public class TaskRegistrationInfo
    {
        public string Author { get; set; }

        public string Description { get; set; }
    }

    public class TaskPrincipal
    {
        public TaskPrincipal()
        {
            LogonType = TaskLogonType.InteractiveToken;
        }

        public TaskLogonType LogonType { get; set; }
    }

    public class TriggerCollection : IEnumerable<Trigger>
    {
        private readonly List<Trigger> triggers = new List<Trigger>();

        public int Count
        {
            get { return triggers.Count; }
        }

        public Trigger this[int index]
        {
            get { return triggers[index]; }
        }

        public Trigger Add(Trigger trigger)
        {
            triggers.Add(trigger);
            return trigger;
        }

        public void Clear()
        {
            triggers.Clear();
        }

        public IEnumerator<Trigger> GetEnumerator()
        {
            return triggers.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class ActionCollection : IEnumerable<Action>
    {
        private readonly List<Action> actions = new List<Action>();

        public Action Add(Action action)
        {
            actions.Add(action);
            return action;
        }

        public IEnumerator<Action> GetEnumerator()
        {
            return actions.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public abstract class Action
    {
    }

    /// <summary>
    /// Runs a program (a path that may be quoted), with arguments, in a working folder.
    /// </summary>
    public class ExecAction : Action
    {
        public ExecAction(string path, string arguments = null, string workingDirectory = null)
        {
            Path = path;
            Arguments = arguments;
            WorkingDirectory = workingDirectory;
        }

        public string Path { get; set; }

        public string Arguments { get; set; }

        public string WorkingDirectory { get; set; }
    }

    /// <summary>
    /// When a task runs: from StartBoundary (its time of day is the run time) until EndBoundary.
    /// </summary>
    public abstract class Trigger
    {
        protected Trigger()
        {
            StartBoundary = DateTime.Now;
            EndBoundary = DateTime.MaxValue;
        }

        public DateTime StartBoundary { get; set; }

        public DateTime EndBoundary { get; set; }

        public abstract TaskTriggerType TriggerType { get; }

        /// <summary>
        /// The first run later than after, or DateTime.MinValue when none comes before EndBoundary.
        /// </summary>
        internal abstract DateTime NextAfter(DateTime after);

        protected string Starting()
        {
            string text = string.Format(CultureInfo.InvariantCulture, ", starting {0:yyyy/MM/dd}", StartBoundary);
            return EndBoundary == DateTime.MaxValue ? text : text + string.Format(CultureInfo.InvariantCulture, ", ending {0:yyyy/MM/dd HH:mm}", EndBoundary);
        }
    }

    public class WeeklyTrigger : Trigger
    {
        public WeeklyTrigger(DaysOfTheWeek daysOfWeek = DaysOfTheWeek.Sunday, short weeksInterval = 1)
        {
            DaysOfWeek = daysOfWeek;
            WeeksInterval = weeksInterval;
        }

        public DaysOfTheWeek DaysOfWeek { get; set; }

        public short WeeksInterval { get; set; }

        public override TaskTriggerType TriggerType
        {
            get { return TaskTriggerType.Weekly; }
        }

        /// <summary>
        /// Runs on the chosen days of every WeeksInterval-th week, counted from the week (Sunday
        /// first) of StartBoundary.
        /// </summary>
        internal override DateTime NextAfter(DateTime after)
        {
            int interval = Math.Max(1, (int)WeeksInterval);
            DateTime firstWeek = StartBoundary.Date.AddDays(-(int)StartBoundary.DayOfWeek);
            DateTime day = after > StartBoundary ? after.Date : StartBoundary.Date;
            for (int i = 0; i <= 7 * (interval + 1); i++, day = day.AddDays(1))
            {
                DateTime at = day + StartBoundary.TimeOfDay;
                if (at < StartBoundary || at <= after)
                {
                    continue;
                }
                if (at > EndBoundary)
                {
                    break;
                }
                int week = (int)((day.AddDays(-(int)day.DayOfWeek) - firstWeek).TotalDays / 7);
                if (week % interval == 0 && (DaysOfWeek & (DaysOfTheWeek)(1 << (int)day.DayOfWeek)) != 0)
                {
                    return at;
                }
            }
            return DateTime.MinValue;
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "At {0:HH:mm} every {1} of every {2}",
                StartBoundary, DaysOfWeek, WeeksInterval > 1 ? WeeksInterval + " weeks" : "week") + Starting();
        }
    }

    public class MonthlyTrigger : Trigger
    {
        public MonthlyTrigger(int dayOfMonth = 1, MonthsOfTheYear monthsOfYear = MonthsOfTheYear.AllMonths)
        {
            DaysOfMonth = new[] { dayOfMonth };
            MonthsOfYear = monthsOfYear;
        }

        public int[] DaysOfMonth { get; set; }

        public MonthsOfTheYear MonthsOfYear { get; set; }

        public bool RunOnLastDayOfMonth { get; set; }

        public override TaskTriggerType TriggerType
        {
            get { return TaskTriggerType.Monthly; }
        }

        /// <summary>
        /// Runs on the chosen days (and the last day, when asked) of the chosen months; a day that
        /// a month lacks is skipped in that month.
        /// </summary>
        internal override DateTime NextAfter(DateTime after)
        {
            DateTime from = after > StartBoundary ? after : StartBoundary;
            DateTime month = new DateTime(from.Year, from.Month, 1);
            for (int i = 0; i < 12 * 8; i++, month = month.AddMonths(1))
            {
                if ((MonthsOfYear & (MonthsOfTheYear)(1 << (month.Month - 1))) == 0)
                {
                    continue;
                }
                int length = DateTime.DaysInMonth(month.Year, month.Month);
                var days = new List<int>(DaysOfMonth ?? new int[0]);
                if (RunOnLastDayOfMonth)
                {
                    days.Add(length);
                }
                foreach (int day in days.Where(d => d >= 1 && d <= length).OrderBy(d => d))
                {
                    DateTime at = month.AddDays(day - 1) + StartBoundary.TimeOfDay;
                    if (at < StartBoundary || at <= after)
                    {
                        continue;
                    }
                    return at > EndBoundary ? DateTime.MinValue : at;
                }
            }
            return DateTime.MinValue;
        }

        public override string ToString()
        {
            string days = string.Join(", ", DaysOfMonth ?? new int[0]);
            if (RunOnLastDayOfMonth)
            {
                days = days.Length == 0 ? "last" : days + ", last";
            }
            return string.Format(CultureInfo.InvariantCulture, "At {0:HH:mm} on day {1} of {2}", StartBoundary, days, MonthsOfYear) + Starting();
        }
    }

    /// <summary>
    /// tasks.xml, read and written under an exclusive file lock so that several processes can
    /// share it.
    /// </summary>
    internal static class TaskStore
    {
        public const string PathVariable = "TASKSCHEDULER_PATH";

        public static string FilePath
        {
            get
            {
                string folder = Environment.GetEnvironmentVariable(PathVariable);
                return System.IO.Path.Combine(string.IsNullOrEmpty(folder) ? AppDomain.CurrentDomain.BaseDirectory : folder, "tasks.xml");
            }
        }

        public static XElement Find(XElement table, string name)
        {
            return table.Elements("task").FirstOrDefault(e => (string)e.Attribute("name") == name);
        }

        public static string Text(DateTime value)
        {
            return value.ToString("o", CultureInfo.InvariantCulture);
        }

        public static bool TryDate(string text, out DateTime value)
        {
            return DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out value);
        }

        public static XElement Write(string name, TaskDefinition definition)
        {
            var entry = new XElement("task", new XAttribute("name", name),
                new XElement("settings", new XAttribute("enabled", definition.Settings.Enabled), new XAttribute("hidden", definition.Settings.Hidden)),
                new XElement("registration", new XAttribute("author", definition.RegistrationInfo.Author ?? string.Empty),
                    new XAttribute("description", definition.RegistrationInfo.Description ?? string.Empty)),
                new XElement("principal", new XAttribute("logonType", definition.Principal.LogonType)));
            foreach (Trigger trigger in definition.Triggers)
            {
                var element = new XElement("trigger", new XAttribute("type", trigger.TriggerType),
                    new XAttribute("start", Text(trigger.StartBoundary)), new XAttribute("end", Text(trigger.EndBoundary)));
                var weekly = trigger as WeeklyTrigger;
                if (weekly != null)
                {
                    element.Add(new XAttribute("daysOfWeek", (int)weekly.DaysOfWeek), new XAttribute("weeksInterval", weekly.WeeksInterval));
                }
                var monthly = trigger as MonthlyTrigger;
                if (monthly != null)
                {
                    element.Add(new XAttribute("daysOfMonth", string.Join(",", monthly.DaysOfMonth ?? new int[0])),
                        new XAttribute("monthsOfYear", (int)monthly.MonthsOfYear), new XAttribute("runOnLastDay", monthly.RunOnLastDayOfMonth));
                }
                entry.Add(element);
            }
            foreach (ExecAction action in definition.Actions.OfType<ExecAction>())
            {
                entry.Add(new XElement("exec", new XAttribute("path", action.Path ?? string.Empty),
                    new XAttribute("arguments", action.Arguments ?? string.Empty), new XAttribute("directory", action.WorkingDirectory ?? string.Empty)));
            }
            return entry;
        }

        public static TaskDefinition Read(XElement entry)
        {
            var definition = new TaskDefinition();
            XElement settings = entry.Element("settings");
            definition.Settings.Enabled = (bool)settings.Attribute("enabled");
            definition.Settings.Hidden = (bool)settings.Attribute("hidden");
            XElement registration = entry.Element("registration");
            definition.RegistrationInfo.Author = (string)registration.Attribute("author");
            definition.RegistrationInfo.Description = (string)registration.Attribute("description");
            definition.Principal.LogonType = (TaskLogonType)Enum.Parse(typeof(TaskLogonType), (string)entry.Element("principal").Attribute("logonType"));
            foreach (XElement element in entry.Elements("trigger"))
            {
                Trigger trigger;
                if ((string)element.Attribute("type") == TaskTriggerType.Weekly.ToString())
                {
                    trigger = new WeeklyTrigger((DaysOfTheWeek)(int)element.Attribute("daysOfWeek"), (short)(int)element.Attribute("weeksInterval"));
                }
                else
                {
                    trigger = new MonthlyTrigger
                    {
                        DaysOfMonth = ((string)element.Attribute("daysOfMonth")).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToArray(),
                        MonthsOfYear = (MonthsOfTheYear)(int)element.Attribute("monthsOfYear"),
                        RunOnLastDayOfMonth = (bool)element.Attribute("runOnLastDay")
                    };
                }
                DateTime value;
                TryDate((string)element.Attribute("start"), out value);
                trigger.StartBoundary = value;
                TryDate((string)element.Attribute("end"), out value);
                trigger.EndBoundary = value;
                definition.Triggers.Add(trigger);
            }
            foreach (XElement element in entry.Elements("exec"))
            {
                definition.Actions.Add(new ExecAction((string)element.Attribute("path"), (string)element.Attribute("arguments"),
                    (string)element.Attribute("directory")));
            }
            return definition;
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
            string path = FilePath;
            Directory.CreateDirectory(System.IO.Path.GetDirectoryName(path));
            using (FileStream stream = Open(path))
            {
                XElement table = stream.Length == 0 ? new XElement("tasks") : XElement.Load(stream);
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

    /// <summary>
    /// The background thread that runs due tasks: a task is due when one of its triggers fell
    /// between the last check and now.
    /// </summary>
    internal static class TaskRunner
    {
        private static readonly object sync = new object();
        private static readonly Dictionary<string, Process> running = new Dictionary<string, Process>();
        private static Thread thread;

        public static void EnsureStarted()
        {
            lock (sync)
            {
                if (thread == null)
                {
                    thread = new Thread(Loop) { IsBackground = true, Name = "TaskScheduler" };
                    thread.Start();
                }
            }
        }

        private static void Loop()
        {
            while (true)
            {
                try
                {
                    TaskStore.Update(table =>
                    {
                        foreach (XElement entry in table.Elements("task"))
                        {
                            Check(entry);
                        }
                        return true;
                    });
                }
                catch (Exception e)
                {
                    Trace.WriteLine("TaskScheduler: " + e.Message);
                }
                // Tasks are checked every five seconds, so a run starts up to that long after it
                // is due, while Windows starts it on time.
                Thread.Sleep(5000);
            }
        }

        private static void Check(XElement entry)
        {
            string name = (string)entry.Attribute("name");
            int pid;
            if (int.TryParse((string)entry.Attribute("pid"), out pid))
            {
                Process process;
                lock (sync)
                {
                    running.TryGetValue(name, out process);
                }
                if (process != null && process.Id == pid)
                {
                    if (!process.HasExited)
                    {
                        return;
                    }
                    entry.SetAttributeValue("lastResult", process.ExitCode);
                    lock (sync)
                    {
                        running.Remove(name);
                    }
                    process.Dispose();
                }
                else if (TaskStore.StartTime(pid) == (string)entry.Attribute("started"))
                {
                    // While a run is still going, checked is left unchanged, so a trigger that
                    // passes meanwhile starts a run as soon as that run ends. By default Windows
                    // ignores a new start while an instance is running.
                    return;
                }
                else
                {
                    // Only the process that started a run can read its exit code. When another
                    // process finds the run over, it records SCHED_S_TASK_TERMINATED instead of
                    // the real exit code that Windows would report.
                    entry.SetAttributeValue("lastResult", Task.Terminated);
                }
                entry.SetAttributeValue("pid", null);
                entry.SetAttributeValue("started", null);
            }

            DateTime now = DateTime.Now;
            DateTime since;
            if (!TaskStore.TryDate((string)entry.Attribute("checked"), out since))
            {
                since = now;
            }
            entry.SetAttributeValue("checked", TaskStore.Text(now));
            TaskDefinition definition = TaskStore.Read(entry);
            // checked is set only when some process looks, so a trigger that fell while no process
            // held a TaskService still starts one late run, and several missed runs become one. By
            // default Windows skips a run it missed.
            DateTime due = definition.NextRunAfter(since);
            if (!definition.Settings.Enabled || due == DateTime.MinValue || due > now)
            {
                return;
            }
            // Only the first ExecAction runs, while Windows runs every action of a task in order.
            ExecAction action = definition.Actions.OfType<ExecAction>().FirstOrDefault();
            entry.SetAttributeValue("lastRun", TaskStore.Text(now));
            if (action == null)
            {
                entry.SetAttributeValue("lastResult", 0);
                return;
            }
            try
            {
                Process process = Process.Start(StartInfo(action));
                entry.SetAttributeValue("pid", process.Id);
                entry.SetAttributeValue("started", TaskStore.StartTime(process.Id));
                entry.SetAttributeValue("lastResult", Task.IsRunning);
                lock (sync)
                {
                    running[name] = process;
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine("TaskScheduler: " + e.Message);
                entry.SetAttributeValue("lastResult", 2);
            }
        }

        /// <summary>
        /// A .bat or .cmd file runs under /bin/sh, an .exe under mono, anything else as it is.
        /// </summary>
        internal static ProcessStartInfo StartInfo(ExecAction action)
        {
            string path = (action.Path ?? string.Empty).Trim().Trim('"');
            string arguments = action.Arguments ?? string.Empty;
            string extension = System.IO.Path.GetExtension(path).ToLowerInvariant();
            var info = new ProcessStartInfo(path, arguments) { UseShellExecute = false };
            if (extension == ".bat" || extension == ".cmd" || extension == ".sh")
            {
                info = new ProcessStartInfo("/bin/sh", "\"" + path + "\" " + arguments) { UseShellExecute = false };
            }
            else if (extension == ".exe")
            {
                info = new ProcessStartInfo("mono", "\"" + path + "\" " + arguments) { UseShellExecute = false };
            }
            info.WorkingDirectory = string.IsNullOrEmpty(action.WorkingDirectory) ? System.IO.Path.GetDirectoryName(path) : action.WorkingDirectory;
            return info;
        }
    }
}
