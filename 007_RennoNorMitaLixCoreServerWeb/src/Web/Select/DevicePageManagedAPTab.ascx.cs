/*
 * Shows the status and traffic statistics of one managed access point inside a device detail page.
 * InitView looks the access point up by id and keeps it in view state. It then binds three radio
 * drop-downs and runs the device-details and performance initializers. Each initializer queries
 * the device manager client with the parent device id, the access point id and the current radio
 * or VAP selection. On postback, each drop-down handler reruns only the parts that depend on that
 * selection. This relies on SelectedAP surviving in view state, and on OnLoad setting device
 * before the change events fire.
 */
namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    using System;
    using System.Collections.Generic;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using RennoNor.MitaLix.CoreServerWeb.Common;
    using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
    using RennoNor.MitaLix.CoreServerWeb.Monitor;
    using Resources;

    public partial class DevicePageManagedAPTab : System.Web.UI.UserControl
    {
        /// <summary>
        /// Shared client taken from DataPool when the control is constructed; every query in this
        /// control goes through it.
        /// </summary>
        private DeviceManagerClient client = RennoNor.MitaLix.CoreServerWeb.Common.DataPool.DevClient;

        /// <summary>
        /// Kept in view state so the drop-down handlers can reuse the access point on later
        /// postbacks without a new lookup. The handlers read its _id without a null check, so they
        /// assume an earlier InitView found an access point. The stored object must be serializable
        /// for view state.
        /// </summary>
        private PermDevice SelectedAP
        {
            get { return ViewState["SelectedAP"] as PermDevice; }
            set { ViewState["SelectedAP"] = value; }
        }

        /// <summary>
        /// Not persisted: OnLoad assigns it again on every request from the hosting page, and every
        /// client call uses its _id as the parent device id.
        /// </summary>
        private PermDevice device { get; set; }


        /// <summary>
        /// Must run before any drop-down handler, because postback change events fire after Load
        /// and all of them read device. The hosting page must be a DeviceDetail; otherwise the cast
        /// yields null and reading Device throws.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            this.device = (this.Parent.Page as DeviceDetail).Device;

            // Restores the active tab after each load by passing the hidden field's stored tab
            // name to managedApChangeTab, if the page defines it, after clearing inline styles on
            // the radio info items. The value is JavaScript-encoded because it sits inside a
            // single-quoted literal. The unique suffix keeps the key from colliding with other
            // registrations.
            ScriptManager.RegisterStartupScript(Page, Page.GetType(), "ManagedApChangeTab" + CommonMethods.GetUniqueScriptName(),
                string.Format(@"$('#radioInfoWrap li span').removeAttr('style');if (typeof (managedApChangeTab) == 'function') {{managedApChangeTab('{0}');}}", HttpUtility.JavaScriptStringEncode(hfValue.Value)), true);
        }

        protected void ddlVAPRadio_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rebinds the VAP status grid for the newly chosen radio. The grid markup is rendered
            // again, so the header-fixing script is registered again.
            InitVAPInfo();

            ScriptManager.RegisterStartupScript(Page, Page.GetType(), CommonMethods.GetUniqueScriptName(),
               string.Format(@"fixGridHeader('divVAPList');"), true);
        }

        protected void ddlPerformanceRadio_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Refreshes only the per-radio counters; the WLAN totals and VAP sections keep their
            // values.
            InitPerformanceByRadio();
        }

        protected void ddlPerformanceVAPRadio_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Order matters: InitVAPList rebinds the VAP drop-down for the new radio, and
            // InitPerformanceByVAP then reads its selection. That is the first VAP of the new
            // list, or an empty id if the list is empty.
            InitVAPInfo();
            InitVAPList();
            InitPerformanceByVAP();
        }

        protected void ddlPerformanceVAP_SelectedIndexChanged(object sender, EventArgs e)
        {
            InitPerformanceByVAP();
        }

        protected void gvVAPInfo_PreRender(object sender, EventArgs e)
        {
            // HeaderRow is null when the grid has not been bound or rendered no rows. Otherwise
            // the header is moved into a thead section.
            if (gvVAPInfo.HeaderRow != null)
            {
                gvVAPInfo.HeaderRow.TableSection = TableRowSection.TableHeader;
            }
        }

        protected void gvVAPInfo_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                // Assumes each data row is bound to a ManagedAPVAPStatus. Column 1 is replaced
                // with the localized Enable or Disable text for the boolean status.
                ManagedAPVAPStatus vapStatus = e.Row.DataItem as ManagedAPVAPStatus;
                e.Row.Cells[1].Text = (vapStatus.VapStatus) ? Resources.Messages.Global_Enable : Resources.Messages.Global_Disable;
            }
        }

        public void InitView(string strAPID)
        {
            // Wires both tab links to the client tab switcher, passing the tab name and the client
            // ids of the hidden field, both panels and both links. The script's return value
            // decides whether the click posts back. These handlers are set on every call, even
            // when no id is given.
            lbtnDetail.OnClientClick = string.Format(@"return managedApChangeTab('{0}','{1}','{2}','{3}','{4}','{5}');", "Device Details", hfValue.ClientID, pnlDeviceDetails.ClientID, pnlPerformance.ClientID, lbtnDetail.ClientID, lbtnPerformance.ClientID);
            lbtnPerformance.OnClientClick = string.Format(@"return managedApChangeTab('{0}','{1}','{2}','{3}','{4}','{5}');", "Performance", hfValue.ClientID, pnlDeviceDetails.ClientID, pnlPerformance.ClientID, lbtnDetail.ClientID, lbtnPerformance.ClientID);

            // With an empty id nothing is looked up, and SelectedAP keeps whatever view state
            // already holds.
            if (!string.IsNullOrEmpty(strAPID))
            {
                this.SelectedAP = client.GetDeviceById(strAPID);

                // An unknown id stores null in view state and leaves every label and grid
                // unfilled.
                if (this.SelectedAP == null)
                {
                    return;
                }

                InitPageBySelectedAP();
            }
        }

        private void InitPageBySelectedAP()
        {
            if (SelectedAP != null)
            {
                // Radio lists must be bound first, because the device-details and performance
                // steps read the selected value of those drop-downs. At least one radio is needed,
                // or SelectedItem is null.
                InitRadioListByAP();
                InitDeviceDetails();
                InitPerformance();
            }
        }

        private void InitRadioListByAP()
        {
            // Keys are radio ids (the value field) and values are display text. The same
            // dictionary feeds all three drop-downs, so they offer identical choices.
            Dictionary<string,string> ddicRadios = client.GetManagedAPRadios(device._id, SelectedAP._id);
            BindRadioList(this.ddlVAPRadio, ddicRadios);
            BindRadioList(this.ddlPerformanceRadio, ddicRadios);
            BindRadioList(this.ddlPerformanceVAPRadio, ddicRadios);
        }

        private void BindRadioList(DropDownList ddl, object oDataSource)
        {
            ddl.DataTextField = "value";
            ddl.DataValueField = "key";
            ddl.DataSource = oDataSource;
            ddl.DataBind();

            // Starts each list on its first radio, so all three sections initially show the same
            // radio.
            if (ddl.DataSource != null && ddl.Items.Count > 0)
            {
                ddl.SelectedIndex = 0;
            }
        }

        private void InitDeviceDetails()
        {
            InitDeviceInfo();
            InitRadioInfo();
            InitVAPInfo();
        }

        private void InitDeviceInfo()
        {
            string strManagingSwitchName = string.Empty;
            string strManagingSwitchId = string.Empty;
            // The out parameters return the managing switch's name and id, which are used only for
            // the peer switch link. If no entity comes back, every label keeps its previous text.
            ManagedApStatusInfoEntity entity = client.GetManagedApStatusInfoEntity(out strManagingSwitchName, out strManagingSwitchId,
                SelectedAP._id, device._id);

            if (entity != null)
            {
                hlDeviceName.Text = CommonMethods.ShowNullText(SelectedAP.DeviceName);
                // Links the name to the monitor device detail page through the process page,
                // passing the access point id as did.
                hlDeviceName.NavigateUrl = string.Format(@"../{0}?page={1}/{2}?did={3}", Constant.ProcessPage, Constant.Monitor, Constant.Monitor_DeviceDetail, SelectedAP._id);
                lblIP.Text = CommonMethods.ShowNullText(SelectedAP.IP);
                lblPartNumber.Text = CommonMethods.ShowNullText(entity.ManagedAPPartNumber);
                lblIPSubnetMask.Text = CommonMethods.ShowNullText(entity.ManagedAPIpMask);
                lblSerialNumber.Text = CommonMethods.ShowNullText(entity.ManagedAPSerialNumber);
                lblStatus.Text = CommonMethods.ShowNullText(entity.ManagedAPStatus);
                lblHardwareType.Text = CommonMethods.ShowNullText(entity.ManagedAPHWType);
                lblManagingSwitch.Text = CommonMethods.ShowNullText(entity.ManagedAPManagingSwitch);

                // A case-insensitive substring test picks the layout: a managing switch text such
                // as "Peer Switch" shows the peer panel, and anything else shows the local panel.
                // Each panel has its own labels, the local ones ending in 1.
                if (lblManagingSwitch.Text.Trim().ToLower().Contains(@"peer"))
                {
                    pnlPeer.Visible = true;
                    pnlLocal.Visible = false;

                    // No hardware version comes from the entity, so the null placeholder is always
                    // shown; configuration status below is handled the same way.
                    lblHardwareVersion.Text = Resources.Messages.Global_NullText;
                    lblSwitchMACAddress.Text = CommonMethods.ShowNullText(entity.ManagedAPSwitchMacAddress);
                    // The profile is shown as id and name joined by a hyphen, so id 3 and name
                    // "Default" display as "3-Default".
                    lblProfile.Text = CommonMethods.ShowNullText(@"{0}-{1}", entity.ManagedAPProfileId, entity.ManagedAPProfileName);
                    hlSwitchName.Text = CommonMethods.ShowNullText(strManagingSwitchName);
                    // Points to the managing switch's own detail page, using the id returned
                    // through the out parameter.
                    hlSwitchName.NavigateUrl = string.Format(@"../{0}?page={1}/{2}?did={3}", Constant.ProcessPage, Constant.Monitor, Constant.Monitor_DeviceDetail, strManagingSwitchId);
                    lblDiscoveryReason.Text = CommonMethods.ShowNullText(entity.ManagedAPDiscoveryReason);
                    hlSwitchIPAddress.Text = CommonMethods.ShowNullText(entity.ManagedAPSwitchIpAddress);
                    hlSwitchIPAddress.NavigateUrl = string.Format(@"http://{0}", hlSwitchIPAddress.Text);
                    lblProtocolVersion.Text = CommonMethods.ShowNullText(entity.ManagedAPProtocolVersion);
                    lblSoftwareVersion.Text = CommonMethods.ShowNullText(entity.ManagedAPSoftwareVersion);
                    lblCodeDownloadStatus.Text = CommonMethods.ShowNullText(entity.ManagedAPCodeDownloadStatus);
                    lblVendorID.Text = CommonMethods.ShowNullText(entity.ManagedAPVendorId);
                    lblConfigurationStatus.Text = Resources.Messages.Global_NullText;
                    // The count is converted to a string before the null-text helper sees it.
                    lblAuthenticatedClients.Text = CommonMethods.ShowNullText(entity.ManagedAPAuthenticatedClients.ToString());
                    lblAge.Text = CommonMethods.ShowNullText(entity.ManagedAPAge);
                    lblSystemUpTime.Text = CommonMethods.ShowNullText(entity.ManagedAPSysUpTime);
                }
                else
                {
                    pnlPeer.Visible = false;
                    pnlLocal.Visible = true;

                    lblHardwareVersion1.Text = Resources.Messages.Global_NullText;
                    lblVendorID1.Text = CommonMethods.ShowNullText(entity.ManagedAPVendorId);
                    lblProfile1.Text = CommonMethods.ShowNullText(@"{0}-{1}", entity.ManagedAPProfileId, entity.ManagedAPProfileName);
                    lblSoftwareVersion1.Text = CommonMethods.ShowNullText(entity.ManagedAPSoftwareVersion);
                    lblDiscoveryReason1.Text = CommonMethods.ShowNullText(entity.ManagedAPDiscoveryReason);
                    lblAuthenticatedClients1.Text = CommonMethods.ShowNullText(entity.ManagedAPAuthenticatedClients.ToString());
                    lblProtocolVersion1.Text = CommonMethods.ShowNullText(entity.ManagedAPProtocolVersion);
                    lblSystemUpTime1.Text = CommonMethods.ShowNullText(entity.ManagedAPSysUpTime);
                    lblCodeDownloadStatus1.Text = CommonMethods.ShowNullText(entity.ManagedAPCodeDownloadStatus);
                    lblAge1.Text = CommonMethods.ShowNullText(entity.ManagedAPAge);
                    lblConfigurationStatus1.Text = Resources.Messages.Global_NullText;
                }
            }
        }

        private void InitRadioInfo()
        {
            // The child control needs the access point id set before InitView, which receives the
            // parent device id.
            this.ManagedAPRadioInfoControl1.APDeviceId = SelectedAP._id;
            this.ManagedAPRadioInfoControl1.InitView(device._id);
        }

        private void InitVAPInfo()
        {
            // Uses the device-details radio drop-down, not the performance ones, to choose which
            // radio's VAPs to list.
            List<ManagedAPVAPStatus> listVAP = client.GetManagedApVAPStatus(device._id, SelectedAP._id, ddlVAPRadio.SelectedItem.Value);
            gvVAPInfo.DataSource = listVAP;
            gvVAPInfo.DataBind();
        }

        private void InitPerformance()
        {
            // InitVAPList must run before InitPerformanceByVAP, which reads the VAP drop-down it
            // binds.
            InitWLANPerformance();
            InitPerformanceByRadio();
            InitVAPList();
            InitPerformanceByVAP();
        }

        private void InitWLANPerformance()
        {
            ManagedApStatisticsInfoEntity entity = client.GetManagedApStatisitcsInfoEntity(device._id, SelectedAP._id);

            if (entity != null)
            {
                lblWLANPacketsReceived.Text = CommonMethods.ShowNullText(entity.ManagedAPWLANPktsRecvd.ToString());
                // Byte counters are multiplied by 8 to display bits, so 1500 bytes shows as 12000.
                // The same scaling applies to every byte counter in the three statistics methods.
                lblWLANBytesReceived.Text = CommonMethods.ShowNullText((entity.ManagedAPWLANBytesRecvd * 8).ToString());
                lblWLANPacketsTransmitted.Text = CommonMethods.ShowNullText(entity.ManagedAPWLANPktsTransmitted.ToString());
                lblWLANBytesTransmitted.Text = CommonMethods.ShowNullText((entity.ManagedAPWLANBytesTransmitted * 8).ToString());
                lblWLANPacketsReceiveDropped.Text = CommonMethods.ShowNullText(entity.ManagedAPWLANPktsRecvDropped.ToString());
                lblWLANBytesReceiveDropped.Text = CommonMethods.ShowNullText((entity.ManagedAPWLANBytesRecvDropped * 8).ToString());
                lblWLANPacketsTransmitDropped.Text = CommonMethods.ShowNullText(entity.ManagedAPWLANPktsTransmitDropped.ToString());
                lblWLANBytesTransmitDropped.Text = CommonMethods.ShowNullText((entity.ManagedAPWLANBytesTransmitDropped * 8).ToString());
                // Ethernet counters come from the same entity; as with WLAN, only byte fields are
                // scaled.
                lblEthernetPacketsReceived.Text = CommonMethods.ShowNullText(entity.ManagedAPEthernetPktsRecvd.ToString());
                lblEthernetBytesReceived.Text = CommonMethods.ShowNullText((entity.ManagedAPEthernetBytesRecvd * 8).ToString());
                lblEthernetPacketsTransmitted.Text = CommonMethods.ShowNullText(entity.ManagedAPEthernetPktsTransmitted.ToString());
                lblEthernetBytesTransmitted.Text = CommonMethods.ShowNullText((entity.ManagedAPEthernetBytesTransmitted * 8).ToString());
                // Packet, error and ARP counts are shown unscaled.
                lblMulticastPacketsReceived.Text = CommonMethods.ShowNullText(entity.ManagedAPEthernetMcastPktsRecvd.ToString());
                lblTotalReceiveErrors.Text = CommonMethods.ShowNullText(entity.ManagedAPEthernetRecvdErrorCount.ToString());
                lblTotalTransmitErrors.Text = CommonMethods.ShowNullText(entity.ManagedAPEthernetTransmitErrorCount.ToString());
                lblARPReqsConvertedfromBcasttoUcast.Text = CommonMethods.ShowNullText(entity.ManagedAPARPReqsFromBcastToUcast.ToString());
                lblFilteredARPReqs.Text = CommonMethods.ShowNullText(entity.ManagedAPFilteredARPRequest.ToString());
                lblBroadcastedARPRequests.Text = CommonMethods.ShowNullText(entity.ManagedAPBroadcastedARPRequests.ToString());
            }

        }

        private void InitPerformanceByRadio()
        {
            // Keyed by the performance radio drop-down, so changing it affects only this block.
            ManagedAPRadioStatisticsInfoEntity entity = client.GetManagedApRadioStatisitcsInfoEntity(device._id, SelectedAP._id, ddlPerformanceRadio.SelectedItem.Value);

            if (entity != null)
            {
                lblRadioWLANPacketsReceived.Text = CommonMethods.ShowNullText(entity.ManagedAPRadioWLANPktsRecvd.ToString());
                // Bits, not bytes, as in the WLAN totals.
                lblRadioWLANBytesReceived.Text = CommonMethods.ShowNullText((entity.ManagedAPRadioWLANBytesRecvd * 8).ToString());
                lblRadioWLANPacketsTransmitted.Text = CommonMethods.ShowNullText(entity.ManagedAPRadioWLANPktsTransmitted.ToString());
                lblRadioWLANBytesTransmitted.Text = CommonMethods.ShowNullText((entity.ManagedAPRadioWLANBytesTransmitted * 8).ToString());
                lblRadioWLANPacketsReceiveDropped.Text = CommonMethods.ShowNullText(entity.ManagedAPRadioWLANPktsRecvDropped.ToString());
                lblRadioWLANBytesReceiveDropped.Text = CommonMethods.ShowNullText((entity.ManagedAPRadioWLANBytesRecvDropped * 8).ToString());
                lblRadioWLANPacketsTransmitDropped.Text = CommonMethods.ShowNullText(entity.ManagedAPRadioWLANPktsTransmitDropped.ToString());
                lblRadioWLANBytesTransmitDropped.Text = CommonMethods.ShowNullText((entity.ManagedAPRadioWLANBytesTransmitDropped * 8).ToString());
                // Fragment, frame, retry, RTS, ACK, FCS and WEP counts are shown as raw values.
                lblFragmentsReceived.Text = CommonMethods.ShowNullText(entity.ManagedAPRadioRecvdFragmentCount.ToString());
                lblFragmentsTransmitted.Text = CommonMethods.ShowNullText(entity.ManagedAPRadioTxFragmentCount.ToString());
                lblMulticastFramesReceived.Text = CommonMethods.ShowNullText(entity.ManagedAPRadioMcastRecvdFrameCount.ToString());
                lblMulticastFramesTransmitted.Text = CommonMethods.ShowNullText(entity.ManagedAPRadioMcastTxFrameCount.ToString());
                lblDuplicateFrameCount.Text = CommonMethods.ShowNullText(entity.ManagedAPRadioFrameDuplicateCount.ToString());
                lblFailedTransmitCount.Text = CommonMethods.ShowNullText(entity.ManagedAPRadioFailedCount.ToString());
                lblTransmitRetryCount.Text = CommonMethods.ShowNullText(entity.ManagedAPRadioRetryCount.ToString());
                lblMultipleRetryCount.Text = CommonMethods.ShowNullText(entity.ManagedAPRadioMultipleRetryCount.ToString());
                lblRTSSuccessCount.Text = CommonMethods.ShowNullText(entity.ManagedAPRadioRTSSuccessCount.ToString());
                lblRTSFailureCount.Text = CommonMethods.ShowNullText(entity.ManagedAPRadioRTSFailureCount.ToString());
                lblACKFailureCount.Text = CommonMethods.ShowNullText(entity.ManagedAPRadioACKFailureCount.ToString());
                lblFCSErrorCount.Text = CommonMethods.ShowNullText(entity.ManagedAPRadioFCSErrorCount.ToString());
                lblFramesTransmitted.Text = CommonMethods.ShowNullText(entity.ManagedAPRadioTxFrameCount.ToString());
                lblWEPUndecryptableCount.Text = CommonMethods.ShowNullText(entity.ManagedAPRadioWEPUndecryptableCount.ToString());
            }
        }

        private void InitVAPList()
        {
            // The list of plain strings serves as both text and value, because no data fields are
            // set. After DataBind the first id is the effective selection.
            List<string> listVAPIds = client.GetAPVAPIdsInfo(device._id, SelectedAP._id, ddlPerformanceVAPRadio.SelectedItem.Value);
            this.ddlPerformanceVAP.DataSource = listVAPIds;
            this.ddlPerformanceVAP.DataBind();
        }

        private void InitPerformanceByVAP()
        {
            // With no VAPs on the chosen radio, SelectedItem is null and an empty VAP id is sent
            // instead.
            ManagedAPVAPStatisticsInfoEntity entity = client.GetManagedApVAPStatisitcsInfoEntity(device._id, SelectedAP._id, ddlPerformanceVAPRadio.SelectedItem.Value, (ddlPerformanceVAP.SelectedItem == null) ? string.Empty : ddlPerformanceVAP.SelectedItem.Value);

            if (entity != null)
            {
                lblVAPWLANPacketsReceived.Text = CommonMethods.ShowNullText(entity.ManagedVAPWLANPktsRecvd.ToString());
                // VAP byte counters are scaled to bits, as in the radio and WLAN sections.
                lblVAPWLANBytesReceived.Text = CommonMethods.ShowNullText((entity.ManagedVAPWLANBytesRecvd * 8).ToString());
                lblVAPWLANPacketsTransmitted.Text = CommonMethods.ShowNullText(entity.ManagedVAPWLANPktsTransmitted.ToString());
                lblVAPWLANBytesTransmitted.Text = CommonMethods.ShowNullText((entity.ManagedVAPWLANBytesTransmitted * 8).ToString());
                lblVAPWLANPacketsReceiveDropped.Text = CommonMethods.ShowNullText(entity.ManagedVAPWLANPktsRecvDropped.ToString());
                lblVAPWLANBytesReceiveDropped.Text = CommonMethods.ShowNullText((entity.ManagedVAPWLANBytesRecvDropped * 8).ToString());
                lblVAPWLANPacketsTransmitDropped.Text = CommonMethods.ShowNullText(entity.ManagedVAPWLANPktsTransmitDropped.ToString());
                lblVAPWLANBytesTransmitDropped.Text = CommonMethods.ShowNullText((entity.ManagedVAPWLANBytesTransmitDropped * 8).ToString());
                // Failure counts are shown unscaled, and all labels keep their old text when no
                // entity is returned.
                lblClientAssociationFailures.Text = CommonMethods.ShowNullText(entity.ManagedVAPAssociationFailures.ToString());
                lblClientAuthenticationFailures.Text = CommonMethods.ShowNullText(entity.ManagedVAPAuthenticationFailures.ToString());                
            }            
        }
    }
}
