/*
 * HTTP handler that answers two AJAX calls chosen by the "method" parameter: checking whether a
 * sensor profile name is free, and reporting custom sensor test results for a set of task IDs.
 * Responses are typed as JSON; an unknown method writes an empty body.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.SessionState;
using RennoNor.MitaLix.CoreServerWeb.Common;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Systems
{
    public class SensorSettingHandler : IHttpHandler, IRequiresSessionState
    {
        DeviceManagerClient client = DataPool.DevClient;
        /// <summary>
        /// False, so ASP.NET does not reuse an instance across requests.
        /// </summary>
        public bool IsReusable
        {
            get { return false; }
        }

        public void ProcessRequest(HttpContext context)
        {
            var result = string.Empty;
            context.Response.ContentType = "application/json";
            var action = context.Request["method"];
            switch (action)
            {
                case "checkSensorName":
                    result = GetNameCheckResult(context);
                    break;
                case "getTaskResult":
                    var strTaskIds = context.Request["taskIds"];
                    // Task IDs arrive as one comma-separated string.
                    var taskIds = new List<string>(strTaskIds.Split(','));
                    result = GetTaskResult(taskIds);
                    break;
                default:
                    break;
            }
            context.Response.Write(result);
        }

        /// <summary>
        /// Returns {"jsonValidateReturn":[fieldId,"",ok]}, where ok is "true" when the name may be
        /// used and empty when another profile already has it; any exception yields
        /// Constant.EmptyJsonObj.
        /// </summary>
        public string GetNameCheckResult(HttpContext context)
        {
            var fieldId = HttpUtility.JavaScriptStringEncode(context.Request["fieldId"]);
            var fieldValue = CommonMethods.UnescapeMsg(context.Request["fieldValue"]).Trim();
            var currName = CommonMethods.UnescapeMsg(context.Request["currName"]);
            var sensorType = context.Request["sensorType"];
            var currProfile = context.Request["currProfile"];
            // A missing sensorType is checked as Null.
            var sensor = sensorType == null ? SensorType.Null : (SensorType)Enum.Parse(typeof(SensorType), sensorType);

            try
            {
                var builderResult = new StringBuilder();

                builderResult.Append("{");

                // Treats currName as a comma-separated list. If the entered name matches one of
                // those names, it is accepted without asking the service. For example, currName
                // "a,b" with "b" gives the entries "a" and "b", one of which equals "b".
                if (fieldValue.Length > 0 && (currName ?? string.Empty).Split(',').Contains(fieldValue))
                {
                    builderResult.Append(string.Format("\"jsonValidateReturn\":[\"{0}\",\"{1}\",\"{2}\"]", fieldId, string.Empty, "true"));
                }
                else
                {
                    builderResult.Append(string.Format("\"jsonValidateReturn\":[\"{0}\",\"{1}\",\"{2}\"]", fieldId, string.Empty,
                                                        client.ExistProfileName(fieldValue, currProfile, CommonMethods.UserGroupID, sensor) ? string.Empty : "true"));
                }
                builderResult.Append("}");

                return builderResult.ToString();

            }
            catch (Exception)
            {
                return Constant.EmptyJsonObj;
            }

        }

        private string GetTaskResult(List<string> strTaskId)
        {
            var strResult = new StringBuilder();

            bool everyCompleted;
            // everyCompleted is set by the service call alongside the result list.
            var result = client.GetCustomSensorTestResult(out everyCompleted, strTaskId);

            //[completed]|[{deviceid}&[result]];
            if (result != null && result.Any())
            {
                // Builds "[completed]|[deviceId]&[result];…", for example "True|d1&ok;d2&fail"; a
                // bool appends as True or False.
                strResult.Append(everyCompleted);
                strResult.Append("|");
                foreach (var item in result)
                {
                    strResult.Append(string.Format("{0}&{1}", item.Device._id, item.Result));
                    strResult.Append(";");
                }

                // Drops the trailing ";" after the last entry.
                strResult.Remove(strResult.Length - 1, 1);
            }

            // A null or empty result gives an empty string.
            return strResult.ToString();
        }
    }
}
