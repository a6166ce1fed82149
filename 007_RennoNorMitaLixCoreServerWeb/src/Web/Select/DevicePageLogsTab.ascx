<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="DevicePageLogsTab.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Select.DevicePageLogsTab" %>
<%@ Register TagPrefix="sel" TagName="ExportToCsv" Src="ExportToCsv.ascx" %>
<%@ Register TagPrefix="uc" TagName="TrapLog" Src="~/Web/Select/TrapLog.ascx" %>
<%@ Register TagPrefix="uc" TagName="Syslog" Src="~/Web/Select/Syslog.ascx" %>
<asp:UpdatePanel ID="UpdatePanel4" runat="server">
    <ContentTemplate>
        <div class="listBar">
            <asp:Label ID="Label1" runat="server" />
            <asp:LinkButton ID="lbtnTrapLog" runat="server" CssClass="comSelOrg" Text="<%$ Resources:Messages, MonitorLog_trapLog %>" OnClick="lbtnTrapLog_Click" />
            <asp:LinkButton ID="lbtnSyslog" runat="server" CssClass="comSelSed" Enabled="false" Text="<%$ Resources:Messages, MonitorLog_sysLog %>" OnClick="lbtnSyslog_Click" />
            <asp:Label ID="Label3" runat="server" Text="<%$ Resources:Messages, DevicePageLogsTab_timeWindow %>" />
            <asp:DropDownList ID="ddlTimeRange" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlTimeRange_SelectedIndexChanged">
                <asp:ListItem Text="<%$ Resources:Messages, DevicePageSensorDataTab_1Day %>" Value="1440" />
                <asp:ListItem Text="<%$ Resources:Messages, DevicePageSensorDataTab_2Hour %>" Value="120" />
                <asp:ListItem Text="<%$ Resources:Messages, DevicePageSensorDataTab_30Min %>" Value="30" />
            </asp:DropDownList>
            <asp:Label ID="Label6" runat="server" Text="<%$ Resources:Messages, DevicePageLogsTab_start %>" />
            <asp:TextBox ID="txtStartDate" runat="server" />
            <asp:Label ID="Label8" runat="server" Text="<%$ Resources:Messages, DevicePageLogsTab_end %>" />
            <asp:TextBox ID="txtEndDate" runat="server" />
            <asp:LinkButton ID="btnOK" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_OK %>" OnClick="btnOK_Click" />
            <sel:ExportToCsv ID="ExportToCsv3" runat="server" />
        </div>
        <asp:Panel ID="pnlTrapLog" runat="server" Style="display:none">
            <uc:TrapLog ID="TrapLog1" runat="server" />
        </asp:Panel>
        <asp:Panel ID="pnlSyslog" runat="server" Style="display:block">
            <uc:Syslog ID="Syslog1" runat="server" />
        </asp:Panel>
    </ContentTemplate>
</asp:UpdatePanel>
