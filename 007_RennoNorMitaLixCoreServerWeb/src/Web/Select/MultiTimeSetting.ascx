<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="MultiTimeSetting.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Select.MultiTimeSetting" %>
<div class="formRow">
    <asp:Label ID="Label1" runat="server" Text="<%$ Resources:Messages, TimeSchedule_repeat %>" />
    <asp:DropDownList ID="DownListRepeatSel" runat="server" CssClass="repeatSel" onchange="showRepeatKind(this)">
        <asp:ListItem Value="Daily" Text="<%$ Resources:Messages, MultiTimeSetting_Daily %>" />
        <asp:ListItem Value="Weekly" Text="<%$ Resources:Messages, MultiTimeSetting_Weekly %>" />
        <asp:ListItem Value="Monthly" Text="<%$ Resources:Messages, MultiTimeSetting_Monthly %>" />
        <asp:ListItem Value="Specific" Text="<%$ Resources:Messages, MultiTimeSetting_Specific %>" />
    </asp:DropDownList>
</div>
<div class="formRow repeatKind repeat_Daily">
    <asp:Label ID="Label2" runat="server" Text="<%$ Resources:Messages, TaskExecuteSettings_repeatEvery %>" />
    <asp:TextBox ID="TxtEveryDay" runat="server" Text="1" />
    <asp:Label ID="Label12" runat="server" Text="<%$ Resources:Messages, TaskExecuteSettings_Days %>" />
</div>
<div class="formRow repeatKind repeat_Weekly Hidden">
    <asp:Label ID="Label3" runat="server" Text="<%$ Resources:Messages, TaskExecuteSettings_repeatEvery %>" />
    <asp:TextBox ID="TxtEveryWeek" runat="server" Text="1" />
    <asp:Label ID="Label13" runat="server" Text="<%$ Resources:Messages, TaskExecuteSettings_Weeks %>" />
    <asp:Label ID="Label6" runat="server" />
    <asp:CheckBoxList ID="CkBoxListWeek" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow">
        <asp:ListItem Value="1" Text="<%$ Resources:Messages, Global_Monday %>" />
        <asp:ListItem Value="2" Text="<%$ Resources:Messages, Global_Tuesday %>" />
        <asp:ListItem Value="3" Text="<%$ Resources:Messages, Global_Wednesday %>" />
        <asp:ListItem Value="4" Text="<%$ Resources:Messages, Global_Thursday %>" />
        <asp:ListItem Value="5" Text="<%$ Resources:Messages, Global_Friday %>" />
        <asp:ListItem Value="6" Text="<%$ Resources:Messages, Global_Saturday %>" />
        <asp:ListItem Value="7" Text="<%$ Resources:Messages, Global_Sunday %>" />
    </asp:CheckBoxList>
    <asp:Label ID="Label9" runat="server" />
