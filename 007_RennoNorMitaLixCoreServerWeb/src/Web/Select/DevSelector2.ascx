<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="DevSelector2.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Select.DevSelector2" %>
<%@ Register TagPrefix="sel" TagName="CommonSelector" Src="CommonSelector.ascx" %>
<%@ Register TagPrefix="sel" TagName="SearchControl" Src="SearchControl.ascx" %>
<%@ Register TagPrefix="sel" TagName="PageSizeChange" Src="PageSizeChange.ascx" %>
<asp:UpdatePanel ID="UpdatePanel1" runat="server">
    <ContentTemplate>
        <div id="devSearchCtrl" runat="server" class="listBar">
            <sel:CommonSelector ID="ComSelDevs" runat="server" />
            <sel:SearchControl ID="SearchCtrlDevs" runat="server" OnSearch="SearchCtrlDevs_Search" />
        </div>
        <%-- Cells[5] is the device type, 6-8 firmware, hardware and location (set per row: the rows are of several types); columns 5-11 are shown or hidden by the Is* properties. --%>
        <div id="devBorder" runat="server" class="devSelector">
            <YYControls:SmartGridView ID="GridDevs" runat="server" CssClass="grid devGrid" AutoGenerateColumns="false" AllowSorting="true"
                DataKeyNames="_id" OnSorting="GridDevs_Sorting" OnRowDataBound="GridDevs_RowDataBound">
                <Columns>
                    <asp:TemplateField>
                        <HeaderTemplate><asp:CheckBox ID="all" runat="server" /></HeaderTemplate>
                        <ItemTemplate><asp:CheckBox ID="item" runat="server" CssClass="devCheck" /></ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="<%$ Resources:Messages, Global_DHeader_Status %>" SortExpression="RunStatus">
                        <ItemTemplate><asp:Image ID="ImgStatus" runat="server" /></ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="<%$ Resources:Messages, Global_DHeader_SysName %>" SortExpression="Name">
                        <ItemTemplate><asp:HyperLink ID="LinkToDevInfo" runat="server" CssClass="devName" /></ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="<%$ Resources:Messages, Global_DHeader_IP %>" SortExpression="IP">
                        <ItemTemplate><asp:HyperLink ID="LinkToDevWeb" runat="server" CssClass="devIP" /></ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField SortExpression="MAC" HeaderText="<%$ Resources:Messages, Global_DHeader_MAC %>" />
                    <asp:TemplateField SortExpression="ProductName" HeaderText="<%$ Resources:Messages, Global_DHeader_DeviceType %>" />
                    <asp:TemplateField SortExpression="FW" HeaderText="<%$ Resources:Messages, Global_DHeader_FW %>" Visible="false" />
                    <asp:TemplateField SortExpression="HW" HeaderText="<%$ Resources:Messages, Global_DHeader_HW %>" Visible="false" />
                    <asp:TemplateField SortExpression="Location" HeaderText="<%$ Resources:Messages, UserProfile_Location %>" Visible="false" />
                    <asp:TemplateField SortExpression="Model" HeaderText="<%$ Resources:Messages, Global_DHeader_Model %>" Visible="false" />
                    <asp:TemplateField HeaderText="<%$ Resources:Messages, LogSource_Workspace %>" Visible="false">
                        <ItemTemplate><asp:Label ID="LabDevGroups" runat="server" /></ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField Visible="false">
                        <ItemTemplate><asp:LinkButton ID="LbtnUserGroups" runat="server" /></ItemTemplate>
                    </asp:TemplateField>
                </Columns>
            </YYControls:SmartGridView>
        </div>
        <div class="pagerBar">
            <sel:PageSizeChange ID="PageSizeChange1" runat="server" Visible="false" />
            <CommonTools:CommonPager ID="CommonPagerDevs" runat="server" CssClass="pager" CurrentPageClass="currentPage" />
        </div>
        <asp:Label ID="LabMsg" runat="server" CssClass="devSelectorMsg" />
        <CommonTools:GridViewSortExtender ID="GridViewSortExtender1" runat="server" ExtendeeID="GridDevs" />
    </ContentTemplate>
</asp:UpdatePanel>
