/*
 * Serves one saved report result, either as a file download or as an on-page view made of grids.
 * InitializeCulture runs before Page_Load and picks the culture. Page_Load then does one of three
 * things: it returns early with a CSV built by downloadCsv, returns early with a PDF, or, on the
 * first GET only, calls InitData. InitData checks the query string, stores the result in ViewState
 * and hands off to DetailView, which binds one grid for each statistic type and hides the rest.
 * Both the CSV and the grid paths look up result, result data and report definition through the
 * shared client field.
 */
using RennoNor.MitaLix.CoreServerWeb.Common;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Report
{
    public partial class TopnDetail : Page
    {
        /// <summary>
        /// Shared device manager client from DataPool; every report, result and result-data lookup
        /// on this page goes through it.
        /// </summary>
        DeviceManagerClient client = DataPool.DevClient;
        /// <summary>
        /// Cultures the lang query parameter may select in InitializeCulture; any other value falls
        /// through to the cookie or the default.
        /// </summary>
        List<string> langs = new List<string> { "en-us", "zh-cn", "zh-tw" };
        protected void Page_Load(object sender, EventArgs e)
        {
            // The download branch is checked on every request, postbacks included, and returns
            // before InitData, so no grid is bound for a download. The match is case-sensitive, so
            // only the exact string "true" triggers it.
            if (!string.IsNullOrEmpty(Request.QueryString["download"]) && Request.QueryString["download"] == "true")
            {
                var id = Request.QueryString["id"];
                // t=csv selects CSV; a missing or different t falls through to the PDF download.
                if (Request.QueryString["t"]=="csv")
                {
                    downloadCsv(Response, id);
                    return;
                }
                // This passes true as the last argument, while btnDownload_Click passes false for
                // the same id.
                CommonMethods.UrlDownloadPdfFile(this.Page, id, "", true);
                return;
            }
            if (!IsPostBack)
            {
                InitData();
            }
        }
        /// <summary>
        /// Builds the CSV text section by section. Each section is a localized title line, then
        /// rows from GetCSVString, then a line holding only a comma. The text is sent through
        /// UrlDownloadCsvFile.
        /// </summary>
        private void downloadCsv(HttpResponse response, string id)
        {
            var reportResult = client.GetReportResultInfoById(id);

            var sb = new System.Text.StringBuilder();
            // Chained lookups go from result, to data by result._id, to report by ReportId. If any
            // step yields null, the builder stays empty and the fallback skeleton below is written
            // instead.
            var reportResultData = reportResult == null ? null : client.GetReportResultDataInfoByResultId(reportResult._id);
            if (reportResultData != null)
            {
                var report = client.GetReportInfoById(reportResult.ReportId);
                if (report != null)
                {
                    // A null list becomes an empty one, so the section still gets its title
                    // whenever CPU is among the selected types.
                    var list1 = reportResultData.CpuUtilizationList ?? new List<DashBoardSensorData>();
                    // A section appears only if its type is in StatisticTypeList. The output order
                    // is fixed (CPU, memory, response time, error packets, RX, TX), whatever order
                    // the list has.
                    if (report.StatisticTypeList.Contains(StatisticType.CpuUtilization))
                    {
                        string text1 = Resources.Messages.Report_CpuUtilization;
                        sb.Append(string.Format("{0},\r\n", text1));
                        // Keys are property names of DashBoardSensorData and values are the
                        // localized column headers, so only these three columns are exported.
                        var csvData = CommonMethods.GetCSVString(list1, new Dictionary<string, string>()
                        { {"DevName", Resources.Messages.Global_DHeader_SysName }, 
                            {"DevIP",   Resources.Messages.Global_DHeader_IP},
                            {"SensorValue", Resources.Messages.Global_Percentage} });
                        // The trailing "\r\n,\r\n" ends the section and writes the single-comma
                        // separator line before the next title.
                        sb.Append(string.Format("{0}\r\n,\r\n", csvData));
                    }
                    var list2 = reportResultData.MemoryUtilizationList ?? new List<DashBoardSensorData>();
                    if (report.StatisticTypeList.Contains(StatisticType.MemoryUtilization))
                    {
                        string text2 = Resources.Messages.Report_MemoryUtilization;
                        sb.Append(string.Format("{0},\r\n", text2));
                        var csvData = CommonMethods.GetCSVString(list2, new Dictionary<string, string>()
                        { { "DevName", Resources.Messages.Global_DHeader_SysName }, 
                            {"DevIP",   Resources.Messages.Global_DHeader_IP},
                            {"SensorValue", Resources.Messages.Global_Percentage}});
                        sb.Append(string.Format("{0}\r\n,\r\n", csvData));
                    }
                    var list3 = reportResultData.ResponseTimeList ?? new List<DashBoardSensorData>();
                    if (report.StatisticTypeList.Contains(StatisticType.ReponseTime))
                    {
                        string text3 = Resources.Messages.Report_ReponseTime;
                        sb.Append(string.Format("{0},\r\n", text3));
                        var csvData = CommonMethods.GetCSVString(list3, new Dictionary<string, string>()
                        { { "DevName", Resources.Messages.Global_DHeader_SysName }, 
                            {"DevIP", Resources.Messages.Global_DHeader_IP },
                            {"SensorValue", Resources.Messages.DashTopTenResp_responseTimems }});
                        sb.Append(string.Format("{0}\r\n,\r\n", csvData));
                    }
                    // The wire lists get no ?? here. The null-and-Any check below leaves list71n
                    // empty instead, so the section still gets its title and whatever GetCSVString
                    // yields for an empty list.
                    var list7 = reportResultData.WireErrorPacketList;
                    if (report.StatisticTypeList.Contains(StatisticType.WireErrorPacket))
                    {
                        string text7 = Resources.Messages.Report_WireErrorPacket;
                        sb.Append(string.Format("{0},\r\n", text7));
                        var list71n = new List<TopnData>();
                        if (list7 != null && list7.Any())
                        {
                            foreach (var item in list7)
                            {
                                var strArr = item.Caption.Split(new[] { Constant.SplitMark },
                                    StringSplitOptions.RemoveEmptyEntries).ToList();
                                TopnData m = new TopnData();
                                m.devName = strArr[0];
                                m.IP = strArr[1];
                                m.devPort = strArr[2];
                                // RX, TX and Total are turned into display strings by
                                // GetDynamicTfcValueString with the flag true, so the CSV carries
                                // formatted text, not raw numbers.
                                m.RX = CommonMethods.GetDynamicTfcValueString(item.RX, true);
                                m.TX = CommonMethods.GetDynamicTfcValueString(item.TX, true);
                                m.Total = CommonMethods.GetDynamicTfcValueString(item.Total, true);
                                list71n.Add(m);
                            }
                        }
                        // Six columns in this order; the keys must match the TopnData property
                        // names exactly.
                        var csvData = CommonMethods.GetCSVString(list71n, new Dictionary<string, string>()
                        { { "devName", Resources.Messages.Global_DHeader_SysName }, 
                          { "IP", Resources.Messages.Global_DHeader_IP}, 
                          { "devPort", Resources.Messages.DashTopTenTfc_port }, 
                          { "RX", Resources.Messages.DashTopTenTfc_RXpps }, 
                          { "TX", Resources.Messages.DashTopTenTfc_TXpps }, 
                          { "Total", Resources.Messages.DashTopTenTfc_Totalpps }});
                        sb.Append(string.Format("{0}\r\n,\r\n", csvData));
                    }
                    // The RX section fills only RX, leaving TX and Total null, and its header map
                    // exports just four columns.
                    var list10 = reportResultData.WireThroughputRxList;
                    if (report.StatisticTypeList.Contains(StatisticType.WireThroughputRX))
                    {
                        string text10 = Resources.Messages.Report_WireThroughputRX;
                        sb.Append(string.Format("{0},\r\n", text10));
                        var list10n = new List<TopnData>();
                        if (list10 != null && list10.Any())
                        {
                            foreach (var item in list10)
                            {
                                var strArr = item.Caption.Split(new[] { Constant.SplitMark },
                                    StringSplitOptions.RemoveEmptyEntries).ToList();
                                TopnData m = new TopnData();
                                m.devName = strArr[0];
                                m.IP = strArr[1];
                                m.devPort = strArr[2];
                                m.RX = CommonMethods.GetDynamicTfcValueString(item.RX, true);
                                list10n.Add(m);
                            }
                        }
                        var csvData = CommonMethods.GetCSVString(list10n, new Dictionary<string, string>()
                        { { "devName", Resources.Messages.Global_DHeader_SysName }, 
                          {  "IP", Resources.Messages.Global_DHeader_IP},
                          {  "devPort", Resources.Messages.DashTopTenTfc_port}, 
                          {  "RX", Resources.Messages.DashTopTenTfc_RXpps}});
                        sb.Append(string.Format("{0}\r\n,\r\n", csvData));
                    }
                    // Mirrors the RX section for transmit values; only TX is filled on each row.
                    var list13 = reportResultData.WireThroughputTxList;
                    if (report.StatisticTypeList.Contains(StatisticType.WireThroughputTX))
                    {
                        string text13 = Resources.Messages.Report_WireThroughputTX;
                        sb.Append(string.Format("{0},\r\n", text13));
                        var list13n = new List<TopnData>();
                        if (list13 != null && list13.Any())
                        {
                            foreach (var item in list13)
                            {
                                var strArr = item.Caption.Split(new[] { Constant.SplitMark },
                                    StringSplitOptions.RemoveEmptyEntries).ToList();
                                TopnData m = new TopnData();
                                m.devName = strArr[0];
                                m.IP = strArr[1];
                                m.devPort = strArr[2];
                                m.TX = CommonMethods.GetDynamicTfcValueString(item.TX, true);
                                list13n.Add(m);
                            }
                        }
                        var csvData = CommonMethods.GetCSVString(list13n, new Dictionary<string, string>()
                         { { "devName", Resources.Messages.Global_DHeader_SysName },
                           { "IP", Resources.Messages.Global_DHeader_IP},
                           { "devPort", Resources.Messages.DashTopTenTfc_port}, 
                           { "TX", Resources.Messages.DashTopTenTfc_TXpps}});
                        // The last section has no trailing separator, so the file does not end
                        // with a comma line.
                        sb.Append(string.Format("{0}", csvData));
                    }
                }
            }

            var result_str = sb.ToString();
            // The builder is empty when a lookup failed or the report selects none of the six
            // types. In that case the CSV is a skeleton holding all six titles with no rows, each
            // but the last followed by a comma line.
            if (string.IsNullOrEmpty(result_str))
            {

                string s1 = Resources.Messages.Report_CpuUtilization;
                sb.Append(string.Format("{0},\r\n,\r\n", s1));
                string s2 = Resources.Messages.Report_MemoryUtilization;
                sb.Append(string.Format("{0},\r\n,\r\n", s2));
                string s3 = Resources.Messages.Report_ReponseTime;
                sb.Append(string.Format("{0},\r\n,\r\n", s3));
                string s4 = Resources.Messages.Report_WireErrorPacket;
                sb.Append(string.Format("{0},\r\n,\r\n", s4));
                string s5 = Resources.Messages.Report_WireThroughputRX;
                sb.Append(string.Format("{0},\r\n,\r\n", s5));
                string s6 = Resources.Messages.Report_WireThroughputTX;
                sb.Append(string.Format("{0}", s6));

                result_str = sb.ToString();
            }
            // The download is named after the result, or "report" when the result lookup returned
            // null.
            CommonMethods.UrlDownloadCsvFile(response, reportResult == null ? "report" : reportResult.Name, result_str);

        }
        /// <summary>
        /// Postback handler for the PDF button. It reads the id from the query string again, not
        /// from ViewState, and passes false as the last argument.
        /// </summary>
        protected void btnDownload_Click(object sender, EventArgs e)
        {
            var id = Request.QueryString["id"];
            CommonMethods.UrlDownloadPdfFile(this.Page, id, "", false);
        }
        /// <summary>
        /// Runs only on the first GET. A missing id hides both buttons and renders nothing further.
        /// showbtn=false hides both buttons but still renders the detail. An unknown result hides
        /// only the PDF button.
        /// </summary>
        private void InitData()
        {
            string id = Request.QueryString["id"];
            if (string.IsNullOrEmpty(id))
            {
                btnDownload.Visible = false;
                btnDownloadCsv.Visible = false;
                return;
            }
            id = Server.HtmlDecode(Server.HtmlEncode(id));
            var showbtn = Request.QueryString["showbtn"];
            if (!string.IsNullOrEmpty(showbtn) && showbtn == "false")
            {
                btnDownload.Visible = false;
                btnDownloadCsv.Visible = false;
            }
            ReportResultInfo reportResult = client.GetReportResultInfoById(id);
            // Only the PDF button is hidden here, so the CSV button stays visible unless showbtn
            // hid it. A CSV download for this id yields the skeleton file named "report".
            if (reportResult == null)
            {
                btnDownload.Visible = false;
                return;
            }
            this.Title = reportResult.Name;
            // The path joins the folder from ReadReportPdfTempFiles with a backslash and
            // "<_id>.pdf". Example: folder C:\tmp and _id abc give C:\tmp\abc.pdf.
            var filePath = string.Format("{0}\\{1}.pdf", client.ReadReportPdfTempFiles(), reportResult._id);
            // Objects kept in ViewState must be serializable, so ReportResultInfo has to stay that
            // way while it is stored here.
            this.ViewState["reportResult"] = reportResult;
            this.ViewState["filePath"] = filePath;
            this.ViewState["fileName"] = reportResult.Name;
            DetailView(reportResult);
        }

        /// <summary>
        /// Sets the title label, then repeats the lookups used by the CSV path. If data or report
        /// is missing, it returns with every panel still visible, the grids unbound, and the
        /// ready_to_print script not registered.
        /// </summary>
        private void DetailView(ReportResultInfo reportResult)
        {
            lbTitle.Text = reportResult.Name;
            var reportResultData = client.GetReportResultDataInfoByResultId(reportResult._id);
            if (reportResultData == null)
            {
                return;
            }
            var report = client.GetReportInfoById(reportResult.ReportId);
            if (report == null)
            {
                return;
            }
            // For each type, the grid is bound when the type is selected; otherwise its
            // surrounding panel is hidden, so the page shows only the sections the report asked
            // for.
            var list1 = reportResultData.CpuUtilizationList ?? new List<DashBoardSensorData>();

            if (report.StatisticTypeList.Contains(StatisticType.CpuUtilization))
            {
                GridCpu.DataSource = list1;
                GridCpu.DataBind();
            }
            else
            {
                wireCpuPanel.Visible = false;
            }
            var list2 = reportResultData.MemoryUtilizationList ?? new List<DashBoardSensorData>();
            if (report.StatisticTypeList.Contains(StatisticType.MemoryUtilization))
            {
                GridMemory.DataSource = list2;
                GridMemory.DataBind();
            }
            else
            {
                wireMemoryPanel.Visible = false;
            }
            var list3 = reportResultData.ResponseTimeList ?? new List<DashBoardSensorData>();
            if (report.StatisticTypeList.Contains(StatisticType.ReponseTime))
            {
                GridPing.DataSource = list3;
                GridPing.DataBind();
            }
            else
            {
                wireReponseTimePanel.Visible = false;
            }
            var list7 = reportResultData.WireErrorPacketList;
            if (report.StatisticTypeList.Contains(StatisticType.WireErrorPacket))
            {
                var list7n = new List<TopnData>();
                // Same caption parsing and value formatting as the CSV error-packet section, with
                // the same requirement that each caption yields three non-empty parts.
                if (list7 != null && list7.Any())
                {
                    foreach (var item in list7)
                    {
                        var strArr = item.Caption.Split(new[] { Constant.SplitMark },
                            StringSplitOptions.RemoveEmptyEntries).ToList();
                        TopnData m = new TopnData();
                        m.devName = strArr[0];
                        m.IP = strArr[1];
                        m.devPort = strArr[2];
                        m.RX = CommonMethods.GetDynamicTfcValueString(item.RX, true);
                        m.TX = CommonMethods.GetDynamicTfcValueString(item.TX, true);
                        m.Total = CommonMethods.GetDynamicTfcValueString(item.Total, true);
                        list7n.Add(m);
                    }
                }
                GridErrorPacket.DataSource = list7n;
                GridErrorPacket.DataBind();
            }
            else
            {
                wireErrorPacketPanel.Visible = false;
            }
            var list10 = reportResultData.WireThroughputRxList;
            if (report.StatisticTypeList.Contains(StatisticType.WireThroughputRX))
            {
                // Like the CSV, RX rows carry only name, IP, port and RX; the grid's own columns
                // decide which of these are shown.
                var list10n = new List<TopnData>();
                if (list10 != null && list10.Any())
                {
                    foreach (var item in list10)
                    {
                        var strArr = item.Caption.Split(new[] { Constant.SplitMark },
                            StringSplitOptions.RemoveEmptyEntries).ToList();
                        TopnData m = new TopnData();
                        m.devName = strArr[0];
                        m.IP = strArr[1];
                        m.devPort = strArr[2];
                        m.RX = CommonMethods.GetDynamicTfcValueString(item.RX, true);

                        list10n.Add(m);
                    }
                }
                GridRX.DataSource = list10n;
                GridRX.DataBind();
            }
            else
            {
                wireThroughputRxPanel.Visible = false;
            }
            var list13 = reportResultData.WireThroughputTxList;
            if (report.StatisticTypeList.Contains(StatisticType.WireThroughputTX))
            {
                var list13n = new List<TopnData>();
                if (list13 != null && list13.Any())
                {
                    foreach (var item in list13)
                    {
                        var strArr = item.Caption.Split(new[] { Constant.SplitMark },
                            StringSplitOptions.RemoveEmptyEntries).ToList();
                        TopnData m = new TopnData();
                        m.devName = strArr[0];
                        m.IP = strArr[1];
                        m.devPort = strArr[2];
                        m.TX = CommonMethods.GetDynamicTfcValueString(item.TX, true);
                        list13n.Add(m);
                    }
                }
                GridTX.DataSource = list13n;
                GridTX.DataBind();
            }
            else
            {
                wireThroughputTxPanel.Visible = false;
            }
            // Sets window.status to 'ready_to_print' on the client. It is reached only after every
            // lookup succeeded and all selected grids are bound.
            ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(),
                                CommonMethods.GetUniqueScriptName(),
                                "window.status = 'ready_to_print';", true);
        }

        /// <summary>
        /// Moves the header row into the table head so the rendered table has a thead element.
        /// HeaderRow is null when the grid was never bound, for example after the early return in
        /// DetailView.
        /// </summary>
        protected void GridRX_PreRender(object sender, EventArgs e)
        {
            if (GridRX.HeaderRow != null)
                GridRX.HeaderRow.TableSection = TableRowSection.TableHeader;
        }

        /// <summary>
        /// Same thead handling for the error-packet grid; the CPU, memory and ping grids get no
        /// such handler here.
        /// </summary>
        protected void GridErrorPacket_PreRender(object sender, EventArgs e)
        {
            if (GridErrorPacket.HeaderRow != null)
                GridErrorPacket.HeaderRow.TableSection = TableRowSection.TableHeader;
        }

        /// <summary>
        /// Same thead handling for the transmit grid.
        /// </summary>
        protected void GridTX_PreRender(object sender, EventArgs e)
        {
            if (GridTX.HeaderRow != null)
                GridTX.HeaderRow.TableSection = TableRowSection.TableHeader;
        }
        /// <summary>
        /// Runs before Page_Load, so the resource strings used above are already in the chosen
        /// culture. The lang query parameter wins only if it is one of the three listed cultures;
        /// otherwise the cookie is used, and then en-us. For example, lang=fr-fr is skipped in
        /// favour of the cookie.
        /// </summary>
        protected override void InitializeCulture()
        {
            var qLang = Request.QueryString["lang"];

            if (!string.IsNullOrEmpty(qLang) && langs.Contains(qLang))
            {
                CommonMethods.SetCurrentCulture(qLang);
                return;
            }
            // A cookie value is passed on without the check against langs that the query value
            // gets.
            var cLang = Preferences.LoadLanguageFromCookie();
            if (cLang != null)
            {
                CommonMethods.SetCurrentCulture(cLang);
                return;
            }
            CommonMethods.SetCurrentCulture("en-us");
        }

        /// <summary>
        /// Row model for the wire grids and the CSV. Its property names are the keys used by the
        /// GetCSVString header maps and the grid bindings, and its traffic values are already
        /// formatted strings.
        /// </summary>
        private class TopnData
        {
            public string devName { get; set; }

            public string IP { get; set; }

            public string devPort { get; set; }

            public string RX { get; set; }

            public string TX { get; set; }

            public string Total { get; set; }
        }
    }
}
