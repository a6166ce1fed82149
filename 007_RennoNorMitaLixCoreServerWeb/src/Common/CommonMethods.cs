namespace RennoNor.MitaLix.CoreServerWeb.Common
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Runtime.Serialization.Json;
    using System.Text;
    using System.Threading;
    using System.Web;
    using System.Web.Script.Serialization;
    using System.Web.UI;
    using RennoNor.MitaLix.CoreServerWeb.DeviceManager;

    /// <summary>
    /// The site's shared helpers: the signed-in user and workspace kept in session, rights,
    /// culture, navigation and JSON. Grid, search and format helpers are in the other parts.
    /// </summary>
    public static partial class CommonMethods
    {
        /// <summary>
        /// Privilege value of a read-only module or device right; "RW" is read-write.
        /// </summary>
        public const string ReadOnlyPriv = "RO";

        private const string SessionUserId = "SESSION_USERID";
        private const string SessionUserName = "SESSION_USERNAME";
        private const string SessionUserGroupId = "SESSION_USERGROUPID";
        private const string SessionUserGroupId1 = "SESSION_USERGROUPID1";
        private const string SessionPagePriv = "SESSION_PAGEPRIV";
        private const string SessionDevPriv = "SESSION_DEVPRIV";
        private const string SessionStatusId = "SESSION_STATUSID";

        private static int scriptCount;

        #region Session

        public static void SetSession(string key, object value)
        {
            HttpContext.Current.Session[key] = value;
        }

        public static object GetSession(string key)
        {
            var session = HttpContext.Current == null ? null : HttpContext.Current.Session;
            return session == null ? null : session[key];
        }

        public static void RemoveSession(string key)
        {
            HttpContext.Current.Session.Remove(key);
        }

        /// <summary>
        /// Keeps the parameters of an uploaded discovery file for the probe settings page.
        /// </summary>
        public static void SetDiscoverParaSession(string key, List<DiscoverListPara> paras)
        {
            SetSession(key, paras);
        }

        /// <summary>
        /// Drops the signed-in user and workspace from the session (used before a core reset).
        /// </summary>
        public static void ClearNessarySession()
        {
            foreach (string key in new[] { SessionUserId, SessionUserName, SessionUserGroupId, SessionUserGroupId1, SessionPagePriv, SessionDevPriv, SessionStatusId })
            {
                RemoveSession(key);
            }
        }

        public static string UserID
        {
            get { return GetSession(SessionUserId) as string; }
            set { SetSession(SessionUserId, value); }
        }

        public static string UserName
        {
            get { return GetSession(SessionUserName) as string; }
            set { SetSession(SessionUserName, value); }
        }

        /// <summary>
        /// The workspace (user group) the user works in.
        /// </summary>
        public static string UserGroupID
        {
            get { return GetSession(SessionUserGroupId) as string; }
            set { SetSession(SessionUserGroupId, value); }
        }

        /// <summary>
        /// The workspace whose rights PagePriv and DevPriv hold.
        /// </summary>
        public static string UserGroupID1
        {
            get { return GetSession(SessionUserGroupId1) as string; }
            set { SetSession(SessionUserGroupId1, value); }
        }

        /// <summary>
        /// Module right in the workspace: "RW" or "RO".
        /// </summary>
        public static string PagePriv
        {
            get { return GetSession(SessionPagePriv) as string; }
            set { SetSession(SessionPagePriv, value); }
        }

        /// <summary>
        /// Device right in the workspace: "RW" or "RO".
        /// </summary>
        public static string DevPriv
        {
            get { return GetSession(SessionDevPriv) as string; }
            set { SetSession(SessionDevPriv, value); }
        }

        /// <summary>
        /// Id of the login this session belongs to (set at login, read by the heartbeat).
        /// </summary>
        public static string StatusID
        {
            get { return GetSession(SessionStatusId) as string; }
            set { SetSession(SessionStatusId, value); }
        }

        /// <summary>
        /// The acting user for the audit log of the service.
        /// </summary>
        public static UserContext GetUserContext()
        {
            return new UserContext { UserId = UserID, UserName = UserName, CurrentUserGroupId = UserGroupID };
        }

        #endregion

        #region Rights

        /// <summary>
        /// True unless the module right is read-write; a missing right counts as read-only.
        /// </summary>
        public static bool IsUserPrivRO
        {
            get { return !"RW".Equals(PagePriv, StringComparison.OrdinalIgnoreCase); }
        }

        /// <summary>
        /// True unless the device right is read-write; a missing right counts as read-only.
        /// </summary>
        public static bool IsDevPrivRO
        {
            get { return !"RW".Equals(DevPriv, StringComparison.OrdinalIgnoreCase); }
        }

        /// <summary>
        /// True when the current workspace is the one named "admin".
        /// </summary>
        public static bool IsAdminUserGroup
        {
            get
            {
                if (string.IsNullOrEmpty(UserGroupID))
                {
                    return false;
                }
                UserGroupView group = DataPool.DevClient.GetUserGroup(UserGroupID);
                return group != null && "admin".Equals(group.Name);
            }
        }

        /// <summary>
        /// Runs readOnly for a user whose module right is read-only, otherwise readWrite.
        /// </summary>
        public static void SetAuthorization(Action readOnly, Action readWrite = null)
        {
            Action action = IsUserPrivRO ? readOnly : readWrite;
            if (action != null)
            {
                action();
            }
        }

        /// <summary>
        /// Ends the request on the error page with the message (or the no-privilege text).
        /// </summary>
        public static void HandleNoAuthorization(string message)
        {
            string text = string.IsNullOrEmpty(message) ? Resources.Messages.UserLogin_NoPriv : message;
            HttpContext.Current.Response.Redirect("~/Error.aspx?error=" + HttpUtility.UrlEncode(text), true);
        }

        /// <summary>
        /// Pages of the admin workspace only: any other workspace ends on the error page.
        /// </summary>
        public static void HandleInvalidAccess()
        {
            if (!IsAdminUserGroup)
            {
                HandleNoAuthorization("Invalid access path!");
            }
        }

        #endregion

        #region Culture and navigation

        /// <summary>
        /// Sets the culture of the current thread (formats and resources).
        /// </summary>
        public static void SetCurrentCulture(string culture)
        {
            CultureInfo info = CultureInfo.CreateSpecificCulture(culture);
            Thread.CurrentThread.CurrentCulture = info;
            Thread.CurrentThread.CurrentUICulture = info;
        }

        /// <summary>
        /// Url of a page under ~/Web/{folder}/, resolved against the application path, with one
        /// optional query parameter; the value is URL-encoded when encode is set.
        /// </summary>
        public static string GetNavigateUrl(string folder, string page, string key = null, string value = null, bool encode = false)
        {
            string appPath = HttpRuntime.AppDomainAppVirtualPath ?? "/";
            StringBuilder url = new StringBuilder(appPath.TrimEnd('/'));
            url.Append("/Web/").Append(folder).Append('/').Append(page);
            if (!string.IsNullOrEmpty(key))
            {
                url.Append('?').Append(key).Append('=').Append(encode ? HttpUtility.UrlEncode(value ?? string.Empty) : value);
            }
            return url.ToString();
        }

        /// <summary>
        /// The menu: the first level of the site map.
        /// </summary>
        public static List<SiteMapNode> GetMenuData()
        {
            SiteMapNode root = SiteMap.Enabled ? SiteMap.RootNode : null;
            return root == null ? new List<SiteMapNode>() : root.ChildNodes.Cast<SiteMapNode>().ToList();
        }

        /// <summary>
        /// A script key no other registration of the request uses.
        /// </summary>
        public static string GetUniqueScriptName()
        {
            return "script" + Interlocked.Increment(ref scriptCount).ToString(CultureInfo.InvariantCulture);
        }

        #endregion

        #region JSON

        public static string ObjectToJSON<T>(T value)
        {
            DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(T));
            using (MemoryStream stream = new MemoryStream())
            {
                serializer.WriteObject(stream, value);
                return Encoding.UTF8.GetString(stream.ToArray());
            }
        }

        /// <summary>
        /// JSON of any object (chart data, lists) through the JavaScript serializer.
        /// </summary>
        public static string ListToJson(object value)
        {
            return new JavaScriptSerializer { MaxJsonLength = int.MaxValue }.Serialize(value);
        }

        /// <summary>
        /// Escapes text for a JSON string literal; with trimQuote the double quotes become single ones.
        /// </summary>
        public static string FormatMsgForJson(string text, bool trimQuote = true)
        {
            if (string.IsNullOrEmpty(text))
            {
                return string.Empty;
            }
            string result = HttpUtility.JavaScriptStringEncode(text);
            return trimQuote ? result.Replace("\\\"", "'") : result;
        }

        /// <summary>
        /// Undoes the JavaScript escape() the pages apply to values they post.
        /// </summary>
        public static string UnescapeMsg(string text)
        {
            return string.IsNullOrEmpty(text) ? string.Empty : HttpUtility.UrlDecode(text.Replace("+", "%2B"));
        }

        #endregion
    }
}
