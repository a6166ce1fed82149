<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="TaskLog.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Select.TaskLog" %>
<%@ Register TagPrefix="sel" TagName="ExportToCsv" Src="ExportToCsv.ascx" %>
<%@ Register TagPrefix="sel" TagName="PageSizeChange" Src="PageSizeChange.ascx" %>
<%@ Register TagPrefix="sel" TagName="SearchControl" Src="SearchControl.ascx" %>
<%@ Register TagPrefix="sel" TagName="TaskConfigurationSetting" Src="TaskConfigurationSetting.ascx" %>
<%@ Register TagPrefix="sel" TagName="TaskInfo" Src="TaskInfo.ascx" %>
<asp:UpdatePanel ID="UpdatePanel1" runat="server">
    <ContentTemplate>
        <div class="listBar">
            <sel:SearchControl ID="SearchCtrlTaskLog" runat="server" OnSearch="Search_Click" />
            <a href="#" class="button" onclick="toggleAdvSearchDiv('advanceSearch');return false;"><asp:Literal ID="LitAdv" runat="server" Text="<%$ Resources:Messages, Global_AdvancedSearch %>" /></a>
            <asp:Label ID="Label7" runat="server" Text="<%$ Resources:Messages, TaskLog_Result %>" CssClass="Hidden" />
            <asp:Label ID="lblTaskCount" runat="server" CssClass="taskCount" />
            <sel:ExportToCsv ID="ExportToCsv1" runat="server" />
        </div>
        <div id="advanceSearch" class="advanceSearch Hidden">
            <asp:Label ID="Label10" runat="server" Text="<%$ Resources:Messages, Global_AdvancedSearch %>" />
            <asp:LinkButton ID="LbtnAdvanceClose" runat="server" Text="x" OnClick="Search_Click" />
            <asp:Label ID="Label111" runat="server" Text="<%$ Resources:Messages, TaskView_createTime %>" />
            <asp:TextBox ID="TxtCFTime" runat="server" placeholder="yyyy-MM-dd" />
            <asp:TextBox ID="TxtCTTime" runat="server" placeholder="yyyy-MM-dd" />
            <asp:Label ID="Label5" runat="server" Text="<%$ Resources:Messages, TaskLog_startTime %>" />
            <asp:TextBox ID="TxtSFTime" runat="server" placeholder="yyyy-MM-dd" />
            <asp:TextBox ID="TxtSTTime" runat="server" placeholder="yyyy-MM-dd" />
            <asp:Label ID="Label6" runat="server" Text="<%$ Resources:Messages, TaskLog_endTime %>" />
            <asp:TextBox ID="TxtEFTime" runat="server" placeholder="yyyy-MM-dd" />
            <asp:TextBox ID="TxtETTime" runat="server" placeholder="yyyy-MM-dd" />
            <asp:Label ID="Label9" runat="server" Text="<%$ Resources:Messages, Global_Name %>" />
            <asp:TextBox ID="TxtTName" runat="server" />
            <asp:Label ID="Label1" runat="server" Text="<%$ Resources:Messages, TaskView_function %>" />
            <asp:DropDownList ID="DDlistTaskType" runat="server" />
            <asp:LinkButton ID="LbtnClose" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Search_Close %>" OnClick="Search_Click" />
            <asp:LinkButton ID="LbtnSearch" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Search_Search %>" OnClick="Search_Click" />
            <asp:LinkButton ID="LbtnClear" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Search_Clear %>" OnClick="Search_Click" />
        </div>
        <%-- Cells[5] is the kind (GridTaskLog_RowDataBound). --%>
        <YYControls:SmartGridView ID="GridTaskLog" runat="server" CssClass="grid taskLogGrid" AutoGenerateColumns="false" AllowSorting="true"
            OnSorting="GridTaskLog_Sorting" OnRowDataBound="GridTaskLog_RowDataBound">
            <Columns>
                <asp:TemplateField HeaderText="<%$ Resources:Messages, TimeSchedule_repeat %>" SortExpression="Repeat">
                    <ItemTemplate><asp:Image ID="imgTaskType" runat="server" /></ItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="<%$ Resources:Messages, Global_Name %>" SortExpression="TaskName">
                    <ItemTemplate><asp:Label ID="lblName" runat="server" CssClass="taskName" /></ItemTemplate>
                </asp:TemplateField>
                <asp:BoundField DataField="CreateTime" SortExpression="CreateTime" DataFormatString="{0:yyyy-MM-dd HH:mm:ss}" HeaderText="<%$ Resources:Messages, TaskView_createTime %>" />
                <asp:BoundField DataField="StartTime" SortExpression="StartTime" DataFormatString="{0:yyyy-MM-dd HH:mm:ss}" HeaderText="<%$ Resources:Messages, TaskLog_startTime %>" />
                <asp:BoundField DataField="EndTime" SortExpression="EndTime" DataFormatString="{0:yyyy-MM-dd HH:mm:ss}" HeaderText="<%$ Resources:Messages, TaskLog_endTime %>" />
                <asp:BoundField DataField="Kind" SortExpression="Kind" HeaderText="<%$ Resources:Messages, TaskView_function %>" />
                <asp:BoundField DataField="Creator" SortExpression="Creator" HeaderText="<%$ Resources:Messages, TaskView_createBy %>" />
                <asp:TemplateField HeaderText="<%$ Resources:Messages, TaskView_targetDev %>" SortExpression="DeviceCount">
                    <ItemTemplate><asp:LinkButton ID="LbtnDevCount" runat="server" /></ItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="<%$ Resources:Messages, TaskLog_Result %>" SortExpression="Result">
                    <ItemTemplate><asp:Label ID="LabResult" runat="server" CssClass="taskResult" /></ItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField>
                    <ItemTemplate><asp:Image ID="ImgView" runat="server" CssClass="taskView" ImageUrl="~/Images/blank.png" AlternateText="..." /></ItemTemplate>
                </asp:TemplateField>
            </Columns>
        </YYControls:SmartGridView>
        <div class="pagerBar">
            <sel:PageSizeChange ID="PageSizeChangeTaskLog" runat="server" CommonPagerID="CommonPagerTaskLog" />
            <CommonTools:CommonPager ID="CommonPagerTaskLog" runat="server" CssClass="pager" CurrentPageClass="currentPage" CustomSizeId="PageSizeChangeTaskLog" />
        </div>
        <CommonTools:GridViewSortExtender ID="GridViewSortExtender2" runat="server" ExtendeeID="GridTaskLog" />
    </ContentTemplate>
