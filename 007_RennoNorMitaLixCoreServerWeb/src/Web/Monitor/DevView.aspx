<%@ Page Language="C#" MasterPageFile="~/Master/DviewCoreWeb.Master" AutoEventWireup="true" CodeBehind="DevView.aspx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Monitor.DevView" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server" />
<asp:Content ID="Content2" ContentPlaceHolderID="CoreWebContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <div class="listBar">
                <uc:SearchControl ID="SearchCtrlDev" runat="server" OnSearch="SearchCtrlDev_Search" />
            </div>
            <YYControls:SmartGridView ID="GridDev" runat="server" CssClass="grid" AutoGenerateColumns="false" AllowSorting="true"
                OnSorting="GridDev_Sorting" OnRowDataBound="GridDev_RowDataBound">
                <Columns>
                    <asp:TemplateField SortExpression="Name" HeaderText="<%$ Resources:Messages, Global_DHeader_SysName %>">
                        <ItemTemplate><asp:HyperLink ID="HlName" runat="server" /></ItemTemplate>
                    </asp:TemplateField>
                    <asp:BoundField DataField="IP" SortExpression="IP" HeaderText="<%$ Resources:Messages, Global_DHeader_IP %>" />
                    <asp:BoundField DataField="Model" SortExpression="Model" HeaderText="<%$ Resources:Messages, Global_DHeader_Model %>" />
                </Columns>
            </YYControls:SmartGridView>
            <div class="pagerBar">
                <uc:PageSizeChange ID="PageSizeChangeDev" runat="server" CommonPagerID="CommonPagerDev" />
                <CommonTools:CommonPager ID="CommonPagerDev" runat="server" CssClass="pager" CurrentPageClass="currentPage" CustomSizeId="PageSizeChangeDev" />
            </div>
            <CommonTools:GridViewSortExtender ID="GridViewSortExtender1" runat="server" ExtendeeID="GridDev" />
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
