<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="DashTopTenCPUOrRam.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Select.DashTopTenCPUOrRam" %>
<%@ Register Src="DashBarCtrl.ascx" TagPrefix="sel" TagName="DashBarCtrl" %>
<%@ Register Src="Dashloading.ascx" TagPrefix="sel" TagName="Dashloading" %>

<asp:UpdatePanel ID="UpdatePanel6" runat="server">
    <ContentTemplate>
        <div id="DashTopTenCPU" runat="server" class="portletBar">
            <%-- The page's OnLoad calls the list's change handler when it is the postback's target. --%>
            <asp:DropDownList ID="DDListCPUOrRamTimeSpan" runat="server" AutoPostBack="true">
                <asp:ListItem Value="RT" Text="<%$ Resources:Messages, Global_RT %>" />
                <asp:ListItem Value="D1" Text="<%$ Resources:Messages, Global_1D %>" />
                <asp:ListItem Value="D7" Text="<%$ Resources:Messages, Global_7D %>" />
                <asp:ListItem Value="M1" Text="<%$ Resources:Messages, Global_1M %>" />
                <asp:ListItem Value="M3" Text="<%$ Resources:Messages, Global_3M %>" />
                <asp:ListItem Value="M6" Text="<%$ Resources:Messages, Global_6M %>" />
                <asp:ListItem Value="Y1" Text="<%$ Resources:Messages, Global_1Y %>" />
            </asp:DropDownList>
            <asp:LinkButton ID="LbtnCurrShowType" runat="server" CssClass="showType">
                <asp:Image ID="ImgIcon" runat="server" ImageUrl="~/Images/table.png" ToolTip="<%$ Resources:Messages, Global_Table %>" />
            </asp:LinkButton>
            <asp:LinkButton ID="LbtnFreshRTData" runat="server" CssClass="refresh" Text="&#8635;" OnClick="LbtnFreshRTData_Click" />
        </div>
        <div id="CPUOrRamTypeDiv" runat="server" class="showTypeMenu Hidden">
            <asp:LinkButton ID="LinkButton1" runat="server" Visible="false" />
            <asp:LinkButton ID="LbtnCPUOrRamBar" runat="server" OnClick="LbtnCPUOrRam_Click">
                <asp:Image ID="Image2" runat="server" ImageUrl="~/Images/bar.png" /><asp:Literal runat="server" Text="<%$ Resources:Messages, Global_BarChart %>" />
            </asp:LinkButton>
            <asp:LinkButton ID="LbtnCPUOrRamTable" runat="server" OnClick="LbtnCPUOrRam_Click">
                <asp:Image ID="Image3" runat="server" ImageUrl="~/Images/table.png" /><asp:Literal runat="server" Text="<%$ Resources:Messages, Global_Table %>" />
            </asp:LinkButton>
        </div>
        <div id="divGrid" runat="server" class="dashGrid">
            <YYControls:SmartGridView ID="GridTopTenCPUOrRam" runat="server" CssClass="grid" AutoGenerateColumns="false" OnRowDataBound="GridTopTenCPUOrRam_RowDataBound">
                <Columns>
                    <asp:TemplateField HeaderText="<%$ Resources:Messages, Global_DeviceName %>">
                        <ItemTemplate><asp:HyperLink ID="HlinkDev" runat="server" /></ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="<%$ Resources:Messages, Global_DHeader_IP %>">
                        <ItemTemplate><asp:HyperLink ID="HlinkIP" runat="server" /></ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="<%$ Resources:Messages, Global_Percentage %>">
                        <ItemTemplate>
                            <asp:Panel ID="PBorder" runat="server" CssClass="pBorder"><asp:Panel ID="PBar" runat="server" /></asp:Panel>
                            <asp:Label ID="LabVal" runat="server" CssClass="pValue" />
                        </ItemTemplate>
                    </asp:TemplateField>
                </Columns>
            </YYControls:SmartGridView>
        </div>
        <sel:DashBarCtrl ID="DashBarCtrl1" runat="server" Visible="false" />
        <asp:Label ID="LblNoData" runat="server" CssClass="noData" Visible="false" Text="<%$ Resources:Messages, Global_NoData %>" />
        <asp:Label ID="LblNoDataS" runat="server" CssClass="noData" Visible="false" />
        <sel:Dashloading ID="Dashloading1" runat="server" />
    </ContentTemplate>
</asp:UpdatePanel>
