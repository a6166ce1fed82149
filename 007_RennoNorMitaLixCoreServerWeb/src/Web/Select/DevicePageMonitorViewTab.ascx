<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="DevicePageMonitorViewTab.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Select.DevicePageMonitorViewTab" %>
<%@ Register TagPrefix="sel" TagName="SearchControl" Src="SearchControl.ascx" %>
<asp:UpdatePanel ID="UpdatePanel1" runat="server">
    <ContentTemplate>
        <asp:Panel ID="pnlNoData" runat="server" Style="display:none">
            <asp:Label ID="Label86" runat="server" Text="<%$ Resources:Messages, DevicePageMonitorViewTab_NoMonitorFound %>" />
        </asp:Panel>
        <asp:Panel ID="pnlHasData" runat="server">
            <div class="listBar">
                <sel:SearchControl ID="SearchControl1" runat="server" OnSearch="SearchControl1_Search" />
            </div>
            <YYControls:SmartGridView ID="gvList" runat="server" CssClass="grid" AutoGenerateColumns="false" AllowSorting="true"
                OnSorting="gvList_Sorting" OnRowDataBound="gvList_RowDataBound">
                <Columns>
                    <asp:TemplateField SortExpression="Name" HeaderText="<%$ Resources:Messages, DevicePageMonitorViewTab_ViewName %>">
                        <ItemTemplate><asp:HyperLink ID="hlViewName" runat="server" /></ItemTemplate>
                    </asp:TemplateField>
                    <asp:BoundField SortExpression="CanvasType" HeaderText="<%$ Resources:Messages, DevicePageMonitorViewTab_Type %>" />
                    <asp:BoundField SortExpression="CreateTime" HeaderText="<%$ Resources:Messages, Global_CreateDate %>" />
                </Columns>
            </YYControls:SmartGridView>
            <div class="pagerBar">
                <CommonTools:CommonPager ID="CommonPager1" runat="server" CssClass="pager" CurrentPageClass="currentPage" />
            </div>
            <CommonTools:GridViewSortExtender ID="GridViewSortExtender2" runat="server" ExtendeeID="gvList" />
        </asp:Panel>
    </ContentTemplate>
</asp:UpdatePanel>
