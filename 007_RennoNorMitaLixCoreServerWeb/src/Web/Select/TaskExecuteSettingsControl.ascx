<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="TaskExecuteSettingsControl.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Select.TaskExecuteSettingsControl" %>
<div class="taskExecute">
    <div id="divOnceTime" runat="server">
        <asp:Label ID="Label1" runat="server" Text="<%$ Resources:Messages, TaskExecuteSettings_execTime %>" />
        <asp:Label ID="lblExecuteTime" runat="server" CssClass="executeTime" />
        <asp:Label ID="Label8" runat="server" Text="<%$ Resources:Messages, SingleTimeSetting_ExpireAfter %>" />
        <asp:Label ID="lblExpiredAfter" runat="server" />
    </div>
    <div id="divDaily" runat="server">
        <asp:Label ID="Label2" runat="server" Text="<%$ Resources:Messages, MultiTimeSetting_Daily %>" />
        <asp:Label ID="lblDailyTime" runat="server" />
        <asp:Label ID="Label3" runat="server" Text="<%$ Resources:Messages, TaskExecuteSettings_repeatEvery %>" />
        <asp:Label ID="lblDailyEvery" runat="server" />
        <asp:Label ID="Label4" runat="server" Text="<%$ Resources:Messages, TaskExecuteSettings_from %>" />
        <asp:Label ID="lblDailyFrom" runat="server" />
        <asp:Label ID="Label5" runat="server" Text="<%$ Resources:Messages, TaskExecuteSettings_to %>" />
        <asp:Label ID="lblDailyTo" runat="server" />
    </div>
    <div id="divWeekly" runat="server">
        <asp:Label ID="Label25" runat="server" Text="<%$ Resources:Messages, MultiTimeSetting_Weekly %>" />
        <asp:Label ID="lblWeeklyTime" runat="server" CssClass="weeklyTime" />
        <asp:Label ID="Label14" runat="server" Text="<%$ Resources:Messages, TaskExecuteSettings_repeatOn %>" />
        <asp:Label ID="lblWeeklyDay" runat="server" CssClass="weeklyDay" />
        <asp:Label ID="Label7" runat="server" Text="<%$ Resources:Messages, TaskExecuteSettings_repeatEvery %>" />
        <asp:Label ID="lblWeeklyEvery" runat="server" />
        <asp:Label ID="Label10" runat="server" Text="<%$ Resources:Messages, TaskExecuteSettings_from %>" />
        <asp:Label ID="lblWeeklyFrom" runat="server" />
        <asp:Label ID="Label12" runat="server" Text="<%$ Resources:Messages, TaskExecuteSettings_to %>" />
        <asp:Label ID="lblWeeklyTo" runat="server" />
    </div>
    <div id="divMonthly" runat="server">
        <asp:Label ID="Label6" runat="server" Text="<%$ Resources:Messages, MultiTimeSetting_Monthly %>" />
        <asp:Label ID="lblMonthlyTime" runat="server" />
        <asp:Label ID="Label11" runat="server" Text="<%$ Resources:Messages, TaskExecuteSettings_repeatOn %>" />
        <asp:Label ID="lblMonthlyDay" runat="server" />
        <asp:Label ID="Label21" runat="server" Text="<%$ Resources:Messages, TaskExecuteSettings_repeatMonth %>" />
        <asp:Label ID="lblMonthlyMonth" runat="server" />
        <asp:Label ID="Label17" runat="server" Text="<%$ Resources:Messages, TaskExecuteSettings_from %>" />
        <asp:Label ID="lblMonthlyFrom" runat="server" />
        <asp:Label ID="Label19" runat="server" Text="<%$ Resources:Messages, TaskExecuteSettings_to %>" />
        <asp:Label ID="lblMonthlyTo" runat="server" />
    </div>
    <div id="divSpecificDays" runat="server">
        <asp:Label ID="Label15" runat="server" Text="<%$ Resources:Messages, MultiTimeSetting_Specific %>" />
        <asp:Label ID="lblSpecificDaysTime" runat="server" />
        <asp:Label ID="Label23" runat="server" Text="<%$ Resources:Messages, TaskExecuteSettings_repeatOn %>" />
        <asp:Label ID="lblSpecificDaysOn" runat="server" />
    </div>
</div>
