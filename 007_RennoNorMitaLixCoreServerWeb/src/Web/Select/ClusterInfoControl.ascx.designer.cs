namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class ClusterInfoControl
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel10;
        protected global::System.Web.UI.WebControls.Label Label56;
        protected global::System.Web.UI.WebControls.Label Label59;
        protected global::System.Web.UI.WebControls.Label lblMasterGroupId;
        protected global::System.Web.UI.WebControls.Label Label61;
        protected global::System.Web.UI.WebControls.Label lblMasterDevice;
        protected global::System.Web.UI.WebControls.Label Label62;
        protected global::System.Web.UI.WebControls.Label lblPeerSwitchsCount;
        protected global::YYControls.SmartGridView gvClusterInfoList;
    }
}
