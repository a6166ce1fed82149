<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="DevicePaneBaselControl.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.AbstractDevices.DevicePanel.DevicePaneBaselControl" %>
<div class="devicePanel">
    <asp:Repeater ID="RptPorts" runat="server" OnItemDataBound="RptPorts_ItemDataBound">
        <ItemTemplate><asp:Panel ID="PPort" runat="server" /></ItemTemplate>
    </asp:Repeater>
</div>
