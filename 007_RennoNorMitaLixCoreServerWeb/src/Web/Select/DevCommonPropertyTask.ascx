<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="DevCommonPropertyTask.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Select.DevCommonPropertyTask" %>
<%@ Register TagPrefix="sel" TagName="DevSelector2" Src="DevSelector2.ascx" %>
<%@ Register TagPrefix="sel" TagName="TimeSchedule" Src="TimeSchedule.ascx" %>
<%@ Register TagPrefix="sel" TagName="TaskConfirm" Src="TaskConfirm.ascx" %>
<%@ Register TagPrefix="sel" TagName="QuickTaskControl" Src="QuickTaskControl.ascx" %>
<%-- The quick property task wizard: devices, the setting, name and schedule, confirmation (changeWizard). --%>
<div class="wizard quickWizard">
    <div id="quickDevs" class="wizardStep">
        <sel:DevSelector2 ID="DevQuick" runat="server" />
        <a href="#" class="button wizardNext" onclick="changeWizard('quickDevs','quickAttr','quickTaskInfo','taskConfirm',2);return false;"><asp:Literal ID="LitNext1" runat="server" Text="<%$ Resources:Messages, Global_Wizard_Next %>" /></a>
    </div>
    <div id="quickAttr" class="wizardStep Hidden">
        <sel:QuickTaskControl ID="QuickTaskControl1" runat="server" />
        <a href="#" class="button wizardNext" onclick="changeWizard('quickDevs','quickAttr','quickTaskInfo','taskConfirm',3);return false;"><asp:Literal ID="LitNext2" runat="server" Text="<%$ Resources:Messages, Global_Wizard_Next %>" /></a>
    </div>
    <div id="quickTaskInfo" class="wizardStep Hidden">
        <asp:TextBox ID="TxtTaskName" runat="server" CssClass="taskName" data-required="true" />
        <asp:TextBox ID="TxtTaskDesp" runat="server" />
        <sel:TimeSchedule ID="TimeSet" runat="server" />
        <asp:LinkButton ID="LbtnShowConfirm" runat="server" CssClass="button wizardNext" Text="<%$ Resources:Messages, Global_Wizard_Next %>" OnClientClick="if (!checkRequired('quickTaskInfo')) return false;" OnClick="LbtnShowConfirm_Click" />
    </div>
    <div id="taskConfirm" class="wizardStep Hidden">
        <sel:TaskConfirm ID="TaskConfirm" runat="server" />
        <asp:LinkButton ID="LbtnSubmit" runat="server" CssClass="button wizardSubmit" Text="<%$ Resources:Messages, Global_Submit %>" OnClick="LbtnSubmit_Click" />
    </div>
</div>
