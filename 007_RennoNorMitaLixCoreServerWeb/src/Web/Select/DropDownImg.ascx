<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="DropDownImg.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Select.DropDownImg" %>
<span class="dropDownImg">
    <asp:LinkButton ID="LinkButton1" runat="server" CssClass="button" />
    <span id="divGroupButton" runat="server" class="dropDownButtons"></span>
</span>
