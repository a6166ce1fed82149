namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class SensorProfileListControl
    {
        protected global::System.Web.UI.WebControls.Label Label1;

        protected global::RennoNor.MitaLix.CoreServerWeb.Web.Select.SearchControl SearchControl1;

        protected global::System.Web.UI.WebControls.LinkButton btnCreateProfile;

        protected global::YYControls.SmartGridView gvList;

        protected global::System.Web.UI.WebControls.HiddenField hfSelectedValue;

        protected global::RennoNor.MitaLix.CoreServerWeb.Web.Select.PageSizeChange PageSizeChangeDev;

        protected global::CommonTools.CommonPager CommonPager1;

        protected global::System.Web.UI.WebControls.LinkButton lbtnReloadList;

        protected global::System.Web.UI.WebControls.LinkButton lbtnDelete;

        protected global::System.Web.UI.WebControls.Label lblMsg;

        protected global::System.Web.UI.WebControls.Panel pnlPortList;

        protected global::System.Web.UI.WebControls.Label Label11;

        protected global::System.Web.UI.WebControls.CheckBoxList cblPorts;

        protected global::System.Web.UI.WebControls.Label Label2;

        protected global::CommonTools.GridViewSortExtender GridViewSortExtender1;
    }
}