</div>
<div class="formRow repeatKind repeat_Monthly Hidden">
    <asp:Label ID="Label4" runat="server" />
    <asp:DropDownList ID="DownListSelMonth" runat="server">
        <asp:ListItem Value="AllMonth" Text="<%$ Resources:Messages, Global_Status_All %>" />
        <asp:ListItem Value="SelMonth" Text="<%$ Resources:Messages, BatchConfig_Select %>" />
    </asp:DropDownList>
    <asp:CheckBoxList ID="CkBoxListMonthes" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow">
        <asp:ListItem Value="1" Text="<%$ Resources:Messages, Global_Jan %>" /><asp:ListItem Value="2" Text="<%$ Resources:Messages, Global_Feb %>" />
        <asp:ListItem Value="3" Text="<%$ Resources:Messages, Global_Mar %>" /><asp:ListItem Value="4" Text="<%$ Resources:Messages, Global_Apr %>" />
        <asp:ListItem Value="5" Text="<%$ Resources:Messages, Global_May %>" /><asp:ListItem Value="6" Text="<%$ Resources:Messages, Global_Jun %>" />
        <asp:ListItem Value="7" Text="<%$ Resources:Messages, Global_Jul %>" /><asp:ListItem Value="8" Text="<%$ Resources:Messages, Global_Aug %>" />
        <asp:ListItem Value="9" Text="<%$ Resources:Messages, Global_Sep %>" /><asp:ListItem Value="10" Text="<%$ Resources:Messages, Global_Oct %>" />
        <asp:ListItem Value="11" Text="<%$ Resources:Messages, Global_Nov %>" /><asp:ListItem Value="12" Text="<%$ Resources:Messages, Global_Dec %>" />
    </asp:CheckBoxList>
    <asp:Label ID="Label14" runat="server" />
    <asp:Label ID="Label7" runat="server" />
    <asp:DropDownList ID="DownListSelDayRep" runat="server">
        <asp:ListItem Value="AllDays" Text="<%$ Resources:Messages, Global_Status_All %>" />
        <asp:ListItem Value="SelDays" Text="<%$ Resources:Messages, BatchConfig_Select %>" />
    </asp:DropDownList>
    <asp:CheckBoxList ID="CkBoxListDays" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow">
        <asp:ListItem Value="1" Text="1" /><asp:ListItem Value="2" Text="2" /><asp:ListItem Value="3" Text="3" /><asp:ListItem Value="4" Text="4" />
        <asp:ListItem Value="5" Text="5" /><asp:ListItem Value="6" Text="6" /><asp:ListItem Value="7" Text="7" /><asp:ListItem Value="8" Text="8" />
        <asp:ListItem Value="9" Text="9" /><asp:ListItem Value="10" Text="10" /><asp:ListItem Value="11" Text="11" /><asp:ListItem Value="12" Text="12" />
        <asp:ListItem Value="13" Text="13" /><asp:ListItem Value="14" Text="14" /><asp:ListItem Value="15" Text="15" /><asp:ListItem Value="16" Text="16" />
        <asp:ListItem Value="17" Text="17" /><asp:ListItem Value="18" Text="18" /><asp:ListItem Value="19" Text="19" /><asp:ListItem Value="20" Text="20" />
        <asp:ListItem Value="21" Text="21" /><asp:ListItem Value="22" Text="22" /><asp:ListItem Value="23" Text="23" /><asp:ListItem Value="24" Text="24" />
        <asp:ListItem Value="25" Text="25" /><asp:ListItem Value="26" Text="26" /><asp:ListItem Value="27" Text="27" /><asp:ListItem Value="28" Text="28" />
        <asp:ListItem Value="29" Text="29" /><asp:ListItem Value="30" Text="30" /><asp:ListItem Value="31" Text="31" />
        <asp:ListItem Value="Last" Text="<%$ Resources:Messages, TaskExecuteSettings_LastDay %>" />
    </asp:CheckBoxList>
    <asp:Label ID="Label32" runat="server" />
</div>
<div class="formRow repeatKind repeat_Specific Hidden">
    <asp:Label ID="Label8" runat="server" />
    <asp:TextBox ID="TxtDates" runat="server" Text="<%$ Resources:Messages, MultiTimeSetting_chooseDays %>" />
    <asp:Label ID="Label15" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel4" runat="server" UpdateMode="Conditional">
        <ContentTemplate>
            <asp:Calendar ID="CalendarMulti" runat="server" OnPreRender="CalendarMulti_PreRender" />
            <asp:LinkButton ID="LbtnPostBack" runat="server" CssClass="Hidden" OnClick="LbtnPostBack_Click" />
        </ContentTemplate>
    </asp:UpdatePanel>
</div>
<div class="formRow">
    <asp:Label ID="Label5" runat="server" Text="<%$ Resources:Messages, TaskExecuteSettings_execTime %>" />
    <asp:TextBox ID="TxtExecute" runat="server" placeholder="HH:mm" />
</div>
<div class="formRow">
    <asp:Label ID="Label10" runat="server" Text="<%$ Resources:Messages, TaskExecuteSettings_from %>" />
    <asp:TextBox ID="TxtStartDate" runat="server" placeholder="yyyy-MM-dd" />
    <asp:Label ID="Label11" runat="server" Text="<%$ Resources:Messages, TaskExecuteSettings_to %>" />
    <asp:RadioButton ID="RBtnTaskEndNever" runat="server" GroupName="taskEnd" Checked="true" Text="<%$ Resources:Messages, TaskExecuteSettings_neverEnd %>" />
    <asp:RadioButton ID="RBtnTaskEndOnDay" runat="server" GroupName="taskEnd" />
    <asp:TextBox ID="TxtEndDate" runat="server" placeholder="yyyy-MM-dd" />
</div>
