<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="TaskConfigInfoControl.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Select.TaskConfigInfoControl" %>
<%@ Register TagPrefix="uc" TagName="SearchControl" Src="~/Web/Select/SearchControl.ascx" %>
<%@ Register TagPrefix="uc" TagName="QuickTaskControl" Src="~/Web/Select/QuickTaskControl.ascx" %>
<%@ Register TagPrefix="uc" TagName="FirmwareFile" Src="~/Web/Select/FirmwareFile.ascx" %>
<%@ Register TagPrefix="uc" TagName="ModuleProfileTemplateControl" Src="~/AbstractDevices/Template/ModuleProfileTemplateControl.ascx" %>
<%-- What a task sets: a configuration template, a quick setting, a script with its parameters per device, the
     configurations to restore or a firmware/configuration file. --%>
<uc:ModuleProfileTemplateControl ID="ModuleProfileTemplateControl1" runat="server" />
<uc:QuickTaskControl ID="QuickTaskControl1" runat="server" />
<asp:Panel ID="pnlScript" runat="server">
    <p><asp:Label ID="Label1" runat="server" /> <asp:Label ID="lblResult" runat="server" /></p>
    <p><asp:Label ID="Label2" runat="server" /></p>
    <uc:SearchControl ID="SearchScriptPara" runat="server" OnSearch="Search_Click" />
    <div id="divScriptPara" runat="server">
        <YYControls:SmartGridView ID="gvScriptParaList" runat="server" CssClass="grid" AutoGenerateColumns="true"
            OnRowDataBound="gvScriptParaList_RowDataBound" OnSorting="gvScriptParaList_Sorting" OnPreRender="Grid_PreRender" />
    </div>
    <CommonTools:GridViewSortExtender ID="GridViewSortExtender2" runat="server" ExtendeeID="gvScriptParaList" />
</asp:Panel>
<asp:Panel ID="pnlRestore" runat="server">
    <YYControls:SmartGridView ID="gvRestoreList" runat="server" CssClass="grid" AutoGenerateColumns="true" OnRowDataBound="gvRestoreList_RowDataBound" />
    <asp:UpdatePanel ID="UpdatePanel3" runat="server">
        <ContentTemplate>
            <asp:HiddenField ID="hfDownFileID" runat="server" />
            <asp:LinkButton ID="btnExport" runat="server" CssClass="Hidden" OnClick="btnExport_Click" />
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Panel>
<uc:FirmwareFile ID="FirmwareFile1" runat="server" />
