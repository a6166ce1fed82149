using RennoNor.MitaLix.CoreServerWeb.Common;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Report
{
    /// <summary>
    /// A wired-traffic report's result: the received, sent and total traffic of each chosen port over the report's
    /// span (the result data's throughput list, one row per device port), with its PDF and CSV downloads as the
    /// other detail pages have them.
    /// </summary>
    public partial class WiredTrafficDetail : Page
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
                        { "devName", Resources.Messages.Global_DHeader_SysName }, { "IP", Resources.Messages.Global_DHeader_IP }, { "devPort", Resources.Messages.DashTopTenTfc_port },
                        { "RX", Resources.Messages.DashTopTenTfc_RXbps }, { "TX", Resources.Messages.DashTopTenTfc_TXbps }, { "Total", Resources.Messages.DashTopTenTfc_Totalbps }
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
                GridTraffic.DataSource = GetRows(result);
                GridTraffic.DataBind();
                ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), CommonMethods.GetUniqueScriptName(), "window.status = 'ready_to_print';", true);
            }
        }

        protected void btnDownload_Click(object sender, EventArgs e)
        {
            CommonMethods.UrlDownloadPdfFile(this.Page, Request.QueryString["id"], "", false);
        }

        private List<TrafficRow> GetRows(ReportResultInfo result)
        {
            ReportResultDataInfo data = result == null ? null : client.GetReportResultDataInfoByResultId(result._id);
            return (data == null || data.WireThroughputRxList == null ? new List<DashBoardTrafficData>() : data.WireThroughputRxList).Select(item =>
            {
                string[] caption = item.Caption.Split(new[] { Constant.SplitMark }, StringSplitOptions.None);
                return new TrafficRow { devName = caption[0], IP = caption[1], devPort = caption[2], RX = item.RX, TX = item.TX, Total = item.Total };
            }).ToList();
        }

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
