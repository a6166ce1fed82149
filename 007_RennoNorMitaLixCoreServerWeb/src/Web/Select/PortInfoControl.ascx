<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="PortInfoControl.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Select.PortInfoControl" %>
<div id="divPortInfo" runat="server" class="portInfo Hidden">
    <div class="portName"></div>
    <asp:Label ID="LabRXTitle" runat="server" /> <span class="portRX"></span>
    <asp:Label ID="LabTXTitle" runat="server" /> <span class="portTX"></span>
</div>
