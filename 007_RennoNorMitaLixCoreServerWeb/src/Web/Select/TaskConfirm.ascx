<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="TaskConfirm.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Select.TaskConfirm" %>
<%@ Register TagPrefix="sel" TagName="DevSelector2" Src="~/Web/Select/DevSelector2.ascx" %>
<%@ Register TagPrefix="sel" TagName="TaskExecuteSettingsControl" Src="~/Web/Select/TaskExecuteSettingsControl.ascx" %>
<%@ Register TagPrefix="sel" TagName="TaskConfigInfoControl" Src="~/Web/Select/TaskConfigInfoControl.ascx" %>
<div id="taskConfim" runat="server" class="taskConfirm">
    <asp:Label ID="LabConfirmTitle" runat="server" CssClass="confirmTitle" />
    <asp:Label ID="Label5" runat="server" CssClass="sectionTitle" Text="<%$ Resources:Messages, ConfigManagement_taskName %>" />
    <div class="formRow"><asp:Label ID="Label1" runat="server" Text="<%$ Resources:Messages, ConfigManagement_taskName %>" /> <asp:Label ID="LabTName" runat="server" CssClass="confirmName" /></div>
    <div class="formRow"><asp:Label ID="Label2" runat="server" Text="<%$ Resources:Messages, Global_Description %>" /> <asp:Label ID="LabTDesc" runat="server" /></div>
    <asp:Label ID="Label3" runat="server" CssClass="sectionTitle" Text="<%$ Resources:Messages, TimeSchedule_schedule %>" />
    <sel:TaskExecuteSettingsControl ID="TaskTimeCtrl" runat="server" IsConfirm="true" />
    <asp:Label ID="LabGroupBy" runat="server" Visible="false" />
    <asp:Label ID="LabCfg" runat="server" CssClass="sectionTitle" Text="<%$ Resources:Messages, UCConfigRestore_configurationFile %>" />
    <div id="cfgDiv" runat="server"><sel:TaskConfigInfoControl ID="TaskCfgCtrl" runat="server" /></div>
    <asp:Label ID="LabDevs" runat="server" CssClass="sectionTitle" Text="<%$ Resources:Messages, SelectDevs %>" />
    <sel:DevSelector2 ID="DevTaskCtrl" runat="server" />
</div>
