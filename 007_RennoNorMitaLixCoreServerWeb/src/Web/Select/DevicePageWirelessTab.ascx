<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="DevicePageWirelessTab.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Select.DevicePageWirelessTab" %>
<%@ Register TagPrefix="sel" TagName="ManagedAPSummaryControl" Src="ManagedAPSummaryControl.ascx" %>
<%@ Register TagPrefix="sel" TagName="ClientInfoControl" Src="ClientInfoControl.ascx" %>
<%@ Register TagPrefix="sel" TagName="SSIDInfoControl" Src="SSIDInfoControl.ascx" %>
<%@ Register TagPrefix="sel" TagName="ManagedAPRadioInfoControl" Src="ManagedAPRadioInfoControl.ascx" %>
<%@ Register TagPrefix="sel" TagName="ClusterInfoControl" Src="ClusterInfoControl.ascx" %>
<%@ Register TagPrefix="sel" TagName="DevicePageDiscoverSettingTab" Src="DevicePageDiscoverSettingTab.ascx" %>
<div class="wirelessTab">
    <asp:Panel ID="pnlManagedAPSummary" runat="server" CssClass="wirelessPart">
        <sel:ManagedAPSummaryControl ID="ManagedAPSummary1" runat="server" />
    </asp:Panel>
    <asp:Panel ID="pnlDiscoverSetting" runat="server" CssClass="wirelessPart">
        <sel:DevicePageDiscoverSettingTab ID="DevicePageDiscoverSettingTab1" runat="server" />
    </asp:Panel>
    <asp:Panel ID="pnlClusterInfo" runat="server" CssClass="wirelessPart">
        <sel:ClusterInfoControl ID="ClusterInfoControl1" runat="server" />
    </asp:Panel>
    <asp:Panel ID="pnlRadioInfo" runat="server" CssClass="wirelessPart">
        <asp:Label ID="Label11" runat="server" CssClass="sectionTitle" Text="<%$ Resources:Messages, DevicePageManagedAPTab_Radio %>" />
        <sel:ManagedAPRadioInfoControl ID="ManagedAPRadioInfoControl1" runat="server" />
    </asp:Panel>
    <asp:Panel ID="pnlClientInfo" runat="server" CssClass="wirelessPart">
        <sel:ClientInfoControl ID="ClientInfo1" runat="server" />
    </asp:Panel>
    <asp:Panel ID="pnlSSIDInfo" runat="server" CssClass="wirelessPart">
        <sel:SSIDInfoControl ID="SSIDInfo1" runat="server" />
    </asp:Panel>
</div>
