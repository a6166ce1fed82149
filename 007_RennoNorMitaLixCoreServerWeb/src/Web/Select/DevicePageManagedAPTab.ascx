<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="DevicePageManagedAPTab.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Select.DevicePageManagedAPTab" %>
<%@ Register TagPrefix="sel" TagName="ManagedAPRadioInfoControl" Src="ManagedAPRadioInfoControl.ascx" %>
<%-- One managed AP: its details and its performance, two parts switched by managedApChangeTab (the part kept in hfValue). --%>
<asp:HiddenField ID="hfValue" runat="server" />
<div id="radioInfoWrap" class="deviceTabs"><ul>
    <li><asp:LinkButton ID="lbtnDetail" runat="server" CssClass="deviceTab selectedTitle"><asp:Label ID="Label2" runat="server" Text="<%$ Resources:Messages, DevicePageManagedAPTab_devDetails %>" /></asp:LinkButton></li>
    <li><asp:LinkButton ID="lbtnPerformance" runat="server" CssClass="deviceTab"><asp:Label ID="Label9" runat="server" Text="<%$ Resources:Messages, DevicePageManagedAPTab_performance %>" /></asp:LinkButton></li>
</ul></div>
<asp:Panel ID="pnlDeviceDetails" runat="server">
    <div class="fieldRow">
        <asp:Label ID="Label52" runat="server" CssClass="fieldName" Text="<%$ Resources:Messages, DevicePageManagedAPTab_devDetails %>" />
    </div>
    <div class="fieldRow">
        <asp:Label ID="Label42" runat="server" CssClass="fieldName" Text="<%$ Resources:Messages, Global_Name %>" />
        <asp:HyperLink ID="hlDeviceName" runat="server" />
    </div>
    <div class="fieldRow">
        <asp:Label ID="Label78" runat="server" CssClass="fieldName" Text="<%$ Resources:Messages, DevicePageManagedAPTab_IPAddr %>" />
        <asp:Label ID="lblIP" runat="server" />
    </div>
    <div class="fieldRow">
        <asp:Label ID="Label20" runat="server" CssClass="fieldName" Text="<%$ Resources:Messages, DevicePageManagedAPTab_partNumber %>" />
        <asp:Label ID="lblPartNumber" runat="server" />
    </div>
    <div class="fieldRow">
        <asp:Label ID="Label50" runat="server" CssClass="fieldName" Text="<%$ Resources:Messages, DevicePageManagedAPTab_SubnetMask %>" />
        <asp:Label ID="lblIPSubnetMask" runat="server" />
    </div>
    <div class="fieldRow">
        <asp:Label ID="Label7" runat="server" CssClass="fieldName" />
        <asp:Label ID="lblSerialNumber" runat="server" />
    </div>
    <div class="fieldRow">
        <asp:Label ID="Label15" runat="server" CssClass="fieldName" Text="<%$ Resources:Messages, Global_DHeader_Status %>" />
        <asp:Label ID="lblStatus" runat="server" />
    </div>
    <div class="fieldRow">
        <asp:Label ID="Label5" runat="server" CssClass="fieldName" Text="<%$ Resources:Messages, DevicePageManagedAPTab_HDType %>" />
        <asp:Label ID="lblHardwareType" runat="server" />
    </div>
    <div class="fieldRow">
        <asp:Label ID="Label43" runat="server" CssClass="fieldName" Text="<%$ Resources:Messages, DevicePageManagedAPTab_ManagingSwitch %>" />
        <asp:Label ID="lblManagingSwitch" runat="server" />
    </div>
