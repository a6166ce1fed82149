<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="SensorSettingDevicesSelectControl.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Select.SensorSettingDevicesSelectControl" %>
<%@ Register TagPrefix="sel" TagName="DevSelector" Src="~/Web/Select/DevSelector.ascx" %>
<asp:UpdatePanel ID="UpdatePanel1" runat="server" UpdateMode="Conditional">
    <ContentTemplate>
        <asp:Panel ID="pnlGeneralInfo" runat="server" CssClass="sensorDevices">
            <sel:DevSelector ID="DevSelector1" runat="server" />
            <span class="Hidden txtSelectPort"><%= Resources.Messages.SensorSetting_selectSPortMsg %></span>
        </asp:Panel>
    </ContentTemplate>
</asp:UpdatePanel>
