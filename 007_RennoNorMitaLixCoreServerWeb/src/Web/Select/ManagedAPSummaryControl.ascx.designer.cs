namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class ManagedAPSummaryControl
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;

        protected global::System.Web.UI.WebControls.Label Label56;

        protected global::System.Web.UI.WebControls.LinkButton ibtnEdit;

        protected global::System.Web.UI.WebControls.LinkButton btnUnmanage;

        protected global::System.Web.UI.WebControls.LinkButton GroupMoreAction;

        protected global::System.Web.UI.WebControls.Label lblAdd;

        protected global::System.Web.UI.UpdatePanel UpdatePanel2;

        protected ContentSearchSelect ContentSelect1;

        protected DropDownImg DropDownImg2;

        protected global::System.Web.UI.WebControls.BulletedList blProfileList;

        protected global::System.Web.UI.UpdatePanel UpdatePanel5;

        protected global::System.Web.UI.WebControls.TextBox txtMac;

        protected global::System.Web.UI.WebControls.Label lblMacMsg;

        protected global::System.Web.UI.UpdatePanel UpdatePanel4;

        protected global::System.Web.UI.WebControls.LinkButton lbtnManage;

        protected global::System.Web.UI.WebControls.Panel pnlAP;

        protected global::System.Web.UI.UpdatePanel UpdatePanel6;

        protected global::YYControls.SmartGridView gvManagedAPList;

        protected global::System.Web.UI.WebControls.HiddenField hfSelectedDev;

        protected global::System.Web.UI.UpdatePanel UpdatePanel3;

        protected DevicePageManagedAPTab DevicePageManagedAPTab1;

        protected global::System.Web.UI.WebControls.Panel pnlLoading;

        protected global::System.Web.UI.WebControls.Label Label1;

        protected global::System.Web.UI.WebControls.Label Label2;

        protected global::System.Web.UI.WebControls.Label Label3;

        protected global::System.Web.UI.WebControls.Label Label4;

        protected global::System.Web.UI.WebControls.Label Label5;

        protected global::System.Web.UI.WebControls.Label Label6;

        protected global::System.Web.UI.WebControls.Image Image1;

        protected global::System.Web.UI.WebControls.Label lblIPStatus;

        protected global::System.Web.UI.WebControls.LinkButton btnCancel;

        protected global::System.Web.UI.WebControls.LinkButton btnSaveAndApply;

        protected global::System.Web.UI.WebControls.LinkButton lbtnUpdate;
    }
}
