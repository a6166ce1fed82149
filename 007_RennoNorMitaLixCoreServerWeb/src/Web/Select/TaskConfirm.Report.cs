namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    using RennoNor.MitaLix.CoreServerWeb.DeviceManager;

    /// <summary>
    /// The confirmation members the report wizard uses.
    /// </summary>
    public partial class TaskConfirm
    {
        protected global::System.Web.UI.WebControls.Label LabConfirmTitle;

        protected global::System.Web.UI.WebControls.Label LabGroupBy;

        /// <summary>
        /// Whether the device list keeps read-only devices (true unless a wizard says otherwise).
        /// </summary>
        public bool SelectDeviceNoFilterRO
        {
            get { return ViewState["NoFilterRO"] == null || (bool)ViewState["NoFilterRO"]; }
            set { ViewState["NoFilterRO"] = value; }
        }

        public void SetConfirmTitle(string title)
        {
            LabConfirmTitle.Text = title;
        }

        /// <summary>
        /// Shows how an inventory report groups its devices.
        /// </summary>
        public void SetReportGroupBy(GroupByKind groupBy)
        {
            LabGroupBy.Visible = groupBy != GroupByKind.None;
            LabGroupBy.Text = groupBy.ToString();
        }
    }
}
