<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="OnAndOffButtonControl.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Select.OnAndOffButtonControl" %>
<span class="onAndOff">
    <asp:LinkButton ID="ImgOn" runat="server" OnClick="ImgOn_Click"><asp:Image ID="imgOn1" runat="server" AlternateText="ON" /><asp:Label ID="lblOn1" runat="server" /></asp:LinkButton>
    <asp:LinkButton ID="ImgOff" runat="server" OnClick="ImgOff_Click"><asp:Image ID="imgOff1" runat="server" AlternateText="OFF" /><asp:Label ID="lblOff1" runat="server" /></asp:LinkButton>
</span>
