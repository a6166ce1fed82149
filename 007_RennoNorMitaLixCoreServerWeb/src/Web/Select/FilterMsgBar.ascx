<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="FilterMsgBar.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Select.FilterMsgBar" %>
<div id="filtermsgBar" runat="server" class="filterBar" visible="false">
    <asp:Label ID="LabFilterMsg" runat="server" />
    <asp:LinkButton ID="LbtnClearFilter" runat="server" Text="x" OnClick="LbtnClearFilter_Click" />
</div>