<asp:Panel ID="pnlPeer" runat="server">
    <div class="fieldRow">
        <asp:Label ID="Label16" runat="server" CssClass="fieldName" Text="<%$ Resources:Messages, DevicePageManagedAPTab_HW %>" />
        <asp:Label ID="lblHardwareVersion" runat="server" />
    </div>
    <div class="fieldRow">
        <asp:Label ID="Label58" runat="server" CssClass="fieldName" Text="<%$ Resources:Messages, DevicePageManagedAPTab_SwitchMAC %>" />
        <asp:Label ID="lblSwitchMACAddress" runat="server" />
    </div>
    <div class="fieldRow">
        <asp:Label ID="Label4" runat="server" CssClass="fieldName" Text="<%$ Resources:Messages, DevicePageManagedAPTab_Profile %>" />
        <asp:Label ID="lblProfile" runat="server" />
    </div>
    <div class="fieldRow">
        <asp:Label ID="Label63" runat="server" CssClass="fieldName" Text="<%$ Resources:Messages, DevicePageManagedAPTab_switchName %>" />
        <asp:HyperLink ID="hlSwitchName" runat="server" />
    </div>
    <div class="fieldRow">
        <asp:Label ID="Label8" runat="server" CssClass="fieldName" Text="<%$ Resources:Messages, ClusterInfoControl_discoverReason %>" />
        <asp:Label ID="lblDiscoveryReason" runat="server" />
    </div>
    <div class="fieldRow">
        <asp:Label ID="Label74" runat="server" CssClass="fieldName" Text="<%$ Resources:Messages, DevicePageManagedAPTab_switchIP %>" />
        <asp:HyperLink ID="hlSwitchIPAddress" runat="server" />
    </div>
    <div class="fieldRow">
        <asp:Label ID="Label12" runat="server" CssClass="fieldName" Text="<%$ Resources:Messages, ClusterInfoControl_protocolVer %>" />
        <asp:Label ID="lblProtocolVersion" runat="server" />
    </div>
    <div class="fieldRow">
        <asp:Label ID="Label1" runat="server" CssClass="fieldName" Text="<%$ Resources:Messages, DevicePageManagedAPTab_SoftVersion %>" />
        <asp:Label ID="lblSoftwareVersion" runat="server" />
    </div>
    <div class="fieldRow">
        <asp:Label ID="Label6" runat="server" CssClass="fieldName" Text="<%$ Resources:Messages, DevicePageManagedAPTab_CodeDownloadStatus %>" />
        <asp:Label ID="lblCodeDownloadStatus" runat="server" />
    </div>
    <div class="fieldRow">
        <asp:Label ID="Label14" runat="server" CssClass="fieldName" Text="<%$ Resources:Messages, DevicePageManagedAPTab_VendorID %>" />
        <asp:Label ID="lblVendorID" runat="server" />
    </div>
    <div class="fieldRow">
        <asp:Label ID="Label10" runat="server" CssClass="fieldName" Text="<%$ Resources:Messages, DevicePageManagedAPTab_ConfigStatus %>" />
        <asp:Label ID="lblConfigurationStatus" runat="server" />
    </div>
    <div class="fieldRow">
        <asp:Label ID="Label18" runat="server" CssClass="fieldName" Text="<%$ Resources:Messages, DevicePageManagedAPTab_AuthClients %>" />
        <asp:Label ID="lblAuthenticatedClients" runat="server" />
    </div>
    <div class="fieldRow">
        <asp:Label ID="Label11" runat="server" CssClass="fieldName" />
        <asp:Label ID="lblAge" runat="server" />
    </div>
    <div class="fieldRow">
        <asp:Label ID="Label3" runat="server" CssClass="fieldName" Text="<%$ Resources:Messages, DevicePageManagedAPTab_SysUpTime %>" />
        <asp:Label ID="lblSystemUpTime" runat="server" />
    </div>
