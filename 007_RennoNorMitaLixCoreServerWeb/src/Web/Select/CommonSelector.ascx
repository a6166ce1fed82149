<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="CommonSelector.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Select.CommonSelector" %>
<span class="commonSelector Hidden">
    <asp:LinkButton ID="LbtnAll" runat="server" Text="<%$ Resources:Messages, Global_Status_All %>" OnClick="btnChange_Click" />
    <asp:LinkButton ID="LbtnSelect" runat="server" OnClick="btnChange_Click" />
</span>
<asp:HiddenField ID="HiddenField1" runat="server" />
<asp:HiddenField ID="hfSelectedIds" runat="server" />
<asp:HiddenField ID="HFMode" runat="server" />
