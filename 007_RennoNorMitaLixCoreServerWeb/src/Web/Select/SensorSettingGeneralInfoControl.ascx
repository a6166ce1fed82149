<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="SensorSettingGeneralInfoControl.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Select.SensorSettingGeneralInfoControl" %>
<ul class="formList sensorGeneralInfo">
    <li>
        <asp:Label ID="Label4" runat="server" Text="<%$ Resources:Messages, SensorSettings_Name %>" />
        <asp:TextBox ID="txtConfigurationName" runat="server" CssClass="sensorName" MaxLength="64" />
        <asp:Label ID="lblNameMsg" runat="server" CssClass="sensorNameMsg Hidden" Text="<%$ Resources:Messages, Global_ExistNameMsg %>" />
        <span class="Hidden txtFieldRequired"><%= Resources.Messages.Global_fieldRequired %></span>
    </li>
    <asp:Panel ID="pnlCycle" runat="server">
        <li>
            <asp:Label ID="Label6" runat="server" Text="<%$ Resources:Messages, SensorSetting_Internal %>" />
            <asp:DropDownList ID="ddlCycle" runat="server"><asp:ListItem>60</asp:ListItem></asp:DropDownList>
            <asp:Label ID="Label7" runat="server" Text="<%$ Resources:Messages, SensorSetting_Min %>" />
            <asp:Image ID="ImgWarning" runat="server" ImageUrl="~/Images/warning.png" AlternateText="" ToolTip="<%$ Resources:Messages, SensorSetting_IntervalWarning %>" />
        </li>
    </asp:Panel>
    <li id="liDescription" runat="server">
        <asp:Label ID="Label5" runat="server" Text="<%$ Resources:Messages, Global_Description %>" />
        <asp:TextBox ID="txtDescription" runat="server" TextMode="MultiLine" Rows="3" />
    </li>
</ul>
