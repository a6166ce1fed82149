/*
 * Shows the outcome of a device task: a list of run times and a paged grid of per-device results
 * for the selected run. ShowTaskInfo loads the runs either by task id or, when no task id is
 * given, by notification id. It stores the task id and the first run's time in ViewState. The
 * pager calls GetTaskResult with those ViewState values, and the two data-bound handlers set
 * icons, messages and client-side handlers on each row. ShowResultGrid_Click replaces the stored
 * run from the postback argument and rebinds, and btnExport_Click streams a script result back as
 * a text file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using RennoNor.MitaLix.Common.Tools;
using RennoNor.MitaLix.CoreServerWeb.Common;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using YYControls;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class TaskInfo : UserControl
    {
        /// <summary>
        /// Shared device-manager client taken from DataPool; every query in this control goes
        /// through it.
        /// </summary>
        DeviceManagerClient client = DataPool.DevClient;
        /// <summary>
        /// Base instant that each run's ExtTime is added to as seconds when the run label is
        /// formatted.
        /// </summary>
        DateTime tsBegin = DateTime.MinValue;
        /// <summary>
        /// Set again for each bound grid row that is past delivery, from the task id held in
        /// ViewState.
        /// </summary>
        Task task;
        /// <summary>
        /// Passed to both run-list queries and stored in Session by ShowTaskInfo.
        /// </summary>
        SearchHelper search;

        /// <summary>
        /// 是否从通知中打开任务结果
        /// </summary>
        private bool IsNotification
        {
            get
            {
                // Backed by ViewState so the mode survives postbacks; a missing entry reads as
                // false.
                return ViewState["IsNotification"] != null && Convert.ToBoolean(ViewState["IsNotification"]);
            }
            set
            {
                ViewState["IsNotification"] = value;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            // Re-wired on every load, because the pager must know its data source and grid before
            // any DataBind in this request, including the rebinds in ShowTaskInfo and
            // ShowResultGrid_Click.
            CommonPagerResult.Retrieve = GetTaskResult;
            CommonPagerResult.Target = GridTaskResult;

            if (Visible)
            {
                // Runs the client-side showFirst() after each partial or full load, and only while
                // the control is visible.
                ScriptManager.RegisterStartupScript(UpdatePanel1, UpdatePanel1.GetType(), 
                  CommonMethods.GetUniqueScriptName(), "showFirst();", true);
               
            }
        }

        /// <summary>
        /// 获取任务明细结果列表
        /// </summary>
        /// <param name="pagesize"></param>
        /// <param name="pageIndex"></param>
        /// <param name="pageCount"></param>
        /// <returns></returns>
        private object GetTaskResult(int pagesize, int pageIndex, out int pageCount)
        {            
            // The run time comes from ViewState; Convert.ToInt64 turns a missing (null) entry into
            // 0. A null reply from the service becomes an empty list, so the pager always gets a
            // bindable source.
            return client.GetResultDetailList(out pageCount, ViewState["tid"] as string,
                Convert.ToInt64(ViewState["time"]), pageIndex, pagesize) ?? new List<TaskResultDetail>();
        }

        /// <summary>
        /// 取任务结果
        /// </summary>
        /// <param name="taskID"></param>
        public void ShowTaskInfo(string taskID, string notificationID = null)
        {
            // Resetting the counter makes this call fetch the runs from offset 0.
            hfTimeCount.Value = "0";
            // 当打开的是Notification时，taskID为空
            IsNotification = string.IsNullOrEmpty(taskID);

            // Filled by the service to say whether older runs remain; it drives the visibility of
            // the "more" link.
            bool hasMore = false;
            List<TaskResult> taskResults = null;
            if (IsNotification)
            {
                // Notification mode: runs are looked up by notificationID, and they may belong to
                // different tasks.
                taskResults = client.GetResultListByNotificationId(out hasMore, notificationID, CommonUtils.ObjectToInt32(hfTimeCount.Value ?? "0"), search);
            }
            else
            {
                taskResults = client.GetResultListByTaskId(out hasMore, taskID, CommonUtils.ObjectToInt32(hfTimeCount.Value ?? "0"), search);
            }

            Session["SESSION_TASKRESULTSEARCH"] = search;

            // Advances the counter by the number of runs returned, so it holds the next offset for
            // the client-side "more" call. For example, 10 runs turn "0" into "10".
            hfTimeCount.Value = (CommonUtils.ObjectToInt32(hfTimeCount.Value ?? "0") + (taskResults == null ? 0 : taskResults.Count)).ToString();

            // A null taskID falls back to the first run's TaskId, or to null when there are no
            // runs. GetTaskResult and the row handler both read this value.
            ViewState["tid"] = taskID == null ? (taskResults != null && taskResults.Any() ? taskResults[0].TaskId : null) : taskID;
            if (taskResults != null && taskResults.Any())
            {
                // The run list is bound only when the service returned runs, so an empty reply
                // leaves the previous list and ViewState["time"] untouched.
                DListTime.DataSource = taskResults;
                DListTime.DataBind();
                ScriptManager.RegisterStartupScript(
                   UpdatePanel1, UpdatePanel1.GetType(),
                   CommonMethods.GetUniqueScriptName(),
                   string.Format("setFirstTimeStatus();"),
                   true);
                // The first run is selected by default, so its ExtTime becomes the time that
                // GetTaskResult pages over.
                ViewState["time"] = taskResults.First().ExtTime;
            }
            // Binds the detail grid for the stored task and time, or for time 0 when nothing has
            // been stored.
            CommonPagerResult.DataBind(false);
            lbtnMore.Visible = hasMore;
            // Passes a "True"/"False" flag for task mode, the id to page by (the task id, or the
            // notification id in notification mode) and the counter field's client id. The
            // trailing "return false" stops the link from posting back.
            lbtnMore.OnClientClick = string.Format("loadDateTimeList(this,'{0}','{1}','{2}');return false;", 
                notificationID == null,
                HttpUtility.JavaScriptStringEncode(Convert.ToString(notificationID == null ? ViewState["tid"] : notificationID)),
                hfTimeCount.ClientID);
        }

        protected void DListTime_ItemDataBound(object sender, DataListItemEventArgs e)
        {
            DataListItem dataItem = e.Item;
            // Header, footer and separator items carry no TaskResult, so only data items are
            // styled.
            if (dataItem.ItemType == ListItemType.AlternatingItem || dataItem.ItemType == ListItemType.Item)
            {
                TaskResult taskResult = dataItem.DataItem as TaskResult;
                Image imgResult = dataItem.FindControl("ImgStatus") as Image;
                Label labtime = dataItem.FindControl("LabTime") as Label;
                string strResult = string.Empty;
                // Delivering shows a wait icon, both success states show a tick, and every other
                // status shows the error icon.
                switch (taskResult.Status)
                {
                    case TaskOutcomeStatus.Delivering:
                        strResult = "~/Images/wait.gif";
                        break;
                    case TaskOutcomeStatus.DeliverySuccess:
                    case TaskOutcomeStatus.Success:
                        strResult = "~/Images/correct.png";
                        break;
                    default:
                        strResult = "~/Images/error.png";
                        break;
                }
                imgResult.ImageUrl = strResult;
                // Example: with tsBegin at DateTime.MinValue and an ExtTime of 90, the label reads
                // 0001-01-01 00:01:30.
                labtime.Text = string.Format("{0}", this.tsBegin.AddSeconds(taskResult.ExtTime).ToString("yyyy-MM-dd HH:mm:ss"));

                LinkButton imgbtnEx = dataItem.FindControl("LbtnTime") as LinkButton;
                // Each run's own TaskId is JavaScript-encoded into its click handler; "return
                // false" keeps the link from posting back directly.
                imgbtnEx.Attributes["onclick"] = string.Format("changeTimes(this,'{0}');return false;",
                    HttpUtility.JavaScriptStringEncode(Convert.ToString(taskResult.TaskId)));
            }
        }
        /// <summary>
        /// 任务结果列绑定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void GridTaskResult_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            GridViewRow rowitem = e.Row;
            if (rowitem.RowType == DataControlRowType.DataRow)
            {
                // Rows come from GetTaskResult, so each DataItem is a TaskResultDetail.
                TaskResultDetail pro = rowitem.DataItem as TaskResultDetail;
                Image imgResult = rowitem.FindControl("ImgResult") as Image;
                Label labDevName = rowitem.FindControl("LabDevName") as Label;
                Label labMAC = rowitem.FindControl("LabMAC") as Label;
                Label labIP = rowitem.FindControl("LabIP") as Label;
                Label lblMessage = rowitem.FindControl("lblResultMessage") as Label;
                Image imgBtnExcute = rowitem.FindControl("imgDownload") as Image; 
                // An empty device name is shown as the global null text.
                labDevName.Text = string.IsNullOrEmpty(pro.DevName) ? Resources.Messages.Global_NullText : CommonMethods.ShowNullText(pro.DevName);
                labMAC.Text = pro.DevMAC;
                labIP.Text = pro.DevIP;
                //根据任务返回的结果，显示成功或失败的图标
                string strResult = string.Empty;
                // Uses the same status-to-icon mapping as the run list.
                switch (pro.Status)
                {
                    case TaskOutcomeStatus.Delivering:
                        strResult = "~/Images/wait.gif";
                        break;
                    case TaskOutcomeStatus.DeliverySuccess:
                    case TaskOutcomeStatus.Success:
                        strResult = "~/Images/correct.png";
                        break;
                    default:
                        strResult = "~/Images/error.png";
                        break;
                }
                imgResult.ImageUrl = strResult;
                // Hidden by default; only a successful script-configuration row turns it back on.
                imgBtnExcute.Visible = false;
                // Still-delivering rows, and grids bound before any run time was stored, get no
                // message and no download link.
                if (pro.Status != TaskOutcomeStatus.Delivering && ViewState["time"] != null)
                {
                    // Fetched once for each qualifying row, and needed only for its Kind, id and
                    // name.
                    task = client.GetTaskByID(ViewState["tid"] as string);
                    if (task != null)
                    {
                        string message = string.Empty;
                        // Maps the service's fixed English result texts to localized resources.
                        // Any other text leaves message empty, so the label shows nothing.
                        switch (pro.Content)
                        {
                            case "SNMP GET request timed out.":
                                message = Resources.Messages.TaskInfo_SNMPGETrequesttimedout;
                                break;
                            case "Task has expired.":
                                message = Resources.Messages.TaskInfo_Taskhasexpired;
                                break;
                            case "Device has not been monitored.":
                                message = Resources.Messages.TaskInfo_Devicehasnotbeenmonitored;
                                break;
                            case "Device parameter not found or invalid.":
                                message = Resources.Messages.TaskInfo_Deviceparameternotfoundorinvalid;
                                break;
                            case "Task profile not found or invalid.":
                                message = Resources.Messages.TaskInfo_Taskprofilenotfoundorinvalid;
                                break;
                            case "Command profile not found or invalid.":
                                message = Resources.Messages.TaskInfo_Commandprofile;
                                break;
                            case "Failed to set device parameter.":
                                message = Resources.Messages.TaskInfo_Failedtosetdeviceparameter;
                                break;
                            case "Failed to get SNMP result.":
                                message = Resources.Messages.TaskInfo_FailedtogetSNMPresult;
                                break;
                            case "SNMP SET request failed or timed out.":
                                message = Resources.Messages.TaskInfo_SNMPSETrequestfailedortimedout;
                                break;
                            case "CLI operation failed.":
                                message = Resources.Messages.TaskInfo_CLIoperationfailed;
                                break;
                            case "Invalid parameters.":
                                message = Resources.Messages.TaskInfo_Invalidparameters;
                                break;
                            case "Probe File Server not available.":
                                message = Resources.Messages.TaskInfo_ProbeFileServernotavailable;
                                break;
                            case "Probe File Server reported that files not found.":
                                message = Resources.Messages.TaskInfo_ProbeFileServerreportedthatfilesnotfound;
                                break;
                            case "Probe File Server reported that no such file transmission.":
                                message = Resources.Messages.TaskInfo_ProbeFileServerreportedthatnosuchfiletransmission;
                                break;
                            case "Probe File Server reported that some exceptions occurred with Core Server.":
                                message = Resources.Messages.TaskInfo_ProbeFileServerreportedthatsomeexceptionsoccurredwithCoreServer;
                                break;
                            case "Another FW upgrade task is running.":
                                message = Resources.Messages.TaskInfo_AnotherFWupgradetaskisrunning;
                                break;
                            case "Another restore task is running.":
                                message = Resources.Messages.TaskInfo_Anotherrestoretaskisrunning;
                                break;
                            case "Another backup task is running.":
                                message = Resources.Messages.TaskInfo_Anotherbackuptaskisrunning;
                                break;
                            case "Unknown error.":
                                message = Resources.Messages.TaskInfo_Unknownerror;
                                break;
                            case "Receive result timeout!":
                                message = Resources.Messages.TaskInfo_Receiveresulttimeout;
                                break;
                        }
                        //如果为获取脚本任务,那么就将结果传送到隐藏域中
                        if (task.Kind == TaskKind.ScriptConfig)
                        {
                            // For a successful script fetch, pro.Content is the script text, so it
                            // is offered as a download instead of a message.
                            if (pro.Status == TaskOutcomeStatus.Success || pro.Status == TaskOutcomeStatus.DeliverySuccess)
                            {
                                imgBtnExcute.Visible = true;
                                lblMessage.Visible = false;
                                // Hands downScriptTxt the file-name and content hidden fields that
                                // btnExport_Click later reads, plus the export button. The name is
                                // built as "{id}_{name}_{yyyyMMddhhmm}". Double quotes in the
                                // content become single quotes before JavaScript encoding.
                                imgBtnExcute.Attributes.Add("onclick",
                                    string.Format("downScriptTxt(\"{0}\",\"{1}\",\"{2}\",\"{3}\",\"{4}\")",
                                        hfFileName.ClientID,
                                        HttpUtility.JavaScriptStringEncode(string.Format("{0}_{1}_{2}", task._id, task.TaskName, DateTime.Now.ToString("yyyyMMddhhmm"))),
                                        hfDownFile.ClientID, 
                                        HttpUtility.JavaScriptStringEncode(pro.Content.Replace("\"","'")),
                                        btnExport.ClientID)
                                    );
                                
                            }
                            else
                            {
                                lblMessage.Visible = true;
                                lblMessage.Text = message;
                                
                            }
                        }
                        else
                        {
                            imgBtnExcute.Visible = false;
                            lblMessage.Visible = true;
                            // Non-script tasks show a generic success text on success, otherwise
                            // the mapped failure message.
                            lblMessage.Text = (pro.Status == TaskOutcomeStatus.Success || pro.Status == TaskOutcomeStatus.DeliverySuccess) ? Resources.Messages.TaskOutcomeStatus_Success : message;
                          
                        }
                    }
                }
            }
        }

        protected void ShowResultGrid_Click(object sender, EventArgs e)
        {
            // Reads the postback argument, expected as "time", SplitMark, "taskId"; without the
            // mark, both values stay empty.
            string argument = Request.Form[Constant.__EVENTARGUMENT];
            string time = string.Empty;
            string taskId = string.Empty;
            if (argument.Contains(Constant.SplitMark))
            {
                // Splits on the first character of SplitMark only.
                string[] arguments = argument.Split(new char[] { Constant.SplitMark[0] });
                time = arguments[0];
                taskId = arguments[1];
            }
            ViewState["time"] = time;
            // In notification mode the runs can belong to different tasks, so the grid must follow
            // the task id carried by the chosen run.
            if (IsNotification)
            {
                ViewState["tid"] = taskId;
            }

            // Re-assigned before rebinding so the pager pages the newly stored time.
            CommonPagerResult.Retrieve = GetTaskResult;
            CommonPagerResult.DataBind(false);
        }

        protected void btnExport_Click(object sender, EventArgs e)
        {
            // Nothing has been staged for download, so the click does nothing.
            if (string.IsNullOrEmpty(hfDownFile.Value))
                return;
            string strName = string.Format("{0}.txt", hfFileName.Value);
            // Removes the Device/Profile wrapper, then decodes only &lt; and &gt;; any other
            // entities stay as they are.
            hfDownFile.Value = hfDownFile.Value.Replace("<Device><Profile>", "").Replace("</Profile></Device>", "");
            hfDownFile.Value = hfDownFile.Value.Replace("&lt;", "<").Replace("&gt;", ">");
            // Encoded with the server's default ANSI code page; if the text is empty after
            // stripping, no response is written.
            byte[] byteData = Encoding.Default.GetBytes(hfDownFile.Value);
            if (byteData != null && byteData.Length > 0)
            {
                Response.Clear();
                Response.ClearContent();
                Response.ClearHeaders();
                Response.Buffer = true;
                // The file name is URL-encoded so non-ASCII task names survive in the header.
                Response.AppendHeader("content-disposition", 
                    string.Format("attachment; filename={0}", HttpUtility.UrlEncode(string.Format("{0}", strName))));
                Response.AddHeader("Content-Length", string.Format("{0}", byteData.Length));
                Response.BinaryWrite(byteData);
                Response.Flush();
                // Response.End stops the rest of the page from running, so only the file bytes
                // reach the client.
                Response.End();
            }
        }

        private struct ProfileResult
        {
            public string DeviceOID { get; set; }

            public string ModuleName { get; set; }

            public string ProfileXmlText { get; set; }
        }
    }
}
