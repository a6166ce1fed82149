<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="LargeDataMsg.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Select.LargeDataMsg" %>
<div class="largeDataMsg">
    <asp:Label ID="Label1" runat="server" Text="<%$ Resources:Messages, Global_LargeDataMsg %>" />
</div>
