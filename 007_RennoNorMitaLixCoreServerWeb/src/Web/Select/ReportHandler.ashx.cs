/*
 * Serves report-related AJAX calls by using the "method" request value to pick one of three
 * operations. Each operation builds a JSON string by hand and writes it as plain text. All of them
 * talk to the device-manager client held in the client field. When no operation matches, or an
 * operation gives up, the empty JSON object from Constant is written instead.
 */
using System;
using System.Web;
using RennoNor.MitaLix.CoreServerWeb.Common;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using System.Text;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    /// <summary>
    /// ReportHandler 的摘要描述
    /// </summary>
    public class ReportHandler : IHttpHandler,System.Web.SessionState.IRequiresSessionState
    {
        /// <summary>
        /// Taken from DataPool when the handler is created, and used by all three operations.
        /// </summary>
        private DeviceManagerClient client = DataPool.DevClient;

        public void ProcessRequest(HttpContext httpContext)
        {
            // Stays as the reply when "method" matches none of the branches below.
            string json = Constant.EmptyJsonObj;

            httpContext.Response.ContentType = "text/plain";
            // Matched by exact, case-sensitive comparison.
            string task = httpContext.Request["method"];
            if (task.Equals("setState"))
            {
                //Report的TID
                string tid = httpContext.Request["tid"];
                json = ChangeReportStatus(httpContext, tid);
            }
            else if (task.Equals("CheckReportName"))
            {
                json = CheckReportName(httpContext);
            }
            else if (task.Equals("getOneMinPortCount"))
            {
                json = GetOneMinPortCount(httpContext);
            }

            httpContext.Response.Write(json);
        }

        private string GetOneMinPortCount(HttpContext context)
        {
            // Sent alongside the live count; for a count of 5 the reply is {"state":"success",
            // "count":"5", "max":"24"}.
            const int m_MAX_PORT_COUNT = 24;
            int count = client.GetOneMinPortCount();

            var sb = new StringBuilder();
            sb.Append("{");
            sb.Append("\"state\":\"success\", " +
                      "\"count\":\"" + count + "\", " +
                      "\"max\":\"" + m_MAX_PORT_COUNT + "\"");
            sb.Append("}");
            return sb.ToString();   
        }

        private string CheckReportName(HttpContext context)
        {
            string fieldId = HttpUtility.JavaScriptStringEncode(context.Request["fieldId"]);
            string fieldValue = CommonMethods.UnescapeMsg(context.Request["fieldValue"]).Trim();
            string reportType = context.Request["reportKind"];
            // Accepts a member name or its number, so "Syslog" and "2" both give
            // ReportKind.Syslog; this runs before the try, so a bad kind throws rather than
            // returning the empty object.
            ReportKind kind = (ReportKind) Enum.Parse(typeof (ReportKind), reportType);
            string orgBoardName = CommonMethods.UnescapeMsg(context.Request["orgBoardName"]);
            
            try
            {
                var sb = new StringBuilder();
                sb.Append("{");

                // Keeping the report's original name passes without a lookup; the third array slot
                // is "true" for an accepted name and empty for a rejected one.
                if (orgBoardName.Equals(fieldValue))
                {
                    sb.Append(string.Format("\"jsonValidateReturn\":[\"{0}\",\"{1}\",\"true\"]", fieldId, string.Empty));
                }
                else
                {
                    // The name is accepted only when no report of this kind in the user group
                    // already has it.
                    sb.Append(string.Format("\"jsonValidateReturn\":[\"{0}\",\"{1}\",\"{2}\"]", fieldId, string.Empty,
                            client.GetReportInfoCountByName(CommonMethods.UserGroupID,kind,fieldValue) == 0 ? "true" : string.Empty));
                }

                sb.Append("}");
                return sb.ToString();
            }
            catch
            {
                return Constant.EmptyJsonObj;
            }
        }

        private string ChangeReportStatus(HttpContext context, string tid)
        {
            string state = context.Request["state"];

            TaskState taskState;
            // An unparsable state skips the client call and returns the empty object.
            if (Enum.TryParse(state, out taskState))
            {
                var sb = new StringBuilder();
                sb.Append("{");

                string reportName = client.ChangeReportState(tid);
                string msg = string.Format(Resources.Messages.Report_Message_Active, reportName);

                // The returned state echoes the requested value: Pause gives "Pause", and any
                // other parsed state gives "Active".
                if (taskState == TaskState.Pause)
                    sb.Append("\"state\":\"Pause\", " +
                              "\"MsgPause\":\"" + Resources.Messages.Report_Message_Pause + "\", " +
                              "\"MsgActive\":\"" + msg + "\"");
                else
                    sb.Append("\"state\":\"Active\", " +
                              "\"MsgPause\":\"" + Resources.Messages.Report_Message_Pause + "\", " +
                              "\"MsgActive\":\"" + msg + "\"");

                sb.Append("}");

                return sb.ToString();
            }
            return Constant.EmptyJsonObj;
        }

        public bool IsReusable
        {
            get
            {
                // Returning false makes ASP.NET create a new instance for each request.
                return false;
            }
        }
    }
}
