/*
 * Shows generated report results for one report kind in a searchable, sortable, paged grid. Every
 * rebind goes through CommonPagerPeriod.DataBind, and the host page supplies the pager's retrieve
 * delegate through PeriodRetrieve. ReportKindAttr lives in view state and is read during row
 * binding. It decides which cells are shown and which detail page the view and download links
 * point to. The delete button posts back with the result id as the event argument, which
 * LbtnDel_Click reads to delete the result and rebind.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Web;
using RennoNor.MitaLix.CoreServerWeb.Common;
using Resources;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class ReportResultList : System.Web.UI.UserControl
    {
        /// <summary>
        /// Shared client taken from DataPool; used only by LbtnDel_Click to delete a report result.
        /// </summary>
        private DeviceManagerClient client = DataPool.DevClient;
        /// <summary>
        /// Rebuilt by SetNoExactSearchConditional on every load, since it is passed by ref there.
        /// ResetSearch nulls it, and the host can read or replace it through SearchPeriod.
        /// </summary>
        private SearchHelper searchPeriod;
        public ReportKind ReportKindAttr
        {
            get
            {
                // Stored in ViewState, so the kind set by the host survives postbacks. It is
                // parsed back from its string form, and an unset kind reads as None.
                if (ViewState["ReportKind"] != null)
                {
                    return (ReportKind)Enum.Parse(
                        typeof(ReportKind), ViewState["ReportKind"].ToString());
                }
                return ReportKind.None;
            }
            set { ViewState["ReportKind"] = value; }
        }

        #region "Events"

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Runs on every request, postbacks included. When the search control has a current
            // field, only that field is searched; otherwise both keys from GetSearchFields (Name
            // and CreateTime) are searched.
            CommonMethods.SetNoExactSearchConditional(ref searchPeriod, SearchCtrlPeriod, grvList,
                !string.IsNullOrEmpty(SearchCtrlPeriod.CurrSearchField) ? new List<string>() { SearchCtrlPeriod.CurrSearchField } :
                    GetSearchFields().Keys.ToList());

            // The pager is pointed at grvList on every request, before the first-load bind below
            // and before any event handler rebinds.
            CommonPagerPeriod.Target = grvList;
            // Only the first request sets the default CreateTime sort, fills the search field list
            // and binds. Postbacks keep the grid state from view state and rebind only in event
            // handlers.
            if (!IsPostBack)
            {
                CommonMethods.SetGridSortDefaultValue(grvList, "CreateTime", false);
                SearchCtrlPeriod.InitializeSingleSearch(GetSearchFields(), "TaskName", true);
                CommonPagerPeriod.DataBind(false);
            }
        }

        private Dictionary<string, string> GetSearchFields()
        {
            // Keys are the field names the search works on, and values are their localized labels.
            // A new dictionary is built on each call.
            return new Dictionary<string, string>()
            {
                { "Name", Resources.Messages.Global_Name }
                , { "CreateTime", Resources.Messages.TaskView_createTime }
            };
        }

        protected void grvList_Sorting(object sender, GridViewSortEventArgs e)
        {
            // The new sort is written through searchPeriod by ref, and then the grid is rebound
            // with it.
            CommonMethods.SetGridSortingValue(grvList, ref searchPeriod, e);
            CommonPagerPeriod.DataBind(false);
        }

        protected void GridReport_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            GridViewRow row = e.Row;
            // For Inventory, cells 4 to 6 are hidden on both data rows and the empty-data row, and
            // the CSS class is cleared on cells 3 and 7. This keeps the empty row's layout
            // matching the data rows.
            if (row.RowType == DataControlRowType.EmptyDataRow || row.RowType == DataControlRowType.DataRow)
            {
                if (ReportKindAttr == ReportKind.Inventory)
                {
                    row.Cells[4].Visible = false;
                    row.Cells[5].Visible = false;
                    row.Cells[6].Visible = false;
                    row.Cells[7].CssClass = "";
                    row.Cells[3].CssClass = "";
                }
            }

            

            if (row.RowType == DataControlRowType.DataRow)
            {
                HiddenField h_ID = e.Row.FindControl("h_id") as HiddenField;
                HyperLink hlView = row.FindControl("hlView") as HyperLink;

                ((GridView)grvList).Columns[6].Visible = !(ReportKindAttr == ReportKind.Syslog);
                // Falls back to the PDF download page; WireTraffic, Syslog, TopN and Inventory
                // each get their own detail page.
                string sViewUrl = "DownLoadPDF.aspx";
                if (ReportKindAttr == ReportKind.WireTraffic)
                {
                    sViewUrl = "WiredTrafficDetail.aspx";
                }
                else if (ReportKindAttr == ReportKind.Syslog)
                {
                    sViewUrl = "SyslogDetail.aspx";
                }
                else if (ReportKindAttr == ReportKind.TopN)
                {
                    sViewUrl = "TopnDetail.aspx";
                }
                else if (ReportKindAttr == ReportKind.Inventory)
                {
                    sViewUrl = "InventoryDetail.aspx";
                }
                hlView.NavigateUrl = Server.HtmlDecode(Server.HtmlEncode(CommonMethods.GetNavigateUrl(
                    Constant.Report,
                    sViewUrl,
                    "id", h_ID.Value, true)));


                // sViewUrl is reused to hold the download address. The parameter name carries
                // download=true ahead of id, so the same page gets both flags.
                sViewUrl = Server.HtmlDecode(Server.HtmlEncode(CommonMethods.GetNavigateUrl(
                    Constant.Report,
                    sViewUrl,
                    "download=true&id", h_ID.Value, false)));


                LinkButton lbtnDownload = row.FindControl("lbtnDownload") as LinkButton;

                // The client script stops event propagation, writes the download address into the
                // hidden input inside downloadViewDiv, and opens that div as a sub window.
                lbtnDownload.OnClientClick = string.Format("stopPP(arguments[0]);$(\"div#downloadViewDiv div#downloadHideUrlDiv :input[type='hidden']\").val(\"{0}\");subWindowShow(\"{1}\", \"Download Report\", \"\", \"\");"
                                                           , sViewUrl
                                                           , "downloadViewDiv");
                
                LinkButton lbtnPeroidDel = row.FindControl("LbtnPeriodDel") as LinkButton;
                // Read-only users never see the delete button. For everyone else, the click shows
                // a confirmation, and on confirm it calls DoPostBack with the button's client id
                // and the row's result id, which LbtnDel_Click reads back.
                lbtnPeroidDel.Visible = !CommonMethods.IsUserPrivRO;
                lbtnPeroidDel.OnClientClick = String.Format("stopPP(arguments[0]);return ShowMsg('{0}',this,'specificSure',\"DoPostBack('{1}','{2}')\");"
                                                                  , Resources.Messages.Report_ReportDelete
                                                                  , lbtnPeroidDel.ClientID
                                                                  , h_ID.Value);

                Label lblDisplayModeTable = e.Row.FindControl("lblDisplayModeTable") as Label;
                // The bound table flag "True" becomes localized text. Any other value stays as
                // bound, so "False" can still be seen by the chart check below.
                if (lblDisplayModeTable.Text == "True")
                {
                    lblDisplayModeTable.Text = Resources.Messages.Report_DisplayModeTable;
                }

                if (ReportKindAttr == ReportKind.WireTraffic)
                {
                    HiddenField h_DisplayModeChart = e.Row.FindControl("h_DisplayModeChart") as HiddenField;
                    // For WireTraffic, a chart flag replaces a "False" table flag or is appended
                    // after the table text. For example, table True and chart True gives
                    // "Table/Chart" in localized words.
                    if (h_DisplayModeChart.Value == "True")
                    {
                        if (lblDisplayModeTable.Text == "False")
                        {
                            lblDisplayModeTable.Text = Resources.Messages.Report_DisplayModeChart;
                        }
                        else
                        {
                            lblDisplayModeTable.Text = lblDisplayModeTable.Text + "/" + Resources.Messages.Report_DisplayModeChart;
                        }
                    }

                }

                //DataTimeSpan
                Label lblMergeType = e.Row.FindControl("lblMergeType") as Label;
                // Non-TopN reports label the row with their merge interval, and one-minute data is
                // always shown as a table. TopN rows instead use the hidden DataTimeSpan value. In
                // both cases, values that match no branch keep their bound text.
                if (ReportKindAttr != ReportKind.TopN)
                {
                    if (lblMergeType.Text == MergeType.Half.ToString())
                    {
                        lblMergeType.Text = Resources.Messages.DevicePageSensorDataTab_30Min;
                    }
                    else if (lblMergeType.Text == MergeType.TwoH.ToString())
                    {
                        lblMergeType.Text = Resources.Messages.DevicePageSensorDataTab_2Hour;
                    }
                    else if (lblMergeType.Text == MergeType.Day.ToString())
                    {
                        lblMergeType.Text = Resources.Messages.DevicePageSensorDataTab_1Day;
                    }
                    else if (lblMergeType.Text == MergeType.OneMin.ToString())
                    {
                        lblMergeType.Text = Resources.Messages.DevicePageSensorDataTab_1Min;
                        lblDisplayModeTable.Text = Resources.Messages.Report_DisplayModeTable;
                    }
                }
                else
                {
                    HiddenField h_DataTimeSpan = e.Row.FindControl("h_DataTimeSpan") as HiddenField;

                    if (h_DataTimeSpan.Value == DataTimeSpan.D1.ToString())
                    {
                        lblMergeType.Text = Resources.Messages.Global_1D;
                    }
                    else if (h_DataTimeSpan.Value == DataTimeSpan.D7.ToString())
                    {
                        lblMergeType.Text = Resources.Messages.Global_7D;
                    }
                    else if (h_DataTimeSpan.Value == DataTimeSpan.M1.ToString())
                    {
                        lblMergeType.Text = Resources.Messages.Global_1M;
                    }
                    else if (h_DataTimeSpan.Value == DataTimeSpan.M3.ToString())
                    {
                        lblMergeType.Text = Resources.Messages.Global_3M;
                    }
                    else if (h_DataTimeSpan.Value == DataTimeSpan.M6.ToString())
                    {
                        lblMergeType.Text = Resources.Messages.Global_6M;
                    }
                    else if (h_DataTimeSpan.Value == DataTimeSpan.RT.ToString())
                    {
                        lblMergeType.Text = Resources.Messages.Global_RT;
                    }
                    else if (h_DataTimeSpan.Value == DataTimeSpan.Y1.ToString())
                    {
                        lblMergeType.Text = Resources.Messages.Global_1Y;
                    }
                }
                //hf_ReportState
                //ImgOverdue
                HiddenField hf_ReportState = e.Row.FindControl("h_ReportState") as HiddenField;
                Image imgOverdue = e.Row.FindControl("ImgOverdue") as Image;
                // An overdue result shows the overdue image and hides both view and download. Any
                // other state, or a missing hidden field, shows them.
                if (hf_ReportState != null && hf_ReportState.Value == ReportState.Overdue.ToString())
                {
                    imgOverdue.Visible = true;
                    hlView.Visible = false;
                    lbtnDownload.Visible = false;
                }
                else
                {
                    imgOverdue.Visible = false;
                    hlView.Visible = true;
                    lbtnDownload.Visible = true;
                }
            }
        }

        protected void lbtnDoadloadPdf_Click(object sender, EventArgs e)
        {
        }

        protected void LbtnDel_Click(object sender, EventArgs e)
        {
            // The result id comes from the event argument set by the delete button's DoPostBack
            // call.
            string itemID = Request.Form[Constant.__EVENTARGUMENT];
            client.DeleteReportResultInfo(itemID);
            // Walks up two naming containers, from button to row to grid, so the notice script is
            // registered against the grid.
            GridView parentGridView = (((sender as LinkButton).NamingContainer).NamingContainer) as GridView;
            parentGridView.ClientID.ToString();
            // Rebinds after the delete so the removed row disappears before the notice message
            // appears.
            CommonPagerPeriod.DataBind(true);

            System.Web.UI.ScriptManager.RegisterStartupScript(parentGridView, parentGridView.GetType(),
                                                      CommonMethods.GetUniqueScriptName(), String.Format("ShowMsg('{0}','','notice');", Resources.Messages.Global_DeleteMsg), true);


        }

        public void Search_Click(object sender, EventArgs e)
        {
            (sender as LinkButton).ClientID.ToString();
            // Rebinds with whatever search searchPeriod built during OnLoad on this postback.
            CommonPagerPeriod.DataBind(false);
        }

        #endregion

        public void ClearGridSortInfo()
        {
            // Clears the stored sort and then puts back the default CreateTime sort used on first
            // load.
            CommonMethods.ClearGridSortValue(grvList);
            CommonMethods.SetGridSortDefaultValue(grvList, "CreateTime", false);
        }

        /// <summary>
        /// Also empties the search text, hides the search and close buttons, and drops
        /// searchPeriod. OnLoad rebuilds searchPeriod on the next request.
        /// </summary>
        public void ResetSearch()
        {
            ClearGridSortInfo();
            SearchCtrlPeriod.SearchValue = string.Empty;
            SearchCtrlPeriod.SetSearchAndCloseVisibleStatus(false, false);
            searchPeriod = null;
        }

        protected void lbtnReloadList_Click(object sender, EventArgs e)
        {
            CommonPagerPeriod.DataBind(false);
        }

        /// <summary>
        /// Only settable from outside; it passes the delegate straight to the pager.
        /// </summary>
        public CommonTools.CommonPager.RetrieveDelegate PeriodRetrieve
        {
            private get
            {
                return CommonPagerPeriod.Retrieve;
            }
            set
            {
                CommonPagerPeriod.Retrieve = value;
            }
        }

        public SearchHelper SearchPeriod
        {
            get { return searchPeriod; }
            set { searchPeriod = value; }
        }

        public CommonTools.CommonPager PeriodPager
        {
            get { return CommonPagerPeriod; }
        }

        /// <summary>
        /// Write-only; it shows the count in lblCount.
        /// </summary>
        public int TaskCount
        {
            set
            {
                lblCount.Text = value.ToString();
            }
        }

    }
}
