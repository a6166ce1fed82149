<%@ Page Language="C#" MasterPageFile="~/Master/DviewCoreWeb.Master" AutoEventWireup="true" EnableEventValidation="false" CodeBehind="SensorSettings.aspx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Systems.SensorSettings" %>
<%@ Register TagPrefix="sel" TagName="SensorProfileListControl" Src="~/Web/Select/SensorProfileListControl.ascx" %>
<%@ Register TagPrefix="sel" TagName="SensorSettingEditControl" Src="~/Web/Select/SensorSettingEditControl.ascx" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
    <script src="<%= ResolveUrl("~/js/systems.js") %>" type="text/javascript"></script>
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="CoreWebContent" runat="server">
    <script type="text/javascript">uiButtonset();</script>
    <div class="sensorSettings">
        <div id="conLeft" class="sensorTypeList">
            <div id="leftBarConBtn">
                <asp:Label ID="Label1" runat="server" Text="<%$ Resources:Messages, SensorSettings_sensorType %>" />
                <asp:LinkButton ID="LinkButton1" runat="server" CssClass="Hidden" OnClientClick="return false;" />
            </div>
            <asp:UpdatePanel ID="UpdatePanel1" runat="server">
                <ContentTemplate>
                    <asp:DataList ID="dlSensorType" runat="server" OnItemDataBound="dlSensorType_ItemDataBound" RepeatLayout="Flow">
                        <ItemTemplate>
                            <div id="itemStatic" runat="server" class="sensorGroup"><%# Eval("Value") %></div>
                            <div id="itemMoved" runat="server" class="sensorTypeItem">
                                <asp:LinkButton ID="lbtnName" runat="server" CommandArgument='<%# Eval("Key") %>' Text='<%# Eval("Value") %>' OnClick="lbtnName_Click" />
                            </div>
                        </ItemTemplate>
                    </asp:DataList>
                    <asp:LinkButton ID="LinkButton3" runat="server" CssClass="Hidden" OnClientClick="return false;" />
                </ContentTemplate>
            </asp:UpdatePanel>
        </div>
        <div id="conRight" class="sensorProfiles">
            <asp:UpdatePanel ID="UpdatePanel2" runat="server">
                <ContentTemplate>
                    <div class="sensorInfo">
                        <asp:Label ID="lblSensorType" runat="server" CssClass="sensorTypeName" />
                        <asp:Label ID="lblDescription" runat="server" />
                        <div>
                            <asp:Label ID="Label3" runat="server" Text="<%$ Resources:Messages, SensorSettings_Parameters %>" />:
                            <asp:Label ID="lblParamter" runat="server" />
                        </div>
                        <div>
                            <asp:Label ID="Label5" runat="server" Text="<%$ Resources:Messages, SensorSettings_SupportDev %>" />:
                            <asp:HyperLink ID="hlSupportedDevices" runat="server" />
                            <asp:Image ID="imgHelp" runat="server" ImageUrl="~/Images/help.png" AlternateText="" />
                        </div>
                    </div>
                    <sel:SensorProfileListControl ID="SensorProfileListControl1" runat="server" />
                    <asp:HiddenField ID="hfSelectProfileId" runat="server" />
                    <asp:HiddenField ID="hfScrollPosition" runat="server" />
                </ContentTemplate>
            </asp:UpdatePanel>
        </div>
    </div>
    <div id="divSensorSettingEdit" class="dialog subWindow sensorSettingEdit Hidden">
        <div class="subWindowTitle"></div>
        <sel:SensorSettingEditControl ID="SensorSettingEdit1" runat="server" />
    </div>
    <div id="applyDeviceDiv" class="dialog subWindow Hidden">
        <div class="subWindowTitle"></div>
        <asp:UpdatePanel ID="UpdatePanel3" runat="server">
            <ContentTemplate>
                <div class="listBar">
                    <uc:SearchControl ID="SearchControl1" runat="server" OnSearch="SearchControl1_Search" />
                    <a href="#" class="button" onclick="subWindowHide();return false;"><asp:Literal runat="server" Text="<%$ Resources:Messages, Global_Close %>" /></a>
                </div>
                <div id="divApplyDevices">
                    <YYControls:SmartGridView ID="gvApplyDevicesList" runat="server" CssClass="grid" AutoGenerateColumns="false" AllowSorting="true"
                        OnRowDataBound="gvApplyDevicesList_RowDataBound" OnPreRender="gvApplyDevicesList_PreRender">
                        <Columns>
                            <asp:TemplateField HeaderText="<%$ Resources:Messages, Global_DHeader_Status %>" SortExpression="RunStatus">
                                <ItemTemplate><asp:Image ID="imgStatus" runat="server" AlternateText="" /></ItemTemplate>
                            </asp:TemplateField>
                            <asp:TemplateField HeaderText="<%$ Resources:Messages, Global_DHeader_SysName %>" SortExpression="Name">
                                <ItemTemplate><asp:HyperLink ID="hlDeviceName" runat="server" /></ItemTemplate>
                            </asp:TemplateField>
                            <asp:TemplateField HeaderText="<%$ Resources:Messages, Global_DHeader_IP %>" SortExpression="IP">
                                <ItemTemplate><asp:HyperLink ID="hlIP" runat="server" Target="_blank" /></ItemTemplate>
                            </asp:TemplateField>
                        </Columns>
                    </YYControls:SmartGridView>
                </div>
                <div class="pagerBar">
                    <CommonTools:CommonPager ID="CommonPager1" runat="server" CssClass="pager" CurrentPageClass="currentPage" />
                </div>
                <asp:LinkButton ID="btnShowApplyDevicesList" runat="server" CssClass="Hidden" OnClick="btnShowApplyDevicesList_Click" />
            </ContentTemplate>
        </asp:UpdatePanel>
    </div>
</asp:Content>
