<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="DevicePageOverviewTab1.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Select.DevicePageOverviewTab1" %>
<%@ Register TagPrefix="uc" TagName="LACPWorkingStatusControl" Src="~/Web/DeviceMonitor/LACPWorkingStatusControl.ascx" %>
<%@ Register TagPrefix="uc" TagName="TaskView" Src="~/Web/Select/TaskView.ascx" %>
<%@ Register TagPrefix="uc" TagName="DevEvt" Src="~/Web/Select/DevEvt.ascx" %>
<%@ Register TagPrefix="uc" TagName="PortInfoControl" Src="~/Web/Select/PortInfoControl.ascx" %>
<%@ Register TagPrefix="uc" TagName="RealTimeChartListControl" Src="~/Web/Select/RealTimeChartListControl.ascx" %>
<%@ Register TagPrefix="uc" TagName="DevicePaneBaselControl" Src="~/AbstractDevices/DevicePanel/DevicePaneBaselControl.ascx" %>
<%@ Register TagPrefix="uc" TagName="BaseChartControl" Src="~/AbstractDevices/Sensor/BaseChartControl.ascx" %>
<div class="overviewTab">
<div class="overviewLeft">
    <div id="divDevInfo" class="infoPart">
        <asp:Label ID="Label56" runat="server" CssClass="partTitle" Text="<%$ Resources:Messages, Global_DevInfo %>" />
        <asp:UpdatePanel ID="UpdatePanel7" runat="server">
            <ContentTemplate>
                <div id="divDevInfoDetail" runat="server" class="infoRows">
                    <div><asp:Label ID="Label52" runat="server" Text="<%$ Resources:Messages, Global_DHeader_Status %>" />
                        <asp:Image ID="imgStatus" runat="server" /> <asp:Label ID="lblStatus" runat="server" CssClass="devStatus" /></div>
                    <div><asp:Label ID="Label42" runat="server" Text="<%$ Resources:Messages, Global_DHeader_IP %>" />
                        <a id="linkToDevWeb" runat="server" class="devIP" target="_blank"></a><span id="lblIP" runat="server" class="devIP"></span></div>
                    <div><asp:Label ID="Label18" runat="server" Text="<%$ Resources:Messages, Global_DHeader_Vendor %>" /> <asp:Label ID="LVendor" runat="server" /></div>
                    <div><asp:Label ID="Label50" runat="server" Text="<%$ Resources:Messages, Global_DHeader_MAC %>" /> <asp:Label ID="LMac" runat="server" /></div>
                    <div><asp:Label ID="Label15" runat="server" /></div>
                    <div id="divROManaged" runat="server">
                        <div><asp:Label ID="Label43" runat="server" /> <asp:Label ID="lblStackStatus" runat="server" /><asp:HyperLink ID="hlManagedApCount" runat="server" /></div>
                        <div><asp:Label ID="Label58" runat="server" /> <asp:Label ID="lblStackUnit" runat="server" /></div>
                    </div>
                    <div><asp:Label ID="Label20" runat="server" Text="<%$ Resources:Messages, Global_DHeader_Model %>" /> <asp:Label ID="LModuleName" runat="server" CssClass="devModel" /></div>
                    <div><asp:Label ID="Label19" runat="server" Text="<%$ Resources:Messages, Global_DHeader_DeviceType %>" /> <asp:Label ID="LDevType" runat="server" /></div>
                    <div><asp:Label ID="Label16" runat="server" Text="<%$ Resources:Messages, Global_DHeader_HW %>" /> <asp:Label ID="LHWVersion" runat="server" /></div>
                    <div><asp:Label ID="Label17" runat="server" Text="<%$ Resources:Messages, Global_DHeader_FW %>" /> <asp:Label ID="LFWVersion" runat="server" /></div>
                    <div id="divTotalFlash" runat="server">
                        <div><asp:Label ID="Label14" runat="server" Text="<%$ Resources:Messages, Global_DHeader_totalFlash %>" /> <asp:Label ID="lblTotalFlash" runat="server" /></div>
                        <div><asp:Label ID="Label5" runat="server" Text="<%$ Resources:Messages, Global_DHeader_SNMPPrivilege %>" /> <asp:Label ID="lblSNMPPrivilege1" runat="server" /></div>
                    </div>
                </div>
                <div id="divDevInfoEdit" runat="server" class="infoPart">
                    <asp:Label ID="Label4" runat="server" />
                    <asp:UpdatePanel ID="UpdatePanel12" runat="server"><ContentTemplate><asp:HiddenField ID="hfDevInfo" runat="server" /></ContentTemplate></asp:UpdatePanel>
                    <asp:UpdatePanel ID="UpdatePanel13" runat="server">
                        <ContentTemplate>
                            <div><asp:Label ID="Label6" runat="server" Text="<%$ Resources:Messages, Global_DHeader_Status %>" />
                                <asp:Image ID="imgDevStatus" runat="server" /> <asp:Label ID="lblDevStatus" runat="server" CssClass="devStatus" /></div>
                            <div><asp:Label ID="Label9" runat="server" Text="<%$ Resources:Messages, Global_DHeader_IP %>" />
                                <a id="linkDevIP" runat="server" class="devIP" target="_blank"></a><span id="spanDevIP" runat="server" class="devIP"></span></div>
                            <div><asp:Label ID="Label32" runat="server" Text="<%$ Resources:Messages, Global_DHeader_MAC %>" /> <asp:Label ID="lblDevMAC" runat="server" /></div>
                            <div><asp:Label ID="Label35" runat="server" Text="<%$ Resources:Messages, Global_DHeader_SNMPPrivilege %>" /> <asp:Label ID="lblDevSNMP" runat="server" /></div>
                            <div><asp:Label ID="Label37" runat="server" Text="<%$ Resources:Messages, Global_DHeader_DeviceType %>" /> <asp:Label ID="lblDevType" runat="server" /></div>
                            <div><asp:Label ID="Label40" runat="server" Text="<%$ Resources:Messages, Global_DHeader_Model %>" /> <asp:Label ID="lblDevModel" runat="server" CssClass="devModel" /></div>
                            <div><asp:Label ID="Label44" runat="server" Text="<%$ Resources:Messages, Global_DHeader_HW %>" /> <asp:Label ID="lblDevHW" runat="server" /></div>
                            <div><asp:Label ID="Label46" runat="server" Text="<%$ Resources:Messages, Global_DHeader_Vendor %>" /> <asp:Label ID="lblDevVendor" runat="server" /></div>
                            <asp:LinkButton ID="lbtnDevCancel" runat="server" CssClass="button Hidden" Text="<%$ Resources:Messages, Global_Cancel %>" />
                            <asp:LinkButton ID="lbtnDevSave" runat="server" CssClass="button Hidden" Text="<%$ Resources:Messages, Global_Save %>" OnClick="lbtnDevSave_Click" />
                        </ContentTemplate>
                    </asp:UpdatePanel>
                </div>
            </ContentTemplate>
        </asp:UpdatePanel>
    </div>
    <div id="divSNMPInfo" runat="server" class="infoPart">
        <div id="divSNMP">
        <asp:Label ID="Label26" runat="server" CssClass="partTitle" Text="<%$ Resources:Messages, DevicePageOverviewTab1_SNMPInfo %>" />
        <img class="editImg" src="<%= ResolveUrl("~/Images/edit.png") %>" alt="<%= Resources.Messages.Global_Edit %>" title="<%= Resources.Messages.Global_Edit %>"
            onclick="$('#<%= hfSNMP.ClientID %>').val('True');editDeviceComments('<%= hfSNMP.ClientID %>','divSNMP');" />
        <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate><asp:HiddenField ID="hfSNMP" runat="server" /></ContentTemplate></asp:UpdatePanel>
        <asp:UpdatePanel ID="UpdatePanel4" runat="server">
            <ContentTemplate>
                <div><asp:Label ID="Label64" runat="server" Text="<%$ Resources:Messages, DevicePageOverviewTab1_AuthProtocol %>" /> <asp:Image ID="Image4" runat="server" CssClass="Hidden" />
                    <asp:DropDownList ID="ddlAuthProtocol" runat="server"><asp:ListItem Text="None" Value="None" /><asp:ListItem Text="MD5" Value="MD5" /><asp:ListItem Text="SHA" Value="SHA" /></asp:DropDownList></div>
                <div><asp:Label ID="Label65" runat="server" Text="<%$ Resources:Messages, DevicePageOverviewTab1_AuthUsername %>" /> <asp:Image ID="Image2" runat="server" CssClass="Hidden" /> <asp:TextBox ID="txtAuthUsername" runat="server" /></div>
                <div><asp:Label ID="Label66" runat="server" Text="<%$ Resources:Messages, DevicePageOverviewTab1_AuthPassword %>" /> <asp:Image ID="Image3" runat="server" CssClass="Hidden" />
                    <asp:TextBox ID="txtAuthPassword" runat="server" TextMode="Password" /><asp:TextBox ID="txtClearTextAuthPassword" runat="server" CssClass="Hidden" /></div>
                <div><asp:Label ID="Label12" runat="server" Text="<%$ Resources:Messages, DevicePageOverviewTab1_CommunityRW %>" /> <asp:TextBox ID="txtRW" runat="server" /></div>
                <div><asp:Label ID="Label11" runat="server" Text="<%$ Resources:Messages, DevicePageOverviewTab1_CommunityRO %>" /> <asp:TextBox ID="txtRO" runat="server" /></div>
                <asp:LinkButton ID="btnSNMPCancel" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Cancel %>" />
                <asp:LinkButton ID="btnSNMPSave" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Save %>" OnClick="btnSNMPSave_Click" />
            </ContentTemplate>
        </asp:UpdatePanel>
        </div>
    </div>
    <div id="divSysInfo" runat="server" class="infoPart">
        <div id="divSystem">
        <asp:Label ID="Label27" runat="server" CssClass="partTitle" Text="<%$ Resources:Messages, DevicePageOverviewTab1_sysInfo %>" />
        <img class="editImg" src="<%= ResolveUrl("~/Images/edit.png") %>" alt="<%= Resources.Messages.Global_Edit %>" title="<%= Resources.Messages.Global_Edit %>"
            onclick="$('#<%= hfSystem.ClientID %>').val('True');editDeviceComments('<%= hfSystem.ClientID %>','divSystem');" />
        <asp:UpdatePanel ID="UpdatePanel10" runat="server"><ContentTemplate><asp:HiddenField ID="hfSystem" runat="server" /></ContentTemplate></asp:UpdatePanel>
        <asp:UpdatePanel ID="UpdatePanel11" runat="server">
            <ContentTemplate>
                <asp:Panel ID="phSystem" runat="server">
                    <div><asp:Label ID="Label28" runat="server" Text="<%$ Resources:Messages, Global_DHeader_SysName %>" /> <asp:TextBox ID="txtSysNmae" runat="server" /><asp:Label ID="LSysName" runat="server" CssClass="devName" /></div>
                    <div><asp:Label ID="Label29" runat="server" Text="<%$ Resources:Messages, DevicePageOverviewTab1_sysLocation %>" /> <asp:TextBox ID="txtSysLocation" runat="server" /><asp:Label ID="LSysLoc" runat="server" /></div>
                    <div><asp:Label ID="Label30" runat="server" Text="<%$ Resources:Messages, DevicePageOverviewTab1_sysContact %>" /> <asp:TextBox ID="txtSysContact" runat="server" /><asp:Label ID="lblContact" runat="server" /></div>
                    <div><asp:Label ID="Label33" runat="server" Text="<%$ Resources:Messages, DevicePageManagedAPTab_SysUpTime %>" /> <asp:Label ID="LSysUpTime" runat="server" /></div>
                    <div><asp:Label ID="Label1" runat="server" Text="<%$ Resources:Messages, Global_DHeader_OID %>" /> <asp:Label ID="LSysOid" runat="server" /></div>
                    <div><asp:Label ID="Label31" runat="server" Text="<%$ Resources:Messages, DevicePageOverviewTab1_sysDesc %>" /> <asp:Label ID="LSysDesc" runat="server" /></div>
                    <asp:LinkButton ID="lbtnSystemCancel" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Cancel %>" />
                    <asp:LinkButton ID="lbtnSystemSave" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Save %>" OnClick="btnSystemSave_Click" />
                </asp:Panel>
                <asp:Panel ID="phSystemLoading" runat="server">
                    <asp:Image ID="Image1" runat="server" CssClass="Hidden" />
                    <asp:Label ID="lblSystemStatus" runat="server" Text="<%$ Resources:Messages, Global_Processing %>" />
                </asp:Panel>
            </ContentTemplate>
        </asp:UpdatePanel>
        </div>
    </div>
    <div id="divAddInfo" runat="server" class="infoPart">
        <div id="divCommentsInfo">
        <asp:Label ID="lblInfoTitle" runat="server" CssClass="partTitle" Text="<%$ Resources:Messages, DevicePageOverviewTab1_AdditionInfo %>" />
        <img class="editImg" src="<%= ResolveUrl("~/Images/edit.png") %>" alt="<%= Resources.Messages.Global_Edit %>" title="<%= Resources.Messages.Global_Edit %>"
            onclick="$('#<%= hfEdit.ClientID %>').val('True');editDeviceComments('<%= hfEdit.ClientID %>','divCommentsInfo');" />
        <asp:UpdatePanel ID="UpdatePanel5" runat="server"><ContentTemplate><asp:HiddenField ID="hfEdit" runat="server" /></ContentTemplate></asp:UpdatePanel>
        <asp:UpdatePanel ID="UpdatePanel6" runat="server">
            <ContentTemplate>
                <div><asp:Label ID="Label21" runat="server" Text="<%$ Resources:Messages, DevicePageOverviewTab1_BoughtTime %>" /> <asp:TextBox ID="TxtBoughtTime" runat="server" /></div>
                <div><asp:Label ID="Label22" runat="server" Text="<%$ Resources:Messages, DevicePageOverviewTab1_Manager %>" /> <asp:TextBox ID="TxtMgr" runat="server" /></div>
                <div><asp:Label ID="Label25" runat="server" Text="<%$ Resources:Messages, DevicePageOverviewTab1_ExpiredAt %>" /> <asp:TextBox ID="TxtWarranty" runat="server" /></div>
                <div><asp:Label ID="Label23" runat="server" Text="<%$ Resources:Messages, DevicePageOverviewTab1_ASVendor %>" /> <asp:TextBox ID="TxtAfterVendor" runat="server" /></div>
                <div><asp:Label ID="Label24" runat="server" Text="<%$ Resources:Messages, DevicePageOverviewTab1_ASContact %>" /> <asp:TextBox ID="TxtAfterContact" runat="server" /></div>
                <div><asp:Label ID="Label38" runat="server" Text="<%$ Resources:Messages, DevicePageOverviewTab1_sysDesc %>" /> <asp:TextBox ID="txtDescription" runat="server" TextMode="MultiLine" /></div>
                <asp:LinkButton ID="btnCancel" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Cancel %>" />
                <asp:LinkButton ID="btnSave" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Save %>" OnClick="btnSave_Click" />
            </ContentTemplate>
        </asp:UpdatePanel>
        </div>
    </div>
