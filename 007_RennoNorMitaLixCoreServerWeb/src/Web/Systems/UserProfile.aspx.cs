/*
 * Drives a page for viewing and editing one user account, chosen by the request value aid: profile
 * text, email and its verification, photo, password, active or disabled state, role and per-group
 * rights, and the notification subscription rules of each group the account belongs to. OnLoad
 * fills the controls on the first request, and the click handlers call the service client and then
 * push client-side scripts through ScriptManager to show messages and toggle panels.
 * RefreshAccount must run before any grid binding, because the row handler reads the membership
 * and login-group fields that it sets. Those fields live only for one request, while RuleId,
 * WorkspaceId, AccountId and Mode survive postbacks in ViewState.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using YYControls;
using RennoNor.MitaLix.CoreServerWeb.Common;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using RennoNor.MitaLix.CoreServerWeb.Web.Select;
using System.Drawing;
using Resources;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Systems
{
    public partial class UserProfile : BasePage
    {
        #region "--Private Member--"
        
        /// <summary>
        /// Account id taken from the request on every load; every service call on this page targets
        /// this account, not the logged-in user.
        /// </summary>
        private string aid;
        /// <summary>
        /// Shared service client from DataPool, used both through this field and directly as
        /// DataPool.DevClient.
        /// </summary>
        private RennoNor.MitaLix.CoreServerWeb.DeviceManager.DeviceManagerClient client = DataPool.DevClient;
        /// <summary>
        /// These fields are rebuilt on every request because the page object is recreated each
        /// time; they hold data only after RefreshAccount has run in the same request.
        /// </summary>
        private UserAccount currAcct;
        private UserGroupView loginUserGroup;
        private List<UserGroup> currUsergroups;
        private List<string> userGroupIds;
        /// <summary>
        /// True when the viewed account is the built-in account named admin, which locks its
        /// description, its name and its role choice.
        /// </summary>
        private bool isCurrAdminAcct = false;
        /// <summary>
        /// True when the first user group of the viewed account is named admin; it drives the role
        /// radio buttons, the role label and the row locking in GridUGroup_RowDataBound.
        /// </summary>
        private bool isCurrUserInAdminGroup = false;
        
        /// <summary>
        /// Id of the subscription rule being edited, kept in ViewState so InitView, Reset and the
        /// save handler see it on later postbacks.
        /// </summary>
        public string RuleId
        {
            get { return ViewState["RuleId"] as string; }
            set { ViewState["RuleId"] = value; }
        }
        
        /// <summary>
        /// Workspace id for the rule dialog; the same id is matched against each SubscriptionRules
        /// item's WorkspaceId, which is set from a user group id, and it filters the device groups
        /// loaded in OnLoad.
        /// </summary>
        public string WorkspaceId
        {
            get { return ViewState["WorkspaceId"] as string; }
            set { ViewState["WorkspaceId"] = value; }
        }
        
        public string AccountId
        {
            get { return ViewState["AccountId"] as string; }
            set { ViewState["AccountId"] = value; }
        }

        /// <summary>
        /// Stored as the enum itself and read back by parsing its string form; when nothing has
        /// been stored yet the mode is Add, so a fresh dialog starts empty.
        /// </summary>
        public ModeType Mode
        {
            get { if (ViewState["Mode"] != null) return (ModeType)Enum.Parse(typeof(ModeType), ViewState["Mode"].ToString()); else  return ModeType.Add; }
            set { ViewState["Mode"] = value; }
        }

        #endregion
        /// <summary>
        /// Client id of the refresh link button, exposed so markup or script can trigger that
        /// postback.
        /// </summary>
        public string RefreshID{
            get{
                return lbtnrefresh.ClientID;
            }
        }

        #region "--Event Handler--"

        /// <summary>
        /// Builds the page on each request: account controls only on the first load, the sensor and
        /// group choices for the rule dialog on every load.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            aid = Request["aid"];
            // An empty aid goes to the shared no-authorization handling before anything else reads
            // the account.
            if (String.IsNullOrEmpty(aid))
            {
                CommonMethods.HandleNoAuthorization("");
            }
            if (!IsPostBack)
            {
                // Must run before the text boxes are filled, since it loads currAcct.
                RefreshAccount();
                this.Title = Resources.Messages.Site_UserProfile_title;
                if (currAcct != null)
                {
                    //IsPostBack不会根据hidFwdId重置页面控件值，所以由服务器端向前端控件赋初始值
                    TxtUName.Text = currAcct.AccountName;
                    TxtLocat.Text = currAcct.Location;
                    TxtPhone.Text = currAcct.Telephone;
                    TxtDesc.Text = currAcct.Description;
                    //show the verify img and verify button
                    btnverify.Visible = !currAcct.EmailAuthentication;
                    EmailoldStateTrue.Visible = currAcct.EmailAuthentication;
                    EmailoldStateTrueLabel.Visible = currAcct.EmailAuthentication;
                    EmailoldStateFalse.Visible = !currAcct.EmailAuthentication;
                    EmailoldStateFalseLabel.Visible = !currAcct.EmailAuthentication;
                    emailCancel.Visible = true;
                    // With an address present, the status icon and colour follow the verification
                    // flag; without one, the change box is opened at once so an address can be
                    // entered.
                    if (!string.IsNullOrEmpty(currAcct.EmailAddr))
                    {
                        labelEmail.Text = currAcct.EmailAddr;
                        labelEmailOld.Text = currAcct.EmailAddr;
                        EmailState.Visible = true;
                        if (currAcct.EmailAuthentication)
                        {
                            EmailState.ImageUrl = @"../../Images/correct.png";
                            EmailState.ToolTip = Messages.UserProfile_Verified;
                            labelEmail.ForeColor= ColorTranslator.FromHtml("#444444");
                            ImageSMTPNoneverify.Visible = false;
                            LabelSMTPNoneverify.Visible = false;
                        }
                        else
                        {
                            EmailState.ImageUrl = @"../../Images/exclamation.png";
                            EmailState.ToolTip = Messages.UserProfile_Novalidation;
                            labelEmail.ForeColor = ColorTranslator.FromHtml("#ed7626");
                            EmailServerSettings emailServer = DataPool.DevClient.GetEmailServer();
                            // No email server settings, or settings with an empty SMTP host, count
                            // as having no mail server; the same test is repeated in
                            // RefreshAccount, emailSave_Click and
                            // accountState_SelectedIndexChanged.
                            bool SMTPner = (emailServer == null) || string.IsNullOrEmpty(emailServer.SMTPServerHost);
                            // Without a mail server no verification can be sent, so the verify
                            // button and unverified marker give way to a notice.
                            if (SMTPner)
                            {
                                ImageSMTPNoneverify.Visible = true;
                                LabelSMTPNoneverify.Visible = true;
                                btnverify.Visible = false;
                                EmailoldStateFalse.Visible = false;
                                EmailoldStateFalseLabel.Visible = false;
                            }
                        }
                    }
                    else
                    {
                        labelEmail.Text = "";
                        EmailState.Visible = false;
                        emailCancel.Visible = false;
                       
                        string script = String.Format("showEnailChangebox();");
                        ScriptManager.RegisterStartupScript(this, this.GetType(), CommonMethods.GetUniqueScriptName(), script, true);
                    }
                }
                InitGridList();
            }
            else
            {
                // On postbacks only the client script that resets the inputs is queued; the
                // server-side controls keep their posted state.
                ScriptManager.RegisterStartupScript(this, this.GetType(), CommonMethods.GetUniqueScriptName(), "changeInput(true);clearAutoInput();", true);
            }

            //subscription start
            Dictionary<string, string> IDAndNameDicSource = new Dictionary<string, string>();

            // Keys are enum member names, the same form Reset uses with ToString, so saved
            // selections line up with the available items.
            foreach (var item in Enum.GetNames(typeof(SensorType)))
            {
                //phase out this type.
                if (item != SensorType.Null.ToString())
                {
                    // Dictionary.Add throws on a repeated key, which enum names never produce;
                    // display names come in the language stored in the cookie.
                    IDAndNameDicSource.Add(item, client.GetSensorTypeName((SensorType)Enum.Parse(typeof(SensorType), item), Preferences.LoadLanguageFromCookie()));
                }
            }

            MultiSensor.IDAndNameDicSource = IDAndNameDicSource;
            int totalCount = 0;
            // The device groups of the current WorkspaceId become the label choices; when the
            // service returns null the label selector keeps whatever source it already had.
            var groups = DataPool.DevClient.GetGroups(out totalCount, -1, -1, WorkspaceId);
            if (groups != null)
            {
                Dictionary<string, string> groupsDic = new Dictionary<string, string>();
                for (int i = 0; i < groups.Count; i++)
                {
                    // Group ids are keys, so two groups with the same id would make Add throw.
                    groupsDic.Add(groups[i]._id, CommonMethods.ShowNullText(groups[i].Name, null, null));
                }
                MultiLabel.IDAndObjDicSource = groupsDic;
            }
            //subscription end
        }


        /// <summary>
        /// Loads the viewed account, its live status, its group memberships and the logged-in
        /// user's group, then sets visibility, enabled state and labels across the page and binds
        /// GridUGroup.
        /// </summary>
        private void RefreshAccount()
        {
            currAcct = client.GetUserAccount(aid);
            if (currAcct != null)
            {
                // The built-in admin account's description cannot be edited.
                if (currAcct.AccountName.Equals("admin"))
                {
                    TxtDesc.Enabled = false;
                    this.isCurrAdminAcct = true;
                }

                UserAccountView userAcctView = client.GetUserAccountView(currAcct._id);

                string imgUrl = string.Empty;
                string imgNote = string.Empty;
                // Status text passed to the client script; it stays Active for Online and Offline
                // and changes only for Inactive and Disabled.
                string activeValue = "Active";
                // Activation controls start hidden and are shown only for an inactive account.
                LabInactive.Visible = false;
                LBtnActive.Visible = false;
                AccountActivation.Visible = false;

                if (userAcctView.Status == UserAccountStatus.Online)
                {
                    imgUrl = Constant.User_On_Img;
                    imgNote = Resources.Messages.Global_Status_Online;
                }
                else if (userAcctView.Status == UserAccountStatus.Offline)
                {
                    imgUrl = Constant.User_Off_Img;
                    imgNote = Resources.Messages.Global_Status_Offline;
                }
                else if (userAcctView.Status == UserAccountStatus.InActive)
                {
                    imgUrl = Constant.User_Inactive_Img;
                    imgNote = Resources.Messages.Global_Status_Inactive;
                    LabInactive.Visible = true;
                    LBtnActive.Visible = true;
                    AccountActivation.Visible = true;
                    activeValue = "Inactive";

                }
                // A separate check, not part of the chain above; since a status holds one value at
                // a time the result is the same.
                if (userAcctView.Status == UserAccountStatus.Disabled)
                {
                    imgUrl = Constant.User_Dis_Img;
                    imgNote = "Disabled";
                    activeValue = "Disabled";
                }
                // The state dropdown is hidden for inactive accounts, which use the activation
                // button instead.
                DDListAtv.Visible = userAcctView.Status == UserAccountStatus.InActive ? false : true;
                // Only Disabled maps to Disabled and every other status to Active, so the dropdown
                // must contain items with both values or the SelectedValue setter throws.
                DDListAtv.SelectedValue = userAcctView.Status == UserAccountStatus.Disabled ? "Disabled" : "Active";

                EmailServerSettings emailServer = DataPool.DevClient.GetEmailServer();
                bool SMTPner = (emailServer == null) || string.IsNullOrEmpty(emailServer.SMTPServerHost);

                // Booleans format as True or False; for example an account with Activate false,
                // status InActive and no SMTP host produces
                // writeAccountState('False');accountStateChange('Inactive',<button
                // id>,'True',<image id>,<label id>).
                string strchangestate = string.Format("writeAccountState('{0}');accountStateChange('{1}','{2}','{3}','{4}','{5}');",
                     currAcct.Activate.ToString(), activeValue, AccountActivation.ClientID, SMTPner, smtpNoneImage.ClientID, smtpNoneLabel.ClientID);
                ScriptManager.RegisterStartupScript(this, this.GetType(), CommonMethods.GetUniqueScriptName(), strchangestate, true);
                this.smtpNotification.Visible = SMTPner;
                imgStatus.ImageUrl = imgUrl;
                imgStatus.ToolTip = imgNote;

                this.labelAccountName.Text = currAcct.AccountName;
                if (!string.IsNullOrEmpty(currAcct.Location))
                {
                    this.labelLocationTitle.Visible = true;
                    this.labelLocation.Visible = true;
                    this.labelLocation.Text = CommonMethods.ShowNullText(currAcct.Location);
                }
                else
                {
                    this.labelLocationTitle.Visible = false;
                    this.labelLocation.Visible = false;
                }

                if (!string.IsNullOrEmpty(currAcct.Description))
                {
                    this.labelDescription.Visible = true;
                    this.labelDescription.Text = CommonMethods.ShowNullText(currAcct.Description);
                }
                else
                {
                    this.labelDescription.Visible = false;
                }

                // OpenID accounts show their provider name (empty when none is found) and hide
                // Label4, UpdatePanel7 and the activation button; other accounts hide the OpenID
                // controls instead.
                if (currAcct.Source == AccountType.OpenID)
                {
                    Label4.Visible = false;
                    UpdatePanel7.Visible = false;

                    OpenIDProvider openid = client.GetOpenIDByAccountId(currAcct._id);
                    TbOpenIdProvider.Text = openid != null ? openid.Name : "";
                    ImgOpenID.Visible = true;
                    LBtnActive.Visible = false;
                }
                else
                {
                    Label15.Visible = false;
                    viewOpenId.Visible = false;
                    ImgOpenID.Visible = false;
                }
            }

            // Memberships of the viewed account; userGroupIds stays null when there are none, and
            // GridUGroup_RowDataBound copes with that.
            currUsergroups = client.GetUserGroupsByAccountId(aid);
            if (currUsergroups != null && currUsergroups.Any())
            {
                // Only the first returned group is compared with the admin name.
                if (currUsergroups[0].Name.Equals("admin"))
                {
                    isCurrUserInAdminGroup = true;
                }
                userGroupIds = currUsergroups.Select(u => u._id).ToList();
            }

            // Group of the logged-in user, not of the viewed account; it decides what the viewer
            // may change.
            loginUserGroup = client.GetUserGroup(CommonMethods.UserGroupID);
            if (loginUserGroup != null)
            {
                // An admin viewer may change the role unless the viewed account is the built-in
                // admin, and may reset the password.
                if (loginUserGroup.Name.Equals("admin"))
                {
                    RbtnAdmin.Enabled = !this.isCurrAdminAcct;
                    RbtnOther.Enabled = !this.isCurrAdminAcct;
                    passReset.Visible = true;
                }
                else
                {
                    DDListAtv.Enabled = false;
                    RbtnAdmin.Enabled = false;
                    RbtnOther.Enabled = false;
                    accountSave.Enabled = false;
                    accountSave.CssClass = "bgBtnDis fr";
                    passReset.Visible = false;
                }
            }
            if (currAcct != null && currAcct.AccountName == "admin")
            {
                TxtUName.Enabled = false;
            }
            RbtnAdmin.Checked = isCurrUserInAdminGroup;
            RbtnOther.Checked = !isCurrUserInAdminGroup;
            if (isCurrUserInAdminGroup)
            {
                labelRole.Text = Resources.Messages.UserProfile_Admin;
            }
            else
            {
                labelRole.Text = Resources.Messages.UserProfile_Other;
            }

            // The photo handler is asked by the admin flag here, while photoSave_Click switches
            // the URL to the account id after an upload.
            Image2.ImageUrl = string.Format("OutputImage.ashx?admin={0}", isCurrUserInAdminGroup.ToString());

            // The admin group is left out of the grid because it is chosen through RbtnAdmin
            // instead; the fields read by the row handler are set by now, which is why binding
            // comes last.
            List<UserGroupView> groups = client.GetAllUserGroups().Where(u => !u.Name.Equals("admin")).ToList();
            GridUGroup.DataSource = groups ?? new List<UserGroupView>();
            GridUGroup.DataBind();

            ScriptManager.RegisterStartupScript(this, this.GetType(), CommonMethods.GetUniqueScriptName(), "initializeUserProfile();", true);
        }

        /// <summary>
        /// Sets each group row's checkbox and permission dropdowns from the viewed account's
        /// memberships and rights, then locks them for non-admin viewers.
        /// </summary>
        protected void GridUGroup_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            GridViewRow row = e.Row;
            if (row.RowType == DataControlRowType.DataRow)
            {
                UserGroupView group = row.DataItem as UserGroupView;

                CheckBox item = row.FindControl("item") as CheckBox;
                DropDownList DDListDPriv = row.FindControl("DDListDPriv") as DropDownList;
                DropDownList DDListMPriv = row.FindControl("DDListMPriv") as DropDownList;

                string groupId = group._id;

                // Rights are fetched only for groups the account belongs to; the permit values
                // must exist in the dropdowns or the SelectedValue setter throws.
                if (userGroupIds != null && userGroupIds.Any() && userGroupIds.Contains(groupId))
                {
                    item.Checked = true;
                    AccountRight right = client.GetRight(aid, groupId);
                    if (right != null)
                    {
                        DDListDPriv.SelectedValue = right.DevOperPermit;
                        DDListMPriv.SelectedValue = right.ModuleOperPermit;
                    }
                }
                // Permission dropdowns are usable only for checked groups; the client onclick
                // below is given the checkbox to act on when it changes.
                DDListDPriv.Enabled = item.Checked;
                DDListMPriv.Enabled = item.Checked;

                // Non-admin viewers cannot change permissions, and can change membership only when
                // the viewed account is in the admin group.
                if (loginUserGroup != null && !loginUserGroup.Name.Equals("admin"))
                {
                    DDListDPriv.Enabled = false;
                    DDListMPriv.Enabled = false;
                    if (!isCurrUserInAdminGroup)
                    {
                        item.Enabled = false;
                    }
                }

                item.Attributes["onclick"] = "stopPP(arguments[0]);ckAction(this);";
            }
        }

        /// <summary>
        /// With the header row in the header section the GridView renders it inside a thead
        /// element.
        /// </summary>
        protected void GridUGroup_PreRender(object sender, EventArgs e)
        {
            if (GridUGroup.HeaderRow != null)
            {
                GridUGroup.HeaderRow.TableSection = TableRowSection.TableHeader;
            }
        }

        #endregion
        
        /// <summary>
        /// Hands each notification item its account and group, so a SubscriptionRules control lists
        /// the rules of that account within one user group.
        /// </summary>
        protected void DListNotificationPanel_ItemDataBound(object sender, DataListItemEventArgs e)
        {
            UserGroup item = e.Item.DataItem as UserGroup;
            SubscriptionRules rb = e.Item.FindControl("notification") as SubscriptionRules;

            if (rb != null)
            {
                rb.AccountId = this.aid;
                rb.WorkspaceId = item._id;
                rb.WorkspaceName = item.Name;
            }
        }

        #region "--Privated Member--"
        
        /// <summary>
        /// Binds one notification panel item per membership of the viewed account; it relies on
        /// currUsergroups, so RefreshAccount must run first in the same request.
        /// </summary>
        private void InitGridList()
        {
            DListNotificationPanel.DataSource = currUsergroups ?? new List<UserGroup>();
            DListNotificationPanel.DataBind();
        }

        /// <summary>
        /// Unlike the rest of the page this asks for subscriptions of the logged-in user and group,
        /// not of aid.
        /// </summary>
        private object GetSensorProfileBySensorType(int pagesize, int pageIndex, out int deviceCount)
        {
            return DataPool.DevClient.GetSubscriptionViewByAccountId(out deviceCount, pagesize, pageIndex, CommonMethods.UserID, CommonMethods.UserGroupID);
        }
        #endregion
        protected void LbtnSetImgSrc_Click(object sender, EventArgs e)
        { }


        /// <summary>
        /// Sends the activation email to the freshly loaded account; 0 means sent, -2 means the
        /// account has no address, and any other code is a general failure.
        /// </summary>
        protected void AccountActivation_Click(object sender, EventArgs e)
        {
            UserAccount uAccont = client.GetUserAccount(aid);
            int res = CommonMethods.SendActivateEmail(uAccont);
            if (res == 0)
            {
                string scr =string.Format(  "ShowMsg('{0}','','notice');",Resources.Messages.UserProfile_AESsuccess);
                ScriptManager.RegisterStartupScript(this, this.GetType(), CommonMethods.GetUniqueScriptName(), scr, true);
                // Passes the activation button and state dropdown ids and the resend text to the
                // client script after a successful send.
                scr = string.Format("RestartRefreshAccount('{0}','{1}','{2}');", AccountActivation.ClientID, DDListAtv.ClientID, Resources.Messages.UserProfile_Resend);
                ScriptManager.RegisterStartupScript(this, this.GetType(), CommonMethods.GetUniqueScriptName(), scr, true);
            }
            else
            {
                if (res == -2)
                {
                    string strmsg = string.Format("ShowMsg('{0}','','warn');", Resources.Messages.UserProfile_EmptyEmail);
                    ScriptManager.RegisterStartupScript(this, this.GetType(), CommonMethods.GetUniqueScriptName(), strmsg, true);
                    return;
                }
                ScriptManager.RegisterStartupScript(this, this.GetType(), CommonMethods.GetUniqueScriptName(), string.Format("ShowMsg('{0}','','warn');",Resources.Messages.UserProfile_AESfailed), true);
            }

        }

        /// <summary>
        /// Activates the account directly; on success the account and notification panels are
        /// reloaded so the new status shows, and on failure nothing is reported.
        /// </summary>
        protected void LBtnActive_Click(object sender, EventArgs e)
        {
            var sta = client.ActiveUserAccount(aid);
            if (sta)
            {
                RefreshAccount();
                InitGridList();
                var scr = string.Format("ShowMsg('{0}','','notice');", Resources.Messages.Global_SaveMsg);
                ScriptManager.RegisterStartupScript(this, this.GetType(), CommonMethods.GetUniqueScriptName(), scr, true);
            }

        }

        /// <summary>
        /// Sends a verification email; 0 is success and any other code shows the failure message.
        /// </summary>
        protected void btnverify_Click(object sender, EventArgs e)
        {
            UserAccount uAccont = client.GetUserAccount(aid);
            int res = CommonMethods.SendVerificationEmail(uAccont);
            if (res == 0)
            {
                string scr = string.Format("ShowMsg('{0}','','notice');", Resources.Messages.UserProfile_VESsuccess);
                ScriptManager.RegisterStartupScript(this, this.GetType(),CommonMethods.GetUniqueScriptName(), scr, true);
                scr = string.Format("RestartRefresh('{0}','{1}');", btnverify.ClientID, Resources.Messages.UserProfile_Verification);
                ScriptManager.RegisterStartupScript(this, this.GetType(), CommonMethods.GetUniqueScriptName(), scr, true);
            }
            else
            {
                ScriptManager.RegisterStartupScript(this, this.GetType(), CommonMethods.GetUniqueScriptName(), string.Format("ShowMsg('{0}','','warn');", Resources.Messages.UserProfile_VESfailed), true);
            }
        }
        /// <summary>
        /// Prefills the change box with the address currently shown before opening it.
        /// </summary>
        protected void btnChange_Click(object sender, EventArgs e)
        {
            TxtEmailAddr.Text =labelEmail.Text;
            string script = String.Format("showEnailChangebox();");
            ScriptManager.RegisterStartupScript(this, this.GetType(), CommonMethods.GetUniqueScriptName(), script, true);
        }
        protected void emailCancel_Click(object sender, EventArgs e)
        {
            string script = String.Format("hideEnailChangebox();");
            ScriptManager.RegisterStartupScript(this, this.GetType(),CommonMethods.GetUniqueScriptName(), script, true);
        }

        /// <summary>
        /// Uploaded image data is taken from the session as a list of ints; when that entry is
        /// missing or of another type the click does nothing.
        /// </summary>
        protected void photoSave_Click(object sender, EventArgs e)
        {
            List<int> imgData = CommonMethods.GetSession("SESSION_IMGDATA") as List<int>;
            if (imgData != null)
            {
                int ra = client.UpdateUserPhoto(aid, imgData, CommonMethods.GetUserContext());
                if (ra == 0)
                {
                    // After a save the photo is requested by account id so the new image is shown.
                    Image2.ImageUrl = string.Format("OutputImage.ashx?aid={0}", aid);
                    string script = string.Format("ShowMsg('{0}','','notice');", Resources.Messages.Global_SaveMsg);
                    ScriptManager.RegisterStartupScript(this, this.GetType(), CommonMethods.GetUniqueScriptName(), script, true);
                }
                else
                {
                    ScriptManager.RegisterStartupScript(this, this.GetType(), CommonMethods.GetUniqueScriptName(), string.Format("ShowMsg('{0}','','warn');","save failed!"), true);
                }
            }
        }

        /// <summary>
        /// Both passwords are trimmed before sending; 0 clears the password inputs inside
        /// ChangePass, 1 means the old password is wrong, and other codes show nothing.
        /// </summary>
        protected void passSave_Click(object sender, EventArgs e)
        {
            string oldPwdText = TxtOldPwd.Text.Trim();
            string pwdText = TxtPwd.Text.Trim();


            int ra = client.ResetPassword(aid, oldPwdText, pwdText, CommonMethods.GetUserContext());
            if (ra == 0)
            {
                string script = string.Format("$('#ChangePass input:password').val('');ShowMsg('{0}','','notice');",Resources.Messages.Global_SaveMsg);
                ScriptManager.RegisterStartupScript(this, this.GetType(),CommonMethods.GetUniqueScriptName(), script, true);
            }
            else
            {
                if (ra == 1)
                    ScriptManager.RegisterStartupScript(this, this.GetType(),CommonMethods.GetUniqueScriptName(), string.Format("ShowMsg('{0}','','warn');", Resources.Messages.UserProfile_WrongPassword), true);
            }
        }

        /// <summary>
        /// Saves a new address; 1 means it equals the current one, 0 means saved, and other codes
        /// show nothing.
        /// </summary>
        protected void emailSave_Click(object sender, EventArgs e)
        {
           
            var sta = client.ResetEmail(aid, TxtEmailAddr.Text,CommonMethods.GetUserContext());

            if (sta == 1)
            {
                ScriptManager.RegisterStartupScript(this, this.GetType(), CommonMethods.GetUniqueScriptName(), string.Format("ShowMsg('{0}','','warn');", Resources.Messages.UserProfile_EmailNoChange), true);
                return;
            }
            else if (sta == 0)
            {
                // A new address always starts unverified, so the markers are switched to the
                // unverified state.
                labelEmail.Text = TxtEmailAddr.Text;
                labelEmailOld.Text = TxtEmailAddr.Text;
                EmailState.ImageUrl = @"../../Images/exclamation.png";
                EmailState.ToolTip = Resources.Messages.UserProfile_Novalidation;
                EmailoldStateTrue.Visible = false;
                EmailoldStateTrueLabel.Visible = false;
                EmailoldStateFalse.Visible = true;
                EmailoldStateFalseLabel.Visible = true;
                btnverify.Visible = true;

                EmailServerSettings emailServer = DataPool.DevClient.GetEmailServer();
                bool SMTPner = (emailServer == null) || string.IsNullOrEmpty(emailServer.SMTPServerHost);
                if (SMTPner)
                {
                    ImageSMTPNoneverify.Visible = true;
                    LabelSMTPNoneverify.Visible = true;
                    btnverify.Visible = false;
                    EmailoldStateFalse.Visible = false;
                    EmailoldStateFalseLabel.Visible = false;
                }
                else
                {
                    ImageSMTPNoneverify.Visible = false;
                    LabelSMTPNoneverify.Visible = false;
                }
                string script = string.Format("hideEnailChangebox();ShowMsg('{0}','','notice');",Resources.Messages.UserProfile_SaveEmailSuccess);
                ScriptManager.RegisterStartupScript(this, this.GetType(), CommonMethods.GetUniqueScriptName(), script, true);
                // With a mail server present a verification email is sent right away.
                if (!SMTPner)
                {
                    //get UserAccount
                    UserAccount uAccont = client.GetUserAccount(aid);
                    //send emailverification
                    int res = CommonMethods.SendVerificationEmail(uAccont);
                    if (res == 0)
                    {
                        script = string.Format("ShowMsg('{0}','','notice');",Resources.Messages.UserProfile_SaveVerfiySuccess);
                        ScriptManager.RegisterStartupScript(this, this.GetType(),CommonMethods.GetUniqueScriptName(), script, true);
                        //disable the verify button
                        btnverify.CssClass = "bgBtnDis fr mr10";
                        btnverify.OnClientClick = "return false;";
                        script = string.Format("RestartRefresh('{0}','{1}');", btnverify.ClientID, Resources.Messages.UserProfile_Verification);
                        ScriptManager.RegisterStartupScript(this, this.GetType(), CommonMethods.GetUniqueScriptName(), script, true);
                    }
                    else
                    {
                        ScriptManager.RegisterStartupScript(this, this.GetType(),CommonMethods.GetUniqueScriptName(), string.Format("ShowMsg('{0}','','warn');", Resources.Messages.UserProfile_SaveVerfiyFailed), true);
                    }
                }

            }
        }

        /// <summary>
        /// Saves name, location, phone and description, all trimmed; -1 is failure, 0 refreshes the
        /// summary labels, and other codes show nothing.
        /// </summary>
        protected void personalSave_Click(object sender, EventArgs e)
        {
            var name = TxtUName.Text.Trim();
            var local = TxtLocat.Text.Trim();
            var phone = TxtPhone.Text.Trim();
            var desc = TxtDesc.Text.Trim();

            int ra = client.UpdatePersonalInfo(aid, name, local, phone, desc, CommonMethods.GetUserContext());

            if (ra == -1)
            {
                ScriptManager.RegisterStartupScript(this, this.GetType(),CommonMethods.GetUniqueScriptName(), string.Format("ShowMsg('{0}','','warn');",Resources.Messages.Gloabal_SaveFailed), true);
                return;
            }
            else if (ra == 0)
            {
                labelAccountName.Text = name;

                // Empty location or description hides its summary label, matching RefreshAccount.
                if (!string.IsNullOrEmpty(local))
                {
                    labelLocationTitle.Visible = true;
                    labelLocation.Visible = true;
                    labelLocation.Text = CommonMethods.ShowNullText(local);
                }
                else
                {
                    labelLocationTitle.Visible = false;
                    labelLocation.Visible = false;
                }

                if (!string.IsNullOrEmpty(desc))
                {
                    labelDescription.Visible = true;
                    labelDescription.Text = CommonMethods.ShowNullText(desc);
                }
                else
                {
                    labelDescription.Visible = false;
                }

                string script = string.Format("ShowMsg('{0}','','notice');",Resources.Messages.Global_SaveMsg);
                ScriptManager.RegisterStartupScript(this, this.GetType(),CommonMethods.GetUniqueScriptName(), script, true);
            }
        }

        /// <summary>
        /// Collects the state and the group rights from the form and saves them in one call, then
        /// reloads the account and every notification panel.
        /// </summary>
        protected void accountSave_Click(object sender, EventArgs e)
        {
            bool isDis = DDListAtv.SelectedValue.Equals("Disabled");
            List<AccountRight> rights = new List<AccountRight>();
            // The admin role produces a single right on the admin group with RW for both permits,
            // and the grid rows are ignored.
            if (RbtnAdmin.Checked)
            {
                AccountRight right = new AccountRight();
                right.UserGroupId = client.GetAllUserGroups().Where(u => u.Name.Equals("admin")).FirstOrDefault()._id;
                right.DevOperPermit = "RW";
                right.ModuleOperPermit = "RW";
                rights.Add(right);
            }
            else
            {
                foreach (GridViewRow row in GridUGroup.Rows)
                {
                    if (row.RowType == DataControlRowType.DataRow)
                    {
                        if ((row.FindControl("item") as CheckBox).Checked)
                        {
                            AccountRight right = new AccountRight();

                            // The group id is read from the first data key, so GridUGroup must
                            // declare the group id as its first DataKeyName.
                            right.UserGroupId = GridUGroup.DataKeys[row.RowIndex][0].ToString();
                            right.DevOperPermit = (row.FindControl("DDListDPriv") as DropDownList).SelectedValue;
                            right.ModuleOperPermit = (row.FindControl("DDListMPriv") as DropDownList).SelectedValue;

                            rights.Add(right);
                        }
                    }
                }
            }

            // -1 is failure and 0 is success; other codes show nothing.
            int ra = client.UpdateAccountInfo(aid, isDis, rights, CommonMethods.GetUserContext());
            if (ra == -1)
            {
                ScriptManager.RegisterStartupScript(this, this.GetType(),CommonMethods.GetUniqueScriptName(), string.Format("ShowMsg('{0}','','warn');", Resources.Messages.Gloabal_SaveFailed), true);
                return;
            }
            else if (ra == 0)
            {
                RefreshAccount();
                InitGridList();
                // Each item's second child control is cast to SubscriptionRules, so the item
                // template must keep that control in that position.
                foreach (DataListItem item in DListNotificationPanel.Items)
                {
                    SubscriptionRules rb = (SubscriptionRules)item.Controls[1];
                    rb.BindCommonPager(true, true);
                }
                string script = string.Format("ShowMsg('{0}','','notice');",Resources.Messages.Global_SaveMsg);
                ScriptManager.RegisterStartupScript(this, this.GetType(), CommonMethods.GetUniqueScriptName(), script, true);
            }
        }

        #region subscriptionrule
        /// <summary>
        /// Prepares the rule dialog: Add mode clears every field, any other mode loads the rule
        /// named by RuleId.
        /// </summary>
        public void InitView()
        {
            if (Mode == ModeType.Add)
            {
                MultiLabel.SelectedDataSource = new Dictionary<string, string>();
                MultiSensor.SelectedDataSource = new Dictionary<string, string>();

                chCritical.Checked = false;
                chWarning.Checked = false;
                chInfo.Checked = false;

                tbDescription.Text = string.Empty;
            }
            else
            {
                Reset();
            }
        }

        /// <summary>
        /// Loads the rule by RuleId and puts its sensor types, device groups, event levels and
        /// description into the dialog.
        /// </summary>
        private void Reset()
        {
            SubscriptionRuleView SubscriptionRule = client.GetSubscriptionRuleViewById(RuleId);
            Dictionary<string, string> NameDic = new Dictionary<string, string>();
            foreach (var item in SubscriptionRule.SenterTypeList)
            {
                // Keys use the enum name so they match the keys built in OnLoad.
                NameDic.Add(item.ToString(), client.GetSensorTypeName(item, Preferences.LoadLanguageFromCookie()));
            }
            MultiSensor.SelectedDataSource = NameDic;

            Dictionary<string, string> IDAndObjDic = new Dictionary<string, string>();
            foreach (var item in SubscriptionRule.DeviceGroup)
            {
                IDAndObjDic.Add(item.Key, CommonMethods.ShowNullText(item.Value, null, null));
            }
            MultiLabel.SelectedDataSource = IDAndObjDic;

            chCritical.Checked = SubscriptionRule.EventLevelList.Contains(EventLevelType.Critical);
            chWarning.Checked = SubscriptionRule.EventLevelList.Contains(EventLevelType.Warning);
            chInfo.Checked = SubscriptionRule.EventLevelList.Contains(EventLevelType.Info);

            tbDescription.Text = SubscriptionRule.Description;
        }

        /// <summary>
        /// Fills the dialog first and then opens NewRuleLayer with the add or edit title.
        /// </summary>
        protected void freshRulePlayer(object sender, EventArgs e)
        {
            this.InitView();
            if (Mode == ModeType.Add)
            {
                ScriptManager.RegisterStartupScript(this, this.GetType(), CommonMethods.GetUniqueScriptName(), string.Format("subWindowShow('NewRuleLayer','{0}');",Resources.Messages.Subscription_AddRuleTitle), true);
            }
            else
            {
                ScriptManager.RegisterStartupScript(this, this.GetType(), CommonMethods.GetUniqueScriptName(), string.Format("subWindowShow('NewRuleLayer','{0}');",Resources.Messages.Subscription_EditRule), true);
            }
        }

        /// <summary>
        /// Only revalidates the event level checkboxes on the client.
        /// </summary>
        protected void chCheckedChaned_Event(object sender, EventArgs e)
        {
            ScriptManager.RegisterStartupScript(this, this.GetType(), CommonMethods.GetUniqueScriptName(), "validateLevel();", true);
        }

        /// <summary>
        /// Builds a rule from the dialog and stores it; edit mode differs from add only by carrying
        /// RuleId as its id and keeping the stored enabled flag.
        /// </summary>
        protected void LbtnLbtnRule_Click(object sender, EventArgs e)
        {
            LbtnRule.CssClass = "bgBtnDis fr noProcess";
            LbtnRule.OnClientClick = "return false;";
            SubscribedRule rule = new SubscribedRule();

            if (this.Mode == ModeType.Add) { rule.IsEnabled = true; }
            else
            {
                var rulevie = client.GetSubscriptionRuleViewById(RuleId);
                rule._id = RuleId;
                // When the stored rule is not found, IsEnabled keeps its default value.
                if (rulevie != null) { rule.IsEnabled = rulevie.IsEnabled; }
            }
            rule.WorkspaceId = WorkspaceId;
            rule.AccountId = AccountId;

            rule.EventLevel = new List<EventLevelType>();
            // Levels are added in the fixed order Critical, Warning, Info, whatever order they
            // were ticked in.
            if (chCritical.Checked) rule.EventLevel.Add(EventLevelType.Critical);
            if (chWarning.Checked) rule.EventLevel.Add(EventLevelType.Warning);
            if (chInfo.Checked) rule.EventLevel.Add(EventLevelType.Info);

            List<string> checkedLabelList = new List<string>();
            checkedLabelList = this.MultiLabel.ContentIDList;

            rule.SensorTypeRules = new List<SensorType>();
            var checkedSensorList = this.MultiSensor.ContentIDList;
            // Selected sensor ids are enum names and are parsed back; a name outside SensorType
            // makes Enum.Parse throw.
            foreach (var c in checkedSensorList)
            {
                rule.SensorTypeRules.Add((SensorType)Enum.Parse(typeof(SensorType), c));
            }

            rule.Description = tbDescription.Text;

            DataPool.DevClient.AddNewSubscriptionRule(rule, checkedLabelList);

            // Only notification panels for the rule's workspace are rebound, again relying on the
            // second child control being SubscriptionRules.
            foreach (DataListItem item in DListNotificationPanel.Items)
            {
                SubscriptionRules rb = (SubscriptionRules)item.Controls[1];
                if (rb.WorkspaceId == this.WorkspaceId)
                {
                    rb.BindCommonPager(true, true);
                }
            }

            ScriptManager.RegisterStartupScript(this, this.GetType(), CommonMethods.GetUniqueScriptName(), string.Format("subWindowHide();ShowMsg('{0}','','notice');", this.Mode == ModeType.Add ? Resources.Messages.Subscription_AddMsg : Resources.Messages.Subscription_EditMsg), true);
            LbtnRule.CssClass = "bgBtnB fr noProcess";
            LbtnRule.OnClientClick = "return ValidateRule();";
        }
        #endregion

        #region account state
        /// <summary>
        /// Re-runs the client state script for the chosen dropdown value, so only Active or
        /// Disabled reaches accountStateChange here, never Inactive.
        /// </summary>
        protected void accountState_SelectedIndexChanged(object sender, EventArgs e)
        {
            EmailServerSettings emailServer = DataPool.DevClient.GetEmailServer();
            bool SMTPner = (emailServer == null) || string.IsNullOrEmpty(emailServer.SMTPServerHost);
            string strchangestate = string.Format("accountStateChange('{0}','{1}','{2}','{3}','{4}');",
                DDListAtv.SelectedValue, AccountActivation.ClientID, SMTPner, smtpNoneImage.ClientID, smtpNoneLabel.ClientID);
            ScriptManager.RegisterStartupScript(this, this.GetType(), CommonMethods.GetUniqueScriptName(), strchangestate, true);
        }


        #endregion

        /// <summary>
        /// The service generates the new password and returns it, and it is shown to the viewer in
        /// a specificNotice message.
        /// </summary>
        protected void passReset_Click(object sender, EventArgs e)
        {
            String NewPwd=client.ResetPasswordAuto(aid, CommonMethods.GetUserContext());
            String script = string.Format("ShowMsg('{0}','','specificNotice');", Resources.Messages.UserProfile_ResetPassword_New + ":  " + NewPwd);
            ScriptManager.RegisterStartupScript(this, this.GetType(), CommonMethods.GetUniqueScriptName(), script, true);
        }

    }
}
