<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="FirmwareFile.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Select.FirmwareFile" %>
<p><asp:Label ID="lblTitle" runat="server" />: <asp:Label ID="lblFileName" runat="server" /></p>
