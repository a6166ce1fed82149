<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="DevicePageSettingTab.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Select.DevicePageSettingTab" %>
<%@ Register TagPrefix="sel" TagName="OnAndOffButtonControl" Src="OnAndOffButtonControl.ascx" %>
<asp:UpdatePanel ID="UpdatePanel5" runat="server">
    <ContentTemplate>
        <table class="settingTable">
            <tr><td><asp:Label ID="Label4" runat="server" Text="<%$ Resources:Messages, Global_DHeader_SNTPStatus %>" /></td>
                <td><asp:Label ID="lblSNTPNTPStatus" runat="server" /></td></tr>
            <tr><td><asp:Label ID="Label5" runat="server" Text="<%$ Resources:Messages, DevicePageSettingTab_DHCPServerStatus %>" /></td>
                <td><asp:Label ID="lblDHCPServer" runat="server" /><asp:Label ID="Label27" runat="server" /><asp:Label ID="Label34" runat="server" /></td></tr>
            <tr><td><asp:Label ID="Label31" runat="server" Text="<%$ Resources:Messages, Global_DHeader_trapStatus %>" /></td>
                <td><sel:OnAndOffButtonControl ID="irbtnTrapStatus" runat="server" Visible="false" /><asp:Label ID="lblTrapStatus" runat="server" />
                    <asp:LinkButton ID="lbtnTrapSet" runat="server" Visible="false" Text="<%$ Resources:Messages, DevicePageSettingTab_SetDViewasTrapServer %>" OnClick="lbtnTrapSet_Click" /></td></tr>
            <tr><td><asp:Label ID="Label33" runat="server" Text="<%$ Resources:Messages, Global_DHeader_syslogStatus %>" /></td>
                <td><sel:OnAndOffButtonControl ID="irbtnSyslogStatus" runat="server" Visible="false" /><asp:Label ID="lblSyslogStatus" runat="server" />
                    <asp:LinkButton ID="lbtnSyslogSet" runat="server" Visible="false" Text="<%$ Resources:Messages, DevicePageSettingTab_SetDViewasSyslogServer %>" OnClick="lbtnSyslogSet_Click" /></td></tr>
            <tbody id="divSTP" runat="server">
            <tr><td><asp:Label ID="Label60" runat="server" Text="<%$ Resources:Messages, Global_DHeader_spanningTree %>" /></td>
                <td><sel:OnAndOffButtonControl ID="oaobtnSpanningTree" runat="server" Visible="false" /><asp:Label ID="lblSpanningTree" runat="server" /></td></tr>
            </tbody>
            <tbody id="divSwtich" runat="server" visible="false">
            <tr><td><asp:Label ID="Label29" runat="server" Text="<%$ Resources:Messages, Global_DHeader_lldpStatus %>" /></td>
                <td><sel:OnAndOffButtonControl ID="irbtnLLDPStatus" runat="server" Visible="false" /><asp:Label ID="lblLLDPStatus" runat="server" />
                    <asp:LinkButton ID="btnPortDetail" runat="server" Visible="false" Text="<%$ Resources:Messages, DevicePageSettingTab_PortDetail %>" OnClientClick="$('#divLLDPList').toggleClass('Hidden');return false;" /></td></tr>
            <tr><td><asp:Label ID="Label70" runat="server" Text="<%$ Resources:Messages, DevicePageSettingTab_SafeEngine %>" /></td>
                <td><sel:OnAndOffButtonControl ID="oaobtnSafeguardEngine" runat="server" Visible="false" /><asp:Label ID="lblSafeguardEngine" runat="server" /></td></tr>
            <tr><td><asp:Label ID="Label37" runat="server" Text="<%$ Resources:Messages, Global_DHeader_poeStatus %>" /></td>
                <td><asp:Label ID="lblPortPOEStatus" runat="server" />
                    <asp:LinkButton ID="btnPortPOEStatus" runat="server" Visible="false" Text="<%$ Resources:Messages, DevicePageSettingTab_PortDetail %>" OnClientClick="$('#divPOEList').toggleClass('Hidden');return false;" /></td></tr>
            <tr><td><asp:Label ID="Label68" runat="server" Text="<%$ Resources:Messages, DevicePageSettingTab_RMON %>" /></td>
                <td><sel:OnAndOffButtonControl ID="oaobtnRMON" runat="server" Visible="false" /><asp:Label ID="lblRMON" runat="server" /></td></tr>
            </tbody>
            <tr id="divAPWorkingMode" runat="server"><td><asp:Label ID="lblLACPTitle" runat="server" /></td>
                <td><asp:Label ID="lblLACPStatus" runat="server" /></td></tr>
            <tr><td><asp:Label ID="Label1" runat="server" Text="<%$ Resources:Messages, Global_DHeader_sshStatus %>" /></td>
                <td><asp:Label ID="lblSSHStatus" runat="server" /> <asp:Label ID="LabSSHPort" runat="server" /></td></tr>
            <tr><td><asp:Label ID="Label26" runat="server" Text="<%$ Resources:Messages, DevicePageSettingTab_TelnetStatus %>" /></td>
                <td><sel:OnAndOffButtonControl ID="irbtnTelnetStatus" runat="server" Visible="false" /><asp:Label ID="lblTelnetStatus" runat="server" />
                    <asp:Label ID="lblTelnetPort" runat="server" /><asp:TextBox ID="txtTelnetPort" runat="server" CssClass="Hidden" pattern="6553[0-5]|655[0-2][0-9]|65[0-4][0-9]{2}|6[0-4][0-9]{3}|[1-5]?[0-9]{1,4}" ToolTip="<%$ Resources:Messages, Global_Number %>" />
                    <img id="imgTelnetPort" runat="server" src="~/Images/edit.png" alt="" visible="false" />
                    <asp:Label ID="lblTelnetPortStatus" runat="server" />
                    <asp:LinkButton ID="btnTelnetPort" runat="server" CssClass="Hidden" OnClick="btnTelnetPort_Click" /></td></tr>
            <tr><td><asp:Label ID="Label28" runat="server" Text="<%$ Resources:Messages, DevicePageSettingTab_WebStatus %>" /></td>
                <td><sel:OnAndOffButtonControl ID="irbtnWebStatus" runat="server" Visible="false" /><asp:Label ID="lblWebStatus" runat="server" />
                    <asp:Label ID="lblWebPort" runat="server" /><asp:TextBox ID="txtWebPort" runat="server" CssClass="Hidden" pattern="6553[0-5]|655[0-2][0-9]|65[0-4][0-9]{2}|6[0-4][0-9]{3}|[1-5]?[0-9]{1,4}" ToolTip="<%$ Resources:Messages, Global_Number %>" />
                    <img id="imgWebPort" runat="server" src="~/Images/edit.png" alt="" visible="false" />
                    <asp:Label ID="lblWebPortStatus" runat="server" />
                    <asp:LinkButton ID="btnWebPort" runat="server" CssClass="Hidden" OnClick="btnWebPort_Click" /></td></tr>
            <tr><td><asp:Label ID="Label2" runat="server" Text="<%$ Resources:Messages, Global_HTTPS %>" /></td>
                <td><sel:OnAndOffButtonControl ID="oaobtnHTTPSStatus" runat="server" Visible="false" /><asp:Label ID="lblHTTPSStatus" runat="server" /> <asp:Label ID="lblHTTPSPort" runat="server" /></td></tr>
        </table>
        <asp:HiddenField ID="hfPrevValue" runat="server" />
        <asp:LinkButton ID="lbtnUpdate" runat="server" CssClass="Hidden" OnClick="lbtnUpdate_Click" />
        <div id="divPOEList" class="Hidden">
            <YYControls:SmartGridView ID="gvPortPOEStatusList" runat="server" AutoGenerateColumns="false" OnPreRender="gvPortPOEStatusList_PreRender">
                <Columns>
                    <asp:BoundField DataField="PortIndex" HeaderText="#" />
                    <asp:BoundField DataField="Status" HeaderText="<%$ Resources:Messages, DevicePageSettingTab_State %>" />
                    <asp:BoundField DataField="Class" HeaderText="<%$ Resources:Messages, DevicePageSettingTab_Class %>" />
                    <asp:BoundField DataField="Priority" HeaderText="<%$ Resources:Messages, DevicePageSettingTab_Priority %>" />
                    <asp:BoundField DataField="Power" HeaderText="<%$ Resources:Messages, DevicePageSettingTab_power %>" />
                    <asp:BoundField DataField="PowerLimit" HeaderText="<%$ Resources:Messages, DevicePageSettingTab_PowerLimit %>" />
                    <asp:BoundField DataField="Current" HeaderText="<%$ Resources:Messages, DevicePageSettingTab_current %>" />
                    <asp:BoundField DataField="TimeRange" HeaderText="<%$ Resources:Messages, DevicePageSettingTab_TimeRange %>" />
                </Columns>
            </YYControls:SmartGridView>
        </div>
    </ContentTemplate>
