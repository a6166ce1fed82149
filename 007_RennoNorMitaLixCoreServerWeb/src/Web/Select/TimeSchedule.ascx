<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="TimeSchedule.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Select.TimeSchedule" %>
<%@ Register TagPrefix="sel" TagName="SingleTimeSetting" Src="~/Web/Select/SingleTimeSetting.ascx" %>
<%@ Register TagPrefix="sel" TagName="MultiTimeSetting" Src="~/Web/Select/MultiTimeSetting.ascx" %>
<div class="timeSchedule">
    <div class="formRow">
        <asp:Label ID="Label5" runat="server" Text="<%$ Resources:Messages, TimeSchedule_schedule %>" />
        <asp:RadioButton ID="RbtnOnce" runat="server" GroupName="schedule" Checked="true" Text="<%$ Resources:Messages, TimeSchedule_once %>" onclick="showTimeSchedule(this, true)" />
        <asp:RadioButton ID="RbtnRepeat" runat="server" GroupName="schedule" Text="<%$ Resources:Messages, TimeSchedule_repeat %>" onclick="showTimeSchedule(this, false)" />
    </div>
    <div class="onceSetting"><sel:SingleTimeSetting ID="SingleTimeSetting1" runat="server" /></div>
    <div class="repeatSetting Hidden"><sel:MultiTimeSetting ID="MultiTimeSetting1" runat="server" /></div>
    <%-- The group-by choice serves inventory reports (TimeSchedule.Report.cs). --%>
    <div class="formRow"><asp:DropDownList ID="DDListGroupBy" runat="server">
        <asp:ListItem Value="None" Text="-" />
        <asp:ListItem Value="ModelName" Text="<%$ Resources:Messages, Global_DHeader_Model %>" />
    </asp:DropDownList></div>
</div>
