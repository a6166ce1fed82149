/*
 * Shows a device's trap log and syslog in two tabs that share one time-range filter, with the
 * device taken from the hosting DeviceDetail page. A tab click or InitView shows one panel,
 * restores or defaults that tab's time window and calls Search. Search builds an inclusive ExcTime
 * range and binds whichever panel is displayed. The pager then calls back into GetTrapLog or
 * GetSyslog for each page, and those also prepare the CSV export. View state holds the chosen tab,
 * each tab's last time window, the last search conditions and the client script, so they survive
 * postbacks.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using RennoNor.MitaLix.CoreServerWeb.Common;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using RennoNor.MitaLix.CoreServerWeb.Monitor;
using RennoNor.MitaLix.Common.Tools;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    /// <summary>
    /// Class: DevicePageLogsTab
    /// </summary>
    public partial class DevicePageLogsTab : System.Web.UI.UserControl
    {
        #region Members

        /// <summary>
        /// Traplog time condition
        /// </summary>
        private String TraplogTimeCondition
        {
            // Each tab's window is stored as "index,start,end" (the dropdown index plus the two
            // date texts). It is written by Search and split back into three parts on the next
            // click of that tab.
            get { return ViewState["TraplogTimeCondition"] as string; }
            set { ViewState["TraplogTimeCondition"] = value; }
        }

        /// <summary>
        /// Syslog time condition
        /// </summary>
        private String SyslogTimeCondition
        {
            get { return ViewState["SyslogTimeCondition"] as string; }
            set { ViewState["SyslogTimeCondition"] = value; }
        }

        /// <summary>
        /// java script string
        /// </summary>
        private String ScriptText
        {
            // Set only by InitTimerControl and replayed by OnLoad on every request. Until a timer
            // initialisation has run it is null.
            get { return ViewState["ScriptText"] as string; }
            set { ViewState["ScriptText"] = value; }
        }

        /// <summary>
        /// search condition
        /// </summary>
        private List<SearchCondition> ExactSearch
        {
            // Holds the conditions of whichever tab searched last. The pager callbacks fall back
            // to it when the grid control's SearchHelper has no conditions on a later postback.
            // Both tabs build the same ExcTime pair, so one slot serves either.
            get { return ViewState["ExactSearch"] as List<SearchCondition>; }
            set { ViewState["ExactSearch"] = value; }
        }

        /// <summary>
        /// Is show trap tab information
        /// </summary>
        private bool IsShowTrapTab
        {
            get 
            { 
                // A missing entry reads as false, so InitView(false) opens the syslog tab until
                // the user has clicked the trap tab.
                return ViewState["IsShowTrap"] != null && CommonUtils.ObjectToBool(ViewState["IsShowTrap"]);
            }
            set { ViewState["IsShowTrap"] = value; }
        }

        /// <summary>
        /// Device management client instance
        /// </summary>
        private DeviceManagerClient client = DataPool.DevClient;

        #endregion

        #region Event Handler

        /// <summary>
        /// Handles the Load event of the Page control.
        /// </summary>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected override void OnLoad(EventArgs e)
        {
            // Runs on every load, postbacks included, so both pagers have their retrieve callbacks
            // before any click or paging event needs them.
            InitGridList();
            // Registered again on each request so the dropdown's client-side behaviour is set up
            // again after asynchronous postbacks.
            ScriptManager.RegisterStartupScript(Page, Page.GetType(), CommonMethods.GetUniqueScriptName(), ScriptText, true);
        }

        /// <summary>
        /// Trap log link button click
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        protected void lbtnTrapLog_Click(object sender, EventArgs e)
        {
            // InitView replays this handler with a null sender. Only a real click records the
            // choice, so the replay never changes the stored tab.
            if (sender != null)
            {
                IsShowTrapTab = true;
            }
            // Search picks the tab by this inline display value, so it must be set before Search
            // is called.
            pnlTrapLog.Style["display"] = "block";
            pnlSyslog.Style["display"] = "none";
            lbtnTrapLog.Enabled = false;
            lbtnSyslog.Enabled = true;
            lbtnTrapLog.CssClass = "comSelSed";
            lbtnSyslog.CssClass = "comSelOrg";
            // The first visit to a tab gets the default window. Later visits restore the window
            // the tab last searched with, instead of carrying over the other tab's filter.
            if (TraplogTimeCondition == null)
            {
                InitTimerControl();
            }
            else
            {
                // Element 0 is the dropdown index and elements 1 and 2 are the date texts. The
                // "yyyy-MM-dd HH:mm" format written by InitTimerControl contains no commas, so the
                // string splits into exactly three parts.
                ddlTimeRange.SelectedIndex = CommonUtils.ObjectToInt32(TraplogTimeCondition.Split(',')[0]);
                txtStartDate.Text = TraplogTimeCondition.Split(',')[1];
                txtEndDate.Text = TraplogTimeCondition.Split(',')[2];
            }
            Search();
        }

        /// <summary>
        /// Syslog link button click
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        protected void lbtnSyslog_Click(object sender, EventArgs e)
        {
            // Same rule as the trap handler: a null sender means a replay from InitView, and the
            // stored tab is left unchanged.
            if (sender != null)
            {
                IsShowTrapTab = false;
            }
            pnlTrapLog.Style["display"] = "none";
            pnlSyslog.Style["display"] = "block";
            lbtnTrapLog.Enabled = true;
            lbtnSyslog.Enabled = false;
            lbtnTrapLog.CssClass = "comSelOrg";
            lbtnSyslog.CssClass = "comSelSed";
            // Restores the syslog tab's own saved window, or the default one on the first visit.
            if (SyslogTimeCondition == null)
            {
                InitTimerControl();
            }
            else
            {
                ddlTimeRange.SelectedIndex = CommonUtils.ObjectToInt32(SyslogTimeCondition.Split(',')[0]);
                txtStartDate.Text = SyslogTimeCondition.Split(',')[1];
                txtEndDate.Text = SyslogTimeCondition.Split(',')[2];
            }
            Search();
        }

        /// <summary>
        /// ok botton click
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        protected void btnOK_Click(object sender, EventArgs e)
        {
            Search();
        }

        /// <summary>
        /// Time range drop down list on index change
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        protected void ddlTimeRange_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Searches with whatever the date text boxes hold when the postback arrives. Search
            // does not read the dropdown index except to store it.
            Search();
        }

        #endregion

        #region Method

        /// <summary>
        /// Search log list
        /// </summary>
        private void Search()
        {
            // The two conditions bound ExcTime inclusively on both ends: start <= ExcTime <= end.
            SearchCondition startTimeSearch = new SearchCondition();
            startTimeSearch.PropertyName = "ExcTime";
            startTimeSearch.PropertyValue = CommonUtils.ObjectToDateTime(txtStartDate.Text.Trim());
            startTimeSearch.Operator = OperatorType.GreaterThanOrEqual;
            SearchCondition endTimeSearch = new SearchCondition();
            endTimeSearch.PropertyName = "ExcTime";
            endTimeSearch.PropertyValue = CommonUtils.ObjectToDateTime(txtEndDate.Text.Trim());
            endTimeSearch.Operator = OperatorType.LessThanOrEqual;

            // If neither panel's inline display is "block", nothing is searched or stored.
            if (pnlTrapLog.Style["display"] == "block")
            {
                // A fresh SearchHelper replaces any earlier conditions, so the grid sees only this
                // time range.
                TrapLog1.TrapLogSearch = new RennoNor.MitaLix.CoreServerWeb.DeviceManager.SearchHelper();
                TrapLog1.TrapLogSearch.ExactSearch = new List<SearchCondition>();
                TrapLog1.TrapLogSearch.ExactSearch.Add(startTimeSearch);
                TrapLog1.TrapLogSearch.ExactSearch.Add(endTimeSearch);
                // The same list object is kept in view state for the GetTrapLog fallback on later
                // paging postbacks.
                ExactSearch = TrapLog1.TrapLogSearch.ExactSearch;
                TrapLog1.TrapPager.DataBind(false);
                // Saved after binding. The next click on this tab restores exactly this dropdown
                // index and these date texts.
                TraplogTimeCondition = String.Format("{0},{1},{2}", ddlTimeRange.SelectedIndex, txtStartDate.Text.Trim(), txtEndDate.Text.Trim());
            }
            else if (pnlSyslog.Style["display"] == "block")
            {
                Syslog1.SyslogSearch = new RennoNor.MitaLix.CoreServerWeb.DeviceManager.SearchHelper();
                Syslog1.SyslogSearch.ExactSearch = new List<SearchCondition>();
                Syslog1.SyslogSearch.ExactSearch.Add(startTimeSearch);
                Syslog1.SyslogSearch.ExactSearch.Add(endTimeSearch);
                // As in the trap branch, the syslog conditions become the fallback for GetSyslog.
                ExactSearch = Syslog1.SyslogSearch.ExactSearch;
                Syslog1.SyslogPager.DataBind(false);
                SyslogTimeCondition = String.Format("{0},{1},{2}", ddlTimeRange.SelectedIndex, txtStartDate.Text.Trim(), txtEndDate.Text.Trim());
            }
        }

        /// <summary>
        /// Initialize device logs tab information 
        /// </summary>
        /// <param name="bIsInit">Is init default information</param>
        public void InitView(bool bIsInit)
        {
            // True resets the filter to its defaults. False replays the last tab the user chose.
            // On that path the replayed handler searches once and DataListBind searches again.
            if (bIsInit)
            {
                InitTimerControl();
            }
            else
            {
                if (IsShowTrapTab)
                {
                    this.lbtnTrapLog_Click(null, null);
                }
                else
                {
                    this.lbtnSyslog_Click(null, null);
                }
            }
            // Always ends in Search, which binds only the panel that is currently displayed.
            DataListBind();
        }

        /// <summary>
        /// Initialize Grid view List
        /// </summary>
        private void InitGridList()
        {
            // Assigns the callbacks that the grid controls' pagers invoke with page size and index
            // to fetch one page of rows.
            TrapLog1.TrapLogRetrieve = new CommonTools.CommonPager.RetrieveDelegate(this.GetTrapLog);
            TrapLog1.IsSingleDevie = true;
            Syslog1.SyslogRetrieve = new CommonTools.CommonPager.RetrieveDelegate(this.GetSyslog);
            Syslog1.IsSingleDevice = true;
        }

        /// <summary>
        /// Data list bind
        /// </summary>
        private void DataListBind()
        {
            Search();
        }

        /// <summary>
        /// Gets the trap log.
        /// </summary>
        /// <param name="pagesize">The pagesize.</param>
        /// <param name="pageIndex">Index of the page.</param>
        /// <param name="pageCount">The page count.</param>
        /// <returns></returns>
        private object GetTrapLog(int pagesize, int pageIndex, out int pageCount)
        {
            // Restores the saved conditions only where the grid's SearchHelper or its condition
            // list is missing. Conditions already present are not overwritten.
            if (ExactSearch != null)
            {
                if (TrapLog1.TrapLogSearch == null)
                {
                    TrapLog1.TrapLogSearch = new SearchHelper();
                }
                if (TrapLog1.TrapLogSearch.ExactSearch == null)
                {
                    TrapLog1.TrapLogSearch.ExactSearch = ExactSearch;
                }
            }
            // The device id comes from the hosting page, so this control must sit on a
            // DeviceDetail page. A null result from the client becomes an empty list, so the grid
            // and the CSV export never receive null.
            List<RennoNor.MitaLix.CoreServerWeb.DeviceManager.TrapLog> list = client.SearchTrapLogOfDevice(out pageCount,
                                               pageIndex,
                                               pagesize,
                                               (Parent.Page as DeviceDetail).Device._id,
                                               CommonMethods.UserGroupID,
                                               TrapLog1.TrapLogSearch) ?? new List<RennoNor.MitaLix.CoreServerWeb.DeviceManager.TrapLog>();
            // Export data is prepared only while the trap tab is visible. It covers the rows of
            // the page just fetched, with columns mapped from property names to localized headers.
            if (pnlTrapLog.Style["display"] == "block")
            {
                CommonMethods.ExportToCsvFile(UpdatePanel4, Resources.Messages.Global_Export_TrapLog,
                    CommonMethods.GetCSVString<RennoNor.MitaLix.CoreServerWeb.DeviceManager.TrapLog>(list,
                    new Dictionary<string, string> { 
                                { "ExcTime", Resources.Messages.SystemLogs_Search_Time }, 
                                { "Version", Resources.Messages.TrapLog_Search_SNMPVer }, 
                                { "GenericType", Resources.Messages.TrapLog_Header_TrapTyp }, 
                                { "Message", Resources.Messages.TrapLog_Header_Message } 
                    }), ExportToCsv3);
            }
            return list;
        }

        /// <summary>
        /// Gets the syslog.
        /// </summary>
        /// <param name="pagesize">The pagesize.</param>
        /// <param name="pageIndex">Index of the page.</param>
        /// <param name="pageCount">The page count.</param>
        /// <returns></returns>
        private object GetSyslog(int pagesize, int pageIndex, out int pageCount)
        {
            // Same fallback as GetTrapLog: the saved conditions fill only a missing SearchHelper
            // or condition list.
            if (ExactSearch != null)
            {
                if (Syslog1.SyslogSearch == null)
                {
                    Syslog1.SyslogSearch = new SearchHelper();
                }
                if (Syslog1.SyslogSearch.ExactSearch == null)
                {
                    Syslog1.SyslogSearch.ExactSearch = ExactSearch;
                }
            }
            // Fetches one page of syslog rows for the page's device and the current user group. A
            // null result becomes an empty list.
            List<SysLog> list = client.SearchSysLogOfDevice(out pageCount,
                                                 pageIndex,
                                                 pagesize,
                                                 (Parent.Page as DeviceDetail).Device._id,
                                                 CommonMethods.UserGroupID,
                                                 Syslog1.SyslogSearch) ?? new List<SysLog>();
            // While the syslog tab is visible, the export uses the time, severity and message
            // columns of the fetched page.
            if (pnlSyslog.Style["display"] == "block")
            {
                CommonMethods.ExportToCsvFile(UpdatePanel4, Resources.Messages.Global_Export_SysLog,
                    CommonMethods.GetCSVString<SysLog>(list,
                    new Dictionary<string, string> { 
                                { "ExcTime", Resources.Messages.SystemLogs_Search_Time }, 
                                { "Severity", Resources.Messages.SysLog_Search_Severity }, 
                                { "Message", Resources.Messages.TrapLog_Header_Message } 
                    }), ExportToCsv3);
            }
            return list;
        }

        /// <summary>
        /// Initializes the timer control.
        /// </summary>
        private void InitTimerControl()
        {
            // Builds a client script that calls two page functions with the client IDs of the
            // dropdown, the date boxes and the OK button. It is both attached to onchange and
            // replayed at startup by OnLoad.
            ScriptText = String.Format("controlTimeByTimeWindow('{0}', '{1}', '{2}');" +
                "controlOKButtonIsShow('{3}','{4}');",
                ddlTimeRange.ClientID, txtStartDate.ClientID, txtEndDate.ClientID, ddlTimeRange.ClientID, btnOK.ClientID);
            // Selects the first time-range entry as the default.
            ddlTimeRange.SelectedIndex = 0;
            ddlTimeRange.Attributes.Add("onchange", ScriptText);
            // The default window is the last 24 hours of server local time. For example, a request
            // at 10:30 gives a start of 10:30 the previous day and an end of 10:30 today, in
            // "yyyy-MM-dd HH:mm" format.
            txtStartDate.Text = DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd HH:mm");
            txtEndDate.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
        }

        #endregion
    }
}
