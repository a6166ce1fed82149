/*
 * Shows firmware upgrade history in a paged, sortable grid, with a one-field search box and an
 * advanced search panel. On every load, SetSearchConditional rebuilds the `search` helper from the
 * control that raised the postback and from ViewState. The pager's retrieve delegate cg then
 * passes `search` to the device manager client to fetch one page and also feeds those rows to the
 * CSV export. The search mode persists across postbacks in ViewState["search"] and the advanced
 * conditions in ViewState["advSearch"]. Row binding turns each record into device links and a
 * colored result.
 */
using System;
using System.Collections.Generic;
using System.Web;
using RennoNor.MitaLix.CoreServerWeb.Common;
using System.Linq;
using System.Web.UI.WebControls;
using System.Web.UI;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Maintenance
{
    public partial class FirmwareManagement : BasePage
    {
        DeviceManagerClient client = DataPool.DevClient;
        /// <summary>
        /// Not persisted by itself: it is rebuilt on every request by SetSearchConditional, and cg
        /// reads it, so it must be set before any DataBind runs.
        /// </summary>
        SearchHelper search;

        protected override void OnLoad(EventArgs e)
        {
            if (!IsPostBack)
            {
                // The default sort and search field are applied only on the first request, not on
                // postbacks.
                CommonMethods.SetGridSortDefaultValue(dvGrid, "DevName", true);
                SearchControl1.InitializeSingleSearch(GetSearchOrExportFieldDic(), "DevName", true);
            }

            // This must run before CommonPagerCfgMgr.DataBind here and in the event handlers,
            // because the pager's retrieve delegate reads `search`.
            SetSearchConditional();
            
            // The delegate and target are assigned on postbacks too, because the sort and search
            // handlers run later in the request and call DataBind.
            CommonPagerCfgMgr.Retrieve = new CommonTools.CommonPager.RetrieveDelegate(cg);
            CommonPagerCfgMgr.Target = dvGrid;
            if (!IsPostBack)
            {
                Title = Resources.Messages.Site_FirmwareManagement_title;
                CommonPagerCfgMgr.DataBind(false);
                // Users with read-only device privilege do not get the upgrade button.
                LbtnFWUpgrade.Visible=!CommonMethods.IsDevPrivRO;
            }
            // Registered on every load, including asynchronous postbacks, so the ShowAdvSearch
            // script runs again after each partial update.
            ScriptManager.RegisterStartupScript(this, this.GetType(), CommonMethods.GetUniqueScriptName(), "ShowAdvSearch();", true);
            
        }

        /// <summary>
        /// Picks the search mode from the posted __EVENTTARGET. '$' is replaced with '_' so the
        /// posted name can be compared with ClientIDs; for example, "a$b" becomes "a_b". Postbacks
        /// from controls outside the trigger list, such as paging or sorting, leave
        /// ViewState["search"] unchanged, so the last mode carries over.
        /// </summary>
        private void SetSearchConditional()
        {
            string eventTarget = Request.Form[Constant.__EVENTTARGET];
            bool advExactSearch=false;
            if (!String.IsNullOrEmpty(eventTarget))
            {
                eventTarget = eventTarget.Replace("$", "_");
                List<string> triggerList = new List<string>() { SearchControl1.SearchBtnID, LbtnSearch.ClientID, LbtnClear.ClientID, SearchControl1.ClearBtnID,LbtnAdvanceClose.ClientID,LbtnClose.ClientID};
                if (triggerList.Contains(eventTarget))
                {
                    bool exactSearch = eventTarget.Equals(SearchControl1.SearchBtnID);
                    advExactSearch = eventTarget.Equals(LbtnSearch.ClientID);
                    bool noexSearch = eventTarget.Equals(LbtnClear.ClientID) || eventTarget.Equals(SearchControl1.ClearBtnID) || eventTarget.Equals(LbtnAdvanceClose.ClientID) || eventTarget.Equals(LbtnClose.ClientID);
                    ViewState["search"] = CommonMethods.SetSearchMark(exactSearch, advExactSearch, noexSearch);
                }
            }
            // With no stored mode, the grid is loaded unfiltered, with only sorting applied.
            if (ViewState["search"] != null)
            {
                if (ViewState["search"].Equals(Constant.NOExact))
                {
                    ViewState["advSearch"] = null;
                    // The non-exact search covers the field chosen in the search control or, when
                    // none is chosen, all seven keys of GetSearchOrExportFieldDic.
                    CommonMethods.SetNoExactSearchConditional(ref search, SearchControl1, dvGrid, !string.IsNullOrEmpty(SearchControl1.CurrSearchField) ? new List<string>() { SearchControl1.CurrSearchField } : GetSearchOrExportFieldDic().Keys.ToList());
                }
                else if (ViewState["search"].Equals(Constant.Exact))
                {
                    // advExactSearch is true only on the request raised by LbtnSearch. On that
                    // request the conditions are rebuilt from the panel. Other exact-mode
                    // postbacks reuse the helper stored in ViewState["advSearch"], so paging keeps
                    // the filter without reading the panel again.
                    if (advExactSearch)
                    {
                        List<SearchCondition> conditionList = new List<SearchCondition>();
                        // A time range is added only when both ends are given; one end alone, or
                        // an unreadable one, is ignored. The dates are read in the culture set in
                        // InitializeCulture.
                        if (CommonMethods.DateTimeParse(TxtFTime.Text, out DateTime fromTime) && CommonMethods.DateTimeParse(TxtTTime.Text, out _))
                        {
                            SearchCondition sc = new SearchCondition();
                            sc.PropertyName = "ExecTime";
                            sc.PropertyValue = fromTime;
                            sc.Operator = OperatorType.GreaterThanOrEqual;

                            SearchCondition sc2 = new SearchCondition();
                            sc2.PropertyName = "ExecTime";
                            // The upper bound is taken from CommonMethods.FormatDate on the raw
                            // text, not from the value parsed above.
                            sc2.PropertyValue = CommonMethods.FormatDate(TxtTTime.Text);
                            sc2.Operator = OperatorType.LessThanOrEqual;

                            conditionList.Add(sc);
                            conditionList.Add(sc2);
                        }
                        // Name and model are trimmed, and whitespace-only input adds no condition.
                        // Conditions without an Operator keep SearchCondition's default.
                        if (!string.IsNullOrEmpty(TxtDevName.Text.Trim()))
                        {
                            SearchCondition sc = new SearchCondition();
                            sc.PropertyName = "DevName";
                            sc.PropertyValue = TxtDevName.Text.Trim();
                            conditionList.Add(sc);
                        }
                        if (!string.IsNullOrEmpty(TxtModel.Text.Trim()))
                        {
                            SearchCondition sc = new SearchCondition();
                            sc.PropertyName = "DevModel";
                            sc.PropertyValue = TxtModel.Text.Trim();
                            conditionList.Add(sc);
                        }
                        // Index 0 of the result list counts as no filter.
                        if (ddlResult.SelectedIndex > 0)
                        {
                            SearchCondition sc = new SearchCondition();
                            sc.PropertyName = "Status";
                            sc.PropertyValue = ddlResult.SelectedValue;
                            conditionList.Add(sc);
                        }

                        // In "Range" mode both addresses are needed, and one address alone adds
                        // nothing. In any other mode IP1 alone becomes a single condition.
                        if (DDlistIP.SelectedValue.Equals("Range"))
                        {
                            if (!string.IsNullOrEmpty(IP1.IP) && !string.IsNullOrEmpty(IP2.IP))
                            {
                                SearchCondition sc = new SearchCondition();
                                sc.PropertyName = "DevIP";
                                sc.PropertyValue = IP1.IP;
                                sc.Operator = OperatorType.GreaterThanOrEqual;

                                SearchCondition sc2 = new SearchCondition();
                                sc2.PropertyName = "DevIP";
                                sc2.PropertyValue = IP2.IP;
                                sc2.Operator = OperatorType.LessThanOrEqual;

                                conditionList.Add(sc);
                                conditionList.Add(sc2);
                            }
                        }
                        else if (!string.IsNullOrEmpty(IP1.IP))
                        {
                            SearchCondition sc = new SearchCondition();
                            sc.PropertyName = "DevIP";
                            sc.PropertyValue = IP1.IP;

                            conditionList.Add(sc);
                        }
                        CommonMethods.SetExactSearchConditional(ref search, dvGrid, conditionList);
                        // Kept in ViewState, so the SearchHelper must be serializable.
                        ViewState["advSearch"] = search;
                    }
                    else
                    {
                        search = ViewState["advSearch"] as SearchHelper;
                        CommonMethods.SetNoSearchSortValue(dvGrid, ref search, null);
                    }
                }
            }
            else
            {
                ViewState["advSearch"] = null;
                CommonMethods.SetNoSearchSortValue(dvGrid, ref search, SearchControl1);
            }
        }

        /// <summary>
        /// Passed to SetAdvSearchStatus as a callback that empties the panel. Afterwards the IP
        /// mode is back to "Range".
        /// </summary>
        private void ResetAdvanceContent()
        {
            DDlistIP.ClearSelection();
            DDlistIP.SelectedValue = "Range";
            TxtFTime.Text = string.Empty;
            TxtTTime.Text = string.Empty;                
            TxtDevName.Text = string.Empty;
            IP1.IP = string.Empty;
            IP2.IP = string.Empty;
        }

        /// <summary>
        /// A new dictionary is built on each call. The keys are record property names, used both as
        /// search fields and as CSV columns, and the values are the localized headers.
        /// </summary>
        private Dictionary<string, string> GetSearchOrExportFieldDic()
        {
            return new Dictionary<string, string>() { 
                {"DevName",Resources.Messages.Global_DHeader_SysName},
                {"DevIP",Resources.Messages.Global_DHeader_IP},
                {"DevMAC",Resources.Messages.Global_DHeader_MAC},
                {"DevModel",Resources.Messages.Global_DHeader_Model},
                {"ExecTime",Resources.Messages.FirmwareManagement_latestDate},
                {"PreFirmware",Resources.Messages.Global_DHeader_PreFWVersion},
                {"UpdateFirmware",Resources.Messages.Global_DHeader_UpgradedFWVersion}
            };            
        }

        /// <summary>
        /// Builds HTML for the result cell. Failed and Timeout are shown in red, Success in green
        /// and Updating in grey, each wrapped in a span; for example, Success gives "&lt;span
        /// style='color:#14cb01'&gt;text&lt;/span&gt;". Unknown returns the null text without
        /// markup, and any value not listed returns an empty string.
        /// </summary>
        private string GetFirmwareResult(TempStatus result)
        {
            string style = string.Empty;
            string status = string.Empty;
            
            switch (result)
            {
                case TempStatus.Failed:
                    status = Resources.Messages.FirmwareUpgradeResult_Failed;
                    style = "#f12b2b";
                    break;
                case TempStatus.Success:
                    status = Resources.Messages.FirmwareUpgradeResult_Success;
                    style = "#14cb01";
                    break;
                case TempStatus.Updating:
                    status = Resources.Messages.FirmwareUpgradeResult_Updating;
                    style = "#888888";
                    break;
                case TempStatus.Timeout:
                    status = Resources.Messages.FirmwareUpgradeResult_Timeout;
                    style = "#f12b2b";
                    break;
                case TempStatus.Unknown:
                    status = Resources.Messages.Global_NullText;
                    break;

            }

            if (string.IsNullOrEmpty(style))
                return status;

            return string.Format("<span style='color:{1}'>{0}</span>", status, style);
        }

        /// <summary>
        /// Updates the sort stored in `search`, then rebinds with true, unlike the initial and
        /// search-click binds.
        /// </summary>
        protected void dvGrid_Sorting(object sender, GridViewSortEventArgs e)
        {
            CommonMethods.SetGridSortingValue(dvGrid, ref search, e);
            CommonPagerCfgMgr.DataBind(true);
        }
        protected void Grid_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            // Only data rows are filled in; header, footer and pager rows are left as they are.
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                FirmwareUpgradeRecord log = e.Row.DataItem as FirmwareUpgradeRecord;
                // Records without a MAC get their cells cleared instead of links and status.
                if (!string.IsNullOrEmpty(log.DevMAC))
                {
                    HyperLink linkToDevInfo = e.Row.FindControl("LinkToDevInfo") as HyperLink;
                    HyperLink linkToDevWeb = e.Row.FindControl("LinkToDevWeb") as HyperLink;
                    linkToDevInfo.Text = string.IsNullOrEmpty(log.DevName) ? Resources.Messages.Global_NullText : log.DevName;
                    linkToDevInfo.NavigateUrl = CommonMethods.GetNavigateUrl(Constant.Monitor, Constant.Monitor_DeviceDetail, "did", log.DevId, true);
                    linkToDevInfo.ToolTip = Resources.Messages.Global_Link_DeviceDetail;
                    linkToDevWeb.ToolTip = Resources.Messages.Global_Link_WebPage;
                    linkToDevWeb.Text = log.DevIP;
                    // The web link is plain http to the device IP.
                    linkToDevWeb.NavigateUrl = string.Format("http://{0}", log.DevIP);
                    if (log.Result == TempStatus.Timeout)
                    {
                        // Cell indices 6 and 7 depend on the column order in the grid markup. For
                        // timed-out upgrades the upgraded-version cell is blanked.
                        e.Row.Cells[6].Text = Constant.EmptyText;
                    }
                    // Cell.Text holds the span HTML from GetFirmwareResult, so the browser renders
                    // the color.
                    e.Row.Cells[7].Text = GetFirmwareResult(log.Result);
                }
                else { CommonMethods.ClearCellContent(e.Row); }
            }
        }
        protected void LbtnFWUpgrade_Click(object sender, EventArgs e)
        {
            // The dialog's defaults and data are loaded on the server before the startup script
            // opens the window, which is titled with the new-task caption.
            firmwareUpgrade.SetBackupTaskDefault();
            firmwareUpgrade.DataLoad();
            ScriptManager.RegisterStartupScript(LbtnFWUpgrade, LbtnFWUpgrade.GetType(), CommonMethods.GetUniqueScriptName(), string.Format("openFirmwareUpgradeWindow('{0}');",Resources.Messages.Global_CreateNewTask), true);
        }
        #region CommonPager
        /// <summary>
        /// The pager's retrieve delegate. The service reports pageCount through its out parameter.
        /// Each fetch also refreshes the CSV export with the rows of that page, and the result goes
        /// through GetDataSource with Constant.Twenty.
        /// </summary>
        private object cg(int pageSize, int pageIndex, out int pageCount)
        {
            pageCount = 0;
            List<FirmwareUpgradeRecord> logs = client.GetFirmwareUpgradeHistory(out pageCount, pageIndex, pageSize, CommonMethods.UserGroupID, search);
            CommonMethods.ExportToCsvFile(this, Resources.Messages.Global_Export_ConfigManagement, CommonMethods.GetCSVString(logs, GetSearchOrExportFieldDic()), ExportToCsv1);
            return CommonMethods.GetDataSource<FirmwareUpgradeRecord>(logs,Constant.Twenty);
        }
        #endregion

        /// <summary>
        /// Shared click handler for the panel's buttons; comparing the sender's ClientID tells
        /// clear, search and close apart. SetSearchConditional has already applied the matching
        /// search mode earlier in this request.
        /// </summary>
        protected void Search_Click(object sender, EventArgs e)
        {
            string sourceId = (sender as LinkButton).ClientID;
            string scriptContent = CommonMethods.SetAdvSearchStatus(sourceId.Equals(LbtnClear.ClientID), sourceId.Equals(LbtnSearch.ClientID),sourceId.Equals(LbtnAdvanceClose.ClientID)||sourceId.Equals(LbtnClose.ClientID), ResetAdvanceContent, "advanceSearch");

            if (DDlistIP.SelectedValue.Equals("IP"))
            {
                // In single-IP mode setSingleIPStatus() is put before the panel script so the IP
                // inputs are restored after the partial update.
                scriptContent = string.Format("setSingleIPStatus();{0}", scriptContent);
            }
            ScriptManager.RegisterStartupScript(this, this.GetType(), CommonMethods.GetUniqueScriptName(), scriptContent, true);
            CommonPagerCfgMgr.DataBind(false);
        }
    }
}
