namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class SubscriptionRules
    {
        protected global::System.Web.UI.WebControls.Label lblWorkspace;

        protected global::System.Web.UI.WebControls.LinkButton btnCreateRule;

        protected global::YYControls.SmartGridView gvList;

        protected global::CommonTools.CommonPager CommonPagerRule;

        protected global::System.Web.UI.WebControls.LinkButton lbtnReloadList;

        protected global::System.Web.UI.WebControls.LinkButton lbtnDelete;
    }
}
