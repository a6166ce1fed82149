<%@ Page Language="C#" MasterPageFile="~/Master/DviewCoreWeb.Master" AutoEventWireup="true" CodeBehind="../../Monitor/EventView.aspx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Monitor.EventView" Title="<%$ Resources:Messages, EventView %>" %>
<%@ Register TagPrefix="uc" TagName="SystemEvt" Src="~/Web/Select/SystemEvt.ascx" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
    <script src="<%= ResolveUrl("~/js/monitor.js") %>" type="text/javascript"></script>
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="CoreWebContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel3" runat="server">
        <ContentTemplate>
            <div class="listBar">
                <asp:Label ID="Label1" runat="server" Text="<%$ Resources:Messages, EventView_show %>" />
                <asp:LinkButton ID="LbtnUnread" runat="server" CssClass="comSelSed1" Text="<%$ Resources:Messages, EventView_activeEvents %>" OnClick="TabChange_Click" />
                <asp:LinkButton ID="LbtnRead" runat="server" CssClass="comSelOrg1" Text="<%$ Resources:Messages, EventView_acknowledgeEvents %>" OnClick="TabChange_Click" />
            </div>
            <div class="tabBar">
                <asp:LinkButton ID="LbtnDevEvt" runat="server" CssClass="deviceTab selectedTitle" Text="<%$ Resources:Messages, Global_Event_Device %>" OnClick="LbtnEvtChange_Click" />
                <asp:LinkButton ID="LbtnSysEvt" runat="server" CssClass="deviceTab" Text="<%$ Resources:Messages, Global_Event_System %>" OnClick="LbtnEvtChange_Click" />
            </div>
            <asp:Panel ID="PDevEvt" runat="server">
                <uc:DevEvt ID="DevEventCtrl" runat="server" />
            </asp:Panel>
            <asp:Panel ID="PSysEvt" runat="server" Visible="false">
                <uc:SystemEvt ID="SysEvtCtrl" runat="server" />
            </asp:Panel>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
