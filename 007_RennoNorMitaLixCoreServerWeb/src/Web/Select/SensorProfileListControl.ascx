<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="SensorProfileListControl.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Select.SensorProfileListControl" %>
<%@ Register TagPrefix="sel" TagName="SearchControl" Src="~/Web/Select/SearchControl.ascx" %>
<%@ Register TagPrefix="sel" TagName="PageSizeChange" Src="~/Web/Select/PageSizeChange.ascx" %>
<div class="sensorProfileList">
    <div class="listBar">
        <asp:Label ID="Label1" runat="server" CssClass="listTitle" Text="<%$ Resources:Messages, SensorSetting_SensorList %>" />
        <asp:LinkButton ID="btnCreateProfile" runat="server" CssClass="button" Text="<%$ Resources:Messages, SensorSetting_newSensor %>" OnClick="btnCreateProfile_Click" />
        <sel:SearchControl ID="SearchControl1" runat="server" OnSearch="SearchControl1_Search" />
    </div>
    <YYControls:SmartGridView ID="gvList" runat="server" CssClass="grid" AutoGenerateColumns="false" AllowSorting="true" DataKeyNames="_id"
        OnRowDataBound="gvList_RowDataBound" OnRowCommand="gvList_RowCommand" OnRowCreated="gvList_RowCreated" OnSorting="gvList_Sorting">
        <Columns>
            <asp:TemplateField>
                <ItemTemplate><asp:RadioButton ID="rbtnSelect" runat="server" /></ItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:Messages, SensorSettings_Name %>" SortExpression="Name">
                <ItemTemplate><asp:Label ID="lblName" runat="server" CssClass="profileName" /></ItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:Messages, SensorSetting_Events %>">
                <ItemTemplate>
                    <asp:Image ID="imgCritical" runat="server" CssClass="levelCritical" ImageUrl="~/Images/critical.png" AlternateText="" />
                    <asp:Image ID="imgWarning" runat="server" CssClass="levelWarning" ImageUrl="~/Images/warning.png" AlternateText="" />
                    <asp:Image ID="imgInfo" runat="server" CssClass="levelInfo" ImageUrl="~/Images/info.png" AlternateText="" />
                </ItemTemplate>
            </asp:TemplateField>
            <asp:BoundField DataField="Protocol" SortExpression="Protocol" HeaderText="<%$ Resources:Messages, Global_Protocol %>" />
            <asp:BoundField DataField="ValueType" SortExpression="ValueType" HeaderText="<%$ Resources:Messages, SensorSetting_ValueType %>" />
            <asp:BoundField DataField="Unit" SortExpression="Unit" HeaderText="<%$ Resources:Messages, Global_Unit %>" />
            <asp:BoundField DataField="MonitorCycle" SortExpression="MonitorCycle" HeaderText="<%$ Resources:Messages, SensorSetting_Internal %>" />
            <asp:BoundField DataField="Description" HeaderText="<%$ Resources:Messages, Global_Description %>" />
            <asp:BoundField DataField="SnmpVersion" SortExpression="SnmpVersion" HeaderText="<%$ Resources:Messages, SensorSetting_TrapVersion %>" />
            <asp:BoundField DataField="RuleCount" SortExpression="RuleCount" HeaderText="<%$ Resources:Messages, SensorSetting_RuleNum %>" />
            <asp:TemplateField HeaderText="<%$ Resources:Messages, SensorSettings_SupportDev %>" SortExpression="DevCount">
                <ItemTemplate><asp:Label ID="lblDeviceCount" runat="server" CssClass="devCount" Text='<%# Eval("DevCount") %>' /></ItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:Messages, Global_DHeader_Action %>">
                <ItemTemplate>
                    <asp:LinkButton ID="lbtnView" runat="server" CssClass="profileEdit" CommandName="ViewProfile" CommandArgument='<%# Eval("_id") %>' ToolTip="<%$ Resources:Messages, SensorSetting_EditProfile1 %>">
                        <img id="imgView" runat="server" class="actionIcon" src="~/Images/setting.png" alt="" />
                    </asp:LinkButton>
                    <asp:LinkButton ID="lbtnDel" runat="server" CssClass="profileDel" ToolTip="<%$ Resources:Messages, Global_Delete %>">
                        <asp:Image ID="ImgDel" runat="server" CssClass="actionIcon" ImageUrl="~/Images/delete.png" AlternateText="" />
                    </asp:LinkButton>
                </ItemTemplate>
            </asp:TemplateField>
        </Columns>
    </YYControls:SmartGridView>
    <asp:HiddenField ID="hfSelectedValue" runat="server" />
    <div class="pagerBar">
        <sel:PageSizeChange ID="PageSizeChangeDev" runat="server" CommonPagerID="CommonPager1" />
        <CommonTools:CommonPager ID="CommonPager1" runat="server" CssClass="pager" CurrentPageClass="currentPage" CustomSizeId="PageSizeChangeDev" />
    </div>
    <div id="reloadRes" class="Hidden"><asp:LinkButton ID="lbtnReloadList" runat="server" OnClientClick="subWindowHide();" OnClick="lbtnReloadList_Click" /></div>
    <asp:LinkButton ID="lbtnDelete" runat="server" CssClass="Hidden" OnClick="lbtnDelete_Click" />
    <asp:Label ID="lblMsg" runat="server" />
    <asp:Panel ID="pnlPortList" runat="server" Visible="false">
        <asp:Label ID="Label11" runat="server" Text="<%$ Resources:Messages, SensorSetting_applyOnPorts %>" />
        <asp:CheckBoxList ID="cblPorts" runat="server" RepeatLayout="Flow" />
        <asp:Label ID="Label2" runat="server" Text="<%$ Resources:Messages, SensorSetting_selectSPortMsg %>" CssClass="Hidden" />
    </asp:Panel>
    <CommonTools:GridViewSortExtender ID="GridViewSortExtender1" runat="server" ExtendeeID="gvList" />
</div>
