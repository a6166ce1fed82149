namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class LicenseSerialNum
    {
        protected global::System.Web.UI.WebControls.Label Label1;

        protected global::System.Web.UI.WebControls.TextBox TxtSerialNum;

        protected global::System.Web.UI.WebControls.Image Image1;
    }
}
