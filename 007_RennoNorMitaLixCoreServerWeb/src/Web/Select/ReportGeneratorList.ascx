<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="ReportGeneratorList.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Select.ReportGeneratorList" %>
<%@ Register TagPrefix="uc" TagName="SearchControl" Src="~/Web/Select/SearchControl.ascx" %>
<%@ Register TagPrefix="uc" TagName="PageSizeChange" Src="~/Web/Select/PageSizeChange.ascx" %>
<%@ Register TagPrefix="uc" TagName="ReportGeneratorConfirmShow" Src="~/Web/Select/ReportGeneratorConfirmShow.ascx" %>
<%-- The report definitions of one kind: Cells[4] is the state the code turns into text. --%>
<asp:UpdatePanel ID="UpdatePanelPeriod" runat="server">
    <ContentTemplate>
        <div id="divNoData" runat="server" class="noData">
            <asp:Label ID="LblNoBoard" runat="server" Text="<%$ Resources:Messages, Report_AddTitle_WiredTraffic %>" />
            <asp:LinkButton ID="LbtnAdd" runat="server" CssClass="button" Text="+" OnClientClick="return showReportWizard();" />
        </div>
        <div id="divPage" runat="server">
            <div class="listBar">
                <asp:Label ID="Label7" runat="server" Text="<%$ Resources:Messages, Global_Count %>" />: <asp:Label ID="lblCount" runat="server" CssClass="reportCount" />
                <uc:SearchControl ID="SearchCtrlPeriod" runat="server" OnSearch="Search_Click" />
            </div>
            <YYControls:SmartGridView ID="grvList" runat="server" CssClass="grid reportList" AutoGenerateColumns="false" AllowSorting="true"
                OnSorting="grvList_Sorting" OnRowDataBound="GridReport_RowDataBound">
                <Columns>
                    <asp:TemplateField HeaderText="<%$ Resources:Messages, Global_Name %>" SortExpression="Name">
                        <ItemTemplate>
                            <asp:Label ID="lblName" runat="server" CssClass="reportName" Text='<%# Eval("Name") %>' />
                            <asp:Image ID="imgRecurrent" runat="server" ImageUrl="~/Images/recurrent.png" Visible="false" />
                            <asp:HiddenField ID="h_id" runat="server" Value='<%# Eval("_id") %>' />
                            <asp:HiddenField ID="h_IsRecurrent" runat="server" Value='<%# Eval("IsRecurrent") %>' />
                            <asp:HiddenField ID="h_state" runat="server" Value='<%# Eval("State") %>' />
                            <asp:HiddenField ID="h_Description" runat="server" Value='<%# Eval("Description") %>' />
                        </ItemTemplate>
                    </asp:TemplateField>
                    <asp:BoundField DataField="CreateTime" SortExpression="CreateTime" DataFormatString="{0:yyyy-MM-dd HH:mm:ss}" HeaderText="<%$ Resources:Messages, TaskView_createTime %>" />
                    <asp:BoundField DataField="Creator" SortExpression="Creator" HeaderText="<%$ Resources:Messages, TaskView_createBy %>" />
                    <asp:BoundField DataField="ExecDate" SortExpression="ExecDate" DataFormatString="{0:yyyy-MM-dd HH:mm:ss}" HeaderText="<%$ Resources:Messages, TaskView_NextExecuteTime %>" />
                    <asp:BoundField DataField="State" ItemStyle-CssClass="reportState" HeaderText="<%$ Resources:Messages, Global_DHeader_Status %>" />
                    <asp:TemplateField HeaderText="<%$ Resources:Messages, TaskView_targetDev %>">
                        <ItemTemplate><asp:LinkButton ID="LbtnDevCount" runat="server" Text='<%# Eval("DevCount") %>' /></ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField>
                        <ItemTemplate>
                            <asp:LinkButton ID="LbtnChg" runat="server" CssClass="reportChgState"><asp:Image ID="ImgChg" runat="server" /></asp:LinkButton>
                            <asp:Image ID="ImgView" runat="server" ImageUrl="~/Images/view.png" ToolTip="<%$ Resources:Messages, Global_View %>" CssClass="reportView" />
                            <asp:LinkButton ID="LbtnPeriodDel" runat="server" CssClass="reportDel" Text="<%$ Resources:Messages, Global_Delete %>" OnClick="LbtnDel_Click" />
                        </ItemTemplate>
                    </asp:TemplateField>
                </Columns>
            </YYControls:SmartGridView>
            <div class="pagerBar">
                <uc:PageSizeChange ID="PageSizeChangePeriod" runat="server" CommonPagerID="CommonPagerPeriod" />
                <CommonTools:CommonPager ID="CommonPagerPeriod" runat="server" CssClass="pager" CurrentPageClass="currentPage" CustomSizeId="PageSizeChangePeriod" />
            </div>
        </div>
        <div id="reloadDiv" class="Hidden"><asp:LinkButton ID="lbtnReloadList" runat="server" OnClick="lbtnReloadList_Click" /></div>
        <CommonTools:GridViewSortExtender ID="GridViewSortExtender2" runat="server" ExtendeeID="grvList" />
    </ContentTemplate>
</asp:UpdatePanel>
<asp:UpdatePanel ID="UpdatePanel1" runat="server">
    <ContentTemplate>
        <div id="showConfigDiv" class="Hidden"><asp:LinkButton ID="lbtnShowReportConfiguration" runat="server" OnClick="lbtnShowReportConfiguration_Click" /></div>
        <div id="divReportConfiguration" class="popup Hidden">
            <div class="popupTitle"></div>
            <uc:ReportGeneratorConfirmShow ID="rgConfirmShow" runat="server" Visible="false" />
            <a href="#" class="button" onclick="subWindowHide();return false;">x</a>
        </div>
        <input type="hidden" id="h_ReportName" runat="server" />
    </ContentTemplate>
</asp:UpdatePanel>
