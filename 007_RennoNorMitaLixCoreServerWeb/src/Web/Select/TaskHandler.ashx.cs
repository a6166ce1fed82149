/*
 * Serves task requests over HTTP, choosing the action from the "method" request value. "setState"
 * flips a task between Active and Pause through the shared device manager client and returns the
 * new state name. "showDevs" looks up the device IDs tied to the task, loads their summaries and
 * writes them as a hand-built JSON array with a status image and localized title for each. Any
 * other method gets an empty text body.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.SessionState;
using System.Text;
using RennoNor.MitaLix.CoreServerWeb.Common;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;


namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    /// <summary>
    /// TaskHandler 的摘要说明
    /// </summary>
    public class TaskHandler : IHttpHandler,IRequiresSessionState
    {
        /// <summary>
        /// Taken from DataPool when each handler instance is created; since IsReusable is false
        /// every request builds a new handler, but each reads the same pooled client.
        /// </summary>
        DeviceManagerClient client = DataPool.DevClient;//得到静态的节点服务对象

        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "text/plain";
            //获取任务ID和操作方式
            string method = context.Request["method"];
            string tid = context.Request["tid"];
            string resposeMsg = string.Empty;
            //设置任务状态
            if ("setState".Equals(method))
            {
                string state = context.Request["state"];
                TaskState ts;
                // The submitted state is treated as the task's current state and toggled: "Active"
                // leads to SetTaskState(tid, Pause) and the reply "Pause", while any other
                // parsable value leads to Active. If parsing fails, nothing is changed and the
                // reply stays empty.
                if (Enum.TryParse(state, out ts))
                {
                    if (ts == TaskState.Active)
                    {
                        client.SetTaskState(tid, TaskState.Pause, CommonMethods.GetUserContext());
                        state = "Pause";
                    }
                    else
                    {
                        client.SetTaskState(tid, TaskState.Active, CommonMethods.GetUserContext());
                        state = "Active";
                    }
                    resposeMsg = state;
                }
            }

            //查看任务信息
            if ("showDevs".Equals(method))
            {
                StringBuilder sb = new StringBuilder();

                // The JSON is built by hand, and every device object ends with a comma that is
                // trimmed after the loop.
                sb.Append("[");
                // Exceptions from the client calls are swallowed, and "]" is still appended
                // afterwards, so a task with no devices or a failed lookup with nothing written
                // yields "[]".
                try
                {
                    //通过任务ID，返回包含的设备ID
                    List<string> devIdList = client.GetDevIdsRelationTask((tid));
                    if (devIdList != null && devIdList.Any())
                    {
                        //通过设备ID获得设备信息
                        List<SimpleDevice> devs = client.GetSimpleDevicesByIds(devIdList);
                        if (devs != null && devs.Any())
                        {
                            string imgSrc = string.Empty;
                            string imgTitle = string.Empty;
                            bool enableIp = false;
                            foreach (SimpleDevice d in devs)
                            {
                                // Online and Offline get their own image and title; every other
                                // run status falls back to the unknown image.
                                switch (d.RunStatus)
                                {
                                    case DeviceRunStatus.Online:
                                        imgSrc = Constant.Up_Img;
                                        imgTitle = Resources.Messages.Global_Status_Online;
                                        break;
                                    case DeviceRunStatus.Offline:
                                        imgSrc = Constant.Down_Img;
                                        imgTitle = Resources.Messages.Global_Status_Offline;
                                        break;
                                    default:
                                        imgSrc = Constant.Unknown_Img;
                                        imgTitle = Resources.Messages.Global_Status_Unknown;
                                        break;
                                }
                                sb.Append("{");
                                sb.Append(string.Format("\"imgSrc\":\"{0}\",\"imgTitle\":\"{1}\",", HttpUtility.JavaScriptStringEncode(imgSrc), HttpUtility.JavaScriptStringEncode(imgTitle)));
                                // The devId and enableIP keys are written only when the device is
                                // both Managed and Identify, so the client must treat a missing
                                // key as not enabled.
                                enableIp = d.Managed && d.Identify;
                                if (enableIp)
                                {
                                    sb.Append(string.Format("\"devId\":\"{0}\",", HttpUtility.JavaScriptStringEncode(Convert.ToString(d._id))));
                                }
                                sb.Append(string.Format("\"devName\":\"{0}\",", HttpUtility.JavaScriptStringEncode(CommonMethods.ShowNullText(d.Name, null, null, true))));
                                if (enableIp)
                                {
                                    sb.Append("\"enableIP\":\"true\",");
                                }
                                sb.Append(string.Format("\"devIP\":\"{0}\"", HttpUtility.JavaScriptStringEncode(Convert.ToString(d.IP))));
                                sb.Append("},");
                            }
                            // Drops the trailing comma of the last object; it only runs when at
                            // least one device was appended, so the opening "[" is never removed.
                            sb.Remove(sb.Length - 1, 1);
                        }
                    }
                }
                catch (Exception)
                {

                }
                sb.Append("]");
                resposeMsg = sb.ToString();
            }
            // Written for every request, including an empty string when the method matched neither
            // branch.
            context.Response.Write(resposeMsg);
        }

        /// <summary>
        /// Returning false makes ASP.NET create a fresh handler for each request rather than
        /// pooling it.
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
