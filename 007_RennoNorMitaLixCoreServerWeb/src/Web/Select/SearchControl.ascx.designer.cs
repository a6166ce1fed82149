namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class SearchControl
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl SearchDiv;

        protected global::System.Web.UI.WebControls.DropDownList DDListField;

        protected global::System.Web.UI.WebControls.TextBox TxtSearch;

        protected global::System.Web.UI.WebControls.LinkButton LbtnSearch;

        protected global::System.Web.UI.WebControls.LinkButton LbtnClear;

        protected global::System.Web.UI.WebControls.LinkButton LbtnClose;

        protected global::System.Web.UI.WebControls.LinkButton LbtnAdv;

        protected global::System.Web.UI.WebControls.LinkButton LbtnAdv2;
    }
}
