<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="DevSelector2.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Select.DevSelector2" %>
<%@ Register TagPrefix="uc" TagName="CommonSelector" Src="~/Web/Select/CommonSelector.ascx" %>
<%@ Register TagPrefix="uc" TagName="SearchControl" Src="~/Web/Select/SearchControl.ascx" %>
<%@ Register TagPrefix="uc" TagName="PageSizeChange" Src="~/Web/Select/PageSizeChange.ascx" %>
<%-- Columns by index as the code uses them: 0 check box, 1 status, 2 name, 3 IP, 4 MAC, 5 device type (set per row),
     6 firmware, 7 hardware, 8 location, 9 profile, 10 groups, 11 workspaces. --%>
<asp:UpdatePanel ID="UpdatePanel1" runat="server">
    <ContentTemplate>
        <div id="devBorder" runat="server">
            <div id="devSearchCtrl" runat="server" class="listBar">
                <uc:CommonSelector ID="ComSelDevs" runat="server" />
                <uc:SearchControl ID="SearchCtrlDevs" runat="server" OnSearch="SearchCtrlDevs_Search" />
            </div>
            <YYControls:SmartGridView ID="GridDevs" runat="server" CssClass="grid" AutoGenerateColumns="false" AllowSorting="true" DataKeyNames="_id"
                OnSorting="GridDevs_Sorting" OnRowDataBound="GridDevs_RowDataBound">
                <Columns>
                    <asp:TemplateField>
                        <HeaderTemplate><asp:CheckBox ID="all" runat="server" /></HeaderTemplate>
                        <ItemTemplate><asp:CheckBox ID="item" runat="server" /></ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="<%$ Resources:Messages, Global_DHeader_Status %>" SortExpression="RunStatus"><ItemTemplate><asp:Image ID="ImgStatus" runat="server" /></ItemTemplate></asp:TemplateField>
                    <asp:TemplateField HeaderText="<%$ Resources:Messages, Global_DHeader_SysName %>" SortExpression="Name"><ItemTemplate><asp:HyperLink ID="LinkToDevInfo" runat="server" Text='<%# Eval("Name") %>' /></ItemTemplate></asp:TemplateField>
                    <asp:TemplateField HeaderText="<%$ Resources:Messages, Global_DHeader_IP %>" SortExpression="IP"><ItemTemplate><asp:HyperLink ID="LinkToDevWeb" runat="server" Text='<%# Eval("IP") %>' /></ItemTemplate></asp:TemplateField>
                    <asp:BoundField HeaderText="<%$ Resources:Messages, Global_DHeader_MAC %>" />
                    <asp:BoundField HeaderText="<%$ Resources:Messages, Global_DHeader_DeviceType %>" />
                    <asp:BoundField HeaderText="<%$ Resources:Messages, Global_DHeader_FW %>" />
                    <asp:BoundField HeaderText="<%$ Resources:Messages, Global_DHeader_HW %>" />
                    <asp:BoundField HeaderText="<%$ Resources:Messages, Global_DHeader_Location %>" />
                    <asp:BoundField HeaderText="<%$ Resources:Messages, Global_DHeader_Model %>" Visible="false" />
                    <asp:TemplateField HeaderText="<%$ Resources:Messages, Global_DHeader_Labels %>"><ItemTemplate><asp:Label ID="LabDevGroups" runat="server" /></ItemTemplate></asp:TemplateField>
                    <asp:TemplateField HeaderText="<%$ Resources:Messages, Global_Count %>" Visible="false"><ItemTemplate><asp:LinkButton ID="LbtnUserGroups" runat="server" /></ItemTemplate></asp:TemplateField>
                </Columns>
            </YYControls:SmartGridView>
            <div class="pagerBar">
                <uc:PageSizeChange ID="PageSizeChange1" runat="server" CommonPagerID="CommonPagerDevs" />
                <CommonTools:CommonPager ID="CommonPagerDevs" runat="server" CssClass="pager" CurrentPageClass="currentPage" CustomSizeId="PageSizeChange1" />
            </div>
            <asp:Label ID="LabMsg" runat="server" />
            <CommonTools:GridViewSortExtender ID="GridViewSortExtender1" runat="server" ExtendeeID="GridDevs" />
        </div>
    </ContentTemplate>
</asp:UpdatePanel>
