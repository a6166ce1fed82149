<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="ReportGeneratorConfirm.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Select.ReportGeneratorConfirm" %>
<%@ Register TagPrefix="uc" TagName="DevSelector" Src="~/Web/Select/DevSelector.ascx" %>
<%@ Register TagPrefix="uc" TagName="ReportSingleTimeSetting" Src="~/Web/Select/ReportSingleTimeSetting.ascx" %>
<%@ Register TagPrefix="uc" TagName="ReportMultiTimeSetting" Src="~/Web/Select/ReportMultiTimeSetting.ascx" %>
<div id="taskConfim" runat="server" class="taskConfirm">
    <p><asp:Label ID="Label5" runat="server" Text="<%$ Resources:Messages, Report_ReportGeneratorBaseInfo %>" /></p>
    <p><asp:Label ID="Label1" runat="server" Text="<%$ Resources:Messages, Global_Name %>" />: <asp:Label ID="LabTName" runat="server" CssClass="confirmName" /></p>
    <p><asp:Label ID="Label2" runat="server" Text="<%$ Resources:Messages, Global_Description %>" />: <asp:Label ID="LabTDesc" runat="server" /></p>
    <div class="taskInfoPart">
        <uc:ReportSingleTimeSetting ID="ReportSingleTimeSetting1" runat="server" />
        <uc:ReportMultiTimeSetting ID="ReportMultiTimeSetting1" runat="server" />
    </div>
    <p><asp:Label ID="LabDevs" runat="server" Text="<%$ Resources:Messages, TaskView_targetDev %>" /></p>
    <uc:DevSelector ID="DevSelector1" runat="server" />
</div>
