<%@ Page Language="C#" MasterPageFile="~/Master/DviewCoreWeb.Master" AutoEventWireup="true" CodeBehind="UserProfile.aspx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Systems.UserProfile" %>
<%@ Register TagPrefix="uc" TagName="SubscriptionRules" Src="~/Web/Select/SubscriptionRules.ascx" %>
<%@ Register TagPrefix="uc" TagName="LabelsMultiSelect" Src="~/Web/Select/LabelsMultiSelect.ascx" %>
<%@ Register TagPrefix="uc" TagName="ContentMultiSelect" Src="~/Web/Select/ContentMultiSelect.ascx" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
    <script src="<%= ResolveUrl("~/js/users.js") %>" type="text/javascript"></script>
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="CoreWebContent" runat="server">
    <input type="hidden" id="profileAid" value="<%= HttpUtility.HtmlAttributeEncode(Request["aid"]) %>" />
    <%-- The account at a glance, with its photo (UploadPhotoHander.ashx puts it in the session, OutputImage.ashx shows it). --%>
    <asp:UpdatePanel ID="UpdatePanel6" runat="server">
        <ContentTemplate>
            <div class="profileHead">
                <asp:Image ID="Image2" runat="server" CssClass="userPhoto" />
                <div class="profilePhoto">
                    <input type="file" id="photoFile" accept=".gif,.jpg,.bmp,.png,.ico" onchange="uploadPhoto(this);" />
                    <asp:LinkButton ID="photoSave" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Save %>" OnClick="photoSave_Click" />
                    <asp:LinkButton ID="LbtnSetImgSrc" runat="server" CssClass="Hidden" OnClick="LbtnSetImgSrc_Click" />
                </div>
                <asp:Image ID="imgStatus" runat="server" />
                <asp:Label ID="labelRole" runat="server" CssClass="profileRole" />
                <asp:Image ID="ImgOpenID" runat="server" />
                <asp:Label ID="labelAccountName" runat="server" CssClass="profileName" />
                <asp:Image ID="EmailState" runat="server" />
                <asp:Label ID="labelEmail" runat="server" CssClass="profileEmail" />
                <asp:Label ID="labelLocationTitle" runat="server" Text="<%$ Resources:Messages, UserProfile_Location %>" />
                <asp:Label ID="labelLocation" runat="server" />
                <asp:Label ID="labelDescription" runat="server" />
            </div>
        </ContentTemplate>
    </asp:UpdatePanel>

    <%-- Account: state, role and rights per workspace. --%>
    <fieldset class="profileBox">
        <legend><%= Resources.Messages.UserProfile_AcInfo %></legend>
        <asp:UpdatePanel ID="UpdatePanel4" runat="server">
            <ContentTemplate>
                <asp:UpdatePanel ID="UpdatePanel2" runat="server">
                    <ContentTemplate>
                        <div class="formRow">
                            <asp:Label ID="Label5" runat="server" AssociatedControlID="DDListAtv" Text="<%$ Resources:Messages, UserProfile_StatusX %>" />
                            <asp:DropDownList ID="DDListAtv" runat="server" AutoPostBack="true" OnSelectedIndexChanged="accountState_SelectedIndexChanged">
                                <asp:ListItem Value="Active" Text="<%$ Resources:Messages, UserProfile_Status_Active %>" />
                                <asp:ListItem Value="Disabled" Text="<%$ Resources:Messages, UserProfile_Status_Disabled %>" />
                            </asp:DropDownList>
                            <asp:Label ID="LabInactive" runat="server" Text="<%$ Resources:Messages, Global_Status_Inactive %>" />
                            <asp:LinkButton ID="AccountActivation" runat="server" CssClass="button" Text="<%$ Resources:Messages, UserManagement_Activation %>" OnClick="AccountActivation_Click" />
                            <asp:LinkButton ID="LBtnActive" runat="server" CssClass="button" Text="<%$ Resources:Messages, UserProfile_Status_Active %>" OnClick="LBtnActive_Click" />
                            <asp:Image ID="smtpNoneImage" runat="server" ImageUrl="~/Images/exclamation.png" CssClass="Hidden" />
                            <asp:Label ID="smtpNoneLabel" runat="server" CssClass="Hidden" Text="<%$ Resources:Messages, UserProfile_SMTPNone_NewUser %>" />
                        </div>
                        <div class="formRow">
                            <asp:Label ID="Label14" runat="server" Text="<%$ Resources:Messages, UserProfile_AcctType %>" />
                            <asp:RadioButton ID="RbtnAdmin" runat="server" GroupName="role" Text="<%$ Resources:Messages, UserProfile_Admin %>" onclick="roleChange(true);" />
                            <asp:RadioButton ID="RbtnOther" runat="server" GroupName="role" Text="<%$ Resources:Messages, UserProfile_Other %>" onclick="roleChange(false);" />
                        </div>
                    </ContentTemplate>
                </asp:UpdatePanel>
                <asp:Label ID="Label31" runat="server" Text="<%$ Resources:Messages, UserProfile_AcPri %>" />
                <asp:UpdatePanel ID="UpdatePanel3" runat="server">
                    <ContentTemplate>
                        <YYControls:SmartGridView ID="GridUGroup" runat="server" CssClass="grid rightGrid" AutoGenerateColumns="false" DataKeyNames="_id"
                            OnRowDataBound="GridUGroup_RowDataBound" OnPreRender="GridUGroup_PreRender">
                            <Columns>
                                <asp:TemplateField><ItemTemplate><asp:CheckBox ID="item" runat="server" /></ItemTemplate></asp:TemplateField>
                                <asp:BoundField DataField="Name" HeaderText="<%$ Resources:Messages, UserManagement_WK %>" />
                                <asp:TemplateField HeaderText="<%$ Resources:Messages, UserProfile_AcPri_HdPri %>">
                                    <ItemTemplate>
                                        <asp:DropDownList ID="DDListDPriv" runat="server">
                                            <asp:ListItem Value="RO" Text="<%$ Resources:Messages, UserProfile_AcPri_RO %>" />
                                            <asp:ListItem Value="RW" Text="<%$ Resources:Messages, UserProfile_AcPri_RW %>" />
                                        </asp:DropDownList>
                                    </ItemTemplate>
                                </asp:TemplateField>
                                <asp:TemplateField HeaderText="<%$ Resources:Messages, UserProfile_AcPri_HmPri %>">
                                    <ItemTemplate>
                                        <asp:DropDownList ID="DDListMPriv" runat="server">
                                            <asp:ListItem Value="RO" Text="<%$ Resources:Messages, UserProfile_AcPri_RO %>" />
                                            <asp:ListItem Value="RW" Text="<%$ Resources:Messages, UserProfile_AcPri_RW %>" />
                                        </asp:DropDownList>
                                    </ItemTemplate>
                                </asp:TemplateField>
                            </Columns>
                        </YYControls:SmartGridView>
                    </ContentTemplate>
                </asp:UpdatePanel>
                <asp:Label ID="Label32" runat="server" CssClass="fieldNote" Text="<%$ Resources:Messages, UserProfile_notice %>" />
                <asp:LinkButton ID="accountSave" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Save %>" OnClick="accountSave_Click" />
            </ContentTemplate>
        </asp:UpdatePanel>
    </fieldset>

    <%-- Personal data. --%>
    <fieldset class="profileBox" id="personalInfo">
        <legend><%= Resources.Messages.UserProfile_PInfo %></legend>
        <div class="formRow"><asp:Label ID="Label8" runat="server" AssociatedControlID="TxtUName" Text="<%$ Resources:Messages, UserProfile_LoginName %>" />
            <asp:TextBox ID="TxtUName" runat="server" MaxLength="64" onchange="checkUserName(this);" />
            <span id="uNameMsg" class="fieldMsg Hidden"><%= Resources.Messages.Global_ExistNameMsg %></span></div>
        <div class="formRow"><asp:Label ID="Label9" runat="server" AssociatedControlID="TxtLocat" Text="<%$ Resources:Messages, UserProfile_Location %>" />
            <asp:TextBox ID="TxtLocat" runat="server" MaxLength="64" /></div>
        <div class="formRow"><asp:Label ID="Label11" runat="server" AssociatedControlID="TxtPhone" Text="<%$ Resources:Messages, UserProfile_Telephone %>" />
            <asp:TextBox ID="TxtPhone" runat="server" MaxLength="32" /></div>
        <div class="formRow"><asp:Label ID="lbDesp" runat="server" AssociatedControlID="TxtDesc" Text="<%$ Resources:Messages, Global_Description %>" />
            <asp:TextBox ID="TxtDesc" runat="server" MaxLength="256" /></div>
        <asp:UpdatePanel ID="UpdatePanel5" runat="server">
            <ContentTemplate>
                <asp:LinkButton ID="personalSave" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Save %>" OnClick="personalSave_Click" OnClientClick="return validPersonal();" />
            </ContentTemplate>
        </asp:UpdatePanel>
    </fieldset>

    <%-- Notification subscriptions, one list per workspace of the account. --%>
    <fieldset class="profileBox" id="notificationBox">
        <legend><%= Resources.Messages.UserProfile_Notification %></legend>
        <asp:UpdatePanel ID="smtpNotification" runat="server">
            <ContentTemplate>
                <asp:Image ID="Image1" runat="server" ImageUrl="~/Images/exclamation.png" />
                <asp:Label ID="Label13" runat="server" Text="<%$ Resources:Messages, UserProfile_SMTPNone_notify %>" />
            </ContentTemplate>
        </asp:UpdatePanel>
        <asp:UpdatePanel ID="UpdatePanel8" runat="server">
            <ContentTemplate>
                <asp:DataList ID="DListNotificationPanel" runat="server" RepeatLayout="Flow" OnItemDataBound="DListNotificationPanel_ItemDataBound">
                    <ItemTemplate>
                        <uc:SubscriptionRules ID="notification" runat="server" />
                    </ItemTemplate>
                </asp:DataList>
            </ContentTemplate>
        </asp:UpdatePanel>
    </fieldset>

    <%-- Security: OpenID binding, password, e-mail. --%>
    <fieldset class="profileBox" id="securityBox">
        <legend><%= Resources.Messages.UserProfile_Security %></legend>
        <asp:Label ID="Label15" runat="server" Text="<%$ Resources:Messages, UserProfile_OpenIDInfo %>" />
        <div id="viewOpenId" runat="server" class="formRow">
            <asp:Label ID="Label17" runat="server" Text="<%$ Resources:Messages, UserProfile_OpenIDProvider %>" />
            <asp:Label ID="TbOpenIdProvider" runat="server" />
        </div>
        <asp:Label ID="Label4" runat="server" CssClass="panelTitle" Text="<%$ Resources:Messages, UserProfile_ChangePW %>" />
        <asp:UpdatePanel ID="UpdatePanel7" runat="server">
            <ContentTemplate>
                <div id="ChangePass">
                    <div class="formRow"><asp:Label ID="Label18" runat="server" AssociatedControlID="TxtOldPwd" Text="<%$ Resources:Messages, UserLogin_Password %>" />
                        <asp:TextBox ID="TxtOldPwd" runat="server" TextMode="Password" MaxLength="32" /></div>
                    <div class="formRow"><asp:Label ID="Label22" runat="server" AssociatedControlID="TxtPwd" Text="<%$ Resources:Messages, UserProfile_NewPWx %>" />
                        <asp:TextBox ID="TxtPwd" runat="server" TextMode="Password" MaxLength="32" /></div>
                    <div class="formRow"><asp:Label ID="Label21" runat="server" AssociatedControlID="TxtRepeatPwd" Text="<%$ Resources:Messages, UserProfile_RepeatPWx %>" />
                        <asp:TextBox ID="TxtRepeatPwd" runat="server" TextMode="Password" MaxLength="32" />
                        <span id="pwdMsg" class="fieldMsg Hidden"><%= Resources.Messages.ForgetPassNotmatch %></span></div>
                    <asp:LinkButton ID="passSave" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Save %>" OnClick="passSave_Click" OnClientClick="return validPassword();" />
                    <asp:LinkButton ID="passReset" runat="server" CssClass="button" Text="<%$ Resources:Messages, UserProfile_ResetPassword_Auto %>" OnClick="passReset_Click" />
                </div>
            </ContentTemplate>
        </asp:UpdatePanel>
        <asp:Label ID="Label6" runat="server" CssClass="panelTitle" Text="<%$ Resources:Messages, UserProfile_ChEmail %>" />
        <asp:UpdatePanel ID="UpdatePanel1" runat="server">
            <ContentTemplate>
                <div id="emailView" class="formRow">
                    <asp:Label ID="Label39" runat="server" AssociatedControlID="labelEmailOld" Text="<%$ Resources:Messages, UserManagement_EmailAddr %>" />
                    <asp:TextBox ID="labelEmailOld" runat="server" ReadOnly="true" />
                    <asp:Image ID="EmailoldStateTrue" runat="server" ImageUrl="~/Images/correct.png" />
                    <asp:Label ID="EmailoldStateTrueLabel" runat="server" Text="<%$ Resources:Messages, UserProfile_Verified %>" />
                    <asp:Image ID="EmailoldStateFalse" runat="server" ImageUrl="~/Images/exclamation.png" />
                    <asp:Label ID="EmailoldStateFalseLabel" runat="server" Text="<%$ Resources:Messages, UserProfile_Novalidation %>" />
                    <asp:Image ID="ImageSMTPNoneverify" runat="server" ImageUrl="~/Images/exclamation.png" />
                    <asp:Label ID="LabelSMTPNoneverify" runat="server" Text="<%$ Resources:Messages, UserProfile_SMTPNone_verify %>" />
                    <asp:LinkButton ID="btnChange" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Change %>" OnClick="btnChange_Click" />
                    <asp:LinkButton ID="btnverify" runat="server" CssClass="button" Text="<%$ Resources:Messages, UserProfile_Verification %>" OnClick="btnverify_Click" />
                </div>
                <div id="emailChange" class="formRow Hidden">
                    <asp:Label ID="Label19" runat="server" AssociatedControlID="TxtEmailAddr" Text="<%$ Resources:Messages, UserProfile_NewEmail %>" />
                    <asp:TextBox ID="TxtEmailAddr" runat="server" MaxLength="128" onchange="checkEmail(this);" />
                    <span id="emailMsg" class="fieldMsg Hidden"><%= Resources.Messages.Global_ExistNameMsg %></span>
                    <asp:LinkButton ID="emailCancel" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Cancel %>" OnClick="emailCancel_Click" />
                    <asp:LinkButton ID="emailSave" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Save %>" OnClick="emailSave_Click" OnClientClick="return validEmail();" />
                </div>
            </ContentTemplate>
        </asp:UpdatePanel>
    </fieldset>

    <asp:UpdatePanel ID="UpdatePanel19" runat="server">
        <ContentTemplate>
            <asp:LinkButton ID="lbtnrefresh" runat="server" CssClass="Hidden" OnClick="freshRulePlayer" />
        </ContentTemplate>
    </asp:UpdatePanel>

    <%-- A subscription rule: event levels, device labels, sensor types, description. --%>
    <div id="NewRuleLayer" class="dialog wide Hidden">
        <div class="dialogTitle"></div>
        <div class="formRow">
            <asp:Label ID="Label1" runat="server" Text="<%$ Resources:Messages, Subscription_EventTypex %>" />
            <asp:CheckBox ID="chCritical" runat="server" OnCheckedChanged="chCheckedChaned_Event" /><asp:Label ID="Label2" runat="server" AssociatedControlID="chCritical" Text="<%$ Resources:Messages, Global_Event_Critical %>" />
            <asp:CheckBox ID="chWarning" runat="server" OnCheckedChanged="chCheckedChaned_Event" /><asp:Label ID="Label7" runat="server" AssociatedControlID="chWarning" Text="<%$ Resources:Messages, Global_Event_Warning %>" />
            <asp:CheckBox ID="chInfo" runat="server" OnCheckedChanged="chCheckedChaned_Event" /><asp:Label ID="Label10" runat="server" AssociatedControlID="chInfo" Text="<%$ Resources:Messages, Global_Event_Info %>" />
            <asp:Label ID="Label12" runat="server" CssClass="fieldMsg Hidden levelMsg" Text="<%$ Resources:Messages, Subscription_EventLevelMsg %>" />
        </div>
        <asp:UpdatePanel ID="UpdatePanel10" runat="server">
            <ContentTemplate>
                <div class="formRow"><asp:Label ID="Label112" runat="server" Text="<%$ Resources:Messages, Subscription_EventSourcex %>" />
                    <uc:LabelsMultiSelect ID="MultiLabel" runat="server" />
                    <asp:Label ID="Label16" runat="server" CssClass="fieldMsg Hidden labelMsg" Text="<%$ Resources:Messages, Subscription_EventSourceMsg %>" /></div>
            </ContentTemplate>
        </asp:UpdatePanel>
        <asp:UpdatePanel ID="UpdatePanel11" runat="server">
            <ContentTemplate>
                <div class="formRow"><asp:Label ID="Label104" runat="server" Text="<%$ Resources:Messages, Subscription_SenrorTypex %>" />
                    <uc:ContentMultiSelect ID="MultiSensor" runat="server" />
                    <asp:Label ID="Label3" runat="server" CssClass="fieldMsg Hidden sensorMsg" Text="<%$ Resources:Messages, Subscription_SenrorTypeMsg %>" /></div>
            </ContentTemplate>
        </asp:UpdatePanel>
        <div class="formRow"><asp:Label ID="Label114" runat="server" AssociatedControlID="tbDescription" Text="<%$ Resources:Messages, Global_Description %>" />
            <asp:TextBox ID="tbDescription" runat="server" MaxLength="256" /></div>
        <asp:Image ID="ImgLoading" runat="server" ImageUrl="~/Images/loading.gif" CssClass="Hidden" />
        <asp:LinkButton ID="LbtnRule" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Save %>" OnClick="LbtnLbtnRule_Click" OnClientClick="return ValidateRule();" />
        <a href="#" class="button" onclick="subWindowHide();return false;"><%= Resources.Messages.Global_Cancel %></a>
    </div>
</asp:Content>
