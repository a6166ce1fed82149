<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="DevSmyBar.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Select.DevSmyBar" %>
<div id="devSmyBar" runat="server" class="devSmyBar">
    <asp:Label ID="LabName" runat="server" />
    <asp:Label ID="labTotal" runat="server" />
    <span id="imgInfo" runat="server">
        <asp:Label ID="Label2" runat="server" Text="(" />
        <asp:Image ID="ImgON" runat="server" ImageUrl="~/Images/alertOk.png" ToolTip="<%$ Resources:Messages, Global_Status_Online %>" /><asp:Label ID="LabOn" runat="server" />
        <asp:Image ID="ImgOff" runat="server" ImageUrl="~/Images/alertError.png" ToolTip="<%$ Resources:Messages, Global_Status_Offline %>" /><asp:Label ID="LabOff" runat="server" />
        <asp:Image ID="ImgOther" runat="server" ImageUrl="~/Images/alertInfo.png" ToolTip="<%$ Resources:Messages, Global_Status_Unknown %>" /><asp:Label ID="LabOther" runat="server" />
        <asp:Image ID="ImgDisable" runat="server" /><asp:Label ID="LabDisable" runat="server" />
        <asp:Label ID="Label3" runat="server" Text=")" />
    </span>
</div>
