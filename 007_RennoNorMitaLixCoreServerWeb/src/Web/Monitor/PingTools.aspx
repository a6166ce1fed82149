<%@ Page Language="C#" MasterPageFile="~/Master/DviewCoreWeb.Master" AutoEventWireup="true" EnableEventValidation="false" CodeBehind="../../Monitor/PingTools.aspx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Monitor.PingTools" Title="<%$ Resources:Messages, Site_PingTools_title %>" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
    <script src="<%= ResolveUrl("~/js/monitor.js") %>" type="text/javascript"></script>
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="CoreWebContent" runat="server">
    <div class="pingForm">
        <div><asp:Label ID="Label5" runat="server" Text="<%$ Resources:Messages, PingTools_Probe %>" /><asp:DropDownList ID="DDListProbe" runat="server" /></div>
        <div class="pingIP"><asp:Label ID="Label7" runat="server" Text="<%$ Resources:Messages, PingTools_IP %>" /><uc:IPControl ID="IP1" runat="server" /></div>
        <div><asp:Label ID="LMode1" runat="server" Text="<%$ Resources:Messages, PingTools_NumberOfPackets %>" /><asp:DropDownList ID="DDListNumberOfPackets" runat="server" /></div>
        <div><asp:Label ID="Label1" runat="server" Text="<%$ Resources:Messages, PingTools_PacketSize %>" /><asp:DropDownList ID="DDListPacketSize" runat="server" /></div>
        <div><asp:Label ID="Label2" runat="server" Text="<%$ Resources:Messages, PingTools_TTL %>" /><asp:TextBox ID="TxtTTL" runat="server" Text="32" Enabled="false" /></div>
        <div><asp:Label ID="Label3" runat="server" Text="<%$ Resources:Messages, PingTools_Timeout %>" /><asp:TextBox ID="TxtTimeout" runat="server" Text="5" Enabled="false" /></div>
        <div><asp:Label ID="Label4" runat="server" Text="<%$ Resources:Messages, PingTools_Interval %>" /><asp:TextBox ID="TxtInterval" runat="server" Text="0" Enabled="false" /></div>
        <asp:UpdatePanel ID="UpdatePanel1" runat="server">
            <ContentTemplate>
                <asp:LinkButton ID="LbtnDisSend" runat="server" CssClass="button disabled" Text="<%$ Resources:Messages, PingTools_Send %>" Enabled="false" />
                <%-- Send runs the ping in the page (sendPing); the postback comes from the script once the probe's task ended. --%>
                <asp:LinkButton ID="LbtnSend" runat="server" CssClass="button" Text="<%$ Resources:Messages, PingTools_Send %>" OnClick="LbtnSend_Click"
                    OnClientClick="sendPing(this.id, this.id.replace(/_/g, '$'));return false;" />
                <asp:Image ID="Image1" runat="server" ImageUrl="~/Images/loading.gif" CssClass="pingLoading Hidden" AlternateText="" />
            </ContentTemplate>
        </asp:UpdatePanel>
    </div>
    <asp:UpdatePanel ID="UpdatePanel3" runat="server">
        <ContentTemplate>
            <YYControls:SmartGridView ID="GridPingInfo" runat="server" CssClass="grid" AutoGenerateColumns="false" OnRowDataBound="GridPingInfo_RowDataBound">
                <Columns>
                    <asp:TemplateField HeaderText="<%$ Resources:Messages, PingTools_Seq %>">
                        <ItemTemplate><%# Container.DataItemIndex + 1 %></ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="<%$ Resources:Messages, PingTools_Roundtrip %>">
                        <ItemTemplate><asp:Label ID="LabRoundtrip" runat="server" /></ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="<%$ Resources:Messages, PingTools_TTL %>">
                        <ItemTemplate><asp:Label ID="LabTTL" runat="server" /></ItemTemplate>
                    </asp:TemplateField>
                </Columns>
            </YYControls:SmartGridView>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
