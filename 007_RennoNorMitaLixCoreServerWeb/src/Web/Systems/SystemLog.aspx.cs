/*
 * Lists system log entries in a paged, sortable grid with a simple search control and an advanced
 * filter by time range, user, target, action and source. On the first request it fills the action
 * and source drop-downs and binds. On every request SetSearchConditional rebuilds searchSlog from
 * the postback target and the mark kept in ViewState, and the pager's callback GetSlogs passes it
 * to the device manager service. Exact conditions built on a search click are saved in ViewState,
 * so paging and sorting reuse them. Each retrieval also regenerates the CSV export for the rows it
 * fetched.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using RennoNor.MitaLix.CoreServerWeb.Common;
using CommonTools;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Systems
{
    public partial class SystemLog : BasePage
    {
        /// <summary>
        /// Read from DataPool when the page object is created, so every call in this request goes
        /// through this one reference.
        /// </summary>
        DeviceManagerClient client = DataPool.DevClient;
        /// <summary>
        /// Filled by SetSearchConditional and read by GetSlogs, so conditions must be set before
        /// any bind.
        /// </summary>
        private SearchHelper searchSlog;

        protected override void OnLoad(EventArgs e)
        {
            // Sent on every load so the advanced search panel is shown again after a postback.
            string ScriptStr = "showPostBackAdvSearch();";
            // Names the control that raised the postback, in its '$'-separated form.
            string eventTarget = Request.Form[Constant.__EVENTTARGET];
            if (!IsPostBack)
            {
                this.Title = Resources.Messages.Site_SystemLog_title;
                CommonMethods.SetGridSortDefaultValue(GridSlog, "CreateTime", false);
                 // All comes first in both lists. SetSearchConditional drops the filter whenever
                 // Constant.All is selected.
                 this.DDlistCategory.Items.Add(new ListItem(Resources.Messages.Global_Status_All, Constant.All));
                foreach (string name in Enum.GetNames(typeof(LogSource)))
                {
                    ListItem Item = new ListItem(CommonMethods.GetLogSourceString((LogSource)Enum.Parse(typeof(LogSource), name)), name);
                    DDlistCategory.Items.Add(Item);
                }
                this.DDListAction.Items.Add(new ListItem(Resources.Messages.Global_Status_All, Constant.All));
                // Duplicate action names are removed. A null or empty list leaves only All.
                List<string> actions = client.GetAllofLogAction();
                if (actions != null && actions.Any())
                {
                    actions = actions.Distinct().ToList();
                    foreach (string acton in actions)
                    {
                        ListItem itemAct = new ListItem(CommonMethods.GetSyslogActionString(acton), acton);
                        DDListAction.Items.Add(itemAct);
                    }
                }

            }
            
            // Builds searchSlog before the pager gets GetSlogs, so a bind in this load or in a
            // later event handler uses the current conditions.
            SetSearchConditional();
            CommonPagerSlog.Retrieve = new CommonPager.RetrieveDelegate(GetSlogs);
            CommonPagerSlog.Target = GridSlog;
            // Postbacks rebind in Search_Click and GridSlog_Sorting instead.
            if (!IsPostBack)
            {
                CommonPagerSlog.DataBind();
            }

            // ClientID uses '_' where the event target uses '$', so the ID is converted before
            // comparing. Closing the panel puts setSearchDefault(true) in front of the script.
            if (!string.IsNullOrEmpty(eventTarget) && (eventTarget.Equals(LbtnClose.ClientID.Replace("_", "$"))))
            {
                ScriptStr = string.Format("setSearchDefault(true);{0};", ScriptStr);
            }
            ScriptManager.RegisterStartupScript(
                this, this.GetType(), CommonMethods.GetUniqueScriptName(), ScriptStr, true);
        }

        public bool MsgVisible
        {
            set
            {
                this.LargeDataMsg1.Visible = value;
            }
        }
        /// <summary>
        /// Set search parameters
        /// </summary>
        private void SetSearchConditional()
        {
            // Converted to the '_' form so it can be compared with ClientID values.
            string eventTarget = Request.Form[Constant.__EVENTTARGET];
            bool IsSearch = false;
            if (!string.IsNullOrEmpty(eventTarget))
            {
                eventTarget = eventTarget.Replace("$", "_");
                List<string> clientButtonId = new List<string> { LbtnSearch.ClientID, LbtnClose.ClientID };
                // Only the Search and Close buttons change the stored mark. Other postbacks, such
                // as sorting, keep the mark already in ViewState.
                if (clientButtonId.Contains(eventTarget))
                {
                    // Is Search
                    IsSearch = eventTarget.Equals(LbtnSearch.ClientID);//点搜索 or 关闭
                    bool IsClose = eventTarget.Equals(LbtnClose.ClientID);
                    this.ViewState["search"] = CommonMethods.SetSearchMark(false, IsSearch, IsClose); //跳页后查询是模糊查询

                }
            }
            if (this.ViewState["search"] != null)
            {
                // NOExact drops any saved advanced conditions and applies the simple search
                // control over the listed columns.
                if (this.ViewState["search"].Equals(Constant.NOExact))
                {
                    this.ViewState["advSearch"] = null;
                    CommonMethods.SetNoExactSearchAndClearConditional(ref searchSlog, SearchCtrlSlog, GridSlog, new List<string>
                { "CreateTime", "Source", "Subject", "Action", "Object", "Message" });
                }
                else if (this.ViewState["search"].Equals(Constant.Exact))
                {

                    // A new Search click builds conditions from the form. Any other postback in
                    // Exact mode reuses the SearchHelper saved below, so the filter stays in
                    // place.
                    if (IsSearch)
                    {
                        List<SearchCondition> conditions = new List<SearchCondition>();
                        // The time range is applied only when both ends are readable dates; one
                        // end alone, or an unreadable one, is ignored. The end goes through
                        // FormatDate.
                        if (CommonMethods.DateTimeParse(TxtFTime.Text, out DateTime fromTime) && CommonMethods.DateTimeParse(TxtTTime.Text, out _))
                        {
                            SearchCondition con = new SearchCondition();
                            con.PropertyName = "CreateTime";
                            con.PropertyValue = fromTime;
                            con.Operator = OperatorType.GreaterThanOrEqual;
                            SearchCondition con1 = new SearchCondition();
                            con1.PropertyName = "CreateTime";
                            con1.PropertyValue = CommonMethods.FormatDate(TxtTTime.Text);
                            con1.Operator = OperatorType.LessThanOrEqual;
                            conditions.Add(con);
                            conditions.Add(con1);

                        }
                        // User and target filters use the trimmed text and leave Operator unset.
                        if (!string.IsNullOrEmpty(this.TxtUser.Text.Trim()))
                        {
                            SearchCondition con = new SearchCondition();
                            con.PropertyName = "Subject";
                            con.PropertyValue = this.TxtUser.Text.Trim();
                            conditions.Add(con);
                        }
                        if (!string.IsNullOrEmpty(this.TxtTarget.Text.Trim()))
                        {
                            SearchCondition con = new SearchCondition();
                            con.PropertyName = "Object";
                            con.PropertyValue = this.TxtTarget.Text.Trim();
                            conditions.Add(con);
                        }
                        // Action and source filters are skipped while All is selected.
                        if (!this.DDListAction.SelectedValue.Equals(Constant.All))
                        {
                            SearchCondition con = new SearchCondition();
                            con.PropertyName = "Action";
                            con.PropertyValue = this.DDListAction.SelectedValue;
                            conditions.Add(con);
                        }
                        if (!this.DDlistCategory.SelectedValue.Equals(Constant.All))
                        {
                            SearchCondition con = new SearchCondition();
                            con.PropertyName = "Source";
                            con.PropertyValue = this.DDlistCategory.SelectedValue;
                            conditions.Add(con);
                        }
                        CommonMethods.SetExactSearchConditional(ref searchSlog, GridSlog, conditions);

                        // Saved so later postbacks reach the else branch below with the same
                        // conditions.
                        this.ViewState["advSearch"] = searchSlog;
                    }
                    else
                    {
                        // If nothing was saved, searchSlog becomes null before the sort value is
                        // applied.
                        searchSlog = this.ViewState["advSearch"] as SearchHelper;
                        CommonMethods.SetNoSearchSortValue(GridSlog, ref searchSlog);
                    }
                }
            }
            else
            {
                // No search mark yet, as on the first request, so saved conditions are dropped and
                // only sorting applies.
                this.ViewState["advSearch"] = null;
                CommonMethods.SetNoSearchSortValue(GridSlog, ref searchSlog);
            }

        }

        /// <summary>
        /// Cannel修改
        /// </summary>
        private void ResetAdvanceContent()
        {
            // ClearSelection comes before setting SelectedValue. OnLoad puts All into both lists,
            // so the value exists.
            this.DDlistCategory.ClearSelection();
            this.DDlistCategory.SelectedValue = Constant.All;
            this.DDListAction.ClearSelection();
            this.DDListAction.SelectedValue = Constant.All;
            this.TxtFTime.Text = string.Empty;
            this.TxtTTime.Text = string.Empty;
            this.TxtTarget.Text = string.Empty;
            this.TxtUser.Text = string.Empty;
        }

        /// <summary>
        /// Pager callback. The service fills pageCount, and msgFlag is used only for the large-data
        /// notice.
        /// </summary>
        private object GetSlogs(int pageSize, int pageIndex, out int pageCount)
        {
            bool msgFlag;
            List<DeviceManager.SystemLog> lstSlogs = client.SearchSystemLog(out pageCount,
                 out msgFlag, pageIndex,pageSize,CommonMethods.GetUserContext(), searchSlog);
            if (lstSlogs == null)
            {
                // A null result becomes an empty list, so the CSV export and the data source still
                // get a list.
                lstSlogs = new List<DeviceManager.SystemLog>();
            }
            Dictionary<string, string> titleNames = new Dictionary<string, string>{
                {"CreateTime",Resources.Messages.SystemLogs_Search_Time},
                {"Source",Resources.Messages.SystemLogs_Search_Category},
                {"Subject", Resources.Messages.SystemLogs_Search_User},
                {"Action", Resources.Messages.SystemLogs_Search_Action},
                {"Object", Resources.Messages.SystemLogs_Search_Target} ,
                {"Message",Resources.Messages.TrapLog_Header_Message}
            };
            // Runs on every retrieval, so the export always holds the page just fetched, with
            // headers taken from titleNames.
            CommonMethods.ExportToCsvFile(this, Resources.Messages.Global_Export_SystemLog,
                CommonMethods.GetCSVString<DeviceManager.SystemLog>(lstSlogs, titleNames), ExportToCsv1);
            // Example: msgFlag true with pageIndex 4 and pageCount 4 shows the notice, while
            // pageIndex 3 hides it.
            MsgVisible = msgFlag && pageCount == pageIndex;
            return CommonMethods.GetDataSource<DeviceManager.SystemLog>(lstSlogs, Constant.Twenty);
        }

        #region GridEvent

        protected void GridSlog_Sorting(object sender, GridViewSortEventArgs e)
        {
            // Updates the sort on searchSlog, then rebinds from the first page.
            CommonMethods.SetGridSortingValue(GridSlog, ref searchSlog, e);
            CommonPagerSlog.DataBind(true);
        }

        protected void GridSlog_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            GridViewRow row = e.Row;
            if (row.RowType == DataControlRowType.DataRow)
            {
                // Data rows keep no view state and are rebuilt on each bind.
                row.EnableViewState = false;
                DeviceManager.SystemLog log = row.DataItem as DeviceManager.SystemLog;
                // Rows with an empty _id have their cells cleared instead of filled.
                if (!string.IsNullOrEmpty(log._id))
                {
                    // The cell indexes follow the grid's column order: 1 source, 2 user, 3 action,
                    // 5 message. Reordering the markup columns means changing these indexes.
                    row.Cells[2].Text = CommonMethods.SetLocalRes(log.Subject);
                    row.Cells[3].Text = CommonMethods.GetSyslogActionString(log.Action);
                    row.Cells[5].Text = CommonMethods.GetLogMessageByType(log);
                    row.Cells[1].Text = CommonMethods.GetLogSourceString(log.Source);
                }
                else
                {
                    CommonMethods.ClearCellContent(row);
                }
            }
        }
        #endregion

        #region ControlEvent

        protected void Search_Click(object sender, EventArgs e)
        {
            // Search and Close share this handler, and the sender's ClientID tells them apart.
            // SetSearchConditional already ran in OnLoad, so Close resets the fields only after
            // the conditions for this bind were read.
            string RaisedId = (sender as LinkButton).ClientID;
            if (RaisedId.Equals(LbtnClose.ClientID))
            {
                ResetAdvanceContent();
            }
            this.CommonPagerSlog.DataBind();
        }
        #endregion

    }

}
