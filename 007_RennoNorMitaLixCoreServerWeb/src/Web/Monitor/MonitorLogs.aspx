<%@ Page Language="C#" MasterPageFile="~/Master/DviewCoreWeb.Master" AutoEventWireup="true" CodeBehind="../../Monitor/MonitorLogs.aspx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Monitor.MonitorLogs" Title="<%$ Resources:Messages, MonitorLog %>" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
    <script src="<%= ResolveUrl("~/js/monitor.js") %>" type="text/javascript"></script>
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="CoreWebContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel4" runat="server">
        <ContentTemplate>
            <div class="tabBar">
                <asp:LinkButton ID="LbtnTrapLog" runat="server" CssClass="deviceTab selectedTitle" Text="<%$ Resources:Messages, MonitorLog_trapLog %>" OnClick="TabChange_Click" />
                <asp:LinkButton ID="LbtnSyslog" runat="server" CssClass="deviceTab" Text="<%$ Resources:Messages, MonitorLog_sysLog %>" OnClick="TabChange_Click" />
            </div>
            <asp:Panel ID="PTrapLog" runat="server" CssClass="trapLogPanel">
                <uc:TrapLog ID="TrapLogCtrl" runat="server" />
            </asp:Panel>
            <asp:Panel ID="PSyslog" runat="server" Visible="false">
                <uc:Syslog ID="SyslogCtrl" runat="server" />
            </asp:Panel>
        </ContentTemplate>
    </asp:UpdatePanel>
    <script type="text/javascript">
        // The trap tab's search box offers trap descriptions; it is drawn anew by each partial postback.
        $(function () {
            Sys.WebForms.PageRequestManager.getInstance().add_endRequest(function () { trapKeywordSearch($('.trapLogPanel .searchText')); });
            trapKeywordSearch($('.trapLogPanel .searchText'));
        });
    </script>
</asp:Content>
