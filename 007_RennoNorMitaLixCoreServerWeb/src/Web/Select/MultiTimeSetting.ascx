<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="MultiTimeSetting.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Select.MultiTimeSetting" %>
<div class="multiTime">
    <asp:Label ID="Label1" runat="server" Text="<%$ Resources:Messages, MultiTimeSetting_Repeats %>" />
    <asp:DropDownList ID="DownListRepeatSel" runat="server" CssClass="repeatSel" onchange="showRepeat(this)">
        <asp:ListItem Value="Daily" Text="<%$ Resources:Messages, MultiTimeSetting_Daily %>" />
        <asp:ListItem Value="Weekly" Text="<%$ Resources:Messages, MultiTimeSetting_Weekly %>" />
        <asp:ListItem Value="Monthly" Text="<%$ Resources:Messages, MultiTimeSetting_Monthly %>" />
        <asp:ListItem Value="Specific" Text="<%$ Resources:Messages, MultiTimeSetting_Specific %>" />
    </asp:DropDownList>
    <div class="repeatDaily">
        <asp:Label ID="Label2" runat="server" Text="<%$ Resources:Messages, TaskExecuteSettings_repeatEvery %>" />
        <asp:TextBox ID="TxtEveryDay" runat="server" Text="1" />
        <asp:Label ID="Label12" runat="server" Text="<%$ Resources:Messages, TaskExecuteSettings_Days %>" />
    </div>
    <div class="repeatWeekly Hidden">
        <asp:Label ID="Label3" runat="server" Text="<%$ Resources:Messages, TaskExecuteSettings_repeatEvery %>" />
        <asp:TextBox ID="TxtEveryWeek" runat="server" Text="1" />
        <asp:Label ID="Label13" runat="server" Text="<%$ Resources:Messages, TaskExecuteSettings_Weeks %>" />
        <asp:Label ID="Label6" runat="server" Text="<%$ Resources:Messages, MultiTimeSetting_On %>" />
        <asp:CheckBoxList ID="CkBoxListWeek" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow" CssClass="weekDays">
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
    <div class="repeatMonthly Hidden">
        <asp:Label ID="Label4" runat="server" Text="<%$ Resources:Messages, TaskExecuteSettings_repeatMonth %>" />
        <asp:DropDownList ID="DownListSelMonth" runat="server">
            <asp:ListItem Value="AllMonth" Text="<%$ Resources:Messages, MultiTimeSetting_AllMonths %>" />
            <asp:ListItem Value="PartialMonth" Text="<%$ Resources:Messages, MultiTimeSetting_PartialMonths %>" />
        </asp:DropDownList>
        <asp:CheckBoxList ID="CkBoxListMonthes" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow">
            <asp:ListItem Value="1" /><asp:ListItem Value="2" /><asp:ListItem Value="3" /><asp:ListItem Value="4" /><asp:ListItem Value="5" /><asp:ListItem Value="6" />
            <asp:ListItem Value="7" /><asp:ListItem Value="8" /><asp:ListItem Value="9" /><asp:ListItem Value="10" /><asp:ListItem Value="11" /><asp:ListItem Value="12" />
        </asp:CheckBoxList>
        <asp:Label ID="Label14" runat="server" />
        <asp:Label ID="Label7" runat="server" Text="<%$ Resources:Messages, TaskExecuteSettings_repeatDay %>" />
        <asp:DropDownList ID="DownListSelDayRep" runat="server">
            <asp:ListItem Value="AllDays" Text="<%$ Resources:Messages, MultiTimeSetting_AllDays %>" />
            <asp:ListItem Value="PartialDays" Text="<%$ Resources:Messages, MultiTimeSetting_PartialDays %>" />
        </asp:DropDownList>
        <asp:CheckBoxList ID="CkBoxListDays" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow" />
        <asp:Label ID="Label32" runat="server" />
    </div>
    <div class="repeatSpecific Hidden">
        <asp:Label ID="Label8" runat="server" Text="<%$ Resources:Messages, MultiTimeSetting_Specific %>" />
        <asp:TextBox ID="TxtDates" runat="server" Text="<%$ Resources:Messages, MultiTimeSetting_chooseDays %>" />
        <asp:Label ID="Label15" runat="server" />
        <asp:UpdatePanel ID="UpdatePanel4" runat="server">
            <ContentTemplate>
                <asp:Calendar ID="CalendarMulti" runat="server" OnPreRender="CalendarMulti_PreRender" />
                <asp:LinkButton ID="LbtnPostBack" runat="server" CssClass="Hidden" OnClick="LbtnPostBack_Click" />
            </ContentTemplate>
        </asp:UpdatePanel>
    </div>
    <asp:Label ID="Label5" runat="server" Text="<%$ Resources:Messages, TaskExecuteSettings_repeatTime %>" />
    <asp:TextBox ID="TxtExecute" runat="server" CssClass="execTime" Text="00:00" placeholder="HH:mm" />
    <asp:Label ID="Label10" runat="server" Text="<%$ Resources:Messages, MultiTimeSetting_StartsOn %>" />
    <asp:TextBox ID="TxtStartDate" runat="server" CssClass="startDate" placeholder="yyyy-MM-dd" />
    <asp:Label ID="Label11" runat="server" Text="<%$ Resources:Messages, MultiTimeSetting_Ends %>" />
    <asp:RadioButton ID="RBtnTaskEndNever" runat="server" GroupName="taskEnd" Checked="true" Text="<%$ Resources:Messages, MultiTimeSetting_Never %>" />
    <asp:RadioButton ID="RBtnTaskEndOnDay" runat="server" GroupName="taskEnd" />
    <asp:TextBox ID="TxtEndDate" runat="server" placeholder="yyyy-MM-dd" />
</div>
