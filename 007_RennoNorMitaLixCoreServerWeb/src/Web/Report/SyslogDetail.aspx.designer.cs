namespace RennoNor.MitaLix.CoreServerWeb.Web.Report
{
    public partial class SyslogDetail
    {
        protected global::YYControls.SmartGridView GridSyslog;
    }
}
