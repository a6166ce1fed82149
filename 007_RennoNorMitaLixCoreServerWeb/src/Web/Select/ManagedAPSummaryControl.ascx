<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="ManagedAPSummaryControl.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Select.ManagedAPSummaryControl" %>
<%@ Register TagPrefix="sel" TagName="ContentSearchSelect" Src="ContentSearchSelect.ascx" %>
<%@ Register TagPrefix="sel" TagName="DropDownImg" Src="DropDownImg.ascx" %>
<%@ Register TagPrefix="sel" TagName="DevicePageManagedAPTab" Src="DevicePageManagedAPTab.ascx" %>
<%-- managedApOperation.js is included by the code when the list loads; a postback inside the list needs it too. --%>
<script type="text/javascript" src="<%= ResolveUrl("~/Scripts/WebPage/managedApOperation.js") %>"></script>
<asp:UpdatePanel ID="UpdatePanel1" runat="server">
    <ContentTemplate>
        <div class="listBar">
            <asp:Label ID="Label56" runat="server" CssClass="sectionTitle" Text="<%$ Resources:Messages, DeviceDetail_wireless %>" />
            <asp:LinkButton ID="ibtnEdit" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Edit %>" OnClick="ibtnEdit_Click" />
            <asp:LinkButton ID="btnUnmanage" runat="server" CssClass="button managedApButton" Style="display:none" Text="<%$ Resources:Messages, Global_Delete %>" OnClick="btnUnmanage_Click" />
            <asp:LinkButton ID="GroupMoreAction" runat="server" CssClass="button managedApButton" Style="display:none" Text="<%$ Resources:Messages, ManagedAPSummaryControl_ChangeApProfile %>"
                OnClientClick="$('#divAPProfileList').toggleClass('Hidden');return false;" />
            <div id="divAPProfileList" class="contentSel Hidden">
                <asp:BulletedList ID="blProfileList" runat="server" DisplayMode="LinkButton" OnClick="blProfileList_Click" />
            </div>
            <asp:Label ID="lblAdd" runat="server" Text="<%$ Resources:Messages, ManagedAPSummaryControl_AddAP %>" />
            <asp:UpdatePanel ID="UpdatePanel2" runat="server">
                <ContentTemplate>
                    <sel:ContentSearchSelect ID="ContentSelect1" runat="server" />
                    <sel:DropDownImg ID="DropDownImg2" runat="server" Text="<%$ Resources:Messages, ManagedAPSummaryControl_Manual %>" />
                </ContentTemplate>
            </asp:UpdatePanel>
            <div id="divManualManageAP" class="contentSel Hidden">
                <asp:UpdatePanel ID="UpdatePanel5" runat="server">
                    <ContentTemplate>
                        <asp:Label ID="Label2" runat="server" Text="<%$ Resources:Messages, Global_DHeader_MAC %>" />
                        <asp:TextBox ID="txtMac" runat="server" />
                        <asp:Label ID="lblMacMsg" runat="server" CssClass="validateMsg Hidden" Text="<%$ Resources:Messages, ManagedAPSummaryControl_MACExist %>" />
                    </ContentTemplate>
                </asp:UpdatePanel>
                <asp:UpdatePanel ID="UpdatePanel4" runat="server">
                    <ContentTemplate>
                        <asp:LinkButton ID="lbtnManage" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_OK %>" OnClick="lbtnManage_Click" />
                    </ContentTemplate>
                </asp:UpdatePanel>
            </div>
        </div>
        <asp:Panel ID="pnlAP" runat="server">
            <asp:UpdatePanel ID="UpdatePanel6" runat="server">
                <ContentTemplate>
                    <div id="apListDiv">
                        <YYControls:SmartGridView ID="gvManagedAPList" runat="server" CssClass="grid" AutoGenerateColumns="false" ShowHeaderWhenEmpty="true"
                            EmptyDataText="<%$ Resources:Messages, Global_NoData %>"
                            OnRowDataBound="gvManagedAPList_RowDataBound" OnRowCommand="gvManagedAPList_RowCommand" OnPreRender="gvManagedAPList_PreRender">
                            <Columns>
                                <asp:TemplateField>
                                    <HeaderTemplate><asp:CheckBox ID="all" runat="server" /></HeaderTemplate>
                                    <ItemTemplate><input type="checkbox" id="item" runat="server" /></ItemTemplate>
                                </asp:TemplateField>
                                <asp:TemplateField HeaderText="<%$ Resources:Messages, Global_DHeader_Status %>">
                                    <ItemTemplate><asp:Image ID="imgRunStatus" runat="server" /></ItemTemplate>
                                </asp:TemplateField>
                                <asp:TemplateField HeaderText="<%$ Resources:Messages, Global_Name %>">
                                    <ItemTemplate><asp:HyperLink ID="hlDeviceName" runat="server" /></ItemTemplate>
                                </asp:TemplateField>
                                <asp:BoundField DataField="APIP" HeaderText="<%$ Resources:Messages, Global_DHeader_IP %>" />
                                <asp:BoundField DataField="APMAC" HeaderText="<%$ Resources:Messages, Global_DHeader_MAC %>" />
                                <asp:BoundField DataField="Model" HeaderText="<%$ Resources:Messages, Global_DHeader_Model %>" />
                                <asp:TemplateField HeaderText="<%$ Resources:Messages, ManagedAPSummaryControl_APProfile %>">
                                    <ItemTemplate>
                                        <asp:DropDownList ID="ddlAPProfile" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlAPProfile_SelectedIndexChanged" />
                                        <asp:Label ID="lblAPProfile" runat="server" />
                                    </ItemTemplate>
                                </asp:TemplateField>
                                <asp:BoundField HeaderText="<%$ Resources:Messages, ManagedAPSummaryControl_ManageStatus %>" />
                                <asp:BoundField DataField="Location" HeaderText="<%$ Resources:Messages, Global_DHeader_Location %>" />
                                <asp:TemplateField>
                                    <ItemTemplate><asp:LinkButton ID="ibtnView" runat="server" CssClass="button" CommandName="View" CommandArgument='<%# Eval("APId") %>' Text="<%$ Resources:Messages, Global_View %>" /></ItemTemplate>
                                </asp:TemplateField>
                            </Columns>
                        </YYControls:SmartGridView>
                    </div>
                    <asp:HiddenField ID="hfSelectedDev" runat="server" />
                </ContentTemplate>
            </asp:UpdatePanel>
        </asp:Panel>
        <asp:Panel ID="pnlLoading" runat="server" Visible="false" CssClass="taskStatus">
            <asp:Label ID="Label1" runat="server" />
            <asp:Label ID="Label3" runat="server" />
            <asp:Label ID="Label4" runat="server" />
            <asp:Label ID="Label5" runat="server" />
            <asp:Label ID="Label6" runat="server" />
            <asp:Image ID="Image1" runat="server" ImageUrl="~/Images/loading.gif" />
            <asp:Label ID="lblIPStatus" runat="server" />
        </asp:Panel>
        <div class="dialogButtons">
            <asp:LinkButton ID="btnSaveAndApply" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Save %>" OnClick="btnSaveAndApply_Click" />
            <asp:LinkButton ID="btnCancel" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Cancel %>" OnClick="btnCancel_Click" />
            <asp:LinkButton ID="lbtnUpdate" runat="server" CssClass="Hidden" OnClick="lbtnUpdate_Click" />
        </div>
    </ContentTemplate>
</asp:UpdatePanel>
<span class="Hidden txtDetailInfo"><%= Resources.Messages.Global_Link_DeviceDetail %></span>
<div id="divApDetailInfo" class="subWindow Hidden">
    <asp:UpdatePanel ID="UpdatePanel3" runat="server">
        <ContentTemplate>
            <sel:DevicePageManagedAPTab ID="DevicePageManagedAPTab1" runat="server" />
        </ContentTemplate>
    </asp:UpdatePanel>
</div>
