/*
 * Base of report result pages that show one grid. A subclass names the grid, the CSV columns and
 * how a result's rows are built. Page_Load either serves the page or, with download=true, a PDF or
 * CSV file. GetRows feeds both the grid and the CSV, so one row type serves both.
 */
using RennoNor.MitaLix.CoreServerWeb.Common;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Report
{
    /// <summary>
    /// A report result shown as the rows of one grid (the syslog and wired-traffic detail pages), with its PDF and CSV
    /// downloads as the other detail pages have them.
    /// </summary>
    public abstract class ReportResultDetail : Page
    {
        protected DeviceManagerClient client = DataPool.DevClient;

        protected Label lbTitle;

        protected Label lbSpan;

        protected LinkButton btnDownload;

        protected LinkButton btnDownloadCsv;

        /// <summary>The grid of the rows.</summary>
        protected abstract GridView ResultGrid { get; }

        /// <summary>The rows' property names with their CSV captions.</summary>
        protected abstract Dictionary<string, string> CsvColumns { get; }

        /// <summary>
        /// Builds the rows from a result. The CSV path passes null when the id is unknown, and the
        /// method must then return no rows.
        /// </summary>
        protected abstract IEnumerable<object> GetRows(ReportResultInfo result);

        protected void Page_Load(object sender, EventArgs e)
        {
            // Downloads return before the page is filled, so no grid is bound on that request.
            if (Request.QueryString["download"] == "true")
            {
                if (Request.QueryString["t"] == "csv")
                {
                    ReportResultInfo result = client.GetReportResultInfoById(Request.QueryString["id"]);
                    CommonMethods.UrlDownloadCsvFile(Response, result == null ? "report" : result.Name, CommonMethods.GetCSVString(GetRows(result), CsvColumns));
                    return;
                }
                CommonMethods.UrlDownloadPdfFile(this.Page, Request.QueryString["id"], "", true);
                return;
            }
            if (!IsPostBack)
            {
                ReportResultInfo result = client.GetReportResultInfoById(Request.QueryString["id"]);
                // Both buttons show only when the result is found, and never with showbtn=false.
                btnDownload.Visible = btnDownloadCsv.Visible = result != null && Request.QueryString["showbtn"] != "false";
                if (result == null)
                {
                    return;
                }
                Title = lbTitle.Text = result.Name;
                lbSpan.Text = string.Format("{0:yyyy-MM-dd HH:mm} - {1:yyyy-MM-dd HH:mm}", result.StartTime, result.EndTime);
                ResultGrid.DataSource = GetRows(result);
                ResultGrid.DataBind();
                // Sets window.status to ready_to_print once the grid is bound, marking the page as
                // complete.
                ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), CommonMethods.GetUniqueScriptName(), "window.status = 'ready_to_print';", true);
            }
        }

        protected void btnDownload_Click(object sender, EventArgs e)
        {
            CommonMethods.UrlDownloadPdfFile(this.Page, Request.QueryString["id"], "", false);
        }
    }
}
