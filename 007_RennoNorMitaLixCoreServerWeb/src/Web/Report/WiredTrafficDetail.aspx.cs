/*
 * Turns a wired-traffic report result into grid and CSV rows, one per entry of the result data's
 * WireThroughputRxList, each carrying that entry's RX, TX and Total values.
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
    /// A wired-traffic report's result: the received, sent and total traffic of each chosen port over the report's
    /// span (the result data's throughput list, one row per device port).
    /// </summary>
    public partial class WiredTrafficDetail : ReportResultDetail
    {
        protected override GridView ResultGrid
        {
            get { return GridTraffic; }
        }

        protected override Dictionary<string, string> CsvColumns
        {
            get
            {
                // The keys match TrafficRow's property names exactly, including case (devName,
                // devPort).
                return new Dictionary<string, string>
                {
                    { "devName", Resources.Messages.Global_DHeader_SysName }, { "IP", Resources.Messages.Global_DHeader_IP }, { "devPort", Resources.Messages.DashTopTenTfc_port },
                    { "RX", Resources.Messages.DashTopTenTfc_RXbps }, { "TX", Resources.Messages.DashTopTenTfc_TXbps }, { "Total", Resources.Messages.DashTopTenTfc_Totalbps }
                };
            }
        }

        protected override IEnumerable<object> GetRows(ReportResultInfo result)
        {
            ReportResultDataInfo data = result == null ? null : client.GetReportResultDataInfoByResultId(result._id);
            // A null result, missing data or a null list gives no rows.
            return (data == null || data.WireThroughputRxList == null ? new List<DashBoardTrafficData>() : data.WireThroughputRxList).Select(item =>
            {
                // The caption holds the device name, IP and port joined by Constant.SplitMark,
                // read in that order into the first three columns.
                string[] caption = item.Caption.Split(new[] { Constant.SplitMark }, StringSplitOptions.None);
                return new TrafficRow { devName = caption[0], IP = caption[1], devPort = caption[2], RX = item.RX, TX = item.TX, Total = item.Total };
            }).ToList();
        }

        /// <summary>
        /// The grid and CsvColumns bind to these property names.
        /// </summary>
        private class TrafficRow
        {
            public string devName { get; set; }

            public string IP { get; set; }

            public string devPort { get; set; }

            public double RX { get; set; }

            public double TX { get; set; }

            public double Total { get; set; }
        }
    }
}
