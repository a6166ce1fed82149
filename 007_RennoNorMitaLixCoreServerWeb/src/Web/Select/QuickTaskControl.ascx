<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="QuickTaskControl.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Select.QuickTaskControl" %>
<div class="formRow">
    <asp:Label ID="LabStatusTitle" runat="server" />
    <asp:RadioButtonList ID="RblStatus" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow" />
</div>
<asp:Panel ID="PServer" runat="server" CssClass="formRow">
    <asp:Label ID="LabServerTitle" runat="server" />
    <asp:TextBox ID="TxtServer" runat="server" />
</asp:Panel>
<asp:Panel ID="PPort" runat="server" CssClass="formRow">
    <asp:Label ID="LabPortTitle" runat="server" />
    <asp:TextBox ID="TxtPort" runat="server" />
</asp:Panel>
