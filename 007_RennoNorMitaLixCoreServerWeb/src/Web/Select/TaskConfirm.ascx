<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="TaskConfirm.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Select.TaskConfirm" %>
<%@ Register TagPrefix="sel" TagName="TaskExecuteSettingsControl" Src="TaskExecuteSettingsControl.ascx" %>
<%@ Register TagPrefix="sel" TagName="TaskConfigInfoControl" Src="TaskConfigInfoControl.ascx" %>
<%@ Register TagPrefix="sel" TagName="DevSelector2" Src="DevSelector2.ascx" %>
<div id="taskConfim" runat="server" class="taskConfirm">
    <asp:Label ID="Label5" runat="server" Text="<%$ Resources:Messages, BatchConfig_Information %>" CssClass="sectionTitle" />
    <div><asp:Label ID="Label1" runat="server" Text="<%$ Resources:Messages, Global_Name %>" /> <asp:Label ID="LabTName" runat="server" CssClass="confirmName" /></div>
    <div><asp:Label ID="Label2" runat="server" Text="<%$ Resources:Messages, Global_Description %>" /> <asp:Label ID="LabTDesc" runat="server" /></div>
    <asp:Label ID="Label3" runat="server" Text="<%$ Resources:Messages, TimeSchedule_schedule %>" CssClass="sectionTitle" />
    <sel:TaskExecuteSettingsControl ID="TaskTimeCtrl" runat="server" IsConfirm="true" />
    <asp:Label ID="LabCfg" runat="server" Text="<%$ Resources:Messages, TaskConfirm_configSet %>" CssClass="sectionTitle" />
    <div id="cfgDiv" runat="server"><sel:TaskConfigInfoControl ID="TaskCfgCtrl" runat="server" /></div>
    <asp:Label ID="LabDevs" runat="server" Text="<%$ Resources:Messages, TaskView_targetDev %>" CssClass="sectionTitle" />
    <sel:DevSelector2 ID="DevTaskCtrl" runat="server" />
</div>
