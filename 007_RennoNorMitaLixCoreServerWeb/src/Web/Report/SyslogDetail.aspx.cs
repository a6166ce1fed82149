/*
 * Turns a syslog report result into flat grid and CSV rows: one row per logged line, taken across
 * the per-device syslog lists of the result data and named after the report's devices.
 */
using RennoNor.MitaLix.CoreServerWeb.Common;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI.WebControls;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Report
{
    /// <summary>
    /// A syslog report's result: the syslog lines of each device over the report's span (the result data's syslog
    /// lists, one per device).
    /// </summary>
    public partial class SyslogDetail : ReportResultDetail
    {
        protected override GridView ResultGrid
        {
            get { return GridSyslog; }
        }

        /// <summary>
        /// The keys must match SyslogRow's property names, because the base class reads rows by
        /// them when it writes the CSV.
        /// </summary>
        protected override Dictionary<string, string> CsvColumns
        {
            get
            {
                return new Dictionary<string, string>
                {
                    { "DevName", Resources.Messages.Global_DHeader_SysName }, { "DevIP", Resources.Messages.Global_DHeader_IP }, { "Time", Resources.Messages.TaskView_createTime },
                    { "Severity", Resources.Messages.SysLog_Search_Severity }, { "Message", Resources.Messages.TrapLog_Header_Message }
                };
            }
        }

        protected override IEnumerable<object> GetRows(ReportResultInfo result)
        {
            ReportResultDataInfo data = result == null ? null : client.GetReportResultDataInfoByResultId(result._id);
            // Devices are keyed by _id; a null result or a null device list gives an empty map.
            Dictionary<string, ReportDevice> devices = (result == null || result.ReportDevices == null ? new List<ReportDevice>() : result.ReportDevices).ToDictionary(d => d._id);
            // Null inner lists are skipped. A log whose device is not among the report devices
            // shows its DevId as the name and an empty IP.
            return (data == null || data.SysLogList == null ? new List<List<SysLogData>>() : data.SysLogList).Where(list => list != null).SelectMany(list => list).Select(log => new SyslogRow
            {
                DevName = devices.ContainsKey(log.DevId) ? devices[log.DevId].Name : log.DevId, DevIP = devices.ContainsKey(log.DevId) ? devices[log.DevId].IP : string.Empty,
                Time = log.ExcTime.ToString("yyyy-MM-dd HH:mm:ss"), Severity = log.Severity.ToString(), Message = log.Message
            }).ToList();
        }

        /// <summary>
        /// The grid and the CSV read these properties by name.
        /// </summary>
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
