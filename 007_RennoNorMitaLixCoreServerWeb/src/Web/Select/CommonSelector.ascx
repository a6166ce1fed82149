<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="CommonSelector.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Select.CommonSelector" %>
<%-- The selector of a grid's rows: the ids checked (HiddenField1, kept by the grid's check box scripts) and the
     mode of the list, every row or the selected ones (HFMode). --%>
<span class="comSelector">
    <asp:LinkButton ID="LbtnAll" runat="server" CommandName="All" Text="<%$ Resources:Messages, Global_Status_All %>" OnClick="btnChange_Click" />
    <asp:LinkButton ID="LbtnSelect" runat="server" CommandName="Selected" Text="<%$ Resources:Messages, SelectDevs %>" OnClick="btnChange_Click" />
    <asp:HiddenField ID="HiddenField1" runat="server" />
    <asp:HiddenField ID="hfSelectedIds" runat="server" />
    <asp:HiddenField ID="HFMode" runat="server" />
</span>
