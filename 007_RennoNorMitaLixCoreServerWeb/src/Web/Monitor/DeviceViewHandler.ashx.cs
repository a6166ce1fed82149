using System;
using System.Text;
using System.Web;
using System.Collections.Generic;
using System.Linq;
using RennoNor.MitaLix.CoreServerWeb.Common;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Monitor
{
    public class DeviceViewHandler : IHttpHandler, System.Web.SessionState.IRequiresSessionState
    {

        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "text/plain";
            string method = context.Request["method"];
            string result = string.Empty;
            if (!string.IsNullOrEmpty(method))
            {
                // Method names match exactly and case-sensitively. Any other non-empty method
                // writes an empty body, and a missing method writes nothing at all.
                if (method.Equals("showEvent"))
                {
                    result = GetEventData(context);
                }
                if (method.Equals("showHistoryEvent"))
                {
                    result = GetHistoryEventData(context);
                }
                context.Response.Write(result);
            }
        }

        private string GetEventData(HttpContext context)
        {
            StringBuilder sb = new StringBuilder();
            string did = context.Request["did"];
            // Events are limited to the signed-in user's group as well as the device.
            List<RennoNor.MitaLix.CoreServerWeb.DeviceManager.EventDetail> eventList = DataPool.DevClient.GetCriticalEventsByDeviceId(did, CommonMethods.UserGroupID);
            sb.Append("[");
            if (eventList != null && eventList.Any())
            {
                foreach (var evet in eventList)
                {
                    sb.Append("{");
                    sb.Append(string.Format("\"level\":\"{0}\",", evet.EventLevel));
                    sb.Append(string.Format("\"time\":\"{0}\",", evet.SensorTime.ToString("yyyy-MM-dd HH:mm:ss")));
                    sb.Append(string.Format("\"msg\":\"{0}\"", CommonMethods.FormatMsgForJson(CommonMethods.GetTransferMsg(evet), false)));
                    sb.Append("},");
                }
                // Drops the comma left after the last object. It runs only when at least one event
                // was appended, so a null or empty list still yields "[]".
                sb.Remove(sb.Length - 1, 1);
            }
            sb.Append("]");
            return sb.ToString();
        }

        private string GetHistoryEventData(HttpContext context)
        {
            StringBuilder sb = new StringBuilder();

            return sb.ToString();
        }


        public bool IsReusable
        {
            get
            {
                // Each request gets a new handler instance.
                return false;
            }
        }
    }
}
