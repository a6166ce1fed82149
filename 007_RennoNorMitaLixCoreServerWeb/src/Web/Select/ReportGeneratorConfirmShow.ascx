<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="ReportGeneratorConfirmShow.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Select.ReportGeneratorConfirmShow" %>
<%@ Register TagPrefix="uc" TagName="TaskExecuteSettingsControl" Src="~/Web/Select/TaskExecuteSettingsControl.ascx" %>
<%@ Register TagPrefix="uc" TagName="ReportSingleTimeSetting" Src="~/Web/Select/ReportSingleTimeSetting.ascx" %>
<%@ Register TagPrefix="uc" TagName="ReportMultiTimeSetting" Src="~/Web/Select/ReportMultiTimeSetting.ascx" %>
<div id="taskConfim" runat="server" class="taskConfirm">
    <p><asp:Label ID="Label5" runat="server" Text="<%$ Resources:Messages, Report_ReportGeneratorBaseInfo %>" /></p>
    <div id="reportSettingDiv" runat="server" class="taskInfoPart">
        <uc:ReportSingleTimeSetting ID="RST" runat="server" />
        <uc:ReportMultiTimeSetting ID="RMT" runat="server" />
    </div>
    <div id="taskSettingDiv" runat="server">
        <uc:TaskExecuteSettingsControl ID="ExecuteSettingsControl1" runat="server" />
        <p><asp:Label ID="Label1" runat="server" Text="<%$ Resources:Messages, Global_View %>" />
            <asp:CheckBox ID="cbTable" runat="server" Checked="true" Enabled="false" /><asp:Label ID="lbTable" runat="server" Text="<%$ Resources:Messages, Report_DisplayModeTable %>" /></p>
        <p><asp:Label ID="Label2" runat="server" Text="<%$ Resources:Messages, Global_DHeader_Model %>" />
            <asp:DropDownList ID="DownListGroupBy" runat="server" Enabled="false">
                <asp:ListItem Value="None" Text="-" />
                <asp:ListItem Value="ModelName" Text="<%$ Resources:Messages, Global_DHeader_Model %>" />
            </asp:DropDownList></p>
    </div>
</div>
