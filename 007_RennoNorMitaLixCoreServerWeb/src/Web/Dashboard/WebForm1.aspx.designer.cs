namespace RennoNor.MitaLix.CoreServerWeb.Web.Dashboard
{
    public partial class WebForm1
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
    }
}
