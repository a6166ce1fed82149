<%@ Page Language="C#" MasterPageFile="~/Master/DviewCoreWeb.Master" AutoEventWireup="true" EnableEventValidation="false" CodeBehind="Resource.aspx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Maintenance.Resource" %>
<%@ Register TagPrefix="uc" TagName="ProfileTask" Src="~/Web/Select/ProfileTask.ascx" %>
<%@ Register TagPrefix="uc" TagName="ScriptTask" Src="~/Web/Select/ScriptTask.ascx" %>
<%@ Register TagPrefix="uc" TagName="DevCommonPropertyTask" Src="~/Web/Select/DevCommonPropertyTask.ascx" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server" />
<asp:Content ID="Content2" ContentPlaceHolderID="CoreWebContent" runat="server">
    <%-- After the master's jQuery. --%>
    <script src="<%= ResolveUrl("~/js/maintenance.js") %>" type="text/javascript"></script>
    <span id="msgRequired" class="Hidden"><asp:Literal ID="LitRequired" runat="server" Text="<%$ Resources:Messages, ValidateRequired %>" /></span>
    <asp:UpdatePanel ID="UpdatePanel3" runat="server">
        <ContentTemplate>
            <div class="listBar">
                <asp:LinkButton ID="LbtnShowNewScript" runat="server" CssClass="button" Text="<%$ Resources:Messages, BatchConfig_createNewScript %>" OnClientClick="showNewScript();return false;" />
                <asp:LinkButton ID="LinkButton5" runat="server" CssClass="Hidden" />
            </div>
        </ContentTemplate>
    </asp:UpdatePanel>
    <div id="batchLeft" class="batchLeft">
        <asp:UpdatePanel ID="UpdatePanel1" runat="server">
            <ContentTemplate>
                <div class="listBar">
                    <asp:LinkButton ID="LbtnTabProfile" runat="server" CssClass="deviceTab selectedTitle" OnClick="TabChange_Click"><asp:Label ID="Label17" runat="server" Text="<%$ Resources:Messages, BatchConfig_configTemplate %>" /></asp:LinkButton>
                    <asp:LinkButton ID="LbtnTabScript" runat="server" CssClass="deviceTab" OnClick="TabChange_Click"><asp:Label ID="Label18" runat="server" Text="<%$ Resources:Messages, BatchConfig_scriptTemplate %>" /></asp:LinkButton>
                </div>
                <asp:Panel ID="PProfileLeft" runat="server" CssClass="tempList">
                    <asp:LinkButton ID="LbtnCommonTemp" runat="server" CssClass="tempItem" data-id="common" Text="<%$ Resources:Messages, BatchConfig_commonTemplate %>" OnClientClick="return chooseTemp('common','profile');" />
                    <uc:SearchControl ID="SearchCtrlProfile" runat="server" OnSearch="Template_Search" />
                    <asp:DataList ID="DataListProfileTemp" runat="server" RepeatLayout="Flow" OnItemDataBound="DataListProfileTemp_ItemDataBound">
                        <ItemTemplate>
                            <span id="itemMoved" runat="server" class="tempItem" data-id='<%# Eval("Label") %>' onclick='<%# "return chooseTemp(\"" + Eval("Label") + "\",\"profile\");" %>'><%# Eval("Name") %></span>
                            <span id="itemStatic" runat="server" class="tempGroup"><%# Eval("Name") %></span>
                        </ItemTemplate>
                    </asp:DataList>
                </asp:Panel>
                <asp:Panel ID="PScriptLeft" runat="server" CssClass="tempList" Visible="false">
                    <uc:SearchControl ID="SearchCtrlScript" runat="server" OnSearch="Template_Search" />
                    <asp:DataList ID="DataListScriptTemp" runat="server" RepeatLayout="Flow" OnItemDataBound="DataListScriptTemp_ItemDataBound">
                        <ItemTemplate>
                            <a href="#" class="tempItem scriptItem" data-id='<%# Eval("_id") %>' onclick='<%# "return chooseTemp(\"" + Eval("_id") + "\",\"script\");" %>'><asp:Label ID="LalName1" runat="server" /></a>
                        </ItemTemplate>
                    </asp:DataList>
                </asp:Panel>
                <asp:HiddenField ID="HidCurrTempId" runat="server" />
                <asp:LinkButton ID="LinkButton4" runat="server" CssClass="Hidden" />
            </ContentTemplate>
        </asp:UpdatePanel>
    </div>
    <div id="batchRight" class="batchRight">
        <asp:UpdatePanel ID="UpdatePanel2" runat="server">
            <ContentTemplate>
                <asp:LinkButton ID="LbtnShowTempList" runat="server" CssClass="Hidden" OnClick="LbtnShowTempList_Click" />
                <asp:Panel ID="PTempInfo" runat="server" CssClass="tempInfo">
                    <asp:Label ID="LabTName" runat="server" CssClass="tempName" />
                    <asp:Label ID="LabTDesc" runat="server" CssClass="tempDesc" />
                    <asp:Label ID="Label1" runat="server" />
                </asp:Panel>
                <asp:Panel ID="PProfileRightList" runat="server">
                    <%-- The common (quick) tasks: each opens its wizard (showTaskWizard). --%>
                    <asp:Panel ID="PProfileCommonList" runat="server" CssClass="commonTasks">
                        <asp:Label ID="Label4" runat="server" Text="<%$ Resources:Messages, Global_Name %>" />
                        <asp:Label ID="Label5" runat="server" Text="<%$ Resources:Messages, Global_Description %>" />
                        <asp:Label ID="Label6" runat="server" CssClass="Hidden" /><asp:Label ID="Label7" runat="server" CssClass="Hidden" />
                        <div class="commonTask"><asp:Label ID="Label19" runat="server" Text="<%$ Resources:Messages, BatchConfig_Reboot %>" /> <asp:Label ID="Label28" runat="server" Text="<%$ Resources:Messages, BatchConfig_RebootDesc %>" /><asp:Label ID="Label86" runat="server" />
                            <asp:LinkButton ID="LbtnCreatePTask" runat="server" CssClass="commonTaskLink" Text="<%$ Resources:Messages, BatchConfig_CreateTask %>" OnClientClick="showTaskWizard('Reboot');return false;" /></div>
                        <div class="commonTask"><asp:Label ID="Label20" runat="server" Text="<%$ Resources:Messages, BatchConfig_LLDP %>" /> <asp:Label ID="Label29" runat="server" Text="<%$ Resources:Messages, BatchConfig_LLDPDesc %>" /><asp:Label ID="Label9" runat="server" />
                            <asp:LinkButton ID="LinkButton1" runat="server" CssClass="commonTaskLink" Text="<%$ Resources:Messages, BatchConfig_CreateTask %>" OnClientClick="showTaskWizard('LLDP');return false;" /></div>
                        <div class="commonTask"><asp:Label ID="Label75" runat="server" Text="<%$ Resources:Messages, BatchConfig_WebHttps %>" /> <asp:Label ID="Label76" runat="server" Text="<%$ Resources:Messages, BatchConfig_WebHttpsDesc %>" /><asp:Label ID="Label77" runat="server" />
                            <asp:LinkButton ID="LinkButton18" runat="server" CssClass="commonTaskLink" Text="<%$ Resources:Messages, BatchConfig_CreateTask %>" OnClientClick="showTaskWizard('WebHttps');return false;" /></div>
                        <div class="commonTask"><asp:Label ID="Label21" runat="server" Text="<%$ Resources:Messages, BatchConfig_Syslog %>" /> <asp:Label ID="Label30" runat="server" Text="<%$ Resources:Messages, BatchConfig_SyslogDesc %>" /><asp:Label ID="Label10" runat="server" />
                            <asp:LinkButton ID="LinkButton2" runat="server" CssClass="commonTaskLink" Text="<%$ Resources:Messages, BatchConfig_CreateTask %>" OnClientClick="showTaskWizard('Syslog');return false;" /></div>
                        <div class="commonTask"><asp:Label ID="Label2" runat="server" Text="<%$ Resources:Messages, BatchConfig_RMON %>" /> <asp:Label ID="Label38" runat="server" Text="<%$ Resources:Messages, BatchConfig_RMONDesc %>" /><asp:Label ID="Label39" runat="server" />
                            <asp:LinkButton ID="LinkButton17" runat="server" CssClass="commonTaskLink" Text="<%$ Resources:Messages, BatchConfig_CreateTask %>" OnClientClick="showTaskWizard('Rmon');return false;" /></div>
                        <div class="commonTask"><asp:Label ID="Label22" runat="server" Text="<%$ Resources:Messages, BatchConfig_Trap %>" /> <asp:Label ID="Label31" runat="server" Text="<%$ Resources:Messages, BatchConfig_TrapDesc %>" /><asp:Label ID="Label11" runat="server" />
                            <asp:LinkButton ID="LinkButton3" runat="server" CssClass="commonTaskLink" Text="<%$ Resources:Messages, BatchConfig_CreateTask %>" OnClientClick="showTaskWizard('Traplog');return false;" /></div>
                        <div class="commonTask"><asp:Label ID="Label23" runat="server" Text="<%$ Resources:Messages, BatchConfig_WebAccess %>" /> <asp:Label ID="Label32" runat="server" Text="<%$ Resources:Messages, BatchConfig_WebAccessDesc %>" /><asp:Label ID="Label12" runat="server" />
                            <asp:LinkButton ID="LinkButton6" runat="server" CssClass="commonTaskLink" Text="<%$ Resources:Messages, BatchConfig_CreateTask %>" OnClientClick="showTaskWizard('Web');return false;" /></div>
                        <div class="commonTask"><asp:Label ID="Label24" runat="server" Text="<%$ Resources:Messages, BatchConfig_Telnet %>" /> <asp:Label ID="Label33" runat="server" Text="<%$ Resources:Messages, BatchConfig_TelnetDesc %>" /><asp:Label ID="Label13" runat="server" />
                            <asp:LinkButton ID="LinkButton7" runat="server" CssClass="commonTaskLink" Text="<%$ Resources:Messages, BatchConfig_CreateTask %>" OnClientClick="showTaskWizard('Telnet');return false;" /></div>
                        <div class="commonTask"><asp:Label ID="Label25" runat="server" Text="<%$ Resources:Messages, BatchConfig_SSH %>" /> <asp:Label ID="Label34" runat="server" Text="<%$ Resources:Messages, BatchConfig_SSHDesc %>" /><asp:Label ID="Label14" runat="server" />
                            <asp:LinkButton ID="LinkButton8" runat="server" CssClass="commonTaskLink" Text="<%$ Resources:Messages, BatchConfig_CreateTask %>" OnClientClick="showTaskWizard('SSH');return false;" /></div>
                        <div class="commonTask"><asp:Label ID="Label26" runat="server" Text="<%$ Resources:Messages, BatchConfig_SafeEng %>" /> <asp:Label ID="Label35" runat="server" Text="<%$ Resources:Messages, BatchConfig_SafeEngDesc %>" /><asp:Label ID="Label15" runat="server" />
                            <asp:LinkButton ID="LinkButton9" runat="server" CssClass="commonTaskLink" Text="<%$ Resources:Messages, BatchConfig_CreateTask %>" OnClientClick="showTaskWizard('Safe');return false;" /></div>
                        <div class="commonTask"><asp:Label ID="Label27" runat="server" Text="<%$ Resources:Messages, BatchConfig_SpanTree %>" /> <asp:Label ID="Label36" runat="server" Text="<%$ Resources:Messages, BatchConfig_SpanTreeDesc %>" /><asp:Label ID="Label16" runat="server" />
                            <asp:LinkButton ID="LinkButton10" runat="server" CssClass="commonTaskLink" Text="<%$ Resources:Messages, BatchConfig_CreateTask %>" OnClientClick="showTaskWizard('Spanning');return false;" /></div>
                    </asp:Panel>
                    <%-- Column 2 is the create-task link (hidden for read-only users). --%>
                    <asp:Panel ID="PProfileSpecificList" runat="server" Visible="false">
                        <YYControls:SmartGridView ID="GridProfile" runat="server" CssClass="grid" AutoGenerateColumns="false" OnRowDataBound="GridProfile_RowDataBound">
                            <Columns>
                                <asp:BoundField DataField="Name" HeaderText="<%$ Resources:Messages, Global_Name %>" />
                                <asp:TemplateField HeaderText="<%$ Resources:Messages, BatchConfig_StoredSetting %>">
                                    <ItemTemplate><asp:Label ID="LabSuit" runat="server" /> <asp:Label ID="LabStored" runat="server" CssClass="storedCount" data-label='<%# Eval("Label") %>' /></ItemTemplate>
                                </asp:TemplateField>
                                <asp:TemplateField>
                                    <ItemTemplate><a href="#" class="profileTaskLink" onclick='<%# "showTaskWizard(\"profile|" + Eval("Label") + "\");return false;" %>'><%# GetGlobalResourceObject("Messages", "BatchConfig_CreateTask") %></a></ItemTemplate>
                                </asp:TemplateField>
                            </Columns>
                        </YYControls:SmartGridView>
                    </asp:Panel>
                </asp:Panel>
                <%-- The chosen script: edit its commands and save, or create a task with it. --%>
                <asp:Panel ID="PScriptRightList" runat="server" Visible="false" CssClass="scriptRight">
                    <asp:Label ID="Label56" runat="server" Text="<%$ Resources:Messages, TaskConfigInfoControl_command %>" />
                    <asp:LinkButton ID="LbtnEdit" runat="server" CssClass="button scriptEdit" Text="<%$ Resources:Messages, Global_Edit %>" OnClientClick="editScript(true);return false;" />
                    <asp:LinkButton ID="LinkButton14" runat="server" CssClass="button scriptSave Hidden" OnClick="LbtnSaveEditScript_Click"><asp:Label ID="Label3" runat="server" Text="<%$ Resources:Messages, Global_Save %>" /></asp:LinkButton>
                    <asp:LinkButton ID="LinkButton15" runat="server" CssClass="button scriptCancel Hidden" OnClientClick="editScript(false);return false;"><asp:Label ID="Label74" runat="server" Text="<%$ Resources:Messages, Global_Cancel %>" /></asp:LinkButton>
                    <asp:LinkButton ID="LinkButton13" runat="server" CssClass="Hidden"><asp:Image ID="Image1" runat="server" ImageUrl="~/Images/blank.png" /></asp:LinkButton>
                    <asp:LinkButton ID="LinkBtnDel" runat="server" CssClass="button scriptDel" Text="<%$ Resources:Messages, Global_Delete %>" OnClick="LinkBtnDel_Click" />
                    <asp:TextBox ID="TxtAreaEditScript" runat="server" TextMode="MultiLine" CssClass="scriptText" Rows="10" />
                    <asp:LinkButton ID="LbtnCreateScriptTask" runat="server" CssClass="button scriptTaskLink" Text="<%$ Resources:Messages, BatchConfig_CreateTask %>" OnClientClick="showTaskWizard('script|' + $('[id$=HidCurrTempId]').val());return false;" />
                </asp:Panel>
            </ContentTemplate>
        </asp:UpdatePanel>
    </div>
    <%-- The task wizards (Resource.OnLoad shows one by __EVENTARGUMENT "script|id", "profile|label" or a quick task's type). --%>
    <div id="taskLayer" class="subWindow Hidden">
        <asp:UpdatePanel ID="UpdatePanel5" runat="server">
            <ContentTemplate>
                <asp:LinkButton ID="LbtnShowTaskWizard" runat="server" CssClass="Hidden" OnClick="LbtnShowTaskWizard_Click" />
                <uc:ProfileTask ID="ProfileTask" runat="server" Visible="false" />
                <uc:ScriptTask ID="ScriptTask" runat="server" Visible="false" />
                <uc:DevCommonPropertyTask ID="QuickTask" runat="server" Visible="false" />
            </ContentTemplate>
        </asp:UpdatePanel>
    </div>
    <div class="Hidden">
        <asp:Label ID="Label37" runat="server" />
        <asp:Label ID="LabelShowPVDesc" runat="server" />
        <asp:HiddenField ID="HidCurrTempType" runat="server" />
        <asp:LinkButton ID="LinkBtnRename" runat="server" />
    </div>
    <%-- A new CLI script. --%>
    <div id="newScript" class="subWindow Hidden">
        <asp:Label ID="Label58" runat="server" Text="<%$ Resources:Messages, BatchConfig_scriptName %>" />
        <asp:TextBox ID="TxtSName" runat="server" CssClass="scriptName" data-required="true" />
        <asp:Label ID="Label59" runat="server" Text="<%$ Resources:Messages, Global_Description %>" />
        <asp:TextBox ID="TxtSDesc" runat="server" />
        <asp:Label ID="Label40" runat="server" Text="<%$ Resources:Messages, TaskConfigInfoControl_command %>" />
        <asp:LinkButton ID="LinkButton11" runat="server" CssClass="Hidden"><asp:Image ID="Image2" runat="server" ImageUrl="~/Images/blank.png" /></asp:LinkButton>
        <asp:TextBox ID="TxtArea" runat="server" TextMode="MultiLine" CssClass="scriptText" Rows="10" />
        <asp:LinkButton ID="LbtnSaveNewScript" runat="server" CssClass="button scriptCreate" Text="<%$ Resources:Messages, Global_Save %>" OnClientClick="if (!checkRequired('newScript')) return false;" OnClick="LbtnSaveScript_Click" />
        <asp:LinkButton ID="LinkButton16" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Cancel %>" OnClientClick="subWindowHide();return false;" />
    </div>
    <CommonTools:GridViewSortExtender ID="GridViewSortExtender1" runat="server" ExtendeeID="GridProfile" />
    <CommonTools:GridViewSortExtender ID="GridViewSortExtender2" runat="server" ExtendeeID="GridProfile" />
</asp:Content>
