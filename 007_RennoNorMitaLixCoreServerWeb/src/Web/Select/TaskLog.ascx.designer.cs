namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class TaskLog
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;

        protected global::RennoNor.MitaLix.CoreServerWeb.Web.Select.ExportToCsv ExportToCsv1;

        protected global::System.Web.UI.WebControls.Label Label7;

        protected global::System.Web.UI.WebControls.Label lblTaskCount;

        protected global::RennoNor.MitaLix.CoreServerWeb.Web.Select.SearchControl SearchCtrlTaskLog;

        protected global::System.Web.UI.WebControls.Label Label10;

        protected global::System.Web.UI.WebControls.LinkButton LbtnAdvanceClose;

        protected global::System.Web.UI.WebControls.Label Label111;

        protected global::System.Web.UI.WebControls.TextBox TxtCFTime;

        protected global::System.Web.UI.WebControls.TextBox TxtCTTime;

        protected global::System.Web.UI.WebControls.Label Label5;

        protected global::System.Web.UI.WebControls.TextBox TxtSFTime;

        protected global::System.Web.UI.WebControls.TextBox TxtSTTime;

        protected global::System.Web.UI.WebControls.Label Label6;

        protected global::System.Web.UI.WebControls.TextBox TxtEFTime;

        protected global::System.Web.UI.WebControls.TextBox TxtETTime;

        protected global::System.Web.UI.WebControls.Label Label9;

        protected global::System.Web.UI.WebControls.TextBox TxtTName;

        protected global::System.Web.UI.WebControls.Label Label1;

        protected global::System.Web.UI.WebControls.DropDownList DDlistTaskType;

        protected global::System.Web.UI.WebControls.LinkButton LbtnClose;

        protected global::System.Web.UI.WebControls.LinkButton LbtnSearch;

        protected global::System.Web.UI.WebControls.LinkButton LbtnClear;

        protected global::YYControls.SmartGridView GridTaskLog;

        protected global::RennoNor.MitaLix.CoreServerWeb.Web.Select.PageSizeChange PageSizeChangeTaskLog;

        protected global::CommonTools.CommonPager CommonPagerTaskLog;

        protected global::System.Web.UI.UpdatePanel UpdatePanel2;

        protected global::System.Web.UI.WebControls.LinkButton LbtnShowResult;

        protected global::RennoNor.MitaLix.CoreServerWeb.Web.Select.TaskInfo TaskInfo1;

        protected global::System.Web.UI.UpdatePanel UpdatePanel3;

        protected global::System.Web.UI.WebControls.LinkButton lbtnShowTaskConfiguration;

        protected global::RennoNor.MitaLix.CoreServerWeb.Web.Select.TaskConfigurationSetting TaskConfigurationSetting1;

        protected global::CommonTools.GridViewSortExtender GridViewSortExtender2;
    }
}
