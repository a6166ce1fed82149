namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class DropDownImg
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divGroupButton;

        protected global::System.Web.UI.WebControls.LinkButton LinkButton1;
    }
}
