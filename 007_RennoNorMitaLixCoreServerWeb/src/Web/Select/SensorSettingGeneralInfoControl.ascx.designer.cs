namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class SensorSettingGeneralInfoControl
    {
        protected global::System.Web.UI.WebControls.Label Label4;

        protected global::System.Web.UI.WebControls.TextBox txtConfigurationName;

        protected global::System.Web.UI.WebControls.Label lblNameMsg;

        protected global::System.Web.UI.WebControls.Panel pnlCycle;

        protected global::System.Web.UI.WebControls.Label Label6;

        protected global::System.Web.UI.WebControls.DropDownList ddlCycle;

        protected global::System.Web.UI.WebControls.Label Label7;

        protected global::System.Web.UI.WebControls.Image ImgWarning;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl liDescription;

        protected global::System.Web.UI.WebControls.Label Label5;

        protected global::System.Web.UI.WebControls.TextBox txtDescription;
    }
}
