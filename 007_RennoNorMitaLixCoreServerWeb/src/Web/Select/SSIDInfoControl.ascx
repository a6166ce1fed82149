<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="SSIDInfoControl.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Select.SSIDInfoControl" %>
<asp:UpdatePanel ID="UpdatePanel1" runat="server">
    <ContentTemplate>
        <asp:Label ID="Label56" runat="server" CssClass="sectionTitle" Text="<%$ Resources:Messages, SSIDInfoControl_SSID %>" />
        <div id="divSSIDInfo">
            <YYControls:SmartGridView ID="gvSSIDInfo" runat="server" CssClass="grid" AutoGenerateColumns="false" AllowSorting="true"
                OnSorting="gvSSIDInfo_Sorting" OnRowDataBound="gvSSIDInfo_RowDataBound" OnPreRender="gvSSIDInfo_PreRender"
                EmptyDataText="<%$ Resources:Messages, Global_NoData %>" ShowHeaderWhenEmpty="true">
                <Columns>
                    <asp:BoundField DataField="SSIDName" SortExpression="SSIDName" HeaderText="<%$ Resources:Messages, SSIDInfoControl_SSID %>" />
                    <asp:BoundField DataField="SSIDMac" SortExpression="SSIDMac" HeaderText="<%$ Resources:Messages, Global_DHeader_MAC %>" />
                    <asp:BoundField DataField="Channel" SortExpression="Channel" HeaderText="<%$ Resources:Messages, SSIDInfoControl_Channel %>" />
                    <asp:BoundField DataField="WifiMode" SortExpression="WifiMode" HeaderText="<%$ Resources:Messages, SSIDInfoControl_Protocol %>" />
                    <asp:BoundField DataField="SSIDAuthenticationMode" SortExpression="SSIDAuthenticationMode" HeaderText="<%$ Resources:Messages, SSIDInfoControl_AuthMode %>" />
                    <asp:BoundField SortExpression="SSIDState" HeaderText="<%$ Resources:Messages, Global_DHeader_Status %>" />
                </Columns>
            </YYControls:SmartGridView>
        </div>
        <CommonTools:GridViewSortExtender ID="GridViewSortExtender1" runat="server" ExtendeeID="gvSSIDInfo" />
    </ContentTemplate>
</asp:UpdatePanel>
