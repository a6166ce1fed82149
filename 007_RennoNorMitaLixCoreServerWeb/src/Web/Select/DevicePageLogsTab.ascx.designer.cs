namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class DevicePageLogsTab
    {
        /// <summary>
        /// UpdatePanel4 control.
        /// </summary>
        protected global::System.Web.UI.UpdatePanel UpdatePanel4;

        /// <summary>
        /// Label1 control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label Label1;

        /// <summary>
        /// lbtnTrapLog control.
        /// </summary>
        protected global::System.Web.UI.WebControls.LinkButton lbtnTrapLog;

        /// <summary>
        /// lbtnSyslog control.
        /// </summary>
        protected global::System.Web.UI.WebControls.LinkButton lbtnSyslog;

        /// <summary>
        /// Label3 control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label Label3;

        /// <summary>
        /// ddlTimeRange control.
        /// </summary>
        protected global::System.Web.UI.WebControls.DropDownList ddlTimeRange;

        /// <summary>
        /// Label6 control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label Label6;

        /// <summary>
        /// txtStartDate control.
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox txtStartDate;

        /// <summary>
        /// Label8 control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label Label8;

        /// <summary>
        /// txtEndDate control.
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox txtEndDate;

        /// <summary>
        /// btnOK control.
        /// </summary>
        protected global::System.Web.UI.WebControls.LinkButton btnOK;

        /// <summary>
        /// ExportToCsv3 control.
        /// </summary>
        protected ExportToCsv ExportToCsv3;

        /// <summary>
        /// pnlTrapLog control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Panel pnlTrapLog;

        /// <summary>
        /// TrapLog1 control.
        /// </summary>
        protected TrapLog TrapLog1;

        /// <summary>
        /// pnlSyslog control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Panel pnlSyslog;

        /// <summary>
        /// Syslog1 control.
        /// </summary>
        protected Syslog Syslog1;
    }
}
