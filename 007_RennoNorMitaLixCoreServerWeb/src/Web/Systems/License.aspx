<%@ Page Language="C#" MasterPageFile="~/Master/DviewCoreWeb.Master" AutoEventWireup="true" CodeBehind="../../Systems/License.aspx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Systems.License" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
    <script src="<%= ResolveUrl("~/js/users.js") %>" type="text/javascript"></script>
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="CoreWebContent" runat="server">
    <span id="lkTexts" class="Hidden" data-atvfailed="<%= HttpUtility.HtmlAttributeEncode(Resources.Messages.CoreServer_AtvFailed) %>"
        data-allocfailed="<%= HttpUtility.HtmlAttributeEncode(Resources.Messages.License_AllocateLicenseFailed) %>"
        data-applyfailed="<%= HttpUtility.HtmlAttributeEncode(Resources.Messages.License_ApplyLicenseFailed) %>"
        data-releasefailed="<%= HttpUtility.HtmlAttributeEncode(Resources.Messages.License_ReleaseLicenseFailed) %>"
        data-resetnotice="<%= HttpUtility.HtmlAttributeEncode(Resources.Messages.License_ResetACNotice) %>"></span>
    <%-- The core: edition, nodes and probes used against the licensed capacity. --%>
    <asp:UpdatePanel ID="UpdatePanel3" runat="server">
        <ContentTemplate>
            <div class="licenseSummary">
                <asp:LinkButton ID="LbtnRefreshLicense" runat="server" CssClass="Hidden" OnClick="LbtnRefreshLicense_Click" />
                <div class="formRow"><asp:Label ID="Label13" runat="server" Text="<%$ Resources:Messages, License_EditionType %>" />
                    <asp:Label ID="LabCoreVersion" runat="server" CssClass="coreVersion" /></div>
                <div class="formRow"><asp:Label ID="Label10" runat="server" Text="<%$ Resources:Messages, License_NodeUsed %>" />
                    <span class="capacity nodeCapacity"><asp:Label ID="LabNodeUsed" runat="server" /><asp:Label ID="LabNodeTotal" runat="server" /></span>
                    <asp:Panel ID="PNodeBorder" runat="server" CssClass="usedBorder"><asp:Panel ID="PNodeUsedBar" runat="server" CssClass="usedBar" /></asp:Panel></div>
                <div class="formRow"><asp:Label ID="Label1" runat="server" Text="<%$ Resources:Messages, License_ProbeUsed %>" />
                    <span class="capacity probeCapacity"><asp:Label ID="LabProbeUsed" runat="server" /><asp:Label ID="LabProbeTotal" runat="server" /></span>
                    <asp:Panel ID="PProbeBorder" runat="server" CssClass="usedBorder"><asp:Panel ID="PProbeUsedBar" runat="server" CssClass="usedBar" /></asp:Panel></div>
            </div>
        </ContentTemplate>
    </asp:UpdatePanel>

    <%-- The core's licences: online activation (CoreSvrHandler.ashx onlineAtv), an offline package (uploadOfflinePkg),
         deactivation (deatv) and unbinding (unbind). --%>
    <div id="coreSNDiv" runat="server" class="licenseBlock">
        <div class="listBar">
            <asp:Label ID="Label4" runat="server" CssClass="panelTitle" Text="<%$ Resources:Messages, License_licenseList %>" />
            <asp:LinkButton ID="LbtnAddLcse" runat="server" CssClass="button" Text="<%$ Resources:Messages, License_Addlicense %>" OnClientClick="showActivation();return false;" />
            <asp:LinkButton ID="LbtnDeAtvLcse" runat="server" CssClass="button" Text="<%$ Resources:Messages, License_Deactivatelicense %>" OnClientClick="coreLicenseAction('deatv');return false;" />
            <asp:LinkButton ID="LbtnUnbindLcse" runat="server" CssClass="button" Text="<%$ Resources:Messages, License_Unbindlicense %>" OnClientClick="coreLicenseAction('unbind');return false;" />
            <uc:ExportToCsv ID="LiseExportToCsv" runat="server" />
        </div>
        <asp:UpdatePanel ID="UpdatePanel2" runat="server">
            <ContentTemplate>
                <YYControls:SmartGridView ID="GridLicense" runat="server" CssClass="grid coreLcs" AutoGenerateColumns="false" ShowHeaderWhenEmpty="true"
                    EmptyDataText="<%$ Resources:Messages, Global_NoData %>" OnRowDataBound="GridLicense_RowDataBound" OnPreRender="GridLicense_PreRender">
                    <Columns>
                        <asp:BoundField DataField="SN" HeaderText="<%$ Resources:Messages, License_licenseNO %>" />
                        <asp:BoundField DataField="ActivateDate" DataFormatString="{0:yyyy-MM-dd HH:mm}" HeaderText="<%$ Resources:Messages, License_activateDate %>" />
                        <asp:BoundField DataField="ProbeCount" HeaderText="<%$ Resources:Messages, License_probeCount %>" />
                        <asp:BoundField DataField="NodeCount" HeaderText="<%$ Resources:Messages, License_nodeCount %>" />
                        <asp:BoundField DataField="ExpireDate" DataFormatString="{0:yyyy-MM-dd}" HeaderText="<%$ Resources:Messages, License_Expire %>" />
                    </Columns>
                </YYControls:SmartGridView>
            </ContentTemplate>
        </asp:UpdatePanel>
    </div>

    <%-- The probes' activation codes (LicenseHandler.ashx): assign and apply codes, reset a probe. --%>
    <div id="probeSNDiv" runat="server" class="licenseBlock">
        <div class="listBar">
            <asp:Label ID="Label2" runat="server" CssClass="panelTitle" Text="<%$ Resources:Messages, License_PBSNList %>" />
            <asp:LinkButton ID="LbtnAddProbes" runat="server" CssClass="button" Text="<%$ Resources:Messages, License_AddProbe %>" OnClientClick="showAddProbes();return false;" />
            <asp:Label ID="Label16" runat="server" Text="<%$ Resources:Messages, License_ProbeServerCount %>" />
            <asp:Label ID="LabProbeInfo" runat="server" />
            <uc:ExportToCsv ID="ExportPSNToCsv" runat="server" />
        </div>
        <asp:UpdatePanel ID="UpdatePanel1" runat="server">
            <ContentTemplate>
                <YYControls:SmartGridView ID="GridProbeAtvFile" runat="server" CssClass="grid patvFile" AutoGenerateColumns="false" ShowHeaderWhenEmpty="true"
                    EmptyDataText="<%$ Resources:Messages, Global_NoData %>" OnRowDataBound="GridProbeAtvFile_RowDataBound" OnPreRender="GridProbeAtvFile_PreRender">
                    <Columns>
                        <asp:TemplateField HeaderText="<%$ Resources:Messages, Global_DHeader_Status %>"><ItemTemplate><asp:Label ID="LabStatus" runat="server" /></ItemTemplate></asp:TemplateField>
                        <asp:BoundField DataField="PBSN" HeaderText="<%$ Resources:Messages, License_PBSN %>" />
                        <asp:BoundField DataField="Name" HeaderText="<%$ Resources:Messages, DiscoverAndProbeSetting_probeName %>" />
                        <asp:BoundField DataField="IP" HeaderText="<%$ Resources:Messages, Global_DHeader_IP %>" />
                        <asp:BoundField DataField="MAC" HeaderText="<%$ Resources:Messages, Global_DHeader_MAC %>" />
                        <asp:TemplateField HeaderText="<%$ Resources:Messages, License_LastConnectedTime %>"><ItemTemplate><asp:Label ID="LabAtvTime" runat="server" /></ItemTemplate></asp:TemplateField>
                        <asp:BoundField DataField="NodeInUse" HeaderText="<%$ Resources:Messages, License_MgrDevs %>" />
                        <asp:TemplateField>
                            <ItemTemplate>
                                <a href="#" class="resetProbe" onclick="resetProbe('<%# Eval("PBID") %>');return false;"><%# Resources.Messages.License_DeleteProbe %></a>
                                <a href="#" class="releaseCode" onclick="releaseCodes('<%# Eval("PBSN") %>');return false;"><%# Resources.Messages.Global_Delete %></a>
                            </ItemTemplate>
                        </asp:TemplateField>
                    </Columns>
                </YYControls:SmartGridView>
                <asp:HiddenField ID="HidAvailbleProbeCount" runat="server" />
            </ContentTemplate>
        </asp:UpdatePanel>
    </div>

    <%-- Activation: licence keys online, or the activation package offline. --%>
    <div id="activationDialog" class="dialog wide Hidden">
        <div class="formRow"><label for="atvKeys"><%= Resources.Messages.CoreLicenseMgr_AtvOnlineStep2 %></label>
            <textarea id="atvKeys" rows="3" placeholder="<%= Resources.Messages.CoreServer_Key %>"></textarea>
            <a href="#" id="atvOnline" class="button" onclick="activateOnline();return false;"><%= Resources.Messages.Global_OK %></a></div>
        <div class="formRow"><label for="atvFile"><%= Resources.Messages.CoreLicenseMgr_AtvOfflineStep2 %></label>
            <input type="file" id="atvFile" accept=".txt" />
            <a href="#" id="atvOffline" class="button" onclick="activateOffline();return false;"><%= Resources.Messages.Global_Upload %></a></div>
        <a href="#" class="button" onclick="closeDialog('activationDialog');return false;"><%= Resources.Messages.Global_Close %></a>
    </div>

    <%-- New probes: a name each, a code allocated and applied to it. --%>
    <div id="addProbesDialog" class="dialog wide Hidden">
        <asp:Label ID="Label7" runat="server" CssClass="dialogTitle" Text="<%$ Resources:Messages, License_AddProbe %>" />
        <div class="formRow"><asp:Image ID="Image1" runat="server" ImageUrl="~/Images/exclamation.png" /><asp:Label ID="LabMaxMsg" runat="server" /></div>
        <div class="formRow"><asp:Label ID="Label12" runat="server" Text="<%$ Resources:Messages, License_ProbeName %>" />
            <asp:LinkButton ID="LinkButton26" runat="server" CssClass="button" Text="<%$ Resources:Messages, License_AddSN %>" OnClientClick="addProbeRow();return false;" /></div>
        <table id="probeRows" class="grid">
            <thead><tr><th><asp:Label ID="Label9" runat="server" Text="<%$ Resources:Messages, License_ProbeName %>" /></th>
                <th><asp:Label ID="Label11" runat="server" Text="<%$ Resources:Messages, License_ActiveCode %>" /></th>
                <th><asp:Label ID="Label14" runat="server" Text="<%$ Resources:Messages, License_Probe %>" /></th>
                <th><asp:Label ID="Label15" runat="server" Text="<%$ Resources:Messages, Global_Delete %>" /></th></tr></thead>
            <tbody></tbody>
        </table>
        <asp:LinkButton ID="LbtnAppy" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_OK %>" OnClientClick="applyProbeCodes();return false;" />
        <asp:LinkButton ID="btnCancel" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Cancel %>" OnClientClick="closeDialog('addProbesDialog');return false;" />
    </div>
</asp:Content>
