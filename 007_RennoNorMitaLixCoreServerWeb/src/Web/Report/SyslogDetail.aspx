<%@ Page Language="C#" MasterPageFile="~/Web/Master/CoreWebMainForRpt.Master" AutoEventWireup="true" CodeBehind="SyslogDetail.aspx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Report.SyslogDetail" %>
<asp:Content ID="Content2" ContentPlaceHolderID="CoreWebContent" runat="server">
    <div class="reportHeader">
        <asp:Label ID="Label1" runat="server" Text="<%$ Resources:Messages, Site_Report_title %>" />: <asp:Label ID="lbTitle" runat="server" CssClass="reportTitle" />
        (<asp:Label ID="lbSpan" runat="server" />)
        <asp:LinkButton ID="btnDownload" runat="server" CssClass="button" Text="PDF" OnClick="btnDownload_Click" />
        <asp:LinkButton ID="btnDownloadCsv" runat="server" CssClass="button" Text="CSV" OnClientClick="location.href = location.href + '&download=true&t=csv'; return false;" />
    </div>
    <div class="detailBody">
        <YYControls:SmartGridView ID="GridSyslog" runat="server" CssClass="grid" AutoGenerateColumns="false">
            <Columns>
                <asp:BoundField DataField="DevName" HeaderText="<%$ Resources:Messages, Global_DHeader_SysName %>" />
                <asp:BoundField DataField="DevIP" HeaderText="<%$ Resources:Messages, Global_DHeader_IP %>" />
                <asp:BoundField DataField="Time" HeaderText="<%$ Resources:Messages, TaskView_createTime %>" />
                <asp:BoundField DataField="Severity" HeaderText="<%$ Resources:Messages, SysLog_Search_Severity %>" />
                <asp:BoundField DataField="Message" HeaderText="<%$ Resources:Messages, TrapLog_Header_Message %>" />
            </Columns>
        </YYControls:SmartGridView>
    </div>
</asp:Content>
