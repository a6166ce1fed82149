<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="UCFirmware.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Maintenance.UCFirmware" %>
<div id="selDevs" class="wizardStep">
    <asp:Label ID="Label2" runat="server" CssClass="sectionTitle" Text="<%$ Resources:Messages, FirmwareManagement_FirmFileTitle %>" />
    <div class="formRow">
        <asp:Label ID="Label4" runat="server" Text="<%$ Resources:Messages, FirmwareManagement_FirmFile %>" />
        <input type="file" id="firmwareFile" name="firmwareFile" />
        <a href="#" class="button" onclick="uploadFirmwareFile();return false;"><%= Resources.Messages.Global_Upload %></a>
        <asp:Label ID="Label5" runat="server" CssClass="firmwareFileName" />
        <asp:LinkButton ID="LbtnClear" runat="server" Text="x" OnClientClick="clearFirmwareFile();return false;" />
        <asp:Label ID="lblUploadError" runat="server" CssClass="uploadError" />
        <asp:Label ID="Label7" runat="server" CssClass="Hidden txtChooseFile" Text="<%$ Resources:Messages, FirmwareUpgrade__chooseOneFile %>" />
        <asp:HiddenField ID="HidFileId" runat="server" />
        <asp:HiddenField ID="HidFileName" runat="server" />
    </div>
    <asp:Label ID="LabSelDev" runat="server" CssClass="sectionTitle" Text="<%$ Resources:Messages, SelectDevs %>" />
    <asp:Label ID="Label6" runat="server" CssClass="Hidden txtUploadFailed" Text="<%$ Resources:Messages, FirmwareUpgrade_UploadFailed %>" />
    <uc:DevSelector2 ID="DevSelector1" runat="server" />
    <div class="dialogButtons">
        <asp:LinkButton ID="LbtnSelDevNext" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Wizard_Next %>" OnClientClick="firmwareNext();return false;" />
    </div>
</div>
<div id="firmwareTaskInfo" class="wizardStep Hidden">
    <asp:Label ID="Label1" runat="server" CssClass="sectionTitle" Text="<%$ Resources:Messages, FirmwareManagement_Upgrade %>" />
    <div class="formRow"><asp:Label ID="lbTaskName" runat="server" Text="<%$ Resources:Messages, ConfigManagement_taskName %>" /> <asp:TextBox ID="TxtTaskName" runat="server" CssClass="taskName" /></div>
    <div class="formRow"><asp:Label ID="lbDesp" runat="server" Text="<%$ Resources:Messages, Global_Description %>" /> <asp:TextBox ID="TxtTaskDesp" runat="server" /></div>
    <uc:ActivateSpanSetting ID="ActivateSpanSetting1" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <div class="dialogButtons">
                <a href="#" class="button" onclick="changeWizard('selDevs','firmwareTaskInfo','taskConfirm',1);return false;"><%= Resources.Messages.Global_Back %></a>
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
                <asp:LinkButton ID="LinkButton2" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Back %>" OnClientClick="changeWizard('selDevs','firmwareTaskInfo','taskConfirm',2);return false;" />
                <asp:LinkButton ID="LbtnSubmit" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Submit %>" OnClick="LbtnSubmit_Click" />
                <a href="#" class="button" onclick="subWindowHide();return false;"><%= Resources.Messages.Global_Cancel %></a>
            </div>
        </ContentTemplate>
    </asp:UpdatePanel>
</div>
