namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class DevicePageWirelessTab
    {
        protected global::System.Web.UI.WebControls.Panel pnlManagedAPSummary;
        protected global::RennoNor.MitaLix.CoreServerWeb.Web.Select.ManagedAPSummaryControl ManagedAPSummary1;
        protected global::System.Web.UI.WebControls.Panel pnlClientInfo;
        protected global::RennoNor.MitaLix.CoreServerWeb.Web.Select.ClientInfoControl ClientInfo1;
        protected global::System.Web.UI.WebControls.Panel pnlSSIDInfo;
        protected global::RennoNor.MitaLix.CoreServerWeb.Web.Select.SSIDInfoControl SSIDInfo1;
        protected global::System.Web.UI.WebControls.Panel pnlRadioInfo;
        protected global::System.Web.UI.WebControls.Label Label11;
        protected global::RennoNor.MitaLix.CoreServerWeb.Web.Select.ManagedAPRadioInfoControl ManagedAPRadioInfoControl1;
        protected global::System.Web.UI.WebControls.Panel pnlClusterInfo;
        protected global::RennoNor.MitaLix.CoreServerWeb.Web.Select.ClusterInfoControl ClusterInfoControl1;
        protected global::System.Web.UI.WebControls.Panel pnlDiscoverSetting;
        protected global::RennoNor.MitaLix.CoreServerWeb.Web.Select.DevicePageDiscoverSettingTab DevicePageDiscoverSettingTab1;
    }
}
