<%@ Page Language="C#" MasterPageFile="~/Master/DviewCoreWeb.Master" AutoEventWireup="true" CodeBehind="../../Systems/UserPage.aspx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Systems.UserPage" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
    <script src="<%= ResolveUrl("~/js/users.js") %>" type="text/javascript"></script>
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="CoreWebContent" runat="server">
    <%-- The workspaces and the devices in them (UserHandler.ashx): listed, ordered by dragging, created, edited, deleted. --%>
    <div id="workspacePanel" class="workspacePanel">
        <span class="panelTitle"><%= Resources.Messages.UserManagement_WK %></span>
        <a href="#" id="newWorkspace" class="button" onclick="showNewWorkspace();return false;"><%= Resources.Messages.UserManagement_CreateNewWorkspace %></a>
        <ul id="workspaceItems" class="workspaceItems"></ul>
    </div>
    <asp:UpdatePanel ID="UpdatePanel2" runat="server">
        <ContentTemplate>
            <div class="listBar">
                <uc:DevSmyBar ID="DevSmyBarUser" runat="server" />
                <uc:SearchControl ID="SearchCtrlAcct" runat="server" OnSearch="SearchCtrlAcct_Search" />
                <uc:ExportToCsv ID="ExportUserToCsv" runat="server" />
            </div>
            <YYControls:SmartGridView ID="GridAccount" runat="server" CssClass="grid" AutoGenerateColumns="false" AllowSorting="true"
                OnSorting="GridAccount_Sorting" OnRowDataBound="GridAccount_RowDataBound">
                <Columns>
                    <asp:TemplateField HeaderText="<%$ Resources:Messages, Global_DHeader_Status %>" SortExpression="Status">
                        <ItemTemplate><asp:Image ID="ImgStatus" runat="server" /></ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="<%$ Resources:Messages, Global_Name %>" SortExpression="AccountName">
                        <ItemTemplate><asp:HyperLink ID="HlinkName" runat="server" CssClass="accountLink" /></ItemTemplate>
                    </asp:TemplateField>
                    <asp:BoundField DataField="LoginTime" SortExpression="LoginTime" DataFormatString="{0:yyyy-MM-dd HH:mm:ss}" HeaderText="<%$ Resources:Messages, UserManagement_LastLoinTime %>" />
                    <asp:BoundField DataField="LoginIP" SortExpression="LoginIP" HeaderText="<%$ Resources:Messages, UserManagement_LastIP %>" />
                    <asp:BoundField DataField="OS" SortExpression="OS" HeaderText="<%$ Resources:Messages, UserManagement_LastOS %>" />
                    <asp:BoundField DataField="Browser" SortExpression="Browser" HeaderText="<%$ Resources:Messages, UserManagement_LastBrowser %>" />
                </Columns>
            </YYControls:SmartGridView>
            <div class="pagerBar">
                <uc:PageSizeChange ID="PageSizeChangeAcct" runat="server" CommonPagerID="CommonPagerAcct" />
                <CommonTools:CommonPager ID="CommonPagerAcct" runat="server" CssClass="pager" CurrentPageClass="currentPage" CustomSizeId="PageSizeChangeAcct" />
            </div>
            <CommonTools:GridViewSortExtender ID="GridViewSortExtender1" runat="server" ExtendeeID="GridAccount" />
        </ContentTemplate>
    </asp:UpdatePanel>
    <div id="nameTip" class="nameTip Hidden"></div>
    <%-- A new workspace, or the name and description of one (saveNewWorkspace / saveWorkspaceInfo). --%>
    <div id="workspaceDialog" class="dialog wide Hidden">
        <input type="hidden" id="wkId" />
        <div class="formRow"><label for="wkName"><%= Resources.Messages.UserManagement_WPNamex %></label><input type="text" id="wkName" maxlength="64" />
            <span id="wkNameMsg" class="fieldMsg Hidden"><%= Resources.Messages.Global_ExistNameMsg %></span></div>
        <div class="formRow"><label for="wkDesc"><%= Resources.Messages.Global_Description %></label><input type="text" id="wkDesc" maxlength="256" /></div>
        <div id="wkNewOnly">
            <div class="formRow"><label for="wkDevs"><%= Resources.Messages.UserManagement_Devices %></label><input type="text" id="wkDevs" placeholder="device id, device id" onchange="showAttachedSwitches();" />
                <span id="wkSwitches" class="fieldNote"></span></div>
            <div class="formRow"><label><%= Resources.Messages.UserManagement_Users %></label>
                <table id="wkAccounts" class="grid"><thead><tr><th></th><th><%= Resources.Messages.Global_Name %></th>
                    <th><%= Resources.Messages.UserProfile_AcPri_HdPri %></th><th><%= Resources.Messages.UserProfile_AcPri_HmPri %></th></tr></thead><tbody></tbody></table></div>
        </div>
        <div id="wkUsersOnly" class="fieldNote"></div>
        <a href="#" id="wkSave" class="button" onclick="saveWorkspace();return false;"><%= Resources.Messages.Global_Save %></a>
        <a href="#" class="button" onclick="closeDialog('workspaceDialog');return false;"><%= Resources.Messages.Global_Cancel %></a>
    </div>
    <script type="text/javascript">$(loadWorkspaces);</script>
</asp:Content>