</asp:Panel>
<asp:Panel ID="pnlLocal" runat="server">
    <div class="fieldRow">
        <asp:Label ID="Label82" runat="server" CssClass="fieldName" Text="<%$ Resources:Messages, DevicePageManagedAPTab_HW %>" />
        <asp:Label ID="lblHardwareVersion1" runat="server" />
    </div>
    <div class="fieldRow">
        <asp:Label ID="Label108" runat="server" CssClass="fieldName" Text="<%$ Resources:Messages, DevicePageManagedAPTab_VendorID %>" />
        <asp:Label ID="lblVendorID1" runat="server" />
    </div>
    <div class="fieldRow">
        <asp:Label ID="Label90" runat="server" CssClass="fieldName" Text="<%$ Resources:Messages, DevicePageManagedAPTab_Profile %>" />
        <asp:Label ID="lblProfile1" runat="server" />
    </div>
    <div class="fieldRow">
        <asp:Label ID="Label104" runat="server" CssClass="fieldName" Text="<%$ Resources:Messages, DevicePageManagedAPTab_SoftVersion %>" />
        <asp:Label ID="lblSoftwareVersion1" runat="server" />
    </div>
    <div class="fieldRow">
        <asp:Label ID="Label98" runat="server" CssClass="fieldName" Text="<%$ Resources:Messages, ClusterInfoControl_discoverReason %>" />
        <asp:Label ID="lblDiscoveryReason1" runat="server" />
    </div>
    <div class="fieldRow">
        <asp:Label ID="Label112" runat="server" CssClass="fieldName" Text="<%$ Resources:Messages, DevicePageManagedAPTab_AuthClients %>" />
        <asp:Label ID="lblAuthenticatedClients1" runat="server" />
    </div>
    <div class="fieldRow">
        <asp:Label ID="Label102" runat="server" CssClass="fieldName" Text="<%$ Resources:Messages, ClusterInfoControl_protocolVer %>" />
        <asp:Label ID="lblProtocolVersion1" runat="server" />
    </div>
    <div class="fieldRow">
        <asp:Label ID="Label116" runat="server" CssClass="fieldName" Text="<%$ Resources:Messages, DevicePageManagedAPTab_SysUpTime %>" />
        <asp:Label ID="lblSystemUpTime1" runat="server" />
    </div>
    <div class="fieldRow">
        <asp:Label ID="Label106" runat="server" CssClass="fieldName" Text="<%$ Resources:Messages, DevicePageManagedAPTab_CodeDownloadStatus %>" />
        <asp:Label ID="lblCodeDownloadStatus1" runat="server" />
    </div>
    <div class="fieldRow">
        <asp:Label ID="Label114" runat="server" CssClass="fieldName" />
        <asp:Label ID="lblAge1" runat="server" />
    </div>
    <div class="fieldRow">
        <asp:Label ID="Label110" runat="server" CssClass="fieldName" Text="<%$ Resources:Messages, DevicePageManagedAPTab_ConfigStatus %>" />
        <asp:Label ID="lblConfigurationStatus1" runat="server" />
    </div>
</asp:Panel>
    <div class="fieldRow">
        <asp:Label ID="Label13" runat="server" CssClass="fieldName" Text="<%$ Resources:Messages, DevicePageManagedAPTab_Radio %>" />
    </div>
    <sel:ManagedAPRadioInfoControl ID="ManagedAPRadioInfoControl1" runat="server" />
    <div class="fieldRow">
        <asp:Label ID="Label17" runat="server" CssClass="fieldName" Text="<%$ Resources:Messages, DevicePageManagedAPTab_VAPInfo %>" />
    </div>
    <div class="fieldRow">
        <asp:Label ID="Label21" runat="server" CssClass="fieldName" Text="<%$ Resources:Messages, DevicePageManagedAPTab_Radio %>" />
        <asp:DropDownList ID="ddlVAPRadio" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlVAPRadio_SelectedIndexChanged" />
    </div>
    <div id="divVAPList">
    <YYControls:SmartGridView ID="gvVAPInfo" runat="server" CssClass="grid" AutoGenerateColumns="false" OnRowDataBound="gvVAPInfo_RowDataBound" OnPreRender="gvVAPInfo_PreRender"
        EmptyDataText="<%$ Resources:Messages, Global_NoData %>">
        <Columns>
            <asp:BoundField DataField="VAPId" HeaderText="<%$ Resources:Messages, DevicePageManagedAPTab_VAPID %>" />
            <asp:BoundField HeaderText="<%$ Resources:Messages, Global_DHeader_Status %>" />
            <asp:BoundField DataField="VAPMacAddress" HeaderText="<%$ Resources:Messages, DevicePageManagedAPTab_BSSID %>" />
            <asp:BoundField DataField="VAPAuthenticatedClients" HeaderText="<%$ Resources:Messages, DevicePageManagedAPTab_AuthClients %>" />
        </Columns>
    </YYControls:SmartGridView>
    </div>
