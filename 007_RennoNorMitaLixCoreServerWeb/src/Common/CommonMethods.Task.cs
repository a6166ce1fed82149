namespace RennoNor.MitaLix.CoreServerWeb.Common
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Net;
    using System.Net.Mail;
    using System.Text;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using RennoNor.MitaLix.CoreServerWeb.AbstractDevices.Sensor;
    using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
    using RennoNor.MitaLix.CoreServerWeb.Web.Select;

    /// <summary>
    /// Quick device tasks, task messages, account e-mails, report downloads and chart axes.
    /// </summary>
    public static partial class CommonMethods
    {
        /// <summary>
        /// Code kinds of the e-mail links EmailAction checks (10s activation, 20s verification).
        /// </summary>
        private const int ActivateCode = 1;
        private const int VerifyCode = 2;

        #region Tasks

        /// <summary>
        /// Sends a quick setting task to a device: the switch (when given) shows the requested
        /// state, the controls showing the old value are hidden, the status label shows the task
        /// running and, once the task has run, the label's control posts "kind,taskId" back through
        /// its lbtnUpdate to redraw the setting and show the task's outcome.
        /// </summary>
        public static void QuicklyTask(bool? on, OnAndOffButtonControl button, List<Control> oldValueCtrls, TaskKind kind, string para, string devId, Page page, Label statusLabel)
        {
            string taskId;
            DataPool.DevClient.QuicklyTask(out taskId, devId, para, UserGroupID, kind, GetUserContext());
            if (button != null && on.HasValue)
            {
                button.Status = on.Value;
                button.InitView();
            }
            if (oldValueCtrls != null)
            {
                oldValueCtrls.ForEach(c => c.Visible = false);
            }
            statusLabel.Text = Resources.Messages.Global_Processing;
            ScriptManager.RegisterStartupScript(page, page.GetType(), GetUniqueScriptName(),
                string.Format("getTaskResult('{0}','{1}','{2}');", taskId, kind, statusLabel.NamingContainer.FindControl("lbtnUpdate").ClientID), true);
        }

        /// <summary>
        /// Shows the outcome of a finished task; the argument is "TaskKind,taskId" or the task id.
        /// A task that did not succeed is reported as an error.
        /// </summary>
        public static void ShowTaskMessage(string argument, Page page)
        {
            if (string.IsNullOrEmpty(argument))
            {
                return;
            }
            string taskId = argument.Split(',').Last();
            Task task = DataPool.DevClient.GetTaskByID(taskId);
            if (task == null || task.OutcomeStatus == TaskOutcomeStatus.Success || task.OutcomeStatus == TaskOutcomeStatus.DeliverySuccess)
            {
                return;
            }
            ScriptManager.RegisterStartupScript(page, page.GetType(), GetUniqueScriptName(),
                string.Format("showPageErrorMsg('{0}');", HttpUtility.JavaScriptStringEncode(ConvertTaskResult(task.OutcomeStatus))), true);
        }

        /// <summary>
        /// A new task of the current user and workspace run at the time the schedule control
        /// holds (immediately, once, or repeated); null with the clash message when the time
        /// cannot be used.
        /// </summary>
        public static Task GetScheduledTask(TimeSchedule schedule, TaskKind kind, string name, string description, out string clashMsg)
        {
            clashMsg = string.Empty;
            Task task = new Task { TaskName = name, Description = description, Kind = kind, UsrGrpId = UserGroupID, Creator = UserID };
            if (schedule.IsOnce)
            {
                if (schedule.SingleTimeSetting.ExeDate() == "-1")
                {
                    task.TaskEffect = EffectPeriod.Immediate;
                }
                else
                {
                    task.TaskEffect = EffectPeriod.Once;
                    task.ExecTime = schedule.SingleTimeSetting.ExeTime(out clashMsg);
                    task.ExecDate = schedule.SingleTimeSetting.ExeDate();
                }
                task.ActiveSpan = schedule.SingleTimeSetting.ExpireTime();
            }
            else
            {
                task.ExecDate = schedule.MultiTimeSetting.GetExecDate(out clashMsg);
                task.ExecTime = schedule.MultiTimeSetting.GetExecTime();
                task.StartTime = schedule.MultiTimeSetting.GetStartDate();
                task.EndTime = schedule.MultiTimeSetting.GetEndDate();
                task.TaskEffect = schedule.MultiTimeSetting.GetTaskEffect();
            }
            return string.IsNullOrEmpty(clashMsg) ? task : null;
        }

        /// <summary>
        /// Whether the device runs as a stack, and its number of units.
        /// </summary>
        public static bool GetDeviceStackStatus(string devId, out int unit)
        {
            return DataPool.DevClient.GetDeviceStackStatus(out unit, devId);
        }

        #endregion

        #region E-mail and OpenID

        /// <summary>
        /// Mails the account a link that activates it: 0 sent, -2 no address, -1 not sent.
        /// </summary>
        public static int SendActivateEmail(UserAccount account)
        {
            return SendAccountEmail(account, ActivateCode, Resources.Messages.ActivateEmail_p1,
                string.Join("<br/>", Resources.Messages.ActivateEmail_p2, Resources.Messages.ActivateEmail_p3, "{0}", Resources.Messages.ActivateEmail_p4, Resources.Messages.ActivateEmail_p5));
        }

        /// <summary>
        /// Mails the account a link that verifies its address: 0 sent, -2 no address, -1 not sent.
        /// </summary>
        public static int SendVerificationEmail(UserAccount account)
        {
            return SendAccountEmail(account, VerifyCode, Resources.Messages.VerifyEmail_Subject, "{0}");
        }

        private static int SendAccountEmail(UserAccount account, int codeKind, string subject, string body)
        {
            if (account == null || string.IsNullOrEmpty(account.EmailAddr))
            {
                return -2;
            }
            EmailServerSettings smtp = DataPool.DevClient.GetEmailServer();
            if (smtp == null || string.IsNullOrEmpty(smtp.SMTPServerHost))
            {
                return -1;
            }
            try
            {
                string code = DataPool.DevClient.CreateEmailCode(account._id, codeKind);
                Uri request = HttpContext.Current.Request.Url;
                string link = string.Format("{0}{1}/EmailAction.aspx?code={2}", request.GetLeftPart(UriPartial.Authority),
                    HttpRuntime.AppDomainAppVirtualPath == "/" ? string.Empty : HttpRuntime.AppDomainAppVirtualPath, HttpUtility.UrlEncode(code));
                using (MailMessage mail = new MailMessage(new MailAddress(smtp.FromEmailAddress, smtp.FromDisplayName), new MailAddress(account.EmailAddr)))
                using (SmtpClient client = new SmtpClient(smtp.SMTPServerHost, smtp.SMTPServerPort))
                {
                    mail.Subject = subject;
                    mail.Body = body.Replace("{0}", string.Format("<a href=\"{0}\">{0}</a>", HttpUtility.HtmlEncode(link)));
                    mail.IsBodyHtml = true;
                    mail.BodyEncoding = string.IsNullOrEmpty(smtp.EncodingType) ? Encoding.UTF8 : Encoding.GetEncoding(smtp.EncodingType);
                    client.EnableSsl = smtp.SSL;
                    if (smtp.IsNeedAuthentication)
                    {
                        client.Credentials = new NetworkCredential(smtp.FromUsername, smtp.FromPassword);
                    }
                    client.Send(mail);
                }
                return 0;
            }
            catch (Exception ex)
            {
                ReportDownload.WriteLog(ex.Message);
                return -1;
            }
        }

        /// <summary>
        /// OpenID providers cannot be reached (no OpenID library is served): the request returns
        /// to the page, where the binding reports it canceled.
        /// </summary>
        public static void OpenId_Request(string providerUrl)
        {
            HttpContext.Current.Response.Redirect(HttpContext.Current.Request.RawUrl, false);
        }

        public static OpenIDState OpenID_Response_Binding(string emailCode, string providerId)
        {
            RemoveSession("SESSION_EMAIL_OPENID");
            return OpenIDState.Canceled;
        }

        #endregion

        #region Downloads

        /// <summary>
        /// PDF of a report result: a download request renders it now, otherwise the page is
        /// requested again as a download.
        /// </summary>
        public static void UrlDownloadPdfFile(Page page, string resultId, string fileName, bool isDownloadRequest)
        {
            if (isDownloadRequest)
            {
                ReportDownload.downloadPdf();
                page.Response.End();
            }
            else
            {
                page.Response.Redirect(string.Format("{0}?download=true&id={1}", page.Request.Path, HttpUtility.UrlEncode(resultId)));
            }
        }

        public static void UrlDownloadCsvFile(HttpResponse response, string name, string csv)
        {
            response.Clear();
            response.ContentType = "text/csv";
            response.ContentEncoding = Encoding.UTF8;
            response.AppendHeader("content-disposition", string.Format("attachment; filename={0}", HttpUtility.UrlEncode(name + ".csv")));
            response.Write(csv);
            response.End();
        }

        public static void UrlDownloadCsvFile_Inventory(HttpResponse response, string name, List<InventoryDeviceData> datas)
        {
            string csv = GetCSVString(datas, new Dictionary<string, string>
            {
                { "Name", Resources.Messages.Global_DHeader_SysName },
                { "IP", Resources.Messages.Global_DHeader_IP },
                { "MAC", Resources.Messages.Global_DHeader_MAC },
                { "Model", Resources.Messages.Global_DHeader_Model },
                { "FWVersion", Resources.Messages.Global_DHeader_FW },
                { "HWVersion", Resources.Messages.Global_DHeader_HW },
                { "SerialNumber", Resources.Messages.Global_DHeader_SN },
                { "RunStatus", Resources.Messages.Global_DHeader_Status },
                { "ProbeName", Resources.Messages.Global_DHeader_attachOnProbe },
            });
            UrlDownloadCsvFile(response, name, csv.Replace("|", "\r\n"));
        }

        #endregion

        #region Charts

        /// <summary>
        /// Axis of a time chart covering span: tick unit, tick interval and label format.
        /// </summary>
        public static void SetChartXaxisTime(TimeSpan span, out string unit, out int interval, out string format)
        {
            if (span.TotalDays <= 1)
            {
                unit = "hour";
                interval = Math.Max(1, (int)Math.Ceiling(span.TotalHours / 12));
                format = "%h:%M";
            }
            else if (span.TotalDays <= 31)
            {
                unit = "day";
                interval = Math.Max(1, (int)Math.Ceiling(span.TotalDays / 10));
                format = "%m/%d";
            }
            else
            {
                unit = "month";
                interval = Math.Max(1, (int)Math.Ceiling(span.TotalDays / 30 / 12));
                format = "%y/%m";
            }
        }

        /// <summary>
        /// Axis of a sensor history chart: as SetChartXaxisTime, with the time shown down to the
        /// merge period.
        /// </summary>
        public static void SetChartXaxisTimeInDevicePage(TimeSpan span, MergeType merge, out string unit, out int interval, out string format)
        {
            SetChartXaxisTime(span, out unit, out interval, out format);
            if (merge == MergeType.Half && unit != "hour")
            {
                format = "%m/%d %h:%M";
            }
        }

        /// <summary>
        /// Gives a dashboard line chart its series and the axis of the chosen time span ending at
        /// the last sample (the real-time view spans one hour).
        /// </summary>
        public static void SetDashboardAreaLineData(DropDownList timeSpanList, List<ChartData> series, BaseChartControl chart, DateTime lastTime)
        {
            DataTimeSpan span;
            Enum.TryParse(timeSpanList.SelectedValue, out span);
            DateTime start;
            switch (span)
            {
                case DataTimeSpan.D1: start = lastTime.AddDays(-1); break;
                case DataTimeSpan.D7: start = lastTime.AddDays(-7); break;
                case DataTimeSpan.M1: start = lastTime.AddMonths(-1); break;
                case DataTimeSpan.M3: start = lastTime.AddMonths(-3); break;
                case DataTimeSpan.M6: start = lastTime.AddMonths(-6); break;
                case DataTimeSpan.Y1: start = lastTime.AddYears(-1); break;
                default: start = lastTime.AddHours(-1); break;
            }
            string unit;
            int interval;
            string format;
            SetChartXaxisTime(lastTime - start, out unit, out interval, out format);
            chart.ChartOptions.TimeIntervalUnit = unit;
            chart.ChartOptions.TimeIntervalValue = interval;
            chart.ChartOptions.Timeformat = format;
            chart.ChartOptions.IsShowXaxis = true;
            chart.DataSource = ListToJson(series);
        }

        /// <summary>
        /// Tooltip of a port's bar in the top-ten traffic chart.
        /// </summary>
        public static string GetPortTrafficBarChartTooltip(string devId, int portIndex, string portName, double? rxTfc = null, double? txTfc = null, string tfcUnit = "")
        {
            StringBuilder tooltip = new StringBuilder(string.Format(CultureInfo.CurrentCulture, "{0}: {1}", Resources.Messages.DashTopTenTfc_port, ShowNullText(portName)));
            if (rxTfc.HasValue)
            {
                tooltip.AppendFormat(CultureInfo.CurrentCulture, ", {0}: {1}{2}", Resources.Messages.Global_RX, rxTfc.Value, tfcUnit);
            }
            if (txTfc.HasValue)
            {
                tooltip.AppendFormat(CultureInfo.CurrentCulture, ", {0}: {1}{2}", Resources.Messages.Global_TX, txTfc.Value, tfcUnit);
            }
            return tooltip.ToString();
        }

        #endregion
    }
}
