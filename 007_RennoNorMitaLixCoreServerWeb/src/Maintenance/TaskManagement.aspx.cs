/*
 * Code-behind for a page that shows scheduled tasks and the task history on two tabs, plus a popup
 * grid of the devices a chosen task applies to. OnLoad assigns GetPeriodTaskSource and
 * GetHistoryTaskSource as the retrieve callbacks of the TaskView and TaskLog controls, and
 * GetDeviceApplyedTask as the callback of the device pager, so every grid gets its rows from
 * DeviceManagerClient through these methods. ViewState["tab"] holds the ClientID of the active
 * tab's link button. A tab change detected from the posted event target clears both controls'
 * search and sort state. The device grid reads the task id from hfSelectTaskId and its filter from
 * the search field, which ClearSearchValue rebuilds before the popup opens.
 */
namespace RennoNor.MitaLix.CoreServerWeb.Maintenance
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using CommonTools;
    using RennoNor.MitaLix.CoreServerWeb.Common;
    using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
    using RennoNor.MitaLix.CoreServerWeb.Master;
    using YYControls;

    /// <summary>
    /// Task Management
    /// </summary>
    public partial class TaskManagement : BasePage
    {
        protected UpdatePanel UpdatePanel1;
        protected LinkButton LbtnCurr;
        protected LinkButton LbtnHistory;
        protected RennoNor.MitaLix.CoreServerWeb.Web.Select.TaskLog TaskLog1;
        protected RennoNor.MitaLix.CoreServerWeb.Web.Select.TaskView TaskView1;
        protected UpdatePanel UpdatePanel3;
        protected RennoNor.MitaLix.CoreServerWeb.Web.Select.SearchControl SearchControl1;
        protected SmartGridView gvList;
        protected CommonPager CommonPager1;
        protected LinkButton btnShowApplyDevicesList;
        /// <summary>
        /// GetDeviceApplyedTask sends this Value to the service as the task id, so the device list
        /// depends on it being filled before the pager binds.
        /// </summary>
        protected HiddenField hfSelectTaskId;

        /// <summary>
        /// DeviceManager
        /// </summary>
        private DeviceManagerClient client = DataPool.DevClient;

        /// <summary>
        /// currTab Client ID
        /// </summary>
        private string currId;

        /// <summary>
        /// historyTab Client ID
        /// </summary>
        private string historyId;

        /// <summary>
        /// DeviceSearchHelper
        /// </summary>
        private SearchHelper search;
        #region Load method
        /// <summary>
        /// OnLoad
        /// </summary>
        /// <param name="e">传入的参数</param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The child controls call these delegates to fetch a page of rows, so they are
            // assigned on every load, postbacks included, before any control event binds data.
            TaskView1.PeriodRetrieve = this.GetPeriodTaskSource;
            TaskLog1.TaskLogRetrieve = this.GetHistoryTaskSource;
            // Stays empty unless a tab switch is detected below. It is put in front of the startup
            // script, so with no switch the script becomes
            // ";ShowAdvSearch();fixGridHeader('taskDev');", and the leading semicolon is harmless.
            string strSetting = string.Empty;

            if (!IsPostBack)
            {
                // The first request marks the current-task tab as active. The tab comparison below
                // calls Equals on this entry, so it must exist before any postback.
                this.ViewState["tab"] = LbtnCurr.ClientID;
            }

            // __EVENTTARGET carries the UniqueID of the control that raised the postback. It is
            // empty on a first load or on a plain submit.
            string eveTarg = Request.Form[Constant.__EVENTTARGET];

            if (!string.IsNullOrEmpty(eveTarg))
            {
                // A UniqueID separates naming containers with '$', and the ClientID it is compared
                // with uses '_', so this makes the two comparable.
                eveTarg = eveTarg.Replace("$", "_");
                currId = LbtnCurr.ClientID;
                historyId = LbtnHistory.ClientID;
                List<string> idlst = new List<string> { currId, historyId };
                // Only a click on the tab that is not already active triggers the reset. Clicking
                // the active tab keeps its search and sort.
                if (idlst.Contains(eveTarg) && !this.ViewState["tab"].Equals(eveTarg))
                {
                    this.ViewState["tab"] = eveTarg;
                    // Injected into the startup script so the browser-side search fields are reset
                    // along with the server-side state.
                    strSetting = "setSearchDefault();";
                    TaskView1.ClearAdvanceSearch();
                    TaskView1.ResetAdvanceContent();
                    TaskView1.ClearGridSortInfo();
                    TaskLog1.ClearAdvanceSearch();
                    TaskLog1.ResetAdvanceContent();
                    TaskLog1.ClearGridSortInfo();
                }

                // The TaskView filter bar's clear button resets only TaskView's advanced-search
                // content. Its sort and TaskLog are left alone.
                if (eveTarg.Equals(this.TaskView1.FilterBar.FilterClearBtnClientID))
                {
                    TaskView1.ResetAdvanceContent();
                }
            }

            List<string> lz = new List<string> { "Name", "IP" };
            // Name and IP are the columns used for non-exact search in the device grid. The helper
            // refills this.search by ref from SearchControl1 and gvList.
            CommonMethods.SetNoExactSearchAndClearConditional(ref this.search, SearchControl1, gvList, lz);

            // The pager fetches device rows through GetDeviceApplyedTask and binds them to gvList.
            CommonPager1.Retrieve = this.GetDeviceApplyedTask;
            CommonPager1.Target = gvList;

            if (!IsPostBack)
            {
                Title = Resources.Messages.Site_TaskManagement_title;
            }

            // Registered on every load, partial postbacks included, so the advanced-search panel
            // and the fixed grid header are restored after each round trip.
            ScriptManager.RegisterStartupScript(
                 this,
                     this.GetType(),
                     CommonMethods.GetUniqueScriptName(),
                     string.Format(CultureInfo.InvariantCulture, "{0};ShowAdvSearch();fixGridHeader('taskDev');", strSetting),
                     true);

            // SetAuthorization decides whether this delegate runs. When it does, taskROAction() is
            // added to the startup scripts. Null is passed as the second argument.
            CommonMethods.SetAuthorization(
                () =>
                {
                    ScriptManager.RegisterStartupScript(
                        this,
                      this.GetType(),
                      CommonMethods.GetUniqueScriptName(),
                      "taskROAction();",
                      true);
                }, null);
        }
        #endregion

        /// <summary>
        /// Gets a value indicating whether IsTasklogTab
        /// </summary>
        public bool IsTasklogTab
        {
            get
            {
                // The null check covers requests whose ViewState has no tab entry. The property is
                // true only when the stored ClientID is the history button's.
                return this.ViewState["tab"] != null && this.ViewState["tab"].Equals(LbtnHistory.ClientID);
            }
        }



        #region Button Click
        /// <summary>
        /// Get Source of Period task
        /// </summary>
        /// <param name="pageSize">number of page</param>
        /// <param name="pageIndex">index of page</param>
        /// <param name="pageCount">count of page</param>
        /// <returns>List of TaskView</returns>
        private object GetPeriodTaskSource(int pageSize, int pageIndex, out int pageCount)
        {
            // The service reports the total task count through this out value. The count is kept
            // only when the fetched page has rows.
            int taskCount = 0;
            // ?DeviceID= (the device page's link to its tasks) lists that device's tasks only.
            string deviceId = Request.QueryString["DeviceID"];
            // Both calls pass the user's group id and TaskView's search period, and both set
            // pageCount. Only the branch taken when DeviceID is present filters by device.
            List<TaskView> tasks = string.IsNullOrEmpty(deviceId)
                ? this.client.GetTaskView(out pageCount, out taskCount, pageIndex, pageSize, CommonMethods.UserGroupID, TaskView1.SearchPeriod)
                : this.client.GetTaskViewByDeviceId(out pageCount, out taskCount, pageIndex, pageSize, deviceId, CommonMethods.UserGroupID, TaskView1.SearchPeriod);

            if (tasks != null && tasks.Any())
            {
                this.TaskView1.TaskCount = taskCount;
            }
            else
            {
                // A null or empty result forces the count to 0, whatever total the service
                // reported.
                this.TaskView1.TaskCount = 0;
            }

            // The export runs only while TaskView is the visible tab. It maps each TaskView
            // property name to a localized column header and writes the fetched rows.
            if (this.TaskView1.Visible)
            {
                CommonMethods.ExportToCsvFile(
                        this,
                        Resources.Messages.Global_Export_PeriodTask,
                        CommonMethods.GetCSVString(
                            tasks,
                            new Dictionary<string, string>
                            {
                                {"Repeat",Resources.Messages.TimeSchedule_repeat},
                                {"TaskName",Resources.Messages.Global_Name},
                                {"State",Resources.Messages.Global_DHeader_Status},
                                {"CreateTime",Resources.Messages.TaskView_createTime},
                                {"DeviceCount",Resources.Messages.TaskView_targetDev},
                                {"Creator", Resources.Messages.TaskView_createBy},
                                {"Kind",Resources.Messages.TaskView_function},
                                {"NextExecTime",Resources.Messages.TaskView_NextExecuteTime},
                                { "LastExecResult",Resources.Messages.TaskView_lastResult}
                            }),
                        this.TaskView1.TaskViewExport);
            }

            // An empty list replaces null so the binding control always gets a source.
            return tasks ?? new List<TaskView>();
        }

        /// <summary>
        /// Get Source of History task
        /// </summary>
        /// <param name="pageSize">number of page</param>
        /// <param name="pageIndex">index of page</param>
        /// <param name="pageCount">count of page</param>
        /// <returns>List of LogTaskView</returns>
        private object GetHistoryTaskSource(int pageSize, int pageIndex, out int pageCount)
        {
            int taskCount = 0;
            // Unlike the period source, history has no per-device query. It is filtered only by
            // group and TaskLog's search value.
            List<LogTaskView> logtasks = this.client.GetLogTaskView(out pageCount, out taskCount, pageIndex, pageSize, CommonMethods.UserGroupID, TaskLog1.TaskLogSearch);
            if (logtasks != null && logtasks.Any())
            {
                TaskLog1.TaskCount = taskCount;
            }
            else
            {
                TaskLog1.TaskCount = 0;
            }

            if (this.TaskLog1.Visible)
            {
                CommonMethods.ExportToCsvFile(
                    this,
                    Resources.Messages.Global_Export_TaskLog,
                    CommonMethods.GetCSVString(
                        logtasks,
                            new Dictionary<string, string>
                            {
                                {"Repeat",Resources.Messages.TimeSchedule_repeat},
                                {"CreateTime",Resources.Messages.TaskView_createTime},
                                {"StartTime",Resources.Messages.TaskLog_startTime},
                                {"EndTime",Resources.Messages.TaskLog_endTime},
                                {"TaskName", Resources.Messages.Global_Name},
                                {"Kind",Resources.Messages.TaskView_function},
                                {"Creator", Resources.Messages.TaskView_createBy},
                                {"DeviceCount", Resources.Messages.TaskView_targetDev},
                                {"Result",Resources.Messages.TaskLog_Result}
                            }),
                        this.TaskLog1.TasklogExport);
            }

            // The rows pass through CommonMethods.GetDataSource with Constant.Twenty instead of
            // the null fallback used for period tasks.
            return CommonMethods.GetDataSource(logtasks, Constant.Twenty);
        }

        /// <summary>
        /// Get Source of Apply Device
        /// </summary>
        /// <param name="pagesize">size of page</param>
        /// <param name="pageIndex">index of page</param>
        /// <param name="deviceCount">count of device</param>
        /// <returns>List of SimpleDevice</returns>
        private object GetDeviceApplyedTask(int pagesize, int pageIndex, out int deviceCount)
        {
            // Uses the task id in hfSelectTaskId and the search helper built in OnLoad or
            // ClearSearchValue. The service's deviceCount goes back to the pager as the total.
            List<SimpleDevice> devView = client.GetDeviceApplyedTask(out deviceCount, pageIndex, pagesize, hfSelectTaskId.Value, search);
            return devView;
        }

        #endregion

        #region Grid and Search and Filter
        /// <summary>
        /// Clear Search info
        /// </summary>
        /// <param name="gvList">Grid</param>
        public void ClearSearchValue(SmartGridView gvList)
        {
            SearchControl1.SearchValue = string.Empty;
            // Dropping the helper makes the call at the end rebuild it from the now empty search
            // box, so no earlier filter carries over.
            this.search = null;
            SearchControl1.SetSearchAndCloseVisibleStatus(false, false);
            CommonMethods.ClearGridSortValue(gvList);

            // After the sort is cleared, Name becomes the default sort column, and then the helper
            // is rebuilt with no non-exact columns.
            CommonMethods.SetGridSortDefaultValue(gvList, "Name", true);
            CommonMethods.SetNoExactSearchAndClearConditional(ref this.search, SearchControl1, gvList, null);
        }

        /// <summary>
        /// TabChange
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="e">EventArgs</param>
        protected void TabChange_Click(object sender, EventArgs e)
        {
            // The sender is one of the two tab link buttons. Comparing its ClientID with
            // LbtnCurr's picks the tab.
            string name = (sender as LinkButton).ClientID;
            bool IsLbtn_Curr = name.Equals(LbtnCurr.ClientID);
            // Exactly one of the two controls is visible. Because the retrieve methods check
            // Visible before exporting, this also decides which tab's export can run.
            this.TaskView1.Visible = IsLbtn_Curr;
            this.TaskLog1.Visible = !IsLbtn_Curr;
            LbtnHistory.CssClass = IsLbtn_Curr ? Constant.UnselectCss : Constant.SelectCss;
            LbtnCurr.CssClass = IsLbtn_Curr ? Constant.SelectCss : Constant.UnselectCss;
            if (IsLbtn_Curr)
            {
                this.TaskView1.SetCurrDefault();
            }
            else
            {
                // On the history tab the search and close buttons are hidden and the pager
                // rebinds, which calls GetHistoryTaskSource.
                TaskLog1.SearchCtrlTLog.SetSearchAndCloseVisibleStatus(false, false);
                TaskLog1.TaskPager.DataBind(false);
            }

            // Runs in the browser after every tab switch to clear the client-side search inputs.
            ScriptManager.RegisterStartupScript(this, this.GetType(), CommonMethods.UserGroupID, "resetSearchFieldsValue();", true);
        }

        /// <summary>
        /// OnPreRender
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="e">EventArgs</param>
        protected void gvList_PreRender(object sender, EventArgs e)
        {
            // HeaderRow is null when the grid has not produced a header. Otherwise the header is
            // rendered inside thead instead of tbody.
            if (gvList.HeaderRow != null)
            {
                gvList.HeaderRow.TableSection = TableRowSection.TableHeader;
            }
        }

        /// <summary>
        /// Do search
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="e">EventArgs</param>
        protected void SearchControl1_Search(object sender, EventArgs e)
        {
            this.CommonPager1.DataBind(false);
        }

        /// <summary>
        /// Bind data
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="e">GridViewRowEventArgs</param>
        protected void gvList_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            // Header, footer and pager rows are skipped. Only device rows get a status image and
            // links.
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                var r = e.Row.DataItem as SimpleDevice;
                Image imgStatus = e.Row.FindControl("imgStatus") as Image;
                HyperLink hlDeviceName = e.Row.FindControl("hlDeviceName") as HyperLink;
                HyperLink hlIP = e.Row.FindControl("hlIP") as HyperLink;
                CommonMethods.SetDevRunImgStatus(imgStatus, r.RunStatus);
                // The name and IP links are built from the device's id, Identify, Dependency and
                // Managed values through the shared helper.
                CommonMethods.SetIPAndNameLinkStatus(hlIP, hlDeviceName, r.Name, r.IP, r._id, r.Identify, r.Dependency, r.Managed, true);
            }
        }

        /// <summary>
        /// Show Apply Grid
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="e">EventArgs</param>
        protected void btnShowApplyDevicesList_Click(object sender, EventArgs e)
        {
            // The search and sort are reset before binding, so the popup always opens unfiltered
            // with the default Name sort.
            this.ClearSearchValue(gvList);
            CommonPager1.DataBind(false);

            // Registered on UpdatePanel3 so that showAppliyDeviceDiv() runs when that panel's
            // partial postback returns.
            ScriptManager.RegisterStartupScript(
                UpdatePanel3,
                UpdatePanel3.GetType(),
                CommonMethods.GetUniqueScriptName(),
                string.Format(CultureInfo.InvariantCulture, "showAppliyDeviceDiv();"),
                true);
        }
        #endregion
        #region page

        /// <summary>
        /// Gets Dview Core Web Master
        /// </summary>
        public DviewCoreWeb Master
        {
            // The cast throws InvalidCastException if the page is given a master page of another
            // type.
            get { return (DviewCoreWeb)base.Master; }
        }

        #endregion
    }
}
