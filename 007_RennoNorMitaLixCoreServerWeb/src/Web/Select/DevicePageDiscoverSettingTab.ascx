<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="DevicePageDisocverSettingTag.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Select.DevicePageDiscoverSettingTab" %>
<%@ Register TagPrefix="sel" TagName="IPControl" Src="IPControl.ascx" %>
<%-- The AP discovery of a wireless switch: by IP (single addresses or ranges) and by VLAN. Each part is read-only
     until its pencil is clicked (editIP shows its .editPart pieces while its hidden field says True). --%>
<asp:UpdatePanel ID="UpdatePanel1" runat="server">
    <ContentTemplate>
        <asp:HiddenField ID="hfIPEdit" runat="server" />
        <ul id="ulIP" class="discoverPart">
            <li><asp:Label ID="lblTitile1" runat="server" CssClass="sectionTitle" Text="<%$ Resources:Messages, DevicePageDiscoverTab_l3discovery %>" />
                <img id="imgIP" runat="server" class="editImg" src="~/Images/edit.png" alt="" /></li>
            <li><asp:CheckBox ID="cbIPDiscovery" runat="server" CssClass="editEnable" Text="<%$ Resources:Messages, DevicePageDiscoverTab_enablel3discovery %>" /></li>
            <li class="editPart">
                <asp:DropDownList ID="ddlIP" runat="server">
                    <asp:ListItem Value="IP" Text="<%$ Resources:Messages, Global_DHeader_IP %>" />
                    <asp:ListItem Value="IPRange" Text="<%$ Resources:Messages, Global_Search_IPRange %>" />
                </asp:DropDownList>
                <sel:IPControl ID="IP1" runat="server" />
                <asp:Label ID="lblIP1Msg" runat="server" CssClass="validateMsg Hidden" />
                <span class="ipCtrl">-
                    <sel:IPControl ID="IP2" runat="server" />
                    <asp:Label ID="lblIP2Msg" runat="server" CssClass="validateMsg Hidden" /></span>
                <asp:LinkButton ID="btnAddIP" runat="server" CssClass="button" Text="<%$ Resources:Messages, DiscoverAndProbeSetting_add %>" OnClick="btnAddIP_Click"
                    OnClientClick="return checkIPControl('#ulIP .ipInput-border:visible');" />
            </li>
            <li>
                <asp:Panel ID="pnlIP" runat="server">
                    <div id="divIPList">
                        <YYControls:SmartGridView ID="gvIPList" runat="server" CssClass="grid" AutoGenerateColumns="false" ShowHeaderWhenEmpty="true"
                            EmptyDataText="<%$ Resources:Messages, Global_NoData %>" OnPreRender="gvIPList_PreRender">
                            <Columns>
                                <asp:BoundField DataField="PollIpAddress" HeaderText="<%$ Resources:Messages, Global_DHeader_IP %>" />
                                <asp:TemplateField>
                                    <ItemTemplate><asp:LinkButton ID="ibtnDeleteIP" runat="server" CssClass="button editPart" Text="<%$ Resources:Messages, Global_Delete %>" OnClick="ibtnDeleteIP_Click" /></ItemTemplate>
                                </asp:TemplateField>
                            </Columns>
                        </YYControls:SmartGridView>
                    </div>
                </asp:Panel>
                <asp:Panel ID="pnlIPStatus" runat="server" Visible="false" CssClass="taskStatus">
                    <asp:Image ID="Image1" runat="server" ImageUrl="~/Images/loading.gif" />
                    <asp:Label ID="lblIPStatus" runat="server" />
                </asp:Panel>
            </li>
            <li class="editPart dialogButtons">
                <asp:LinkButton ID="lbtnSaveIP" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Save %>" OnClick="lbtnSaveIP_Click" />
                <asp:LinkButton ID="lbtnCancelIP" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Cancel %>" OnClick="lbtnCancelIP_Click" />
            </li>
        </ul>
        <asp:LinkButton ID="lbtnIPUpdate" runat="server" CssClass="Hidden" OnClick="lbtnIPUpdate_Click" />
    </ContentTemplate>
</asp:UpdatePanel>
<asp:UpdatePanel ID="UpdatePanel2" runat="server">
    <ContentTemplate>
        <asp:HiddenField ID="hfVlanEdit" runat="server" />
        <ul id="ulVlan" class="discoverPart">
            <li><asp:Label ID="lblTitile2" runat="server" CssClass="sectionTitle" Text="<%$ Resources:Messages, DevicePageDiscoverTab_l2discovery %>" />
                <img id="imgVlan" runat="server" class="editImg" src="~/Images/edit.png" alt="" /></li>
            <li><asp:CheckBox ID="cbVlan" runat="server" CssClass="editEnable" Text="<%$ Resources:Messages, DevicePageDiscoverTab_enablel2discovery %>" /></li>
            <li class="editPart">
                <asp:Label ID="lblTitile4" runat="server" Text="<%$ Resources:Messages, DevicePageDiscoverTab_vlan %>" />
                <asp:TextBox ID="txtVlan" runat="server" />
                <asp:LinkButton ID="btnAddVlan" runat="server" CssClass="button" Text="<%$ Resources:Messages, DiscoverAndProbeSetting_add %>" OnClick="btnAddVlan_Click" />
                <asp:Label ID="lblVlanMsg" runat="server" CssClass="validateMsg Hidden" Text="<%$ Resources:Messages, DevicePageDiscoverTab_vlanIDExistMsg %>" />
            </li>
            <li>
                <asp:Panel ID="pnlVlan" runat="server">
                    <div id="divVlanList">
                        <YYControls:SmartGridView ID="gvVlanList" runat="server" CssClass="grid" AutoGenerateColumns="false" ShowHeaderWhenEmpty="true"
                            EmptyDataText="<%$ Resources:Messages, Global_NoData %>" OnRowDataBound="gvVlanList_RowDataBound" OnPreRender="gvVlanList_PreRender">
                            <Columns>
                                <asp:BoundField HeaderText="<%$ Resources:Messages, DevicePageDiscoverTab_vlanIDx %>" />
                                <asp:TemplateField>
                                    <ItemTemplate><asp:LinkButton ID="ibtnDeleteVlan" runat="server" CssClass="button editPart" Text="<%$ Resources:Messages, Global_Delete %>" OnClick="ibtnDeleteVlan_Click" /></ItemTemplate>
                                </asp:TemplateField>
                            </Columns>
                        </YYControls:SmartGridView>
                    </div>
                </asp:Panel>
                <asp:Panel ID="pnlVlanStatus" runat="server" Visible="false" CssClass="taskStatus">
                    <asp:Image ID="Image2" runat="server" ImageUrl="~/Images/loading.gif" />
                    <asp:Label ID="lblVlanStatus" runat="server" />
                </asp:Panel>
            </li>
            <li class="editPart dialogButtons">
                <asp:LinkButton ID="lbtnSaveVlan" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Save %>" OnClick="lbtnSaveVlan_Click" />
                <asp:LinkButton ID="lbtnCancelVlan" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Cancel %>" OnClick="lbtnCancelVlan_Click" />
            </li>
        </ul>
        <asp:LinkButton ID="lbtnVlanUpdate" runat="server" CssClass="Hidden" OnClick="lbtnVlanUpdate_Click" />
    </ContentTemplate>
</asp:UpdatePanel>
