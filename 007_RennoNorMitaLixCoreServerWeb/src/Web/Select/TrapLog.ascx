<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="TrapLog.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Select.TrapLog" %>
<%@ Register TagPrefix="sel" TagName="SearchControl" Src="SearchControl.ascx" %>
<%@ Register TagPrefix="sel" TagName="ExportToCsv" Src="ExportToCsv.ascx" %>
<%@ Register TagPrefix="sel" TagName="PageSizeChange" Src="PageSizeChange.ascx" %>
<%@ Register TagPrefix="sel" TagName="LargeDataMsg" Src="LargeDataMsg.ascx" %>
<asp:UpdatePanel ID="UpdatePanel1" runat="server">
    <ContentTemplate>
        <div id="divSearch" runat="server" class="listBar">
            <sel:SearchControl ID="SearchCtrlTrapLog" runat="server" OnSearch="Search_Click" />
            <asp:LinkButton ID="LinkButton1" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_AdvancedSearch %>" OnClientClick="toggleAdvSearch();return false;" />
            <sel:ExportToCsv ID="ExportToCsv1" runat="server" />
        </div>
        <div id="advanceSearch" class="advanceSearch Hidden">
            <asp:Label ID="Label7" runat="server" Text="<%$ Resources:Messages, SystemLogs_Search_Time %>" />
            <asp:TextBox ID="TxtFTime" runat="server" />
            <asp:TextBox ID="TxtTTime" runat="server" />
            <asp:Label ID="Label2" runat="server" Text="<%$ Resources:Messages, TrapLog_Search_SNMPVer %>" />
            <asp:DropDownList ID="DDlistVersion" runat="server" />
            <asp:LinkButton ID="LbtnClose" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Search_Close %>" OnClick="Search_Click" />
            <asp:LinkButton ID="LbtnSearch" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Search_Search %>" OnClick="Search_Click" />
        </div>
        <YYControls:SmartGridView ID="GridTrapLog" runat="server" CssClass="grid trapLog" AutoGenerateColumns="false" AllowSorting="true"
            OnSorting="GridTrapLog_Sorting" OnRowDataBound="GridTrapLog_RowDataBound">
            <Columns>
                <asp:BoundField DataField="ExcTime" SortExpression="ExcTime" DataFormatString="{0:yyyy-MM-dd HH:mm:ss}" HeaderText="<%$ Resources:Messages, SystemLogs_Search_Time %>" />
                <asp:TemplateField SortExpression="DevName" HeaderText="<%$ Resources:Messages, Global_DHeader_SysName %>"><ItemTemplate><asp:HyperLink ID="LinkToDevInfo" runat="server" /></ItemTemplate></asp:TemplateField>
                <asp:TemplateField SortExpression="IP" HeaderText="<%$ Resources:Messages, Global_DHeader_IP %>"><ItemTemplate><asp:HyperLink ID="LinkToDevWeb" runat="server" /></ItemTemplate></asp:TemplateField>
                <asp:BoundField DataField="Version" SortExpression="Version" HeaderText="<%$ Resources:Messages, TrapLog_Search_SNMPVer %>" />
                <asp:TemplateField SortExpression="GenericType" HeaderText="<%$ Resources:Messages, TrapLog_Header_TrapTyp %>" />
                <asp:TemplateField HeaderText="<%$ Resources:Messages, TrapLog_Header_Message %>" />
            </Columns>
        </YYControls:SmartGridView>
        <sel:LargeDataMsg ID="LargeDataMsg1" runat="server" Visible="false" />
        <div class="pagerBar">
            <sel:PageSizeChange ID="PageSizeChangeTraplog" runat="server" CommonPagerID="CommonPagerTrapLog" />
            <CommonTools:CommonPager ID="CommonPagerTrapLog" runat="server" CssClass="pager" CurrentPageClass="currentPage" CustomSizeId="PageSizeChangeTraplog" />
        </div>
        <asp:LinkButton ID="LbtnBindData" runat="server" CssClass="Hidden" OnClick="LbtnBindData_Click" />
        <CommonTools:GridViewSortExtender ID="GridViewSortExtender2" runat="server" ExtendeeID="GridTrapLog" />
    </ContentTemplate>
</asp:UpdatePanel>
