<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="SystemEvt.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Select.SystemEvt" %>
<%@ Register TagPrefix="sel" TagName="ExportToCsv" Src="ExportToCsv.ascx" %>
<%@ Register TagPrefix="sel" TagName="FilterMsgBar" Src="FilterMsgBar.ascx" %>
<%@ Register TagPrefix="sel" TagName="PageSizeChange" Src="PageSizeChange.ascx" %>
<%@ Register TagPrefix="sel" TagName="SearchControl" Src="SearchControl.ascx" %>
<%-- System events (what the probes found and did): the list with its check boxes (HiddenField1 keeps the checked
     ids for "mark read"), quick and advanced search, CSV export. --%>
<asp:UpdatePanel ID="UpdatePanel1" runat="server">
    <ContentTemplate>
        <sel:FilterMsgBar ID="FilterMsgBar1" runat="server" Visible="false" />
        <div class="listBar">
            <asp:LinkButton ID="LbtnMarkRead" runat="server" CssClass="button" Text="<%$ Resources:Messages, SystemEvt_acknowledge %>" OnClick="BtnRead_Click" />
            <sel:SearchControl ID="SearchCtlSystemEvt" runat="server" OnSearch="Search_Click" />
            <a href="#" class="button" onclick="toggleAdvSearch();return false;"><%= Resources.Messages.Global_AdvancedSearch %></a>
            <sel:ExportToCsv ID="ExportToCsv1" runat="server" />
        </div>
        <div id="advanceSearch" class="advanceSearch Hidden">
            <div>
                <asp:Label ID="Label10" runat="server" CssClass="advTitle" Text="<%$ Resources:Messages, Global_AdvancedSearch %>" />
                <asp:LinkButton ID="LbtnAdvanceClose" runat="server" CssClass="popupClose" Text="&times;" OnClick="Search_Click" />
            </div>
            <asp:Label ID="Label4" runat="server" Text="<%$ Resources:Messages, SystemLogs_Search_Time %>" />
            <asp:TextBox ID="TxtFTime" runat="server" placeholder="yyyy-MM-dd HH:mm:ss" />
            <asp:TextBox ID="TxtTTime" runat="server" placeholder="yyyy-MM-dd HH:mm:ss" />
            <asp:Label ID="Label9" runat="server" Text="<%$ Resources:Messages, SystemEvt_source %>" />
            <asp:TextBox ID="TxtSName" runat="server" />
            <asp:Label ID="Label3" runat="server" Text="<%$ Resources:Messages, SystemLogs_Search_Action %>" />
            <asp:DropDownList ID="DDlistAction" runat="server">
                <asp:ListItem Value="All" Text="<%$ Resources:Messages, Global_Status_All %>" />
                <asp:ListItem Value="Discover" Text="<%$ Resources:Messages, SystemEvt_action_discover %>" />
                <asp:ListItem Value="Manage" Text="<%$ Resources:Messages, SystemEvt_action_manage %>" />
                <asp:ListItem Value="UnManage" Text="<%$ Resources:Messages, SystemEvt_action_unmanage %>" />
            </asp:DropDownList>
            <asp:Label ID="Label6" runat="server" Text="<%$ Resources:Messages, SystemLogs_Search_Target %>" />
            <asp:TextBox ID="TxtTarget" runat="server" />
            <asp:LinkButton ID="LbtnSearch" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Search_Search %>" OnClick="Search_Click" />
            <asp:LinkButton ID="LbtnClear" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Search_Clear %>" OnClick="Search_Click" />
            <asp:LinkButton ID="LbtnClose" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Search_Close %>" OnClick="Search_Click" />
        </div>
        <asp:HiddenField ID="HiddenField1" runat="server" />
        <YYControls:SmartGridView ID="GridSystemEvt" runat="server" CssClass="grid" AutoGenerateColumns="false" AllowSorting="true"
            OnSorting="GridSystemEvt_Sorting" OnRowDataBound="GridSystemEvt_RowDataBound">
            <Columns>
                <asp:TemplateField>
                    <HeaderTemplate><asp:CheckBox ID="all" runat="server" /></HeaderTemplate>
                    <ItemTemplate><asp:CheckBox ID="item" runat="server" /></ItemTemplate>
                </asp:TemplateField>
                <asp:BoundField DataField="ExecTime" SortExpression="ExecTime" DataFormatString="{0:yyyy-MM-dd HH:mm:ss}" HeaderText="<%$ Resources:Messages, SystemLogs_Search_Time %>" />
                <asp:BoundField DataField="Source" SortExpression="Source" HeaderText="<%$ Resources:Messages, SystemEvt_source %>" />
                <asp:TemplateField SortExpression="Action" HeaderText="<%$ Resources:Messages, SystemLogs_Search_Action %>">
                    <ItemTemplate><asp:Label ID="LabAction" runat="server" /></ItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="<%$ Resources:Messages, SystemLogs_Search_Target %>">
                    <ItemTemplate><asp:Label ID="LabTarget" runat="server" /></ItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField SortExpression="Message" HeaderText="<%$ Resources:Messages, SystemEvt_alertMsg %>">
                    <ItemTemplate><asp:Label ID="LabMsg" runat="server" /></ItemTemplate>
                </asp:TemplateField>
            </Columns>
        </YYControls:SmartGridView>
        <div class="pagerBar">
            <sel:PageSizeChange ID="PageSizeChangeSystemEvt" runat="server" CommonPagerID="CommonPagerSystemEvt" />
            <CommonTools:CommonPager ID="CommonPagerSystemEvt" runat="server" CssClass="pager" CurrentPageClass="currentPage" CustomSizeId="PageSizeChangeSystemEvt" />
        </div>
        <CommonTools:GridViewSortExtender ID="GridViewSortExtender1" runat="server" ExtendeeID="GridSystemEvt" />
    </ContentTemplate>
</asp:UpdatePanel>
