<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="FilterMsgBar.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Select.FilterMsgBar" %>
<div id="filtermsgBar" runat="server" class="filterMsgBar">
    <asp:Label ID="LabFilterMsg" runat="server" />
    <asp:LinkButton ID="LbtnClearFilter" runat="server" CssClass="button" Text="<%$ Resources:Messages, FilterMsgBar_Clear %>" OnClick="LbtnClearFilter_Click" />
</div>
