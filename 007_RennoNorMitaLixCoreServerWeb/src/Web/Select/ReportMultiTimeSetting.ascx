<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="ReportMultiTimeSetting.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Select.ReportMultiTimeSetting" %>
<%@ Register TagPrefix="uc" TagName="ReportStatisticType" Src="~/Web/Select/ReportStatisticType.ascx" %>
<table class="formTable reportMultiTime">
    <tr><td colspan="2"><uc:ReportStatisticType ID="ReportStatisticType1" runat="server" /></td></tr>
    <tr>
        <td><asp:Label ID="Label1" runat="server" Text="<%$ Resources:Messages, TaskView_repeatTask %>" /></td>
        <td>
            <asp:DropDownList ID="DownListRepeatSel" runat="server" CssClass="repeatSel" onchange="repeatSelChange($(this));">
                <asp:ListItem Value="Daily" Text="Daily" />
                <asp:ListItem Value="Weekly" Text="Weekly" />
                <asp:ListItem Value="Monthly" Text="Monthly" />
            </asp:DropDownList>
        </td>
    </tr>
    <tr>
        <td><asp:Label ID="Label2" runat="server" Text="<%$ Resources:Messages, TaskView_NextExecuteTime %>" /></td>
        <td>
            <asp:Label ID="lbDaily" runat="server" CssClass="repeatDaily" Text="Daily" />
            <asp:Label ID="lbWeekly" runat="server" CssClass="repeatWeekly Hidden" Text="Weekly" />
            <asp:Label ID="lbMonthly" runat="server" CssClass="repeatMonthly Hidden" Text="Monthly" />
            <asp:TextBox ID="TxtExecute" runat="server" Text="03:00" />
        </td>
    </tr>
    <tr>
        <td id="trTimeIntervalLb" runat="server"><asp:Label ID="Label9" runat="server" Text="<%$ Resources:Messages, DevicePageSensorDataTab_1Min %>" /></td>
        <td id="trTimeInterval" runat="server">
            <asp:DropDownList ID="ddlTimeInterval" runat="server">
                <asp:ListItem Value="Half" Text="<%$ Resources:Messages, DevicePageSensorDataTab_30Min %>" />
                <asp:ListItem Value="TwoH" Text="<%$ Resources:Messages, DevicePageSensorDataTab_2Hour %>" />
                <asp:ListItem Value="Day" Text="<%$ Resources:Messages, DevicePageSensorDataTab_1Day %>" />
                <asp:ListItem Value="OneMin" Text="<%$ Resources:Messages, DevicePageSensorDataTab_1Min %>" />
            </asp:DropDownList>
        </td>
    </tr>
    <tr>
        <td><asp:Label ID="Label4" runat="server" Text="<%$ Resources:Messages, Global_TimeCoverage %>" /></td>
        <td>
            <asp:TextBox ID="txtStartTime" runat="server" Visible="false" />
            <asp:RadioButton ID="radOff" runat="server" GroupName="repeatEnd" Checked="true" /><asp:Label ID="Label5" runat="server" Text="-" />
            <asp:RadioButton ID="radOn" runat="server" GroupName="repeatEnd" /><asp:Label ID="Label6" runat="server" Text="&lt;" />
            <asp:TextBox ID="txtEndTime" runat="server" placeholder="yyyy-MM-dd" /><asp:Label ID="Label7" runat="server" />
        </td>
    </tr>
    <tr>
        <td></td>
        <td>
            <asp:UpdatePanel ID="UpdatePanel" runat="server">
                <ContentTemplate>
                    <asp:CheckBox ID="cbTable" runat="server" AutoPostBack="true" OnCheckedChanged="cbTable_CheckedChanged" />
                    <asp:Label ID="lbTable" runat="server" Text="<%$ Resources:Messages, Report_DisplayModeTable %>" />
                    <asp:CheckBox ID="cbChart" runat="server" AutoPostBack="true" OnCheckedChanged="cbChart_CheckedChanged" />
                    <asp:Label ID="lbChart" runat="server" Text="<%$ Resources:Messages, Report_DisplayModeChart %>" />
                </ContentTemplate>
            </asp:UpdatePanel>
        </td>
    </tr>
</table>
