namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class ReportSingleTimeSetting
    {
        protected global::System.Web.UI.WebControls.Label Label2;
        protected global::System.Web.UI.WebControls.DropDownList DDlistExpireTime;
        protected global::System.Web.UI.WebControls.Label lbTimes;
        protected global::RennoNor.MitaLix.CoreServerWeb.Web.Select.ReportStatisticType ReportStatisticType1;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trTimeRange;
        protected global::System.Web.UI.WebControls.Label Label3;
        protected global::System.Web.UI.UpdatePanel UpdatePanel2;
        protected global::System.Web.UI.WebControls.DropDownList ddlTimeRange;
        protected global::System.Web.UI.WebControls.Label Label6;
        protected global::System.Web.UI.WebControls.TextBox txtStartDate;
        protected global::System.Web.UI.WebControls.Label Label8;
        protected global::System.Web.UI.WebControls.TextBox txtEndDate;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trTimeInterval;
        protected global::System.Web.UI.WebControls.Label Label9;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        public global::System.Web.UI.WebControls.DropDownList ddlTimeInterval;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trCircleTime;
        protected global::System.Web.UI.WebControls.Label Label4;
        protected global::System.Web.UI.WebControls.DropDownList DDlistCoreSvrStore;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.UpdatePanel UpdatePanel;
        protected global::System.Web.UI.WebControls.CheckBox cbTable;
        protected global::System.Web.UI.WebControls.Label lbTable;
        protected global::System.Web.UI.WebControls.CheckBox cbChart;
        protected global::System.Web.UI.WebControls.Label lbChart;
    }
}