</asp:Panel>
<asp:Panel ID="pnlPerformance" runat="server" Style="display:none">
    <div class="fieldRow">
        <asp:Label ID="Label23" runat="server" CssClass="fieldName" Text="<%$ Resources:Messages, DevicePageManagedAPTab_WLANPerformance %>" />
    </div>
    <div class="fieldRow">
        <asp:Label ID="Label70" runat="server" CssClass="fieldName" Text="<%$ Resources:Messages, DevicePageManagedAPTab_FilteredARPReqs %>" />
        <asp:Label ID="lblFilteredARPReqs" runat="server" />
    </div>
    <div class="fieldRow">
        <asp:Label ID="Label62" runat="server" CssClass="fieldName" Text="<%$ Resources:Messages, DevicePageManagedAPTab_MulticastPR %>" />
        <asp:Label ID="lblMulticastPacketsReceived" runat="server" />
    </div>
    <div class="fieldRow">
        <asp:Label ID="Label68" runat="server" CssClass="fieldName" Text="<%$ Resources:Messages, DevicePageManagedAPTab_ARPReqs %>" />
        <asp:Label ID="lblARPReqsConvertedfromBcasttoUcast" runat="server" />
    </div>
    <div class="fieldRow">
        <asp:Label ID="Label72" runat="server" CssClass="fieldName" Text="<%$ Resources:Messages, DevicePageManagedAPTab_BroadcastARPReqs %>" />
        <asp:Label ID="lblBroadcastedARPRequests" runat="server" />
    </div>
    <div class="fieldRow">
        <asp:Label ID="Label19" runat="server" CssClass="fieldName" />
    </div>
    <div class="fieldRow">
        <asp:Label ID="Label22" runat="server" CssClass="fieldName" Text="<%$ Resources:Messages, DevicePageManagedAPTab_RXbpsCount %>" />
    </div>
    <div class="fieldRow">
        <asp:Label ID="Label24" runat="server" CssClass="fieldName" Text="<%$ Resources:Messages, DevicePageManagedAPTab_TXbpsCount %>" />
    </div>
    <div class="fieldRow">
        <asp:Label ID="Label26" runat="server" CssClass="fieldName" />
    </div>
    <div class="fieldRow">
        <asp:Label ID="Label28" runat="server" CssClass="fieldName" Text="<%$ Resources:Messages, DevicePageManagedAPTab_TXpps %>" />
        <asp:Label ID="lblWLANBytesReceived" runat="server" />
        <asp:Label ID="lblWLANBytesTransmitted" runat="server" />
        <asp:Label ID="lblWLANPacketsReceived" runat="server" />
        <asp:Label ID="lblWLANPacketsTransmitted" runat="server" />
    </div>
    <div class="fieldRow">
        <asp:Label ID="Label32" runat="server" CssClass="fieldName" Text="<%$ Resources:Messages, DevicePageManagedAPTab_WLANDropped %>" />
        <asp:Label ID="lblWLANBytesReceiveDropped" runat="server" />
        <asp:Label ID="lblWLANBytesTransmitDropped" runat="server" />
        <asp:Label ID="lblWLANPacketsReceiveDropped" runat="server" />
        <asp:Label ID="lblWLANPacketsTransmitDropped" runat="server" />
    </div>
    <div class="fieldRow">
        <asp:Label ID="Label34" runat="server" CssClass="fieldName" Text="<%$ Resources:Messages, DevicePageManagedAPTab_Ethernet %>" />
        <asp:Label ID="lblEthernetBytesReceived" runat="server" />
        <asp:Label ID="lblEthernetBytesTransmitted" runat="server" />
        <asp:Label ID="lblEthernetPacketsReceived" runat="server" />
        <asp:Label ID="lblEthernetPacketsTransmitted" runat="server" />
    </div>
    <div class="fieldRow">
        <asp:Label ID="Label30" runat="server" CssClass="fieldName" Text="<%$ Resources:Messages, DevicePageManagedAPTab_TotalErrors %>" />
        <asp:Label ID="lblTotalReceiveErrors" runat="server" />
        <asp:Label ID="lblTotalTransmitErrors" runat="server" />
    </div>
