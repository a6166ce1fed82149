<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="ClusterInfoControl.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Select.ClusterInfoControl" %>
<asp:UpdatePanel ID="UpdatePanel10" runat="server">
    <ContentTemplate>
        <asp:Label ID="Label56" runat="server" CssClass="sectionTitle" Text="<%$ Resources:Messages, ClusterInfoControl_clusterInfo %>" />
        <table class="settingTable">
            <tr><td><asp:Label ID="Label59" runat="server" Text="<%$ Resources:Messages, ClusterInfoControl_clusterID %>" /></td><td><asp:Label ID="lblMasterGroupId" runat="server" /></td></tr>
            <tr><td><asp:Label ID="Label61" runat="server" Text="<%$ Resources:Messages, ClusterInfoControl_clusterMaster %>" /></td><td><asp:Label ID="lblMasterDevice" runat="server" /></td></tr>
            <tr><td><asp:Label ID="Label62" runat="server" Text="<%$ Resources:Messages, ClusterInfoControl_peerSwitch %>" /></td><td><asp:Label ID="lblPeerSwitchsCount" runat="server" /></td></tr>
        </table>
        <div id="divClusterInfoList">
            <YYControls:SmartGridView ID="gvClusterInfoList" runat="server" CssClass="grid" AutoGenerateColumns="false"
                OnRowDataBound="gvClusterInfoList_RowDataBound" OnPreRender="gvClusterInfoList_PreRender">
                <Columns>
                    <asp:TemplateField HeaderText="<%$ Resources:Messages, Global_Name %>">
                        <ItemTemplate><asp:HyperLink ID="hlDeviceName" runat="server" /></ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="<%$ Resources:Messages, Global_DHeader_IP %>">
                        <ItemTemplate><asp:HyperLink ID="hlIP" runat="server" /></ItemTemplate>
                    </asp:TemplateField>
                </Columns>
            </YYControls:SmartGridView>
        </div>
    </ContentTemplate>
</asp:UpdatePanel>
