namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class TaskConfirm
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl taskConfim;
        protected global::System.Web.UI.WebControls.Label Label5;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.Label LabTName;
        protected global::System.Web.UI.WebControls.Label Label2;
        protected global::System.Web.UI.WebControls.Label LabTDesc;
        protected global::System.Web.UI.WebControls.Label Label3;
        protected TaskExecuteSettingsControl TaskTimeCtrl;
        protected global::System.Web.UI.WebControls.Label LabCfg;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl cfgDiv;
        protected TaskConfigInfoControl TaskCfgCtrl;
        protected global::System.Web.UI.WebControls.Label LabDevs;
        protected DevSelector2 DevTaskCtrl;
    }
}
