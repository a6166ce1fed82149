namespace RennoNor.MitaLix.CoreServerWeb.Monitor
{
    public partial class MonitorLogs
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel4;
        protected global::System.Web.UI.WebControls.LinkButton LbtnTrapLog;
        protected global::System.Web.UI.WebControls.LinkButton LbtnSyslog;
        protected global::System.Web.UI.WebControls.Panel PTrapLog;
        protected global::RennoNor.MitaLix.CoreServerWeb.Web.Select.TrapLog TrapLogCtrl;
        protected global::System.Web.UI.WebControls.Panel PSyslog;
        protected global::RennoNor.MitaLix.CoreServerWeb.Web.Select.Syslog SyslogCtrl;
    }
}
