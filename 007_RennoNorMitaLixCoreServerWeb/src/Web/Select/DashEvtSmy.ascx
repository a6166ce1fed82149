<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="DashEvtSmy.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Select.DashEvtSmy" %>
<%@ Register Src="Dashloading.ascx" TagPrefix="sel" TagName="Dashloading" %>
<%@ Register Src="CommonDashboard1.ascx" TagPrefix="sel" TagName="CommonDashboard1" %>

<asp:UpdatePanel ID="UpdatePanel6" runat="server">
    <ContentTemplate>
        <div class="portletBar">
            <asp:DropDownList ID="DDListEvtTimeSpan" runat="server" AutoPostBack="true" CssClass="evtTimeSpan">
                <asp:ListItem Value="RT" Text="<%$ Resources:Messages, Global_RT %>" />
                <asp:ListItem Value="D1" Text="<%$ Resources:Messages, Global_1D %>" />
                <asp:ListItem Value="D7" Text="<%$ Resources:Messages, Global_7D %>" />
                <asp:ListItem Value="M1" Text="<%$ Resources:Messages, Global_1M %>" />
                <asp:ListItem Value="M3" Text="<%$ Resources:Messages, Global_3M %>" />
                <asp:ListItem Value="M6" Text="<%$ Resources:Messages, Global_6M %>" />
                <asp:ListItem Value="Y1" Text="<%$ Resources:Messages, Global_1Y %>" />
            </asp:DropDownList>
            <asp:LinkButton ID="LbtnCurrShowType" runat="server" CssClass="showType" OnClientClick="$(this).closest('.portlet').find('.showTypeMenu').toggleClass('Hidden');return false;">
                <asp:Image ID="ImgIcon" runat="server" ImageUrl="~/Images/pie.png" ToolTip="<%$ Resources:Messages, Global_PieChart %>" />
            </asp:LinkButton>
            <asp:LinkButton ID="LbtnFreshRTData" runat="server" CssClass="refresh" Text="&#8635;" OnClick="LbtnFreshDashEvtReal_Click" />
        </div>
        <div class="showTypeMenu Hidden">
            <asp:LinkButton ID="LinkButton1" runat="server" Visible="false" />
            <asp:LinkButton ID="LbtnEvtChart" runat="server" OnClick="LbtnEvtSmy_Click"><asp:Image ID="ImgEvtChart" runat="server" ImageUrl="~/Images/pie.png" /><asp:Literal runat="server" Text="<%$ Resources:Messages, Global_PieChart %>" /></asp:LinkButton>
            <asp:LinkButton ID="LbtnEvtTable" runat="server" OnClick="LbtnEvtSmy_Click"><asp:Image ID="Image3" runat="server" ImageUrl="~/Images/table.png" /><asp:Literal runat="server" Text="<%$ Resources:Messages, Global_Table %>" /></asp:LinkButton>
        </div>
        <%-- The real-time counts; evtSmyCount cells are refreshed by the page script from RealDash.ashx (eventData). --%>
        <div id="divSmyGrid" runat="server" class="dashGrid evtSmyGrid" visible="false">
            <YYControls:SmartGridView ID="GridDashEvtSmy" runat="server" CssClass="grid" AutoGenerateColumns="false" OnRowDataBound="GridDashEvtSmy_RowDataBound">
                <Columns>
                    <asp:BoundField DataField="Key" />
                    <asp:TemplateField HeaderText="<%$ Resources:Messages, Global_Count %>"><ItemTemplate><asp:HyperLink ID="HlinkCount" runat="server" CssClass="evtSmyCount" /></ItemTemplate></asp:TemplateField>
                </Columns>
            </YYControls:SmartGridView>
        </div>
        <div id="divHistoryGrid" runat="server" class="dashGrid" visible="false">
            <YYControls:SmartGridView ID="GridEvtSmyHistory" runat="server" CssClass="grid" AutoGenerateColumns="false" OnPreRender="GridEvtSmyHistory_PreRender">
                <Columns>
                    <asp:BoundField DataField="ExecTime" DataFormatString="{0:yyyy-MM-dd HH:mm}" HeaderText="<%$ Resources:Messages, Global_ExecTime %>" />
                    <asp:BoundField DataField="CriticalCount" HeaderText="<%$ Resources:Messages, Global_Event_Critical %>" />
                    <asp:BoundField DataField="WarningCount" HeaderText="<%$ Resources:Messages, Global_Event_Warning %>" />
                    <asp:BoundField DataField="InfoCount" HeaderText="<%$ Resources:Messages, Global_Event_Info %>" />
                </Columns>
            </YYControls:SmartGridView>
        </div>
        <uc:BaseChartControl ID="EvtSmyStackAreaLine" runat="server" ChartType="StackedAreaLine" Visible="false" />
        <asp:Label ID="LblNoData" runat="server" CssClass="noData" Visible="false" Text="<%$ Resources:Messages, Global_NoData %>" />
        <asp:Label ID="Label1" runat="server" CssClass="noData" Visible="false" />
        <sel:CommonDashboard1 ID="ComDashEvt" runat="server" SummaryType="EvtSmy" />
        <sel:Dashloading ID="Dashloading1" runat="server" />
    </ContentTemplate>
</asp:UpdatePanel>
