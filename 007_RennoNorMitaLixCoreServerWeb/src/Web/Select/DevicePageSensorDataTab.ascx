<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="DevicePageSensorDataTab.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Select.DevicePageSensorDataTab" %>
<%@ Register TagPrefix="sel" TagName="SearchControl" Src="SearchControl.ascx" %>
<%@ Register TagPrefix="sel" TagName="ExportToCsv" Src="ExportToCsv.ascx" %>
<%@ Register TagPrefix="sel" TagName="TrapLog" Src="TrapLog.ascx" %>
<%@ Register TagPrefix="sel" TagName="Syslog" Src="Syslog.ascx" %>
<%@ Register TagPrefix="sel" TagName="SensorSettingEditControl" Src="SensorSettingEditControl.ascx" %>
<%@ Register TagPrefix="uc" TagName="BaseChartControl" Src="~/AbstractDevices/Sensor/BaseChartControl.ascx" %>
<%-- The sensor tab: the device's sensor types and custom sensors on the left; on the right the samples of the chosen
     one over a time window (chart and table, or the trap, syslog and text records). Its scripts are registered by
     InitView only; the postbacks made inside the tab are whole pages, so they are loaded here as well. --%>
<script src="<%= ResolveUrl("~/Scripts/WebPage/sensorSetting.js") %>" type="text/javascript"></script>
<script src="<%= ResolveUrl("~/Scripts/WebPage/sensorSettingEdit.js") %>" type="text/javascript"></script>
<asp:UpdatePanel ID="UpdatePanel4" runat="server">
    <ContentTemplate>
        <asp:Panel ID="pnlNoSensor" runat="server" CssClass="infoPart">
            <asp:Label ID="Label5" runat="server" Text="<%$ Resources:Messages, DevicePageSensorDataTab_NoSensorMsg1 %>" />
            <asp:LinkButton ID="lbtnGotoSensorSetting" runat="server" CssClass="button" Text="<%$ Resources:Messages, DevicePageSensorDataTab_applySensorMsg %>" OnClick="lbtnGotoSensorSetting_Click" />
            <asp:Label ID="Label7" runat="server" Text="<%$ Resources:Messages, DevicePageSensorDataTab_NoSensorMsg2 %>" />
        </asp:Panel>
        <asp:Panel ID="pnlHaveSensor" runat="server" CssClass="sensorTab">
            <div id="sensorLeft" class="sensorLeft">
                <div id="leftBarConBtn"><a href="#" class="button">&#171;</a></div>
                <asp:UpdatePanel ID="UpdatePanel2" runat="server">
                    <ContentTemplate>
                        <sel:SearchControl ID="SearchSensorProfile" runat="server" OnSearch="SearchSensorProfile_Search" />
                        <asp:Label ID="Label2" runat="server" CssClass="partTitle" Text="<%$ Resources:Messages, DevicePageSensorDataTab_supportSensorType %>" />
                        <asp:Label ID="lblName" runat="server" />
                        <asp:DataList ID="dlSensorType" runat="server" CssClass="sensorTypes" OnItemDataBound="dlSensorType_ItemDataBound">
                            <ItemTemplate>
                                <asp:LinkButton ID="lbtnSensorType" runat="server" CssClass="deviceTab" Text='<%# Container.DataItem %>'
                                    OnClientClick='<%# string.Format("monitorPostBack(\"{0}\", \"{1}\");return false;", lbtnSensorHisData.UniqueID, Container.ItemIndex) %>' />
                            </ItemTemplate>
                        </asp:DataList>
                        <asp:Label ID="Label12" runat="server" CssClass="partTitle" Text="<%$ Resources:Messages, SensorSetting_CustomizedSensor %>" />
                        <asp:TreeView ID="tvSensorType" runat="server" CssClass="sensorTree" OnSelectedNodeChanged="tvSensorType_SelectedNodeChanged" />
                        <%-- Posted back by the sensor type links with the item's index as argument. --%>
                        <asp:LinkButton ID="lbtnSensorHisData" runat="server" CssClass="Hidden" OnClick="lbtnSensorHisData_Click" />
                    </ContentTemplate>
                </asp:UpdatePanel>
            </div>
            <div id="sensorRight" class="sensorRight">
                <asp:UpdatePanel ID="UpdatePanel5" runat="server">
                    <ContentTemplate>
                        <asp:UpdatePanel ID="UpdatePanel1" runat="server">
                            <ContentTemplate>
                                <div class="infoPart sensorInfo">
                                    <asp:Label ID="Label4" runat="server" />
                                    <asp:LinkButton ID="lbtnView" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_View %>" OnClick="lbtnView_Click" />
                                    <asp:DataList ID="dlProfile" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow">
                                        <ItemTemplate>
                                            <asp:LinkButton ID="lbtnProfile" runat="server" Text='<%# Eval("Name") %>' CommandArgument='<%# Eval("_id") %>' OnClick="lbtnProfile_Click" />
                                        </ItemTemplate>
                                    </asp:DataList>
                                    <asp:Label ID="lblProfile" runat="server" />
                                    <asp:Image ID="imgHelp" runat="server" ImageUrl="~/Images/help.png" AlternateText="?" />
                                </div>
                            </ContentTemplate>
                        </asp:UpdatePanel>
                        <div id="divSensorDataLoading" runat="server" class="Hidden">
                            <asp:Image ID="Image5" runat="server" ImageUrl="~/Images/loading.gif" AlternateText="" />
                            <asp:Label ID="Label13" runat="server" Text="<%$ Resources:Messages, Global_Processing %>" />
                        </div>
                        <asp:Panel ID="pnlNoHisData" runat="server" CssClass="infoPart">
                            <asp:Label ID="Label11" runat="server" Text="<%$ Resources:Messages, DevicePageSensorDataTab_NoDataMsg1 %>" />
                        </asp:Panel>
                        <asp:Panel ID="pnlHisData" runat="server">
                            <div class="listBar">
                                <asp:Label ID="Label3" runat="server" Text="<%$ Resources:Messages, DevicePageLogsTab_timeWindow %>" />
                                <asp:DropDownList ID="ddlTimeRange" runat="server">
                                    <asp:ListItem Text="<%$ Resources:Messages, DevicePageSensorDataTab_1Day %>" Value="1440" />
                                    <asp:ListItem Text="<%$ Resources:Messages, DevicePageSensorDataTab_2Hour %>" Value="120" />
                                    <asp:ListItem Text="<%$ Resources:Messages, DevicePageSensorDataTab_30Min %>" Value="30" />
                                </asp:DropDownList>
                                <asp:Label ID="Label6" runat="server" Text="<%$ Resources:Messages, DevicePageLogsTab_start %>" />
                                <asp:TextBox ID="txtStartDate" runat="server" />
                                <asp:Label ID="Label8" runat="server" Text="<%$ Resources:Messages, DevicePageLogsTab_end %>" />
                                <asp:TextBox ID="txtEndDate" runat="server" />
                                <asp:Panel ID="pnlTimeInterval" runat="server" CssClass="inlinePart">
                                    <asp:Label ID="Label9" runat="server" Text="<%$ Resources:Messages, DevicePageSensorDataTab_TimeInterval %>" />
                                    <%-- Values are the merge types the samples are averaged over. --%>
                                    <asp:DropDownList ID="ddlTimeInterval" runat="server">
                                        <asp:ListItem Text="<%$ Resources:Messages, DevicePageSensorDataTab_30Min %>" Value="Half" />
                                        <asp:ListItem Text="<%$ Resources:Messages, DevicePageSensorDataTab_2Hour %>" Value="TwoH" />
                                        <asp:ListItem Text="<%$ Resources:Messages, DevicePageSensorDataTab_1Day %>" Value="Day" />
                                    </asp:DropDownList>
                                </asp:Panel>
                                <asp:Panel ID="pnlPortList" runat="server" CssClass="inlinePart">
                                    <asp:Label ID="Label10" runat="server" Text="<%$ Resources:Messages, DevicePageSensorDataTab_ChoosePort %>" />
                                    <asp:DropDownList ID="ddlPort" runat="server" />
                                </asp:Panel>
                                <asp:UpdatePanel ID="UpdatePanel6" runat="server" RenderMode="Inline">
                                    <ContentTemplate>
                                        <asp:LinkButton ID="btnShow" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_OK %>" OnClick="btnShow_Click" />
                                    </ContentTemplate>
                                </asp:UpdatePanel>
                            </div>
                            <asp:UpdatePanel ID="UpdatePanel7" runat="server">
                                <ContentTemplate>
                                    <asp:Panel ID="pnlChartView" runat="server" CssClass="infoPart">
                                        <uc:BaseChartControl ID="BaseChartControl1" runat="server" Height="250px" />
                                        <asp:Label ID="lblNoData" runat="server" Text="<%$ Resources:Messages, Global_NoData %>" />
                                    </asp:Panel>
                                    <div class="listBar">
                                        <asp:Label ID="Label1" runat="server" CssClass="partTitle" Text="<%$ Resources:Messages, Global_Export_SensorData %>" />
                                        <sel:ExportToCsv ID="ExportToCsv2" runat="server" />
                                    </div>
                                    <asp:Panel ID="pnlTrapLog" runat="server">
                                        <sel:TrapLog ID="TrapLogListControl1" runat="server" />
                                    </asp:Panel>
                                    <asp:Panel ID="pnlSysLog" runat="server">
                                        <sel:Syslog ID="SysLogListControl1" runat="server" />
                                    </asp:Panel>
                                    <asp:Panel ID="pnlString" runat="server">
                                        <YYControls:SmartGridView ID="gvString" runat="server" CssClass="grid" AutoGenerateColumns="false" AllowSorting="true"
                                            OnRowDataBound="gvString_RowDataBound" OnSorting="gvString_Sorting">
                                            <Columns>
                                                <asp:BoundField DataField="ExcTime" SortExpression="ExcTime" DataFormatString="{0:yyyy-MM-dd HH:mm:ss}" HeaderText="<%$ Resources:Messages, SystemLogs_Search_Time %>" />
                                                <asp:BoundField DataField="Message" SortExpression="Message" HeaderText="<%$ Resources:Messages, TrapLog_Header_Message %>" />
                                            </Columns>
                                        </YYControls:SmartGridView>
                                        <div class="pagerBar">
                                            <CommonTools:CommonPager ID="CommonPagerString" runat="server" CssClass="pager" CurrentPageClass="currentPage" />
                                        </div>
                                        <CommonTools:GridViewSortExtender ID="GridViewSortExtender1" runat="server" ExtendeeID="gvString" />
                                    </asp:Panel>
                                    <asp:UpdatePanel ID="UpdatePanel8" runat="server">
                                        <ContentTemplate>
                                            <div class="listBar">
                                                <sel:ExportToCsv ID="ExportToCsv1" runat="server" />
                                            </div>
                                            <div id="divSensorData" runat="server" class="sensorDataList">
                                                <YYControls:SmartGridView ID="gvSensorData" runat="server" CssClass="grid" AutoGenerateColumns="true" OnPreRender="gvSensorData_PreRender" />
                                            </div>
                                        </ContentTemplate>
                                    </asp:UpdatePanel>
                                </ContentTemplate>
                            </asp:UpdatePanel>
                        </asp:Panel>
                        <asp:HiddenField ID="hfSelectNodeValue" runat="server" />
                    </ContentTemplate>
                </asp:UpdatePanel>
            </div>
        </asp:Panel>
    </ContentTemplate>
</asp:UpdatePanel>
<div id="divSensorSettingEdit" class="dialog subWindow sensorSettingEdit Hidden">
    <div class="subWindowTitle"></div>
    <asp:UpdatePanel ID="UpdatePanel3" runat="server">
        <ContentTemplate>
            <sel:SensorSettingEditControl ID="SensorSettingEdit1" runat="server" />
        </ContentTemplate>
    </asp:UpdatePanel>
</div>
<%-- The profile dialog's Finish posts this link back (as on Sensor settings): the dialog closes and the tab shows the
     saved profile. --%>
<div id="reloadRes" class="Hidden"><asp:LinkButton ID="lbtnReloadRes" runat="server" OnClick="lbtnReloadRes_Click" /></div>
