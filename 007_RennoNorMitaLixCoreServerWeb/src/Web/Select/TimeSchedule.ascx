<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="TimeSchedule.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Select.TimeSchedule" %>
<%@ Register TagPrefix="sel" TagName="SingleTimeSetting" Src="SingleTimeSetting.ascx" %>
<%@ Register TagPrefix="sel" TagName="MultiTimeSetting" Src="MultiTimeSetting.ascx" %>
<div class="timeSchedule">
    <asp:Label ID="Label5" runat="server" Text="<%$ Resources:Messages, TimeSchedule_schedule %>" />
    <asp:RadioButton ID="RbtnOnce" runat="server" GroupName="schedule" CssClass="rbOnce" Checked="true" Text="<%$ Resources:Messages, TimeSchedule_once %>" onclick="showSchedule(this)" />
    <asp:RadioButton ID="RbtnRepeat" runat="server" GroupName="schedule" CssClass="rbRepeat" Text="<%$ Resources:Messages, TimeSchedule_repeat %>" onclick="showSchedule(this)" />
    <div class="onceSetting"><sel:SingleTimeSetting ID="SingleTimeSetting1" runat="server" /></div>
    <div class="repeatSetting Hidden"><sel:MultiTimeSetting ID="MultiTimeSetting1" runat="server" /></div>
</div>
