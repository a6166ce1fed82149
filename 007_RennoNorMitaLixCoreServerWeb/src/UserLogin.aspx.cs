namespace RennoNor.MitaLix.CoreServerWeb
{
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;
    using System.Text;
    using System.Web.Security;
    using RennoNor.MitaLix.CoreServerWeb.BaseService;
    using RennoNor.MitaLix.CoreServerWeb.Common;
    using RennoNor.MitaLix.CoreServerWeb.DeviceManager;

    /// <summary>
    /// Log-in page. Checks the fields (and, once a log-in of this session has failed, the captcha of
    /// Captcha.ashx), logs in at the CoreServer, records the access (the system log's Login entry),
    /// fills the session through CommonMethods, registers the login for the heartbeat and issues the
    /// forms cookie. It is no BasePage: BasePage sends users here while the core can reset.
    /// </summary>
    public partial class UserLogin : System.Web.UI.Page
    {
        /// <summary>
        /// Login's result for a valid account name and password.
        /// </summary>
        public const int LoginSuccess = 0;

        /// <summary>
        /// Login's result for an account that is not activated yet.
        /// </summary>
        public const int LoginNotActivated = 2;

        /// <summary>
        /// Login's result for a disabled account.
        /// </summary>
        public const int LoginDisabled = 3;

        private const string SessionCaptchaId = "SESSION_CAPTCHAID";
        private const string SessionLoginFailed = "SESSION_LOGINFAILED";

        private BaseServiceClient baseClient = DataPool.BaseClient;
        private DeviceManagerClient client = DataPool.DevClient;

        protected override void InitializeCulture()
        {
            CommonMethods.SetCurrentCulture(Preferences.LoadLanguageFromCookie());
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                Title = Resources.Messages.Site_UserLogin_title;
            }
            // The captcha is asked for after a failed log-in.
            CaptchaRow.Visible = CommonMethods.GetSession(SessionLoginFailed) != null;
        }

        /// <summary>
        /// Each rendering shows a new captcha image with an empty field.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            ImgCaptcha.ImageUrl = "~/Captcha.ashx?t=" + DateTime.Now.Ticks;
            TxtCaptcha.Text = string.Empty;
        }

        protected void BtnLogin_Click(object sender, EventArgs e)
        {
            string accountName = TxtUserName.Text.Trim();
            string pwd = TxtPassword.Text;
            if (accountName.Length == 0 || pwd.Length == 0)
            {
                LabMsg.Text = Resources.Messages.UserLogin_UPNull;
                return;
            }
            string message = null;
            string target = null;
            try
            {
                if (CaptchaRow.Visible && !IsCaptchaValid(TxtCaptcha.Text))
                {
                    message = Resources.Messages.ValidateWrongCaptcha;
                }
                else if (baseClient.GetCoreServerStatus() == CoreRunStatus.NoDBService)
                {
                    message = Resources.Messages.Global_NoDatabase;
                }
                else
                {
                    message = LogIn(accountName, pwd, out target);
                }
            }
            catch (CommunicationException)
            {
                message = Resources.Messages.Global_CSError;
            }
            catch (TimeoutException)
            {
                message = Resources.Messages.Global_CSError;
            }
            if (message != null)
            {
                CommonMethods.SetSession(SessionLoginFailed, true);
                LabMsg.Text = message;
                CaptchaRow.Visible = true;
                return;
            }
            Response.Redirect(target);
        }

        /// <summary>
        /// Logs the account in; gives the message that refuses it, or null and the page to go on to.
        /// </summary>
        private string LogIn(string accountName, string pwd, out string target)
        {
            target = null;
            string usrId;
            int result = baseClient.Login(out usrId, accountName, pwd);
            if (result == LoginNotActivated)
            {
                return Resources.Messages.UserLogin_NoAtv;
            }
            if (result == LoginDisabled)
            {
                return Resources.Messages.UserLogin_Deacting;
            }
            if (result != LoginSuccess || string.IsNullOrEmpty(usrId))
            {
                return Resources.Messages.UserLogin_UPError;
            }
            // The first group is the one the user works in (the default one comes first).
            List<UserGroup> groups = client.GetUserGroupsByAccountId(usrId);
            if (groups == null || groups.Count == 0)
            {
                return Resources.Messages.UserLogin_NoUG;
            }
            SetUserSession(usrId, accountName, groups[0]);
            baseClient.LoginAccess(new UserAccessHistory
            {
                UserAccountId = usrId,
                UserAccount = accountName,
                AccessIP = Request.UserHostAddress,
                OS = Request.Browser.Platform,
                Browser = string.Format("{0} {1}", Request.Browser.Browser, Request.Browser.Version),
                AccessTime = DateTime.Now
            });
            FormsAuthentication.SetAuthCookie(accountName, CkbRemember.Checked);
            CoreRunStatus status = baseClient.GetCoreServerStatus();
            // While the core can reset, only the re-initialisation page is served (BasePage). Else the
            // page asked for (a path of this site) or the forms default page; Mono's GetRedirectUrl
            // ignores the default page.
            string returnUrl = Request.QueryString["ReturnUrl"];
            bool local = !string.IsNullOrEmpty(returnUrl) && returnUrl.StartsWith("/") && !returnUrl.StartsWith("//");
            target = status == CoreRunStatus.CanReset || status == CoreRunStatus.Reseting
                ? "~/InitializeSystem.aspx"
                : (local ? returnUrl : FormsAuthentication.DefaultUrl);
            return null;
        }

        /// <summary>
        /// The user, workspace and rights in the session, the login in the heartbeat list and the
        /// single-login monitor, and the session at the core.
        /// </summary>
        private void SetUserSession(string usrId, string accountName, UserGroup group)
        {
            string statusId = Guid.NewGuid().ToString("N");
            CommonMethods.UserID = usrId;
            CommonMethods.UserName = accountName;
            CommonMethods.UserGroupID = group._id;
            CommonMethods.UserGroupID1 = group._id;
            CommonMethods.StatusID = statusId;
            // The admin workspace has every right (as MasterHandler's switchUGroup); a missing right
            // counts as read-only.
            CommonMethods.PagePriv = "RW";
            CommonMethods.DevPriv = "RW";
            if (!"admin".Equals(group.Name))
            {
                AccountRight right = client.GetRight(usrId, group._id);
                CommonMethods.PagePriv = right == null ? CommonMethods.ReadOnlyPriv : right.ModuleOperPermit;
                CommonMethods.DevPriv = right == null ? CommonMethods.ReadOnlyPriv : right.DevOperPermit;
            }
            CommonMethods.RemoveSession(SessionLoginFailed);
            lock (UserLoginStatusLinsener.Singleton.BaseLock)
            {
                UserLoginStatusLinsener.Singleton.BaseUserLoginStatusList.RemoveAll(u => usrId.Equals(u.UserAccountId));
                UserLoginStatusLinsener.Singleton.BaseUserLoginStatusList.Add(new UserLoginStatusLinsener.BaseUserLoginStatus { statusID = statusId, UserAccountId = usrId });
            }
            baseClient.SaveUsrLoginMtr(new UserLoginMonitor { _id = usrId, UniqueID = statusId });
            baseClient.SaveUserSession(new UserSession
            {
                _id = usrId,
                SessionList = new List<SessionInfo>
                {
                    new SessionInfo { SessionKey = "UserID", SessionValue = usrId },
                    new SessionInfo { SessionKey = "UserName", SessionValue = accountName },
                    new SessionInfo { SessionKey = "UserGroupID", SessionValue = group._id },
                    new SessionInfo { SessionKey = "StatusID", SessionValue = statusId }
                }
            });
        }

        /// <summary>
        /// True when the text is the captcha whose id Captcha.ashx kept in the session (the core
        /// gives the same seed again for the same id); each id is good for one try.
        /// </summary>
        private bool IsCaptchaValid(string text)
        {
            string captchaId = CommonMethods.GetSession(SessionCaptchaId) as string;
            CommonMethods.RemoveSession(SessionCaptchaId);
            if (string.IsNullOrEmpty(captchaId) || string.IsNullOrEmpty(text))
            {
                return false;
            }
            string seed = client.GetNewSeed(captchaId);
            string expected = string.IsNullOrEmpty(seed) ? string.Empty : Encoding.UTF8.GetString(Convert.FromBase64String(seed));
            return expected.Length > 0 && expected.Equals(text.Trim(), StringComparison.OrdinalIgnoreCase);
        }
    }
}
