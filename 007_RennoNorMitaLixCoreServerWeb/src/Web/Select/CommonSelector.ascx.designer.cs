namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class CommonSelector
    {
        protected global::System.Web.UI.WebControls.LinkButton LbtnAll;

        protected global::System.Web.UI.WebControls.LinkButton LbtnSelect;

        protected global::System.Web.UI.WebControls.HiddenField HiddenField1;

        protected global::System.Web.UI.WebControls.HiddenField hfSelectedIds;

        protected global::System.Web.UI.WebControls.HiddenField HFMode;
    }
}
