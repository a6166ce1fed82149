<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="SingleTimeSetting.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Select.SingleTimeSetting" %>
<div class="singleTime">
    <asp:Label ID="lbExeTime" runat="server" Text="<%$ Resources:Messages, TaskExecuteSettings_execTime %>" />
    <asp:RadioButton ID="rbImme" runat="server" GroupName="exeTime" CssClass="rbImme" Checked="true" Text="<%$ Resources:Messages, TaskExecuteSettings_immediate %>" />
    <asp:RadioButton ID="RbtnSpecificTime" runat="server" GroupName="exeTime" CssClass="rbSpecific" />
    <asp:TextBox ID="txtTime" runat="server" placeholder="yyyy-MM-dd HH:mm" />
    <asp:Label ID="Label2" runat="server" Text="<%$ Resources:Messages, SingleTimeSetting_ExpireAfter %>" />
    <asp:DropDownList ID="DDlistExpireTime" runat="server" />
    <asp:Label ID="lbTimes" runat="server" Text="<%$ Resources:Messages, SingleTimeSetting_Mins %>" />
</div>
