<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="DashTopTenRespOrAPClient.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Select.DashTopTenRespOrAPClient" %>
<asp:UpdatePanel ID="UpdatePanelResp" runat="server">
    <ContentTemplate>
        <div class="portletBar">
            <asp:Label ID="LabTitle" runat="server" CssClass="Hidden" />
            <asp:DropDownList ID="DDListRespTimeSpan" runat="server" AutoPostBack="true">
                <asp:ListItem Value="RT" Text="<%$ Resources:Messages, Global_RT %>" />
                <asp:ListItem Value="D1" Text="<%$ Resources:Messages, Global_1D %>" />
                <asp:ListItem Value="D7" Text="<%$ Resources:Messages, Global_7D %>" />
                <asp:ListItem Value="M1" Text="<%$ Resources:Messages, Global_1M %>" />
                <asp:ListItem Value="M3" Text="<%$ Resources:Messages, Global_3M %>" />
                <asp:ListItem Value="M6" Text="<%$ Resources:Messages, Global_6M %>" />
                <asp:ListItem Value="Y1" Text="<%$ Resources:Messages, Global_1Y %>" />
            </asp:DropDownList>
        </div>
        <div class="dashGrid">
            <YYControls:SmartGridView ID="GridTopTen" runat="server" CssClass="grid" AutoGenerateColumns="false" OnRowDataBound="GridTopTen_RowDataBound">
                <Columns>
                    <asp:TemplateField HeaderText="<%$ Resources:Messages, Global_DeviceName %>"><ItemTemplate><asp:HyperLink ID="HlinkDev" runat="server" /></ItemTemplate></asp:TemplateField>
                    <asp:TemplateField HeaderText="<%$ Resources:Messages, Global_DHeader_IP %>"><ItemTemplate><asp:HyperLink ID="HlinkIP" runat="server" /></ItemTemplate></asp:TemplateField>
                    <asp:TemplateField HeaderText="<%$ Resources:Messages, Global_Value %>"><ItemTemplate><asp:Label ID="LabVal" runat="server" /></ItemTemplate></asp:TemplateField>
                </Columns>
            </YYControls:SmartGridView>
        </div>
    </ContentTemplate>
</asp:UpdatePanel>
