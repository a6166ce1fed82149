<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="DevSmyBar.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Select.DevSmyBar" %>
<span id="devSmyBar" runat="server" class="devSmyBar">
    <asp:Label ID="LabName" runat="server" CssClass="smyName" />
    <asp:Label ID="labTotal" runat="server" CssClass="smyTotal" />
    <span id="imgInfo" runat="server" class="smyCounts">
        <asp:Label ID="Label2" runat="server" Text="(" />
        <asp:Image ID="ImgON" runat="server" ToolTip="<%$ Resources:Messages, Global_Status_Online %>" />
        <asp:Label ID="LabOn" runat="server" CssClass="smyOn" />
        <asp:Image ID="ImgOff" runat="server" ToolTip="<%$ Resources:Messages, Global_Status_Offline %>" />
        <asp:Label ID="LabOff" runat="server" CssClass="smyOff" />
        <asp:Image ID="ImgOther" runat="server" />
        <asp:Label ID="LabOther" runat="server" CssClass="smyOther" />
        <asp:Image ID="ImgDisable" runat="server" />
        <asp:Label ID="LabDisable" runat="server" CssClass="smyDisable" />
        <asp:Label ID="Label3" runat="server" Text=")" />
    </span>
</span>
