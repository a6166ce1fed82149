namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class LicenseLogin
    {
        protected global::System.Web.UI.WebControls.Label Label1;

        protected global::System.Web.UI.WebControls.TextBox TxtName;

        protected global::System.Web.UI.WebControls.Label Label2;

        protected global::System.Web.UI.WebControls.TextBox TxtPwd;

        protected global::System.Web.UI.WebControls.Label Label3;
    }
}
