<%@ Page Language="C#" MasterPageFile="~/Master/DviewCoreWeb.Master" AutoEventWireup="true" CodeBehind="Monitor_TopoView.aspx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Monitor.TopoView" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server" />
<asp:Content ID="Content2" ContentPlaceHolderID="CoreWebContent" runat="server">
    <script src="<%= ResolveUrl("~/js/maintenance.js") %>" type="text/javascript"></script>
    <script src="<%= ResolveUrl("~/js/topology.js") %>" type="text/javascript"></script>
    <div class="topoView">
        <%-- Left: the system topology tree and the user's topologies --%>
        <div id="topoLeft" class="topoLeft">
            <div class="listBar">
                <asp:LinkButton ID="LbtnTopoCreate" runat="server" CssClass="button topoAction" OnClick="LbtnTopoCreate_Click" Text="<%$ Resources:Messages, TopoView_newTopo %>" />
                <asp:LinkButton ID="LinkButton5" runat="server" CssClass="button" Text="<%$ Resources:Messages, TopoView_refresh %>" OnClientClick="topoRightFresh();freshTopoList('FreshTopoList');return false;" />
                <asp:LinkButton ID="LinkButton3" runat="server" CssClass="button" Text="<%$ Resources:Messages, TopoView_searchTopo %>" OnClientClick="$('.topoSearch').toggleClass('Hidden');return false;" />
            </div>
            <asp:Label ID="Label16" runat="server" CssClass="topoListTitle" Text="<%$ Resources:Messages, TopoView_Default %>" />
            <asp:UpdatePanel ID="UpdatePanel7" runat="server">
                <ContentTemplate>
                    <asp:TreeView ID="SysTopoTree" runat="server" CssClass="sysTopoTree" OnSelectedNodeChanged="SysTopoTree_SelectedNodeChanged" />
                </ContentTemplate>
            </asp:UpdatePanel>
            <asp:Label ID="Label17" runat="server" CssClass="topoListTitle" Text="<%$ Resources:Messages, TopoView_Customized %>" />
            <asp:UpdatePanel ID="UpdatePanel4" runat="server">
                <ContentTemplate>
                    <div class="topoSearch">
                        <uc:SearchControl ID="SearchCtrlTopo" runat="server" OnSearch="SearchCtrlTopo_Search" />
                    </div>
                    <asp:DataList ID="DataListCusTopo" runat="server" CssClass="cusTopoList" OnItemDataBound="DataListCusTopo_ItemDataBound">
                        <ItemTemplate>
                            <div id="itemMouseoverObj" runat="server" class="cusTopoItem" onclick="ChgCusTopoItem(this)">
                                <asp:Image ID="topoEvents" runat="server" CssClass="topoEvt" AlternateText="" />
                                <asp:Literal ID="lblName" runat="server" />
                                <asp:Literal ID="lblId" runat="server" />
                                <asp:HyperLink ID="itemActionL" runat="server" CssClass="itemAction" NavigateUrl="#" Text="<%$ Resources:Messages, Global_Edit %>" />
                            </div>
                        </ItemTemplate>
                    </asp:DataList>
                </ContentTemplate>
            </asp:UpdatePanel>
            <div id="itemEditMenu" class="itemEditMenu Hidden">
                <asp:LinkButton ID="LinkButton4" runat="server" Text="<%$ Resources:Messages, Global_Rename %>" OnClientClick="showRename();return false;" />
            </div>
            <div id="topoInfoTip" class="topoInfoTip Hidden">
                <asp:Image ID="Image12" runat="server" ImageUrl="~/Images/alertInfo.png" AlternateText="" />
                <asp:Label ID="Label52" runat="server" Text="<%$ Resources:Messages, TopoView_TopologyInfo %>" />
                <div class="topoInfoName"></div>
                <asp:Label ID="LblTopoInfoDec" runat="server" CssClass="topoInfoDesc" />
            </div>
        </div>
        <div id="leftBarConBtn" class="leftBarConBtn"><a href="#" onclick="leftBarControl('topoLeft','topoRight',this);return false;">&lt;&gt;</a></div>

        <%-- Right: the drawing of the chosen topology with its tool bar --%>
        <div id="topoRight" class="topoRight">
            <div class="listBar topoToolBar">
                <asp:LinkButton ID="ImgBtnChangeDisplay" runat="server" CssClass="button topoAction" OnClick="ImgBtnChangeDisplay_Click" Text="<%$ Resources:Messages, TopoView_changeDisplay %>" />
                <asp:LinkButton ID="ImageButton5" runat="server" CssClass="button" Text="<%$ Resources:Messages, TopoView_Larger %>" OnClientClick="topoZoom(1.25);return false;" />
                <asp:LinkButton ID="ImageButton2" runat="server" CssClass="button" Text="<%$ Resources:Messages, TopoView_Smaller %>" OnClientClick="topoZoom(0.8);return false;" />
                <asp:LinkButton ID="ImageButton1" runat="server" CssClass="button" Text="<%$ Resources:Messages, TopoView_zoomDefault %>" OnClientClick="topoZoom(0);return false;" />
                <asp:LinkButton ID="LinkButton7" runat="server" CssClass="button topoAction" Text="<%$ Resources:Messages, TopoView_editDevices %>" OnClientClick="editTopoDevices();return false;" />
                <uc:DropDownImg ID="GroupMoreAction" runat="server" />
                <asp:LinkButton ID="LbtnUnread" runat="server" CssClass="Hidden" />
                <asp:LinkButton ID="LbtnRead" runat="server" CssClass="Hidden" />
                <asp:LinkButton ID="LBtnChgDisStyle" runat="server" CssClass="button" Text="<%$ Resources:Messages, TopoView_Display %>" OnClientClick="subWindowShow('topoEventSetting', $(this).text());return false;" />
            </div>
            <asp:UpdatePanel ID="UpdatePanel5" runat="server">
                <ContentTemplate>
                    <asp:LinkButton ID="Button1" runat="server" CssClass="Hidden btnClient" OnClick="btnClient_Click" />
                    <asp:LinkButton ID="Button2" runat="server" CssClass="Hidden btnSetLinkedEmpty" OnClick="LBtnSetLIinkedEmpty_Click" />
                    <asp:Label ID="topoChartTitle" runat="server" CssClass="topoChartTitle" />
                    <uc:DevSmyBar ID="DevSmyBar1" runat="server" />
                </ContentTemplate>
            </asp:UpdatePanel>
            <div class="topoLegend">
                <asp:Image ID="Image13" runat="server" ImageUrl="~/Images/topo/deviceImg/other_topo.png" AlternateText="" />
                <asp:Label ID="Label53" runat="server" Text="<%$ Resources:Messages, TopoView_devStatus %>" />
                <asp:Label ID="Label54" runat="server" Text="<%$ Resources:Messages, TopoView_linkStatus %>" />
                <asp:Label ID="Label55" runat="server" Text="<%$ Resources:Messages, TopoView_unknownDevNotice %>" CssClass="Hidden" />
                <asp:HyperLink ID="HyperLink2" runat="server" NavigateUrl="EventView.aspx" Text="<%$ Resources:Messages, Global_Link_EventView %>" />
                <asp:HyperLink ID="HyperLink1" runat="server" NavigateUrl="EventView.aspx?status=sys" Text="<%$ Resources:Messages, Global_Event_System %>" />
            </div>
            <div id="topoCanvas" class="topoCanvas"></div>
        </div>
    </div>

    <%-- Tool-tips: device, line, subnet (clound), probe and core --%>
    <div id="deviceTip" class="topoTip Hidden">
        <asp:Image ID="Image5" runat="server" ImageUrl="~/Images/alertInfo.png" AlternateText="" />
        <asp:Label ID="Label28" runat="server" Text="<%$ Resources:Messages, Global_Event_Device %>" CssClass="tipTitle" />
        <asp:UpdatePanel ID="UpdatePanel20" runat="server">
            <ContentTemplate>
                <table class="tipTable">
                    <tr><td><asp:Label ID="lbDevName" runat="server" Text="<%$ Resources:Messages, Global_DHeader_SysName %>" /></td><td><asp:Label ID="lbcDevName" runat="server" CssClass="tipDevName" /></td></tr>
                    <tr><td><asp:Label ID="lbIP" runat="server" Text="<%$ Resources:Messages, Global_DHeader_IP %>" /></td><td><asp:Label ID="lbcIP" runat="server" CssClass="tipDevIP" /></td></tr>
                    <tr><td><asp:Label ID="lbMAC" runat="server" Text="<%$ Resources:Messages, Global_DHeader_MAC %>" /></td><td><asp:Label ID="lbcMAC" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lbDevType" runat="server" Text="<%$ Resources:Messages, Global_DHeader_DeviceType %>" /></td><td><asp:Label ID="lbcDevType" runat="server" /></td></tr>
                    <tr><td><asp:Label ID="lbModel" runat="server" Text="<%$ Resources:Messages, Global_DHeader_Model %>" /></td><td><asp:Label ID="lbcModel" runat="server" /></td></tr>
                </table>
                <asp:Label ID="deviceEventTitle" runat="server" Text="<%$ Resources:Messages, TopoView_Recent5ActiveEvents %>" />
                <asp:LinkButton ID="deviceMoreInfo" runat="server" CssClass="tipMore" Text="<%$ Resources:Messages, Global_LinkToEvent %>" />
                <YYControls:SmartGridView ID="GridEvent" runat="server" CssClass="grid tipEvents" AutoGenerateColumns="false" OnRowDataBound="GridEvent_RowDataBound">
                    <Columns>
                        <asp:TemplateField><ItemTemplate><asp:Image ID="ImgEvent" runat="server" AlternateText="" /></ItemTemplate></asp:TemplateField>
                        <asp:BoundField DataField="SensorTime" />
                        <asp:TemplateField />
                    </Columns>
                </YYControls:SmartGridView>
            </ContentTemplate>
        </asp:UpdatePanel>
    </div>
    <div id="lineTip" class="topoTip Hidden">
        <asp:Image ID="Image6" runat="server" ImageUrl="~/Images/alertInfo.png" AlternateText="" />
        <asp:UpdatePanel ID="UpdatePanel6" runat="server">
            <ContentTemplate>
                <asp:Label ID="lbLineInfoTitle" runat="server" Text="<%$ Resources:Messages, TopoView_LineInfo %>" CssClass="tipTitle" />
                <div><asp:Label ID="lblBandwidth" runat="server" Text="<%$ Resources:Messages, TopoView_LinkCapacity %>" /> <asp:Label ID="lbcBandwidth" runat="server" /></div>
                <table class="tipTable">
                    <tr><th><asp:Label ID="Label51" runat="server" Text="<%$ Resources:Messages, Global_DHeader_SysName %>" /></th><th><asp:Label ID="Label48" runat="server" Text="<%$ Resources:Messages, Global_DHeader_IP %>" /></th>
                        <th><asp:Label ID="Label49" runat="server" Text="LACP" /></th><th><asp:Label ID="Label67" runat="server" Text="<%$ Resources:Messages, TopoView_LinkPort %>" /></th><th><asp:Label ID="Label50" runat="server" /></th></tr>
                    <tr><td><asp:Label ID="dev1Name" runat="server" /></td><td><asp:Label ID="dev1IP" runat="server" /></td><td><asp:Label ID="dev1Group" runat="server" /></td><td><asp:Label ID="dev1Port" runat="server" /></td><td></td></tr>
                    <tr><td><asp:Label ID="dev2Name" runat="server" /></td><td><asp:Label ID="dev2IP" runat="server" /></td><td><asp:Label ID="dev2Group" runat="server" /></td><td><asp:Label ID="dev2Port" runat="server" /></td><td></td></tr>
                </table>
                <div><asp:Label ID="lblRunoff" runat="server" Text="<%$ Resources:Messages, TopoView_TrafficRTX %>" /> <asp:Label ID="lbcRunoff" runat="server" /></div>
                <div><asp:Label ID="lblUpdate" runat="server" Text="<%$ Resources:Messages, TopoView_Updated %>" /> <asp:Label ID="lbcUpdate" runat="server" /></div>
            </ContentTemplate>
        </asp:UpdatePanel>
    </div>
    <div id="cloundTip" class="topoTip Hidden">
        <asp:Image ID="Image7" runat="server" ImageUrl="~/Images/alertInfo.png" AlternateText="" />
        <asp:Label ID="Label33" runat="server" Text="<%$ Resources:Messages, TopoView_SubnetInfo %>" CssClass="tipTitle" />
        <asp:UpdatePanel ID="UpdatePanel8" runat="server">
            <ContentTemplate>
                <div><asp:Label ID="lblAlias" runat="server" Text="<%$ Resources:Messages, Global_Name %>" /> <asp:Label ID="lbcAlias" runat="server" /></div>
                <div><asp:Label ID="lblPara" runat="server" Text="<%$ Resources:Messages, Global_Search_IPRange %>" /> <asp:Label ID="lbcPara" runat="server" /></div>
                <asp:Label ID="cloundEventTitle" runat="server" Text="<%$ Resources:Messages, TopoView_Recent5ActiveEvents %>" />
                <asp:LinkButton ID="cloundMoreInfo" runat="server" CssClass="tipMore" Text="<%$ Resources:Messages, Global_LinkToEvent %>" />
                <YYControls:SmartGridView ID="subnetEventGrid" runat="server" CssClass="grid tipEvents" AutoGenerateColumns="false" OnRowDataBound="subnetEventGrid_RowDataBound">
                    <Columns>
                        <asp:TemplateField><ItemTemplate><asp:Image ID="ImgEvent" runat="server" AlternateText="" /></ItemTemplate></asp:TemplateField>
                        <asp:TemplateField><ItemTemplate><asp:HyperLink ID="LinkToDevInfo" runat="server" /></ItemTemplate></asp:TemplateField>
                        <asp:TemplateField />
                    </Columns>
                </YYControls:SmartGridView>
            </ContentTemplate>
        </asp:UpdatePanel>
    </div>
    <div id="probeTip" class="topoTip Hidden">
        <asp:Image ID="Image8" runat="server" ImageUrl="~/Images/alertInfo.png" AlternateText="" />
        <asp:Label ID="Label34" runat="server" Text="<%$ Resources:Messages, TopoView_ProbeInfo %>" CssClass="tipTitle" />
        <asp:UpdatePanel ID="UpdatePanel9" runat="server">
            <ContentTemplate>
                <div><asp:Label ID="lblProbeName" runat="server" Text="<%$ Resources:Messages, Global_Name %>" /> <asp:Label ID="lbcProbeName" runat="server" /></div>
                <div><asp:Label ID="lblProbeIP" runat="server" Text="<%$ Resources:Messages, Global_DHeader_IP %>" /> <asp:Label ID="lbcProbeIP" runat="server" /></div>
                <div><asp:Label ID="lblProbeMac" runat="server" Text="<%$ Resources:Messages, Global_DHeader_MAC %>" /> <asp:Label ID="lbcProbeMac" runat="server" /></div>
                <asp:Label ID="probeEventTitle" runat="server" Text="<%$ Resources:Messages, TopoView_Recent5ActiveEvents %>" />
                <asp:LinkButton ID="probeMoreInfo" runat="server" CssClass="tipMore" Text="<%$ Resources:Messages, Global_LinkToEvent %>" />
                <YYControls:SmartGridView ID="probeEventGrid" runat="server" CssClass="grid tipEvents" AutoGenerateColumns="false" OnRowDataBound="probeEventGrid_RowDataBound">
                    <Columns>
                        <asp:BoundField DataField="ExecTime" />
                        <asp:BoundField DataField="Source" />
                        <asp:TemplateField />
                    </Columns>
                </YYControls:SmartGridView>
            </ContentTemplate>
        </asp:UpdatePanel>
    </div>
    <div id="coreTip" class="topoTip Hidden">
        <asp:Image ID="Image9" runat="server" ImageUrl="~/Images/alertInfo.png" AlternateText="" />
        <asp:Label ID="Label35" runat="server" Text="<%$ Resources:Messages, TopoView_ServerInfo %>" CssClass="tipTitle" />
        <asp:UpdatePanel ID="UpdatePanel10" runat="server">
            <ContentTemplate>
                <asp:Label ID="Label36" runat="server" Text="<%$ Resources:Messages, TopoView_CoreServer %>" />
                <asp:Label ID="Label37" runat="server" />
                <asp:Label ID="Label38" runat="server" Text="<%$ Resources:Messages, Global_DHeader_IP %>" />
                <asp:DataList ID="dlIP" runat="server" OnItemDataBound="dlIP_ItemDataBound"><ItemTemplate><asp:Label ID="dlIPLabel" runat="server" /></ItemTemplate></asp:DataList>
                <asp:Label ID="Label41" runat="server" Text="<%$ Resources:Messages, Global_DHeader_MAC %>" />
                <asp:DataList ID="dlMAC" runat="server" OnItemDataBound="dlMAC_ItemDataBound"><ItemTemplate><asp:Label ID="dlMACLabel" runat="server" /></ItemTemplate></asp:DataList>
            </ContentTemplate>
        </asp:UpdatePanel>
    </div>

    <%-- Help texts of the page --%>
    <div class="Hidden topoHelp">
        <asp:Label ID="Label1" runat="server" /><asp:Label ID="Label56" runat="server" /><asp:Label ID="Label57" runat="server" /><asp:Label ID="Label58" runat="server" />
        <asp:Label ID="Label13" runat="server" /><asp:Label ID="Label59" runat="server" /><asp:Label ID="Label60" runat="server" /><asp:Label ID="Label2" runat="server" />
        <asp:Label ID="Label62" runat="server" /><asp:Label ID="Label61" runat="server" /><asp:Label ID="Label63" runat="server" /><asp:Label ID="Label64" runat="server" />
        <asp:Label ID="Label65" runat="server" /><asp:Label ID="Label29" runat="server" /><asp:Label ID="Label11" runat="server" /><asp:Label ID="Label12" runat="server" />
    </div>

    <%-- Rename dialog --%>
    <div id="topoRename" class="subWindow Hidden">
        <div><asp:Label ID="Label18" runat="server" Text="<%$ Resources:Messages, Global_Name %>" /> <asp:TextBox ID="TxtName" runat="server" CssClass="txtTopoRename" MaxLength="64" /> <asp:Label ID="Label3" runat="server" CssClass="required" Text="*" /></div>
        <div><asp:Label ID="Label119" runat="server" Text="<%$ Resources:Messages, Global_Description %>" /> <asp:TextBox ID="TxtDes" runat="server" CssClass="txtTopoRenameDesc" TextMode="MultiLine" /></div>
        <asp:Label ID="Label69" runat="server" /><asp:Label ID="Label70" runat="server" /><asp:Label ID="Label71" runat="server" /><asp:Label ID="Label72" runat="server" />
        <div class="dialogButtons">
            <asp:LinkButton ID="renameSave" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Save %>" OnClientClick="saveRename();return false;" />
        </div>
    </div>

    <%-- Which events the topology shows --%>
    <div id="topoEventSetting" class="subWindow Hidden">
        <asp:Label ID="lblDisplayEvent" runat="server" Text="<%$ Resources:Messages, TopoView_Display %>" />
        <asp:CheckBoxList ID="CkboxEvtList" runat="server" RepeatDirection="Horizontal">
            <asp:ListItem Value="1" Text="<%$ Resources:Messages, Global_Event_Info %>" />
            <asp:ListItem Value="2" Text="<%$ Resources:Messages, Global_Event_Warning %>" />
            <asp:ListItem Value="3" Text="<%$ Resources:Messages, Global_Event_Critical %>" />
        </asp:CheckBoxList>
        <div class="dialogButtons"><asp:LinkButton ID="BtnApply" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_OK %>" OnClientClick="subWindowHide();return false;" /></div>
    </div>

    <%-- Save as --%>
    <div id="topoSaveAs" class="subWindow Hidden">
        <div><asp:Label ID="Label21" runat="server" Text="<%$ Resources:Messages, Global_Name %>" /> <asp:TextBox ID="txtNameSaveas" runat="server" MaxLength="64" /></div>
        <div><asp:Label ID="Label22" runat="server" Text="<%$ Resources:Messages, Global_Description %>" /> <asp:TextBox ID="txtDecSaveas" runat="server" TextMode="MultiLine" /></div>
        <div class="dialogButtons">
            <asp:LinkButton ID="LinkButton1" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Save %>" OnClientClick="subWindowHide();return false;" />
            <asp:LinkButton ID="LinkButton11" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Cancel %>" OnClientClick="subWindowHide();return false;" />
        </div>
    </div>

    <%-- The create wizard: step 1 chooses the devices (around a centre switch or by hand), step 2 names the topology --%>
    <div id="TopoCreate" class="subWindow Hidden">
        <asp:UpdatePanel ID="UpdatePanel2" runat="server">
            <ContentTemplate>
                <asp:Panel ID="PalTopoStep1" runat="server" CssClass="topoStep1">
                    <asp:UpdatePanel ID="UpdatePanel14" runat="server">
                        <ContentTemplate>
                            <asp:Label ID="Label19" runat="server" Text="<%$ Resources:Messages, TopoView_GenerateWay %>" />
                            <asp:Label ID="Label8" runat="server" />
                            <asp:RadioButton ID="RbtnAuto" runat="server" GroupName="createWay" AutoPostBack="true" OnCheckedChanged="RbtnAuto_checked" Checked="true" />
                            <asp:Label ID="Label91" runat="server" Text="<%$ Resources:Messages, TopoView_Automatically %>" />
                            <asp:Label ID="Label228" runat="server" />
                            <img id="Img1" runat="server" src="~/Images/alertInfo.png" alt="" />
                            <asp:RadioButton ID="RbtnMan" runat="server" GroupName="createWay" AutoPostBack="true" OnCheckedChanged="RbtnAuto_checked" />
                            <asp:Label ID="Label111" runat="server" Text="<%$ Resources:Messages, TopoView_Manually %>" />
                            <asp:Label ID="Label118" runat="server" />
                            <asp:Panel ID="PalManCreate" runat="server" Visible="false" CssClass="palManCreate">
                                <div class="listBar">
                                    <uc:CommonSelector ID="ComselCreate" runat="server" />
                                    <uc:SearchControl ID="SearchCtrlTopoCreateDevs" runat="server" OnSearch="SearchCtrlTopoCreateDevs_Search" />
                                </div>
                                <YYControls:SmartGridView ID="GridTopoManCreate" runat="server" CssClass="grid" AutoGenerateColumns="false" AllowSorting="true" DataKeyNames="_id"
                                    OnSorting="GridTopoManCreate_Sorting" OnRowDataBound="GridTopoManCreate_RowDataBound" OnPreRender="Grid_PreRender">
                                    <Columns>
                                        <asp:TemplateField>
                                            <HeaderTemplate><asp:CheckBox ID="all" runat="server" /></HeaderTemplate>
                                            <ItemTemplate><asp:CheckBox ID="item" runat="server" /></ItemTemplate>
                                        </asp:TemplateField>
                                        <asp:BoundField DataField="Name" HeaderText="<%$ Resources:Messages, Global_DHeader_SysName %>" SortExpression="Name" />
                                        <asp:BoundField DataField="IP" HeaderText="<%$ Resources:Messages, Global_DHeader_IP %>" SortExpression="IP" />
                                        <asp:TemplateField HeaderText="<%$ Resources:Messages, Global_DHeader_DeviceType %>" SortExpression="ProductName" />
                                        <asp:TemplateField HeaderText="<%$ Resources:Messages, Global_Group %>"><ItemTemplate><asp:Label ID="LabDevGroup" runat="server" /></ItemTemplate></asp:TemplateField>
                                        <asp:TemplateField><ItemTemplate><asp:Label ID="LabMgr" runat="server" /></ItemTemplate></asp:TemplateField>
                                    </Columns>
                                </YYControls:SmartGridView>
                                <CommonTools:CommonPager ID="CommonPagerTopoCreate" runat="server" CssClass="pager" CurrentPageClass="currentPage" />
                                <asp:Label ID="Label32" runat="server" />
                            </asp:Panel>
                            <asp:Panel ID="PalAutoCreate" runat="server" CssClass="palAutoCreate">
                                <div id="chooseCentralSwitchS1">
                                    <asp:Image ID="Image1" runat="server" ImageUrl="~/Images/alertInfo.png" AlternateText="" />
                                    <span id="chooseCentralSwitch" class="chooseCentralSwitch" onclick="$('#centralSwitchLayer').toggleClass('Hidden')">
                                        <asp:Label ID="LabChoosedDevName" runat="server" CssClass="chosenDevice" />
                                    </span>
                                    <span class="required Hidden"><%= Resources.Messages.TopoView_chooseAcentralSwitch %></span>
                                    <asp:Label ID="Label31" runat="server" Text="<%$ Resources:Messages, TopoView_Hops %>" />
                                    <asp:DropDownList ID="DDListHops" runat="server">
                                        <asp:ListItem Value="1" Selected="True">1</asp:ListItem>
                                        <asp:ListItem Value="2">2</asp:ListItem>
                                        <asp:ListItem Value="3">3</asp:ListItem>
                                        <asp:ListItem Value="4">4</asp:ListItem>
                                        <asp:ListItem Value="5">5</asp:ListItem>
                                    </asp:DropDownList>
                                    <asp:Label ID="lbTimes" runat="server" />
                                    <asp:LinkButton ID="LbBtnAnalysis" runat="server" CssClass="button" Text="<%$ Resources:Messages, TopoView_Analysis %>" OnClick="LbBtnAnalysis_Click" />
                                </div>
                                <div id="centralSwitchLayer" class="floatLayer Hidden">
                                    <asp:UpdatePanel ID="UpdatePanel11" runat="server">
                                        <ContentTemplate>
                                            <uc:SingleDevSelect ID="CentralSwitchSelect" runat="server" />
                                        </ContentTemplate>
                                    </asp:UpdatePanel>
                                </div>
                                <asp:Label ID="Label15" runat="server" Text="<%$ Resources:Messages, TopoView_LinkedDevices %>" />
                                <YYControls:SmartGridView ID="GridLinkedDevices" runat="server" CssClass="grid linkedDevs" AutoGenerateColumns="false" AllowSorting="true" OnSorting="GridLinkedDevices_Sorting" OnPreRender="Grid_PreRender">
                                    <Columns>
                                        <asp:BoundField DataField="Name" HeaderText="<%$ Resources:Messages, Global_DHeader_SysName %>" />
                                        <asp:BoundField DataField="IP" HeaderText="<%$ Resources:Messages, Global_DHeader_IP %>" />
                                        <asp:BoundField DataField="Model" HeaderText="<%$ Resources:Messages, Global_DHeader_Model %>" />
                                    </Columns>
                                </YYControls:SmartGridView>
                            </asp:Panel>
                        </ContentTemplate>
                    </asp:UpdatePanel>
                    <asp:UpdatePanel ID="UpdatePanel15" runat="server">
                        <ContentTemplate>
                            <div class="dialogButtons"><asp:LinkButton ID="LBtnNext" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Wizard_Next %>" OnClick="LBtnNext_Click" /></div>
                        </ContentTemplate>
                    </asp:UpdatePanel>
                </asp:Panel>
            </ContentTemplate>
        </asp:UpdatePanel>
        <asp:UpdatePanel ID="UpdatePanel13" runat="server">
            <ContentTemplate>
                <asp:Panel ID="PalTopoStep2" runat="server" CssClass="topoStep2 Hidden">
                    <asp:Label ID="Label4" runat="server" />
                    <div><asp:Label ID="Label5" runat="server" Text="<%$ Resources:Messages, Global_Name %>" /> <asp:TextBox ID="TxtTopoName" runat="server" CssClass="txtTopoName" MaxLength="64" /> <asp:Label ID="Label30" runat="server" CssClass="required" Text="*" /></div>
                    <div><asp:Label ID="Label6" runat="server" Text="<%$ Resources:Messages, Global_Description %>" /> <asp:TextBox ID="TxtTopoDec" runat="server" TextMode="MultiLine" /></div>
                    <div>
                        <asp:Label ID="Label7" runat="server" Text="<%$ Resources:Messages, TopoView_DisplayType %>" />
                        <asp:RadioButton ID="RbtnStar" runat="server" GroupName="dock" Checked="true" /><asp:Image ID="Image2" runat="server" ImageUrl="~/Images/topo/deviceImg/other_topo.png" AlternateText="" /><asp:Label ID="Label73" runat="server" Text="<%$ Resources:Messages, TopoView_star %>" />
                        <asp:RadioButton ID="RbtnTree" runat="server" GroupName="dock" /><asp:Image ID="Image3" runat="server" ImageUrl="~/Images/topo/deviceImg/other_topo.png" AlternateText="" /><asp:Label ID="Label74" runat="server" Text="<%$ Resources:Messages, TopoView_tree %>" />
                    </div>
                    <div id="chooseCentralSwitchS2">
                        <asp:Label ID="Label9" runat="server" Text="<%$ Resources:Messages, TopoView_centralDevforDisplay %>" />
                        <asp:CheckBox ID="CkSystemDefault" runat="server" Checked="true" /><asp:Label ID="Label20" runat="server" Text="<%$ Resources:Messages, TopoView_systemDefault %>" />
                        <span id="ChooseDevices2ManC" class="chooseCentralSwitch" onclick="$('#centralDisplayLayer').toggleClass('Hidden')"><asp:Label ID="Label39" runat="server" Text="<%$ Resources:Messages, TopoView_chooseCentrlDevice %>" /></span>
                        <asp:Label ID="Label43" runat="server" />
                    </div>
                    <div id="centralDisplayLayer" class="floatLayer Hidden">
                        <asp:UpdatePanel ID="UpdatePanel12" runat="server">
                            <ContentTemplate>
                                <uc:SingleDevSelect ID="CentralDisplaySelect" runat="server" />
                            </ContentTemplate>
                        </asp:UpdatePanel>
                    </div>
                    <div class="dialogButtons">
                        <asp:LinkButton ID="LbtnCreateTopoBack" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Back %>" OnClientClick="creTopoBack();return false;" />
                        <asp:LinkButton ID="LbtnSaveTopo" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Save %>" OnClick="LbtnSaveTopo_Click" OnClientClick="return checkTopoName();" />
                        <asp:LinkButton ID="LinkButton10" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Cancel %>" OnClientClick="subWindowHide();return false;" />
                    </div>
                </asp:Panel>
            </ContentTemplate>
        </asp:UpdatePanel>
    </div>

    <%-- Display style of the drawn topology: star or tree, around which device --%>
    <div id="topoDisplayStyle" class="subWindow Hidden">
        <div id="chooseCentralSwitchS3">
            <asp:Label ID="Label26" runat="server" Text="<%$ Resources:Messages, TopoView_DisplayType %>" />
            <asp:Image ID="Image10" runat="server" ImageUrl="~/Images/topo/deviceImg/other_topo.png" AlternateText="" /><asp:Label ID="Label23" runat="server" Text="<%$ Resources:Messages, TopoView_star %>" />
            <asp:Image ID="Image4" runat="server" ImageUrl="~/Images/topo/deviceImg/other_topo.png" AlternateText="" /><asp:Label ID="Label25" runat="server" Text="<%$ Resources:Messages, TopoView_tree %>" />
            <asp:Label ID="Label27" runat="server" Text="<%$ Resources:Messages, TopoView_centralDevforDisplay %>" />
            <asp:CheckBox ID="CkSystemDefaultEdit" runat="server" Checked="true" /><asp:Label ID="Label44" runat="server" Text="<%$ Resources:Messages, TopoView_systemDefault %>" />
            <span id="ChooseDevices3ManC" class="chooseCentralSwitch"><asp:Label ID="Label46" runat="server" Text="<%$ Resources:Messages, TopoView_chooseCentrlDevice %>" /></span>
            <asp:Label ID="Label47" runat="server" />
        </div>
        <asp:UpdatePanel ID="UpdatePanel3" runat="server">
            <ContentTemplate>
                <uc:SingleDevSelect ID="CentralDisplaySelectEdit" runat="server" />
            </ContentTemplate>
        </asp:UpdatePanel>
        <div class="dialogButtons"><asp:LinkButton ID="LinkButton2" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_OK %>" OnClientClick="subWindowHide();return false;" /></div>
    </div>

    <%-- The devices of the drawn topology --%>
    <div id="deviceChange" class="subWindow Hidden">
        <asp:UpdatePanel ID="UpdatePanel1" runat="server">
            <ContentTemplate>
                <div class="listBar">
                    <uc:CommonSelector ID="ComselAddDevs" runat="server" />
                    <uc:SearchControl ID="SearchCtrlAddDevs" runat="server" OnSearch="SearchCtrlAddDevs_Search" />
                </div>
                <YYControls:SmartGridView ID="EditTopoNodeGrid" runat="server" CssClass="grid" AutoGenerateColumns="false" AllowSorting="true" DataKeyNames="_id"
                    OnSorting="EditTopoNodeGrid_Sorting" OnPreRender="Grid_PreRender">
                    <Columns>
                        <asp:TemplateField>
                            <HeaderTemplate><asp:CheckBox ID="all" runat="server" /></HeaderTemplate>
                            <ItemTemplate><asp:CheckBox ID="item" runat="server" /></ItemTemplate>
                        </asp:TemplateField>
                        <asp:BoundField DataField="Name" HeaderText="<%$ Resources:Messages, Global_DHeader_SysName %>" SortExpression="Name" />
                        <asp:BoundField DataField="IP" HeaderText="<%$ Resources:Messages, Global_DHeader_IP %>" SortExpression="IP" />
                        <asp:BoundField DataField="Model" HeaderText="<%$ Resources:Messages, Global_DHeader_Model %>" SortExpression="Model" />
                    </Columns>
                </YYControls:SmartGridView>
                <CommonTools:CommonPager ID="CommonPagerAddDevs" runat="server" CssClass="pager" CurrentPageClass="currentPage" />
                <asp:Label ID="Label40" runat="server" />
            </ContentTemplate>
        </asp:UpdatePanel>
        <div class="dialogButtons"><asp:LinkButton ID="btnDeviceOK" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_OK %>" OnClientClick="subWindowHide();return false;" /></div>
    </div>

    <%-- A line's kind and ports --%>
    <div id="lineEdit" class="subWindow Hidden">
        <asp:Label ID="lbType" runat="server" Text="<%$ Resources:Messages, TopoView_LinkType %>" />
        <asp:RadioButton ID="rbNormal" runat="server" GroupName="lineType" Checked="true" Text="<%$ Resources:Messages, TopoView_NormalLink %>" />
        <asp:RadioButton ID="rbLacp" runat="server" GroupName="lineType" Text="<%$ Resources:Messages, TopoView_LACPLink %>" />
        <asp:Label ID="lbPort" runat="server" Text="<%$ Resources:Messages, TopoView_LinkPort %>" />
        <asp:Label ID="lbLinkTo" runat="server" Text="<%$ Resources:Messages, TopoView_LinkTo %>" />
        <asp:Label ID="Label14" runat="server" /><asp:Label ID="Label66" runat="server" /><asp:Label ID="Label68" runat="server" />
        <div class="dialogButtons"><asp:LinkButton ID="btnLineOK" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_OK %>" OnClientClick="subWindowHide();return false;" /></div>
    </div>

    <%-- The search box of the drawing, and the page's confirmation --%>
    <div id="searchdiv" runat="server" class="topoSearchDiv Hidden">
        <input type="hidden" id="hidSearchVal" runat="server" />
        <asp:TextBox ID="TxtSearch" runat="server" />
        <asp:LinkButton ID="LbtnSearch" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Search_Search %>" OnClientClick="topoSearch();return false;" />
        <asp:LinkButton ID="LbtnClear" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Search_Clear %>" OnClientClick="$('[id$=TxtSearch]').val('');topoSearch();return false;" />
    </div>
    <div id="topoConfirm" class="subWindow Hidden">
        <asp:Label ID="LabMsg" runat="server" />
        <asp:Label ID="Label10" runat="server" />
        <div class="dialogButtons">
            <asp:LinkButton ID="LbtnCancel" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Cancel %>" OnClientClick="subWindowHide();return false;" />
            <asp:LinkButton ID="LbtnSure" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_OK %>" OnClientClick="subWindowHide();return false;" />
        </div>
    </div>
    <asp:Label ID="Label24" runat="server" CssClass="Hidden" />
    <asp:HiddenField ID="HidTopoNodesDevIds" runat="server" />
    <asp:HiddenField ID="HFID" runat="server" />
    <asp:HiddenField ID="HFType" runat="server" />
    <asp:HiddenField ID="HFTopoNodes" runat="server" />
    <asp:HiddenField ID="HFAction" runat="server" />
    <asp:HiddenField ID="HidStep" runat="server" />
    <span class="Hidden txtFieldRequired"><%= Resources.Messages.Global_fieldRequired %></span>
    <span class="Hidden txtCreateNewTopology"><%= Resources.Messages.TopoView_newTopo %></span>
    <span class="Hidden txtCreateSuccess"><%= Resources.Messages.Global_CreateMsg %></span>
    <span class="Hidden txtOK"><%= Resources.Messages.Global_OK %></span>
    <CommonTools:GridViewSortExtender ID="GridViewSortExtender1" runat="server" ExtendeeID="GridTopoManCreate" />
    <CommonTools:GridViewSortExtender ID="GridViewSortExtender2" runat="server" ExtendeeID="EditTopoNodeGrid" />
</asp:Content>
