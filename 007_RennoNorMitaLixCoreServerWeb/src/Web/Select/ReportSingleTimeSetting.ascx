<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="ReportSingleTimeSetting.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Select.ReportSingleTimeSetting" %>
<%@ Register TagPrefix="uc" TagName="ReportStatisticType" Src="~/Web/Select/ReportStatisticType.ascx" %>
<table class="formTable reportSingleTime">
    <tr>
        <td><asp:Label ID="Label2" runat="server" Text="<%$ Resources:Messages, Global_Wizard_TaskInfoSet %>" /></td>
        <td><asp:DropDownList ID="DDlistExpireTime" runat="server" /> <asp:Label ID="lbTimes" runat="server" Text="<%$ Resources:Messages, Global_Count %>" /></td>
    </tr>
    <tr><td colspan="2"><uc:ReportStatisticType ID="ReportStatisticType1" runat="server" /></td></tr>
    <tr id="trTimeRange" runat="server">
        <td><asp:Label ID="Label3" runat="server" Text="<%$ Resources:Messages, Global_TimeCoverage %>" /></td>
        <td>
            <asp:UpdatePanel ID="UpdatePanel2" runat="server">
                <ContentTemplate>
                    <asp:DropDownList ID="ddlTimeRange" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlTimeRange_SelectedIndexChanged">
                        <asp:ListItem Value="Last 24 Hours" Text="<%$ Resources:Messages, Global_TimeWindow_last24H %>" />
                        <asp:ListItem Value="Today" Text="<%$ Resources:Messages, Global_TimeWindow_Today %>" />
                        <asp:ListItem Value="Yesterday" Text="<%$ Resources:Messages, Global_TimeWindow_Yesterday %>" />
                        <asp:ListItem Value="This Week" Text="<%$ Resources:Messages, Global_TimeWindow_Thisweek %>" />
                        <asp:ListItem Value="Last Week" Text="<%$ Resources:Messages, Global_TimeWindow_Lastweek %>" />
                        <asp:ListItem Value="This Month" Text="<%$ Resources:Messages, Global_TimeWindow_Thismonth %>" />
                        <asp:ListItem Value="Last 7 Days" Text="<%$ Resources:Messages, Global_TimeWindow_Last7Days %>" />
                        <asp:ListItem Value="Last 30 Days" Text="<%$ Resources:Messages, Global_TimeWindow_Last30Days %>" />
                        <asp:ListItem Value="Last Month" Text="<%$ Resources:Messages, Global_TimeWindow_LastMonth %>" />
                        <asp:ListItem Value="Customized Period" Text="<%$ Resources:Messages, Global_TimeWindow_CustomizedPeriod %>" />
                    </asp:DropDownList>
                    <asp:Label ID="Label6" runat="server" Text="&gt;" />
                    <asp:TextBox ID="txtStartDate" runat="server" CssClass="txtStartDate" />
                    <asp:Label ID="Label8" runat="server" Text="-" />
                    <asp:TextBox ID="txtEndDate" runat="server" CssClass="txtEndDate" />
                </ContentTemplate>
            </asp:UpdatePanel>
        </td>
    </tr>
    <tr id="trTimeInterval" runat="server">
        <td><asp:Label ID="Label9" runat="server" Text="<%$ Resources:Messages, DevicePageSensorDataTab_1Min %>" /></td>
        <td>
            <asp:UpdatePanel ID="UpdatePanel1" runat="server">
                <ContentTemplate>
                    <asp:DropDownList ID="ddlTimeInterval" runat="server">
                        <asp:ListItem Value="Half" Text="<%$ Resources:Messages, DevicePageSensorDataTab_30Min %>" />
                        <asp:ListItem Value="TwoH" Text="<%$ Resources:Messages, DevicePageSensorDataTab_2Hour %>" />
                    </asp:DropDownList>
                </ContentTemplate>
            </asp:UpdatePanel>
        </td>
    </tr>
    <tr id="trCircleTime" runat="server" visible="false">
        <td><asp:Label ID="Label4" runat="server" Text="<%$ Resources:Messages, Global_TimeCoverage %>" /></td>
        <td>
            <asp:DropDownList ID="DDlistCoreSvrStore" runat="server">
                <asp:ListItem Value="D1" Text="<%$ Resources:Messages, Global_1D %>" />
                <asp:ListItem Value="D7" Text="<%$ Resources:Messages, Global_7D %>" />
                <asp:ListItem Value="M1" Text="<%$ Resources:Messages, Global_1M %>" />
                <asp:ListItem Value="M3" Text="<%$ Resources:Messages, Global_3M %>" />
                <asp:ListItem Value="M6" Text="<%$ Resources:Messages, Global_6M %>" />
                <asp:ListItem Value="Y1" Text="<%$ Resources:Messages, Global_1Y %>" />
            </asp:DropDownList>
        </td>
    </tr>
    <tr>
        <td><asp:Label ID="Label1" runat="server" Text="<%$ Resources:Messages, Global_View %>" /></td>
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
