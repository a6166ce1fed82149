namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class DevSelector
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel2;

        protected global::RennoNor.MitaLix.CoreServerWeb.Web.Select.CommonSelector CommonSelector1;

        protected global::System.Web.UI.UpdatePanel UpdatePanel1;

        protected global::RennoNor.MitaLix.CoreServerWeb.Web.Select.SearchControl SearchControl1;

        protected global::YYControls.SmartGridView SelectorGrid;

        protected global::CommonTools.CommonPager CommonPager1;

        protected global::CommonTools.GridViewSortExtender GridViewSortExtender1;
    }
}