</asp:UpdatePanel>
<%-- The results of a task's runs (showTaskInfo('TaskResult', id, name)). --%>
<div id="TaskResult" class="subWindow Hidden">
    <asp:UpdatePanel ID="UpdatePanel2" runat="server">
        <ContentTemplate>
            <asp:LinkButton ID="LbtnShowResult" runat="server" CssClass="Hidden" OnClick="LbtnShowResult_Click" />
            <sel:TaskInfo ID="TaskInfo1" runat="server" />
        </ContentTemplate>
    </asp:UpdatePanel>
    <a href="#" class="button" onclick="subWindowHide();return false;"><asp:Literal ID="LitClose1" runat="server" Text="<%$ Resources:Messages, Global_Close %>" /></a>
</div>
<%-- A task's schedule and configuration (showTaskInfo('divTaskConfiguration', id)). --%>
<div id="divTaskConfiguration" class="subWindow Hidden">
    <asp:UpdatePanel ID="UpdatePanel3" runat="server">
        <ContentTemplate>
            <asp:LinkButton ID="lbtnShowTaskConfiguration" runat="server" CssClass="Hidden" OnClick="lbtnShowTaskConfiguration_Click" />
            <sel:TaskConfigurationSetting ID="TaskConfigurationSetting1" runat="server" />
        </ContentTemplate>
    </asp:UpdatePanel>
    <a href="#" class="button" onclick="subWindowHide();return false;"><asp:Literal ID="LitClose2" runat="server" Text="<%$ Resources:Messages, Global_Close %>" /></a>
</div>
