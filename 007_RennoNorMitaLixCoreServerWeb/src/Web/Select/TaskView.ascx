<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="TaskView.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Select.TaskView" %>
<%@ Register TagPrefix="sel" TagName="ExportToCsv" Src="ExportToCsv.ascx" %>
<%@ Register TagPrefix="sel" TagName="FilterMsgBar" Src="FilterMsgBar.ascx" %>
<%@ Register TagPrefix="sel" TagName="PageSizeChange" Src="PageSizeChange.ascx" %>
<%@ Register TagPrefix="sel" TagName="SearchControl" Src="SearchControl.ascx" %>
<asp:UpdatePanel ID="UpdatePanelPeriod" runat="server">
    <ContentTemplate>
        <div class="listBar">
            <span id="scppid" runat="server">
                <sel:SearchControl ID="SearchCtrlPeriod" runat="server" OnSearch="Search_Click" />
                <a href="#" class="button" onclick="toggleAdvSearchDiv('advanceTaskSearch');return false;"><asp:Literal ID="LitAdv" runat="server" Text="<%$ Resources:Messages, Global_AdvancedSearch %>" /></a>
            </span>
            <asp:Label ID="LabTaskCount" runat="server" CssClass="taskCount" />
            <sel:ExportToCsv ID="ExportToCsv1" runat="server" />
        </div>
        <sel:FilterMsgBar ID="FilterMsgBar1" runat="server" />
        <div id="advanceTaskSearch" class="advanceSearch Hidden">
            <asp:Label ID="Label10" runat="server" Text="<%$ Resources:Messages, Global_AdvancedSearch %>" />
            <asp:LinkButton ID="LbtnAdvanceClose" runat="server" Text="x" OnClick="Search_Click" />
            <asp:Label ID="Label5" runat="server" Text="<%$ Resources:Messages, Global_DHeader_Status %>" />
            <asp:DropDownList ID="ddlStatus" runat="server" />
            <asp:Label ID="Label111" runat="server" Text="<%$ Resources:Messages, TaskView_createTime %>" />
            <asp:TextBox ID="TxtPCFTime" runat="server" placeholder="yyyy-MM-dd" />
            <asp:TextBox ID="TxtPCTTime" runat="server" placeholder="yyyy-MM-dd" />
            <asp:Label ID="Label9" runat="server" Text="<%$ Resources:Messages, Global_Name %>" />
            <asp:TextBox ID="TxtTName" runat="server" />
            <asp:Label ID="Label1" runat="server" Text="<%$ Resources:Messages, TaskView_function %>" />
            <asp:DropDownList ID="DDlistPTaskType" runat="server" />
            <asp:LinkButton ID="LbtnClose" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Search_Close %>" OnClick="Search_Click" />
            <asp:LinkButton ID="LbtnSearch" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Search_Search %>" OnClick="Search_Click" />
            <asp:LinkButton ID="LbtnClear" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Search_Clear %>" OnClick="Search_Click" />
        </div>
        <%-- Cells[3] is the state and Cells[7] the kind (TaskView2_RowDataBound). --%>
        <YYControls:SmartGridView ID="GridPeriodTask" runat="server" CssClass="grid taskGrid" AutoGenerateColumns="false" AllowSorting="true"
            DataKeyNames="_id" OnSorting="GridPeriodTask_Sorting" OnRowDataBound="GridPeriodTask_RowDataBound">
            <Columns>
                <asp:TemplateField>
                    <HeaderTemplate><asp:CheckBox ID="all" runat="server" /></HeaderTemplate>
                    <ItemTemplate>
                        <asp:CheckBox ID="item" runat="server" />
                        <asp:Image ID="itemImg" runat="server" ImageUrl="~/Images/blank.png" />
                        <asp:HiddenField ID="HiddenItem" runat="server" />
                    </ItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="<%$ Resources:Messages, TimeSchedule_repeat %>" SortExpression="Repeat">
                    <ItemTemplate><asp:Image ID="imgTaskType" runat="server" /></ItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="<%$ Resources:Messages, Global_Name %>" SortExpression="TaskName">
                    <ItemTemplate><asp:Label ID="lblName" runat="server" CssClass="taskName" /></ItemTemplate>
                </asp:TemplateField>
                <asp:BoundField DataField="State" SortExpression="State" HeaderText="<%$ Resources:Messages, Global_DHeader_Status %>" ItemStyle-CssClass="taskState" />
                <asp:BoundField DataField="CreateTime" SortExpression="CreateTime" DataFormatString="{0:yyyy-MM-dd HH:mm:ss}" HeaderText="<%$ Resources:Messages, TaskView_createTime %>" />
                <asp:TemplateField HeaderText="<%$ Resources:Messages, TaskView_targetDev %>" SortExpression="DeviceCount">
                    <%-- A link to the task's devices where the page lists them (Task management); no link on a device page (DevID). --%>
                    <ItemTemplate><a class="taskDevs"<%# DevID != null ? "" : " href=\"#\" onclick=\"showApplyDevices('" + Eval("_id") + "');return false;\"" %>><asp:Label ID="LbtnDevCount" runat="server" /></a></ItemTemplate>
                </asp:TemplateField>
                <asp:BoundField DataField="Creator" SortExpression="Creator" HeaderText="<%$ Resources:Messages, TaskView_createBy %>" />
                <asp:BoundField DataField="Kind" SortExpression="Kind" HeaderText="<%$ Resources:Messages, TaskView_function %>" />
                <asp:BoundField DataField="NextExecTime" SortExpression="NextExecTime" DataFormatString="{0:yyyy-MM-dd HH:mm}" HeaderText="<%$ Resources:Messages, TaskView_NextExecuteTime %>" />
                <asp:BoundField DataField="LastExecResult" SortExpression="LastExecResult" HeaderText="<%$ Resources:Messages, TaskView_lastResult %>" />
                <asp:TemplateField>
                    <ItemTemplate>
                        <a href="#" class="taskStateAction<%# Eval("State").ToString() == "Active" || Eval("State").ToString() == "Pause" ? "" : " Hidden" %>"
                            data-state="<%# Eval("State") %>" data-pause="<%# GetGlobalResourceObject("Messages", "TaskView_PAUSE") %>" data-active="<%# GetGlobalResourceObject("Messages", "TaskView_ACTIVE") %>"
                            onclick="setTaskState(this,'<%# Eval("_id") %>');return false;"><%# GetGlobalResourceObject("Messages", Eval("State").ToString() == "Active" ? "TaskView_PAUSE" : "TaskView_ACTIVE") %></a>
                    </ItemTemplate>
                </asp:TemplateField>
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
