<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="DevSelector.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Select.DevSelector" %>
<%@ Register TagPrefix="sel" TagName="CommonSelector" Src="~/Web/Select/CommonSelector.ascx" %>
<%@ Register TagPrefix="sel" TagName="SearchControl" Src="~/Web/Select/SearchControl.ascx" %>
<%@ Register TagPrefix="sel" TagName="CustomDropDownListCheckBox" Src="~/Web/Select/CustomDropDownListCheckBox.ascx" %>
<asp:UpdatePanel ID="UpdatePanel2" runat="server" UpdateMode="Conditional">
    <ContentTemplate>
        <div class="listBar">
            <sel:CommonSelector ID="CommonSelector1" runat="server" />
        </div>
    </ContentTemplate>
</asp:UpdatePanel>
<asp:UpdatePanel ID="UpdatePanel1" runat="server" UpdateMode="Conditional">
    <ContentTemplate>
        <div class="listBar">
            <sel:SearchControl ID="SearchControl1" runat="server" OnSearch="SearchControl1_Search" />
        </div>
        <div class="devSelectorGrid">
            <%-- Cells: 0 choice, 1 status, 2 name, 3 IP, 4 MAC, 5 device type, 6 location, 7 groups, 8 ports, 9 the
                 device id (hidden) that the ports list is tagged with. --%>
            <YYControls:SmartGridView ID="SelectorGrid" runat="server" CssClass="grid" AutoGenerateColumns="false" AllowSorting="true" DataKeyNames="_id"
                OnRowDataBound="Grid_RowDataBound" OnRowCreated="Grid_RowCreated" OnSorting="SelectorGrid_Sorting">
                <Columns>
                    <asp:TemplateField>
                        <HeaderTemplate><asp:CheckBox ID="all" runat="server" /></HeaderTemplate>
                        <ItemTemplate><asp:CheckBox ID="item" runat="server" /><span class="rowId Hidden"><%# Eval("_id") %></span><asp:Image ID="imgNew" runat="server" Visible="false" ImageUrl="~/Images/new.png" AlternateText="" /></ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="<%$ Resources:Messages, Global_DHeader_Status %>" SortExpression="RunStatus">
                        <ItemTemplate><asp:Image ID="imgRunStatus" runat="server" AlternateText="" /></ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="<%$ Resources:Messages, Global_DHeader_SysName %>" SortExpression="Name">
                        <ItemTemplate><asp:HyperLink ID="LinkToDevInfo" runat="server" /></ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="<%$ Resources:Messages, Global_DHeader_IP %>" SortExpression="IP">
                        <ItemTemplate><asp:HyperLink ID="LinkToDevWeb" runat="server" Target="_blank" /></ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="<%$ Resources:Messages, Global_DHeader_MAC %>" Visible="false" />
                    <asp:BoundField DataField="ProductName" SortExpression="ProductName" HeaderText="<%$ Resources:Messages, Global_DHeader_DeviceType %>" />
                    <asp:BoundField DataField="Location" SortExpression="Location" HeaderText="<%$ Resources:Messages, UserProfile_Location %>" />
                    <asp:TemplateField HeaderText="<%$ Resources:Messages, Global_Group %>">
                        <ItemTemplate><asp:Label ID="LabGroups" runat="server" /></ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="<%$ Resources:Messages, SensorSetting_applyOnPorts %>">
                        <ItemTemplate>
                            <sel:CustomDropDownListCheckBox ID="stcMonitorPort" runat="server" IsShowAllCheckItem="true" IsAddScript="true" />
                            <div id="divMonitorPort" runat="server" class="noPorts"></div>
                        </ItemTemplate>
                    </asp:TemplateField>
                    <asp:BoundField DataField="_id" />
                </Columns>
            </YYControls:SmartGridView>
        </div>
        <div class="pagerBar">
            <CommonTools:CommonPager ID="CommonPager1" runat="server" CssClass="pager" CurrentPageClass="currentPage" />
        </div>
        <CommonTools:GridViewSortExtender ID="GridViewSortExtender1" runat="server" ExtendeeID="SelectorGrid" />
    </ContentTemplate>
</asp:UpdatePanel>
