using RennoNor.MitaLix.CoreServerWeb.Common;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Report
{
    /// <summary>
    /// A syslog report's result: the syslog lines of each device over the report's span (the result data's syslog
    /// lists, one per device), with its PDF and CSV downloads as the other detail pages have them.
    /// </summary>
    public partial class SyslogDetail : Page
    {
        DeviceManagerClient client = DataPool.DevClient;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (Request.QueryString["download"] == "true")
            {
                if (Request.QueryString["t"] == "csv")
                {
                    ReportResultInfo result = client.GetReportResultInfoById(Request.QueryString["id"]);
                    CommonMethods.UrlDownloadCsvFile(Response, result == null ? "report" : result.Name, CommonMethods.GetCSVString(GetRows(result), new Dictionary<string, string>
                    {
                        { "DevName", Resources.Messages.Global_DHeader_SysName }, { "DevIP", Resources.Messages.Global_DHeader_IP }, { "Time", Resources.Messages.TaskView_createTime },
                        { "Severity", Resources.Messages.SysLog_Search_Severity }, { "Message", Resources.Messages.TrapLog_Header_Message }
                    }));
                    return;
                }
                CommonMethods.UrlDownloadPdfFile(this.Page, Request.QueryString["id"], "", true);
                return;
            }
            if (!IsPostBack)
            {
                ReportResultInfo result = client.GetReportResultInfoById(Request.QueryString["id"]);
                btnDownload.Visible = btnDownloadCsv.Visible = result != null && Request.QueryString["showbtn"] != "false";
                if (result == null)
                {
                    return;
                }
                Title = lbTitle.Text = result.Name;
                lbSpan.Text = string.Format("{0:yyyy-MM-dd HH:mm} - {1:yyyy-MM-dd HH:mm}", result.StartTime, result.EndTime);
                GridSyslog.DataSource = GetRows(result);
                GridSyslog.DataBind();
                ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), CommonMethods.GetUniqueScriptName(), "window.status = 'ready_to_print';", true);
            }
        }

        protected void btnDownload_Click(object sender, EventArgs e)
        {
            CommonMethods.UrlDownloadPdfFile(this.Page, Request.QueryString["id"], "", false);
        }

        private List<SyslogRow> GetRows(ReportResultInfo result)
        {
            ReportResultDataInfo data = result == null ? null : client.GetReportResultDataInfoByResultId(result._id);
            Dictionary<string, ReportDevice> devices = (result == null || result.ReportDevices == null ? new List<ReportDevice>() : result.ReportDevices).ToDictionary(d => d._id);
            return (data == null || data.SysLogList == null ? new List<List<SysLogData>>() : data.SysLogList).Where(list => list != null).SelectMany(list => list).Select(log => new SyslogRow
            {
                DevName = devices.ContainsKey(log.DevId) ? devices[log.DevId].Name : log.DevId, DevIP = devices.ContainsKey(log.DevId) ? devices[log.DevId].IP : string.Empty,
                Time = log.ExcTime.ToString("yyyy-MM-dd HH:mm:ss"), Severity = log.Severity.ToString(), Message = log.Message
            }).ToList();
        }

        private class SyslogRow
        {
            public string DevName { get; set; }

            public string DevIP { get; set; }

            public string Time { get; set; }

            public string Severity { get; set; }

            public string Message { get; set; }
        }
    }
}
