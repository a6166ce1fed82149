<%@ Page Language="C#" MasterPageFile="~/Master/DviewCoreWeb.Master" AutoEventWireup="true" CodeBehind="../../Monitor/InterfaceView.aspx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Monitor.InterfaceView" %>
<%@ Register TagPrefix="uc" TagName="VlanInfoView" Src="~/Web/Select/VlanInfoView.ascx" %>
<%@ Register TagPrefix="uc" TagName="ConnectedMacView" Src="~/Web/Select/ConnectedMacView.ascx" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
    <script src="<%= ResolveUrl("~/js/monitor.js") %>" type="text/javascript"></script>
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="CoreWebContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <div class="listBar">
                <uc:SearchControl ID="SearchCtrl" runat="server" OnSearch="Search_Click" />
                <uc:ExportToCsv ID="ExportToCsv1" runat="server" />
            </div>
            <div id="advanceSearch" runat="server" class="advanceSearch Hidden">
                <div>
                    <asp:Label ID="Label10" runat="server" CssClass="advTitle" Text="<%$ Resources:Messages, Global_AdvancedSearch %>" />
                    <asp:LinkButton ID="LbtnAdvanceClose" runat="server" CssClass="popupClose" Text="&times;" OnClick="Search_Click" />
                </div>
                <asp:Label ID="Label5" runat="server" Text="<%$ Resources:Messages, Global_DHeader_SysName %>" />
                <asp:TextBox ID="txtSearchName" runat="server" />
                <asp:DropDownList ID="DDlistIP" runat="server">
                    <asp:ListItem Value="Range" Text="<%$ Resources:Messages, Global_Search_IPRange %>" />
                    <asp:ListItem Value="IP" Text="<%$ Resources:Messages, Global_Search_IP %>" />
                </asp:DropDownList>
                <uc:IPControl ID="IP1" runat="server" /> - <uc:IPControl ID="IP2" runat="server" />
                <asp:Label ID="Label6" runat="server" Text="<%$ Resources:Messages, Global_DHeader_attachOnProbe %>" />
                <asp:DropDownList ID="ddlOnProbe" runat="server" />
                <asp:Label ID="Label1" runat="server" Text="<%$ Resources:Messages, Global_DHeader_Model %>" />
                <asp:TextBox ID="TxtModel" runat="server" />
                <asp:Label ID="Label2" runat="server" Text="Interface Index" />
                <asp:TextBox ID="TxtIfIndex" runat="server" />
                <asp:Label ID="Label3" runat="server" Text="Interface Name" />
                <asp:TextBox ID="TxtIfName" runat="server" />
                <asp:Label ID="Label4" runat="server" Text="Interface MAC" />
                <asp:TextBox ID="TxtIfMac" runat="server" />
                <asp:Label ID="Label9" runat="server" Text="VLAN ID" />
                <asp:TextBox ID="TxtVlanId" runat="server" />
                <asp:Label ID="Label11" runat="server" Text="VLAN Name" />
                <asp:TextBox ID="TxtVlanName" runat="server" />
                <asp:Label ID="Label13" runat="server" Text="VLAN Type" />
                <asp:TextBox ID="TxtVlanType" runat="server" />
                <asp:Label ID="Label12" runat="server" Text="VLAN Port Status" />
                <asp:DropDownList ID="DDlVlanPortStatus" runat="server" />
                <asp:Label ID="Label7" runat="server" Text="Connected MAC" />
                <asp:TextBox ID="TxtLearnedMac" runat="server" />
                <asp:LinkButton ID="LbtnSearch" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Search_Search %>" OnClick="Search_Click" />
                <asp:LinkButton ID="LbtnClear" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Search_Clear %>" OnClick="Search_Click" />
                <asp:LinkButton ID="LbtnClose" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Search_Close %>" OnClick="Search_Click" />
            </div>
            <YYControls:SmartGridView ID="gvList" runat="server" CssClass="grid" AutoGenerateColumns="false" AllowSorting="true"
                OnSorting="gvList_Sorting" OnRowDataBound="gvList_RowDataBound">
                <Columns>
                    <asp:TemplateField SortExpression="sysName" HeaderText="<%$ Resources:Messages, Global_DHeader_SysName %>">
                        <ItemTemplate><asp:HyperLink ID="LinkToDevInfo" runat="server" /></ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField SortExpression="ip" HeaderText="<%$ Resources:Messages, Global_DHeader_IP %>">
                        <ItemTemplate><asp:HyperLink ID="LinkToDevWeb" runat="server" /></ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField SortExpression="probeName" HeaderText="<%$ Resources:Messages, Global_DHeader_attachOnProbe %>">
                        <ItemTemplate><asp:HyperLink ID="HlinkProbe" runat="server" /></ItemTemplate>
                    </asp:TemplateField>
                    <asp:BoundField DataField="modelName" SortExpression="modelName" HeaderText="<%$ Resources:Messages, Global_DHeader_Model %>" />
                    <asp:BoundField DataField="ifIndex" SortExpression="ifIndex" HeaderText="Interface Index" />
                    <asp:BoundField DataField="ifName" SortExpression="ifName" HeaderText="Interface Name" />
                    <asp:BoundField DataField="ifMac" SortExpression="ifMac" HeaderText="Interface MAC" />
                    <asp:TemplateField SortExpression="vlanId" HeaderText="VLAN ID">
                        <ItemTemplate><asp:LinkButton ID="HlinkVlanId" runat="server" /></ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField SortExpression="vlanName" HeaderText="VLAN Name">
                        <ItemTemplate><asp:LinkButton ID="HlinkVlanName" runat="server" /></ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField SortExpression="vlanType" HeaderText="VLAN Type">
                        <ItemTemplate><asp:LinkButton ID="HlinkVlanType" runat="server" /></ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField SortExpression="vlanPortStatus" HeaderText="VLAN Port Status">
                        <ItemTemplate><asp:LinkButton ID="HlinkVlanPortStatus" runat="server" /></ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField SortExpression="learnedMac" HeaderText="Connected MAC">
                        <ItemTemplate><asp:LinkButton ID="lblConnecteMac" runat="server" /></ItemTemplate>
                    </asp:TemplateField>
                    <asp:BoundField DataField="learnedIfName" SortExpression="learnedIfName" HeaderText="Connected Interface Name" />
                    <asp:BoundField DataField="updateTime" SortExpression="updateTime" DataFormatString="{0:yyyy-MM-dd HH:mm:ss}" HeaderText="<%$ Resources:Messages, Global_DHeader_updateTime %>" />
                </Columns>
            </YYControls:SmartGridView>
            <div class="pagerBar">
                <uc:PageSizeChange ID="PageSizeChange" runat="server" CommonPagerID="CommonPager" />
                <CommonTools:CommonPager ID="CommonPager" runat="server" CssClass="pager" CurrentPageClass="currentPage" CustomSizeId="PageSizeChange" />
            </div>
            <asp:LinkButton ID="lbtnReloadList" runat="server" CssClass="Hidden" OnClick="lbtnReloadList_Click" />
            <asp:HiddenField ID="HiddenInterfaceInfoId" runat="server" />
            <asp:HiddenField ID="HiddenConnectedMacs" runat="server" />
            <CommonTools:GridViewSortExtender ID="GridViewSortExtender1" runat="server" ExtendeeID="gvList" />
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdatePanel ID="UpdatePanel11" runat="server">
        <ContentTemplate>
            <div id="vlanDialog" class="dialog popup Hidden">
                <div><span class="popupTitle">VLAN</span><a href="#" class="popupClose" onclick="$('#vlanDialog').addClass('Hidden');return false;">&times;</a></div>
                <uc:VlanInfoView ID="VlanInfoView" runat="server" />
            </div>
            <asp:LinkButton ID="lbtnShowVlanInfo" runat="server" CssClass="Hidden" OnClick="lbtnShowVlanInfo_Click" />
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdatePanel ID="UpdatePanel2" runat="server">
        <ContentTemplate>
            <div id="connectedMacDialog" class="dialog popup Hidden">
                <div><span class="popupTitle">Connected MAC</span><a href="#" class="popupClose" onclick="$('#connectedMacDialog').addClass('Hidden');return false;">&times;</a></div>
                <uc:ConnectedMacView ID="ConnectedMacView" runat="server" />
            </div>
            <asp:LinkButton ID="lbtnShowConnectedMacInfo" runat="server" CssClass="Hidden" OnClick="lbtnShowConnectedMacInfo_Click" />
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
