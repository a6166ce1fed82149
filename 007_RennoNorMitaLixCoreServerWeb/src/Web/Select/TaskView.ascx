<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="TaskView.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Select.TaskView" %>
<%@ Register TagPrefix="sel" TagName="SearchControl" Src="SearchControl.ascx" %>
<%@ Register TagPrefix="sel" TagName="ExportToCsv" Src="ExportToCsv.ascx" %>
<%@ Register TagPrefix="sel" TagName="PageSizeChange" Src="PageSizeChange.ascx" %>
<%@ Register TagPrefix="uc" TagName="FilterMsgBar" Src="~/Web/Select/FilterMsgBar.ascx" %>
<asp:UpdatePanel ID="UpdatePanelPeriod" runat="server">
    <ContentTemplate>
        <div id="scppid" runat="server" class="listBar">
            <sel:SearchControl ID="SearchCtrlPeriod" runat="server" OnSearch="Search_Click" />
            <uc:FilterMsgBar ID="FilterMsgBar1" runat="server" />
            <sel:ExportToCsv ID="ExportToCsv1" runat="server" />
            <asp:Label ID="LabTaskCount" runat="server" CssClass="Hidden" />
        </div>
        <div id="advanceSearch" class="advanceSearch Hidden">
            <asp:Label ID="Label10" runat="server" Text="<%$ Resources:Messages, Global_AdvancedSearch %>" />
            <asp:LinkButton ID="LbtnAdvanceClose" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Search_Close %>" OnClick="Search_Click" />
            <asp:Label ID="Label5" runat="server" Text="<%$ Resources:Messages, Global_DHeader_Status %>" />
            <asp:DropDownList ID="ddlStatus" runat="server" />
            <asp:Label ID="Label111" runat="server" Text="<%$ Resources:Messages, TaskView_createTime %>" />
            <asp:TextBox ID="TxtPCFTime" runat="server" />
            <asp:TextBox ID="TxtPCTTime" runat="server" />
            <asp:Label ID="Label9" runat="server" Text="<%$ Resources:Messages, Global_Name %>" />
            <asp:TextBox ID="TxtTName" runat="server" />
            <asp:Label ID="Label1" runat="server" />
            <asp:DropDownList ID="DDlistPTaskType" runat="server" />
            <asp:LinkButton ID="LbtnClose" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Search_Close %>" OnClick="Search_Click" />
            <asp:LinkButton ID="LbtnSearch" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Search_Search %>" OnClick="Search_Click" />
            <asp:LinkButton ID="LbtnClear" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Search_Clear %>" OnClick="Search_Click" />
        </div>
        <YYControls:SmartGridView ID="GridPeriodTask" runat="server" CssClass="grid" AutoGenerateColumns="false" AllowSorting="true"
            OnSorting="GridPeriodTask_Sorting" OnRowDataBound="GridPeriodTask_RowDataBound">
            <Columns>
                <asp:TemplateField>
                    <HeaderTemplate><asp:CheckBox ID="all" runat="server" /></HeaderTemplate>
                    <ItemTemplate><asp:CheckBox ID="item" runat="server" /><asp:Image ID="itemImg" runat="server" /><asp:HiddenField ID="HiddenItem" runat="server" /></ItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField SortExpression="TaskName" HeaderText="<%$ Resources:Messages, Global_Name %>">
                    <ItemTemplate><asp:Image ID="imgTaskType" runat="server" /><asp:Label ID="lblName" runat="server" /></ItemTemplate>
                </asp:TemplateField>
                <asp:BoundField DataField="CreateTime" SortExpression="CreateTime" DataFormatString="{0:yyyy-MM-dd HH:mm:ss}" HeaderText="<%$ Resources:Messages, TaskView_createTime %>" />
                <asp:TemplateField SortExpression="State" HeaderText="<%$ Resources:Messages, Global_DHeader_Status %>" />
                <asp:BoundField DataField="NextExecTime" SortExpression="NextExecTime" DataFormatString="{0:yyyy-MM-dd HH:mm:ss}" />
                <asp:BoundField DataField="Creator" SortExpression="Creator" />
                <asp:TemplateField SortExpression="DeviceCount">
                    <ItemTemplate><asp:Label ID="LbtnDevCount" runat="server" /></ItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField SortExpression="Kind" />
            </Columns>
        </YYControls:SmartGridView>
        <div class="pagerBar">
            <sel:PageSizeChange ID="PageSizeChangePeriod" runat="server" CommonPagerID="CommonPagerPeriod" />
            <CommonTools:CommonPager ID="CommonPagerPeriod" runat="server" CssClass="pager" CurrentPageClass="currentPage" CustomSizeId="PageSizeChangePeriod" />
        </div>
        <asp:HiddenField ID="HiddenChooseTaskId" runat="server" />
        <asp:HiddenField ID="HiddenUnChooseTaskId" runat="server" />
        <CommonTools:GridViewSortExtender ID="GridViewSortExtender1" runat="server" ExtendeeID="GridPeriodTask" />
    </ContentTemplate>
</asp:UpdatePanel>