<asp:UpdatePanel ID="UpdatePanel3" runat="server"><ContentTemplate>
    <div class="fieldRow">
        <asp:Label ID="Label27" runat="server" CssClass="fieldName" Text="<%$ Resources:Messages, DevicePageManagedAPTab_RadioPerformance %>" />
    </div>
    <div class="fieldRow">
        <asp:Label ID="Label126" runat="server" CssClass="fieldName" Text="<%$ Resources:Messages, DevicePageManagedAPTab_Radio %>" />
        <asp:DropDownList ID="ddlPerformanceRadio" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlPerformanceRadio_SelectedIndexChanged" />
    </div>
    <div class="fieldRow">
        <asp:Label ID="Label81" runat="server" CssClass="fieldName" Text="<%$ Resources:Messages, DevicePageManagedAPTab_DFrameCount %>" />
        <asp:Label ID="lblDuplicateFrameCount" runat="server" />
    </div>
    <div class="fieldRow">
        <asp:Label ID="Label83" runat="server" CssClass="fieldName" Text="<%$ Resources:Messages, DevicePageManagedAPTab_FailedTransmitCount %>" />
        <asp:Label ID="lblFailedTransmitCount" runat="server" />
    </div>
    <div class="fieldRow">
        <asp:Label ID="Label85" runat="server" CssClass="fieldName" Text="<%$ Resources:Messages, DevicePageManagedAPTab_TransmitRetryCount %>" />
        <asp:Label ID="lblTransmitRetryCount" runat="server" />
    </div>
    <div class="fieldRow">
        <asp:Label ID="Label87" runat="server" CssClass="fieldName" Text="<%$ Resources:Messages, DevicePageManagedAPTab_MultipleRetryCount %>" />
        <asp:Label ID="lblMultipleRetryCount" runat="server" />
    </div>
    <div class="fieldRow">
        <asp:Label ID="Label89" runat="server" CssClass="fieldName" Text="<%$ Resources:Messages, DevicePageManagedAPTab_RTSSuccessCount %>" />
        <asp:Label ID="lblRTSSuccessCount" runat="server" />
    </div>
    <div class="fieldRow">
        <asp:Label ID="Label91" runat="server" CssClass="fieldName" Text="<%$ Resources:Messages, DevicePageManagedAPTab_RTSFailureCount %>" />
        <asp:Label ID="lblRTSFailureCount" runat="server" />
    </div>
    <div class="fieldRow">
        <asp:Label ID="Label35" runat="server" CssClass="fieldName" Text="<%$ Resources:Messages, DevicePageManagedAPTab_ACKFailureCount %>" />
        <asp:Label ID="lblACKFailureCount" runat="server" />
    </div>
    <div class="fieldRow">
        <asp:Label ID="Label48" runat="server" CssClass="fieldName" Text="<%$ Resources:Messages, DevicePageManagedAPTab_FCSErrorCount %>" />
        <asp:Label ID="lblFCSErrorCount" runat="server" />
    </div>
    <div class="fieldRow">
        <asp:Label ID="Label59" runat="server" CssClass="fieldName" Text="<%$ Resources:Messages, DevicePageManagedAPTab_FramesTransmitted %>" />
        <asp:Label ID="lblFramesTransmitted" runat="server" />
    </div>
    <div class="fieldRow">
        <asp:Label ID="Label67" runat="server" CssClass="fieldName" Text="<%$ Resources:Messages, DevicePageManagedAPTab_WEPUnCount %>" />
        <asp:Label ID="lblWEPUndecryptableCount" runat="server" />
    </div>
    <div class="fieldRow">
        <asp:Label ID="Label25" runat="server" CssClass="fieldName" />
    </div>
    <div class="fieldRow">
        <asp:Label ID="Label29" runat="server" CssClass="fieldName" Text="<%$ Resources:Messages, DevicePageManagedAPTab_RXbpsCount %>" />
    </div>
    <div class="fieldRow">
        <asp:Label ID="Label33" runat="server" CssClass="fieldName" Text="<%$ Resources:Messages, DevicePageManagedAPTab_TXbpsCount %>" />
    </div>
    <div class="fieldRow">
        <asp:Label ID="Label36" runat="server" CssClass="fieldName" />
    </div>
    <div class="fieldRow">
        <asp:Label ID="Label37" runat="server" CssClass="fieldName" Text="<%$ Resources:Messages, DevicePageManagedAPTab_TXpps %>" />
        <asp:Label ID="lblRadioWLANBytesReceived" runat="server" />
        <asp:Label ID="lblRadioWLANBytesTransmitted" runat="server" />
        <asp:Label ID="lblRadioWLANPacketsReceived" runat="server" />
        <asp:Label ID="lblRadioWLANPacketsTransmitted" runat="server" />
    </div>
    <div class="fieldRow">
        <asp:Label ID="Label47" runat="server" CssClass="fieldName" Text="<%$ Resources:Messages, DevicePageManagedAPTab_WLANDropped %>" />
        <asp:Label ID="lblRadioWLANBytesReceiveDropped" runat="server" />
        <asp:Label ID="lblRadioWLANBytesTransmitDropped" runat="server" />
        <asp:Label ID="lblRadioWLANPacketsReceiveDropped" runat="server" />
        <asp:Label ID="lblRadioWLANPacketsTransmitDropped" runat="server" />
    </div>
    <div class="fieldRow">
        <asp:Label ID="Label60" runat="server" CssClass="fieldName" Text="<%$ Resources:Messages, DevicePageManagedAPTab_Fragments %>" />
        <asp:Label ID="lblFragmentsReceived" runat="server" />
        <asp:Label ID="lblFragmentsTransmitted" runat="server" />
    </div>
    <div class="fieldRow">
        <asp:Label ID="Label95" runat="server" CssClass="fieldName" Text="<%$ Resources:Messages, DevicePageManagedAPTab_MulticastFragments %>" />
        <asp:Label ID="lblMulticastFramesReceived" runat="server" />
        <asp:Label ID="lblMulticastFramesTransmitted" runat="server" />
    </div>
