<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="ManagedAPRadioInfoControl.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Select.ManagedAPRadioInfoControl" %>
<asp:UpdatePanel ID="UpdatePanel5" runat="server">
    <ContentTemplate>
        <asp:DropDownList ID="ddlRadio" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlRadio_SelectedIndexChanged" />
        <table class="settingTable">
            <tr><td><asp:Label ID="lblSupportedChannelsName" runat="server" Text="<%$ Resources:Messages, ManagedAPRadioInfoControl_supportedChannel %>" /></td><td><asp:Label ID="lblSupportedChannels" runat="server" /></td></tr>
            <tr><td><asp:Label ID="Label1" runat="server" Text="<%$ Resources:Messages, SSIDInfoControl_Channel %>" /></td><td><asp:Label ID="lblChannel" runat="server" /></td></tr>
            <tr><td><asp:Label ID="Label2" runat="server" Text="<%$ Resources:Messages, DevicePageManagedAPTab_AuthClients %>" /></td><td><asp:Label ID="lblRadioAuthenticatedClients" runat="server" /></td></tr>
            <tr><td><asp:Label ID="Label3" runat="server" Text="<%$ Resources:Messages, ManagedAPRadioInfoControl_ChannelBandwidth %>" /></td><td><asp:Label ID="lblChannelBandwidth" runat="server" /></td></tr>
            <tr><td><asp:Label ID="Label4" runat="server" Text="<%$ Resources:Messages, ManagedAPRadioInfoControl_TransmitPower %>" /></td><td><asp:Label ID="lblTransmitPower" runat="server" /></td></tr>
            <tr><td><asp:Label ID="Label5" runat="server" Text="<%$ Resources:Messages, ManagedAPRadioInfoControl_FixedChannelIndicator %>" /></td><td><asp:Label ID="lblFixedChannelIndicator" runat="server" /></td></tr>
            <tr><td><asp:Label ID="Label6" runat="server" Text="<%$ Resources:Messages, ManagedAPRadioInfoControl_FixedPowerIndicator %>" /></td><td><asp:Label ID="lblFixedPowerIndicator" runat="server" /></td></tr>
            <tr><td><asp:Label ID="Label7" runat="server" Text="<%$ Resources:Messages, ManagedAPRadioInfoControl_ManualPChannelAS %>" /></td><td><asp:Label ID="lblManualChannelAdjustmentStatus" runat="server" /></td></tr>
            <tr><td><asp:Label ID="Label10" runat="server" Text="<%$ Resources:Messages, ManagedAPRadioInfoControl_ManualPowerAS %>" /></td><td><asp:Label ID="lblManualPowerAdjustmentStatus" runat="server" /></td></tr>
            <tr><td><asp:Label ID="Label8" runat="server" Text="<%$ Resources:Messages, ManagedAPRadioInfoControl_WLANUtilization %>" /></td><td><asp:Label ID="lblWLANUtilization" runat="server" /></td></tr>
            <tr><td><asp:Label ID="Label9" runat="server" Text="<%$ Resources:Messages, ManagedAPRadioInfoControl_TotalNeighbors %>" /></td><td><asp:Label ID="lblTotalNeighbors" runat="server" /></td></tr>
        </table>
    </ContentTemplate>
</asp:UpdatePanel>
