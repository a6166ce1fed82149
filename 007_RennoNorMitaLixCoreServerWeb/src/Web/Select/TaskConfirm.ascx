<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="TaskConfirm.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Select.TaskConfirm" %>
<%@ Register TagPrefix="uc" TagName="TaskExecuteSettingsControl" Src="~/Web/Select/TaskExecuteSettingsControl.ascx" %>
<%@ Register TagPrefix="uc" TagName="TaskConfigInfoControl" Src="~/Web/Select/TaskConfigInfoControl.ascx" %>
<%@ Register TagPrefix="uc" TagName="DevSelector2" Src="~/Web/Select/DevSelector2.ascx" %>
<%-- A task's confirmation: name, description, schedule, what it sets and its devices (report wizards add a title and
     the grouping). --%>
<div id="taskConfim" runat="server" class="taskConfirm">
    <p><asp:Label ID="Label5" runat="server" Text="<%$ Resources:Messages, Global_Wizard_Confirm %>" /> <asp:Label ID="LabConfirmTitle" runat="server" /></p>
    <p><asp:Label ID="Label1" runat="server" Text="<%$ Resources:Messages, Global_Name %>" />: <asp:Label ID="LabTName" runat="server" CssClass="confirmName" /></p>
    <p><asp:Label ID="Label2" runat="server" Text="<%$ Resources:Messages, Global_Description %>" />: <asp:Label ID="LabTDesc" runat="server" /></p>
    <p><asp:Label ID="Label3" runat="server" Text="<%$ Resources:Messages, Global_Wizard_TaskInfoSet %>" /></p>
    <uc:TaskExecuteSettingsControl ID="TaskTimeCtrl" runat="server" />
    <p><asp:Label ID="LabGroupBy" runat="server" Visible="false" /></p>
    <p><asp:Label ID="LabCfg" runat="server" Text="<%$ Resources:Messages, TaskView_function %>" /></p>
    <div id="cfgDiv" runat="server"><uc:TaskConfigInfoControl ID="TaskCfgCtrl" runat="server" /></div>
    <p><asp:Label ID="LabDevs" runat="server" Text="<%$ Resources:Messages, TaskView_targetDev %>" /></p>
    <uc:DevSelector2 ID="DevTaskCtrl" runat="server" />
</div>
