<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="FirmwareFile.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Select.FirmwareFile" %>
<div class="firmwareFile">
    <asp:Label ID="lblTitle" runat="server" Text="<%$ Resources:Messages, UCConfigRestore_fileName %>" />
    <asp:Label ID="lblFileName" runat="server" />
</div>
