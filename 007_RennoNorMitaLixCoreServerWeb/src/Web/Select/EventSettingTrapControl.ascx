<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="EventSettingTrapControl.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Select.EventSettingTrapControl" %>
<asp:UpdatePanel ID="UpdatePanel1" runat="server">
    <ContentTemplate>
        <asp:Panel ID="pnlTrap" runat="server">
            <asp:Label ID="Label11" runat="server" Text="<%$ Resources:Messages, EventTrapControl_SNMPTrapVer %>" />
            <asp:TextBox ID="TextBox1" runat="server" CssClass="Hidden" />
            <asp:Label ID="Label2" runat="server" />
            <asp:Image ID="imgWarn" runat="server" ImageUrl="~/Images/warning.png" AlternateText="" />
            <asp:UpdatePanel ID="UpdatePanel4" runat="server" RenderMode="Inline">
                <ContentTemplate>
                    <span id="radioTrapv1">
                        <asp:RadioButtonList ID="rblVersion" runat="server" RepeatLayout="Flow" RepeatDirection="Horizontal" AutoPostBack="true" OnSelectedIndexChanged="rblVersion_SelectedIndexChanged">
                            <asp:ListItem Value="1" Text="V1" />
                            <asp:ListItem Value="2" Text="V2c/V3" Selected="True" />
                        </asp:RadioButtonList>
                    </span>
                </ContentTemplate>
            </asp:UpdatePanel>
        </asp:Panel>
        <asp:UpdatePanel ID="UpdatePanel3" runat="server">
            <ContentTemplate>
                <div id="divTrapRule">
                    <asp:Label ID="Label1" runat="server" Text="<%$ Resources:Messages, EventSyslogControl_EventRuleCount %>" />
                    <asp:Label ID="lblCurrentCount" runat="server" />/<asp:Label ID="lblSum" runat="server" Text="50" />
                    <asp:LinkButton ID="btnReset" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Reset %>" OnClick="btnReset_Click" />
                </div>
                <div id="divTrapRuleList">
                    <YYControls:SmartGridView ID="gvRule" runat="server" CssClass="grid" AutoGenerateColumns="false"
                        OnRowDataBound="gvRule_RowDataBound" OnPreRender="gvRule_PreRender">
                        <Columns>
                            <asp:BoundField DataField="Event" HeaderText="<%$ Resources:Messages, SensorSetting_Events %>" />
                            <asp:BoundField DataField="GenericType" HeaderText="<%$ Resources:Messages, EventTrapControl_GenericType %>" />
                            <asp:BoundField DataField="TrapOID" HeaderText="<%$ Resources:Messages, EventTrapControl_TrapOID %>" />
                            <asp:BoundField DataField="BindingVariable" HeaderText="<%$ Resources:Messages, EventTrapControl_BindingVariable %>" />
                            <asp:BoundField DataField="MatchRule" HeaderText="<%$ Resources:Messages, SensorSetting_MatchRule %>" />
                            <asp:BoundField DataField="MatchType" HeaderText="<%$ Resources:Messages, SensorSetting_MatchType %>" />
                            <asp:TemplateField HeaderText="<%$ Resources:Messages, Global_DHeader_Action %>">
                                <ItemTemplate><asp:LinkButton ID="ibtnDelete" runat="server"><asp:Image ID="ImgDel" runat="server" ImageUrl="~/Images/delete.png" AlternateText="" /></asp:LinkButton></ItemTemplate>
                            </asp:TemplateField>
                        </Columns>
                    </YYControls:SmartGridView>
                </div>
                <asp:LinkButton ID="lbtnDelete" runat="server" CssClass="Hidden" OnClick="lbtnDelete_Click" />
            </ContentTemplate>
        </asp:UpdatePanel>
        <div id="divAddRule" runat="server" class="addTrapRule">
            <div id="divAddTrap">
                <asp:Label ID="LabAdd" runat="server" Text="+" />
                <asp:Label ID="lblAddTitle" runat="server" Text="<%$ Resources:Messages, SensorSetting_SetAlertRule %>" />
            </div>
            <asp:UpdatePanel ID="UpdatePanel2" runat="server">
                <ContentTemplate>
                    <div id="divTrapOperate">
                        <asp:Panel ID="pnlv1" runat="server">
                            <asp:Label ID="Label4" runat="server" Text="<%$ Resources:Messages, EventTrapControl_GenericType %>" />
                            <asp:DropDownList ID="ddlGenericType" runat="server" onchange="ChangeGenericType(this);">
                                <asp:ListItem Value="0" Text="<%$ Resources:Messages, EventTrapControl_GT_coldStart %>" />
                                <asp:ListItem Value="1" Text="<%$ Resources:Messages, EventTrapControl_GT_warmStart %>" />
                                <asp:ListItem Value="2" Text="<%$ Resources:Messages, EventTrapControl_GT_linkDown %>" />
                                <asp:ListItem Value="3" Text="<%$ Resources:Messages, EventTrapControl_GT_linkUp %>" />
                                <asp:ListItem Value="4" Text="<%$ Resources:Messages, EventTrapControl_GT_authenticationF %>" />
                                <asp:ListItem Value="5" Text="<%$ Resources:Messages, EventTrapControl_GT_egpNeighborLoss %>" />
                                <asp:ListItem Value="6" Text="<%$ Resources:Messages, EventTrapControl_GT_enterpriseSpecific %>" />
                            </asp:DropDownList>
                        </asp:Panel>
                        <asp:Panel ID="pnlv2" runat="server">
                            <asp:Label ID="Label17" runat="server" Text="<%$ Resources:Messages, EventTrapControl_TrapOID %>" />
                            <asp:TextBox ID="txtTrapOIDv2" runat="server" pattern="\.?[0-9]+(\.[0-9]+)*" ToolTip="<%$ Resources:Messages, Global_OID %>" />
                        </asp:Panel>
                        <div id="divTrapLevel">
                            <asp:Label ID="Label5" runat="server" Text="<%$ Resources:Messages, SensorSetting_Events %>" />
                            <asp:RadioButtonList ID="rblEventLevelv1" runat="server" RepeatLayout="Flow" RepeatDirection="Horizontal">
                                <asp:ListItem Text="Critical" Selected="True" />
                                <asp:ListItem Text="Warning" />
                                <asp:ListItem Text="Info" />
                            </asp:RadioButtonList>
                        </div>
                        <asp:Panel ID="pnlLink" runat="server" style="display:none">
                            <asp:Label ID="Label6" runat="server" Text="<%$ Resources:Messages, EventTrapControl_TriggerType %>" />
                            <asp:RadioButtonList ID="rblConditionType" runat="server" RepeatLayout="Flow" RepeatDirection="Horizontal" onclick="ChangeGenericType('#divTrapOperate select');">
                                <asp:ListItem Value="Match Trap OID" Text="Match Trap OID" Selected="True" />
                                <asp:ListItem Value="Match Binding Keyword" Text="Match Binding Keyword" />
                            </asp:RadioButtonList>
                        </asp:Panel>
                        <asp:Panel ID="pnlEnterpriseSpecific" runat="server" style="display:none">
                            <asp:Label ID="Label15" runat="server" Text="<%$ Resources:Messages, EventTrapControl_TrapOID %>" />
                            <asp:TextBox ID="txtTrapOIDv1" runat="server" pattern="\.?[0-9]+(\.[0-9]+)*" ToolTip="<%$ Resources:Messages, Global_OID %>" />
                        </asp:Panel>
                        <asp:Panel ID="pnlMatchBindingKeyword" runat="server">
                            <asp:Label ID="Label19" runat="server" Text="<%$ Resources:Messages, EventTrapControl_BindingVariable %>" />
                            <asp:Label ID="Label20" runat="server" CssClass="keywordLabel3" />
                            <span id="divTrapRadios" class="Hidden"><asp:RadioButton ID="RadioButton1" runat="server" GroupName="keywordRelation" Checked="true" Text="AND" />
                                <asp:RadioButton ID="RadioButton2" runat="server" GroupName="keywordRelation" Text="OR" /></span>
                            <asp:Label ID="Label3" runat="server" Text="<%$ Resources:Messages, SensorSetting_MatchType %>" />
                            <asp:RadioButtonList ID="rblMatchType" runat="server" RepeatLayout="Flow" RepeatDirection="Horizontal">
                                <asp:ListItem Text="<%$ Resources:Messages, SensorSetting_Fullmatch %>" Selected="True" />
                                <asp:ListItem Text="<%$ Resources:Messages, SensorSetting_Keyword %>" />
                            </asp:RadioButtonList>
                            <asp:HiddenField ID="hfValue" runat="server" />
                            <asp:LinkButton ID="lbtnBindingVariable" runat="server" CssClass="button" Text="<%$ Resources:Messages, EventTrapControl_AddBindingVariable %>" />
                        </asp:Panel>
                        <asp:LinkButton ID="btnAdd" runat="server" CssClass="button" Text="<%$ Resources:Messages, NotificationWizard_Add %>" OnClick="btnAdd_Click" />
                    </div>
                </ContentTemplate>
            </asp:UpdatePanel>
        </div>
    </ContentTemplate>
</asp:UpdatePanel>
