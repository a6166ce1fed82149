/*
 * Shows status details for one radio of a managed access point. The host sets APDeviceId and calls
 * InitView with a switch ID. InitView stores that ID, fills the radio drop-down from the device
 * manager, selects the first radio and loads its status into labels. Both IDs are kept in
 * ViewState, so when the user picks another radio on a postback, the change handler reloads status
 * for the same AP and switch without InitView running again.
 */
using System;
using System.Web.UI.WebControls;
using RennoNor.MitaLix.CoreServerWeb.Common;
using Resources;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    using System.Web.UI;
    using Resources = global::Resources.Messages;
    
    public partial class ManagedAPRadioInfoControl : System.Web.UI.UserControl
    {
        /// <summary>
        /// Must be set before InitView, since both the radio list and the status query use it.
        /// </summary>
        public string APDeviceId
        {
            get { return ViewState["APDeviceId"] as string; }
            set { ViewState["APDeviceId"] = value;}
        }

        /// <summary>
        /// Kept in ViewState so that choosing another radio asks for the status on the same switch.
        /// </summary>
        private string switchID
        {
            get { return ViewState["switchID"] as string; }
            set { ViewState["switchID"] = value; }
        }
        DeviceManagerClient client = DataPool.DevClient;

        protected override void OnLoad(EventArgs e)
        {
        }

        protected void ddlRadio_SelectedIndexChanged(object sender, EventArgs e)
        {
            InitRadioInfo();
        }

        public void InitView(string strSwitchID)
        {
            switchID = strSwitchID;
            BindRadioList(ddlRadio);
            InitRadioInfo();
        }

        private void BindRadioList(DropDownList ddl)
        {
            // Each bound item shows its value property as text and carries its key, which later
            // goes to the status query as the radio identifier.
            ddl.DataTextField = "value";
            ddl.DataValueField = "key";
            ddl.DataSource = client.GetManagedAPRadios(switchID, APDeviceId);
            ddl.DataBind();
            // Selects the first radio so InitRadioInfo has an item to query; an empty list leaves
            // nothing selected, and InitRadioInfo returns early.
            if (ddl.DataSource!=null && ddl.Items.Count!=0)
            {
                ddl.SelectedIndex = 0;
            }
        }

        private void InitRadioInfo()
        {
            if (ddlRadio.SelectedItem == null)
            {
                return;
            }
            // The status is fetched fresh on every call using the stored switch ID, the AP ID and
            // the selected radio's key.
            ManagedAPRadioStatusInfoEntity managedAPRadioStatusInfoEntity = client.GetManagedApRadioStatusInfoEntity(switchID, APDeviceId, ddlRadio.SelectedItem.Value);
            // A null result leaves every label holding whatever text it already had.
            if (managedAPRadioStatusInfoEntity != null)
            {
                lblSupportedChannels.Text = CommonMethods.ShowNullText(managedAPRadioStatusInfoEntity.SupportedChannels);
                lblChannel.Text = CommonMethods.ShowNullText(managedAPRadioStatusInfoEntity.RadioChannel.ToString());
                lblRadioAuthenticatedClients.Text = CommonMethods.ShowNullText(managedAPRadioStatusInfoEntity.RadioAuthenticatedClients);
                lblChannelBandwidth.Text = CommonMethods.ShowNullText(managedAPRadioStatusInfoEntity.RadioBandwidth);
                lblTransmitPower.Text = CommonMethods.ShowNullText("{0}%", managedAPRadioStatusInfoEntity.RadioTxPower);
                // The two indicator flags map straight to localized Enable or Disable text and do
                // not go through ShowNullText.
                lblFixedChannelIndicator.Text = managedAPRadioStatusInfoEntity.RadioFixedChannelIndicator?Resources.Global_Enable:Resources.Global_Disable;
                lblFixedPowerIndicator.Text = managedAPRadioStatusInfoEntity.RadioFixedPowerIndicator ? Resources.Global_Enable : Resources.Global_Disable;
                lblManualChannelAdjustmentStatus.Text = CommonMethods.ShowNullText(managedAPRadioStatusInfoEntity.RadioMCAStatus);
                lblManualPowerAdjustmentStatus.Text = CommonMethods.ShowNullText(managedAPRadioStatusInfoEntity.RadioMPAStatus);
                lblWLANUtilization.Text = CommonMethods.ShowNullText("{0}%",managedAPRadioStatusInfoEntity.RadioWLANUtilization);
                lblTotalNeighbors.Text = CommonMethods.ShowNullText(managedAPRadioStatusInfoEntity.RadioNeighborCount);
            }
        }
    }
}
