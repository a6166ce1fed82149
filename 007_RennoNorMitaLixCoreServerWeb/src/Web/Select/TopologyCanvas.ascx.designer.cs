namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class TopologyCanvas
    {
        protected global::RennoNor.MitaLix.CoreServerWeb.Web.Select.SearchControl SearchControl1;
        protected global::YYControls.SmartGridView gvList;
        protected global::CommonTools.CommonPager CommonPager1;
        protected global::System.Web.UI.WebControls.TextBox txtName;
        protected global::System.Web.UI.WebControls.HiddenField hfId;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.TextBox txtDescription;
        protected global::System.Web.UI.WebControls.Button btnSelectDeviceCancel;
        protected global::System.Web.UI.WebControls.Button btnOK;
        protected global::CommonTools.GridViewSortExtender GridViewSortExtender1;
    }
}
