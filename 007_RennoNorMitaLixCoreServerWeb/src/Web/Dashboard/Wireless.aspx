<%@ Page Language="C#" MasterPageFile="~/Master/DviewCoreWeb.Master" AutoEventWireup="true" CodeBehind="Wireless.aspx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Dashboard.Wireless" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server" />
<asp:Content ID="Content2" ContentPlaceHolderID="CoreWebContent" runat="server">
    <script src="<%= ResolveUrl("~/js/dashboard.js") %>" type="text/javascript"></script>
    <%-- The wireless portlets in two columns; their order is saved per workspace through RealDash.ashx (saveDashSort, getDashPortlets). --%>
    <div class="dashboard" data-dash-type="DashWireless">
        <div class="dashColumn" id="left">
        <div class="portlet" id="p_ssid">
            <div class="portletHead"><asp:Label ID="Label1" runat="server" Text="<%$ Resources:Messages, Wireless_TopClientCountbySSID %>" /></div>
            <asp:UpdatePanel ID="UpanelSSID" runat="server">
                <ContentTemplate>
                <div class="portletBar">
                    <asp:Label ID="Label11" runat="server" CssClass="Hidden" />
                    <asp:LinkButton ID="LbtnSSIDCountType" runat="server" CssClass="showType" OnClientClick="return toggleShowType(this);"><asp:Image ID="ImgSSIDIcon" runat="server" ImageUrl="~/Images/bar.png" ToolTip="<%$ Resources:Messages, Global_BarChart %>" /></asp:LinkButton>
                    <asp:LinkButton ID="LbtnFreshSSIDRTData" runat="server" CssClass="refresh" Text="&#8635;" OnClick="LbtnFreshSSIDRTData_Click" />
                </div>
                <div class="showTypeMenu Hidden">
                    <asp:LinkButton ID="LbtnSSIDCountEvtBar" runat="server" OnClick="LbtnSSIDCount_Click"><asp:Image ID="Image4" runat="server" ImageUrl="~/Images/bar.png" /><asp:Literal runat="server" Text="<%$ Resources:Messages, Global_BarChart %>" /></asp:LinkButton>
                    <asp:LinkButton ID="LbtnSSIDCountable" runat="server" OnClick="LbtnSSIDCount_Click"><asp:Image ID="Image5" runat="server" ImageUrl="~/Images/table.png" /><asp:Literal runat="server" Text="<%$ Resources:Messages, Global_Table %>" /></asp:LinkButton>
                </div>
                <div id="divSsidGrid" runat="server" class="dashGrid" visible="false">
                    <YYControls:SmartGridView ID="GridTopTenSSIDCount" runat="server" CssClass="grid" AutoGenerateColumns="false">
                        <Columns>
                            <asp:BoundField DataField="SSID" HeaderText="SSID" />
                            <asp:BoundField DataField="ClientCount" HeaderText="<%$ Resources:Messages, DashTopTen_clientCount %>" />
                        </Columns>
                    </YYControls:SmartGridView>
                </div>
                <uc:DashBarCtrl ID="DashBarCtrlSSID" runat="server" />
                <asp:Label ID="LblSSIDNoData" runat="server" CssClass="noData" Visible="false" Text="<%$ Resources:Messages, Global_NoData %>" />
                <asp:Label ID="Label9" runat="server" CssClass="noData" Visible="false" />
                <uc:Dashloading ID="Dashloading1" runat="server" />
                <asp:LinkButton ID="LinkButton1" runat="server" CssClass="Hidden" />
                </ContentTemplate>
            </asp:UpdatePanel>
        </div>
        <div class="portlet" id="p_apSmy">
            <div class="portletHead"><asp:Label ID="Label3" runat="server" Text="<%$ Resources:Messages, Wireless_APSummary %>" /></div>
            <asp:UpdatePanel ID="UpanelAPSmy" runat="server">
                <ContentTemplate>
                <div class="portletBar">
                    <asp:Label ID="Label7" runat="server" CssClass="Hidden" />
                    <asp:LinkButton ID="LbtnAPSmyShowType" runat="server" CssClass="showType" OnClientClick="return toggleShowType(this);"><asp:Image ID="ImgAPSmy" runat="server" ImageUrl="~/Images/pie.png" ToolTip="<%$ Resources:Messages, Global_PieChart %>" /></asp:LinkButton>
                    <asp:LinkButton ID="LbtnFreshAPRTData" runat="server" CssClass="refresh" Text="&#8635;" OnClick="LbtnFreshAPRTData_Click" />
                </div>
                <div class="showTypeMenu Hidden">
                    <asp:LinkButton ID="LbtnAPSmyChart" runat="server" OnClick="LbtnAPSmy_Click"><asp:Image ID="ImgAPSmyChart" runat="server" ImageUrl="~/Images/pie.png" /><asp:Literal runat="server" Text="<%$ Resources:Messages, Global_PieChart %>" /></asp:LinkButton>
                    <asp:LinkButton ID="LbtnAPSmyTable" runat="server" OnClick="LbtnAPSmy_Click"><asp:Image ID="Image9" runat="server" ImageUrl="~/Images/table.png" /><asp:Literal runat="server" Text="<%$ Resources:Messages, Global_Table %>" /></asp:LinkButton>
                </div>
                <div id="divAPSmyReal" runat="server" class="dashGrid" visible="false">
                    <YYControls:SmartGridView ID="GridAPSmyReal" runat="server" CssClass="grid" AutoGenerateColumns="false" OnRowDataBound="GridAPSmyReal_RowDataBound">
                        <Columns>
                            <asp:TemplateField HeaderText="<%$ Resources:Messages, Global_DHeader_Status %>"><ItemTemplate><asp:HyperLink ID="HlinkAPName" runat="server" /></ItemTemplate></asp:TemplateField>
                            <asp:BoundField DataField="Value" HeaderText="<%$ Resources:Messages, Global_Count %>" />
                        </Columns>
                    </YYControls:SmartGridView>
                </div>
                <div id="divAPSmyHistory" runat="server" class="dashGrid" visible="false">
                    <YYControls:SmartGridView ID="GridAPSmyHistory" runat="server" CssClass="grid" AutoGenerateColumns="false" OnPreRender="Grid_PreRender">
                        <Columns>
                            <asp:BoundField DataField="ExecTime" DataFormatString="{0:yyyy-MM-dd HH:mm}" HeaderText="<%$ Resources:Messages, Global_ExecTime %>" />
                            <asp:BoundField DataField="Standalone" HeaderText="<%$ Resources:Messages, Global_DevL1Class_StandaloneAP %>" />
                            <asp:BoundField DataField="Managed" HeaderText="<%$ Resources:Messages, Global_DevL1Class_ManagedAP %>" />
                            <asp:BoundField DataField="Rogue" HeaderText="<%$ Resources:Messages, Global_DevL1Class_RogueAP %>" />
                            <asp:BoundField DataField="Unknown" HeaderText="<%$ Resources:Messages, Global_DevL1Class_UnKnownAP %>" />
                        </Columns>
                    </YYControls:SmartGridView>
                </div>
                <uc:CommonDashboard1 ID="APSmyRT" runat="server" SummaryType="APSmy" />
                <uc:BaseChartControl ID="APSmyStackAreaLine" runat="server" ChartType="StackedAreaLine" Visible="false" />
                <asp:Label ID="LblAPSmyNoData" runat="server" CssClass="noData" Visible="false" Text="<%$ Resources:Messages, Global_NoData %>" />
                <asp:Label ID="Label10" runat="server" CssClass="noData" Visible="false" />
                <uc:Dashloading ID="Dashloading2" runat="server" />
                <asp:LinkButton ID="LinkButton2" runat="server" CssClass="Hidden" />
                </ContentTemplate>
            </asp:UpdatePanel>
        </div>
        <div class="portlet" id="p_auth">
            <div class="portletHead"><asp:Label ID="Label24" runat="server" Text="<%$ Resources:Messages, Wireless_ClientCountbyAuthType %>" /></div>
            <asp:UpdatePanel ID="UpanelAuth" runat="server">
                <ContentTemplate>
                <div class="portletBar">
                    <asp:Label ID="Label4" runat="server" CssClass="Hidden" />
                    <asp:LinkButton ID="LbtnAuthClientType" runat="server" CssClass="showType" OnClientClick="return toggleShowType(this);"><asp:Image ID="ImgAuthClient" runat="server" ImageUrl="~/Images/pie.png" ToolTip="<%$ Resources:Messages, Global_PieChart %>" /></asp:LinkButton>
                    <asp:LinkButton ID="LbtnFreshAuthRTData" runat="server" CssClass="refresh" Text="&#8635;" OnClick="LbtnFreshAuthRTData_Click" />
                </div>
                <div class="showTypeMenu Hidden">
                    <asp:LinkButton ID="LbtnAuthClientPie" runat="server" OnClick="LbtnAuthClient_Click"><asp:Image ID="Image7" runat="server" ImageUrl="~/Images/pie.png" /><asp:Literal runat="server" Text="<%$ Resources:Messages, Global_PieChart %>" /></asp:LinkButton>
                    <asp:LinkButton ID="LbtnAuthClientTable" runat="server" OnClick="LbtnAuthClient_Click"><asp:Image ID="Image8" runat="server" ImageUrl="~/Images/table.png" /><asp:Literal runat="server" Text="<%$ Resources:Messages, Global_Table %>" /></asp:LinkButton>
                </div>
                <div id="divAuthClientGrid" runat="server" class="dashGrid" visible="false">
                    <YYControls:SmartGridView ID="GridAuthClient" runat="server" CssClass="grid" AutoGenerateColumns="false">
                        <Columns>
                            <asp:BoundField DataField="Key" HeaderText="<%$ Resources:Messages, SSIDInfoControl_AuthMode %>" />
                            <asp:BoundField DataField="Value" HeaderText="<%$ Resources:Messages, DashTopTen_clientCount %>" />
                        </Columns>
                    </YYControls:SmartGridView>
                </div>
                <uc:CommonDashboard1 ID="AuthClientPie" runat="server" SummaryType="AuthMode" />
                <uc:Dashloading ID="Dashloading3" runat="server" />
                <asp:LinkButton ID="LinkButton3" runat="server" CssClass="Hidden" />
                </ContentTemplate>
            </asp:UpdatePanel>
        </div>
        <div class="portlet" id="p_topCpu">
            <div class="portletHead"><asp:Label ID="Label25" runat="server" Text="<%$ Resources:Messages, General_TopCPUUtilization %>" /></div>
            <uc:DashTopTenCPUOrRam ID="DashTopTenCPU" runat="server" IsCPUUtilization="true" IsWireless="true" />
        </div>
        <div class="portlet" id="p_topResp">
            <div class="portletHead"><asp:Label ID="Label26" runat="server" Text="<%$ Resources:Messages, General_TopResponseTime %>" /></div>
            <uc:DashTopTenRespOrAPClient ID="DashTopTenReps1" runat="server" IsWireless="true" />
        </div>
        <div class="portlet" id="p_apByte">
            <div class="portletHead"><asp:Label ID="Label36" runat="server" Text="<%$ Resources:Messages, Wireless_TopWirelessTrafficBitbyAP %>" /></div>
            <uc:DashTopTenTfc ID="DashTopTenAPByteTfc" runat="server" TopTenTraffic="WirelessTrafficByteByAP" />
        </div>
        <div class="portlet" id="p_apPkg">
            <div class="portletHead"><asp:Label ID="Label6" runat="server" Text="<%$ Resources:Messages, Wireless_TopWirelessTrafficPacketbyAP %>" /></div>
            <uc:DashTopTenTfc ID="DashTopTenAPPkgTfc" runat="server" TopTenTraffic="WirelessTrafficPkgByAP" />
        </div>
        <div class="portlet" id="p_apError">
            <div class="portletHead"><asp:Label ID="Label2" runat="server" Text="<%$ Resources:Messages, Wireless_TopWirelessErrorbyDevice %>" /></div>
            <uc:DashTopTenTfc ID="DashTopTenError" runat="server" TopTenTraffic="WirelessErrorPacket" />
        </div>
        </div>
        <div class="dashColumn" id="right">
        <div class="portlet" id="p_wlsRelation">
            <div class="portletHead"><asp:Label ID="Label28" runat="server" Text="<%$ Resources:Messages, Wireless_relations %>" /></div>
            <asp:UpdatePanel ID="UpanelWlsRelations" runat="server">
                <ContentTemplate>
                <div class="portletBar">
                    <asp:Label ID="Label5" runat="server" CssClass="Hidden" />
                    <asp:LinkButton ID="LbtnFreshWlRelationData" runat="server" CssClass="refresh" Text="&#8635;" OnClick="LbtnFreshWlRelationData_Click" />
                </div>
                <div class="dashGrid">
                    <YYControls:SmartGridView ID="GridWlsRelations" runat="server" CssClass="grid" AutoGenerateColumns="false" AllowSorting="true"
                        OnRowDataBound="GridWlsRelations_RowDataBound" OnSorting="GridWlsRelations_Sorting" OnPreRender="Grid_PreRender">
                        <Columns>
                            <asp:TemplateField HeaderText="<%$ Resources:Messages, Global_DeviceName %>" SortExpression="DevName"><ItemTemplate><asp:HyperLink ID="HlinkDev" runat="server" /></ItemTemplate></asp:TemplateField>
                            <asp:TemplateField HeaderText="<%$ Resources:Messages, Global_DHeader_IP %>" SortExpression="DevIP"><ItemTemplate><asp:HyperLink ID="HlinkIP" runat="server" /></ItemTemplate></asp:TemplateField>
                            <asp:TemplateField HeaderText="Cluster ID" SortExpression="ClusterId"><ItemTemplate><asp:Label ID="LabCulsterID" runat="server" /></ItemTemplate></asp:TemplateField>
                            <asp:TemplateField HeaderText="<%$ Resources:Messages, Wireless_isClusterMaster %>" SortExpression="ClusterMaster"><ItemTemplate><asp:Label ID="LabMaster" runat="server" /></ItemTemplate></asp:TemplateField>
                            <asp:TemplateField HeaderText="<%$ Resources:Messages, Wireless_Managed %>" SortExpression="APCount"><ItemTemplate><asp:HyperLink ID="HlinkMgrAPCount" runat="server" /></ItemTemplate></asp:TemplateField>
                            <asp:TemplateField HeaderText="<%$ Resources:Messages, Wireless_Clients %>" SortExpression="ClientCount"><ItemTemplate><asp:Label ID="LabClientCount" runat="server" /></ItemTemplate></asp:TemplateField>
                        </Columns>
                    </YYControls:SmartGridView>
                </div>
                <CommonTools:CommonPager ID="CommonPagerWlsRelation" runat="server" CssClass="pager" CurrentPageClass="currentPage" />
                <CommonTools:GridViewSortExtender ID="GridViewSortExtender1" runat="server" ExtendeeID="GridWlsRelations" />
                <uc:Dashloading ID="Dashloading5" runat="server" />
                <asp:LinkButton ID="LinkButton5" runat="server" CssClass="Hidden" />
                </ContentTemplate>
            </asp:UpdatePanel>
        </div>
        <div class="portlet" id="p_protocal">
            <div class="portletHead"><asp:Label ID="Label23" runat="server" Text="<%$ Resources:Messages, Wireless_TopClientCountbyProtocol %>" /></div>
            <asp:UpdatePanel ID="UpanelProtocal" runat="server">
                <ContentTemplate>
                <div class="portletBar">
                    <asp:Label ID="Label12" runat="server" CssClass="Hidden" />
                    <asp:DropDownList ID="DDListProtocalTimeSpan" runat="server" AutoPostBack="true">
                <asp:ListItem Value="RT" Text="<%$ Resources:Messages, Global_RT %>" />
                <asp:ListItem Value="D1" Text="<%$ Resources:Messages, Global_1D %>" />
                <asp:ListItem Value="D7" Text="<%$ Resources:Messages, Global_7D %>" />
                <asp:ListItem Value="M1" Text="<%$ Resources:Messages, Global_1M %>" />
                <asp:ListItem Value="M3" Text="<%$ Resources:Messages, Global_3M %>" />
                <asp:ListItem Value="M6" Text="<%$ Resources:Messages, Global_6M %>" />
                <asp:ListItem Value="Y1" Text="<%$ Resources:Messages, Global_1Y %>" />
                    </asp:DropDownList>
                    <asp:LinkButton ID="LbtnCurrShowType" runat="server" CssClass="showType" OnClientClick="return toggleShowType(this);"><asp:Image ID="ImgPIcon" runat="server" ImageUrl="~/Images/pie.png" ToolTip="<%$ Resources:Messages, Global_PieChart %>" /></asp:LinkButton>
                    <asp:LinkButton ID="LbtnFreshProtocalRTData" runat="server" CssClass="refresh" Text="&#8635;" OnClick="LbtnFreshProtocalRTData_Click" />
                </div>
                <div class="showTypeMenu Hidden">
                    <asp:LinkButton ID="LbtnProtocalPie" runat="server" OnClick="LbtnProtocal_Click"><asp:Image ID="ImgProtocal" runat="server" ImageUrl="~/Images/pie.png" /><asp:Literal runat="server" Text="<%$ Resources:Messages, Global_PieChart %>" /></asp:LinkButton>
                    <asp:LinkButton ID="LbtnProtocalTable" runat="server" OnClick="LbtnProtocal_Click"><asp:Image ID="Image3" runat="server" ImageUrl="~/Images/table.png" /><asp:Literal runat="server" Text="<%$ Resources:Messages, Global_Table %>" /></asp:LinkButton>
                </div>
                <div id="divPtlReal" runat="server" class="dashGrid" visible="false">
                    <YYControls:SmartGridView ID="GridClientByProtocal" runat="server" CssClass="grid" AutoGenerateColumns="false">
                        <Columns>
                            <asp:BoundField DataField="StaticsKey" HeaderText="<%$ Resources:Messages, Global_Protocol %>" />
                            <asp:BoundField DataField="StaticsValue" HeaderText="<%$ Resources:Messages, DashTopTen_clientCount %>" />
                        </Columns>
                    </YYControls:SmartGridView>
                </div>
                <div id="divPtlHistory" runat="server" class="dashGrid" visible="false">
                    <YYControls:SmartGridView ID="GridProtocalHistory" runat="server" CssClass="grid" AutoGenerateColumns="false" OnPreRender="Grid_PreRender">
                        <Columns>
                            <asp:BoundField DataField="Time" DataFormatString="{0:yyyy-MM-dd HH:mm}" HeaderText="<%$ Resources:Messages, Global_ExecTime %>" />
                            <asp:BoundField DataField="A" HeaderText="<%$ Resources:Messages, Global_protocol_80211a %>" />
                            <asp:BoundField DataField="A_N" HeaderText="<%$ Resources:Messages, Global_protocol_80211an %>" />
                            <asp:BoundField DataField="B_G" HeaderText="<%$ Resources:Messages, Global_protocol_80211bg %>" />
                            <asp:BoundField DataField="B_G_N" HeaderText="<%$ Resources:Messages, Global_protocol_80211bgn %>" />
                            <asp:BoundField DataField="G" HeaderText="<%$ Resources:Messages, Global_protocol_80211g %>" />
                            <asp:BoundField DataField="N" HeaderText="<%$ Resources:Messages, Global_protocol_80211n %>" />
                        </Columns>
                    </YYControls:SmartGridView>
                </div>
                <uc:CommonDashboard1 ID="ProtocalPie" runat="server" SummaryType="Protocal" />
                <uc:BaseChartControl ID="ProtocalAreaLine" runat="server" ChartType="StackedAreaLine" Visible="false" />
                <asp:Label ID="LblProtocalNoData" runat="server" CssClass="noData" Visible="false" Text="<%$ Resources:Messages, Global_NoData %>" />
                <asp:Label ID="Label30" runat="server" CssClass="noData" Visible="false" />
                <uc:Dashloading ID="Dashloading4" runat="server" />
                <asp:LinkButton ID="LinkButton4" runat="server" CssClass="Hidden" />
                </ContentTemplate>
            </asp:UpdatePanel>
        </div>
        <div class="portlet" id="p_evtSmy">
            <div class="portletHead"><asp:Label ID="Label31" runat="server" Text="<%$ Resources:Messages, General_DeviceEvent %>" /></div>
            <uc:DashEvtSmy ID="DashEvtSmy1" runat="server" IsWireless="true" />
        </div>
        <div class="portlet" id="p_topCrit">
            <div class="portletHead"><asp:Label ID="Label32" runat="server" Text="<%$ Resources:Messages, General_TopCriticalEventCount %>" /></div>
            <uc:DashTopTenCritCount ID="DashTopTenCritCount1" runat="server" IsWireless="true" />
        </div>
        <div class="portlet" id="p_topRam">
            <div class="portletHead"><asp:Label ID="Label34" runat="server" Text="<%$ Resources:Messages, General_TopMemoryUtilization %>" /></div>
            <uc:DashTopTenCPUOrRam ID="DashTopTenRam" runat="server" IsWireless="true" />
        </div>
        <div class="portlet" id="p_topAPClient">
            <div class="portletHead"><asp:Label ID="Label19" runat="server" Text="<%$ Resources:Messages, Wireless_TopClientCountbyAP %>" /></div>
            <uc:DashTopTenRespOrAPClient ID="DashTopTenAPClient" runat="server" IsWireless="true" IsAPClient="true" />
        </div>
        </div>
    </div>
</asp:Content>
