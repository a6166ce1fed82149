/*
 * Serves AJAX calls for core server licensing and maintenance, chosen by the method request
 * parameter: online activation, deactivation, unbinding, offline package upload, reset,
 * reset-status polling, logout and update checks. Each branch calls the device manager client or
 * the base service client taken from DataPool. It builds a JSON-like string or a plain message by
 * hand and writes it as text/plain with caching turned off. Activation and offline import both
 * read the license list before the change and pass its keys to GetCoreLcsInfo, which marks those
 * entries as old data. Several branches hold the request thread while they poll a service until a
 * given state appears.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Web;
using System.Web.SessionState;

using RennoNor.MitaLix.CoreServerWeb.BaseService;
using RennoNor.MitaLix.CoreServerWeb.Common;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using Resources;



namespace RennoNor.MitaLix.CoreServerWeb.Web.Systems
{
    /// <summary>
    /// IRequiresSessionState gives the handler read-write session access, which the reset and
    /// logout branches need in order to abandon the session.
    /// </summary>
    public class CoreSvrHandler : IHttpHandler, IRequiresSessionState
    {
        private DeviceManagerClient client = DataPool.DevClient;
        private BaseServiceClient baseClient = DataPool.BaseClient;

        public void ProcessRequest(HttpContext context)
        {
            // Stop requests from using IE caching mechanism
            // set so that proxies do not cache the response
            context.Response.Buffer = true;
            context.Response.ExpiresAbsolute = DateTime.Now;
            context.Response.Expires = -1;
            context.Response.CacheControl = "no-cache";
            context.Response.ContentType = "text/plain";

            string method = context.Request["method"];

            string result = string.Empty;

            // A missing or unknown method falls through to the upload branch, so a multipart post
            // without a method parameter is still handled as an offline package upload.
            switch (method)
            {
                case "onlineAtv":
                    result = GetCoreSvrAtvStatus(context);
                    break;
                case "deatv":
                    result = GetCoreSvrDeatvStatus(context);
                    break;
                case "unbind":
                    result = GetCoreSvrUnbindStatus(context);
                    break;
                case "getDeatvList":
                    // isDeatv true tags every returned license as old data, whatever its key.
                    result = GetCoreLcsInfo(null, true);
                    break;
                case "getResetStatus":
                    result = GetCoreStatus(context);
                    break;
                case "uploadOfflinePkg":
                    result = GetUploadOfflinePkgStatus(context);
                    break;
                case "reset":
                    result = GetCoreSvrResetStatus(context);
                    break;
                case "logout":
                    result = DoLogout(context);
                    break;
                case "ckVersion":
                    result = CkCoreVersionResult(context);
                    break;
                default:
                    result = GetUploadOfflinePkgStatus(context);
                    break;
            }

            context.Response.Write(result);
        }

        /// <summary>
        /// Get Core Server License Info
        /// </summary>
        /// <param name="oldLcs"></param>
        /// <param name="isDeatv"></param>
        /// <returns></returns>
        private string GetCoreLcsInfo(List<string> oldLcs, bool isDeatv = false)
        {
            try
            {
                StringBuilder sb = new StringBuilder();

                // Old keys count only when the list has entries. With null or empty oldLcs, no
                // entry is marked unless isDeatv is set.
                bool chgColor = oldLcs != null && oldLcs.Any();

                sb.Append("[");

                List<CoreLicenseInfo> licenseList = client.GetCoreLicense();

                if (licenseList != null && licenseList.Any())
                {
                    foreach (CoreLicenseInfo license in licenseList)
                    {
                        sb.Append("{");

                        // && binds tighter than ||, so isDeatv true marks every entry. Example:
                        // with oldLcs {A}, licenses A and B, and isDeatv false, only A gets
                        // oldData.
                        if (chgColor && oldLcs.Contains(license.SN)||isDeatv)
                        {
                            sb.Append("\"oldData\":\"true\",");
                        }

                        sb.Append(string.Format("\"key\":\"{0}\",", license.SN));

                        // ActivateDate is written in minute precision, such as 2000-01-31 08:05,
                        // using the server's culture for the separators.
                        sb.Append(string.Format("\"date\":\"{0:yyyy-MM-dd HH:mm}\",", license.ActivateDate));

                        sb.Append(string.Format("\"psvrCount\":\"{0}\",", license.ProbeCount));

                        sb.Append(string.Format("\"nodeCount\":\"{0}\"", license.NodeCount));

                        sb.Append("},");
                    }

                    // Drops the comma after the last object. This runs only when at least one
                    // license was appended, so the opening bracket is never removed.
                    sb.Remove(sb.Length - 1, 1);
                }
                else if (client.GetCoreLicenseStatus() == CoreLicenseStatus.ConnectError || client.GetCoreLicenseStatus() == CoreLicenseStatus.ConnectExpire)
                {
                    // With no licenses and a connection error or expired connection, the array
                    // holds one error string instead of objects. With no licenses otherwise, the
                    // result is [].
                    sb.AppendFormat("\"{0}\"", Messages.CoreServer_LKAgentError);
                }

                sb.Append("]");

                return sb.ToString();
            }
            catch (Exception)
            {
                // Any exception, including one from the client calls, returns
                // Constant.EmptyJsonArr instead of a partly built string.
                return Constant.EmptyJsonArr;
            }
        }

        /// <summary>
        /// Get CoreSvr AtvStatus
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        private string GetCoreSvrAtvStatus(HttpContext context)
        {
            try
            {
                // sn is a comma-separated key list with empty pieces dropped, so "A,,B," yields A
                // and B. A missing sn parameter throws here and ends in the system error object.
                List<string> snList = context.Request["sn"].Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries).ToList();

                List<CoreLicenseInfo> lkList = client.GetCoreLicense();

                // Submitted keys that are already among the current licenses are collected here.
                // If any are found, registration is not attempted.
                List<string> intersect = new List<string>();

                if (lkList != null && lkList.Any())
                {
                    List<string> keys = lkList.Select(c => c.SN).ToList();

                    foreach (string s in snList)
                    {
                        if (keys.Contains(s))
                        {
                            intersect.Add(s);
                        }
                    }
                }

                StringBuilder sb = new StringBuilder();

                sb.Append("{\"result\":");

                if (intersect.Any())
                {
                    // Reports the keys already present, e.g. submitting A,B while A is active
                    // yields {"result":"exsits","exsitsArr":["A"]}.
                    sb.AppendFormat("\"exsits\",\"exsitsArr\":", string.Empty);
                    sb.Append("[");
                    sb.Append(string.Join(",", intersect.Select(k => string.Format("\"{0}\"", k))));
                    sb.Append("]");
                }
                else
                {
                    // Reached only when none of the submitted keys is active. The returned flag
                    // string selects the reply below.
                    string flag = client.RegisterOnline(snList, null);

                    switch (flag)
                    {
                        case "0":
                            sb.AppendFormat("\"{0}!\"", Messages.CoreServer_AtvFailed);
                            break;
                        case "1":
                            // The keys held before activation become oldLcs, so the refreshed list
                            // nested under atvInfo flags them and leaves the newly activated keys
                            // unmarked.
                            List<string> oldLcs = new List<string>();
                            if (lkList != null && lkList.Any())
                            {
                                oldLcs = lkList.Select(o => o.SN).ToList();
                            }
                            sb.AppendFormat("\"{0}\",", Constant.Success);
                            sb.Append("\"atvInfo\":");
                            sb.Append(GetCoreLcsInfo(oldLcs, false));
                            break;
                        case "2":
                            // Connection failures also set netError, so the page can tell them
                            // apart from other failures.
                            sb.AppendFormat("\"{0} ({1})!\",\"netError\":\"true\"", Messages.CoreServer_AtvFailed,Messages.CoreServer_ConnectEx);
                            break;
                        case "3":
                            sb.AppendFormat("\"{0} ({1})!\"", Messages.CoreServer_AtvFailed, Messages.CoreServer_NoLicense);
                            break;
                        case "4":
                            sb.AppendFormat("\"{0} ({1})!\"", Messages.CoreServer_AtvFailed, Messages.CoreServer_MACErr);
                            break;
                        case "LicenseAgentError":
                            sb.AppendFormat("\"{0} ({1})!\"", Messages.CoreServer_AtvFailed, Messages.CoreServer_LKAgentError);
                            break;
                        default:
                            if (!string.IsNullOrEmpty(flag) && flag.Substring(0, 1) == "6")//Invalid serial numbers: error code followed by the invalid keys
                            {
                                sb.AppendFormat("\"invalidLK\",\"LKArr\":", string.Empty);
                                sb.Append("[");
                                // Substring(2) drops the leading code and the character after it.
                                // The rest is split on the separators in Constant.SplitMark, empty
                                // pieces are removed, and each key is quoted into LKArr.
                                sb.Append(string.Join(",", flag.Substring(2).ToString().Split(Constant.SplitMark.ToArray(), StringSplitOptions.RemoveEmptyEntries).Select(l => string.Format("\"{0}\"", l))));
                                sb.Append("]");
                            }
                            else
                            {
                                // Any other flag, including an empty one, is shown as-is inside
                                // the failure message.
                                sb.AppendFormat("\"{0} ({1})!\"", Messages.CoreServer_AtvFailed, flag);
                            }
                            break;
                    }
                }

                sb.Append("}");

                return sb.ToString();
            }
            catch (Exception)
            {
                // Any exception, such as a missing sn parameter, gives a result object carrying
                // the system error text.
                return "{" + string.Format("\"result\":\"{0}\"", Messages.Global_SystemError) + "}";
            }
        }

        /// <summary>
        /// Get CoreSvr DeatvStatus
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        private string GetCoreSvrDeatvStatus(HttpContext context)
        {
            try
            {
                // The second argument is the only difference from the unbind path, which passes
                // false to the same call.
                string flag = client.DeActivateOnline(null,true);

                StringBuilder sb = new StringBuilder();

                sb.Append("{\"result\":");
                switch (flag)
                {
                    case "0":
                        sb.AppendFormat("\"{0}!\"",  Messages.CoreServer_DeactivateFailed);
                        break;
                    case "1":
                        try
                        {
                            // After a reported success, the request waits and checks once a
                            // second. The loop exits only when the base service reports CanReset
                            // or a call throws.
                            while (true)
                            {
                                if (baseClient.GetCoreServerStatus() == CoreRunStatus.CanReset)
                                {
                                    sb.AppendFormat("\"{0}\"", Constant.Success);
                                    break;
                                }
                                Thread.Sleep(1000);
                            }
                        }
                        catch (Exception)
                        {
                            // A failure while polling turns the success case into a
                            // deactivate-failed message instead of the outer system error.
                            sb.AppendFormat("\"{0} ({1})!\"", Messages.CoreServer_DeactivateFailed, Messages.Global_SystemError);
                        }
                        break;
                    case "2":
                        sb.AppendFormat("\"{0} ({1})!\",\"netError\":\"true\"", Messages.CoreServer_DeactivateFailed,Messages.CoreServer_ConnectEx);
                        break;
                    case "4":
                        sb.AppendFormat("\"{0} ({1})!\"", Messages.CoreServer_DeactivateFailed, Messages.CoreServer_LicenseNotMatchAc);
                        break;
                    case "LicenseAgentError":
                        sb.AppendFormat("\"{0} ({1})!\"", Messages.CoreServer_DeactivateFailed, Messages.CoreServer_LKAgentError);
                        break;
                    default:
                        sb.AppendFormat("\"{0} ({1})!\"", Messages.CoreServer_DeactivateFailed, flag);
                        break;
                }
                sb.Append("}");
                return sb.ToString();
            }
            catch (Exception)
            {
                // This fallback wraps only the quoted message in braces, with no result key.
                return "{" + string.Format("\"{0}\"", Messages.Global_SystemError) + "}";
            }
        }

        /// <summary>
        /// Get CoreSvr UnbindStatus
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        private string GetCoreSvrUnbindStatus(HttpContext context)
        {
            try
            {
                string flag = client.DeActivateOnline(null,false);

                StringBuilder sb = new StringBuilder();
                sb.Append("{\"result\":");
                switch (flag)
                {
                    case "0":
                        sb.AppendFormat("\"{0}!\"", Messages.CoreServer_UnbindFailed);
                        break;
                    case "1":
                        try
                        {
                            // Success is confirmed by polling once a second until GetCoreLicense
                            // returns null. An empty list does not end the loop; only null or an
                            // exception does.
                            while (true)
                            {
                                List<CoreLicenseInfo> lkList = client.GetCoreLicense();

                                if (lkList == null)
                                {
                                    sb.AppendFormat("\"{0}\"", Constant.Success);
                                    break;
                                }
                                Thread.Sleep(1000);
                            }
                        }
                        catch (Exception)
                        {
                            sb.AppendFormat("\"{0} ({1})!\"", Messages.CoreServer_UnbindFailed, Messages.Global_SystemError);
                        }
                        break;
                    case "2":
                        sb.AppendFormat("\"{0} ({1})!\",\"netError\":\"true\"", Messages.CoreServer_UnbindFailed, Messages.CoreServer_ConnectEx);
                        break;
                    case "4":
                        sb.AppendFormat("\"{0} ({1})!\"", Messages.CoreServer_UnbindFailed, Messages.CoreServer_LicenseNotMatchAc);
                        break;
                    case "LicenseAgentError":
                        sb.AppendFormat("\"{0} ({1})!\"", Messages.CoreServer_UnbindFailed, Messages.CoreServer_LKAgentError);
                        break;
                    default:
                        sb.AppendFormat("\"{0} ({1})!\"", Messages.CoreServer_UnbindFailed,flag);
                        break;
                }
                sb.Append("}");
                return sb.ToString();
            }
            catch (Exception)
            {
                return "{" + string.Format("\"{0}\"", Messages.Global_SystemError) + "}";
            }
        }

        /// <summary>
        /// Get CoreSvr ResetStatus
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        private string GetCoreSvrResetStatus(HttpContext context)
        {
            string result = string.Empty;

            try
            {
                // With no database service, no reset is attempted: the session data is cleared and
                // the no-database message is returned.
                if (baseClient.GetCoreServerStatus() == CoreRunStatus.NoDBService)
                {
                    //Core and Probe Database connect fail..
                    CommonMethods.ClearNessarySession();
                    result = Messages.Global_NoDatabase;

                }
                else
                {
                    baseClient.ResetCore();
                    // Status is read once, right after ResetCore. Only Common signs the user out
                    // and abandons the session. Any other status returns an empty string.
                    if (baseClient.GetCoreServerStatus() == CoreRunStatus.Common)
                    {
                        System.Web.Security.FormsAuthentication.SignOut();
                        context.Session.Abandon();
                        result = Constant.Success;
                    }
                }
            }
            catch (Exception)
            {
                // An exception also clears the session data, the same as the no-database case,
                // before the system error text is returned.
                CommonMethods.ClearNessarySession();
                result = Messages.Global_SystemError;

            }

            return result;
        }

        /// <summary>
        /// Get Core Status
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        private string GetCoreStatus(HttpContext context)
        {
            string result = string.Empty;

            try
            {
                // CanReset and Reseting both count as success. Any status other than these and
                // NoDBService returns an empty string.
                CoreRunStatus flag = baseClient.GetCoreServerStatus();
                if (flag == CoreRunStatus.CanReset || flag == CoreRunStatus.Reseting)
                {

                    result = Constant.Success;

                }
                else if (flag == CoreRunStatus.NoDBService)
                {

                    //Core and Probe Database connect fail..
                    CommonMethods.ClearNessarySession();

                    result = Messages.Global_NoDatabase;

                }
            }
            catch (Exception)
            {

                CommonMethods.ClearNessarySession();
                result = Messages.Global_SystemError;

            }

            return result;
        }

        /// <summary>
        /// Get Upload Offline Pkg status
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        private string GetUploadOfflinePkgStatus(HttpContext context)
        {
            HttpFileCollection uploadFiles = context.Request.Files;

            StringBuilder sb = new StringBuilder();

            sb.Append("{\"result\":");

            try
            {
                if (uploadFiles.Count > 0)
                {
                    // Only the first posted file is read; any others are ignored.
                    HttpPostedFile postedFile = uploadFiles[0];
                    bool isValid = false;
                    // The extension is lowercased, so a name ending in .TXT also passes the .txt
                    // check.
                    string fileExt = System.IO.Path.GetExtension(postedFile.FileName).ToLower();
                    string[] allowedExtensions = { ".txt" };
                    for (int i = 0; i < allowedExtensions.Length; i++)
                    {
                        if (fileExt.ToLower() == allowedExtensions[i])
                        {
                            isValid = true;
                        }
                    }
                    if (isValid)
                    {
                        int fileSize = postedFile.ContentLength;
                        // 1048576 bytes is 1 MB. A file of exactly that size is accepted; one byte
                        // more gets the size message.
                        if (fileSize > 1048576)
                        {
                            sb.Append(Messages.CoreServer_SizeFilter);
                        }
                        else
                        {
                            // The buffer is sized from ContentLength and filled by a single Read,
                            // then decoded as UTF-8 for the import call.
                            byte[] buffer = new byte[fileSize];

                            string content = string.Empty;

                            postedFile.InputStream.Read(buffer, 0, fileSize);

                            // Licenses are read before the import, so the keys present beforehand
                            // can be flagged as old in the reply.
                            List<CoreLicenseInfo> lkList = client.GetCoreLicense();

                            client.ImportActivateInfo(out content, Encoding.UTF8.GetString(buffer));

                            // An empty content value from the import means success. Otherwise
                            // content holds the message, which is returned in quotes as the
                            // result.
                            if (string.IsNullOrEmpty(content))
                            {
                                List<string> oldLcs = new List<string>();
                                if (lkList != null && lkList.Any())
                                {
                                    oldLcs = lkList.Select(o => o.SN).ToList();
                                }

                                sb.AppendFormat("\"{0}\",", Constant.Success);
                                sb.Append("\"atvInfo\":");
                                sb.Append(GetCoreLcsInfo(oldLcs, false));
                            }
                            else
                            {
                                sb.AppendFormat("\"{0}\"", content);
                            }
                        }
                    }
                    else
                    {
                        sb.Append(Messages.CoreServer_ExtensionFilter);
                    }

                }
                else
                {
                    sb.Append(Messages.CoreServer_UploadErr);
                }
            }
            catch
            {
                sb.Append(Messages.CoreServer_UploadErr);
            }

            sb.Append("}");

            return sb.ToString();
        }

        /// <summary>
        /// logout to update user loginfo
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        private string DoLogout(HttpContext context)
        {
            try
            {
                // Logout is called first, with CommonMethods.UserID. If it throws, the session is
                // neither abandoned nor signed out, and the system error text is returned.
                DataPool.BaseClient.Logout(CommonMethods.UserID);
                context.Session.Abandon();
                System.Web.Security.FormsAuthentication.SignOut();

                return Constant.Success;

            }
            catch (Exception)
            {
                return Messages.Global_SystemError;
            }
        }

        /// <summary>
        /// Check core version result
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        private string CkCoreVersionResult(HttpContext context)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("{");

            try
            {
                bool needCheck = false;
                // TryParse leaves needCheck false for a missing or unrecognized value, so such
                // requests get an immediate finish result without calling the client.
                bool.TryParse(context.Request["needCheck"], out needCheck);
                if (needCheck)
                {
                    // ResetCoreUpdate is called before GetCoreUpdateStatus is polled every 100 ms.
                    // Only Finish, NetError or an exception ends the loop.
                    client.ResetCoreUpdate();
                    while (true)
                    {
                        CSUpdateStatus status = client.GetCoreUpdateStatus();
                        if (status == CSUpdateStatus.Finish)//检查完成）
                        {
                            CoreSysInfo sysInfo = client.GetCoreSysInfo();

                            // With no system info, the loop exits before any result key is
                            // written, so the reply is {}.
                            if (sysInfo == null)
                            {
                                break;
                            }

                            bool hasNewVersion = !string.IsNullOrEmpty(sysInfo.AvaliableVersion);

                            sb.Append("\"result\":\"finish\"");

                            if (!hasNewVersion)
                            {
                                break;
                            }
                            // The url key is added only when AvaliableVersion is not empty, e.g.
                            // {"result":"finish","url":"<FileUrl>"}. Without a new version, the
                            // reply holds only the finish result.
                            sb.Append(string.Format(",\"url\":\"{0}\"", sysInfo.FileUrl));

                            break;
                        }
                        if (status == CSUpdateStatus.NetError)//网络连接出错
                        {
                            sb.Append("\"result\":\"netError\"");
                            break;
                        }
                        Thread.Sleep(100);
                    }
                }
                else
                {
                    sb.Append("\"result\":\"finish\"");
                }
                sb.Append("}");
                return sb.ToString();
            }
            catch (Exception)
            {
                return Constant.EmptyJsonObj;
            }
        }

        /// <summary>
        /// With false, ASP.NET creates a new handler for each request, so the client fields are
        /// read from DataPool again each time.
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
