/*
 * Serves the AJAX calls of the user and workspace management pages: each request names an
 * operation in its "method" parameter, and ProcessRequest sends it to one private method. That
 * method reads its own request parameters, calls the shared device manager client and hand-builds
 * a JSON or plain-text reply, which is written back as text/plain. The field validators all return
 * the same three-element "jsonValidateReturn" array, whose third slot is "true" when the field
 * passes and empty when it fails. Most methods catch every exception and fall back to an empty
 * JSON object or array, or to Constant.Error, so the page gets a parseable reply instead of an
 * error page. Some operations read or write session state, such as the uploaded image bytes and
 * the current workspace id used by CommonMethods.
 */
namespace RennoNor.MitaLix.CoreServerWeb.Web.Systems
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Web;
    using System.Web.SessionState;

    using RennoNor.MitaLix.CoreServerWeb.Common;
    using RennoNor.MitaLix.CoreServerWeb.DeviceManager;

    /// <summary>
    /// IRequiresSessionState gives the handler read and write access to session, which the image
    /// upload needs to store its bytes.
    /// </summary>
    public class UserHandler : IHttpHandler, IRequiresSessionState
    {
        /// <summary>
        /// Read from DataPool when the instance is built; because IsReusable is false, each request
        /// gets a new handler and reads the client again.
        /// </summary>
        DeviceManagerClient client = DataPool.DevClient;

        public void ProcessRequest(HttpContext context)
        {
            // These headers stop the browser and proxies from caching replies, so a repeated
            // validation of the same value always reaches the server.
            context.Response.Buffer = true;
            context.Response.ExpiresAbsolute = DateTime.Now;
            context.Response.Expires = -1;
            context.Response.CacheControl = "no-cache";
            context.Response.ContentType = "text/plain";
            // Selects the operation; the comparisons below are ordinal and case-sensitive, and a
            // name that matches none of them leaves response empty, so an empty body is written.
            string method = context.Request["method"];
            string response = string.Empty;

            // The checks are separate ifs, not else-ifs, so every comparison runs; since the names
            // are all different, at most one branch sets response.
            if (method.Equals("ckGroupName"))
            {
                response = this.GetWorkspaceNameCheckResult(context);
            }
            if (method.Equals("ckUserName"))
            {
                response = this.GetUserNameCheckResult(context);
            }
            if (method.Equals("ckEmail"))
            {
                response = this.GetEmailCheckResult(context);
            }
            // Unlike ckEmail, this check passes the account id, so the account's own current
            // address does not count as a duplicate.
            if (method.Equals("ckcurrentEmail"))
            {
                string accountId = context.Request["accountId"];
                response = this.GetEmailCheckResult(context, accountId);
            }
            if (method.Equals("ckPass"))
            {
                string accountId = context.Request["accountId"];
                response = this.GetAccountPassCheckResult(context, accountId);
            }

           
            if (method.Equals("getWorkspaceInfo"))
            {
                response = this.GetWorkspaceInfo(context);
            }
            if (method.Equals("saveWorkspaceInfo"))
            {
                response = this.GetSaveWorkspaceResult(context);
            }
            if (method.Equals("saveNewWorkspace"))
            {
                response = this.GetSaveNewWorkspaceResult(context);
            }
            if (method.Equals("assDevControl"))
            {
                response = this.GetSelDevsResult(context);
            }
            if (method.Equals("getUserWorkspaces"))
            {
                response = this.GetUserWorkspaces(context);
            }
            if (method.Equals("getAllWorkspaces"))
            {
                response = this.GetAllWorkspaces(context);
            }
            if (method.Equals("delWorkspace"))
            {
                response = this.GetDelWorkspaceResult(context);
            }
            if (method.Equals("showUserInfo"))
            {
                response = this.GetUserInfo(context);
            }
            if (method.Equals("ckNotAdmin"))
            {
                string accountId = context.Request["accountId"];
                response = this.GetNotAdminCheckResult(context, accountId);
            }
            if (method.Equals("saveWorkspaceSort"))
            {
                response = this.GetSaveWorkspaceSortResult(context);
            }
            if (method.Equals("getDevWorkspaces"))
            {
                response = this.GetWorkspacesInDev(context);
            }
            if (method.Equals("uploadImg"))
            {
                response = this.GetUploadResult(context);
            }
            if (method.Equals("applyRight"))
            {
                response = this.GetRightList(context);
            }
            if (method.Equals("getOnlyOneWkUserData"))
            {
                response = this.GetOnlyOneWkUserData(context);
            }
            // Writes exactly one reply for each request, including the empty string when no
            // operation matched.
            context.Response.Write(response);
        }

        #region 檢查Workspace名稱是否重復

        /// <summary>
        /// 檢查Workspace名稱是否重復
        /// </summary>
        /// <returns>重複:true不重複:stirng.empty</returns>
        private string GetWorkspaceNameCheckResult(HttpContext context)
        {
            // fieldId goes inside a JSON string literal, so it is escaped for JavaScript before
            // being formatted into the reply.
            string fieldId = HttpUtility.JavaScriptStringEncode(context.Request["fieldId"]);
            string fieldValue = CommonMethods.UnescapeMsg(context.Request["fieldValue"]).Trim();
            string name = CommonMethods.UnescapeMsg(context.Request["currName"]);
            try
            {
                var sb = new StringBuilder();
                sb.Append("{");
                // When the entered name equals the workspace's current name (editing without
                // renaming), the field passes and no lookup is made. Example: currName "Lab",
                // fieldValue "Lab" gives ["f","","true"]; fieldValue "Ops" where "Ops" already
                // exists gives ["f","",""].
                if (name.Equals(fieldValue))
                {
                    sb.Append(string.Format("\"jsonValidateReturn\":[\"{0}\",\"{1}\",\"true\"]", fieldId, string.Empty));
                }
                else
                {
                    // The second argument to DoesExistUsrGroupName is null here; an existing name
                    // leaves the third slot empty (invalid) and a free name gives "true".
                    sb.Append(string.Format("\"jsonValidateReturn\":[\"{0}\",\"{1}\",\"{2}\"]", fieldId, string.Empty, this.client.DoesExistUsrGroupName(fieldValue, null) ? string.Empty : "true"));
                }

                sb.Append("}");
                return sb.ToString();
            }
            catch (Exception)
            {
                // Any failure in the lookup turns into Constant.EmptyJsonObj rather than a
                // validation array.
                return Constant.EmptyJsonObj;
            }
        }

        #endregion

        #region 檢查用戶名稱是否重復

        /// <summary>
        /// 檢查用戶名稱是否重復
        /// </summary>
        /// <returns>重複:true不重複:stirng.empty</returns>
        private string GetUserNameCheckResult(HttpContext context)
        {
            string fieldId = HttpUtility.JavaScriptStringEncode(context.Request["fieldId"]);
            string fieldValue = CommonMethods.UnescapeMsg(context.Request["fieldValue"]).Trim();
            try
            {
                var sb = new StringBuilder();
                sb.Append("{");
                // Reply shape: {"jsonValidateReturn":["<fieldId>","","true"]} for an unused
                // account name, with an empty third slot when the name is already taken.
                sb.Append(string.Format("\"jsonValidateReturn\":[\"{0}\",\"{1}\",\"{2}\"]", fieldId, string.Empty, this.client.DoesExistAccountName(fieldValue) ? string.Empty : "true"));

                sb.Append("}");
                return sb.ToString();
            }
            catch (Exception)
            {
                return Constant.EmptyJsonObj;
            }
        }

        #endregion

        #region 檢查電子郵件是否重復

        /// <summary>
        /// 檢查電子郵件是否重復
        /// </summary>
        /// <returns>重複:true不重複:stirng.empty</returns>
        private string GetEmailCheckResult(HttpContext context)
        {
            string fieldId = HttpUtility.JavaScriptStringEncode(context.Request["fieldId"]);
            string fieldValue = CommonMethods.UnescapeMsg(context.Request["fieldValue"]).Trim();
            try
            {
                var sb = new StringBuilder();
                sb.Append("{");
                // Checks the address against all accounts; the two-argument overload below is used
                // when an existing account edits its own address.
                sb.Append(string.Format("\"jsonValidateReturn\":[\"{0}\",\"{1}\",\"{2}\"]", fieldId, string.Empty, this.client.DoesExistEmail(fieldValue) ? string.Empty : "true"));

                sb.Append("}");
                return sb.ToString();
            }
            catch (Exception)
            {
                return Constant.EmptyJsonObj;
            }
        }

        /// <summary>
        /// 檢查Email(另外的)
        /// </summary>
        /// <returns></returns>
        private string GetEmailCheckResult(HttpContext context, string accountId)
        {
            string fieldId = HttpUtility.JavaScriptStringEncode(context.Request["fieldId"]);
            string fieldValue = CommonMethods.UnescapeMsg(context.Request["fieldValue"]).Trim();
            try
            {
                var sb = new StringBuilder();
                sb.Append("{");
                // DoesExistOtherEmail receives the account id, so only a clash with a different
                // account makes the third slot empty.
                sb.Append(string.Format("\"jsonValidateReturn\":[\"{0}\",\"{1}\",\"{2}\"]", fieldId, string.Empty, this.client.DoesExistOtherEmail(fieldValue, accountId) ? string.Empty : "true"));

                sb.Append("}");
                return sb.ToString();
            }
            catch (Exception)
            {
                return Constant.EmptyJsonObj;
            }
        }

        #endregion

        #region 檢查使用者名稱不能為admin

        /// <summary>
        /// 檢查使用者名稱不能為admin
        /// </summary>
        /// <returns></returns>
        private string GetNotAdminCheckResult(HttpContext context, string accountId)
        {
            string fieldId = HttpUtility.JavaScriptStringEncode(context.Request["fieldId"]);
            // fieldValue is not run through UnescapeMsg here, unlike the duplicate checks, so it
            // is compared exactly as posted after trimming.
            string fieldValue = context.Request["fieldValue"].Trim();
            // The account is loaded before the try block, so a failure in this lookup is not
            // turned into the empty JSON object.
            UserAccount ua = client.GetUserAccount(accountId);
            try
            {
                var sb = new StringBuilder();
                sb.Append("{");
                // Fails only when the new name is exactly "admin" and the account is not already
                // named "admin", so the admin account itself can keep its name. Example: "admin"
                // on an account named "bob" gives an empty third slot; "admin" on the admin
                // account gives "true".
                sb.Append(string.Format("\"jsonValidateReturn\":[\"{0}\",\"{1}\",\"{2}\"]", fieldId, string.Empty, fieldValue == "admin" && ua.AccountName != "admin" ? string.Empty : "true"));

                sb.Append("}");
                return sb.ToString();
            }
            catch (Exception)
            {
                return Constant.EmptyJsonObj;
            }
        }

        #endregion

        /// <summary>
        /// 檢查密碼是否正確
        /// </summary>
        /// <param name="context"></param>
        private string GetAccountPassCheckResult(HttpContext context, string accountId)
        {
            string fieldId = HttpUtility.JavaScriptStringEncode(context.Request["fieldId"]);
            string fieldValue = context.Request["fieldValue"].Trim();
            try
            {
                var sb = new StringBuilder();
                sb.Append("{");
                // Polarity is the reverse of the duplicate checks: "true" when
                // DoesAccountPassRight confirms the password for this account, empty otherwise.
                sb.Append(string.Format("\"jsonValidateReturn\":[\"{0}\",\"{1}\",\"{2}\"]", fieldId, string.Empty, this.client.DoesAccountPassRight(fieldValue,accountId) ? "true" : string.Empty));

                sb.Append("}");
                return sb.ToString();
            }
            catch (Exception)
            {
                return Constant.EmptyJsonObj;
            }
        }

      
        /// <summary>
        /// 顯示選中的device
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        private string GetSelDevsResult(HttpContext context)
        {
            // Removes every ";new" marker from the posted list before splitting on commas, with
            // empty entries dropped. Example: "d1,d2;new," becomes ["d1","d2"].
            string devIds = context.Request["devSelList"].Replace(";new", string.Empty);
            List<string> devIdsList = devIds.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries).ToList();
            // The lookup is scoped to the workspace id held by CommonMethods.UserGroupID, and its
            // result decides which devices are listed.
            List<PermDevice> devList = this.client.GetNeedUserMngSwitchOfAPAttached(devIdsList, CommonMethods.UserGroupID);
            StringBuilder sb = new StringBuilder();
            // Each device is written as an object followed by a comma, and the last comma is
            // removed afterwards; this only runs when at least one object was written, so the
            // opening bracket is never cut.
            if (devList != null && devList.Any())
            {
                sb.Append("[");
                foreach (PermDevice pd in devList)
                {
                    sb.Append("{");
                    // ShowNullText with true supplies the display text for the device name; IP and
                    // id are formatted as they are.
                    sb.Append(string.Format("\"devName\":\"{0}\",", CommonMethods.ShowNullText(pd.DeviceName, true)));
                    sb.Append(string.Format("\"devIP\":\"{0}\",", pd.IP));
                    sb.Append(string.Format("\"devID\":\"{0}\"", pd._id));
                    sb.Append("},");
                }
                sb.Remove(sb.Length - 1, 1);
                sb.Append("]");
            }
            else
            {
                // No matching devices, or a null list, gives an empty JSON array, not an empty
                // object.
                sb.Append("[]");
            }
            return sb.ToString();

        }

        #region Workspace度量

        #region 取得Workspace信息

        /// <summary>
        /// 取得Workspace信息
        /// </summary>
        /// <returns></returns>
        private string GetWorkspaceInfo(HttpContext context)
        {
            // "gid" is the workspace id; a workspace that is not found yields "{}" because only
            // the braces are written.
            string id = context.Request["gid"];
            try
            {
                var sb = new StringBuilder();
                sb.Append("{");
                UserGroupView ugv = this.client.GetUserGroup(id);
                if (ugv != null)
                {
                    // The built-in "admin" workspace always shows the localized admin description
                    // in place of its stored one; only the view object built for this reply is
                    // changed.
                    if (ugv.Name.Equals("admin"))
                    {
                        ugv.Description = Resources.Messages.UserManagement_AdminDesc;
                    }
                    // Name and description go through FormatMsgForJson so they fit inside JSON
                    // strings; count is the account count written as a quoted string.
                    sb.Append(string.Format("\"name\":\"{0}\",\"desc\":\"{1}\",\"count\":\"{2}\"", CommonMethods.FormatMsgForJson(ugv.Name, false), CommonMethods.FormatMsgForJson(ugv.Description, false), ugv.AccountCount));
                }
                sb.Append("}");
                return sb.ToString();
            }
            catch (Exception)
            {
                return Constant.EmptyJsonObj;
            }
        }

        #endregion

        #region 儲存Workspace

        /// <summary>
        /// 儲存Workspace
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        private string GetSaveWorkspaceResult(HttpContext context)
        {
            string id = context.Request["gid"];
            string name = context.Request["name"];
            string desc = context.Request["desc"];

            try
            {
                // The stored group is loaded only to confirm it exists and to take its id; a
                // missing group falls through to Constant.Error.
                UserGroupView ugv = this.client.GetUserGroup(id);
                if (ugv != null)
                {
                    // A new UserGroup is filled with only id, name and description, and the two
                    // list arguments are null, so this call updates name and description alone.
                    UserGroup ug = new UserGroup();
                    ug._id = ugv._id;
                    ug.Name = name;
                    ug.Description = desc;
                    this.client.UpdateUserGroup(ug, null, null,CommonMethods.GetUserContext());
                    return Constant.Success;
                }
            }
            catch (Exception) { }
            return Constant.Error;
        }

        #endregion

        #region 建立Workspace

        /// <summary>
        /// 儲存新Workspace
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        private string GetSaveNewWorkspaceResult(HttpContext context)
        {
            string name = context.Request["name"];
            string desc = context.Request["desc"];
            string devIds = context.Request["devIds"];
            string actIds = context.Request["actIds"];
            string right = context.Request["right"];

            try
            {
                List<AccountRight> arList = new List<AccountRight>();
                // devIds is split without dropping empty entries, so an empty parameter yields a
                // list holding one empty string.
                List<string> devList = devIds.Split(',').ToList();
                // Account ids are optional; with no actIds, no rights are built and the workspace
                // is created with devices only.
                List<string> accountList = !string.IsNullOrEmpty(actIds) ? actIds.Split(',').ToList() : new List<string>();
                string[] rights = right.Split(',');
                // Each comma-separated right entry holds a device permission and a module
                // permission joined by Constant.SplitMark. Example: actIds "u1,u2" and right
                // "d1<mark>m1,d2<mark>m2" give u1 → (d1, m1) and u2 → (d2, m2).
                List<string[]> splitRights = rights.Select(r => r.Split(new string[] { Constant.SplitMark }, StringSplitOptions.RemoveEmptyEntries)).ToList();
                AccountRight right4New;
                string[] rightPair;
                // Rights are paired with accounts by position, so the i-th right entry belongs to
                // the i-th account; fewer entries than accounts, or an entry without two parts,
                // throws and returns Constant.Error.
                for (int i = 0, l = accountList.Count; i < l; i++)
                {
                    rightPair = splitRights[i];
                    right4New = new AccountRight();
                    right4New.UserAccountId = accountList[i];
                    right4New.DevOperPermit = rightPair[0];
                    right4New.ModuleOperPermit = rightPair[1];
                    arList.Add(right4New);
                }

                UserGroup ug = new UserGroup();
                ug.Name = name;
                ug.Description = desc;
                // The workspace, its device ids and its account rights are sent in one call
                // together with the current user context from CommonMethods.
                this.client.CreateUserGroup(ug, devList, arList, CommonMethods.GetUserContext());
                return Constant.Success;
            }
            catch (Exception)
            {
                return Constant.Error;
            }

        }

        #endregion

        #region 取得用戶Workspace

        /// <summary>
        /// 取得和用戶相關的Workspace
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        private string GetUserWorkspaces(HttpContext context)
        {
            string id = context.Request["uid"];
            try
            {
                var sb = new StringBuilder();
                sb.Append("[");
                // "uid" selects the account; an unknown account or one with no groups yields "[]".
                UserAccountView uav = this.client.GetUserAccountView(id);
                if (uav != null)
                {
                    List<SimpleAccountRight> avList = uav.UserGroups;
                    if (avList != null && avList.Any())
                    {
                        foreach (SimpleAccountRight av in avList)
                        {
                            sb.Append("{");
                            // One object per workspace the user belongs to, with the name made
                            // JSON-safe and the device and module privileges as stored.
                            sb.Append(string.Format("\"name\":\"{0}\",\"devPriv\":\"{1}\",\"modulePriv\":\"{2}\"", 
                                CommonMethods.FormatMsgForJson(av.UsrGrpName, false), 
                                av.DevOpePriv,
                                av.ModuleOpePriv));
                            sb.Append("},");
                        }
                        // Removes the comma after the last object; skipped when the list is empty
                        // so the "[" stays.
                        sb.Remove(sb.Length - 1, 1);
                    }
                }
                sb.Append("]");
                return sb.ToString();
            }
            catch (Exception)
            {
                return Constant.EmptyJsonArr;
            }
        }

        #endregion

        #region 取得全部的Workspace

        /// <summary>
        /// 取得全部的Workspace
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        private string GetAllWorkspaces(HttpContext context)
        {

            try
            {
                var sb = new StringBuilder();
                sb.Append("[");
                // Lists every workspace as {"name":...,"id":...}, in the order GetAllUserGroups
                // returns them.
                List<UserGroupView> uList = this.client.GetAllUserGroups();
                if (uList != null && uList.Any())
                {
                    foreach (UserGroupView u in uList)
                    {
                        sb.Append("{");
                        sb.Append(string.Format("\"name\":\"{0}\",\"id\":\"{1}\"", u.Name, u._id));
                        sb.Append("},");
                    }
                    sb.Remove(sb.Length - 1, 1);
                }
                sb.Append("]");
                return sb.ToString();
            }
            catch (Exception)
            {
                return Constant.EmptyJsonArr;
            }
        }

        #endregion

        #region 刪除Workspace

        /// <summary>
        /// 刪除Workspace
        /// </summary>
        /// <param name="context"></param>
        private string GetDelWorkspaceResult(HttpContext context)
        {
            string gid = context.Request["gid"];
            // "actIds" holds the ids of the workspace's members before the delete, sent by the
            // page, so their remaining workspace counts can be returned.
            string haveUser = context.Request["actIds"];
            try
            {
                var sb = new StringBuilder();
                sb.Append("{");
                //用戶組
                this.client.DeleteUserGroup(gid,CommonMethods.GetUserContext());
                sb.Append(string.Format("\"result\":\"{0}\",\"counts\":[", Constant.Success));
                if (!string.IsNullOrEmpty(haveUser))
                {
                    //該用戶組內原有的用戶
                    List<string> recallList = haveUser.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries).ToList();
                    if (recallList != null && recallList.Any())
                    {
                        // The per-account counts are written as quoted strings into "counts".
                        // Example: two former members now in 2 and 0 workspaces give
                        // {"result":"<Success>","counts":["2","0"]}.
                        List<int> countsList = this.client.GetUserGroupCountInAccounts(recallList);
                        if (countsList != null && countsList.Any())
                        {
                            foreach (int c in countsList)
                            {
                                // Each count is followed by a comma, and the last comma is removed
                                // below; an empty or missing count list leaves "counts":[].
                                sb.Append(string.Format("\"{0}\",", c));
                            }
                            sb.Remove(sb.Length - 1, 1);
                           
                        }
                    }
                }
                sb.Append("]");
                sb.Append("}");
                return sb.ToString();
            }
            catch (Exception)
            {
                return Constant.EmptyJsonObj;
            }
        }

        #endregion
        #endregion

        #region 使用者度量

        #region 取得使用者信息

        /// <summary>
        /// 取得使用者信息
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        private string GetUserInfo(HttpContext context)
        {
            // "userId" selects the account; an unknown account gives "{}", otherwise name and
            // description, each made JSON-safe.
            string id = context.Request["userId"];
            try
            {
                var sb = new StringBuilder();
                sb.Append("{");
                UserAccountView uav = this.client.GetUserAccountView(id);
                if (uav != null)
                {
                    sb.Append(string.Format("\"name\":\"{0}\",\"desc\":\"{1}\"", CommonMethods.FormatMsgForJson(uav.AccountName, false), CommonMethods.FormatMsgForJson(uav.Description, false)));
                }
                sb.Append("}");
                return sb.ToString();
            }
            catch (Exception)
            {
                return Constant.EmptyJsonObj;
            }
        }


        #endregion
        #endregion

        #region 儲存Workspace在結構圖中的位置

        /// <summary>
        /// 儲存Workspace在結構圖中的位置
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        private string GetSaveWorkspaceSortResult(HttpContext context)
        {
            try
            {
                // "para" is the comma-separated workspace order from the structure chart, with
                // empty entries dropped.
                string gids = context.Request["para"];
                List<string> oids = gids.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries).ToList();
                // The id of the workspace named "admin" is looked up among all workspaces on every
                // save.
                string adminGroupId = this.client.GetAllUserGroups().Where(u => u.Name.Equals("admin")).FirstOrDefault()._id;
                // If the posted order leaves out the admin workspace, it is put first; if the page
                // already sent it, its posted position is kept.
                if (!oids.Contains(adminGroupId))
                {
                    oids.Insert(0, adminGroupId);
                }
                // One RegionPosition of kind UserGroup, attached to the session's workspace id,
                // carries the full order; SettingDashPosition receives that same kind and id as
                // well.
                List<RegionPosition> dp = new List<RegionPosition>();
                RegionPosition d = new RegionPosition();
                d.Kind = RegionKind.UserGroup;
                d.AttachId = CommonMethods.UserGroupID;
                d.Regions = oids;
                dp.Add(d);
                this.client.SettingDashPosition(dp, RegionKind.UserGroup, CommonMethods.UserGroupID);
                return Constant.Success;
            }
            catch (Exception ex)
            {
                // On failure the exception message itself is returned as the reply body, unlike
                // the other save methods, which return Constant.Error.
                return ex.Message;
            }
        }
        #endregion

        #region 設置功能

        #region 取得和設備相關的WorkSpace

        /// <summary>
        /// 取得和設備相關的Workspace
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        private string GetWorkspacesInDev(HttpContext context)
        {
            // "did" is the device id; the reply is a JSON array of the names of workspaces linked
            // to that device, each made JSON-safe.
            string id = context.Request["did"];
            try
            {
                var sb = new StringBuilder();
                sb.Append("[");
                //取得設備相關Workspace
                List<UserGroup> ugList = this.client.GetUsrGroupOfDevice(id);
                if (ugList != null && ugList.Any())
                {
                    List<string> names = ugList.Select(g => g.Name).ToList();
                    if (names != null && names.Any())
                    {
                        foreach (string name in names)
                        {
                            // Names are bare JSON strings, not objects; the comma after the last
                            // one is removed below.
                            sb.AppendFormat("\"{0}\",", CommonMethods.FormatMsgForJson(name, false));
                        }
                        sb.Remove(sb.Length - 1, 1);
                    }
                }
                sb.Append("]");
                return sb.ToString();
            }
            catch (Exception)
            {
                return Constant.EmptyJsonArr;
            }
        }

        #endregion
        #endregion

        #region 創建WorkSpace相關功能

        #region 上傳照片

        /// <summary>
        /// 上傳照片
        /// </summary>
        /// <returns></returns>
        private string GetUploadResult(HttpContext context)
        {
            // Reads at most the first posted file; the reply is always the empty string, so the
            // page gets no sign of whether the image was accepted.
            HttpFileCollection files = context.Request.Files;
            string result = string.Empty;
            try
            {
                if (files.Count > 0)
                {
                    HttpPostedFile file = files[0];
                    bool isIMGFile = false;
                    // The extension is lowercased, so ".PNG" matches ".png"; a file name without
                    // an extension gives an empty string and is rejected.
                    string fileExtension = Path.GetExtension(file.FileName).ToLower();
                    string[] allowedExtensions ={ ".gif", ".jpg", ".bmp", ".png", ".ico" };
                    for (int i = 0; i < allowedExtensions.Length; i++)
                    {
                        if (fileExtension.ToLower() == allowedExtensions[i])
                        {
                            isIMGFile = true;
                        }
                    }

                    if (isIMGFile)
                    {
                        int imageLength = file.ContentLength;
                        // Only images of at most 50 × 1024 = 51,200 bytes are kept; larger ones
                        // and non-image files are skipped without error.
                        if (imageLength <= 50 * 1024)
                        {
                            byte[] imagedata = new byte[imageLength];
                            // Each byte is widened to an int from 0 to 255 before storage, so the
                            // session holds a List<int> rather than a byte array under
                            // "SESSION_IMGDATA".
                            List<int> parineuData = new List<int>();
                            file.InputStream.Read(imagedata, 0, imageLength);
                            foreach (byte b in imagedata)
                            {
                                parineuData.Add(b);
                            }
                            CommonMethods.SetSession("SESSION_IMGDATA", parineuData);
                        }
                    }
                }
            }
            catch
            {
            }
            return result;
        }
        #endregion

        #region 由使用者出發 顯示權力列表

        ///由使用者出發 顯示權力列表   ^action list^x,x,y,y... ,    ^module list^x,x,y,y...
        private string GetRightList(HttpContext context)
        {
            // "userIdPara" lists proposed member ids, and "privPara" lists two privileges per
            // member in the same order: device first, then module.
            string usrIdStr = context.Request["userIdPara"];
            string groupId = context.Request["workspaceId"];
            string privStr = context.Request["privPara"];
            try
            {
                var sb = new StringBuilder();
                sb.Append("{");

                // The workspace's stored rights form the baseline that the proposed rights are
                // compared against.
                List<AccountRightView> comparedAar = client.GetAccountRightOfGroup(groupId); //被比較的 下面準備要比較

                // The workspace name is written first, so the reply has the shape
                // {"name":"...","rightData":[...]} even when nothing changed.
                sb.Append(string.Format("\"name\":\"{0}\",", this.client.GetUserGroup(groupId).Name));
                sb.Append("\"rightData\":[");
                if (comparedAar != null && comparedAar.Any())
                {
                    List<string> idList = usrIdStr.Split(new Char[] { ',' }, StringSplitOptions.RemoveEmptyEntries).ToList();
                    List<string> privList = privStr.Split(new Char[] { ',' }, StringSplitOptions.RemoveEmptyEntries).ToList(); //list中一個為兩個權限(2*n)

                    // Only accounts that are both already in the workspace and in the proposed
                    // list are compared; newly added or removed members never appear in rightData.
                    List<string> bothAccountId = comparedAar.Select(a => a.UserAccountId).Intersect(idList).ToList(); //取得兩個list 交集 的account id
                    if (bothAccountId != null && bothAccountId.Any())
                    {
                        List<AccountRightView> newChangeAll = new List<AccountRightView>();//new privas
                        int index = 0;
                        // Pairs privileges with ids by position. Example: ids "u1,u2" with privs
                        // "A,B,C,D" give u1 → device A, module B and u2 → device C, module D.
                        foreach (string s in idList)
                        {
                            AccountRightView aw = new AccountRightView();
                            aw.UserAccountId = s;
                            aw.DevOpePriv = privList[index * 2];
                            aw.ModuleOpePriv = privList[index * 2 + 1];
                            newChangeAll.Add(aw);
                            index += 1;
                        }

                        bool hasDif = false;
                        foreach (string actId in bothAccountId)
                        {
                            AccountRightView origin = comparedAar.Where(a => a.UserAccountId.Equals(actId)).FirstOrDefault();
                            AccountRightView current = newChangeAll.Where(a => a.UserAccountId.Equals(actId)).FirstOrDefault();

                            // An entry is written only when the device or module privilege
                            // differs, showing the account name with its current and new values.
                            if (!origin.DevOpePriv.Equals(current.DevOpePriv) || !origin.ModuleOpePriv.Equals(current.ModuleOpePriv))
                            {
                                hasDif = true;
                                sb.Append("{");
                                sb.Append(string.Format("\"name\":\"{0}\",\"currDevRight\":\"{1}\",\"currModuleRight\":\"{2}\",\"newDevRight\":\"{3}\",\"newModuleRight\":\"{4}\"", origin.AccountName, origin.DevOpePriv, origin.ModuleOpePriv, current.DevOpePriv, current.ModuleOpePriv));
                                sb.Append("},");
                            }
                        }
                        // hasDif records whether any entry, and so a trailing comma, was written,
                        // so the comma is removed only then.
                        if (hasDif)
                        {
                            sb.Remove(sb.Length - 1, 1);
                        }
                    }


                }
                sb.Append("]");

                sb.Append("}");
                return sb.ToString();
            }
            catch (Exception)
            {
                return Constant.EmptyJsonObj;
            }
        }

        #endregion
        #endregion

        #region 取得某workspace 只屬於他自己的users
        private string GetOnlyOneWkUserData(HttpContext context)
        {
            try
            {
                var sb = new StringBuilder();
                sb.Append("[");
                string gid = context.Request["gid"];
                // Loads the workspace's accounts; the false argument is passed to
                // GetSimpleAccountByUsrGrpId as it stands.
                List<SimpleAccount> sums = this.client.GetSimpleAccountByUsrGrpId(gid, false);
                if (sums != null && sums.Any())
                {
                    // Keeps only accounts whose SingleInAllGroup flag is set, matching the region
                    // title's "users that belong only to this workspace"; the reply is a JSON
                    // array of their names.
                    sums = sums.Where(a => a.SingleInAllGroup).ToList();
                    if (!(sums == null) && sums.Any())
                    {
                        foreach (SimpleAccount s in sums)
                        {
                            sb.Append(string.Format("\"{0}\",", CommonMethods.FormatMsgForJson(s.AccountName, false)));
                        }
                        sb.Remove(sb.Length - 1, 1);
                    }
                }
                sb.Append("]");
                return sb.ToString();
            }
            catch (Exception)
            {
                return Constant.EmptyJsonArr;
            }
        }
        #endregion

        /// <summary>
        /// false makes ASP.NET create a new handler for each request, so the client field is never
        /// shared between requests.
        /// </summary>
        public bool IsReusable
        {
            get
            {
                return false;
            }
        }
    }
}
