<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="CommonSelector.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Select.CommonSelector" %>
<span class="commonSelector">
    <asp:LinkButton ID="LbtnAll" runat="server" CommandName="All" Text="<%$ Resources:Messages, Global_All %>" OnClick="btnChange_Click" />
    <asp:LinkButton ID="LbtnSelect" runat="server" CommandName="Selected" Text="<%$ Resources:Messages, Global_Selected %>" OnClick="btnChange_Click" />
    <asp:HiddenField ID="HiddenField1" runat="server" />
    <asp:HiddenField ID="hfSelectedIds" runat="server" />
    <asp:HiddenField ID="HFMode" runat="server" />
</span>
