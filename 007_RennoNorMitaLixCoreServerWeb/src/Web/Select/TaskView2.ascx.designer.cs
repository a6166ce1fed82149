namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class TaskView2
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanelPeriod;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl scppid;

        protected SearchControl SearchCtrlPeriod;

        protected global::System.Web.UI.WebControls.Label Label10;

        protected global::System.Web.UI.WebControls.LinkButton LbtnAdvanceClose;

        protected global::System.Web.UI.WebControls.Label Label5;

        protected global::System.Web.UI.WebControls.DropDownList ddlStatus;

        protected global::System.Web.UI.WebControls.Label Label111;

        protected global::System.Web.UI.WebControls.TextBox TxtPCFTime;

        protected global::System.Web.UI.WebControls.TextBox TxtPCTTime;

        protected global::System.Web.UI.WebControls.Label Label9;

        protected global::System.Web.UI.WebControls.TextBox TxtTName;

        protected global::System.Web.UI.WebControls.Label Label1;

        protected global::System.Web.UI.WebControls.DropDownList DDlistPTaskType;

        protected global::System.Web.UI.WebControls.LinkButton LbtnClose;

        protected global::System.Web.UI.WebControls.LinkButton LbtnSearch;

        protected global::System.Web.UI.WebControls.LinkButton LbtnClear;

        protected global::YYControls.SmartGridView GridPeriodTask;

        protected PageSizeChange PageSizeChangePeriod;

        protected global::CommonTools.CommonPager CommonPagerPeriod;

        protected global::System.Web.UI.WebControls.HiddenField HiddenChooseTaskId;

        protected global::System.Web.UI.WebControls.HiddenField HiddenUnChooseTaskId;

        protected global::CommonTools.GridViewSortExtender GridViewSortExtender1;
    }
}
