<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="Dashloading.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Select.Dashloading" %>
<div class="dashLoading Hidden">
    <asp:Image ID="ImgLoading" runat="server" ImageUrl="~/Images/loading.gif" AlternateText="" />
    <asp:Label ID="LabLoad" runat="server" Text="<%$ Resources:Messages, Global_Loading %>" />
</div>
