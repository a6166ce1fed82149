<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="QuickTaskControl.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Select.QuickTaskControl" %>
<div class="quickTask">
    <asp:Label ID="LabStatusTitle" runat="server" />
    <asp:RadioButtonList ID="RblStatus" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow">
        <asp:ListItem Value="On" Text="On" />
        <asp:ListItem Value="Off" Text="Off" />
    </asp:RadioButtonList>
    <asp:Panel ID="PServer" runat="server">
        <asp:Label ID="LabServerTitle" runat="server" />
        <asp:TextBox ID="TxtServer" runat="server" />
    </asp:Panel>
    <asp:Panel ID="PPort" runat="server">
        <asp:Label ID="LabPortTitle" runat="server" />
        <asp:TextBox ID="TxtPort" runat="server" />
    </asp:Panel>
</div>
