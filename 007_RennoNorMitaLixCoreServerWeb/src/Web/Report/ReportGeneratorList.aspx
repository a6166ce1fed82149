<%@ Page Language="C#" MasterPageFile="~/Master/DviewCoreWeb.Master" AutoEventWireup="true" EnableEventValidation="false" CodeBehind="ReportGeneratorList.aspx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Report.ReportGeneratorList" %>
<%@ Register TagPrefix="uc" TagName="ReportGeneratorList" Src="~/Web/Select/ReportGeneratorList.ascx" %>
<%@ Register TagPrefix="uc" TagName="ReportResultList" Src="~/Web/Select/ReportResultList.ascx" %>
<%@ Register TagPrefix="uc" TagName="ReportGenerator" Src="~/Web/Select/ReportGenerator.ascx" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server" />
<asp:Content ID="Content2" ContentPlaceHolderID="CoreWebContent" runat="server">
    <%-- Left: the report kinds (lbtnName_Click); right: the definitions (pleft) and generated results (pRight) tabs,
         the wizard, the devices a definition applies to and the download choice. --%>
    <input type="hidden" id="reportLayerState" name="reportLayerState" value="<%: Request.Form["reportLayerState"] %>" />
    <script src="<%= ResolveUrl("~/js/report.js") %>" type="text/javascript"></script>
    <input type="hidden" id="reportHandlerUrl" value="<%= ResolveUrl("~/Web/Select/ReportHandler.ashx") %>" />
    <div class="reportMenu">
        <asp:Label ID="Label1" runat="server" Text="<%$ Resources:Messages, Site_Report_title %>" />
        <asp:LinkButton ID="LinkButton1" runat="server" CssClass="Hidden" OnClientClick="return false;" />
        <asp:UpdatePanel ID="UpdatePanel1" runat="server">
            <ContentTemplate>
                <span id="itemStatic" runat="server" class="Hidden"></span>
                <asp:HyperLink ID="hlName" runat="server" CssClass="Hidden" />
                <div id="Div4" runat="server"><asp:LinkButton ID="lbtnMenuInventory" runat="server" CssClass="selectedType" CommandArgument="Inventory" Text="Inventory" OnClick="lbtnName_Click" /></div>
                <span id="itemMoved" runat="server" class="Hidden"></span>
                <div id="Div1" runat="server"><asp:LinkButton ID="lbtnMenuWiredTraffic" runat="server" CommandArgument="WireTraffic" Text="<%$ Resources:Messages, Report_WireThroughputRX %>" OnClick="lbtnName_Click" /></div>
                <div id="Div2" runat="server"><asp:LinkButton ID="lbtnMenuSyslog" runat="server" CommandArgument="Syslog" Text="Syslog" OnClick="lbtnName_Click" /></div>
                <asp:HyperLink ID="HyperLink1" runat="server" CssClass="Hidden" />
                <div id="Div3" runat="server"><asp:LinkButton ID="lbtnMenuTopN" runat="server" CommandArgument="TopN" Text="Top N" OnClick="lbtnName_Click" /></div>
                <asp:LinkButton ID="LinkButton3" runat="server" CssClass="Hidden" OnClientClick="return false;" />
            </ContentTemplate>
        </asp:UpdatePanel>
    </div>
    <div class="reportMain">
        <asp:UpdatePanel ID="UpdatePanel4" runat="server">
            <ContentTemplate>
                <div class="reportTabs">
                    <asp:LinkButton ID="LbtnTrapLog" runat="server" CssClass="selectedTitle" OnClick="TabChange_Click"><asp:Label ID="Label2" runat="server" Text="<%$ Resources:Messages, Report_ReportGeneratorBaseInfo %>" /></asp:LinkButton>
                    <asp:LinkButton ID="LbtnSyslog" runat="server" CssClass="deviceTab" OnClick="TabChange_Click"><asp:Label ID="Label4" runat="server" Text="<%$ Resources:Messages, ReportStateGenerated %>" /></asp:LinkButton>
                </div>
                <asp:Panel ID="pleft" runat="server"><uc:ReportGeneratorList ID="rgList" runat="server" /></asp:Panel>
                <asp:Panel ID="pRight" runat="server" Visible="false"><uc:ReportResultList ID="rrList" runat="server" /></asp:Panel>
            </ContentTemplate>
        </asp:UpdatePanel>
        <asp:UpdatePanel ID="UpdatePanel5" runat="server">
            <ContentTemplate>
                <span id="reportWizardBtn"><asp:LinkButton ID="LbtnShowReportWizard" runat="server" CssClass="button" Text="+" OnClick="LbtnShowReportWizard_Click" /></span>
                <uc:ReportGenerator ID="ReportGenerator1" runat="server" />
            </ContentTemplate>
        </asp:UpdatePanel>
        <asp:UpdatePanel ID="UpdatePanel3" runat="server">
            <ContentTemplate>
                <div id="applyDevicesDiv" class="popup Hidden">
                    <div class="popupTitle"></div>
                    <uc:DevSelector ID="DevSelector1" runat="server" />
                    <a href="#" class="button" onclick="subWindowHide();return false;">x</a>
                </div>
                <div id="applyDevicesReload" class="Hidden"><asp:LinkButton ID="btnShowApplyDevicesList" runat="server" OnClick="btnShowApplyDevicesList_Click" /></div>
                <asp:HiddenField ID="hfSelectReportId" runat="server" />
            </ContentTemplate>
        </asp:UpdatePanel>
        <div id="downloadViewDiv" class="popup Hidden">
            <div class="popupTitle"></div>
            <asp:RadioButton ID="pdf" runat="server" GroupName="downloadType" Checked="true" Text="PDF" />
            <asp:RadioButton ID="csv" runat="server" GroupName="downloadType" Text="CSV" />
            <div id="downloadHideUrlDiv"><asp:HiddenField ID="HideDownloadUrl" runat="server" /></div>
            <asp:LinkButton ID="LinkButton2" runat="server" CssClass="button downloadReport" Text="<%$ Resources:Messages, Global_Download %>" OnClientClick="return downloadReport();" />
            <a href="#" class="button" onclick="subWindowHide();return false;">x</a>
        </div>
    </div>
</asp:Content>
