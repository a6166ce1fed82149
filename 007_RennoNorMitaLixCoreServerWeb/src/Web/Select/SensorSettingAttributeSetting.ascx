<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="SensorSettingAttributeSetting.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Select.SensorSettingAttributeSetting" %>
<ul class="formList sensorAttributes">
    <li>
        <asp:Label ID="Label2" runat="server" Text="<%$ Resources:Messages, SensorSetting_ParameterNamex %>" />
        <asp:TextBox ID="txtPara" runat="server" CssClass="sensorPara" data-required="true" />
    </li>
    <asp:Panel ID="pnlSNMP" runat="server">
        <li>
            <asp:Label ID="Label4" runat="server" Text="<%$ Resources:Messages, Global_OID %>" />
            <asp:TextBox ID="txtOid" runat="server" />
            <asp:Image ID="Image4" runat="server" ImageUrl="~/Images/help.png" AlternateText="" ToolTip="<%$ Resources:Messages, SensorSetting_OIDMessage %>" />
        </li>
    </asp:Panel>
    <asp:Panel ID="pnlHTTP" runat="server">
        <li>
            <asp:Label ID="Label8" runat="server" Text="<%$ Resources:Messages, Global_Protocol %>" />
            <asp:RadioButtonList ID="rbtnProtocol" runat="server" RepeatLayout="Flow" RepeatDirection="Horizontal">
                <asp:ListItem Value="http" Text="HTTP" Selected="True" />
                <asp:ListItem Value="https" Text="HTTPS" />
            </asp:RadioButtonList>
        </li>
        <li>
            <asp:Label ID="Label1" runat="server" Text="<%$ Resources:Messages, SensorSetting_Portx %>" />
            <asp:TextBox ID="txtPort" runat="server" pattern="6553[0-5]|655[0-2][0-9]|65[0-4][0-9]{2}|6[0-4][0-9]{3}|[1-5]?[0-9]{1,4}" ToolTip="<%$ Resources:Messages, Global_Number %>" />
            <asp:Label ID="Label7" runat="server" />
        </li>
        <li>
            <asp:Label ID="Label3" runat="server" Text="<%$ Resources:Messages, SensorSetting_Pathx %>" />
            <asp:TextBox ID="txtPath" runat="server" />
        </li>
    </asp:Panel>
    <li>
        <asp:Label ID="Label6" runat="server" Text="<%$ Resources:Messages, SensorSetting_ValueType %>" />
        <asp:RadioButtonList ID="rbtnValueType" runat="server" RepeatLayout="Flow" RepeatDirection="Horizontal" AutoPostBack="true" OnSelectedIndexChanged="rbtnValueType_SelectedIndexChanged" />
    </li>
    <asp:Panel ID="pnlUnit" runat="server">
        <li id="liDescription" runat="server">
            <asp:Label ID="Label5" runat="server" Text="<%$ Resources:Messages, Global_Unit %>" />
            <asp:DropDownList ID="ddlUnit" runat="server">
                <asp:ListItem Text="-" />
                <asp:ListItem Text="%" />
                <asp:ListItem Text="ms" />
                <asp:ListItem Text="s" />
                <asp:ListItem Text="KB" />
                <asp:ListItem Text="MB" />
                <asp:ListItem Text="bps" />
                <asp:ListItem Text="°C" />
            </asp:DropDownList>
        </li>
    </asp:Panel>
</ul>
