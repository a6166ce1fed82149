<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="ScriptTask.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Select.ScriptTask" %>
<%@ Register TagPrefix="sel" TagName="DevSelector2" Src="DevSelector2.ascx" %>
<%@ Register TagPrefix="sel" TagName="TimeSchedule" Src="TimeSchedule.ascx" %>
<%@ Register TagPrefix="sel" TagName="TaskConfirm" Src="TaskConfirm.ascx" %>
<%-- The script task wizard: devices, their access settings, name and schedule, confirmation (changeWizard). --%>
<div class="wizard scriptWizard">
    <div id="selDevs" class="wizardStep">
        <asp:Label ID="Label2" runat="server" Text="<%$ Resources:Messages, NotificationWizard_ScriptDevs %>" CssClass="sectionTitle" />
        <sel:DevSelector2 ID="DevScript" runat="server" />
        <asp:LinkButton ID="LbtnSelDevNext" runat="server" CssClass="button wizardNext" Text="<%$ Resources:Messages, Global_Wizard_Next %>" OnClientClick="return scriptDevsNext();" />
    </div>
    <div id="setAttrInfo" class="wizardStep Hidden">
        <asp:Label ID="Label4" runat="server" Text="<%$ Resources:Messages, ScriptTask_authInfoSet %>" CssClass="sectionTitle" />
        <asp:Label ID="Label10" runat="server" Text="<%$ Resources:Messages, TaskConfigInfoControl_protocol %>" />
        <select id="scriptProtocol"><option value="Telnet">Telnet</option><option value="SSH">SSH</option></select>
        <asp:Label ID="Label9" runat="server" Text="<%$ Resources:Messages, TaskConfigInfoControl_usernamex %>" />
        <input type="text" id="scriptUser" />
        <asp:Label ID="Label12" runat="server" Text="<%$ Resources:Messages, UserLogin_Password %>" />
        <input type="password" id="scriptPwd" />
        <asp:LinkButton ID="LbtnSetDefault" runat="server" CssClass="Hidden" Text="<%$ Resources:Messages, ScriptTask_defaultValue %>" OnClientClick="return false;" />
        <asp:LinkButton ID="LbtnDReset" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Reset %>" OnClientClick="$('#scriptUser,#scriptPwd').val('');return false;" />
        <asp:LinkButton ID="LbtnAttrBack" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Back %>" OnClientClick="changeWizard('selDevs','setAttrInfo','scriptTaskInfo','taskConfirm',1);return false;" />
        <asp:LinkButton ID="LbtnSetAttrNext" runat="server" CssClass="button wizardNext" Text="<%$ Resources:Messages, Global_Wizard_Next %>" OnClientClick="changeWizard('selDevs','setAttrInfo','scriptTaskInfo','taskConfirm',3);return false;" />
    </div>
    <div id="scriptTaskInfo" class="wizardStep Hidden">
        <asp:Label ID="Label3" runat="server" Text="<%$ Resources:Messages, BatchConfig_Information %>" CssClass="sectionTitle" />
        <asp:Label ID="lbTaskName" runat="server" Text="<%$ Resources:Messages, Global_Name %>" />
        <asp:TextBox ID="TxtTaskName" runat="server" CssClass="taskName" data-required="true" />
        <asp:Label ID="lbDesp" runat="server" Text="<%$ Resources:Messages, Global_Description %>" />
        <asp:TextBox ID="TxtTaskDesp" runat="server" />
        <div id="scriptTimeSchedule"><sel:TimeSchedule ID="TimeSet" runat="server" /></div>
        <asp:UpdatePanel ID="UpdatePanel4" runat="server">
            <ContentTemplate>
                <asp:LinkButton ID="LinkButton1" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Back %>" OnClientClick="changeWizard('selDevs','setAttrInfo','scriptTaskInfo','taskConfirm',2);return false;" />
                <asp:LinkButton ID="LbtnShowConfirm" runat="server" CssClass="button wizardNext" Text="<%$ Resources:Messages, Global_Wizard_Next %>" OnClientClick="if (!checkRequired('scriptTaskInfo')) return false; setScriptArgs();" OnClick="LbtnShowConfirm_Click" />
            </ContentTemplate>
        </asp:UpdatePanel>
    </div>
    <div id="taskConfirm" class="wizardStep Hidden">
        <asp:Label ID="Label1" runat="server" Text="<%$ Resources:Messages, Global_Wizard_Confirm %>" CssClass="sectionTitle" />
        <asp:UpdatePanel ID="UpdatePanel1" runat="server">
            <ContentTemplate><sel:TaskConfirm ID="TaskConfirm" runat="server" /></ContentTemplate>
        </asp:UpdatePanel>
        <asp:UpdatePanel ID="UpdatePanel2" runat="server">
            <ContentTemplate>
                <asp:LinkButton ID="LinkButton2" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Back %>" OnClientClick="changeWizard('selDevs','setAttrInfo','scriptTaskInfo','taskConfirm',3);return false;" />
                <asp:LinkButton ID="LbtnSubmit" runat="server" CssClass="button wizardSubmit" Text="<%$ Resources:Messages, Global_Submit %>" OnClick="LbtnSubmit_Click" />
                <asp:LinkButton ID="LinkButton16" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Cancel %>" OnClientClick="subWindowHide();return false;" />
            </ContentTemplate>
        </asp:UpdatePanel>
    </div>
    <div id="scriptHide"><asp:HiddenField ID="HidArgsVal" runat="server" /></div>
</div>
