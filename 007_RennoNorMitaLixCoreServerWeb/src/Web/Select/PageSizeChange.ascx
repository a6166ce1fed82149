<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="PageSizeChange.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Select.PageSizeChange" %>
<span id="pageSizeChange" runat="server" class="pageSize">
    <asp:DropDownList ID="DDlistPageSize" runat="server" AutoPostBack="true" OnSelectedIndexChanged="DDlistPageSize_SelectedIndexChanged">
        <asp:ListItem Value="20" Text="20" />
        <asp:ListItem Value="50" Text="50" />
        <asp:ListItem Value="100" Text="100" />
    </asp:DropDownList>
    <asp:Label ID="Label10" runat="server" Text="<%$ Resources:Messages, PageSizeChange_PerPage %>" />
</span>