</asp:UpdatePanel>
<asp:UpdatePanel ID="UpdatePanel2" runat="server">
    <ContentTemplate>
        <div id="divLLDPList" class="Hidden">
            <YYControls:SmartGridView ID="gvLLDPList" runat="server" AutoGenerateColumns="false" OnPreRender="gvLLDPList_PreRender" OnRowDataBound="gvLLDPList_RowDataBound">
                <Columns>
                    <asp:BoundField DataField="Index" HeaderText="#" />
                    <asp:TemplateField HeaderText="<%$ Resources:Messages, Global_DHeader_lldpStatus %>"><ItemTemplate><asp:Label ID="lblLldpStatus" runat="server" /></ItemTemplate></asp:TemplateField>
                </Columns>
            </YYControls:SmartGridView>
        </div>
    </ContentTemplate>
</asp:UpdatePanel>
<asp:UpdatePanel ID="UpdatePanel1" runat="server">
    <ContentTemplate>
        <asp:LinkButton ID="btnTurnOn" runat="server" CssClass="button" Text="<%$ Resources:Messages, DevicePageSettingTab_TurnOnAll %>" OnClick="btnTurnOn_Click" />
        <asp:LinkButton ID="btnTurnOff" runat="server" CssClass="button" Text="<%$ Resources:Messages, DevicePageSettingTab_TurnOffAll %>" OnClick="btnTurnOff_Click" />
    </ContentTemplate>
</asp:UpdatePanel>
