<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="TaskConfigurationSetting.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Select.TaskConfigurationSetting" %>
<%@ Register TagPrefix="sel" TagName="TaskConfigInfoControl" Src="TaskConfigInfoControl.ascx" %>
<%@ Register TagPrefix="sel" TagName="TaskExecuteSettingsControl" Src="TaskExecuteSettingsControl.ascx" %>
<sel:TaskExecuteSettingsControl ID="ExecuteSettingsControl1" runat="server" />
<asp:Panel ID="pnlConfigSetting" runat="server">
    <asp:Label ID="Label9" runat="server" Text="<%$ Resources:Messages, BatchConfig_configTemplate %>" CssClass="sectionTitle" />
    <sel:TaskConfigInfoControl ID="ConfigInfoControl1" runat="server" />
</asp:Panel>
