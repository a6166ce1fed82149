<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="DropDownImg.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Select.DropDownImg" %>
<%-- A button with a drop-down arrow; the host sets its Text, ToolTip and ClientScript (what a click opens). --%>
<div id="divGroupButton" runat="server" class="dropDownImg">
    <asp:LinkButton ID="LinkButton1" runat="server" CssClass="dropDownBtn" />
</div>
