<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="ReportTimeSchedule.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Select.ReportTimeSchedule" %>
<%@ Register TagPrefix="uc" TagName="ReportSingleTimeSetting" Src="~/Web/Select/ReportSingleTimeSetting.ascx" %>
<%@ Register TagPrefix="uc" TagName="ReportMultiTimeSetting" Src="~/Web/Select/ReportMultiTimeSetting.ascx" %>
<div id="timeSchedule" class="timeSchedule">
    <asp:Label ID="Label5" runat="server" Text="<%$ Resources:Messages, Global_Wizard_TaskInfo %>" />
    <asp:RadioButton ID="RbtnOnce" runat="server" GroupName="reportSchedule" Checked="true" Text="Once" onclick="showSchedulePart(this, 'once');" />
    <asp:RadioButton ID="RbtnRepeat" runat="server" GroupName="reportSchedule" Text="<%$ Resources:Messages, TaskView_repeatTask %>" onclick="showSchedulePart(this, 'repeat');" />
    <div class="schedulePart once"><uc:ReportSingleTimeSetting ID="ReportSingleTimeSetting1" runat="server" /></div>
    <div class="schedulePart repeat Hidden"><uc:ReportMultiTimeSetting ID="ReportMultiTimeSetting1" runat="server" /></div>
</div>
