namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class ClientInfoControl
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.Label Label56;
        protected global::YYControls.SmartGridView gvClientInfo;
        protected global::CommonTools.GridViewSortExtender GridViewSortExtender1;
    }
}
