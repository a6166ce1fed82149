<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="EventSettingControl1.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Select.EventSettingControl1" %>
<div class="eventSetting">
    <div>
        <asp:DropDownList ID="DDListParameter" runat="server" AutoPostBack="true" onchange="if (!Submit()) { $(this).val($(this).children('[selected]').val()); return false; }" OnSelectedIndexChanged="DDListParameter_SelectedIndexChanged" />
        <asp:Label ID="LabUnit" runat="server" />
    </div>
    <table class="grid eventLevels">
        <tr>
            <th><%= Resources.Messages.Global_Enable %></th>
            <th><%= Resources.Messages.SensorSetting_Events %></th>
            <th></th>
            <th><%= Resources.Messages.SensorSetting_alertRule %></th>
            <th><%= Resources.Messages.MultiTimeSetting_Repeats %></th>
            <th colspan="2"><%= Resources.Messages.EventSettingControl11_EscalationStatus %></th>
        </tr>
        <asp:Repeater ID="RptLevels" runat="server" OnItemDataBound="RptLevels_ItemDataBound">
            <ItemTemplate>
                <tr class="eventLevel">
                    <td><asp:CheckBox ID="ChkStatus" runat="server" CssClass="levelStatus" onclick="switchEventLevel(this);" /><asp:HiddenField ID="HidLevel" runat="server" /></td>
                    <td><asp:Label ID="LabLevel" runat="server" /></td>
                    <td><asp:DropDownList ID="DDListExpr" runat="server" /></td>
                    <td><asp:TextBox ID="TxtValue" runat="server" CssClass="levelValue" data-required="true" pattern="-?[0-9]+(\.[0-9]+)?(,[KMG])?" ToolTip="<%$ Resources:Messages, Global_Number %>" /></td>
                    <td><asp:TextBox ID="TxtTimes" runat="server" CssClass="levelTimes" /></td>
                    <td><asp:CheckBox ID="ChkEsc" runat="server" /></td>
                    <td><asp:TextBox ID="TxtEscTimes" runat="server" CssClass="levelTimes" /></td>
                </tr>
            </ItemTemplate>
        </asp:Repeater>
    </table>
</div>
