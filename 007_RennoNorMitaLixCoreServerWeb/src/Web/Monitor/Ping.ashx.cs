/*
 * Answers a plain-text request whose method parameter is getPingResult by creating a ping task on
 * the device manager client, saving its id in session, and polling that task once a second for up
 * to 60 seconds. The body is Constant.Success only when the task finishes with a ping result,
 * otherwise Constant.Error; any other non-empty method writes an empty body.
 */
using RennoNor.MitaLix.CoreServerWeb.Common;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using System;
using System.Web;
using System.Web.SessionState;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Monitor
{
    /// <summary>
    /// Summary description for Ping
    /// </summary>
    public class PingHelper : IHttpHandler, IRequiresSessionState
    {
        DeviceManagerClient client = DataPool.DevClient;

        /// <summary>
        /// Processes the request.
        /// </summary>
        /// <param name="context">The http context.</param>
        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "text/plain";

            string method = context.Request["method"];
            string result = string.Empty;

            if (!String.IsNullOrEmpty(method))
            {
                if (method == "getPingResult")
                    result = GetPingResult(context);

                context.Response.Write(result);
            }
        }

        private string GetPingResult(HttpContext context)
        {
            string rtn = Constant.Error;
            string numberOfPackets = context.Request["numberOfPackets"];
            string packetSize = context.Request["packetSize"];
            string pbsn = context.Request["pbsn"];
            string ip = context.Request["ip"];

            PingOptions options = new PingOptions();
            // int.Parse throws if numberOfPackets or packetSize is missing or not an integer, so
            // such a request ends in an exception instead of returning Constant.Error.
            options.NumberOfPackets = int.Parse(numberOfPackets);
            options.PacketSize = int.Parse(packetSize);
            options.TimeOut = 5;
            options.Interval = 0;
            options.TTL = 32;

            string pingtaskId = this.client.CreatePingTask(options, pbsn, ip, CommonMethods.GetUserContext());

            // Writing to Session works because the class implements IRequiresSessionState, and the
            // task id stays readable by later requests in the same session.
            context.Session[Constant.TASKID] = pingtaskId;
            DateTime start = DateTime.Now;

            while ((DateTime.Now - start).TotalSeconds < 60)
            {
                Task task = this.client.GetTaskByID(pingtaskId);
                // A null task, or one not yet in TaskState.Finish, means keep waiting; a finished
                // task with no PingResult returns Constant.Error at once.
                if (task != null && task.State == TaskState.Finish)
                {
                    if (task.PingResult != null)
                    {
                        rtn = Constant.Success;
                    }
                    return rtn;
                }

                System.Threading.Thread.Sleep(1000);
            }

            return rtn;
        }

        /// <summary>
        /// Gets a value indicating whether another request can use the System.Web.IHttpHandler instance.
        /// </summary>
        /// <returns>true if the System.Web.IHttpHandler instance is reusable; otherwise, false.</returns>
        public bool IsReusable
        {
            get { return false; }
        }
    }
}