</ContentTemplate></asp:UpdatePanel>
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
    <div class="fieldRow">
        <asp:Label ID="Label44" runat="server" CssClass="fieldName" Text="<%$ Resources:Messages, DevicePageManagedAPTab_VAPPerformance %>" />
    </div>
    <div class="fieldRow">
        <asp:Label ID="Label127" runat="server" CssClass="fieldName" Text="<%$ Resources:Messages, DevicePageManagedAPTab_Radio %>" />
        <asp:DropDownList ID="ddlPerformanceVAPRadio" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlPerformanceVAPRadio_SelectedIndexChanged" />
    </div>
    <div class="fieldRow">
        <asp:Label ID="Label128" runat="server" CssClass="fieldName" Text="<%$ Resources:Messages, DevicePageManagedAPTab_VAP %>" />
        <asp:DropDownList ID="ddlPerformanceVAP" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlPerformanceVAP_SelectedIndexChanged" />
    </div>
    <div class="fieldRow">
        <asp:Label ID="Label94" runat="server" CssClass="fieldName" Text="<%$ Resources:Messages, DevicePageManagedAPTab_ClientAssociationFailures %>" />
        <asp:Label ID="lblClientAssociationFailures" runat="server" />
    </div>
    <div class="fieldRow">
        <asp:Label ID="Label96" runat="server" CssClass="fieldName" Text="<%$ Resources:Messages, DevicePageManagedAPTab_ClientAuthFailures %>" />
        <asp:Label ID="lblClientAuthenticationFailures" runat="server" />
    </div>
    <div class="fieldRow">
        <asp:Label ID="Label31" runat="server" CssClass="fieldName" />
    </div>
    <div class="fieldRow">
        <asp:Label ID="Label38" runat="server" CssClass="fieldName" Text="<%$ Resources:Messages, DevicePageManagedAPTab_RXbpsCount %>" />
    </div>
    <div class="fieldRow">
        <asp:Label ID="Label39" runat="server" CssClass="fieldName" Text="<%$ Resources:Messages, DevicePageManagedAPTab_TXbpsCount %>" />
    </div>
    <div class="fieldRow">
        <asp:Label ID="Label40" runat="server" CssClass="fieldName" />
    </div>
    <div class="fieldRow">
        <asp:Label ID="Label41" runat="server" CssClass="fieldName" Text="<%$ Resources:Messages, DevicePageManagedAPTab_TXpps %>" />
        <asp:Label ID="lblVAPWLANBytesReceived" runat="server" />
        <asp:Label ID="lblVAPWLANBytesTransmitted" runat="server" />
        <asp:Label ID="lblVAPWLANPacketsReceived" runat="server" />
        <asp:Label ID="lblVAPWLANPacketsTransmitted" runat="server" />
    </div>
    <div class="fieldRow">
        <asp:Label ID="Label53" runat="server" CssClass="fieldName" Text="<%$ Resources:Messages, DevicePageManagedAPTab_WLANDropped %>" />
        <asp:Label ID="lblVAPWLANBytesReceiveDropped" runat="server" />
        <asp:Label ID="lblVAPWLANBytesTransmitDropped" runat="server" />
        <asp:Label ID="lblVAPWLANPacketsReceiveDropped" runat="server" />
        <asp:Label ID="lblVAPWLANPacketsTransmitDropped" runat="server" />
    </div>
</ContentTemplate></asp:UpdatePanel>
</asp:Panel>
