namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class SSIDInfoControl
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;

        protected global::System.Web.UI.WebControls.Label Label56;

        protected global::YYControls.SmartGridView gvSSIDInfo;

        protected global::CommonTools.GridViewSortExtender GridViewSortExtender1;
    }
}
