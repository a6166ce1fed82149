<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="ClientInfoControl.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Select.ClientInfoControl" %>
<asp:UpdatePanel ID="UpdatePanel1" runat="server">
    <ContentTemplate>
        <asp:Label ID="Label56" runat="server" CssClass="sectionTitle" Text="<%$ Resources:Messages, ClientInfoControl_client %>" />
        <div id="invInfoShow">
            <YYControls:SmartGridView ID="gvClientInfo" runat="server" CssClass="grid" AutoGenerateColumns="false" AllowSorting="true"
                OnSorting="gvClientInfo_Sorting" OnRowDataBound="gvClientInfo_RowDataBound" OnRowCreated="gvClientInfo_RowCreated" OnPreRender="gvClientInfo_PreRender"
                EmptyDataText="<%$ Resources:Messages, Global_NoData %>" ShowHeaderWhenEmpty="true">
                <Columns>
                    <asp:BoundField DataField="IP" SortExpression="IP" HeaderText="<%$ Resources:Messages, Global_DHeader_IP %>" />
                    <asp:BoundField DataField="MAC" SortExpression="MAC" HeaderText="<%$ Resources:Messages, Global_DHeader_MAC %>" />
                    <asp:BoundField DataField="SSIDName" SortExpression="SSIDName" HeaderText="<%$ Resources:Messages, SSIDInfoControl_SSID %>" />
                    <asp:TemplateField HeaderText="<%$ Resources:Messages, ClientInfoControl_associatedAP %>">
                        <ItemTemplate><asp:HyperLink ID="hlDeviceLink" runat="server" /></ItemTemplate>
                    </asp:TemplateField>
                    <asp:BoundField DataField="CreateTime" SortExpression="CreateTime" DataFormatString="{0:yyyy-MM-dd HH:mm:ss}" HeaderText="<%$ Resources:Messages, ClientInfoControl_connectionTime %>" />
                    <asp:BoundField DataField="Age" SortExpression="Age" HeaderText="<%$ Resources:Messages, ClientInfoControl_anthenticatedTime %>" />
                    <asp:BoundField SortExpression="RXPacket" HeaderText="<%$ Resources:Messages, Global_RX %>" />
                    <asp:BoundField SortExpression="TXPacket" HeaderText="<%$ Resources:Messages, Global_TX %>" />
                    <asp:BoundField SortExpression="RXByte" HeaderText="<%$ Resources:Messages, Global_RX %>" />
                    <asp:BoundField SortExpression="TXByte" HeaderText="<%$ Resources:Messages, Global_TX %>" />
                </Columns>
            </YYControls:SmartGridView>
        </div>
        <CommonTools:GridViewSortExtender ID="GridViewSortExtender1" runat="server" ExtendeeID="gvClientInfo" />
    </ContentTemplate>
</asp:UpdatePanel>
