namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class LargeDataMsg
    {
        protected global::System.Web.UI.WebControls.Label Label1;
    }
}
