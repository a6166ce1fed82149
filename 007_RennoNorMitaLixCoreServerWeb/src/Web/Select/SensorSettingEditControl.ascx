<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="SensorSettingEditControl.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Select.SensorSettingEditControl" %>
<%@ Register TagPrefix="sel" TagName="SensorSettingGeneralInfoControl" Src="~/Web/Select/SensorSettingGeneralInfoControl.ascx" %>
<%@ Register TagPrefix="sel" TagName="SensorSettingAttributeSetting" Src="~/Web/Select/SensorSettingAttributeSetting.ascx" %>
<%@ Register TagPrefix="sel" TagName="EventSettingControl1" Src="~/Web/Select/EventSettingControl1.ascx" %>
<%@ Register TagPrefix="sel" TagName="EventSettingTrapControl" Src="~/Web/Select/EventSettingTrapControl.ascx" %>
<%@ Register TagPrefix="sel" TagName="EventSettingSyslogControl" Src="~/Web/Select/EventSettingSyslogControl.ascx" %>
<%@ Register TagPrefix="sel" TagName="SensorSettingDevicesSelectControl" Src="~/Web/Select/SensorSettingDevicesSelectControl.ascx" %>
<%@ Register TagPrefix="sel" TagName="SensorSettingTesting" Src="~/Web/Select/SensorSettingTesting.ascx" %>
<%-- The rule controls find this control by their parents: EventSettingTrap six levels up (panel, divBorder,
     pnlSetting, the UpdatePanel's content, the UpdatePanel), DevicesSelect1 three levels up. --%>
<asp:UpdatePanel ID="UpdatePanel1" runat="server">
    <ContentTemplate>
        <asp:Panel ID="pnlStep" runat="server" CssClass="wizardSteps">
            <asp:Panel ID="pnlSystemSensorStep" runat="server">
                <asp:Panel ID="pnlSys1" runat="server" CssClass="wizardStep">1. <%= Resources.Messages.SensorSetting_SetSensorInfo %></asp:Panel>
                <asp:Panel ID="pnlSys2" runat="server" CssClass="wizardStep">2. <%= Resources.Messages.SensorSetting_SetAlertRule %></asp:Panel>
                <asp:Panel ID="pnlSys3" runat="server" CssClass="wizardStep">3. <%= Resources.Messages.UserManagement_ApplyToDevice %></asp:Panel>
            </asp:Panel>
            <asp:Panel ID="pnlCustomizedStep" runat="server">
                <asp:Panel ID="pnlCus1" runat="server" CssClass="wizardStep">1. <%= Resources.Messages.SensorSetting_SetSensorInfo %></asp:Panel>
                <asp:Panel ID="pnlCus2" runat="server" CssClass="wizardStep">2. <%= Resources.Messages.SensorSetting_AttributesSetting %></asp:Panel>
                <asp:Panel ID="pnlCus3" runat="server" CssClass="wizardStep">3. <%= Resources.Messages.SensorSetting_SetAlertRule %></asp:Panel>
                <asp:Panel ID="pnlCus4" runat="server" CssClass="wizardStep">4. <%= Resources.Messages.UserManagement_ApplyToDevice %></asp:Panel>
                <asp:Panel ID="pnlCus5" runat="server" CssClass="wizardStep">5. <%= Resources.Messages.SensorSetting_Testing %></asp:Panel>
            </asp:Panel>
            <div class="wizardStepTitle"><asp:Label ID="Label4" runat="server" /> <asp:Label ID="Label1" runat="server" /></div>
        </asp:Panel>
        <asp:Panel ID="pnlTab" runat="server" CssClass="deviceTabs">
            <asp:LinkButton ID="lbtnSensorInfo" runat="server" CssClass="deviceTab" Text="<%$ Resources:Messages, SensorSetting_SensorInfo %>" OnClick="lbtnSensorInfo_Click" />
            <asp:LinkButton ID="lbtnAttrSetting" runat="server" CssClass="deviceTab" Text="<%$ Resources:Messages, SensorSetting_AttributesSetting %>" OnClick="lbtnAttrSetting_Click" />
            <asp:Label ID="Label5" runat="server" />
            <asp:LinkButton ID="lbtnRules" runat="server" CssClass="deviceTab" Text="<%$ Resources:Messages, SensorSetting_alertRule %>" OnClick="lbtnRules_Click" />
        </asp:Panel>
        <asp:Panel ID="pnlSetting" runat="server">
            <div id="divBorder" runat="server">
                <asp:Panel ID="pnlGeneralInfo" runat="server">
                    <sel:SensorSettingGeneralInfoControl ID="GeneralInfo1" runat="server" />
                </asp:Panel>
                <asp:Panel ID="pnlAtrribute" runat="server">
                    <sel:SensorSettingAttributeSetting ID="AttributeSetting1" runat="server" />
                </asp:Panel>
                <asp:Panel ID="pnlEventSetting" runat="server">
                    <sel:EventSettingControl1 ID="EventSetting1" runat="server" />
                </asp:Panel>
                <asp:Panel ID="pnlEventSettingTrap" runat="server">
                    <asp:Label ID="Label2" runat="server" CssClass="listTitle" Text="<%$ Resources:Messages, SensorSetting_alertRuleSetting %>" />
                    <sel:EventSettingTrapControl ID="EventSettingTrap" runat="server" />
                </asp:Panel>
                <asp:Panel ID="pnlEventSettingSyslog" runat="server">
                    <asp:Label ID="Label3" runat="server" CssClass="listTitle" Text="<%$ Resources:Messages, SensorSetting_alertRuleSetting %>" />
                    <sel:EventSettingSyslogControl ID="EventSettingSyslog" runat="server" />
                </asp:Panel>
            </div>
        </asp:Panel>
        <sel:SensorSettingDevicesSelectControl ID="DevicesSelect1" runat="server" Visible="false" />
        <sel:SensorSettingTesting ID="Testing1" runat="server" Visible="false" />
        <div class="wizardButtons">
            <asp:LinkButton ID="lbtnGoToNext" runat="server" CssClass="Hidden" OnClick="lbtnNext_Click" />
            <div class="finishBtn"><asp:LinkButton ID="lbtnNext" runat="server" CssClass="bgBtnB fr ml10" Text="<%$ Resources:Messages, Global_Wizard_Next %>" OnClick="lbtnNext_Click" /></div>
            <asp:LinkButton ID="lbtnNextDis" runat="server" CssClass="button Hidden" Enabled="false" Text="<%$ Resources:Messages, Global_Wizard_Finishing %>" />
            <asp:LinkButton ID="lbtnBack" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Back %>" OnClick="lbtnBack_Click" />
            <a href="#" class="button" onclick="subWindowHide();return false;"><%= Resources.Messages.Global_Cancel %></a>
        </div>
    </ContentTemplate>
</asp:UpdatePanel>
