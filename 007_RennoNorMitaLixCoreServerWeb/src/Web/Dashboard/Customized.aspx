<%@ Page Language="C#" MasterPageFile="~/Master/DviewCoreWeb.Master" AutoEventWireup="true" CodeBehind="Customized.aspx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Dashboard.Customized" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server" />
<asp:Content ID="Content2" ContentPlaceHolderID="CoreWebContent" runat="server">
    <script src="<%= ResolveUrl("~/js/dashboard.js") %>" type="text/javascript"></script>
    <%-- The user's boards and their widgets, kept through CustomizedDash.ashx; the page script draws them. --%>
    <div class="customized">
        <div class="cusBar">
            <uc:DropDownImg ID="CusDashboardsList" runat="server" Text="<%$ Resources:Messages, Site_Customized_title %>" ClientScript="toggleLayer('dashListLayer')" />
            <div id="dashListLayer" class="cusLayer Hidden">
                <div id="searchdiv" runat="server" class="searchBar">
                    <input type="hidden" id="hidSearchVal" runat="server" />
                    <asp:TextBox ID="TxtSearch" runat="server" CssClass="searchText" ToolTip="<%$ Resources:Messages, Customized_searchDashboard %>" />
                    <asp:LinkButton ID="LbtnSearch" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Search_Search %>" OnClientClick="searchDash(false);return false;" />
                    <asp:LinkButton ID="LbtnClear" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Search_Clear %>" OnClientClick="searchDash(true);return false;" />
                </div>
                <ul id="dashList" class="dashList"></ul>
                <asp:LinkButton ID="LbtnNewLabel" runat="server" CssClass="newDash" Text="<%$ Resources:Messages, Customized_createNewDashboard %>" OnClientClick="openCreateDash();return false;" />
            </div>
            <uc:DropDownImg ID="DashboardAction" runat="server" Text="<%$ Resources:Messages, Global_Edit %>" ClientScript="toggleLayer('dashActionLayer')" />
            <div id="dashActionLayer" class="cusLayer Hidden">
                <asp:LinkButton ID="LBtnNewBoard" runat="server" CssClass="actNewBoard" Text="<%$ Resources:Messages, Customized_NewDashboard %>" OnClientClick="openCreateDash();return false;" />
                <asp:LinkButton ID="LBtnAddWidget" runat="server" CssClass="actAddWidget needBoard" Text="<%$ Resources:Messages, Customized_AddNewWidget %>" OnClientClick="return addWidgetClick();" />
                <asp:LinkButton ID="LBtnReName" runat="server" CssClass="actRename needBoard" Text="<%$ Resources:Messages, Global_Rename %>" OnClick="LBtnReName_Click" />
                <asp:LinkButton ID="LinkButton5" runat="server" CssClass="actDelete needBoard" Text="<%$ Resources:Messages, Global_Delete %>" OnClientClick="delDash();return false;" />
            </div>
        </div>
        <div id="boardInfo" class="boardInfo Hidden">
            <asp:Label ID="Label24" runat="server" CssClass="Hidden" Text="<%$ Resources:Messages, Customized_dashboardInfo %>" />
            <span id="boardName" class="boardName"></span>
            <asp:Label ID="LabelShowPVDesc" runat="server" CssClass="boardDesc" />
            <asp:LinkButton ID="LinkBtnRenameGroup" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Rename %>" OnClientClick="openRenameDash();return false;" />
            <asp:LinkButton ID="LinkBtnDelGroup" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Delete %>" OnClientClick="delDash();return false;" />
        </div>
        <div id="noBoard" class="cusEmpty Hidden">
            <asp:Label ID="LblNoBoard" runat="server" Text="<%$ Resources:Messages, Customized_NewDashboardmsg %>" />
            <asp:LinkButton ID="LinkButton3" runat="server" CssClass="button" Text="<%$ Resources:Messages, Customized_createNewDashboard %>" OnClientClick="openCreateDash();return false;" />
        </div>
        <div id="noWidget" class="cusEmpty Hidden">
            <asp:Label ID="Label16" runat="server" Text="<%$ Resources:Messages, Customized_NewWidgetmsg %>" />
            <asp:Label ID="Label2" runat="server" CssClass="Hidden" />
            <asp:LinkButton ID="LBtnNewWidget" runat="server" CssClass="button" Text="<%$ Resources:Messages, Customized_NewWidget %>" OnClientClick="return addWidgetClick();" />
            <asp:LinkButton ID="LinkButton4" runat="server" CssClass="Hidden" />
        </div>
        <%-- Started by the add-widget links: the device list is bound and the widget dialog opened. --%>
        <asp:LinkButton ID="LbtnCreateWdg" runat="server" CssClass="Hidden" OnClick="LbtnCreateWdg_Click" />
        <asp:Label ID="Label18" runat="server" CssClass="Hidden" />
        <div class="dashboard cusDashboard" data-dash-type="CustomDash">
            <div class="dashColumn" id="left"></div>
            <div class="dashColumn" id="right"></div>
        </div>
    </div>
    <span id="msgExistName" class="Hidden"><asp:Literal runat="server" Text="<%$ Resources:Messages, Global_ExistNameMsg %>" /></span>
    <span id="msgFieldRequired" class="Hidden"><asp:Literal runat="server" Text="<%$ Resources:Messages, Global_fieldRequired %>" /></span>
    <span id="msgChooseDev" class="Hidden"><asp:Literal runat="server" Text="<%$ Resources:Messages, Customized_chooseDevFirst %>" /></span>
    <span id="msgChooseSensor" class="Hidden"><asp:Literal runat="server" Text="<%$ Resources:Messages, Customized_chooseSensorMsg %>" /></span>
    <span id="titleCreateDash" class="Hidden"><asp:Literal runat="server" Text="<%$ Resources:Messages, Customized_createNewDashboard %>" /></span>
    <span id="titleEditDash" class="Hidden"><asp:Literal runat="server" Text="<%$ Resources:Messages, Customized_EditDashboard %>" /></span>
    <span id="titleCreateWidget" class="Hidden"><asp:Literal runat="server" Text="<%$ Resources:Messages, Customized_createNewWidget %>" /></span>
    <span id="textRename" class="Hidden"><asp:Literal runat="server" Text="<%$ Resources:Messages, Global_Rename %>" /></span>
    <span id="textDelete" class="Hidden"><asp:Literal runat="server" Text="<%$ Resources:Messages, Global_Delete %>" /></span>
    <span id="textTable" class="Hidden"><asp:Literal runat="server" Text="<%$ Resources:Messages, Global_Table %>" /></span>
    <span id="textChart" class="Hidden"><asp:Literal runat="server" Text="<%$ Resources:Messages, Global_LineChart %>" /></span>
    <span id="textNoData" class="Hidden"><asp:Literal runat="server" Text="<%$ Resources:Messages, Global_NoData %>" /></span>

    <%-- New board. --%>
    <div id="createDash" class="dialog Hidden">
        <asp:UpdatePanel ID="UpdatePanel4" runat="server">
            <ContentTemplate>
                <div><asp:Label ID="BoardName" runat="server" Text="<%$ Resources:Messages, Global_Name %>" AssociatedControlID="TxtBoardName" />
                    <asp:TextBox ID="TxtBoardName" runat="server" MaxLength="64" CssClass="boardNameText" /></div>
                <div><asp:Label ID="Label33" runat="server" Text="<%$ Resources:Messages, Global_Description %>" AssociatedControlID="TxtBoardDesc" />
                    <asp:TextBox ID="TxtBoardDesc" runat="server" MaxLength="256" /></div>
                <div class="dialogMsg"></div>
                <asp:LinkButton ID="LinkButton7" runat="server" CssClass="button saveBtn" Text="<%$ Resources:Messages, Global_Save %>" OnClientClick="createDash();return false;" />
                <asp:LinkButton ID="LinkButton2" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Cancel %>" OnClientClick="closeCusDialog('createDash');return false;" />
            </ContentTemplate>
        </asp:UpdatePanel>
    </div>
    <%-- Rename a board. --%>
    <div id="renameDash" class="dialog Hidden">
        <div><asp:Label ID="Label6" runat="server" Text="<%$ Resources:Messages, Global_Name %>" AssociatedControlID="TxtUpdName" />
            <asp:TextBox ID="TxtUpdName" runat="server" MaxLength="64" /></div>
        <div><asp:Label ID="Label14" runat="server" Text="<%$ Resources:Messages, Global_Description %>" AssociatedControlID="TextBox1" />
            <asp:Label ID="Label19" runat="server" CssClass="Hidden" />
            <asp:TextBox ID="TextBox1" runat="server" MaxLength="256" /></div>
        <div class="dialogMsg"></div>
        <asp:LinkButton ID="BtnSave" runat="server" CssClass="button saveBtn" Text="<%$ Resources:Messages, Global_Save %>" OnClientClick="updateDash();return false;" />
        <asp:LinkButton ID="LinkButton6" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Cancel %>" OnClientClick="closeCusDialog('renameDash');return false;" />
    </div>
    <%-- New widget: a name, a device, one of its sensors. --%>
    <div id="createWidget" class="dialog Hidden">
        <div><asp:Label ID="Label7" runat="server" Text="<%$ Resources:Messages, Global_Name %>" AssociatedControlID="txtWdgName" />
            <asp:TextBox ID="txtWdgName" runat="server" MaxLength="64" /></div>
        <div><asp:Label ID="Label15" runat="server" Text="<%$ Resources:Messages, Customized_chooseADevicex %>" />
            <asp:Label ID="Label8" runat="server" CssClass="Hidden" />
            <asp:UpdatePanel ID="UpdatePanel2" runat="server">
                <ContentTemplate>
                    <asp:Label ID="LabChoosedDevName" runat="server" CssClass="choosedDev" />
                    <a href="#" class="chooseDev" onclick="floatlayerPositionAuto('chooseDeviceDialog','chooseDevDiv');return false;"><asp:Label ID="Label31" runat="server" Text="<%$ Resources:Messages, Customized_chooseDevicex %>" /></a>
                </ContentTemplate>
            </asp:UpdatePanel>
        </div>
        <div id="sensorCon" style="display:none">
            <asp:UpdatePanel ID="UpdatePanel1" runat="server">
                <ContentTemplate>
                    <asp:Label ID="Label9" runat="server" Text="<%$ Resources:Messages, Customized_chooseASensorx %>" AssociatedControlID="DownListSensorType" />
                    <asp:DropDownList ID="DownListSensorType" runat="server" AutoPostBack="true" OnSelectedIndexChanged="DownListSensorType_SelectedIndexChanged" onchange="keepCusDialog('createWidget');" />
                    <asp:HiddenField ID="HiddenFieldDeviceId" runat="server" />
                    <asp:LinkButton ID="LbtnBindDDlist" runat="server" CssClass="Hidden" OnClick="LbtnBindDDlist_Click" />
                    <asp:Panel ID="PanelNoSensor" runat="server" Visible="false">
                        <asp:Label ID="Label5" runat="server" Text="<%$ Resources:Messages, Customized_noSensor %>" />
                        <asp:LinkButton ID="LinkButton1" runat="server" Text="<%$ Resources:Messages, Customized_addSensorforDev %>" PostBackUrl="~/Web/Systems/SensorSettings.aspx" />
                        <asp:Label ID="Label17" runat="server" CssClass="Hidden" />
                    </asp:Panel>
                    <asp:Panel ID="PanelHasSensor" runat="server" Visible="false">
                        <asp:Label ID="Label10" runat="server" Text="<%$ Resources:Messages, Customized_SensorCycle %>" />
                        <asp:Label ID="lblSensorCycle" runat="server" CssClass="sensorCycle" />
                    </asp:Panel>
                    <asp:Panel ID="PanelClient" runat="server" Visible="false">
                        <asp:Label ID="lblClient" runat="server" Text="<%$ Resources:Messages, Customized_classifiedBy %>" AssociatedControlID="DDlistSSID" />
                        <asp:DropDownList ID="DDlistSSID" runat="server">
                            <asp:ListItem Value="ClientCount" Text="<%$ Resources:Messages, DashTopTen_clientCount %>" />
                            <asp:ListItem Value="SSIDClient" Text="SSID" />
                            <asp:ListItem Value="ProtocolClient" Text="<%$ Resources:Messages, Global_Protocol %>" />
                            <asp:ListItem Value="AuthenticaClient" Text="<%$ Resources:Messages, Customized_authType %>" />
                        </asp:DropDownList>
                    </asp:Panel>
                    <asp:Panel ID="PanelCusSensor" runat="server" Visible="false">
                        <asp:Label ID="Label1" runat="server" Text="<%$ Resources:Messages, Customized_WidgetContentx %>" />
                        <asp:UpdatePanel ID="UpdatePanel5" runat="server">
                            <ContentTemplate>
                                <uc:SearchControl ID="SearchCtrlSensor" runat="server" OnSearch="SearchCtrlSensor_Search" />
                                <asp:DataList ID="DlistCusSensor" runat="server" CssClass="cusSensorList" OnItemDataBound="DlistCusSensor_ItemDataBound">
                                    <ItemTemplate>
                                        <asp:LinkButton ID="LbtnName" runat="server" OnClientClick="pickCusSensor(this);return false;" />
                                        <asp:HiddenField ID="HidSensorId" runat="server" />
                                    </ItemTemplate>
                                </asp:DataList>
                            </ContentTemplate>
                        </asp:UpdatePanel>
                    </asp:Panel>
                </ContentTemplate>
            </asp:UpdatePanel>
            <asp:UpdatePanel ID="UpdatePanel3" runat="server">
                <ContentTemplate>
                    <asp:Label ID="Label3" runat="server" CssClass="Hidden" Text="<%$ Resources:Messages, Customized_WidgetContentST %>" />
                    <asp:Label ID="Label4" runat="server" CssClass="cusSensorName" />
                    <asp:HiddenField ID="HiddenFieldSensorId" runat="server" />
                    <asp:LinkButton ID="LinkButton9" runat="server" CssClass="Hidden" />
                </ContentTemplate>
            </asp:UpdatePanel>
        </div>
        <div class="dialogMsg"></div>
        <asp:LinkButton ID="LbtnApplyWdg" runat="server" CssClass="button saveBtn" Text="<%$ Resources:Messages, Global_Save %>" OnClientClick="createWidget();return false;" />
        <asp:LinkButton ID="LinkButton8" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Cancel %>" OnClientClick="closeCusDialog('createWidget');return false;" />
    </div>
    <%-- The device list of the widget dialog. --%>
    <div id="chooseDeviceDialog" class="floatLayer Hidden">
        <div id="chooseDevDiv">
            <asp:UpdatePanel ID="UpdatePanel11" runat="server">
                <ContentTemplate>
                    <uc:SingleDevSelect ID="SingleDeviceSelect" runat="server" RadioClickEvt="bindDevSensors()" />
                </ContentTemplate>
            </asp:UpdatePanel>
        </div>
    </div>
</asp:Content>
