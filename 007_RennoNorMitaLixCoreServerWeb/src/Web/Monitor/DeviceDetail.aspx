<%@ Page Language="C#" MasterPageFile="~/Master/DviewCoreWeb.Master" AutoEventWireup="true" EnableEventValidation="false" CodeBehind="../../Monitor/DeviceDetail.aspx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Monitor.DeviceDetail" %>
<%@ Register TagPrefix="cw" Namespace="RennoNor.MitaLix.CoreServerWeb.Common" Assembly="RennoNor.MitaLix.CoreServerWeb" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
    <%-- systems.js: the steps of the sensor tab's profile dialog, as on Sensor settings; device.js, after it, keeps its
         own functions of the same names. --%>
    <script type="text/javascript" src="<%= ResolveUrl("~/js/systems.js") %>"></script>
    <script type="text/javascript" src="<%= ResolveUrl("~/js/device.js") %>"></script>
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="CoreWebContent" runat="server">
    <%-- After the master's jQuery and jQuery UI: maintenance.js, the overview's task list as on Task management; the
         sensor profile dialog's buttonset (uiButtonset of systems.js). --%>
    <script type="text/javascript" src="<%= ResolveUrl("~/js/maintenance.js") %>"></script>
    <script type="text/javascript">uiButtonset();</script>
    <asp:UpdatePanel ID="UpdatePanel11" runat="server">
        <ContentTemplate>
            <div class="deviceHeader">
                <asp:Label ID="lblTitle" runat="server" CssClass="deviceTitle" />
                <asp:Label ID="Label1" runat="server" Text="<%$ Resources:Messages, DeviceDetail_updatedOn %>" />
                <asp:Label ID="lblUpdateTime" runat="server" />
                <asp:LinkButton ID="lbtnRefresh" runat="server" CssClass="button" Text="&#8635;" OnClick="lbtnRefresh_Click" />
                <asp:LinkButton ID="lbtnGetDeviceInfo" runat="server" CssClass="button" Text="<%$ Resources:Messages, DeviceDetail_getDevInfo %>" OnClick="lbtnGetDeviceInfo_Click" />
                <asp:LinkButton ID="lbtnSetReboot" runat="server" CssClass="button" Text="<%$ Resources:Messages, DeviceDetail_REBOOT %>" />
                <asp:LinkButton ID="lbtnReboot" runat="server" CssClass="Hidden" OnClick="lbtnReboot_Click" />
                <asp:Button ID="btnGetData" runat="server" CssClass="Hidden" OnClick="btnGetData_Click" />
                <span id="taskProgress" class="taskProgress Hidden"><%= Resources.Messages.Global_Processing %></span>
            </div>
            <div class="deviceTabs">
                <asp:LinkButton ID="lbtnOverview" runat="server" CssClass="deviceTab selectedTitle" Text="<%$ Resources:Messages, DeviceDetail_overView %>" OnClick="lbtnOverview_Click" />
                <asp:LinkButton ID="lbtnManagedAP" runat="server" CssClass="deviceTab" Text="<%$ Resources:Messages, DeviceDetail_wireless %>" OnClick="lbtnManagedAP_Click" />
                <asp:LinkButton ID="lbtnSensors" runat="server" CssClass="deviceTab" Text="<%$ Resources:Messages, DeviceDetail_sensors %>" OnClick="lbtnSensors_Click" />
                <asp:LinkButton ID="lbtnRelatedViews" runat="server" CssClass="deviceTab" Text="<%$ Resources:Messages, DeviceDetail_monitorViews %>" OnClick="lbtnRelatedViews_Click" />
                <asp:LinkButton ID="lbtnLogs" runat="server" CssClass="deviceTab" Text="<%$ Resources:Messages, DeviceDetail_logs %>" OnClick="lbtnLogs_Click" />
                <asp:ImageButton ID="ibtnSetting" runat="server" CssClass="deviceTab" ImageUrl="~/Images/setting.png" AlternateText="<%$ Resources:Messages, DeviceDetail_settings %>" OnClick="ibtnSetting_Click" />
            </div>
            <cw:ViewPanel ID="vpControl" runat="server" />
        </ContentTemplate>
    </asp:UpdatePanel>
    <div id="rebootPrompt" class="subWindow Hidden">
        <span><%= Resources.Messages.DeviceDetail_rebootWaitMsg %></span>
    </div>
</asp:Content>
