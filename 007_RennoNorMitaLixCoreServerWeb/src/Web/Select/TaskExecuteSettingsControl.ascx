<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="TaskExecuteSettingsControl.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Select.TaskExecuteSettingsControl" %>
<%-- A task's schedule as read-only text, one block per kind of schedule (the code shows the one that applies). --%>
<div id="divOnceTime" runat="server" class="taskExecute">
    <p><asp:Label ID="Label1" runat="server" Text="<%$ Resources:Messages, TaskView_NextExecuteTime %>" /> <asp:Label ID="lblExecuteTime" runat="server" /></p>
    <p><asp:Label ID="Label8" runat="server" /> <asp:Label ID="lblExpiredAfter" runat="server" /></p>
</div>
<div id="divDaily" runat="server" class="taskExecute">
    <p><asp:Label ID="Label2" runat="server" Text="<%$ Resources:Messages, TaskView_NextExecuteTime %>" /> <asp:Label ID="lblDailyTime" runat="server" /></p>
    <p><asp:Label ID="Label3" runat="server" /> <asp:Label ID="lblDailyEvery" runat="server" /></p>
    <p><asp:Label ID="Label4" runat="server" /> <asp:Label ID="lblDailyFrom" runat="server" /></p>
    <p><asp:Label ID="Label5" runat="server" /> <asp:Label ID="lblDailyTo" runat="server" /></p>
</div>
<div id="divWeekly" runat="server" class="taskExecute">
    <p><asp:Label ID="Label25" runat="server" Text="<%$ Resources:Messages, TaskView_NextExecuteTime %>" /> <asp:Label ID="lblWeeklyTime" runat="server" /></p>
    <p><asp:Label ID="Label14" runat="server" /> <asp:Label ID="lblWeeklyDay" runat="server" /></p>
    <p><asp:Label ID="Label7" runat="server" /> <asp:Label ID="lblWeeklyEvery" runat="server" /></p>
    <p><asp:Label ID="Label10" runat="server" /> <asp:Label ID="lblWeeklyFrom" runat="server" /></p>
    <p><asp:Label ID="Label12" runat="server" /> <asp:Label ID="lblWeeklyTo" runat="server" /></p>
</div>
<div id="divMonthly" runat="server" class="taskExecute">
    <p><asp:Label ID="Label6" runat="server" Text="<%$ Resources:Messages, TaskView_NextExecuteTime %>" /> <asp:Label ID="lblMonthlyTime" runat="server" /></p>
    <p><asp:Label ID="Label11" runat="server" /> <asp:Label ID="lblMonthlyDay" runat="server" /></p>
    <p><asp:Label ID="Label21" runat="server" /> <asp:Label ID="lblMonthlyMonth" runat="server" /></p>
    <p><asp:Label ID="Label17" runat="server" /> <asp:Label ID="lblMonthlyFrom" runat="server" /></p>
    <p><asp:Label ID="Label19" runat="server" /> <asp:Label ID="lblMonthlyTo" runat="server" /></p>
</div>
<div id="divSpecificDays" runat="server" class="taskExecute">
    <p><asp:Label ID="Label15" runat="server" Text="<%$ Resources:Messages, TaskView_NextExecuteTime %>" /> <asp:Label ID="lblSpecificDaysTime" runat="server" /></p>
    <p><asp:Label ID="Label23" runat="server" /> <asp:Label ID="lblSpecificDaysOn" runat="server" /></p>
</div>
