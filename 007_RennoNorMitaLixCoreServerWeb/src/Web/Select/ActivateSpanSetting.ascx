<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="ActivateSpanSetting.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Select.ActivateSpanSetting" %>
<div class="formRow">
    <asp:Label ID="Label2" runat="server" Text="<%$ Resources:Messages, SingleTimeSetting_ExpireAfter %>" />
    <asp:DropDownList ID="DDlistExpireTime" runat="server" />
    <asp:Label ID="lbTimes" runat="server" Text="<%$ Resources:Messages, SingleTimeSetting_Mins %>" />
</div>
