<%@ Page Language="C#" MasterPageFile="~/Web/Master/CoreWebMainForRpt.Master" AutoEventWireup="true" CodeBehind="TopnDetail.aspx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Report.TopnDetail" %>
<asp:Content ID="Content2" ContentPlaceHolderID="CoreWebContent" runat="server">
    <div class="reportHeader">
        <asp:Image ID="Image9" runat="server" ImageUrl="~/Images/view.png" AlternateText="" />
        <asp:Label ID="Label1" runat="server" Text="<%$ Resources:Messages, Site_Report_title %>" />: <asp:Label ID="lbTitle" runat="server" CssClass="reportTitle" />
        <asp:LinkButton ID="btnDownload" runat="server" CssClass="button" Text="PDF" OnClick="btnDownload_Click" />
        <asp:LinkButton ID="btnDownloadCsv" runat="server" CssClass="button" Text="CSV" OnClientClick="location.href = location.href + '&download=true&t=csv'; return false;" />
    </div>
    <asp:UpdatePanel ID="UpdatePanel7" runat="server">
        <ContentTemplate>
            <div class="detailBody">
                <div id="wireCpuPanel" runat="server">
                    <h3><asp:Label ID="Label2" runat="server" Text="<%$ Resources:Messages, Report_CpuUtilization %>" /></h3>
                    <YYControls:SmartGridView ID="GridCpu" runat="server" CssClass="grid" AutoGenerateColumns="false">
                        <Columns>
                            <asp:BoundField DataField="DevName" HeaderText="<%$ Resources:Messages, Global_DHeader_SysName %>" />
                            <asp:BoundField DataField="DevIP" HeaderText="<%$ Resources:Messages, Global_DHeader_IP %>" />
                            <asp:BoundField DataField="SensorValue" HeaderText="<%$ Resources:Messages, Global_Percentage %>" />
                        </Columns>
                    </YYControls:SmartGridView>
                </div>
                <div id="wireMemoryPanel" runat="server">
                    <h3><asp:Label ID="Label3" runat="server" Text="<%$ Resources:Messages, Report_MemoryUtilization %>" /></h3>
                    <YYControls:SmartGridView ID="GridMemory" runat="server" CssClass="grid" AutoGenerateColumns="false">
                        <Columns>
                            <asp:BoundField DataField="DevName" HeaderText="<%$ Resources:Messages, Global_DHeader_SysName %>" />
                            <asp:BoundField DataField="DevIP" HeaderText="<%$ Resources:Messages, Global_DHeader_IP %>" />
                            <asp:BoundField DataField="SensorValue" HeaderText="<%$ Resources:Messages, Global_Percentage %>" />
                        </Columns>
                    </YYControls:SmartGridView>
                </div>
                <div id="wireReponseTimePanel" runat="server">
                    <h3><asp:Label ID="Label4" runat="server" Text="<%$ Resources:Messages, Report_ReponseTime %>" /></h3>
                    <YYControls:SmartGridView ID="GridPing" runat="server" CssClass="grid" AutoGenerateColumns="false">
                        <Columns>
                            <asp:BoundField DataField="DevName" HeaderText="<%$ Resources:Messages, Global_DHeader_SysName %>" />
                            <asp:BoundField DataField="DevIP" HeaderText="<%$ Resources:Messages, Global_DHeader_IP %>" />
                            <asp:BoundField DataField="SensorValue" HeaderText="<%$ Resources:Messages, DashTopTenResp_responseTimems %>" />
                        </Columns>
                    </YYControls:SmartGridView>
                </div>
                <div id="wireErrorPacketPanel" runat="server">
                    <h3><asp:Label ID="Label5" runat="server" Text="<%$ Resources:Messages, Report_WireErrorPacket %>" /></h3>
                    <YYControls:SmartGridView ID="GridErrorPacket" runat="server" CssClass="grid" AutoGenerateColumns="false" OnPreRender="GridErrorPacket_PreRender">
                        <Columns>
                            <asp:BoundField DataField="devName" HeaderText="<%$ Resources:Messages, Global_DHeader_SysName %>" />
                            <asp:BoundField DataField="IP" HeaderText="<%$ Resources:Messages, Global_DHeader_IP %>" />
                            <asp:BoundField DataField="devPort" HeaderText="<%$ Resources:Messages, DashTopTenTfc_port %>" />
                            <asp:BoundField DataField="RX" HeaderText="<%$ Resources:Messages, DashTopTenTfc_RXpps %>" />
                            <asp:BoundField DataField="TX" HeaderText="<%$ Resources:Messages, DashTopTenTfc_TXpps %>" />
                            <asp:BoundField DataField="Total" HeaderText="<%$ Resources:Messages, DashTopTenTfc_Totalpps %>" />
                        </Columns>
                    </YYControls:SmartGridView>
                </div>
                <div id="wireThroughputTxPanel" runat="server">
                    <h3><asp:Label ID="Label6" runat="server" Text="<%$ Resources:Messages, Report_WireThroughputTX %>" /></h3>
                    <YYControls:SmartGridView ID="GridTX" runat="server" CssClass="grid" AutoGenerateColumns="false" OnPreRender="GridTX_PreRender">
                        <Columns>
                            <asp:BoundField DataField="devName" HeaderText="<%$ Resources:Messages, Global_DHeader_SysName %>" />
                            <asp:BoundField DataField="IP" HeaderText="<%$ Resources:Messages, Global_DHeader_IP %>" />
                            <asp:BoundField DataField="devPort" HeaderText="<%$ Resources:Messages, DashTopTenTfc_port %>" />
                            <asp:BoundField DataField="TX" HeaderText="<%$ Resources:Messages, DashTopTenTfc_TXbps %>" />
                        </Columns>
                    </YYControls:SmartGridView>
                </div>
                <div id="wireThroughputRxPanel" runat="server">
                    <h3><asp:Label ID="Label7" runat="server" Text="<%$ Resources:Messages, Report_WireThroughputRX %>" /></h3>
                    <YYControls:SmartGridView ID="GridRX" runat="server" CssClass="grid" AutoGenerateColumns="false" OnPreRender="GridRX_PreRender">
                        <Columns>
                            <asp:BoundField DataField="devName" HeaderText="<%$ Resources:Messages, Global_DHeader_SysName %>" />
                            <asp:BoundField DataField="IP" HeaderText="<%$ Resources:Messages, Global_DHeader_IP %>" />
                            <asp:BoundField DataField="devPort" HeaderText="<%$ Resources:Messages, DashTopTenTfc_port %>" />
                            <asp:BoundField DataField="RX" HeaderText="<%$ Resources:Messages, DashTopTenTfc_RXbps %>" />
                        </Columns>
                    </YYControls:SmartGridView>
                </div>
            </div>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
