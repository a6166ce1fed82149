<%@ Page Language="C#" MasterPageFile="~/Master/DviewCoreWeb.Master" AutoEventWireup="true" CodeBehind="ConfigManagement.aspx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Maintenance.ConfigManagement" %>
<%@ Register TagPrefix="uc" TagName="UCConfigBackup" Src="~/Web/Maintenance/UCConfigBackup.ascx" %>
<%@ Register TagPrefix="uc" TagName="UCConfigRestore" Src="~/Web/Maintenance/UCConfigRestore.ascx" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server" />
<asp:Content ID="Content2" ContentPlaceHolderID="CoreWebContent" runat="server">
    <%-- After the master's jQuery, which the head placeholder precedes. --%>
    <script src="<%= ResolveUrl("~/js/maintenance.js") %>" type="text/javascript"></script>
    <asp:UpdatePanel ID="UpdatePanel3" runat="server">
        <ContentTemplate>
            <div class="listBar">
                <asp:LinkButton ID="HCfgBkItem" runat="server" CssClass="button" Text="<%$ Resources:Messages, ConfigManagement_backup %>" OnClick="btnBackup_Click" />
                <asp:LinkButton ID="HCfgReItem" runat="server" CssClass="button" Text="<%$ Resources:Messages, ConfigManagement_restore %>" OnClick="btnRestore_Click" />
            </div>
            <div id="createBackup" class="subWindow Hidden"><uc:UCConfigBackup ID="backupTask" runat="server" /></div>
            <div id="createRestore" class="subWindow Hidden"><uc:UCConfigRestore ID="restoreTask" runat="server" Visible="false" /></div>
            <asp:HiddenField ID="HFFileId" runat="server" />
            <asp:HiddenField ID="HFDevId" runat="server" />
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdatePanel ID="UpdatePanel4" runat="server">
        <ContentTemplate>
            <div class="listBar">
                <uc:SearchControl ID="SearchControl1" runat="server" />
                <a href="#" class="button" onclick="toggleAdvSearch();return false;"><asp:Label ID="Label10" runat="server" Text="<%$ Resources:Messages, Global_AdvancedSearch %>" /></a>
                <uc:ExportToCsv ID="ExportToCsv1" runat="server" />
            </div>
            <div id="advanceSearch" class="advanceSearch Hidden">
                <asp:LinkButton ID="LbtnAdvanceClose" runat="server" CssClass="closeLink" Text="x" OnClick="Search_Click" />
                <asp:Label ID="LabelType" runat="server" Text="<%$ Resources:Messages, ConfigManagement_Type %>" />
                <asp:DropDownList ID="ddlType" runat="server">
                    <asp:ListItem Value="All" Text="<%$ Resources:Messages, Global_BackupRestore_All %>" />
                    <asp:ListItem Value="Backup" Text="<%$ Resources:Messages, Global_BackupRestore_Backup %>" />
                    <asp:ListItem Value="Restore" Text="<%$ Resources:Messages, Global_BackupRestore_Restore %>" />
                </asp:DropDownList>
                <asp:Label ID="Label3" runat="server" Text="<%$ Resources:Messages, Global_DHeader_SysName %>" />
                <asp:TextBox ID="TxtDevName" runat="server" />
                <asp:Label ID="Label5" runat="server" Text="<%$ Resources:Messages, Global_DHeader_Model %>" />
                <asp:TextBox ID="TxtModel" runat="server" />
                <asp:Label ID="Label7" runat="server" Text="<%$ Resources:Messages, FirmwareManagement_latestDate %>" />
                <asp:TextBox ID="TxtFTime" runat="server" placeholder="yyyy-MM-dd HH:mm:ss" />
                <asp:TextBox ID="TxtTTime" runat="server" placeholder="yyyy-MM-dd HH:mm:ss" />
                <asp:DropDownList ID="DDlistIP" runat="server" onchange="setSingleIPStatus()">
                    <asp:ListItem Value="Range" Text="<%$ Resources:Messages, Global_DHeader_IP %>" />
                    <asp:ListItem Value="IP" Text="IP" />
                </asp:DropDownList>
                <uc:IPControl ID="IP1" runat="server" /> <span class="ipRangeEnd">- <uc:IPControl ID="IP2" runat="server" /></span>
                <asp:Label ID="lblResult" runat="server" Text="<%$ Resources:Messages, FirmwareManagement_DHeader_Result %>" />
                <asp:DropDownList ID="ddlResult" runat="server">
                    <asp:ListItem Value="All" Text="<%$ Resources:Messages, Global_Status_All %>" />
                    <asp:ListItem Value="Success" Text="<%$ Resources:Messages, BackupResult_Success %>" />
                    <asp:ListItem Value="Failed" Text="<%$ Resources:Messages, BackupResult_Failed %>" />
                </asp:DropDownList>
                <asp:LinkButton ID="LbtnSearch" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Search_Search %>" OnClick="Search_Click" />
                <asp:LinkButton ID="LbtnClear" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Search_Clear %>" OnClick="Search_Click" />
                <asp:LinkButton ID="LbtnClose" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Search_Close %>" OnClick="Search_Click" />
            </div>
            <YYControls:SmartGridView ID="dvGrid" runat="server" CssClass="grid" AutoGenerateColumns="false" AllowSorting="true"
                OnSorting="dvGrid_Sorting" OnRowDataBound="Grid_RowDataBound" OnPreRender="Grid_PreRender">
                <Columns>
                    <asp:BoundField DataField="ExecTime" SortExpression="ExecTime" DataFormatString="{0:yyyy-MM-dd HH:mm:ss}" HeaderText="<%$ Resources:Messages, FirmwareManagement_latestDate %>" />
                    <asp:TemplateField HeaderText="<%$ Resources:Messages, ConfigManagement_Type %>" SortExpression="Kind" />
                    <asp:TemplateField HeaderText="<%$ Resources:Messages, Global_DHeader_SysName %>" SortExpression="DevName">
                        <ItemTemplate><asp:HyperLink ID="LinkToDevInfo" runat="server" /></ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="<%$ Resources:Messages, Global_DHeader_IP %>" SortExpression="DevIP">
                        <ItemTemplate><asp:HyperLink ID="LinkToDevWeb" runat="server" Target="_blank" /></ItemTemplate>
                    </asp:TemplateField>
                    <asp:BoundField DataField="DevMAC" SortExpression="DevMAC" HeaderText="<%$ Resources:Messages, Global_DHeader_MAC %>" />
                    <asp:BoundField DataField="DevModel" SortExpression="DevModel" HeaderText="<%$ Resources:Messages, Global_DHeader_Model %>" />
                    <asp:TemplateField HeaderText="<%$ Resources:Messages, FirmwareManagement_DHeader_Result %>" SortExpression="Status" />
                </Columns>
            </YYControls:SmartGridView>
            <div class="pagerBar">
                <uc:PageSizeChange ID="PageSizeChangeCfgMgr" runat="server" CommonPagerID="CommonPagerCfgMgr" />
                <CommonTools:CommonPager ID="CommonPagerCfgMgr" runat="server" CssClass="pager" CurrentPageClass="currentPage" CustomSizeId="PageSizeChangeCfgMgr" />
            </div>
            <CommonTools:GridViewSortExtender ID="GridViewSortExtender1" runat="server" ExtendeeID="dvGrid" />
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
