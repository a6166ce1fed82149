<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="DashTopTenCritCount.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Select.DashTopTenCritCount" %>
<%@ Register Src="DashBarCtrl.ascx" TagPrefix="sel" TagName="DashBarCtrl" %>
<%@ Register Src="Dashloading.ascx" TagPrefix="sel" TagName="Dashloading" %>

<asp:UpdatePanel ID="UpdatePanel6" runat="server">
    <ContentTemplate>
        <div class="portletBar">
            <asp:DropDownList ID="DDListCritEvtTimeSpan" runat="server" AutoPostBack="true">
                <asp:ListItem Value="RT" Text="<%$ Resources:Messages, Global_RT %>" />
                <asp:ListItem Value="D1" Text="<%$ Resources:Messages, Global_1D %>" />
                <asp:ListItem Value="D7" Text="<%$ Resources:Messages, Global_7D %>" />
                <asp:ListItem Value="M1" Text="<%$ Resources:Messages, Global_1M %>" />
                <asp:ListItem Value="M3" Text="<%$ Resources:Messages, Global_3M %>" />
                <asp:ListItem Value="M6" Text="<%$ Resources:Messages, Global_6M %>" />
                <asp:ListItem Value="Y1" Text="<%$ Resources:Messages, Global_1Y %>" />
            </asp:DropDownList>
            <asp:LinkButton ID="LbtnCurrShowType" runat="server" CssClass="showType" OnClientClick="$(this).closest('.portlet').find('.showTypeMenu').toggleClass('Hidden');return false;">
                <asp:Image ID="ImgIcon" runat="server" ImageUrl="~/Images/table.png" ToolTip="<%$ Resources:Messages, Global_Table %>" />
            </asp:LinkButton>
            <asp:LinkButton ID="LbtnFreshRTData" runat="server" CssClass="refresh" Text="&#8635;" OnClick="LbtnFreshRTData_Click" />
        </div>
        <div class="showTypeMenu Hidden">
            <asp:LinkButton ID="LinkButton1" runat="server" Visible="false" />
            <asp:LinkButton ID="LbtnCritEvtBar" runat="server" OnClick="LbtnCritEvt_Click"><asp:Image ID="Image2" runat="server" ImageUrl="~/Images/bar.png" /><asp:Literal runat="server" Text="<%$ Resources:Messages, Global_BarChart %>" /></asp:LinkButton>
            <asp:LinkButton ID="LbtnCritEvtTable" runat="server" OnClick="LbtnCritEvt_Click"><asp:Image ID="Image3" runat="server" ImageUrl="~/Images/table.png" /><asp:Literal runat="server" Text="<%$ Resources:Messages, Global_Table %>" /></asp:LinkButton>
        </div>
        <div id="divGrid" runat="server" class="dashGrid">
            <YYControls:SmartGridView ID="GridTopTenCritCount" runat="server" CssClass="grid" AutoGenerateColumns="false" OnRowDataBound="GridTopTenCritCount_RowDataBound">
                <Columns>
                    <asp:TemplateField HeaderText="<%$ Resources:Messages, Global_DeviceName %>"><ItemTemplate><asp:HyperLink ID="HlinkDev" runat="server" /></ItemTemplate></asp:TemplateField>
                    <asp:TemplateField HeaderText="<%$ Resources:Messages, Global_DHeader_IP %>"><ItemTemplate><asp:HyperLink ID="HlinkIP" runat="server" /></ItemTemplate></asp:TemplateField>
                    <asp:TemplateField HeaderText="<%$ Resources:Messages, Global_Event_Critical %>"><ItemTemplate><%# ((RennoNor.MitaLix.CoreServerWeb.DeviceManager.DashEvent)Container.DataItem).DevId == null ? "" : Eval("Critical") %></ItemTemplate></asp:TemplateField>
                </Columns>
            </YYControls:SmartGridView>
        </div>
        <sel:DashBarCtrl ID="DashBarCtrl1" runat="server" Visible="false" />
        <asp:Label ID="LblNoData" runat="server" CssClass="noData" Visible="false" Text="<%$ Resources:Messages, Global_NoData %>" />
        <asp:Label ID="Label1" runat="server" CssClass="noData" Visible="false" />
        <sel:Dashloading ID="Dashloading1" runat="server" />
    </ContentTemplate>
</asp:UpdatePanel>
