namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class Syslog
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;

        protected ExportToCsv ExportToCsv1;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divSearch;

        protected SearchControl SearchCtrlSyslog;

        protected global::System.Web.UI.WebControls.LinkButton LinkButton1;

        protected global::System.Web.UI.WebControls.Label Label7;

        protected global::System.Web.UI.WebControls.TextBox TxtFTime;

        protected global::System.Web.UI.WebControls.TextBox TxtTTime;

        protected global::System.Web.UI.WebControls.Label Label2;

        protected global::System.Web.UI.WebControls.DropDownList DDlistSeverity;

        protected global::System.Web.UI.WebControls.LinkButton LbtnClose;

        protected global::System.Web.UI.WebControls.LinkButton LbtnSearch;

        protected global::YYControls.SmartGridView GridSyslog;

        protected LargeDataMsg LargeDataMsg1;

        protected PageSizeChange PageSizeChangeSyslog;

        protected global::CommonTools.CommonPager CommonPagerSyslog;

        protected global::CommonTools.GridViewSortExtender GridViewSortExtender2;
    }
}
