<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="DropDownImg.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Select.DropDownImg" %>
<div id="divGroupButton" runat="server" class="dropDownImg">
    <asp:LinkButton ID="LinkButton1" runat="server" OnClientClick="return false;" />
</div>
