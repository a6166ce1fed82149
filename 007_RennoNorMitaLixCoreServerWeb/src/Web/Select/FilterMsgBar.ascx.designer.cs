namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class FilterMsgBar
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl filtermsgBar;

        protected global::System.Web.UI.WebControls.Label LabFilterMsg;

        protected global::System.Web.UI.WebControls.LinkButton LbtnClearFilter;
    }
}
