namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class FirmwareFile
    {
        protected global::System.Web.UI.WebControls.Label lblTitle;

        protected global::System.Web.UI.WebControls.Label lblFileName;
    }
}
