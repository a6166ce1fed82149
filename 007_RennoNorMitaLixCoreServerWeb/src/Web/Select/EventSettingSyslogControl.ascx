<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="EventSettingSyslogControl.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Select.EventSettingSyslogControl" %>
<div class="syslogRules">
    <div class="addSyslogRule">
        <div><%= Resources.Messages.SensorSetting_Events %>: <asp:RadioButtonList ID="RblEventLevel" runat="server" RepeatLayout="Flow" RepeatDirection="Horizontal" /></div>
        <div><%= Resources.Messages.EventSyslogControl_SyslogSeverity %>: <asp:CheckBoxList ID="CblSeverity" runat="server" RepeatLayout="Flow" RepeatDirection="Horizontal" /></div>
        <div>
            <%= Resources.Messages.EventSyslogControl_Keyword %>: <asp:TextBox ID="TxtKeyword" runat="server" />
            <asp:CheckBox ID="ChkWholeword" runat="server" Text="<%$ Resources:Messages, SensorSetting_Fullmatch %>" />
            <asp:LinkButton ID="BtnAdd" runat="server" CssClass="button" Text="<%$ Resources:Messages, NotificationWizard_Add %>" OnClick="BtnAdd_Click" />
        </div>
    </div>
    <div><%= Resources.Messages.EventSyslogControl_EventRuleCount %>: <asp:Label ID="LabRuleCount" runat="server" /></div>
    <YYControls:SmartGridView ID="GvRule" runat="server" CssClass="grid" AutoGenerateColumns="false" OnRowCommand="GvRule_RowCommand" OnRowDataBound="GvRule_RowDataBound">
        <Columns>
            <asp:TemplateField HeaderText="<%$ Resources:Messages, SensorSetting_Events %>" />
            <asp:TemplateField HeaderText="<%$ Resources:Messages, EventSyslogControl_SyslogSeverity %>" />
            <asp:TemplateField HeaderText="<%$ Resources:Messages, EventSyslogControl_Keyword %>" />
            <asp:TemplateField HeaderText="<%$ Resources:Messages, SensorSetting_MatchType %>" />
            <asp:TemplateField HeaderText="<%$ Resources:Messages, Global_DHeader_Action %>">
                <ItemTemplate><asp:LinkButton ID="LbtnDelete" runat="server"><asp:Image ID="ImgDel" runat="server" ImageUrl="~/Images/delete.png" AlternateText="" /></asp:LinkButton></ItemTemplate>
            </asp:TemplateField>
        </Columns>
    </YYControls:SmartGridView>
</div>