</div>
<div class="overviewRight">
    <asp:UpdatePanel ID="UpdatePanel2" runat="server">
        <ContentTemplate>
            <div class="infoPart">
                <asp:Label ID="lblChartTitle" runat="server" CssClass="partTitle" Text="<%$ Resources:Messages, DevicePageOverviewTab1_LatestAvaliable %>" />
                <uc:BaseChartControl ID="BaseChartControl1" runat="server" ChartType="PieOne" />
                <asp:Label ID="lblNoData" runat="server" Text="<%$ Resources:Messages, Global_NoData %>" />
            </div>
            <div class="infoPart">
                <asp:Label ID="Label61" runat="server" CssClass="partTitle" />
                <uc:RealTimeChartListControl ID="RealTimeChartListControl1" runat="server" />
            </div>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:Panel ID="pnlDevicePanelView" runat="server" CssClass="infoPart">
        <asp:UpdatePanel ID="UpdatePanel8" runat="server">
            <ContentTemplate>
                <asp:Label ID="Label3" runat="server" CssClass="partTitle" Text="<%$ Resources:Messages, DevicePageOverviewTab1_Panel %>" />
                <uc:DevicePaneBaselControl ID="stcDevicePaneBaselControl" runat="server" />
            </ContentTemplate>
        </asp:UpdatePanel>
        <uc:PortInfoControl ID="PortInfoControl1" runat="server" />
    </asp:Panel>
    <asp:UpdatePanel ID="UpdatePanel3" runat="server">
        <ContentTemplate>
            <asp:Panel ID="pnlInterfaceTrafficList" runat="server" CssClass="infoPart">
                <asp:Label ID="Label49" runat="server" CssClass="partTitle" Text="<%$ Resources:Messages, DevicePageOverviewTab1_PortInfo %>" />
                <div id="divTrafficList">
                <YYControls:SmartGridView ID="gvTrafficList" runat="server" CssClass="grid" AutoGenerateColumns="false" AllowSorting="true" Visible="false"
                    OnSorting="gvTrafficList_Sorting" OnRowDataBound="gvTrafficList_RowDataBound" OnPreRender="gvTrafficList_PreRender">
                    <Columns>
                        <asp:BoundField DataField="ifName" SortExpression="ifName" HeaderText="<%$ Resources:Messages, Global_Name %>" />
                        <asp:TemplateField SortExpression="ifOperStatus" HeaderText="<%$ Resources:Messages, Global_DHeader_Status %>">
                            <ItemTemplate><asp:Image ID="imgOperStatus" runat="server" /></ItemTemplate>
                        </asp:TemplateField>
                        <asp:BoundField DataField="ifSpeed" SortExpression="ifSpeed" HeaderText="<%$ Resources:Messages, DevicePageOverviewTab1_Speed %>" />
                        <asp:BoundField DataField="ifLastChange" SortExpression="ifLastChange" />
                        <asp:TemplateField SortExpression="ifInOctets" HeaderText="<%$ Resources:Messages, DevicePageOverviewTab1_InO %>" />
                        <asp:TemplateField SortExpression="ifOutOctets" HeaderText="<%$ Resources:Messages, DevicePageOverviewTab1_OutO %>" />
                        <asp:TemplateField SortExpression="ifHCInUcastPkts" HeaderText="<%$ Resources:Messages, DevicePageOverviewTab1_InU %>" />
                        <asp:TemplateField SortExpression="ifHCIOutUcastPkts" HeaderText="<%$ Resources:Messages, DevicePageOverviewTab1_OutU %>" />
                        <asp:TemplateField SortExpression="ifHCInMulticastPkts" HeaderText="<%$ Resources:Messages, DevicePageOverviewTab1_InM %>" />
                        <asp:TemplateField SortExpression="ifHCOutMulticastPkts" HeaderText="<%$ Resources:Messages, DevicePageOverviewTab1_OutM %>" />
                        <asp:TemplateField SortExpression="ifHCInBroadcastPkts" HeaderText="<%$ Resources:Messages, DevicePageOverviewTab1_InB %>" />
                        <asp:TemplateField SortExpression="ifHCOutBroadcastPkts" HeaderText="<%$ Resources:Messages, DevicePageOverviewTab1_OutB %>" />
                        <asp:TemplateField SortExpression="ifInDiscards" HeaderText="<%$ Resources:Messages, DevicePageOverviewTab1_InD %>" />
                        <asp:TemplateField SortExpression="ifOutDiscards" HeaderText="<%$ Resources:Messages, DevicePageOverviewTab1_OutD %>" />
                    </Columns>
                </YYControls:SmartGridView>
                </div>
                <CommonTools:CommonPager ID="PortInfoCommonPager" runat="server" CssClass="pager" CurrentPageClass="currentPage" />
                <CommonTools:GridViewSortExtender ID="GridViewSortExtender1" runat="server" ExtendeeID="gvTrafficList" />
                <div id="divTrafficLoading" runat="server">
                    <asp:Image ID="Image5" runat="server" CssClass="Hidden" />
                    <asp:Label ID="Label2" runat="server" Text="<%$ Resources:Messages, Global_Loading %>" />
                    <asp:LinkButton ID="lbtnGetTrafficData" runat="server" CssClass="getTrafficData Hidden" OnClick="lbtnGetTrafficData_Click" />
                </div>
            </asp:Panel>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:Panel ID="pnlLACP" runat="server" CssClass="infoPart">
        <asp:Label ID="lblTitle" runat="server" CssClass="partTitle" Text="<%$ Resources:Messages, DevicePageOverviewTab1_LACPWS %>" />
        <uc:LACPWorkingStatusControl ID="LACPWorkingStatusControl1" runat="server" />
    </asp:Panel>
    <asp:Panel ID="pnlTaskList" runat="server" CssClass="infoPart">
        <asp:Label ID="Label8" runat="server" CssClass="partTitle" Text="<%$ Resources:Messages, DevicePageOverviewTab1_CurrentTasks %>" />
        <asp:HyperLink ID="hlGoToTasksList" runat="server" Text="<%$ Resources:Messages, Global_MoreInfo %>" />
        <uc:TaskView ID="TaskView1" runat="server" />
    </asp:Panel>
    <div class="infoPart">
        <span class="partTitle"><%= Resources.Messages.Global_Event_Critical %></span>
        <ul class="criticalEvents" data-did="<%= HttpUtility.HtmlAttributeEncode(Request["did"]) %>" data-handler="<%= ResolveUrl("~/Web/Monitor/DeviceViewHandler.ashx") %>"></ul>
    </div>
    <asp:UpdatePanel ID="UpdatePanel9" runat="server">
        <ContentTemplate>
            <div class="infoPart devEvents">
                <asp:Label ID="Label10" runat="server" CssClass="partTitle" Text="<%$ Resources:Messages, EventView_activeEvents %>" />
                <asp:HyperLink ID="hlGoToEventList" runat="server" Text="<%$ Resources:Messages, Global_MoreInfo %>" />
                <uc:DevEvt ID="EventView1" runat="server" PageSize="5" />
            </div>
        </ContentTemplate>
    </asp:UpdatePanel>
</div>
<div id="divMacList" class="hoverList Hidden">
    <asp:DataList ID="DataListMac" runat="server" OnItemDataBound="DataListMac_ItemDataBound">
        <ItemTemplate><asp:Label ID="LMACType" runat="server" /> <asp:Label ID="LMACVal" runat="server" /></ItemTemplate>
    </asp:DataList>
</div>
<div id="divIPList" class="hoverList Hidden">
    <asp:DataList ID="DataListIP" runat="server" OnItemDataBound="DataListIP_ItemDataBound">
        <ItemTemplate><asp:HyperLink ID="HLinkIP" runat="server" Target="_blank" /></ItemTemplate>
    </asp:DataList>
</div>
</div>
