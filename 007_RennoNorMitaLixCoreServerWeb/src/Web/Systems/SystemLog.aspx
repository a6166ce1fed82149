<%@ Page Language="C#" MasterPageFile="~/Master/DviewCoreWeb.Master" AutoEventWireup="true" CodeBehind="SystemLog.aspx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Systems.SystemLog" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server" />
<asp:Content ID="Content2" ContentPlaceHolderID="CoreWebContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <div class="listBar">
                <%-- The page filters through its advanced search (SetSearchConditional knows only LbtnSearch and
                     LbtnClose); the quick search box has no handler here, so it is not shown. --%>
                <uc:SearchControl ID="SearchCtrlSlog" runat="server" Visible="false" />
                <asp:LinkButton ID="lBtnFilter" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_AdvancedSearch %>" OnClientClick="toggleAdvSearch();return false;" />
                <uc:ExportToCsv ID="ExportToCsv1" runat="server" />
            </div>
            <div id="advanceSearch" class="advanceSearch Hidden">
                <asp:Label ID="Label1" runat="server" Text="<%$ Resources:Messages, SystemLogs_Search_Time %>" />
                <asp:TextBox ID="TxtFTime" runat="server" placeholder="yyyy-MM-dd HH:mm:ss" />
                <asp:TextBox ID="TxtTTime" runat="server" placeholder="yyyy-MM-dd HH:mm:ss" />
                <asp:Label ID="Label4" runat="server" Text="<%$ Resources:Messages, SystemLogs_Search_Category %>" />
                <asp:DropDownList ID="DDlistCategory" runat="server" />
                <asp:Label ID="Label9" runat="server" Text="<%$ Resources:Messages, SystemLogs_Search_User %>" />
                <asp:TextBox ID="TxtUser" runat="server" />
                <asp:Label ID="Label3" runat="server" Text="<%$ Resources:Messages, SystemLogs_Search_Action %>" />
                <asp:DropDownList ID="DDListAction" runat="server" />
                <asp:Label ID="Label2" runat="server" Text="<%$ Resources:Messages, SystemLogs_Search_Target %>" />
                <asp:TextBox ID="TxtTarget" runat="server" />
                <asp:LinkButton ID="LbtnSearch" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Search_Search %>" OnClick="Search_Click" />
                <asp:LinkButton ID="LbtnClose" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Search_Close %>" OnClick="Search_Click" />
            </div>
            <YYControls:SmartGridView ID="GridSlog" runat="server" CssClass="grid" AutoGenerateColumns="false" AllowSorting="true"
                OnSorting="GridSlog_Sorting" OnRowDataBound="GridSlog_RowDataBound">
                <Columns>
                    <asp:BoundField DataField="CreateTime" SortExpression="CreateTime" DataFormatString="{0:yyyy-MM-dd HH:mm:ss}" HeaderText="<%$ Resources:Messages, SystemLogs_Search_Time %>" />
                    <asp:BoundField DataField="Source" SortExpression="Source" HeaderText="<%$ Resources:Messages, SystemLogs_Search_Category %>" />
                    <asp:BoundField DataField="Subject" SortExpression="Subject" HeaderText="<%$ Resources:Messages, SystemLogs_Search_User %>" />
                    <asp:BoundField DataField="Action" SortExpression="Action" HeaderText="<%$ Resources:Messages, SystemLogs_Search_Action %>" />
                    <asp:BoundField DataField="Object" SortExpression="Object" HeaderText="<%$ Resources:Messages, SystemLogs_Search_Target %>" />
                    <asp:TemplateField HeaderText="<%$ Resources:Messages, TrapLog_Header_Message %>" />
                </Columns>
            </YYControls:SmartGridView>
            <uc:LargeDataMsg ID="LargeDataMsg1" runat="server" Visible="false" />
            <div class="pagerBar">
                <uc:PageSizeChange ID="PageSizeChangeSlog" runat="server" CommonPagerID="CommonPagerSlog" />
                <CommonTools:CommonPager ID="CommonPagerSlog" runat="server" CssClass="pager" CurrentPageClass="currentPage" CustomSizeId="PageSizeChangeSlog" />
            </div>
            <CommonTools:GridViewSortExtender ID="GridViewSortExtender2" runat="server" ExtendeeID="GridSlog" />
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
