<%@ Page Language="C#" MasterPageFile="~/Master/DviewCoreWeb.Master" AutoEventWireup="true" CodeBehind="../../Dashboard/General.aspx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Dashboard.General" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server" />
<asp:Content ID="Content2" ContentPlaceHolderID="CoreWebContent" runat="server">
    <script src="<%= ResolveUrl("~/js/dashboard.js") %>" type="text/javascript"></script>
    <%-- The portlets in two columns; their order is saved per workspace through RealDash.ashx (saveDashSort, getDashPortlets). --%>
    <div class="dashboard" data-dash-type="DashOverView">
        <div class="dashColumn" id="left">
        <div class="portlet" id="p_devStatus">
            <div class="portletHead"><asp:Label ID="Label30" runat="server" Text="<%$ Resources:Messages, General_CurrentDevStatus %>" /></div>
            <asp:UpdatePanel ID="UPDevStatus" runat="server">
                <ContentTemplate>
                <div class="portletBar">
                    <asp:Label ID="Label12" runat="server" CssClass="Hidden" />
                    <asp:LinkButton ID="LbtnDevStatusShowType" runat="server" CssClass="showType" OnClientClick="return toggleShowType(this);"><asp:Image ID="ImgDevStatusIcon" runat="server" ImageUrl="~/Images/table.png" ToolTip="<%$ Resources:Messages, Global_Table %>" /></asp:LinkButton>
                    <asp:LinkButton ID="LbtnFreshDevRTData" runat="server" CssClass="refresh" Text="&#8635;" OnClick="LbtnFreshDevRTData_Click" />
                </div>
                <div class="showTypeMenu Hidden">
                    <asp:LinkButton ID="LbtnDevStatusBar" runat="server" OnClick="LbtnDevStatus_Click"><asp:Image ID="Image6" runat="server" ImageUrl="~/Images/bar.png" /><asp:Literal runat="server" Text="<%$ Resources:Messages, Global_BarChart %>" /></asp:LinkButton>
                    <asp:LinkButton ID="LbtnDevStatusTable" runat="server" OnClick="LbtnDevStatus_Click"><asp:Image ID="Image11" runat="server" ImageUrl="~/Images/table.png" /><asp:Literal runat="server" Text="<%$ Resources:Messages, Global_Table %>" /></asp:LinkButton>
                </div>
                <%-- The device-status table; the page script refreshes its counts from RealDash.ashx (devStatusData). --%>
                <div id="divDevStatusGrid" runat="server" class="dashGrid devStatusGrid">
                    <YYControls:SmartGridView ID="GridDevStatus" runat="server" CssClass="grid" AutoGenerateColumns="false" OnRowDataBound="GridDevStatus_RowDataBound">
                        <Columns>
                            <asp:TemplateField HeaderText="<%$ Resources:Messages, Global_DHeader_DeviceType %>"><ItemTemplate><asp:HyperLink ID="HlinkDevType" runat="server" /></ItemTemplate></asp:TemplateField>
                            <asp:BoundField DataField="Online" HeaderText="<%$ Resources:Messages, Global_Status_Online %>" />
                            <asp:BoundField DataField="Offline" HeaderText="<%$ Resources:Messages, Global_Status_Offline %>" />
                            <asp:BoundField DataField="Unknown" HeaderText="<%$ Resources:Messages, Global_Status_Unknown %>" />
                            <asp:TemplateField HeaderText="<%$ Resources:Messages, DashEvtSmy_Total %>"><ItemTemplate><asp:Label ID="LabTotal" runat="server" /></ItemTemplate></asp:TemplateField>
                        </Columns>
                    </YYControls:SmartGridView>
                </div>
                <uc:DashBarCtrl ID="DevStatusBarChart" runat="server" Visible="false" />
                <asp:Label ID="LblDevNoData" runat="server" CssClass="noData" Visible="false" Text="<%$ Resources:Messages, Global_NoData %>" />
                <asp:Label ID="LblDevNoDataS" runat="server" CssClass="noData" Visible="false" />
                <uc:Dashloading ID="Dashloading2" runat="server" />
                </ContentTemplate>
            </asp:UpdatePanel>
        </div>
        <div class="portlet" id="p_topCpu">
            <div class="portletHead"><asp:Label ID="Label31" runat="server" Text="<%$ Resources:Messages, General_TopCPUUtilization %>" /></div>
            <uc:DashTopTenCPUOrRam ID="DashTopTenCPU" runat="server" IsCPUUtilization="true" />
        </div>
        <div class="portlet" id="p_topError">
            <div class="portletHead"><asp:Label ID="Label32" runat="server" Text="<%$ Resources:Messages, General_TopPortError %>" /></div>
            <uc:DashTopTenTfc ID="DashTopTenError" runat="server" TopTenTraffic="ErrorPacket" />
        </div>
        <div class="portlet" id="p_topRx">
            <div class="portletHead"><asp:Label ID="Label3" runat="server" Text="<%$ Resources:Messages, General_TopPortRX %>" /></div>
            <uc:DashTopTenTfc ID="DashTopTenRX" runat="server" TopTenTraffic="InterfaceTrafficRX" />
        </div>
        <div class="portlet" id="p_topTx">
            <div class="portletHead"><asp:Label ID="Label4" runat="server" Text="<%$ Resources:Messages, General_TopPortTX %>" /></div>
            <uc:DashTopTenTfc ID="DashTopTenTX" runat="server" TopTenTraffic="InterfaceTrafficTX" />
        </div>
        <div class="portlet" id="p_core_storage">
            <div class="portletHead"><asp:Label ID="Label34" runat="server" Text="<%$ Resources:Messages, General_CoreServerStorage %>" /></div>
            <asp:UpdatePanel ID="UpdatePanelStorage" runat="server">
                <ContentTemplate>
                <div class="portletBar">
                    <asp:DropDownList ID="DlistCoreStorageCluster" runat="server" AutoPostBack="true" Visible="false" />
                    <asp:DropDownList ID="DDlistCoreSvrStore" runat="server" AutoPostBack="true" CssClass="coreSpan_storage">
                <asp:ListItem Value="RT" Text="<%$ Resources:Messages, Global_RT %>" />
                <asp:ListItem Value="D1" Text="<%$ Resources:Messages, Global_1D %>" />
                <asp:ListItem Value="D7" Text="<%$ Resources:Messages, Global_7D %>" />
                <asp:ListItem Value="M1" Text="<%$ Resources:Messages, Global_1M %>" />
                <asp:ListItem Value="M3" Text="<%$ Resources:Messages, Global_3M %>" />
                <asp:ListItem Value="M6" Text="<%$ Resources:Messages, Global_6M %>" />
                <asp:ListItem Value="Y1" Text="<%$ Resources:Messages, Global_1Y %>" />
                    </asp:DropDownList>
                    <asp:LinkButton ID="LbtnCoreSvrStoreShowPie" runat="server" CssClass="showType" OnClientClick="return toggleShowType(this);"><asp:Image ID="ImgCoreSvrStoreRTIcon" runat="server" ImageUrl="~/Images/pieG.png" ToolTip="<%$ Resources:Messages, Global_PieChart %>" /></asp:LinkButton>
                    <asp:LinkButton ID="LbtnCoreSvrStoreShowLine" runat="server" CssClass="showType" Visible="false" OnClientClick="return toggleShowType(this);"><asp:Image ID="ImgCoreSvrStoreHisIcon" runat="server" ImageUrl="~/Images/line.png" ToolTip="<%$ Resources:Messages, Global_LineChart %>" /></asp:LinkButton>
                    <asp:LinkButton ID="LbtnFreshCoreStorageData" runat="server" CssClass="refresh" Text="&#8635;" OnClick="LbtnFreshCoreData_Click" />
                </div>
                <div class="showTypeMenu Hidden">
                    <asp:LinkButton ID="LbtnCoreSvrStoreLine" runat="server" OnClick="LbtnCoreSvrChart_Click"><asp:Image ID="Image9" runat="server" ImageUrl="~/Images/line.png" /><asp:Literal runat="server" Text="<%$ Resources:Messages, Global_LineChart %>" /></asp:LinkButton>
                    <asp:LinkButton ID="LbtnCoreSvrStoreTable" runat="server" OnClick="LbtnCoreSvrTable_Click"><asp:Image ID="Image10" runat="server" ImageUrl="~/Images/table.png" /><asp:Literal runat="server" Text="<%$ Resources:Messages, Global_Table %>" /></asp:LinkButton>
                </div>
                <div id="divCoreSvrStoreGrid" runat="server" class="dashGrid" visible="false">
                    <YYControls:SmartGridView ID="GridCoreSvrStore" runat="server" CssClass="grid" AutoGenerateColumns="false" OnRowDataBound="GridCoreInfo_RowDataBound" OnPreRender="Grid_PreRender">
                        <Columns>
                        <asp:BoundField DataField="ExecTime" DataFormatString="{0:yyyy-MM-dd HH:mm}" HeaderText="<%$ Resources:Messages, Global_ExecTime %>" />
                        <asp:TemplateField HeaderText="<%$ Resources:Messages, Global_Used %>"><ItemTemplate><asp:Label ID="LabStorage" runat="server" /></ItemTemplate></asp:TemplateField>
                        </Columns>
                    </YYControls:SmartGridView>
                </div>
                <asp:Panel ID="PStorage" runat="server" CssClass="coreChart coreChart_storage">
                    <uc:CommonDashboard1 ID="ComDashStorage" runat="server" SummaryType="Storage" />
                </asp:Panel>
                <asp:Panel ID="PStorageHistory" runat="server" Visible="false">
                    <uc:BaseChartControl ID="StorageHisory" runat="server" ChartType="AreaLine" />
                </asp:Panel>
                <asp:Label ID="LabCoreStorageNoData" runat="server" CssClass="noData" Visible="false" Text="<%$ Resources:Messages, Global_NoData %>" />
                <asp:Label ID="LabCoreStorageNoDataS" runat="server" CssClass="noData" Visible="false" />
                <uc:Dashloading ID="Dashloading3" runat="server" />
                </ContentTemplate>
            </asp:UpdatePanel>
        </div>
        <div class="portlet" id="p_core_ram">
            <div class="portletHead"><asp:Label ID="Label35" runat="server" Text="<%$ Resources:Messages, General_CoreServerMemoryUtilization %>" /></div>
            <asp:UpdatePanel ID="UpdatePanelRam" runat="server">
                <ContentTemplate>
                <div class="portletBar">
                    <asp:DropDownList ID="DlistCoreRamCluster" runat="server" AutoPostBack="true" Visible="false" />
                    <asp:DropDownList ID="DDListCoreSvrRam" runat="server" AutoPostBack="true" CssClass="coreSpan_ram">
                <asp:ListItem Value="RT" Text="<%$ Resources:Messages, Global_RT %>" />
                <asp:ListItem Value="D1" Text="<%$ Resources:Messages, Global_1D %>" />
                <asp:ListItem Value="D7" Text="<%$ Resources:Messages, Global_7D %>" />
                <asp:ListItem Value="M1" Text="<%$ Resources:Messages, Global_1M %>" />
                <asp:ListItem Value="M3" Text="<%$ Resources:Messages, Global_3M %>" />
                <asp:ListItem Value="M6" Text="<%$ Resources:Messages, Global_6M %>" />
                <asp:ListItem Value="Y1" Text="<%$ Resources:Messages, Global_1Y %>" />
                    </asp:DropDownList>
                    <asp:LinkButton ID="LbtnCoreSvrRamType" runat="server" CssClass="showType" OnClientClick="return toggleShowType(this);"><asp:Image ID="ImgCoreSvrRamIcon" runat="server" ImageUrl="~/Images/line.png" ToolTip="<%$ Resources:Messages, Global_LineChart %>" /></asp:LinkButton>
                    <asp:LinkButton ID="LbtnFreshCoreRamData" runat="server" CssClass="refresh" Text="&#8635;" OnClick="LbtnFreshCoreData_Click" />
                </div>
                <div class="showTypeMenu Hidden">
                    <asp:LinkButton ID="LbtnCoreSvrRamLine" runat="server" OnClick="LbtnCoreSvrChart_Click"><asp:Image ID="Image7" runat="server" ImageUrl="~/Images/line.png" /><asp:Literal runat="server" Text="<%$ Resources:Messages, Global_LineChart %>" /></asp:LinkButton>
                    <asp:LinkButton ID="LbtnCoreSvrRamTable" runat="server" OnClick="LbtnCoreSvrTable_Click"><asp:Image ID="Image8" runat="server" ImageUrl="~/Images/table.png" /><asp:Literal runat="server" Text="<%$ Resources:Messages, Global_Table %>" /></asp:LinkButton>
                </div>
                <div id="divCoreSvrRamGrid" runat="server" class="dashGrid" visible="false">
                    <YYControls:SmartGridView ID="GridCoreSvrRam" runat="server" CssClass="grid" AutoGenerateColumns="false" OnRowDataBound="GridCoreInfo_RowDataBound" OnPreRender="Grid_PreRender">
                        <Columns>
                        <asp:BoundField DataField="ExecTime" DataFormatString="{0:yyyy-MM-dd HH:mm}" HeaderText="<%$ Resources:Messages, Global_ExecTime %>" />
                        <asp:TemplateField HeaderText="<%$ Resources:Messages, Global_Percentage %>"><ItemTemplate><asp:Panel ID="PBorder" runat="server"><asp:Panel ID="PBar" runat="server" /></asp:Panel><asp:Label ID="LabVal" runat="server" /></ItemTemplate></asp:TemplateField>
                        </Columns>
                    </YYControls:SmartGridView>
                </div>
                <asp:Panel ID="PRAM" runat="server" CssClass="coreChart coreChart_ram">
                    
                    <uc:SensorRealTimeChartControl ID="RAMChart" runat="server" />
                </asp:Panel>
                <asp:Panel ID="PRamHistory" runat="server" Visible="false">
                    <uc:BaseChartControl ID="RamHistory" runat="server" ChartType="AreaLine" />
                </asp:Panel>
                <asp:Label ID="LabCoreRamNoData" runat="server" CssClass="noData" Visible="false" Text="<%$ Resources:Messages, Global_NoData %>" />
                <asp:Label ID="LabCoreRamNoDataS" runat="server" CssClass="noData" Visible="false" />
                <uc:Dashloading ID="Dashloading4" runat="server" />
                </ContentTemplate>
            </asp:UpdatePanel>
        </div>
        </div>
        <div class="dashColumn" id="right">
        <div class="portlet" id="p_probe">
            <div class="portletHead"><asp:Label ID="Label10" runat="server" Text="<%$ Resources:Messages, ProbeStatus %>" /></div>
            <asp:UpdatePanel ID="UProbe" runat="server">
                <ContentTemplate>
                <div class="portletBar">
                    <asp:Label ID="Label11" runat="server" CssClass="Hidden" />
                    <asp:LinkButton ID="LbtnProbeShowType" runat="server" CssClass="showType" OnClientClick="return toggleShowType(this);"><asp:Image ID="ImgProbe" runat="server" ImageUrl="~/Images/pie.png" ToolTip="<%$ Resources:Messages, Global_PieChart %>" /></asp:LinkButton>
                    <asp:LinkButton ID="LbtnFreshProbeRTData" runat="server" CssClass="refresh" Text="&#8635;" OnClick="LbtnFreshProbeRTData_Click" />
                </div>
                <div class="showTypeMenu Hidden">
                    <asp:LinkButton ID="LbtnProbeStatusPie" runat="server" OnClick="LbtnProbeStatus_Click"><asp:Image ID="Image13" runat="server" ImageUrl="~/Images/pie.png" /><asp:Literal runat="server" Text="<%$ Resources:Messages, Global_PieChart %>" /></asp:LinkButton>
                    <asp:LinkButton ID="LbtnProbeStatusTable" runat="server" OnClick="LbtnProbeStatus_Click"><asp:Image ID="Image14" runat="server" ImageUrl="~/Images/table.png" /><asp:Literal runat="server" Text="<%$ Resources:Messages, Global_Table %>" /></asp:LinkButton>
                </div>
                <div id="divProbeGrid" runat="server" class="dashGrid" visible="false">
                    <YYControls:SmartGridView ID="GridProbe" runat="server" CssClass="grid" AutoGenerateColumns="false" OnRowDataBound="GridProbe_RowDataBound">
                        <Columns>
                            <asp:BoundField DataField="Key" HeaderText="<%$ Resources:Messages, Global_DHeader_Status %>" />
                            <asp:TemplateField HeaderText="<%$ Resources:Messages, Global_Count %>"><ItemTemplate><asp:HyperLink ID="HlinkCount" runat="server" /></ItemTemplate></asp:TemplateField>
                        </Columns>
                    </YYControls:SmartGridView>
                </div>
                <uc:CommonDashboard1 ID="ProbeDashboard" runat="server" SummaryType="Systems" />
                <uc:Dashloading ID="Dashloading1" runat="server" />
                </ContentTemplate>
            </asp:UpdatePanel>
        </div>
        <div class="portlet" id="p_evtSmy">
            <div class="portletHead"><asp:Label ID="Label1" runat="server" Text="<%$ Resources:Messages, General_DeviceEvent %>" /></div>
            <uc:DashEvtSmy ID="DashEvtSmy1" runat="server" />
        </div>
        <div class="portlet" id="p_topCrit">
            <div class="portletHead"><asp:Label ID="Label24" runat="server" Text="<%$ Resources:Messages, General_TopCriticalEventCount %>" /></div>
            <uc:DashTopTenCritCount ID="DashTopTenCritCount1" runat="server" />
        </div>
        <div class="portlet" id="p_topRam">
            <div class="portletHead"><asp:Label ID="Label25" runat="server" Text="<%$ Resources:Messages, General_TopMemoryUtilization %>" /></div>
            <uc:DashTopTenCPUOrRam ID="DashTopTenRam" runat="server" />
        </div>
        <div class="portlet" id="p_topResp">
            <div class="portletHead"><asp:Label ID="Label26" runat="server" Text="<%$ Resources:Messages, General_TopResponseTime %>" /></div>
            <uc:DashTopTenRespOrAPClient ID="DashTopTenReps1" runat="server" />
        </div>
        <div class="portlet" id="p_core_tfc">
            <div class="portletHead"><asp:Label ID="Label36" runat="server" Text="<%$ Resources:Messages, General_CoreServerTraffic %>" /></div>
            <asp:UpdatePanel ID="UpdatePanelTfc" runat="server">
                <ContentTemplate>
                <div class="portletBar">
                    <asp:DropDownList ID="DlistCoreTfcCluster" runat="server" AutoPostBack="true" Visible="false" />
                    <asp:DropDownList ID="DDlistCoreSvrTfc" runat="server" AutoPostBack="true" CssClass="coreSpan_tfc">
                <asp:ListItem Value="RT" Text="<%$ Resources:Messages, Global_RT %>" />
                <asp:ListItem Value="D1" Text="<%$ Resources:Messages, Global_1D %>" />
                <asp:ListItem Value="D7" Text="<%$ Resources:Messages, Global_7D %>" />
                <asp:ListItem Value="M1" Text="<%$ Resources:Messages, Global_1M %>" />
                <asp:ListItem Value="M3" Text="<%$ Resources:Messages, Global_3M %>" />
                <asp:ListItem Value="M6" Text="<%$ Resources:Messages, Global_6M %>" />
                <asp:ListItem Value="Y1" Text="<%$ Resources:Messages, Global_1Y %>" />
                    </asp:DropDownList>
                    <asp:LinkButton ID="LbtnCoreSvrTfcShowType" runat="server" CssClass="showType" OnClientClick="return toggleShowType(this);"><asp:Image ID="ImgCoreSvrTfcIcon" runat="server" ImageUrl="~/Images/line.png" ToolTip="<%$ Resources:Messages, Global_LineChart %>" /></asp:LinkButton>
                    <asp:LinkButton ID="LbtnFreshCoreTfcData" runat="server" CssClass="refresh" Text="&#8635;" OnClick="LbtnFreshCoreData_Click" />
                </div>
                <div class="showTypeMenu Hidden">
                    <asp:LinkButton ID="LbtnCoreSvrTfcLine" runat="server" OnClick="LbtnCoreSvrChart_Click"><asp:Image ID="Image4" runat="server" ImageUrl="~/Images/line.png" /><asp:Literal runat="server" Text="<%$ Resources:Messages, Global_LineChart %>" /></asp:LinkButton>
                    <asp:LinkButton ID="LbtnCoreSvrTfcTable" runat="server" OnClick="LbtnCoreSvrTable_Click"><asp:Image ID="Image5" runat="server" ImageUrl="~/Images/table.png" /><asp:Literal runat="server" Text="<%$ Resources:Messages, Global_Table %>" /></asp:LinkButton>
                </div>
                <div id="divCoreSvrTfcGrid" runat="server" class="dashGrid" visible="false">
                    <YYControls:SmartGridView ID="GridCoreSvrTfc" runat="server" CssClass="grid" AutoGenerateColumns="false" OnRowDataBound="GridCoreInfo_RowDataBound" OnPreRender="Grid_PreRender">
                        <Columns>
                        <asp:BoundField DataField="ExecTime" DataFormatString="{0:yyyy-MM-dd HH:mm}" HeaderText="<%$ Resources:Messages, Global_ExecTime %>" />
                        <asp:TemplateField HeaderText="<%$ Resources:Messages, Global_RX %>"><ItemTemplate><asp:Label ID="LabRx" runat="server" /></ItemTemplate></asp:TemplateField>
                        <asp:TemplateField HeaderText="<%$ Resources:Messages, Global_TX %>"><ItemTemplate><asp:Label ID="LabTx" runat="server" /></ItemTemplate></asp:TemplateField>
                        </Columns>
                    </YYControls:SmartGridView>
                </div>
                <asp:Panel ID="PTfc" runat="server" CssClass="coreChart coreChart_tfc">
                    <asp:Label ID="Label5" runat="server" CssClass="Hidden" />
                    <uc:SensorRealTimeChartControl ID="TrafficChart" runat="server" />
                </asp:Panel>
                <asp:Panel ID="PTfcHistory" runat="server" Visible="false">
                    <uc:BaseChartControl ID="TfcHistory" runat="server" ChartType="AreaLine" />
                </asp:Panel>
                <asp:Label ID="LabCoreTfcNoData" runat="server" CssClass="noData" Visible="false" Text="<%$ Resources:Messages, Global_NoData %>" />
                <asp:Label ID="Label2" runat="server" CssClass="noData" Visible="false" />
                <uc:Dashloading ID="Dashloading5" runat="server" />
                </ContentTemplate>
            </asp:UpdatePanel>
        </div>
        <div class="portlet" id="p_core_cpu">
            <div class="portletHead"><asp:Label ID="Label29" runat="server" Text="<%$ Resources:Messages, General_CoreServerCPUUtilization %>" /></div>
            <asp:UpdatePanel ID="UpdatePanelCPU" runat="server">
                <ContentTemplate>
                <div class="portletBar">
                    <asp:DropDownList ID="DlistCoreCPUCluster" runat="server" AutoPostBack="true" Visible="false" />
                    <asp:DropDownList ID="DDlistCoreSvrCPU" runat="server" AutoPostBack="true" CssClass="coreSpan_cpu">
                <asp:ListItem Value="RT" Text="<%$ Resources:Messages, Global_RT %>" />
                <asp:ListItem Value="D1" Text="<%$ Resources:Messages, Global_1D %>" />
                <asp:ListItem Value="D7" Text="<%$ Resources:Messages, Global_7D %>" />
                <asp:ListItem Value="M1" Text="<%$ Resources:Messages, Global_1M %>" />
                <asp:ListItem Value="M3" Text="<%$ Resources:Messages, Global_3M %>" />
                <asp:ListItem Value="M6" Text="<%$ Resources:Messages, Global_6M %>" />
                <asp:ListItem Value="Y1" Text="<%$ Resources:Messages, Global_1Y %>" />
                    </asp:DropDownList>
                    <asp:LinkButton ID="LbtnCoreSvrCPUShowType" runat="server" CssClass="showType" OnClientClick="return toggleShowType(this);"><asp:Image ID="ImgCoreSvrCPUIcon" runat="server" ImageUrl="~/Images/line.png" ToolTip="<%$ Resources:Messages, Global_LineChart %>" /></asp:LinkButton>
                    <asp:LinkButton ID="LbtnFreshCoreCPUData" runat="server" CssClass="refresh" Text="&#8635;" OnClick="LbtnFreshCoreData_Click" />
                </div>
                <div class="showTypeMenu Hidden">
                    <asp:LinkButton ID="LbtnCoreSvrCPULine" runat="server" OnClick="LbtnCoreSvrChart_Click"><asp:Image ID="Image2" runat="server" ImageUrl="~/Images/line.png" /><asp:Literal runat="server" Text="<%$ Resources:Messages, Global_LineChart %>" /></asp:LinkButton>
                    <asp:LinkButton ID="LbtnCoreSvrCPUTable" runat="server" OnClick="LbtnCoreSvrTable_Click"><asp:Image ID="Image3" runat="server" ImageUrl="~/Images/table.png" /><asp:Literal runat="server" Text="<%$ Resources:Messages, Global_Table %>" /></asp:LinkButton>
                </div>
                <div id="divCoreSvrCPUGrid" runat="server" class="dashGrid" visible="false">
                    <YYControls:SmartGridView ID="GridCoreSvrCPU" runat="server" CssClass="grid" AutoGenerateColumns="false" OnRowDataBound="GridCoreInfo_RowDataBound" OnPreRender="Grid_PreRender">
                        <Columns>
                        <asp:BoundField DataField="ExecTime" DataFormatString="{0:yyyy-MM-dd HH:mm}" HeaderText="<%$ Resources:Messages, Global_ExecTime %>" />
                        <asp:TemplateField HeaderText="<%$ Resources:Messages, Global_Percentage %>"><ItemTemplate><asp:Panel ID="PBorder" runat="server"><asp:Panel ID="PBar" runat="server" /></asp:Panel><asp:Label ID="LabVal" runat="server" /></ItemTemplate></asp:TemplateField>
                        </Columns>
                    </YYControls:SmartGridView>
                </div>
                <asp:Panel ID="PCPU" runat="server" CssClass="coreChart coreChart_cpu">
                    <asp:Label ID="LabTitle" runat="server" CssClass="Hidden" />
                    <uc:SensorRealTimeChartControl ID="CPUChart" runat="server" />
                </asp:Panel>
                <asp:Panel ID="PCPUHistory" runat="server" Visible="false">
                    <uc:BaseChartControl ID="CPUHistory" runat="server" ChartType="AreaLine" />
                </asp:Panel>
                <asp:Label ID="LabCoreCPUNoData" runat="server" CssClass="noData" Visible="false" Text="<%$ Resources:Messages, Global_NoData %>" />
                <asp:Label ID="Label6" runat="server" CssClass="noData" Visible="false" />
                <uc:Dashloading ID="Dashloading6" runat="server" />
                </ContentTemplate>
            </asp:UpdatePanel>
        </div>
        </div>
    </div>
    <div id="emptyRuleMsg" class="dialog Hidden">
        <asp:Label ID="Label7" runat="server" Text="<%$ Resources:Messages, General_EmptyRuleMsg %>" />
        <asp:LinkButton ID="LinkButton1" runat="server" CssClass="button" Text="<%$ Resources:Messages, General_SetRule %>" PostBackUrl="~/Web/Systems/DiscoverAndProbeSetting.aspx" />
        <asp:LinkButton ID="LinkButton2" runat="server" CssClass="button" Text="<%$ Resources:Messages, General_SetLater %>" OnClientClick="closeDialog('emptyRuleMsg');return false;" />
    </div>
</asp:Content>
