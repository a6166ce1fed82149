<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="MultiTimeSetting.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Select.MultiTimeSetting" %>
<div class="multiTimeSetting">
    <p><asp:Label ID="Label1" runat="server" Text="<%$ Resources:Messages, TaskView_repeatTask %>" />
        <asp:DropDownList ID="DownListRepeatSel" runat="server">
            <asp:ListItem Value="Daily" Text="Daily" />
            <asp:ListItem Value="Weekly" Text="Weekly" />
            <asp:ListItem Value="Monthly" Text="Monthly" />
            <asp:ListItem Value="Specific" Text="Specific" />
        </asp:DropDownList></p>
    <p><asp:Label ID="Label2" runat="server" Text="Daily" /> <asp:TextBox ID="TxtEveryDay" runat="server" Text="1" /> <asp:Label ID="Label12" runat="server" /></p>
    <p><asp:Label ID="Label3" runat="server" Text="Weekly" /> <asp:TextBox ID="TxtEveryWeek" runat="server" Text="1" /> <asp:Label ID="Label13" runat="server" /></p>
    <p><asp:Label ID="Label4" runat="server" Text="Monthly" />
        <asp:DropDownList ID="DownListSelMonth" runat="server"><asp:ListItem Value="AllMonth" Text="All" /><asp:ListItem Value="SelMonth" Text="-" /></asp:DropDownList>
        <asp:CheckBoxList ID="CkBoxListMonthes" runat="server" RepeatLayout="Flow" /> <asp:Label ID="Label14" runat="server" /></p>
    <p><asp:Label ID="Label5" runat="server" Text="<%$ Resources:Messages, TaskView_NextExecuteTime %>" /> <asp:TextBox ID="TxtExecute" runat="server" Text="03:00" /></p>
    <p><asp:Label ID="Label6" runat="server" /> <asp:CheckBoxList ID="CkBoxListWeek" runat="server" RepeatLayout="Flow" /> <asp:Label ID="Label9" runat="server" /></p>
    <p><asp:Label ID="Label7" runat="server" />
        <asp:DropDownList ID="DownListSelDayRep" runat="server"><asp:ListItem Value="AllDays" Text="All" /><asp:ListItem Value="SelDays" Text="-" /></asp:DropDownList>
        <asp:CheckBoxList ID="CkBoxListDays" runat="server" RepeatLayout="Flow" /> <asp:Label ID="Label32" runat="server" /></p>
    <p><asp:Label ID="Label8" runat="server" /> <asp:TextBox ID="TxtDates" runat="server" /> <asp:Label ID="Label15" runat="server" /></p>
    <asp:UpdatePanel ID="UpdatePanel4" runat="server">
        <ContentTemplate>
            <asp:Calendar ID="CalendarMulti" runat="server" Visible="false" OnPreRender="CalendarMulti_PreRender" />
            <asp:LinkButton ID="LbtnPostBack" runat="server" CssClass="Hidden" OnClick="LbtnPostBack_Click" />
        </ContentTemplate>
    </asp:UpdatePanel>
    <p><asp:Label ID="Label10" runat="server" Text="<%$ Resources:Messages, Global_TimeCoverage %>" /> <asp:TextBox ID="TxtStartDate" runat="server" placeholder="yyyy-MM-dd" /></p>
    <p><asp:Label ID="Label11" runat="server" />
        <asp:RadioButton ID="RBtnTaskEndNever" runat="server" GroupName="taskEnd" Checked="true" />
        <asp:RadioButton ID="RBtnTaskEndOnDay" runat="server" GroupName="taskEnd" />
        <asp:TextBox ID="TxtEndDate" runat="server" placeholder="yyyy-MM-dd" /></p>
</div>
