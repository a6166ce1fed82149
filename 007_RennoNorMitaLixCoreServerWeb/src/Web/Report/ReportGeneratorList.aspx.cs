/*
 * Code-behind for the report page, which shows two paged lists for one report kind at a time: the
 * report generators (rgList) and the report results (rrList). The current kind lives in ViewState,
 * so it survives postbacks; OnLoad starts it at Inventory and hands it to rgList, rrList and
 * ReportGenerator1. Each list pages through a callback that filters the device manager client's
 * results by that kind and by the user group. Menu clicks switch the kind and rebind both lists,
 * and tab clicks swap which list panel is shown. A further handler loads one report's devices into
 * DevSelector1 as an encoded string and opens a popup through a startup script.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using RennoNor.MitaLix.CoreServerWeb.Common;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using Resources;
using CommonTools;
using System.Text;
using RennoNor.MitaLix.CoreServerWeb.Web.Select;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Report
{
    /// <summary>
    /// This class introduces ReportGeneratorList page.
    /// </summary>
    public partial class ReportGeneratorList : BasePage
    {
        /// <summary>
        /// Shadows the base Master with a typed cast, so the master page's own members such as
        /// PageTitle can be reached; a different master type would fail the cast.
        /// </summary>
        public new global::RennoNor.MitaLix.CoreServerWeb.Master.DviewCoreWeb Master { get { return (global::RennoNor.MitaLix.CoreServerWeb.Master.DviewCoreWeb)base.Master; } }

        /// <summary>
        /// private variable that record what kind of report user selects (wireTraffic/syslog/topn/inventory)
        /// </summary>
        private ReportKind ReportKindAttr { get { return ViewState["ReportKind"] == null ? ReportKind.WireTraffic : (ReportKind)ViewState["ReportKind"]; } set { ViewState["ReportKind"] = value; } }

        /// <summary>
        /// private client that can communicate with remote server
        /// </summary>
        private DeviceManagerClient client = DataPool.DevClient;
        private SearchHelper search;

        /// <summary>
        /// This method wires up the report lists and initializes the page and the device selector
        /// </summary>
        /// <param name="e"> put EventArgs param in</param>
        protected override void OnLoad(EventArgs e)
        {
            // The base handler runs first, then the paging callbacks are attached.
            base.OnLoad(e);
            // The callbacks are set on every request, postbacks included, because the page and its
            // controls are rebuilt per request and paging needs them before any rebind.
            rgList.PeriodRetrieve = GetReportSource;
            rrList.PeriodRetrieve = GetReportResultSource;
            // Titles, language script and the starting kind are set only on the first GET; on
            // postbacks the kind comes back from ViewState.
            if (IsPostBack == false)
            {
                Title = Messages.Site_Report_title;
                Master.PageTitle = Messages.Site_Report_title;
                // Inventory is stored here, so the getter's WireTraffic fallback only applies if
                // ViewState has lost the key.
                ReportKindAttr = ReportKind.Inventory;
                // The three child controls keep their own copy of the kind, so every change must
                // be pushed to all three, as lbtnName_Click also does.
                rgList.ReportKindAttr = ReportKindAttr;
                rrList.ReportKindAttr = ReportKindAttr;
                ReportGenerator1.ReportKindAttr = ReportKindAttr;

                Preferences.SetLanguageCultureJs(this.Page);
            }
            //Device sselector
            DevSelector1.Initialize(false, SelectMode.All, GetAllDevices, GetSelectedDevices, ReportKindAttr == ReportKind.WireTraffic, true);
        }

        /// <summary>
        /// Both device callbacks return one page of devices matching DevSelector1's selected IDs
        /// and search for the current user group; a null result becomes an empty list, and the
        /// included ports are discarded.
        /// </summary>
        private object GetAllDevices(int pageSize, int pageIndex, out int pageCount)
        {
            List<string> includeports;
            var devices = client.GetDevicesByIds(out pageCount, out includeports, pageIndex, pageSize, DevSelector1.GetSelectedIDs(),
                    CommonMethods.UserGroupID, DevSelector1.search, false) ?? new List<SelectedDevice>();
            return devices;
        }

        private object GetSelectedDevices(int pageSize, int pageIndex, out int pageCount)
        {
            List<string> includeports;
            var devices = client.GetDevicesByIds(out pageCount, out includeports, pageIndex, pageSize, DevSelector1.GetSelectedIDs(),
                    CommonMethods.UserGroupID, DevSelector1.search, false) ?? new List<SelectedDevice>();
            return devices;
        }

        /// <summary>
        ///  This method provide chance for user to show a popupwindow and register script to page
        /// </summary>
        /// <param name="sender">trigger object</param>
        /// <param name="e">The Eventargs</param>
        protected void LbtnShowReportWizard_Click(object sender, EventArgs e)
        {

            // Syslog, TopN and Inventory get their own wizard title; any other kind, including
            // WireTraffic, falls to the wired-traffic title.
            string title = string.Empty;
            if (ReportKindAttr == ReportKind.Syslog)
            {
                title = Messages.Report_AddTitle_Syslog;
            }
            else if (ReportKindAttr == ReportKind.TopN)
            {
                title = Messages.Report_AddTitle_TopN;
            }
            else if (ReportKindAttr == ReportKind.Inventory)
            {
                title = "Create a New Inventory Report Generator";
            }
            else
            {
                title = Messages.Report_AddTitle_WiredTraffic;
            }
            // Clears the wizard before it is shown, so a new generator does not start with values
            // from an earlier one.
            ReportGenerator1.ResetState();
            // The client script first resets the element named timeSchedule, then shows the
            // reportLayer window under the chosen title.
            string FuctionScript = string.Format("resetTimeSchedule('{0}');", "timeSchedule") +
                string.Format("subWindowShow('{0}', '{1}');", "reportLayer", title);
            // A unique key per call keeps the registration from being merged with another startup
            // script registered under the same type and key.
            ScriptManager.RegisterStartupScript(this, this.GetType(), CommonMethods.GetUniqueScriptName(), string.Format("{0};", FuctionScript), true);

        }

        /// <summary>
        /// This method provide a public method for rgList to treeView the Report's source from data center
        /// </summary>
        /// <param name="pageSize">page size</param>
        /// <param name="pageIndex">page index</param>
        /// <param name="pageCount">page count</param>
        /// <returns>Catalog's</returns>
        private object GetReportSource(int pageSize, int pageIndex, out int pageCount)
        {
            // Builds two exact-match conditions, Kind equal to the current report kind cast to int
            // and UsrGrpId equal to the user's group, so only this group's generators of this kind
            // are listed.
            int TaskCount = 0;
            List<SearchCondition> searchBaseConditionList = new List<SearchCondition>();
            SearchCondition searchKind = new SearchCondition()
            {
                PropertyName = "Kind",
                PropertyValue = (int)ReportKindAttr,
                Operator = OperatorType.Equal
            };
            searchBaseConditionList.Add(searchKind);
            SearchCondition searchGroupId = new SearchCondition()
            {
                PropertyName = "UsrGrpId",
                PropertyValue = CommonMethods.UserGroupID,
                Operator = OperatorType.Equal
            };
            searchBaseConditionList.Add(searchGroupId);
            // The search helper is created on first use, and any filters already on it are kept.
            if (this.rgList.SearchPeriod == null)
            {
                this.rgList.SearchPeriod = new SearchHelper();
            }
            // ExactSearch is replaced, not appended, on every call, so the conditions always
            // follow the current kind after a menu switch.
            this.rgList.SearchPeriod.ExactSearch = searchBaseConditionList;

            var reportlist = client.GetReportInfoList(out pageCount, out TaskCount, pageIndex, pageSize, this.rgList.SearchPeriod);

            // The count is copied only when rows came back; a null or empty page forces it to 0,
            // whatever the client reported.
            if (reportlist != null && reportlist.Any())
            {
                this.rgList.TaskCount = TaskCount;
            }
            else
            {
                this.rgList.TaskCount = 0;
            }
            // Never returns null, so the list control always binds to a collection.
            return reportlist ?? new List<ReportInfo>();
        }

        /// <summary>
        /// This method provide a public method for rrList to treeView the Report's source from data center
        /// </summary>
        /// <param name="pageSize">page size</param>
        /// <param name="pageIndex">page index</param>
        /// <param name="pageCount">page count</param>
        /// <returns>Catalog's</returns>
        private object GetReportResultSource(int pageSize, int pageIndex, out int pageCount)
        {
            // Mirrors GetReportSource, but for rrList and the report result list, with the same
            // kind and group conditions.
            int TaskCount = 0;
            List<SearchCondition> searchBaseConditionList = new List<SearchCondition>();
            SearchCondition searchKind = new SearchCondition()
            {
                PropertyName = "Kind",
                PropertyValue = (int)ReportKindAttr,
                Operator = OperatorType.Equal
            };
            searchBaseConditionList.Add(searchKind);
            SearchCondition searchGroupId = new SearchCondition()
            {
                PropertyName = "UsrGrpId",
                PropertyValue = CommonMethods.UserGroupID,
                Operator = OperatorType.Equal
            };
            searchBaseConditionList.Add(searchGroupId);
            if (this.rrList.SearchPeriod == null)
            {
                this.rrList.SearchPeriod = new SearchHelper();
            }
            this.rrList.SearchPeriod.ExactSearch = searchBaseConditionList;

            var reportlist = client.GetReportResultList(out pageCount, out TaskCount, pageIndex, pageSize, this.rrList.SearchPeriod);

            if (reportlist != null && reportlist.Any())
            {
                this.rrList.TaskCount = TaskCount;
            }
            else
            {
                this.rrList.TaskCount = 0;
            }
            return reportlist ?? new List<ReportResultInfo>();
        }

        /// <summary>
        /// This method switches the report kind when the user clicks a menu entry
        /// </summary>
        /// <param name="sender">trigger object</param>
        /// <param name="e">The Eventargs</param>
        protected void lbtnName_Click(object sender, EventArgs e)
        {
            // CommandArgument must be a ReportKind member name or number, or Enum.Parse throws; a
            // sender that is not a LinkButton leaves btn null.
            LinkButton btn = sender as LinkButton;
            ReportKindAttr = (ReportKind)Enum.Parse(typeof(ReportKind), btn.CommandArgument);
            rgList.ReportKindAttr = ReportKindAttr;
            rrList.ReportKindAttr = ReportKindAttr;
            ReportGenerator1.ReportKindAttr = ReportKindAttr;
            // Searches are reset before Search_Click so the rebind runs with cleared filters and
            // the new kind. rgList is rebound through its search, while rrList is rebound through
            // its pager.
            rgList.ResetSearch();
            rrList.ResetSearch();
            rgList.Search_Click(null, null);
            rrList.PeriodPager.DataBind(false);
            rgList.ShowNoDataMessage();
            // Every menu style is cleared first, so that only the one set by the switch stays
            // highlighted.
            lbtnMenuWiredTraffic.CssClass = "";
            lbtnMenuSyslog.CssClass = "";
            lbtnMenuTopN.CssClass = "";
            lbtnMenuInventory.CssClass = "";
            switch (ReportKindAttr)
            {
                case ReportKind.WireTraffic:
                    lbtnMenuWiredTraffic.CssClass = "selectedType";
                    break;
                case ReportKind.Syslog:
                    lbtnMenuSyslog.CssClass = "selectedType";
                    break;
                case ReportKind.TopN:
                    lbtnMenuTopN.CssClass = "selectedType";
                    break;
                case ReportKind.Inventory:
                    lbtnMenuInventory.CssClass = "selectedType";
                    break;
                // An unknown kind highlights Wired Traffic, the same fallback the wizard title
                // uses.
                default:
                    lbtnMenuWiredTraffic.CssClass = "selectedType";
                    break;
            }
            // Runs the page's listItmeDrag script after the partial postback with null, null,
            // true.
            ScriptManager.RegisterStartupScript(this, this.GetType(), CommonMethods.GetUniqueScriptName(), string.Format("listItmeDrag(null,null,true);"), true);
        }

        /// <summary>
        /// This method shows either the static or the movable marker of a bound menu item
        /// </summary>
        /// <param name="sender">trigger object</param>
        /// <param name="e">The Eventargs</param>
        protected void dlMenuList_ItemDataBound(object sender, DataListItemEventArgs e)
        {
            DataListItem di = e.Item;
            // Header, footer and separator rows are skipped, since only data rows carry the two
            // markers.
            if (di.ItemType == ListItemType.AlternatingItem || di.ItemType == ListItemType.Item)
            {
                HtmlGenericControl itemStatic = di.FindControl("itemStatic") as HtmlGenericControl;
                HtmlGenericControl itemMoved = di.FindControl("itemMoved") as HtmlGenericControl;
                // Exactly one marker shows: itemStatic when the bound item's text contains "KEY+",
                // otherwise itemMoved. A template without either control would leave a null here
                // and throw.
                itemStatic.Visible = di.DataItem.ToString().Contains("KEY+");
                itemMoved.Visible = !itemStatic.Visible;
            }
        }

        /// <summary>
        /// Switch Log Type
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void TabChange_Click(object sender, EventArgs e)
        {
            // Tabs are told apart by client ID; any sender other than LbtnTrapLog is treated as
            // the Syslog tab.
            string clientID = (sender as LinkButton).ClientID;
            bool isTrapLog = clientID.Equals(LbtnTrapLog.ClientID);
            this.LbtnTrapLog.CssClass = isTrapLog ? Constant.SelectCss : Constant.UnselectCss;
            this.LbtnSyslog.CssClass = !isTrapLog ? Constant.SelectCss : Constant.UnselectCss;
            this.pleft.Visible = isTrapLog;
            this.pRight.Visible = !isTrapLog;
            // Only the list that becomes visible is rebound, through its pager.
            if (isTrapLog)
            {
                this.rgList.PeriodPager.DataBind(false);
            }
            else
            {
                this.rrList.PeriodPager.DataBind(false);
            }
            // Stores the chosen tab's client ID in ViewState.
            ViewState["tab"] = clientID;
        }

        protected void btnShowApplyDevicesList_Click(object sender, EventArgs e)
        {
            // The report ID comes from a hidden field filled on the client; an unknown ID returns
            // quietly without opening the popup.
            var reportInfo = client.GetReportInfoById(hfSelectReportId.Value);
            if (reportInfo == null)
                return;

            DevSelector1.ClearHiddenValue();
            DevSelector1.ClearSearchValue();
            DevSelector1.IsShowSelector = false;
            // Columns are hidden by index, so these numbers depend on the column order of
            // DevSelector1's grid.
            DevSelector1.gridview.Columns[0].Visible = false;
            DevSelector1.gridview.Columns[3].Visible = false;
            DevSelector1.gridview.Columns[5].Visible = false;
            DevSelector1.gridview.Columns[6].Visible = false;
            DevSelector1.gridview.Columns[7].Visible = false;
            StringBuilder ids = new StringBuilder();
            string devids = string.Empty;
            // Wire-traffic reports encode each device with its ports. For DevPortList {"A":[1,2],
            // "B":[]}, the loop builds "A;new|1_2_,B;new|,", and the trim turns it into
            // "A;new|1_2_,B;new|". The underscore after the last port stays.
            if (reportInfo.Kind == ReportKind.WireTraffic)
            {
                foreach (string key in reportInfo.DevPortList.Keys)
                {
                    ids.Append(key);
                    ids.Append(";new|");
                    var portList = reportInfo.DevPortList[key];
                    if (portList != null && portList.Count > 0)
                    {
                        foreach (uint p in portList)
                        {
                            ids.Append(p);
                            ids.Append("_");
                        }
                    }

                    ids.Append(",");
                }
                devids = ids.ToString();
                // TrimEnd drops every trailing comma. The empty check only skips the call when no
                // devices were found, which leaves an empty hidden value.
                if (devids != "")
                    devids = devids.TrimEnd(',');
                DevSelector1.HiddenControlValue = devids;
                // For wire traffic, the check boxes are locked and column 8 is shown; every other
                // kind hides it.
                DevSelector1.SetCheckBoxDisable = true;
                DevSelector1.gridview.Columns[8].Visible = true;
            }
            else
            {
                DevSelector1.gridview.Columns[8].Visible = false;
                // Other kinds have no ports: DevList ["A","B"] becomes "A;new,B;new," and then
                // "A;new,B;new".
                foreach (string key in reportInfo.DevList)
                {
                    ids.Append(key);
                    ids.Append(";new,");
                }
                devids = ids.ToString();
                if (devids != "")
                    devids = devids.TrimEnd(',');
                DevSelector1.HiddenControlValue = devids;
                DevSelector1.gridview.Columns[8].Visible = false;
                DevSelector1.IsShowPortCol = false;
            }
            // Binding comes after HiddenControlValue is set, so the grid reflects this report's
            // devices.
            DevSelector1.BindData();
            // Registered against UpdatePanel3 so the script runs on that panel's partial postback
            // and opens the device popup.
            ScriptManager.RegisterStartupScript(UpdatePanel3, UpdatePanel3.GetType(), CommonMethods.GetUniqueScriptName(), string.Format("showReportAppliyDeviceDiv();"), true);
        }

        /// <summary>
        /// Pages the devices applied to the report whose ID is in hfSelectReportId, filtered by the
        /// search field, and returns the total through deviceCount.
        /// </summary>
        private object GetDeviceApplyedTask(int pagesize, int pageIndex, out int deviceCount)
        {
            var devices = client.GetDeviceApplyed(out deviceCount, pageIndex, pagesize, hfSelectReportId.Value, search);
            return devices;
        }

    }
}
