/*
 * Dispatches on the "method" request parameter to small actions: alarm counts, switching the
 * current user group, listing other workspaces, marking the user online, and reporting core
 * license state. Each action reads the current user and group through CommonMethods session
 * accessors and queries the DeviceManagerClient taken from DataPool. Results are JSON-like strings
 * sent as text/plain. The closeLKStatus action stores a session mark that GetCoreLKStatus later
 * reads, so those two share state through the session that IRequiresSessionState makes available.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Web;
using System.Web.SessionState;
using System.Linq;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using RennoNor.MitaLix.CoreServerWeb.Common;
using System.Security.Cryptography;

namespace RennoNor.MitaLix.CoreServerWeb.Master
{
    /// <summary>
    /// MasterHandler 的摘要说明
    /// </summary>
    public class MasterHandler : IHttpHandler, IRequiresSessionState
    {
        /// <summary>
        /// Read from DataPool once when the handler is constructed; since IsReusable is false, this
        /// happens on every request.
        /// </summary>
        private DeviceManagerClient client = DataPool.DevClient;
        public void ProcessRequest(HttpContext context)
        {
            // Expiry set to now, Expires of -1 and no-cache together keep browsers and proxies
            // from serving stale alarm or license data.
            context.Response.Buffer = true;
            context.Response.ExpiresAbsolute = System.DateTime.Now;
            context.Response.Expires = -1;
            context.Response.CacheControl = "no-cache";
            context.Response.ContentType = "text/plain";
            // A missing or unmatched method name writes an empty body.
            string method = context.Request["method"] ?? string.Empty;
            string result = string.Empty;
            // These are separate ifs rather than else-ifs, and the match is a case-sensitive
            // comparison; because the names are distinct, at most one branch runs.
            if (method.Equals("setAlarm"))
            {
                result = GetAlarmCount(context);
            }
            if (method.Equals("switchUGroup"))
            {
                result = SwitchUserGroup(context);
            }
            if (method.Equals("getUserWorkspaces"))
            {
                result = GetUserWorkspaces(context);
            }
            if (method.Equals("closeLKStatus"))
            {
                // Once this mark exists, an Info license status yields an empty message for the
                // rest of the session.
                CommonMethods.SetSession("SESSION_CLOSEMARK", true);
                result = Constant.Success;
            }
            if (method.Equals("getCoreLKStatus"))
            {
                result = GetCoreLKStatus(context);
            }
            if (method.Equals("markStatus"))
            {
                // Only a session with a status ID gets ["marked"] and is marked online; otherwise
                // the body stays empty and no call is made.
                string currStatusID = CommonMethods.StatusID;
                if (!string.IsNullOrEmpty(currStatusID))
                {
                    result = "[\"marked\"]";
                    DataPool.BaseClient.MarkUserOnline(CommonMethods.UserID);
                }
            }
            context.Response.Write(result);

        }

        /// <summary>
        /// Maps the license status to a localized message whose placeholders are replaced, then
        /// wraps it as {"result":"..."}; "hasClose":"true" is added only for the Info message, the
        /// one case the closeLKStatus mark suppresses.
        /// </summary>
        private string GetCoreLKStatus(HttpContext context)
        {
            bool hasClose = false;
            string result = string.Empty;
            string forCheckLK = context.Request["para"];
            CoreLicenseStatus currStatus = client.GetCoreLicenseStatus();
            switch (currStatus)
            {
                case CoreLicenseStatus.ConnectError:
                    // For ConnectError the expire time is shown to the minute, while the Warning
                    // case below shows only the date.
                    result = Resources.Messages.CoreLKMessage_ConnectError.Replace("{0}", client.GetCoreLKExipreTime(CoreLicenseStatus.ConnectError).ToString("yyyy-MM-dd HH:mm"));
                    break;
                case CoreLicenseStatus.Info:
                    if (CommonMethods.GetSession("SESSION_CLOSEMARK") == null)
                    {
                        List<CoreLicenseInfo> lkList = client.GetCoreLicense();
                        if (lkList != null && lkList.Any())
                        {
                            // Only licenses flagged WillExpire are summed; for example, two
                            // expiring licenses with NodeCount 5 and 3 give {0} = 8. If none are
                            // flagged, both sums are 0 but the message and hasClose are still
                            // produced.
                            lkList = lkList.Where(k => k.WillExpire).ToList();
                            result = Resources.Messages.CoreLKMessage_Info.Replace("{0}", lkList.Sum(k => k.NodeCount).ToString()).Replace("{1}", lkList.Sum(k => k.ProbeCount).ToString());
                            hasClose = true;
                        }
                    }
                    break;
                case CoreLicenseStatus.Warning:
                    List<CoreLicenseInfo> warningLkList = client.GetCoreLicense();
                    if (warningLkList != null && warningLkList.Any())
                    {
                        warningLkList = warningLkList.Where(k => k.WillExpire).ToList();
                        CoreSysInfo sysInfo = client.GetCoreSysInfo();
                        if (sysInfo != null)
                        {
                            // Remaining capacity is system capacity minus what expiring licenses
                            // cover; for example, DevCapacity 100 and expiring NodeCount 30 give
                            // {1} = 70. A null or empty license list or null sysInfo leaves the
                            // result empty.
                            result = Resources.Messages.CoreLKMessage_Warning.Replace("{0}", client.GetCoreLKExipreTime(CoreLicenseStatus.Warning).ToString("yyyy-MM-dd"))
                                .Replace("{1}", (sysInfo.DevCapacity - warningLkList.Sum(k => k.NodeCount)).ToString())
                                .Replace("{2}", (sysInfo.ProbeCapacity - warningLkList.Sum(k => k.ProbeCount)).ToString());
                        }
                    }
                    break;
                case CoreLicenseStatus.LKExpire:
                    CoreSysInfo coreSysInfo = client.GetCoreSysInfo();
                    if (coreSysInfo != null)
                    {
                        result = Resources.Messages.CoreLKMessage_LKExpire.Replace("{0}", coreSysInfo.DevCapacity.ToString()).Replace("{1}", coreSysInfo.ProbeCapacity.ToString());
                    }
                    break;
                case CoreLicenseStatus.ConnectExpire:
                    result = Resources.Messages.CoreLKMessage_ConnectExpire;
                    break;
                default:
                    break;
            }
            StringBuilder sb = new StringBuilder();
            sb.Append("{");
            sb.AppendFormat("\"result\":\"{0}\"", result);
            if (hasClose)
            {
                sb.Append(",\"hasClose\":\"true\"");
            }
            sb.Append("}");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the groups the user may switch to, excluding the current one. Admins see every
        /// group; users in several groups see their own groups; anyone else gets a single entry
        /// carrying the no-workspace message. A null lookup yields "[]", and an exception yields
        /// Constant.EmptyJsonArr.
        /// </summary>
        private string GetUserWorkspaces(HttpContext context)
        {
            string jsonStr;
            try
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("[");
                UserGroupView currUserGroup = client.GetUserGroup(CommonMethods.UserGroupID);
                List<UserGroupView> allUserGroups = client.GetAllUserGroups();
                List<UserGroup> userGroups = client.GetUserGroupsByAccountId(CommonMethods.UserID);
                if (currUserGroup != null && allUserGroups != null && userGroups != null)
                {
                    // dynamic because the two branches assign lists of different element types;
                    // both expose Count, _id and Name, which the loop below relies on.
                    dynamic showGroupList = null;
                    if (currUserGroup.Name.Equals("admin") || (userGroups.Count == 1 && userGroups[0].Name.Equals("admin")))
                    {
                        // If Find matches nothing it returns null, and Remove(null) leaves the
                        // list unchanged.
                        allUserGroups.Remove(allUserGroups.Find(u => u.Name.Equals(currUserGroup.Name)));
                        showGroupList = allUserGroups;
                    }
                    else if (userGroups.Count > 1)
                    {
                        userGroups.Remove(userGroups.Find(u => u.Name.Equals(currUserGroup.Name)));
                        showGroupList = userGroups;
                    }
                    if (showGroupList != null && showGroupList.Count > 0)
                    {
                        foreach (var userGroup in showGroupList)
                        {
                            sb.Append("{");
                            sb.Append(string.Format("\"id\":\"{0}\",\"name\":\"{1}\"", userGroup._id, Common.CommonMethods.FormatMsgForJson(userGroup.Name)));
                            sb.Append("},");
                        }
                        // Drops the trailing comma left after the last object.
                        sb.Remove(sb.Length - 1, 1);
                    }
                    else
                    {
                        sb.Append("{");
                        sb.Append(string.Format("\"name\":\"{0}\"", Resources.Messages.UserManagement_NoWK));
                        sb.Append("}");
                    }
                }
                sb.Append("]");
                jsonStr = sb.ToString();
            }
            catch (Exception ex)
            {
                jsonStr = Constant.EmptyJsonArr;
            }
            return jsonStr;
        }

        /// <summary>
        /// Returns five counts in a fixed order: info, warning, critical, device event, unmanaged,
        /// for example [2,0,1,4,3]; callers depend on the position of each count. A null devInfo
        /// gives "[]".
        /// </summary>
        private string GetAlarmCount(HttpContext context)
        {
            string jsonStr;
            try
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("[");
                DevRealtimeInfo devInfo = client.GetDevRealtimeInfo(CommonMethods.UserGroupID);
                if (devInfo != null)
                {
                    List<int> alarmList = new List<int>();
                    alarmList.Add(devInfo.InfoCount);
                    alarmList.Add(devInfo.WaringCount);
                    alarmList.Add(devInfo.CriticalCount);
                    alarmList.Add(devInfo.DeviceEventCount);
                    alarmList.Add(devInfo.UnmanagedCount);
                    sb.Append(string.Join<int>(",", alarmList));
                }
                sb.Append("]");
                jsonStr = sb.ToString();
            }
            catch (Exception ex)
            {
                // Any client failure is reported as an empty array rather than an error response.
                jsonStr = Constant.EmptyJsonArr;
            }
            return jsonStr;
        }

        /// <summary>
        /// Switches the session's current group and permissions, then returns the relative
        /// dashboard URL. Admin status is judged from the first group in the account's list only. A
        /// null or empty group list returns an empty string.
        /// </summary>
        private string SwitchUserGroup(HttpContext context)
        {
            string id = context.Request["ugid"];
            List<UserGroup> userGroups = client.GetUserGroupsByAccountId(CommonMethods.UserID);
            if (userGroups != null && userGroups.Any())
            {
                if (userGroups[0].Name.Equals("admin"))
                {
                    // The requested id is used as is, and both group IDs are set together with
                    // full RW page and device rights.
                    CommonMethods.UserGroupID = id;
                    CommonMethods.UserGroupID1 = id;
                    CommonMethods.PagePriv = "RW";
                    CommonMethods.DevPriv = "RW";
                    // Records the chosen group as the account's default through the client.
                    client.SetDefaultUserGroup(CommonMethods.UserID, id);
                }
                else
                {
                    // Rights are looked up for this user and group; if none are found, the session
                    // is left unchanged but the dashboard URL is still returned.
                    AccountRight right = client.GetRight(CommonMethods.UserID, id);
                    if (right != null)
                    {
                        CommonMethods.PagePriv = right.ModuleOperPermit;
                        CommonMethods.DevPriv = right.DevOperPermit;
                        // The group ID comes from the returned right rather than the request
                        // parameter.
                        CommonMethods.UserGroupID = right.UserGroupId;
                        CommonMethods.UserGroupID1 = right.UserGroupId;
                        client.SetDefaultUserGroup(CommonMethods.UserID, right.UserGroupId);
                    }
                }
                return string.Format("../{0}/{1}", Constant.Dashboard, Constant.Dashboard_General);
            }
            else
            {
                return string.Empty;
            }
        }

        public bool IsReusable
        {
            get
            {
                // false makes ASP.NET create a new handler instance for each request.
                return false;
            }
        }

    }
}
