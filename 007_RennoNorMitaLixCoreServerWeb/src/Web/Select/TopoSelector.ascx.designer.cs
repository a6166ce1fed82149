namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class TopoSelector
    {
        protected CommonSelector CommonSelector1;

        protected global::System.Web.UI.UpdatePanel UpdatePanel1;

        protected global::YYControls.SmartGridView SelectorGrid;

        protected global::CommonTools.CommonPager CommonPager1;
    }
}
