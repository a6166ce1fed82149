namespace RennoNor.MitaLix.CoreServerWeb.Web
{
    public partial class Processing
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
