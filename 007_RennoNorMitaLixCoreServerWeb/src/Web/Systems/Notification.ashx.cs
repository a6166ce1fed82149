/*
 * Answers AJAX calls for the notification pages. The "method" request value picks one of four
 * actions, each builds a JSON or text string by hand, and that string is written straight to the
 * response. Every action goes through the shared DeviceManagerClient, and the name and user
 * lookups are scoped to the current user's group id. Session state is required because result
 * listing reads a saved search filter from the session.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.SessionState;
using RennoNor.MitaLix.CoreServerWeb.Common;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using System.Text;
using Resources;
using RennoNor.MitaLix.Common.Tools;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Systems
{
    public class Notification : IHttpHandler, IRequiresSessionState
    {
        DeviceManagerClient client = DataPool.DevClient;

        public void ProcessRequest(HttpContext context)
        {
            var method = context.Request["method"];

            string result = string.Empty;

            // A missing or unrecognised method leaves result empty, so the response body is empty
            // rather than an error.
            switch (method)
            {
                case "checkName":
                    result = GetNameCheckResult(context);
                    break;
                case "getGrpUsers":
                    result = GetGroupUsers(context);
                    break;
                case "setNotificationState":
                    result = SetNotificationState(context);
                    break;
                case "GetDateTimeListByRecordCount":
                    result = GetDateTimeListByRecordCount(context);
                    break;
                default:
                    break;
            }

            context.Response.Write(result);
        }

        public string GetNameCheckResult(HttpContext context)
        {
            var fieldId = HttpUtility.JavaScriptStringEncode(context.Request["fieldId"]);

            var fieldValue = CommonMethods.UnescapeMsg(context.Request["fieldValue"]).Trim();

            var currName = CommonMethods.UnescapeMsg(context.Request["currName"]);

            try
            {
                StringBuilder json = new StringBuilder();
                json.Append("{");
                // Keeping the current name counts as valid even though that name already exists.
                // Otherwise the name is valid only if no notification in the user's group uses it.
                // Example reply: {"jsonValidateReturn":["txtName","","true"]}, with an empty third
                // value when the name is taken.
                if (currName.Equals(fieldValue))
                {
                    json.Append(string.Format("\"jsonValidateReturn\":[\"{0}\",\"{1}\",\"{2}\"]", fieldId, string.Empty, "true"));
                }
                else
                {
                    json.Append(string.Format("\"jsonValidateReturn\":[\"{0}\",\"{1}\",\"{2}\"]", fieldId, string.Empty, client.ExistNotificationName(fieldValue, CommonMethods.UserGroupID) ? string.Empty : "true"));
                }
                json.Append("}");

                return json.ToString();
            }
            catch (Exception)
            {
                return Constant.EmptyJsonObj;
            }
        }


        public string GetGroupUsers(HttpContext context)
        {
            List<SimpleAccount> simpleAccounts = client.GetSimpleAccountByUsrGrpId(CommonMethods.UserGroupID, true);
            // Each account becomes an object with userId, name and email, and the objects are
            // joined by commas inside brackets. A null or empty account list returns
            // Constant.EmptyJsonArr.
            if (simpleAccounts != null && simpleAccounts.Any())
            {
                var stringBuilder = new StringBuilder();
                stringBuilder.Append('[');
                var itemList = new List<string>();
                foreach (SimpleAccount simpleAccount in simpleAccounts)
                {
                    string item = string.Format("\"userId\":\"{0}\",\"name\":\"{1}\",\"email\":\"{2}\"", simpleAccount._id, simpleAccount.AccountName, simpleAccount.Email);
                    itemList.Add("{" + item + "}");
                }
                stringBuilder.Append(string.Join(",", itemList));
                stringBuilder.Append("]");
                return stringBuilder.ToString();
            }
            else
            {
                return Constant.EmptyJsonArr;
            }
        }

        /// <summary>
        /// 根据notificationId更改
        /// </summary>
        public string SetNotificationState(HttpContext context)
        {
            string notificationId = context.Request["tid"];
            bool state = CommonUtils.ObjectToBool(context.Request["state"]);
            // The status passed to the service is the inverse of the incoming state. The returned
            // label follows the incoming value: false gives the pause text and true gives the
            // active text.
            client.ChangeNotificationStatus(notificationId, !state);
            if (!state) //返回当前的状态 非active
            {
                return Messages.TaskView_PAUSE;
            }
            else
            {
                return Messages.TaskView_ACTIVE;
            }
        }

        /// <summary>
        /// Get used datetime list order id by record id or task id
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public string GetDateTimeListByRecordCount(HttpContext context)
        {
            string uuid = context.Request["id"];
            string count = context.Request["count"];
            string isTask = context.Request["isTask"];
            bool hasNext = false;
            List<TaskResult> currentItems = null;
            // A false isTask value lists results by notification id; otherwise results are listed
            // by task id. Both calls take the requested count and the session search filter, if
            // any, and both set hasNext.
            if (!CommonUtils.ObjectToBool(isTask))
            {
                currentItems = client.GetResultListByNotificationId(out hasNext, uuid, CommonUtils.ObjectToInt32(count), context.Session["SESSION_TASKRESULTSEARCH"] as SearchHelper);
            }
            else
            {
                currentItems = client.GetResultListByTaskId(out hasNext, uuid, CommonUtils.ObjectToInt32(count), context.Session["SESSION_TASKRESULTSEARCH"] as SearchHelper);
            }
            StringBuilder jsonStr = new StringBuilder();
            // ExtTime is added as seconds to DateTime.MinValue, so a value of 90 renders as
            // 0001-01-01 00:01:30.
            DateTime beginDt = new DateTime(DateTime.MinValue.Ticks);
            jsonStr.Append("[");
            if (currentItems != null && currentItems.Any())
            {
                foreach (TaskResult item in currentItems)
                {
                    var jsonDateTimeValue = string.Format("{0}", beginDt.AddSeconds(item.ExtTime).ToString("yyyy-MM-dd HH:mm:ss"));
                    jsonStr.Append("{");
                    // hasNext is repeated in every item as the bool text "True" or "False".
                    jsonStr.Append(string.Format("\"taskId\":\"{0}\",\"status\":\"{1}\",\"extTime\":\"{2}\",\"hasNext\":\"{3}\",\"extTimeTxt\":\"{4}\"", item.TaskId, item.Status, item.ExtTime, hasNext, jsonDateTimeValue));
                    jsonStr.Append("},");
                }
                // Drops the comma after the last object; with no items the reply is just [].
                jsonStr.Remove(jsonStr.Length - 1, 1);
            }
            jsonStr.Append("]");
            return jsonStr.ToString();

        }

        public bool IsReusable
        {
            // Returning false makes ASP.NET create a fresh handler for each request.
            get
            {
                return false;
            }
        }
    }
}
