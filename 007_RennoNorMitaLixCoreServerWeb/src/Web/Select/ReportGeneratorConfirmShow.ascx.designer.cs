namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class ReportGeneratorConfirmShow
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl taskConfim;

        protected global::System.Web.UI.WebControls.Label Label5;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl reportSettingDiv;

        protected ReportSingleTimeSetting RST;

        protected ReportMultiTimeSetting RMT;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl taskSettingDiv;

        protected TaskExecuteSettingsControl ExecuteSettingsControl1;

        protected global::System.Web.UI.WebControls.Label Label1;

        protected global::System.Web.UI.WebControls.CheckBox cbTable;

        protected global::System.Web.UI.WebControls.Label lbTable;

        protected global::System.Web.UI.WebControls.Label Label2;

        protected global::System.Web.UI.WebControls.DropDownList DownListGroupBy;
    }
}
