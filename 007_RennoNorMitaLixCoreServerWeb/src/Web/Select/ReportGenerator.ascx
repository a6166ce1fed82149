<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="ReportGenerator.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Select.ReportGenerator" %>
<%@ Register TagPrefix="uc" TagName="DevSelector" Src="~/Web/Select/DevSelector.ascx" %>
<%@ Register TagPrefix="uc" TagName="TaskConfirm" Src="~/Web/Select/TaskConfirm.ascx" %>
<%@ Register TagPrefix="uc" TagName="TimeSchedule" Src="~/Web/Select/TimeSchedule.ascx" %>
<%@ Register TagPrefix="uc" TagName="ReportTimeSchedule" Src="~/Web/Select/ReportTimeSchedule.ascx" %>
<%@ Register TagPrefix="uc" TagName="ReportGeneratorConfirm" Src="~/Web/Select/ReportGeneratorConfirm.ascx" %>
<%-- The report wizard, in the popup reportLayer: 1 name (rptName), 2 schedule (quickTaskInfo), 3 devices (selDevs),
     4 confirmation (taskConfirm); changeWizard shows one step. Inventory reports take a task's schedule (ITS) and
     confirmation (RTC), the other kinds the report's own (RTS, RGC). --%>
<div id="reportLayer" class="popup Hidden">
    <div class="popupTitle"></div>
    <div id="rptName" class="wizardStep">
        <p class="stepTitle"><asp:Label ID="Label4" runat="server" Text="<%$ Resources:Messages, Global_Wizard_TaskInfo %>" /></p>
        <p><asp:Label ID="lbTaskName" runat="server" Text="<%$ Resources:Messages, Global_Name %>" />
            <asp:TextBox ID="TxtName" runat="server" CssClass="reportName" MaxLength="64" />
            <asp:Label ID="LabExistMsg" runat="server" CssClass="existMsg Hidden" Text="<%$ Resources:Messages, Global_ExistNameMsg %>" />
            <input type="hidden" id="reportKind" runat="server" class="reportKind" /></p>
        <p><asp:Label ID="lbDesp" runat="server" Text="<%$ Resources:Messages, Global_Description %>" />
            <asp:TextBox ID="TxtDesp" runat="server" TextMode="MultiLine" /></p>
        <asp:UpdatePanel ID="UpdatePanel4" runat="server">
            <ContentTemplate>
                <asp:HiddenField ID="h_isNeedBindData" runat="server" />
                <asp:LinkButton ID="LbtnOneNext" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Wizard_Next %>" OnClientClick="return reportNameNext(this);" />
            </ContentTemplate>
        </asp:UpdatePanel>
    </div>
    <div id="quickTaskInfo" class="wizardStep Hidden">
        <p class="stepTitle"><asp:Label ID="Label3" runat="server" Text="<%$ Resources:Messages, Global_Wizard_TaskInfoSet %>" /></p>
        <asp:UpdatePanel ID="UpdatePanel5" runat="server">
            <ContentTemplate>
                <div id="rptTimeScheduleDiv" runat="server"><uc:ReportTimeSchedule ID="RTS" runat="server" /></div>
                <div id="tskTimeScheduleDiv" runat="server"><uc:TimeSchedule ID="ITS" runat="server" /></div>
            </ContentTemplate>
        </asp:UpdatePanel>
        <asp:UpdatePanel ID="UpdatePanel1" runat="server">
            <ContentTemplate>
                <asp:LinkButton ID="btnBackToOne" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Back %>" OnClientClick="changeWizard('rptName', 'quickTaskInfo', 'selDevs', 'taskConfirm', 1);return false;" />
                <asp:LinkButton ID="btnNext2" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Wizard_Next %>" OnClick="btnNext2_Click" />
            </ContentTemplate>
        </asp:UpdatePanel>
    </div>
    <div id="selDevs" class="wizardStep Hidden">
        <p class="stepTitle"><asp:Label ID="Label2" runat="server" Text="<%$ Resources:Messages, Global_Wizard_ChooseDev %>" /></p>
        <span class="Hidden chooseDevMsg"><%= Resources.Messages.Global_Wizard_ChooseDevNO1 %></span>
        <asp:UpdatePanel ID="UpdatePanel6" runat="server">
            <ContentTemplate><uc:DevSelector ID="DevSelector1" runat="server" /></ContentTemplate>
        </asp:UpdatePanel>
        <asp:UpdatePanel ID="UpdatePanel8" runat="server">
            <ContentTemplate>
                <asp:LinkButton ID="btnBackToTwo" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Back %>" OnClientClick="changeWizard('rptName', 'quickTaskInfo', 'selDevs', 'taskConfirm', 2);return false;" />
                <asp:LinkButton ID="btnNext3" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Wizard_Next %>" OnClick="btnNext3_Click" />
            </ContentTemplate>
        </asp:UpdatePanel>
    </div>
    <div id="taskConfirm" class="wizardStep Hidden">
        <p class="stepTitle"><asp:Label ID="Label1" runat="server" Text="<%$ Resources:Messages, Global_Wizard_Confirm %>" /></p>
        <asp:UpdatePanel ID="UpdatePanel2" runat="server">
            <ContentTemplate>
                <div id="rptConfirmDiv" runat="server"><uc:ReportGeneratorConfirm ID="RGC" runat="server" /></div>
                <div id="tskConfirmDiv" runat="server"><uc:TaskConfirm ID="RTC" runat="server" /></div>
            </ContentTemplate>
        </asp:UpdatePanel>
        <asp:UpdatePanel ID="UpdatePanel3" runat="server">
            <ContentTemplate>
                <asp:LinkButton ID="btnBackToThree" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Back %>" OnClientClick="changeWizard('rptName', 'quickTaskInfo', 'selDevs', 'taskConfirm', 3);" OnClick="btnBackToThree_Click" />
                <asp:LinkButton ID="LbtnSubmit" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Wizard_Finish %>" OnClick="LbtnSubmit_Click" />
            </ContentTemplate>
        </asp:UpdatePanel>
    </div>
</div>
