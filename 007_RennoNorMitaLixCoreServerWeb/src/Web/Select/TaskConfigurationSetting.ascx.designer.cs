namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class TaskConfigurationSetting
    {
        protected TaskExecuteSettingsControl ExecuteSettingsControl1;

        protected global::System.Web.UI.WebControls.Panel pnlConfigSetting;

        protected global::System.Web.UI.WebControls.Label Label9;

        protected TaskConfigInfoControl ConfigInfoControl1;
    }
}
