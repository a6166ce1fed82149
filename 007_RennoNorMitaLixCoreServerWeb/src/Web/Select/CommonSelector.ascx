<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="CommonSelector.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Select.CommonSelector" %>
<%-- All devices or only the ticked ones; HiddenField1 holds the ticked ids (dvc.itemCheck / dvc.allCheck). --%>
<span class="commonSelector">
    <asp:LinkButton ID="LbtnAll" runat="server" CommandName="All" CssClass="comSelOrg" Text="<%$ Resources:Messages, Global_Status_All %>" OnClick="btnChange_Click" />
    <asp:LinkButton ID="LbtnSelect" runat="server" CommandName="Selected" CssClass="comSelOrg" Text="<%$ Resources:Messages, BatchConfig_Select %>" OnClick="btnChange_Click" />
    <asp:HiddenField ID="HiddenField1" runat="server" />
    <asp:HiddenField ID="hfSelectedIds" runat="server" />
    <asp:HiddenField ID="HFMode" runat="server" />
</span>
