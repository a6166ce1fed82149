<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="UCConfigRestore.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Maintenance.UCConfigRestore" %>
<div id="selDevs" class="wizardStep">
    <span class="sectionTitle"><%= Resources.Messages.SelectDevs %></span>
    <uc:DevSelector2 ID="DevSelector1" runat="server" />
    <div class="dialogButtons">
        <asp:LinkButton ID="LbtnSelDevNext" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Wizard_Next %>" OnClick="LbtnSelDevNext_Click" />
    </div>
</div>
<div id="restoreFiles" class="wizardStep Hidden">
    <span class="sectionTitle"><%= Resources.Messages.UCConfigRestore_configurationFile %></span>
    <YYControls:SmartGridView ID="GridRestoreDevs" runat="server" CssClass="grid" AutoGenerateColumns="false" OnRowDataBound="GridRestoreDevs_RowDataBound">
        <Columns>
            <asp:BoundField HeaderText="<%$ Resources:Messages, Global_DHeader_SysName %>" />
            <asp:TemplateField HeaderText="<%$ Resources:Messages, UCConfigRestore_fileName %>">
                <ItemTemplate><asp:DropDownList ID="DDListFile" runat="server" /><asp:HiddenField ID="HidDevId" runat="server" /></ItemTemplate>
            </asp:TemplateField>
        </Columns>
    </YYControls:SmartGridView>
    <div class="dialogButtons">
        <a href="#" class="button" onclick="changeWizard('selDevs','restoreFiles','restoreTaskInfo','taskConfirm',1);return false;"><%= Resources.Messages.Global_Back %></a>
        <a href="#" class="button" onclick="changeWizard('selDevs','restoreFiles','restoreTaskInfo','taskConfirm',3);return false;"><%= Resources.Messages.Global_Wizard_Next %></a>
    </div>
</div>
<div id="restoreTaskInfo" class="wizardStep Hidden">
    <div class="formRow"><span><%= Resources.Messages.ConfigManagement_taskName %></span> <asp:TextBox ID="TxtTaskName" runat="server" CssClass="taskName" /></div>
    <div class="formRow"><span><%= Resources.Messages.Global_Description %></span> <asp:TextBox ID="TxtTaskDesp" runat="server" /></div>
    <uc:TimeSchedule ID="TimeSchedule1" runat="server" />
    <div class="dialogButtons">
        <a href="#" class="button" onclick="changeWizard('selDevs','restoreFiles','restoreTaskInfo','taskConfirm',2);return false;"><%= Resources.Messages.Global_Back %></a>
        <asp:LinkButton ID="btnShowConfrim" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Wizard_Next %>" OnClick="BtnShowConfrim_Click" />
        <a href="#" class="button" onclick="subWindowHide();return false;"><%= Resources.Messages.Global_Cancel %></a>
    </div>
</div>
<div id="taskConfirm" class="wizardStep Hidden">
    <uc:TaskConfirm ID="TaskConfirm" runat="server" />
    <div class="dialogButtons">
        <a href="#" class="button" onclick="changeWizard('selDevs','restoreFiles','restoreTaskInfo','taskConfirm',3);return false;"><%= Resources.Messages.Global_Back %></a>
        <asp:LinkButton ID="LbtnSubmit" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Submit %>" OnClick="LbtnSubmit_Click" />
        <a href="#" class="button" onclick="subWindowHide();return false;"><%= Resources.Messages.Global_Cancel %></a>
    </div>
</div>
