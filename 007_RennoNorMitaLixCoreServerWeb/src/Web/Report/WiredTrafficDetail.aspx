<%@ Page Language="C#" MasterPageFile="~/Web/Master/CoreWebMainForRpt.Master" AutoEventWireup="true" CodeBehind="WiredTrafficDetail.aspx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Report.WiredTrafficDetail" %>
<asp:Content ID="Content2" ContentPlaceHolderID="CoreWebContent" runat="server">
    <div class="reportHeader">
        <asp:Label ID="Label1" runat="server" Text="<%$ Resources:Messages, Site_Report_title %>" />: <asp:Label ID="lbTitle" runat="server" CssClass="reportTitle" />
        (<asp:Label ID="lbSpan" runat="server" />)
        <asp:LinkButton ID="btnDownload" runat="server" CssClass="button" Text="PDF" OnClick="btnDownload_Click" />
        <asp:LinkButton ID="btnDownloadCsv" runat="server" CssClass="button" Text="CSV" OnClientClick="location.href = location.href + '&download=true&t=csv'; return false;" />
    </div>
    <div class="detailBody">
        <h3><asp:Label ID="Label2" runat="server" Text="<%$ Resources:Messages, Report_WireThroughputRX %>" /></h3>
        <YYControls:SmartGridView ID="GridTraffic" runat="server" CssClass="grid" AutoGenerateColumns="false">
            <Columns>
                <asp:BoundField DataField="devName" HeaderText="<%$ Resources:Messages, Global_DHeader_SysName %>" />
                <asp:BoundField DataField="IP" HeaderText="<%$ Resources:Messages, Global_DHeader_IP %>" />
                <asp:BoundField DataField="devPort" HeaderText="<%$ Resources:Messages, DashTopTenTfc_port %>" />
                <asp:BoundField DataField="RX" HeaderText="<%$ Resources:Messages, DashTopTenTfc_RXbps %>" />
                <asp:BoundField DataField="TX" HeaderText="<%$ Resources:Messages, DashTopTenTfc_TXbps %>" />
                <asp:BoundField DataField="Total" HeaderText="<%$ Resources:Messages, DashTopTenTfc_Totalbps %>" />
            </Columns>
        </YYControls:SmartGridView>
    </div>
</asp:Content>
