<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="ReportResultList.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Select.ReportResultList" %>
<%@ Register TagPrefix="uc" TagName="SearchControl" Src="~/Web/Select/SearchControl.ascx" %>
<%@ Register TagPrefix="uc" TagName="PageSizeChange" Src="~/Web/Select/PageSizeChange.ascx" %>
<%-- The generated results of one kind: columns 4-6 (end, interval, display mode) are hidden for inventory, 6 for syslog. --%>
<asp:UpdatePanel ID="UpdatePanelPeriod" runat="server">
    <ContentTemplate>
        <div class="listBar">
            <asp:Label ID="Label7" runat="server" Text="<%$ Resources:Messages, Global_Count %>" />: <asp:Label ID="lblCount" runat="server" CssClass="resultCount" />
            <uc:SearchControl ID="SearchCtrlPeriod" runat="server" OnSearch="Search_Click" />
        </div>
        <YYControls:SmartGridView ID="grvList" runat="server" CssClass="grid resultList" AutoGenerateColumns="false" AllowSorting="true"
            OnSorting="grvList_Sorting" OnRowDataBound="GridReport_RowDataBound">
            <Columns>
                <asp:TemplateField HeaderText="<%$ Resources:Messages, Global_Name %>" SortExpression="Name">
                    <ItemTemplate>
                        <asp:Label ID="lblName" runat="server" CssClass="resultName" Text='<%# Eval("Name") %>' />
                        <asp:HiddenField ID="h_id" runat="server" Value='<%# Eval("_id") %>' />
                        <asp:HiddenField ID="h_DisplayModeChart" runat="server" Value='<%# Eval("DisplayModelChart") %>' />
                        <asp:HiddenField ID="h_DataTimeSpan" runat="server" Value='<%# Eval("TimeSpan") %>' />
                        <asp:HiddenField ID="h_ReportState" runat="server" Value='<%# Eval("State") %>' />
                    </ItemTemplate>
                </asp:TemplateField>
                <asp:BoundField DataField="GeneratorName" HeaderText="<%$ Resources:Messages, TaskView_createBy %>" />
                <asp:BoundField DataField="CreateTime" SortExpression="CreateTime" DataFormatString="{0:yyyy-MM-dd HH:mm:ss}" HeaderText="<%$ Resources:Messages, TaskView_createTime %>" />
                <asp:BoundField DataField="StartTime" DataFormatString="{0:yyyy-MM-dd HH:mm}" HeaderText="<%$ Resources:Messages, Global_TimeCoverage %>" ItemStyle-CssClass="timeCell" />
                <asp:BoundField DataField="EndTime" DataFormatString="{0:yyyy-MM-dd HH:mm}" HeaderText="-" />
                <asp:TemplateField HeaderText="<%$ Resources:Messages, DevicePageSensorDataTab_1Min %>">
                    <ItemTemplate><asp:Label ID="lblMergeType" runat="server" Text='<%# Eval("MergeType") %>' /></ItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="<%$ Resources:Messages, Global_View %>">
                    <ItemTemplate><asp:Label ID="lblDisplayModeTable" runat="server" Text='<%# Eval("DisplayModelTable") %>' /></ItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField ItemStyle-CssClass="actionCell">
                    <ItemTemplate>
                        <asp:HyperLink ID="hlView" runat="server" CssClass="resultView" Text="<%$ Resources:Messages, Global_View %>" />
                        <asp:LinkButton ID="lbtnDownload" runat="server" CssClass="resultDownload" Text="<%$ Resources:Messages, Global_Download %>" />
                        <asp:LinkButton ID="LbtnPeriodDel" runat="server" CssClass="resultDel" Text="<%$ Resources:Messages, Global_Delete %>" OnClick="LbtnDel_Click" />
                        <asp:Image ID="ImgOverdue" runat="server" ImageUrl="~/Images/overdue.png" Visible="false" />
                    </ItemTemplate>
                </asp:TemplateField>
            </Columns>
        </YYControls:SmartGridView>
        <div class="pagerBar">
            <uc:PageSizeChange ID="PageSizeChangePeriod" runat="server" CommonPagerID="CommonPagerPeriod" />
            <CommonTools:CommonPager ID="CommonPagerPeriod" runat="server" CssClass="pager" CurrentPageClass="currentPage" CustomSizeId="PageSizeChangePeriod" />
        </div>
        <div class="Hidden">
            <asp:LinkButton ID="lbtnReloadList" runat="server" OnClick="lbtnReloadList_Click" />
            <asp:HiddenField ID="HFPdfUrl" runat="server" />
            <asp:HiddenField ID="HFPdfId" runat="server" />
            <asp:LinkButton ID="lbtnDoadloadPdf" runat="server" OnClick="lbtnDoadloadPdf_Click" />
        </div>
        <CommonTools:GridViewSortExtender ID="GridViewSortExtender2" runat="server" ExtendeeID="grvList" />
    </ContentTemplate>
</asp:UpdatePanel>
