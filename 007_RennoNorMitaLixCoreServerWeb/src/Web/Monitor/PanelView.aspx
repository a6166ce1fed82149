<%@ Page Language="C#" MasterPageFile="~/Master/DviewCoreWeb.Master" AutoEventWireup="true" CodeBehind="PanelView.aspx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Monitor.PanelView" %>
<%@ Register TagPrefix="cw" Namespace="RennoNor.MitaLix.CoreServerWeb.Common" Assembly="RennoNor.MitaLix.CoreServerWeb" %>
<%@ Register TagPrefix="uc" TagName="PortInfoControl" Src="~/Web/Select/PortInfoControl.ascx" %>
<%@ Register TagPrefix="uc" TagName="DevicePaneBaselControl" Src="~/AbstractDevices/DevicePanel/DevicePaneBaselControl.ascx" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server" />
<asp:Content ID="Content2" ContentPlaceHolderID="CoreWebContent" runat="server">
    <%-- After the master's jQuery, which the head placeholder precedes; maintenance.js brings the device selector's
         scripts and the dialogs (subWindowShow, ShowMsg). --%>
    <script src="<%= ResolveUrl("~/js/maintenance.js") %>" type="text/javascript"></script>
    <script src="<%= ResolveUrl("~/js/panel.js") %>" type="text/javascript"></script>
    <div class="panelView" data-handler="<%= ResolveUrl("~/Web/Monitor/DeviceViewHandler.ashx") %>">
        <%-- The panel views of the workspace. --%>
        <div id="panelLeft" class="panelLeft">
            <div class="listBar">
                <asp:LinkButton ID="LbtnShowPVCreate" runat="server" CssClass="button pvAction" Text="<%$ Resources:Messages, PanelView_newPanel %>"
                    OnClientClick="showPVCreate();return false;" />
                <asp:LinkButton ID="LinkButton2" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Search_Search %>"
                    OnClientClick="$('#panelSearch').toggleClass('Hidden');return false;" />
                <asp:LinkButton ID="LbtnToShowEvent" runat="server" CssClass="button pvAction" Text="<%$ Resources:Messages, PanelView_showEvent %>"
                    OnClientClick="$('#eventList').toggle();return false;" />
            </div>
            <asp:UpdatePanel ID="UpdatePanel1" runat="server">
                <ContentTemplate>
                    <asp:LinkButton ID="LbtnLoadPv" runat="server" CssClass="Hidden" OnClick="LbtnLoadPv_Click" />
                    <div id="panelSearch">
                        <uc:SearchControl ID="SearchCtrlPv" runat="server" OnSearch="SearchCtrlPv_Search" />
                    </div>
                    <div id="noPVMsg" class="Hidden">
                        <asp:Label ID="LabNotice" runat="server" Text="<%$ Resources:Messages, PanelView_NewPVMsg1 %>" />
                    </div>
                    <asp:DataList ID="DlistPView" runat="server" RepeatLayout="Flow" CssClass="pvList" OnItemDataBound="DlistPView_ItemDataBound">
                        <ItemTemplate>
                            <div class="pvItem" data-pid='<%# Eval("_id") %>' onclick="selectPanelView($(this).attr('data-pid'));">
                                <asp:Literal ID="LalName" runat="server" />
                                <asp:Image ID="ImgEvt" runat="server" Visible="false" AlternateText="" />
                            </div>
                        </ItemTemplate>
                    </asp:DataList>
                </ContentTemplate>
            </asp:UpdatePanel>
            <div id="eventList" class="eventList" style="display: none">
                <asp:Label ID="lblDisplayEvent" runat="server" Text="<%$ Resources:Messages, PanelView_showEvent %>" />
                <asp:CheckBoxList ID="CkboxEvtList" runat="server" RepeatLayout="Flow">
                    <asp:ListItem Value="3" Text="<%$ Resources:Messages, Global_Event_Critical %>" />
                    <asp:ListItem Value="2" Text="<%$ Resources:Messages, Global_Event_Warning %>" />
                    <asp:ListItem Value="1" Text="<%$ Resources:Messages, Global_Event_Info %>" />
                </asp:CheckBoxList>
                <asp:LinkButton ID="LbtnChangeEvt" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Save %>" OnClick="LbtnChangeEvt_Click" />
            </div>
        </div>
        <div id="leftBarConBtn" class="leftBarConBtn"><a href="#">&lsaquo;</a></div>
        <%-- The chosen panel view: its racks, each with the front panels of its devices. --%>
        <div id="panelRight" class="panelRight">
            <asp:UpdatePanel ID="UpdatePanel5" runat="server">
                <ContentTemplate>
                    <div class="listBar">
                        <span id="panelName" class="panelName"></span>
                        <uc:DevSmyBar ID="DevSmyBar1" runat="server" />
                        <%-- Renaming and deleting a panel view: the site's contract has no such operations. --%>
                        <asp:LinkButton ID="LbtnNameEdit" runat="server" CssClass="Hidden" Text="<%$ Resources:Messages, Global_Edit %>" OnClientClick="return false;" />
                        <asp:LinkButton ID="LbtnPVDel" runat="server" CssClass="Hidden" Text="<%$ Resources:Messages, Global_Delete %>" OnClientClick="return false;" />
                        <asp:LinkButton ID="LbtnAddRack" runat="server" CssClass="button pvAction" Text="<%$ Resources:Messages, PanelView_addRack %>" OnClick="LbtnAddRack_Click" />
                        <asp:LinkButton ID="LinkButton4" runat="server" CssClass="Hidden" OnClick="LbtnShowAddedDevs_Click" />
                        <asp:Image ID="Image1" runat="server" CssClass="Hidden" ImageUrl="~/Images/loading.gif" AlternateText="" />
                    </div>
                    <div class="pvDesc">
                        <asp:Label ID="Label24" runat="server" Text="<%$ Resources:Messages, Global_Description %>" />
                        <asp:Label ID="LabelShowPVDesc" runat="server" CssClass="pvDescText" />
                    </div>
                    <div id="deviceShow" class="deviceShow">
                        <cw:AttributedUpdatePanel ID="RackListUP" runat="server">
                            <ContentTemplate>
                                <asp:LinkButton ID="LbtnShowPanels" runat="server" CssClass="Hidden" OnClick="LbtnShowPanels_Click" />
                                <div id="rackList" class="rackList">
                                    <asp:DataList ID="DlistRacks" runat="server" RepeatLayout="Flow" OnItemDataBound="DlistRacks_ItemDataBound">
                                        <ItemTemplate>
                                            <div class="rack" data-rid='<%# Eval("_id") %>' data-panel='<%# Eval("PanelId") %>'>
                                                <div class="rackHead">
                                                    <asp:LinkButton ID="LblRack" runat="server" CssClass="rackName" OnClientClick="return false;" />
                                                    <asp:TextBox ID="TxtRack" runat="server" CssClass="rackNameEdit Hidden" />
                                                    <a href="#" class="addDevLink pvAction" onclick="showAddDevs($(this).closest('.rack').attr('data-rid'));return false;"><asp:Literal ID="LitAddDevs" runat="server" Text="<%$ Resources:Messages, PanelView_addDevices %>" /></a>
                                                </div>
                                                <asp:Label ID="LabNullDev" runat="server" CssClass="nullDev" Text="<%$ Resources:Messages, PanelView_chooseDevMsg %>" />
                                                <asp:DataList ID="DlistPVDetail" runat="server" RepeatLayout="Flow" OnItemDataBound="DlistPVDetai_ItemDataBound">
                                                    <ItemTemplate>
                                                        <div class="panelDev" id='<%# Eval("Value._id") %>'>
                                                            <asp:Image ID="ImgOnline" runat="server" CssClass="devRun" AlternateText="" />
                                                            <asp:Image ID="ImgCritical" runat="server" CssClass="evtCritical" ImageUrl="~/Images/critical.png" AlternateText="" />
                                                            <asp:Image ID="ImgWarn" runat="server" CssClass="evtWarning" ImageUrl="~/Images/warning.png" AlternateText="" />
                                                            <asp:Image ID="ImgInfo" runat="server" CssClass="evtInfo" ImageUrl="~/Images/info.png" AlternateText="" />
                                                            <asp:Image ID="ImgView" runat="server" CssClass="devMagnify" ImageUrl="~/Images/view.png" AlternateText="" />
                                                            <%-- Taking a device off a rack: the site's contract has no such operation. --%>
                                                            <asp:LinkButton ID="ImgClose" runat="server" CssClass="Hidden" OnClientClick="return false;" />
                                                            <uc:DevicePaneBaselControl ID="DevicePaneBaselControl1" runat="server" />
                                                        </div>
                                                    </ItemTemplate>
                                                </asp:DataList>
                                            </div>
                                        </ItemTemplate>
                                    </asp:DataList>
                                </div>
                            </ContentTemplate>
                        </cw:AttributedUpdatePanel>
                    </div>
                </ContentTemplate>
            </asp:UpdatePanel>
        </div>
        <asp:UpdatePanel ID="UpdatePanel9" runat="server">
            <ContentTemplate>
                <uc:PortInfoControl ID="PortInfoControl1" runat="server" />
            </ContentTemplate>
        </asp:UpdatePanel>
        <%-- A new panel view. --%>
        <div id="pvCreate" class="subWindow Hidden">
            <asp:Label ID="Label21" runat="server" Text="<%$ Resources:Messages, Global_Name %>" />
            <asp:TextBox ID="TxtPVName" runat="server" data-required="true" MaxLength="64" />
            <asp:Label ID="Label22" runat="server" Text="<%$ Resources:Messages, Global_Description %>" />
            <asp:TextBox ID="AreaPVDesc" runat="server" TextMode="MultiLine" Rows="3" />
            <asp:LinkButton ID="LbtnCreatePV" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Save %>"
                OnClientClick="return checkRequired('pvCreate');" OnClick="LbtnCreatePV_Click" />
            <asp:LinkButton ID="LinkButton3" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Cancel %>" OnClientClick="subWindowHide();return false;" />
        </div>
        <%-- Devices to add to a rack (HidRid). --%>
        <asp:UpdatePanel ID="UpdatePanel2" runat="server">
            <ContentTemplate>
                <div id="devList" class="subWindow Hidden">
                    <asp:LinkButton ID="LinkButton1" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Close %>" OnClientClick="subWindowHide();return false;" />
                    <asp:Label ID="Label12" runat="server" Text="<%$ Resources:Messages, PanelView_chooseDevMsg %>" />
                    <uc:DevSelector2 ID="DevSelAdd" runat="server" />
                    <asp:LinkButton ID="LbtnAddDevs" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Save %>" OnClick="LbtnAddDevs_Click" />
                </div>
            </ContentTemplate>
        </asp:UpdatePanel>
        <%-- One device's front panel, enlarged, with its ports and their links. --%>
        <asp:UpdatePanel ID="UpdatePanel6" runat="server">
            <ContentTemplate>
                <asp:LinkButton ID="BtnMagnifyPanel" runat="server" CssClass="Hidden" OnClick="BtnMagnifyPanel_Click" />
                <div id="magnifyId" class="subWindow Hidden">
                    <a href="#" class="button" onclick="subWindowHide();return false;"><asp:Literal ID="LitClose" runat="server" Text="<%$ Resources:Messages, Global_Close %>" /></a>
                    <div class="magnifyHead">
                        <asp:Label ID="Label6" runat="server" Text="<%$ Resources:Messages, Global_DHeader_SysName %>" />
                        <asp:HyperLink ID="HName" runat="server" />
                        <asp:Label ID="Label7" runat="server" Text="<%$ Resources:Messages, Global_DHeader_IP %>" />
                        <asp:HyperLink ID="HIP" runat="server" Target="_blank" />
                    </div>
                    <uc:DevicePaneBaselControl ID="DevicePaneBaselControl1" runat="server" />
                    <asp:UpdatePanel ID="UpdatePanel3" runat="server">
                        <ContentTemplate>
                            <uc:PortInfoControl ID="PortInfoControl2" runat="server" />
                        </ContentTemplate>
                    </asp:UpdatePanel>
                    <asp:Label ID="Label8" runat="server" CssClass="subTitle" Text="<%$ Resources:Messages, PanelView_activePort %>" />
                    <asp:UpdatePanel ID="UpdatePanel4" runat="server">
                        <ContentTemplate>
                            <YYControls:SmartGridView ID="GridAtvPort" runat="server" CssClass="grid" AutoGenerateColumns="false" AllowSorting="true"
                                OnSorting="GridAtvPort_Sorting" OnRowDataBound="GridAtvPort_RowDataBound">
                                <Columns>
                                    <asp:BoundField DataField="PortName" SortExpression="PortName" HeaderText="<%$ Resources:Messages, TopoView_LinkPort %>" />
                                    <asp:TemplateField HeaderText="<%$ Resources:Messages, PanelView_connectToPort %>">
                                        <ItemTemplate><asp:Label ID="LabToPort" runat="server" /></ItemTemplate>
                                    </asp:TemplateField>
                                    <asp:BoundField DataField="ifInOctets" SortExpression="ifInOctets" HeaderText="<%$ Resources:Messages, PortInfoControl_TrafficRX %>" />
                                    <asp:BoundField DataField="ifOutOctets" SortExpression="ifOutOctets" HeaderText="<%$ Resources:Messages, PortInfoControl_TrafficTX %>" />
                                    <asp:BoundField DataField="TotalOutOctets" SortExpression="TotalOutOctets" HeaderText="<%$ Resources:Messages, Global_Traffic %>" />
                                </Columns>
                            </YYControls:SmartGridView>
                            <CommonTools:GridViewSortExtender ID="GridViewSortExtender1" runat="server" ExtendeeID="GridAtvPort" />
                        </ContentTemplate>
                    </asp:UpdatePanel>
                </div>
            </ContentTemplate>
        </asp:UpdatePanel>
        <asp:HiddenField ID="hidDevid" runat="server" />
        <asp:HiddenField ID="HidPid" runat="server" />
        <asp:HiddenField ID="HidRid" runat="server" />
    </div>
</asp:Content>
