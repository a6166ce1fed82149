<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="SearchControl.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Select.SearchControl" %>
<div id="SearchDiv" runat="server" class="searchBar">
    <asp:DropDownList ID="DDListField" runat="server" Visible="false" />
    <asp:TextBox ID="TxtSearch" runat="server" CssClass="searchText" />
    <asp:LinkButton ID="LbtnSearch" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Search_Search %>" OnClick="LbtnSearch_Click" />
    <asp:LinkButton ID="LbtnClear" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Search_Clear %>" Visible="false" OnClick="LbtnClear_Click" />
    <asp:LinkButton ID="LbtnClose" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Search_Close %>" Visible="false" OnClick="LbtnClear_Click" />
    <asp:LinkButton ID="LbtnAdv" runat="server" Text="<%$ Resources:Messages, Global_AdvancedSearch %>" Visible="false" />
    <asp:LinkButton ID="LbtnAdv2" runat="server" Text="<%$ Resources:Messages, Global_AdvancedSearch %>" Visible="false" OnClientClick="return false;" />
</div>
