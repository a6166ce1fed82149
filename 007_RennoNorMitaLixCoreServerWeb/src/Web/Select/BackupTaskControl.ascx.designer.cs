namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class BackupTaskControl
    {
        protected global::System.Web.UI.WebControls.Label lbFormat;

        protected global::System.Web.UI.WebControls.DropDownList ddlFormat;

        protected global::System.Web.UI.WebControls.Label lbFileName;

        protected global::System.Web.UI.WebControls.RadioButton rbPrefix;

        protected global::System.Web.UI.WebControls.RadioButton rbSuffix;

        protected global::System.Web.UI.WebControls.TextBox txtFileName;

        protected global::System.Web.UI.WebControls.Label Label4;

        protected global::System.Web.UI.WebControls.Label lbDesp;
    }
}
