<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="IPControl.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Select.IPControl" %>
<span id="ipValidateBorder" runat="server" class="ipInput-border">
    <input id="TxtIP1" runat="server" type="text" maxlength="3" class="ipPart" />.<input id="TxtIP2" runat="server" type="text" maxlength="3" class="ipPart" />.<input id="TxtIP3" runat="server" type="text" maxlength="3" class="ipPart" />.<input id="TxtIP4" runat="server" type="text" maxlength="3" class="ipPart" />
</span>
