<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="TimeSchedule.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Select.TimeSchedule" %>
<%@ Register TagPrefix="uc" TagName="SingleTimeSetting" Src="~/Web/Select/SingleTimeSetting.ascx" %>
<%@ Register TagPrefix="uc" TagName="MultiTimeSetting" Src="~/Web/Select/MultiTimeSetting.ascx" %>
<%-- A task's schedule: once (now or at a time) or repeated; the group-by choice serves inventory reports. --%>
<div class="timeSchedule">
    <asp:Label ID="Label5" runat="server" Text="<%$ Resources:Messages, Global_Wizard_TaskInfo %>" />
    <asp:RadioButton ID="RbtnOnce" runat="server" GroupName="taskSchedule" Checked="true" Text="Once" onclick="showSchedulePart(this, 'once');" />
    <asp:RadioButton ID="RbtnRepeat" runat="server" GroupName="taskSchedule" Text="<%$ Resources:Messages, TaskView_repeatTask %>" onclick="showSchedulePart(this, 'repeat');" />
    <div class="schedulePart once"><uc:SingleTimeSetting ID="SingleTimeSetting1" runat="server" /></div>
    <div class="schedulePart repeat Hidden"><uc:MultiTimeSetting ID="MultiTimeSetting1" runat="server" /></div>
    <p><asp:DropDownList ID="DDListGroupBy" runat="server">
        <asp:ListItem Value="None" Text="-" />
        <asp:ListItem Value="ModelName" Text="<%$ Resources:Messages, Global_DHeader_Model %>" />
    </asp:DropDownList></p>
</div>
