<%@ Page Language="C#" MasterPageFile="~/Master/DviewCoreWeb.Master" AutoEventWireup="true" CodeBehind="FirmwareManagement.aspx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Maintenance.FirmwareManagement" %>
<%@ Register TagPrefix="uc" TagName="UCFirmware" Src="~/Web/Maintenance/UCFirmware.ascx" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server" />
<asp:Content ID="Content2" ContentPlaceHolderID="CoreWebContent" runat="server">
    <script src="<%= ResolveUrl("~/js/maintenance.js") %>" type="text/javascript"></script>
    <asp:UpdatePanel ID="UpdatePanel3" runat="server">
        <ContentTemplate>
            <div class="listBar">
                <asp:LinkButton ID="LbtnFWUpgrade" runat="server" CssClass="button" Text="<%$ Resources:Messages, FirmwareManagement_Upgrade %>" OnClick="LbtnFWUpgrade_Click" />
            </div>
            <div id="firmwareUpgrade" class="subWindow Hidden"><uc:UCFirmware ID="firmwareUpgrade" runat="server" /></div>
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
                <asp:Label ID="Label3" runat="server" Text="<%$ Resources:Messages, Global_DHeader_SysName %>" />
                <asp:TextBox ID="TxtDevName" runat="server" />
                <asp:Label ID="Label5" runat="server" Text="<%$ Resources:Messages, Global_DHeader_Model %>" />
                <asp:TextBox ID="TxtModel" runat="server" />
                <asp:Label ID="lblResult" runat="server" Text="<%$ Resources:Messages, FirmwareManagement_DHeader_Result %>" />
                <asp:DropDownList ID="ddlResult" runat="server">
                    <asp:ListItem Value="All" Text="<%$ Resources:Messages, FirmwareUpgradeResult_All %>" />
                    <asp:ListItem Value="Success" Text="<%$ Resources:Messages, FirmwareUpgradeResult_Success %>" />
                    <asp:ListItem Value="Failed" Text="<%$ Resources:Messages, FirmwareUpgradeResult_Failed %>" />
                    <asp:ListItem Value="Updating" Text="<%$ Resources:Messages, FirmwareUpgradeResult_Updating %>" />
                    <asp:ListItem Value="Timeout" Text="<%$ Resources:Messages, FirmwareUpgradeResult_Timeout %>" />
                </asp:DropDownList>
                <asp:Label ID="Label7" runat="server" Text="<%$ Resources:Messages, FirmwareManagement_latestDate %>" />
                <asp:TextBox ID="TxtFTime" runat="server" placeholder="yyyy-MM-dd HH:mm:ss" />
                <asp:TextBox ID="TxtTTime" runat="server" placeholder="yyyy-MM-dd HH:mm:ss" />
                <asp:DropDownList ID="DDlistIP" runat="server" onchange="setSingleIPStatus()">
                    <asp:ListItem Value="Range" Text="<%$ Resources:Messages, Global_DHeader_IP %>" />
                    <asp:ListItem Value="IP" Text="IP" />
                </asp:DropDownList>
                <uc:IPControl ID="IP1" runat="server" /> <span class="ipRangeEnd">- <uc:IPControl ID="IP2" runat="server" /></span>
                <asp:LinkButton ID="LbtnSearch" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Search_Search %>" OnClick="Search_Click" />
                <asp:LinkButton ID="LbtnClear" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Search_Clear %>" OnClick="Search_Click" />
                <asp:LinkButton ID="LbtnClose" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Search_Close %>" OnClick="Search_Click" />
            </div>
            <YYControls:SmartGridView ID="dvGrid" runat="server" CssClass="grid" AutoGenerateColumns="false" AllowSorting="true"
                OnSorting="dvGrid_Sorting" OnRowDataBound="Grid_RowDataBound">
                <Columns>
                    <asp:BoundField DataField="ExecTime" SortExpression="ExecTime" DataFormatString="{0:yyyy-MM-dd HH:mm:ss}" HeaderText="<%$ Resources:Messages, FirmwareManagement_latestDate %>" />
                    <asp:TemplateField HeaderText="<%$ Resources:Messages, Global_DHeader_SysName %>" SortExpression="DevName">
                        <ItemTemplate><asp:HyperLink ID="LinkToDevInfo" runat="server" /></ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="<%$ Resources:Messages, Global_DHeader_IP %>" SortExpression="DevIP">
                        <ItemTemplate><asp:HyperLink ID="LinkToDevWeb" runat="server" Target="_blank" /></ItemTemplate>
                    </asp:TemplateField>
                    <asp:BoundField DataField="DevMAC" SortExpression="DevMAC" HeaderText="<%$ Resources:Messages, Global_DHeader_MAC %>" />
                    <asp:BoundField DataField="DevModel" SortExpression="DevModel" HeaderText="<%$ Resources:Messages, Global_DHeader_Model %>" />
                    <asp:BoundField DataField="PreFirmware" SortExpression="PreFirmware" HeaderText="<%$ Resources:Messages, Global_DHeader_PreFWVersion %>" />
                    <asp:BoundField DataField="UpdateFirmware" SortExpression="UpdateFirmware" HeaderText="<%$ Resources:Messages, Global_DHeader_UpgradedFWVersion %>" />
                    <asp:TemplateField HeaderText="<%$ Resources:Messages, FirmwareManagement_DHeader_Result %>" SortExpression="Result" />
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
