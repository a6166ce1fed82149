<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="FirmwareFile.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Select.FirmwareFile" %>
<div class="formRow">
    <asp:Label ID="lblTitle" runat="server" Text="<%$ Resources:Messages, FirmwareManagement_FirmFile %>" />
    <asp:Label ID="lblFileName" runat="server" CssClass="fileName" />
</div>
