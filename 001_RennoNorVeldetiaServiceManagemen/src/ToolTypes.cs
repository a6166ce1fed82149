using System.Collections.Generic;

namespace RennoNor.Veldetia.ServiceManagementTool
{
    /// <summary>
    /// What the status view makes of a service: not installed, running (any state but Stopped and
    /// StopPending) or stopped.
    /// </summary>
    public enum ServiceState
    {
        NoService,
        Running,
        Stopped
    }

    /// <summary>
    /// The setting that a <see cref="ControlData"/> default is for.
    /// </summary>
    public enum ControlType
    {
        CoreMongoDBIP,
        LicenseMongoDBIP,
        CoreHttpPort,
        CoreHttpsPort,
        ProbeIP
    }

    /// <summary>
    /// The work that the main background worker loads. Main is the service page's load, so it is
    /// the same value as Service.
    /// </summary>
    public enum BgwProcess
    {
        Main,
        Service = Main,
        Backup,
        Restore,
        Setting
    }

    /// <summary>
    /// Asks whether the database of the service can be reached within the time given.
    /// </summary>
    public delegate bool CheckDatabaseConnection(MonitorType type, int timeoutMilliseconds);

    /// <summary>
    /// Applies the default values the user kept during a recovery.
    /// </summary>
    public delegate void SetServiceDefaultValue(List<ControlData> datas);

    /// <summary>
    /// One row of the scheduled backup task grid.
    /// </summary>
    public class TaskView
    {
        public string Name { get; set; }

        public string Status { get; set; }

        public string Trigger { get; set; }

        public string LastRunResult { get; set; }

        public string LastRunTime { get; set; }

        public string NextRunTime { get; set; }

        public string Creator { get; set; }

        public string StartTime { get; set; }

        public string EndTime { get; set; }
    }

    public enum UnitState
    {
        Ready,
        Error,
        Stop
    }

    /// <summary>
    /// A part of the tool that is started and stopped as a whole and reports its state.
    /// </summary>
    public abstract class IBaseUnit
    {
        public string UnitName { get; set; }

        public string UnitError { get; set; }

        public UnitState State { get; set; }

        public abstract void Run();

        public abstract void Stop();
    }
}
