<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="UCConfigBackup.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Maintenance.UCConfigBackup" %>
<div id="selDevs" class="wizardStep">
    <asp:Label ID="Label2" runat="server" CssClass="sectionTitle" Text="<%$ Resources:Messages, SelectDevs %>" />
    <uc:DevSelector2 ID="DevSelector1" runat="server" />
    <div class="dialogButtons">
        <asp:LinkButton ID="LbtnSelDevNext" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Wizard_Next %>" OnClientClick="changeWizard('selDevs','backTaskInfo','taskConfirm',2);return false;" />
    </div>
</div>
<div id="backTaskInfo" class="wizardStep Hidden">
    <asp:Label ID="Label1" runat="server" CssClass="sectionTitle" Text="<%$ Resources:Messages, ConfigManagement_backup %>" />
    <div class="formRow"><asp:Label ID="lbTaskName" runat="server" Text="<%$ Resources:Messages, ConfigManagement_taskName %>" /> <asp:TextBox ID="TxtTaskName" runat="server" CssClass="taskName" /></div>
    <div class="formRow"><asp:Label ID="lbDesp" runat="server" Text="<%$ Resources:Messages, Global_Description %>" /> <asp:TextBox ID="TxtTaskDesp" runat="server" /></div>
    <uc:TimeSchedule ID="TimeSchedule1" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <div class="dialogButtons">
                <a href="#" class="button" onclick="changeWizard('selDevs','backTaskInfo','taskConfirm',1);return false;"><%= Resources.Messages.Global_Back %></a>
                <asp:LinkButton ID="btnShowConfrim" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Wizard_Next %>" OnClick="BtnShowConfrim_Click" />
                <asp:LinkButton ID="btnCancel" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Cancel %>" OnClientClick="subWindowHide();return false;" />
            </div>
        </ContentTemplate>
    </asp:UpdatePanel>
</div>
<div id="taskConfirm" class="wizardStep Hidden">
    <asp:Label ID="Label3" runat="server" CssClass="sectionTitle" Text="<%$ Resources:Messages, Global_Sure %>" />
    <asp:UpdatePanel ID="UpdatePanel2" runat="server">
        <ContentTemplate><uc:TaskConfirm ID="TaskConfirm" runat="server" /></ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdatePanel ID="UpdatePanel3" runat="server">
        <ContentTemplate>
            <div class="dialogButtons">
                <asp:LinkButton ID="LinkButton2" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Back %>" OnClientClick="changeWizard('selDevs','backTaskInfo','taskConfirm',2);return false;" />
                <asp:LinkButton ID="LbtnSubmit" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Submit %>" OnClick="LbtnSubmit_Click" />
                <asp:LinkButton ID="LinkButton16" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Cancel %>" OnClientClick="subWindowHide();return false;" />
            </div>
        </ContentTemplate>
    </asp:UpdatePanel>
</div>
