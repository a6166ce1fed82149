<%@ Page Language="C#" MasterPageFile="~/Master/DviewCoreWeb.Master" AutoEventWireup="true" EnableEventValidation="false" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Systems.DiscoverAndProbeSetting" %>
<%@ Import Namespace="RennoNor.MitaLix.CoreServerWeb.Common" %>
<%@ Import Namespace="RennoNor.MitaLix.CoreServerWeb.DeviceManager" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
    <script src="<%= ResolveUrl("~/js/systems.js") %>" type="text/javascript"></script>
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="CoreWebContent" runat="server">
    <uc:FilterMsgBar ID="FilterMsg" runat="server" Visible="false" />
    <asp:UpdatePanel ID="UpdatePanel3" runat="server">
        <ContentTemplate>
            <div class="probeColumns">
                <asp:DataList ID="DListLeft" runat="server" CssClass="probeColumn" RepeatLayout="Flow" OnItemDataBound="DlistProbe_ItemDataBound">
                    <ItemTemplate>
                        <div class="probeCard" data-pbid='<%# Eval("PBID") %>' data-pbsn='<%# Eval("PBSN") %>'>
                            <div class="probeTitle">
                                <asp:Image ID="ImgSSL" runat="server" CssClass="actionIcon" />
                                <asp:Label ID="LabPName" runat="server" CssClass="probeName" />
                                <asp:LinkButton ID="LbtnEdit" runat="server" CssClass="button probeEdit" Text="<%$ Resources:Messages, DiscoverAndProbeSetting_discoverRuleSetting %>" />
                                <a href="#" class="button probeDiscover" onclick="instantDisc(this);return false;"><asp:Literal ID="LitDiscNow" runat="server" Text="<%$ Resources:Messages, DiscoverAndProbeSetting_discoverNow %>" /></a>
                            </div>
                            <div><asp:Literal ID="LitMac" runat="server" Text="MAC" />: <asp:Label ID="LabMac" runat="server" /></div>
                            <div><asp:Literal ID="LitLocation" runat="server" Text="<%$ Resources:Messages, DiscoverAndProbeSetting_probeInfo %>" />: <asp:Label ID="LabLocation" runat="server" CssClass="probeLocation" /></div>
                            <div><asp:Literal ID="LitVersion" runat="server" Text="<%$ Resources:Messages, DiscoverAndProbeSetting_ProbeVS %>" />: <asp:Label ID="LabSoftVersion" runat="server" /></div>
                            <div><asp:Literal ID="LitCycle" runat="server" Text="<%$ Resources:Messages, DiscoverAndProbeSetting_discoverInterval %>" />: <span class="cycle"></span></div>
                            <div><asp:Literal ID="LitLately" runat="server" Text="<%$ Resources:Messages, DiscoverAndProbeSetting_updateTime %>" />: <span class="latelyDiscTime"></span></div>
                            <div><asp:Literal ID="LitNext" runat="server" Text="<%$ Resources:Messages, DiscoverAndProbeSetting_refreshAfter %>" />: <span class="nextDiscTime"></span></div>
                            <div><asp:Literal ID="LitMgr" runat="server" Text="<%$ Resources:Messages, DiscoverAndProbeSetting_managedDev %>" />: <span class="mgrCount"></span>
                                <asp:Literal ID="LitRules" runat="server" Text="<%$ Resources:Messages, DiscoverAndProbeSetting_RulesCount %>" />: <span class="ruleCount"></span></div>
                            <asp:GridView ID="GridDiscParas" runat="server" CssClass="grid probeRules" AutoGenerateColumns="false" OnPreRender="view_PreRender">
                                <Columns>
                                    <asp:TemplateField HeaderText="SNMP"><ItemTemplate><%# CommonMethods.GetSNMPString(((DiscoverPara)Container.DataItem).SnmpVersion) %></ItemTemplate></asp:TemplateField>
                                    <asp:TemplateField HeaderText="<%$ Resources:Messages, DiscoverAndProbeSetting_communities %>"><ItemTemplate><%# CommonMethods.GetCommunityString(((DiscoverPara)Container.DataItem).SNMPConfig.ToArray()) %></ItemTemplate></asp:TemplateField>
                                    <asp:TemplateField HeaderText="<%$ Resources:Messages, DiscoverAndProbeSetting_V3Name %>"><ItemTemplate><%# CommonMethods.GetV3Username(((DiscoverPara)Container.DataItem).SNMPConfig.ToArray()) %></ItemTemplate></asp:TemplateField>
                                    <asp:BoundField DataField="IPPara" HeaderText="<%$ Resources:Messages, DiscoverAndProbeSetting_ipRangeSubnet %>" />
                                    <asp:BoundField DataField="Name" HeaderText="<%$ Resources:Messages, DiscoverAndProbeSetting_alias %>" />
                                </Columns>
                            </asp:GridView>
                        </div>
                    </ItemTemplate>
                </asp:DataList>
                <asp:DataList ID="DListRight" runat="server" CssClass="probeColumn" RepeatLayout="Flow" OnItemDataBound="DlistProbe_ItemDataBound">
                    <ItemTemplate>
                        <div class="probeCard" data-pbid='<%# Eval("PBID") %>' data-pbsn='<%# Eval("PBSN") %>'>
                            <div class="probeTitle">
                                <asp:Image ID="ImgSSL" runat="server" CssClass="actionIcon" />
                                <asp:Label ID="LabPName" runat="server" CssClass="probeName" />
                                <asp:LinkButton ID="LbtnEdit" runat="server" CssClass="button probeEdit" Text="<%$ Resources:Messages, DiscoverAndProbeSetting_discoverRuleSetting %>" />
                                <a href="#" class="button probeDiscover" onclick="instantDisc(this);return false;"><asp:Literal ID="LitDiscNow" runat="server" Text="<%$ Resources:Messages, DiscoverAndProbeSetting_discoverNow %>" /></a>
                            </div>
                            <div><asp:Literal ID="LitMac" runat="server" Text="MAC" />: <asp:Label ID="LabMac" runat="server" /></div>
                            <div><asp:Literal ID="LitLocation" runat="server" Text="<%$ Resources:Messages, DiscoverAndProbeSetting_probeInfo %>" />: <asp:Label ID="LabLocation" runat="server" CssClass="probeLocation" /></div>
                            <div><asp:Literal ID="LitVersion" runat="server" Text="<%$ Resources:Messages, DiscoverAndProbeSetting_ProbeVS %>" />: <asp:Label ID="LabSoftVersion" runat="server" /></div>
                            <div><asp:Literal ID="LitCycle" runat="server" Text="<%$ Resources:Messages, DiscoverAndProbeSetting_discoverInterval %>" />: <span class="cycle"></span></div>
                            <div><asp:Literal ID="LitLately" runat="server" Text="<%$ Resources:Messages, DiscoverAndProbeSetting_updateTime %>" />: <span class="latelyDiscTime"></span></div>
                            <div><asp:Literal ID="LitNext" runat="server" Text="<%$ Resources:Messages, DiscoverAndProbeSetting_refreshAfter %>" />: <span class="nextDiscTime"></span></div>
                            <div><asp:Literal ID="LitMgr" runat="server" Text="<%$ Resources:Messages, DiscoverAndProbeSetting_managedDev %>" />: <span class="mgrCount"></span>
                                <asp:Literal ID="LitRules" runat="server" Text="<%$ Resources:Messages, DiscoverAndProbeSetting_RulesCount %>" />: <span class="ruleCount"></span></div>
                            <asp:GridView ID="GridDiscParas" runat="server" CssClass="grid probeRules" AutoGenerateColumns="false" OnPreRender="view_PreRender">
                                <Columns>
                                    <asp:TemplateField HeaderText="SNMP"><ItemTemplate><%# CommonMethods.GetSNMPString(((DiscoverPara)Container.DataItem).SnmpVersion) %></ItemTemplate></asp:TemplateField>
                                    <asp:TemplateField HeaderText="<%$ Resources:Messages, DiscoverAndProbeSetting_communities %>"><ItemTemplate><%# CommonMethods.GetCommunityString(((DiscoverPara)Container.DataItem).SNMPConfig.ToArray()) %></ItemTemplate></asp:TemplateField>
                                    <asp:TemplateField HeaderText="<%$ Resources:Messages, DiscoverAndProbeSetting_V3Name %>"><ItemTemplate><%# CommonMethods.GetV3Username(((DiscoverPara)Container.DataItem).SNMPConfig.ToArray()) %></ItemTemplate></asp:TemplateField>
                                    <asp:BoundField DataField="IPPara" HeaderText="<%$ Resources:Messages, DiscoverAndProbeSetting_ipRangeSubnet %>" />
                                    <asp:BoundField DataField="Name" HeaderText="<%$ Resources:Messages, DiscoverAndProbeSetting_alias %>" />
                                </Columns>
                            </asp:GridView>
                        </div>
                    </ItemTemplate>
                </asp:DataList>
            </div>
        </ContentTemplate>
    </asp:UpdatePanel>
    <div id="DiscoverSetting" class="dialog subWindow Hidden">
        <div class="subWindowTitle"></div>
        <asp:UpdatePanel ID="UpdatePanel5" runat="server">
            <ContentTemplate>
                <asp:LinkButton ID="LbtnShowSetting" runat="server" CssClass="Hidden" OnClick="LbtnShowSetting_Click" />
                <div class="probeSetting">
                    <asp:Label ID="Label3" runat="server" CssClass="sectionTitle" Text="<%$ Resources:Messages, DiscoverAndProbeSetting_probeInfo %>" />
                    <p><asp:Label ID="Label9" runat="server" CssClass="fieldName" Text="<%$ Resources:Messages, DiscoverAndProbeSetting_probeName %>" />
                        <asp:TextBox ID="TxtPName" runat="server" /></p>
                    <p><asp:Label ID="Label12" runat="server" CssClass="fieldName" Text="<%$ Resources:Messages, DiscoverSetting_Parameter %>" />
                        <asp:TextBox ID="TxtLocation" runat="server" /></p>
                    <asp:Label ID="Label4" runat="server" CssClass="sectionTitle" Text="<%$ Resources:Messages, DiscoverAndProbeSetting_discoverRule %>" />
                    <p><asp:Label ID="LDisStatus" runat="server" CssClass="fieldName" Text="<%$ Resources:Messages, DiscoverAndProbeSetting_autoDiscover %>" />
                        <asp:RadioButtonList ID="RbtnListAutoDisc" runat="server" RepeatLayout="Flow" RepeatDirection="Horizontal">
                            <asp:ListItem Value="True" Text="<%$ Resources:Messages, Global_Enable %>" />
                            <asp:ListItem Value="False" Text="<%$ Resources:Messages, Global_Disable %>" />
                        </asp:RadioButtonList></p>
                    <p><asp:Label ID="LDisTime" runat="server" CssClass="fieldName" Text="<%$ Resources:Messages, DiscoverAndProbeSetting_discoverInterval %>" />
                        <asp:DropDownList ID="DDlistTime" runat="server">
                            <asp:ListItem Value="5" Text="5" />
                            <asp:ListItem Value="10" Text="10" />
                            <asp:ListItem Value="15" Text="15" />
                            <asp:ListItem Value="30" Text="30" />
                            <asp:ListItem Value="60" Text="60" />
                            <asp:ListItem Value="120" Text="120" />
                            <asp:ListItem Value="360" Text="360" />
                            <asp:ListItem Value="720" Text="720" />
                            <asp:ListItem Value="1440" Text="1440" />
                        </asp:DropDownList>
                        <asp:Label ID="Label6" runat="server" Text="<%$ Resources:Messages, DiscoverAndProbeSetting_Minutes %>" /></p>
                    <uc:DropDownImg ID="DDImgCopy" runat="server" Visible="false" Text="<%$ Resources:Messages, DiscoverAndProbeSetting_copyRule %>" ClientScript="bindCopyProbe()" />
                    <asp:UpdatePanel ID="UpdatePanel2" runat="server">
                        <ContentTemplate>
                            <div id="copyProbe" class="copyProbe Hidden">
                                <asp:LinkButton ID="LbtnBindCopyProbe" runat="server" CssClass="Hidden" OnClick="LbtnBindCopyProbe_Click" />
                                <YYControls:SmartGridView ID="GridCopyProbe" runat="server" CssClass="grid" AutoGenerateColumns="false" OnRowDataBound="GridCopyProbe_RowDataBound">
                                    <Columns>
                                        <asp:TemplateField><ItemTemplate><input type="radio" name="probeRadio" value='<%# Eval("PBID") %>' /></ItemTemplate></asp:TemplateField>
                                        <asp:BoundField HeaderText="<%$ Resources:Messages, DiscoverAndProbeSetting_probeName %>" />
                                        <asp:TemplateField HeaderText="<%$ Resources:Messages, DiscoverAndProbeSetting_RulesCount %>">
                                            <ItemTemplate><asp:LinkButton ID="LbtnRuleCount" runat="server" data-pbsn='<%# Eval("PBSN") %>' Text='<%# Eval("DiscRuleNum") %>' OnClientClick="return false;" /></ItemTemplate>
                                        </asp:TemplateField>
                                    </Columns>
                                </YYControls:SmartGridView>
                                <asp:LinkButton ID="LbtnCopy" runat="server" CssClass="button" Text="<%$ Resources:Messages, DiscoverAndProbeSetting_copyRule %>" OnClick="LbtnCopy_Click" />
                            </div>
                        </ContentTemplate>
                    </asp:UpdatePanel>
                    <asp:Label ID="Label11" runat="server" CssClass="sectionTitle" Text="<%$ Resources:Messages, DiscoverAndProbeSetting_discoverRuleSetting %>" />
                    <asp:UpdatePanel ID="UpdatePanel6" runat="server">
                        <ContentTemplate>
                            <div id="discParas">
                                <YYControls:SmartGridView ID="GridDiscParas" runat="server" CssClass="grid discParas" AutoGenerateColumns="false"
                                    OnRowDataBound="GridDiscParas_RowDataBound" OnRowCommand="GridDiscParas_RowCommand">
                                    <Columns>
                                        <asp:TemplateField HeaderText="SNMP" />
                                        <asp:TemplateField HeaderText="<%$ Resources:Messages, DiscoverAndProbeSetting_communities %>"><ItemTemplate><asp:Label ID="LabCM" runat="server" /></ItemTemplate></asp:TemplateField>
                                        <asp:TemplateField HeaderText="<%$ Resources:Messages, DiscoverAndProbeSetting_V3Name %>"><ItemTemplate><asp:Label ID="LabUsername" runat="server" /></ItemTemplate></asp:TemplateField>
                                        <asp:BoundField DataField="IPPara" HeaderText="<%$ Resources:Messages, DiscoverAndProbeSetting_ipRangeSubnet %>" />
                                        <asp:TemplateField HeaderText="<%$ Resources:Messages, DiscoverAndProbeSetting_alias %>"><ItemTemplate><asp:Label ID="LabAlias" runat="server" /></ItemTemplate></asp:TemplateField>
                                        <asp:TemplateField>
                                            <ItemTemplate><asp:LinkButton ID="LbtnDelPara" runat="server" CommandName="del" CommandArgument='<%# Eval("_id") %>' Text="<%$ Resources:Messages, Global_Delete %>" /></ItemTemplate>
                                        </asp:TemplateField>
                                    </Columns>
                                </YYControls:SmartGridView>
                            </div>
                        </ContentTemplate>
                    </asp:UpdatePanel>
                    <asp:LinkButton ID="LinkButton4" runat="server" CssClass="button" OnClientClick="changeAddStatus(true);return false;">
                        <asp:Label ID="LabAdd" runat="server" Text="<%$ Resources:Messages, DiscoverAndProbeSetting_addRule %>" />
                    </asp:LinkButton>
                    <span class="discImport">
                        <input type="file" id="discFile" />
                        <a href="#" class="button" onclick="importDiscFile();return false;"><asp:Literal ID="LitUpload" runat="server" Text="<%$ Resources:Messages, Global_Upload %>" /></a>
                        <span class="discImportMsg pageMsg"></span>
                        <asp:LinkButton ID="LbtnImport" runat="server" CssClass="Hidden" OnClick="LbtnImport_Click" />
                    </span>
                    <div id="setRule" class="setRule">
                        <p><asp:Label ID="LSNMPType" runat="server" CssClass="fieldName" Text="SNMP" />
                            <input type="checkbox" id="CkV1" runat="server" onclick="changeParaSettingStatus()" /><asp:Label ID="Label22" runat="server" Text="<%$ Resources:Messages, DiscoverAndProbeSetting_snmpV1 %>" />
                            <input type="checkbox" id="CkV2" runat="server" checked="checked" onclick="changeParaSettingStatus()" /><asp:Label ID="Label23" runat="server" Text="<%$ Resources:Messages, DiscoverAndProbeSetting_snmpV2 %>" />
                            <input type="checkbox" id="CkV3" runat="server" onclick="changeParaSettingStatus()" /><asp:Label ID="Label24" runat="server" Text="<%$ Resources:Messages, DiscoverAndProbeSetting_snmpV3 %>" /></p>
                        <asp:Panel ID="PanelV1V2" runat="server" CssClass="panelV1V2">
                            <asp:Label ID="Label25" runat="server" CssClass="sectionTitle" Text="<%$ Resources:Messages, DiscoverAndProbeSetting_communities %>" />
                            <p><asp:Label ID="Label14" runat="server" CssClass="fieldName" Text="<%$ Resources:Messages, DiscoverAndProbeSetting_roCommunity %>" />
                                <asp:TextBox ID="TxtROnly" runat="server" /></p>
                            <p><asp:Label ID="Label21" runat="server" CssClass="fieldName" Text="<%$ Resources:Messages, DiscoverAndProbeSetting_rwCommunity %>" />
                                <asp:TextBox ID="TxtRWrite" runat="server" /></p>
                        </asp:Panel>
                        <asp:Panel ID="PanelV3" runat="server" CssClass="panelV3 Hidden">
                            <asp:Label ID="Label26" runat="server" CssClass="sectionTitle" Text="<%$ Resources:Messages, DiscoverAndProbeSetting_snmpV3 %>" />
                            <p><asp:Label ID="LName1" runat="server" CssClass="fieldName" Text="<%$ Resources:Messages, DiscoverAndProbeSetting_V3Name %>" />
                                <asp:TextBox ID="TxtName" runat="server" /></p>
                            <p><asp:Label ID="LMode1" runat="server" CssClass="fieldName" Text="<%$ Resources:Messages, DiscoverAndProbeSetting_mode %>" />
                                <asp:DropDownList ID="DDListMode" runat="server">
                                    <asp:ListItem Value="NoAuthNoPri" Text="noAuthNoPriv" />
                                    <asp:ListItem Value="AuthNoPri" Text="authNoPriv" />
                                    <asp:ListItem Value="AuthPri" Text="authPriv" />
                                </asp:DropDownList></p>
                            <p><asp:Label ID="LAuthMethod1" runat="server" CssClass="fieldName" Text="<%$ Resources:Messages, DiscoverAndProbeSetting_authAlgorithm %>" />
                                <asp:DropDownList ID="DDListAuth" runat="server"><asp:ListItem Value="MD5" Text="MD5" /><asp:ListItem Value="SHA" Text="SHA" /></asp:DropDownList></p>
                            <p><asp:Label ID="AuthPas1" runat="server" CssClass="fieldName" Text="<%$ Resources:Messages, DiscoverAndProbeSetting_authPass %>" />
                                <asp:TextBox ID="AuthPwd" runat="server" CssClass="Hidden" />
                                <asp:TextBox ID="TxtAuthPwd" runat="server" TextMode="Password" /></p>
                            <p><asp:Label ID="LPriMethod1" runat="server" CssClass="fieldName" Text="<%$ Resources:Messages, DiscoverAndProbeSetting_privateAlgorithm %>" />
                                <asp:DropDownList ID="DDListPri" runat="server"><asp:ListItem Value="DES" Text="DES" /><asp:ListItem Value="AES" Text="AES" /></asp:DropDownList></p>
                            <p><asp:Label ID="LPriPas1" runat="server" CssClass="fieldName" Text="<%$ Resources:Messages, DiscoverAndProbeSetting_privatePass %>" />
                                <asp:TextBox ID="PrivPwd" runat="server" CssClass="Hidden" />
                                <asp:TextBox ID="TxtPrivPwd" runat="server" TextMode="Password" /></p>
                        </asp:Panel>
                        <p><asp:Label ID="Label7" runat="server" CssClass="fieldName" Text="<%$ Resources:Messages, DiscoverAndProbeSetting_ipCoverage %>" />
                            <asp:DropDownList ID="DDlistIP" runat="server" onchange="changeParaSettingStatus()">
                                <asp:ListItem Value="Range" Text="<%$ Resources:Messages, Global_Range %>" />
                                <asp:ListItem Value="Subnet" Text="<%$ Resources:Messages, DiscoverAndProbeSetting_subnet %>" />
                            </asp:DropDownList></p>
                        <p class="ipRange"><uc:IPControl ID="IP1" runat="server" /> - <uc:IPControl ID="IP2" runat="server" />
                            <asp:Image ID="Image3" runat="server" CssClass="Hidden" /></p>
                        <p class="ipSubnet Hidden"><asp:TextBox ID="TxtSubnet" runat="server" placeholder="192.168.0.0/24" />
                            <asp:Image ID="Image4" runat="server" CssClass="Hidden" /></p>
                        <p class="ipRangeMsg pageMsg Hidden"><asp:Literal ID="LitRangeInvalid" runat="server" Text="<%$ Resources:Messages, IPControl_StartIPRangeInvalid %>" /></p>
                        <p><asp:Label ID="Label10" runat="server" CssClass="fieldName" Text="<%$ Resources:Messages, DiscoverAndProbeSetting_alias %>" />
                            <asp:TextBox ID="TxtParaName" runat="server" /></p>
                        <asp:UpdatePanel ID="UpdatePanel4" runat="server">
                            <ContentTemplate>
                                <asp:LinkButton ID="LbtnAdd" runat="server" CssClass="button addPara" Text="<%$ Resources:Messages, DiscoverAndProbeSetting_add %>" OnClick="LbtnAdd_Click" OnClientClick="return calculateIPRange(true);" />
                            </ContentTemplate>
                        </asp:UpdatePanel>
                    </div>
                    <p>
                        <asp:LinkButton ID="LbtnSaveDiscSetting" runat="server" CssClass="button saveDiscSetting" Text="<%$ Resources:Messages, Global_Save %>" OnClick="LbtnSaveDiscSetting_Click" OnClientClick="saveDiscSetting(this);return false;" />
                        <a href="#" class="button" onclick="subWindowHide();return false;"><asp:Label ID="Label15" runat="server" Text="<%$ Resources:Messages, Global_Cancel %>" /></a>
                    </p>
                    <div class="Hidden">
                        <asp:Label ID="Label16" runat="server" CssClass="txtDiscovering" Text="<%$ Resources:Messages, DiscoverAndProbeSetting_Discovering %>" />
                        <asp:Label ID="Label27" runat="server" CssClass="txtMins" Text="<%$ Resources:Messages, DiscoverAndProbeSetting_mins %>" />
                        <asp:Label ID="Label17" runat="server" CssClass="txtOnline" Text="<%$ Resources:Messages, Global_Status_Online %>" />
                        <asp:Label ID="Label18" runat="server" CssClass="txtOffline" Text="<%$ Resources:Messages, Global_Status_Offline %>" />
                    </div>
                </div>
            </ContentTemplate>
        </asp:UpdatePanel>
    </div>
</asp:Content>
