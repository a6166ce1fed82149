<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="QuickTaskControl.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Select.QuickTaskControl" %>
<div class="quickTask">
    <asp:Image ID="Image1" runat="server" ImageUrl="~/Images/view.png" AlternateText="" />
    <asp:Label ID="lblIPStatus" runat="server" />
    <p><asp:Label ID="LabStatusTitle" runat="server" /> <asp:RadioButtonList ID="RblStatus" runat="server" RepeatLayout="Flow" /></p>
    <asp:Panel ID="PServer" runat="server"><asp:Label ID="LabServerTitle" runat="server" /> <asp:TextBox ID="TxtServer" runat="server" /></asp:Panel>
    <asp:Panel ID="PPort" runat="server"><asp:Label ID="LabPortTitle" runat="server" /> <asp:TextBox ID="TxtPort" runat="server" /></asp:Panel>
</div>
