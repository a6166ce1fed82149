<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="DevSelector.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Select.DevSelector" %>
<%@ Register TagPrefix="uc" TagName="SearchControl" Src="~/Web/Select/SearchControl.ascx" %>
<%@ Register TagPrefix="uc" TagName="CommonSelector" Src="~/Web/Select/CommonSelector.ascx" %>
<%@ Register TagPrefix="uc" TagName="CustomDropDownListCheckBox" Src="~/Web/Select/CustomDropDownListCheckBox.ascx" %>
<%-- Columns by index as the code uses them: 0 check box, 3 IP, 5 device type (set per row), 6 firmware, 7 groups,
     8 the ports to choose (wired traffic), 9 the hidden tag cell. --%>
<asp:UpdatePanel ID="UpdatePanel2" runat="server">
    <ContentTemplate>
        <uc:CommonSelector ID="CommonSelector1" runat="server" />
    </ContentTemplate>
</asp:UpdatePanel>
<asp:UpdatePanel ID="UpdatePanel1" runat="server">
    <ContentTemplate>
        <div class="listBar"><uc:SearchControl ID="SearchControl1" runat="server" OnSearch="SearchControl1_Search" /></div>
        <YYControls:SmartGridView ID="SelectorGrid" runat="server" CssClass="grid devSelector" AutoGenerateColumns="false" AllowSorting="true" DataKeyNames="_id"
            OnRowDataBound="Grid_RowDataBound" OnRowCreated="Grid_RowCreated" OnSorting="SelectorGrid_Sorting">
            <Columns>
                <asp:TemplateField>
                    <HeaderTemplate><asp:CheckBox ID="all" runat="server" /></HeaderTemplate>
                    <ItemTemplate><asp:CheckBox ID="item" runat="server" /><span class="rowId Hidden"><%# Eval("_id") %></span><asp:Image ID="imgNew" runat="server" ImageUrl="~/Images/new.png" Visible="false" /></ItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="<%$ Resources:Messages, Global_DHeader_Status %>" SortExpression="RunStatus">
                    <ItemTemplate><asp:Image ID="imgRunStatus" runat="server" /></ItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="<%$ Resources:Messages, Global_DHeader_SysName %>" SortExpression="Name">
                    <ItemTemplate><asp:HyperLink ID="LinkToDevInfo" runat="server" Text='<%# Eval("Name") %>' /></ItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="<%$ Resources:Messages, Global_DHeader_IP %>" SortExpression="IP">
                    <ItemTemplate><asp:HyperLink ID="LinkToDevWeb" runat="server" Text='<%# Eval("IP") %>' /></ItemTemplate>
                </asp:TemplateField>
                <asp:BoundField DataField="Location" SortExpression="Location" HeaderText="<%$ Resources:Messages, Global_DHeader_Location %>" />
                <asp:BoundField DataField="ProductName" SortExpression="ProductName" HeaderText="<%$ Resources:Messages, Global_DHeader_DeviceType %>" />
                <asp:BoundField DataField="FW" SortExpression="FW" HeaderText="<%$ Resources:Messages, Global_DHeader_FW %>" />
                <asp:TemplateField HeaderText="<%$ Resources:Messages, Global_DHeader_Labels %>">
                    <ItemTemplate><asp:Label ID="LabGroups" runat="server" /></ItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="<%$ Resources:Messages, DashTopTenTfc_port %>">
                    <ItemTemplate>
                        <uc:CustomDropDownListCheckBox ID="stcMonitorPort" runat="server" />
                        <div id="divMonitorPort" runat="server"></div>
                    </ItemTemplate>
                </asp:TemplateField>
                <asp:BoundField DataField="_id" />
            </Columns>
        </YYControls:SmartGridView>
        <div class="pagerBar">
            <CommonTools:CommonPager ID="CommonPager1" runat="server" CssClass="pager" CurrentPageClass="currentPage" />
        </div>
        <CommonTools:GridViewSortExtender ID="GridViewSortExtender1" runat="server" ExtendeeID="SelectorGrid" />
    </ContentTemplate>
</asp:UpdatePanel>
