namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class PageSizeChange2
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl pageSizeChange;

        protected global::System.Web.UI.WebControls.DropDownList DDlistPageSize;

        protected global::System.Web.UI.WebControls.Label Label10;
    }
}
