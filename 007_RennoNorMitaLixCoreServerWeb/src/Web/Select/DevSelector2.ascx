<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="DevSelector2.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Select.DevSelector2" %>
<%@ Register TagPrefix="sel" TagName="CommonSelector" Src="~/Web/Select/CommonSelector.ascx" %>
<%@ Register TagPrefix="sel" TagName="PageSizeChange" Src="~/Web/Select/PageSizeChange.ascx" %>
<%@ Register TagPrefix="sel" TagName="SearchControl" Src="~/Web/Select/SearchControl.ascx" %>
<asp:UpdatePanel ID="UpdatePanel1" runat="server" UpdateMode="Conditional">
    <ContentTemplate>
        <div id="devSearchCtrl" runat="server" class="listBar">
            <sel:CommonSelector ID="ComSelDevs" runat="server" />
            <sel:SearchControl ID="SearchCtrlDevs" runat="server" OnSearch="SearchCtrlDevs_Search" />
        </div>
        <div id="devBorder" runat="server" class="devSelectorGrid">
            <YYControls:SmartGridView ID="GridDevs" runat="server" CssClass="grid" AutoGenerateColumns="false" AllowSorting="true" DataKeyNames="_id"
                OnSorting="GridDevs_Sorting" OnRowDataBound="GridDevs_RowDataBound">
                <Columns>
                    <asp:TemplateField>
                        <HeaderTemplate><asp:CheckBox ID="all" runat="server" /></HeaderTemplate>
                        <ItemTemplate><asp:CheckBox ID="item" runat="server" /></ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="<%$ Resources:Messages, Global_DHeader_Status %>" SortExpression="RunStatus">
                        <ItemTemplate><asp:Image ID="ImgStatus" runat="server" AlternateText="" /></ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="<%$ Resources:Messages, Global_DHeader_SysName %>" SortExpression="Name">
                        <ItemTemplate><asp:HyperLink ID="LinkToDevInfo" runat="server" /></ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="<%$ Resources:Messages, Global_DHeader_IP %>" SortExpression="IP">
                        <ItemTemplate><asp:HyperLink ID="LinkToDevWeb" runat="server" Target="_blank" /></ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="<%$ Resources:Messages, Global_DHeader_MAC %>" Visible="false" />
                    <asp:TemplateField HeaderText="<%$ Resources:Messages, Global_DHeader_DeviceType %>" SortExpression="ProductName" />
                    <asp:TemplateField HeaderText="<%$ Resources:Messages, Global_DHeader_FW %>" SortExpression="FW" Visible="false" />
                    <asp:TemplateField HeaderText="<%$ Resources:Messages, Global_DHeader_HW %>" SortExpression="HW" Visible="false" />
                    <asp:TemplateField HeaderText="<%$ Resources:Messages, UserProfile_Location %>" SortExpression="Location" Visible="false" />
                    <asp:TemplateField HeaderText="<%$ Resources:Messages, Global_DHeader_Model %>" Visible="false" />
                    <asp:TemplateField HeaderText="<%$ Resources:Messages, Global_Group %>">
                        <ItemTemplate><asp:Label ID="LabDevGroups" runat="server" /></ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="<%$ Resources:Messages, LogSource_Workspace %>" Visible="false">
                        <ItemTemplate><asp:LinkButton ID="LbtnUserGroups" runat="server" /></ItemTemplate>
                    </asp:TemplateField>
                </Columns>
            </YYControls:SmartGridView>
        </div>
        <asp:Label ID="LabMsg" runat="server" CssClass="selectorMsg" />
        <div class="pagerBar">
            <sel:PageSizeChange ID="PageSizeChange1" runat="server" Visible="false" />
            <CommonTools:CommonPager ID="CommonPagerDevs" runat="server" CssClass="pager" CurrentPageClass="currentPage" />
        </div>
        <CommonTools:GridViewSortExtender ID="GridViewSortExtender1" runat="server" ExtendeeID="GridDevs" />
    </ContentTemplate>
</asp:UpdatePanel>
