<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="TaskConfigInfoControl.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Select.TaskConfigInfoControl" %>
<%@ Register TagPrefix="sel" TagName="FirmwareFile" Src="FirmwareFile.ascx" %>
<%@ Register TagPrefix="sel" TagName="QuickTaskControl" Src="QuickTaskControl.ascx" %>
<%@ Register TagPrefix="sel" TagName="SearchControl" Src="SearchControl.ascx" %>
<div class="taskConfigInfo">
    <uc:ModuleProfileTemplateControl ID="ModuleProfileTemplateControl1" runat="server" />
    <sel:QuickTaskControl ID="QuickTaskControl1" runat="server" />
    <%-- The script and, per device, its protocol, user, password and the script's %parameters% (columns from 4 on are added by AddCol). --%>
    <asp:Panel ID="pnlScript" runat="server">
        <asp:Label ID="Label1" runat="server" Text="<%$ Resources:Messages, TaskConfigInfoControl_command %>" />
        <asp:Label ID="lblResult" runat="server" CssClass="scriptContent" />
        <asp:Label ID="Label2" runat="server" Text="<%$ Resources:Messages, TaskConfigInfoControl_attr %>" />
        <sel:SearchControl ID="SearchScriptPara" runat="server" OnSearch="Search_Click" />
        <div id="divScriptParaList" class="scrollGrid">
            <div id="divScriptPara" runat="server">
                <YYControls:SmartGridView ID="gvScriptParaList" runat="server" CssClass="grid" AutoGenerateColumns="false"
                    OnRowDataBound="gvScriptParaList_RowDataBound" OnSorting="gvScriptParaList_Sorting" OnPreRender="Grid_PreRender">
                    <Columns>
                        <asp:TemplateField HeaderText="<%$ Resources:Messages, TaskConfigInfoControl_dev %>" SortExpression="DevIP" />
                        <asp:BoundField DataField="CLI_PROTOCOL" HeaderText="<%$ Resources:Messages, TaskConfigInfoControl_protocol %>" />
                        <asp:BoundField DataField="CLI_USERNAME" HeaderText="<%$ Resources:Messages, TaskConfigInfoControl_usernamex %>" />
                        <asp:TemplateField HeaderText="<%$ Resources:Messages, UserLogin_Password %>" />
                    </Columns>
                </YYControls:SmartGridView>
            </div>
        </div>
        <CommonTools:GridViewSortExtender ID="GridViewSortExtender2" runat="server" ExtendeeID="gvScriptParaList" />
    </asp:Panel>
    <asp:Panel ID="pnlRestore" runat="server">
        <div id="restoreList" class="scrollGrid">
            <YYControls:SmartGridView ID="gvRestoreList" runat="server" CssClass="grid" AutoGenerateColumns="false" OnRowDataBound="gvRestoreList_RowDataBound" OnPreRender="Grid_PreRender">
                <Columns>
                    <asp:BoundField DataField="DevName" HeaderText="<%$ Resources:Messages, Global_DHeader_SysName %>" />
                    <asp:BoundField DataField="DevIP" HeaderText="<%$ Resources:Messages, Global_DHeader_IP %>" />
                    <asp:BoundField DataField="FileName" HeaderText="<%$ Resources:Messages, TaskConfigInfoControl_restoreFile %>" />
                    <asp:TemplateField>
                        <ItemTemplate><asp:Image ID="imgDownload" runat="server" ImageUrl="~/Images/blank.png" AlternateText="download" /></ItemTemplate>
                    </asp:TemplateField>
                </Columns>
            </YYControls:SmartGridView>
        </div>
        <asp:UpdatePanel ID="UpdatePanel3" runat="server">
            <ContentTemplate>
                <asp:HiddenField ID="hfDownFileID" runat="server" />
                <asp:LinkButton ID="btnExport" runat="server" CssClass="Hidden" OnClick="btnExport_Click" />
            </ContentTemplate>
        </asp:UpdatePanel>
    </asp:Panel>
    <sel:FirmwareFile ID="FirmwareFile1" runat="server" />
</div>
