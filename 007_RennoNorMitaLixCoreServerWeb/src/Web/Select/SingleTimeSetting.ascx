<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="SingleTimeSetting.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Select.SingleTimeSetting" %>
<div class="singleTimeSetting">
    <p><asp:Label ID="lbExeTime" runat="server" Text="<%$ Resources:Messages, TaskView_NextExecuteTime %>" />
        <asp:RadioButton ID="rbImme" runat="server" GroupName="singleTime" Checked="true" Text="Now" />
        <asp:RadioButton ID="RbtnSpecificTime" runat="server" GroupName="singleTime" />
        <asp:TextBox ID="txtTime" runat="server" placeholder="yyyy-MM-dd HH:mm" /></p>
    <p><asp:Label ID="Label2" runat="server" Text="<%$ Resources:Messages, Global_Wizard_TaskInfoSet %>" />
        <asp:DropDownList ID="DDlistExpireTime" runat="server" /> <asp:Label ID="lbTimes" runat="server" Text="<%$ Resources:Messages, Global_Count %>" /></p>
</div>
