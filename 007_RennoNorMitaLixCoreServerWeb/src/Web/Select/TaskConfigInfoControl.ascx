<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="TaskConfigInfoControl.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Select.TaskConfigInfoControl" %>
<%@ Register TagPrefix="sel" TagName="SearchControl" Src="~/Web/Select/SearchControl.ascx" %>
<%@ Register TagPrefix="sel" TagName="ModuleProfileTemplateControl" Src="~/AbstractDevices/Template/ModuleProfileTemplateControl.ascx" %>
<%@ Register TagPrefix="sel" TagName="QuickTaskControl" Src="~/Web/Select/QuickTaskControl.ascx" %>
<%@ Register TagPrefix="sel" TagName="FirmwareFile" Src="~/Web/Select/FirmwareFile.ascx" %>
<sel:ModuleProfileTemplateControl ID="ModuleProfileTemplateControl1" runat="server" />
<sel:QuickTaskControl ID="QuickTaskControl1" runat="server" />
<asp:Panel ID="pnlScript" runat="server">
    <asp:Label ID="Label1" runat="server" />
    <asp:Label ID="lblResult" runat="server" />
    <asp:Label ID="Label2" runat="server" />
    <sel:SearchControl ID="SearchScriptPara" runat="server" OnSearch="Search_Click" />
    <div id="divScriptPara" runat="server">
        <YYControls:SmartGridView ID="gvScriptParaList" runat="server" CssClass="grid" AutoGenerateColumns="false"
            OnRowDataBound="gvScriptParaList_RowDataBound" OnSorting="gvScriptParaList_Sorting" OnPreRender="Grid_PreRender">
            <Columns>
                <asp:TemplateField HeaderText="<%$ Resources:Messages, Global_DHeader_IP %>" SortExpression="DevIP" />
                <asp:BoundField DataField="CLI_PROTOCOL" SortExpression="CLI_PROTOCOL" />
                <asp:BoundField DataField="CLI_USERNAME" SortExpression="CLI_USERNAME" />
                <asp:TemplateField />
            </Columns>
        </YYControls:SmartGridView>
    </div>
    <CommonTools:GridViewSortExtender ID="GridViewSortExtender2" runat="server" ExtendeeID="gvScriptParaList" />
</asp:Panel>
<asp:Panel ID="pnlRestore" runat="server">
    <YYControls:SmartGridView ID="gvRestoreList" runat="server" CssClass="grid" AutoGenerateColumns="false" OnRowDataBound="gvRestoreList_RowDataBound">
        <Columns>
            <asp:BoundField DataField="DevName" HeaderText="<%$ Resources:Messages, Global_DHeader_SysName %>" />
            <asp:BoundField DataField="DevIP" HeaderText="<%$ Resources:Messages, Global_DHeader_IP %>" />
            <asp:BoundField DataField="FileName" HeaderText="<%$ Resources:Messages, UCConfigRestore_fileName %>" />
            <asp:TemplateField>
                <ItemTemplate><asp:Image ID="imgDownload" runat="server" ImageUrl="~/Images/download.png" AlternateText="<%$ Resources:Messages, Global_Download %>" /></ItemTemplate>
            </asp:TemplateField>
        </Columns>
    </YYControls:SmartGridView>
    <asp:UpdatePanel ID="UpdatePanel3" runat="server" UpdateMode="Conditional">
        <ContentTemplate>
            <asp:HiddenField ID="hfDownFileID" runat="server" />
            <asp:LinkButton ID="btnExport" runat="server" CssClass="Hidden" OnClick="btnExport_Click" />
        </ContentTemplate>
        <Triggers><asp:PostBackTrigger ControlID="btnExport" /></Triggers>
    </asp:UpdatePanel>
</asp:Panel>
<sel:FirmwareFile ID="FirmwareFile1" runat="server" />
