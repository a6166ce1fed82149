/*
 * Lists syslog entries in a pageable, sortable grid, with a keyword search and an advanced search
 * by time range and severity. On every load, SetSearchConditional turns the posted-back button and
 * ViewState into the search and sort state held in searchSyslog. The CommonPagerSyslog pager is
 * then wired to the host's SyslogRetrieve delegate, so fetching data stays with the host page. The
 * search mode is kept in ViewState["searchSys"], and the last advanced-search conditions are kept
 * in ViewState["advSearch"]. Sorting, search clicks and page-size changes all rebind through the
 * pager.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using RennoNor.MitaLix.CoreServerWeb.Common;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using YYControls;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class Syslog : UserControl
    {
        private DeviceManagerClient client = DataPool.DevClient;

        /// <summary>
        /// Not kept in ViewState, so after a postback it reads false until the host sets
        /// IsSingleDevice again.
        /// </summary>
        private bool isSingleDevice;
        /// <summary>
        /// Search and sort state, rebuilt by SetSearchConditional on each load and changed by
        /// GridSyslog_Sorting.
        /// </summary>
        private SearchHelper searchSyslog;

        #region 属性

        public ExportToCsv ExportCtrl
        {
            get { return ExportToCsv1; }
        }

        /// <summary>
        /// 根据此属性判断是否需要显示设备ip和设备名称
        /// </summary>
        public bool IsSingleDevice
        {
            get
            {
                return isSingleDevice;
            }
            // Setting true hides grid columns 1 and 2 and the search area. Columns are reached by
            // index, so their order in the markup matters.
            set
            {
                GridSyslog.Columns[1].Visible = !value;
                GridSyslog.Columns[2].Visible = !value;
                divSearch.Visible = !value;
                isSingleDevice = value;
            }
        }

        /// <summary>
        /// 记录查询条件
        /// </summary>
        public SearchHelper SyslogSearch
        {
            get { return searchSyslog; }
            set
            {
                searchSyslog = value;
            }
        }

        public CommonTools.CommonPager SyslogPager
        {
            get { return CommonPagerSyslog; }
        }

        /// <summary>
        /// The host must set this before OnLoad copies it to the pager. ASP.NET raises the page's
        /// Load before a child control's Load.
        /// </summary>
        public CommonTools.CommonPager.RetrieveDelegate SyslogRetrieve
        {
            get;
            set;
        }

        public bool MsgVisible
        {
            set { LargeDataMsg1.Visible = value; }
        }
        #endregion

        #region 方法

        /// <summary>
        /// Works out which of three states is in force. In keyword mode, Constant.NOExact, it
        /// searches DevName, IP and Message. In advanced mode, Constant.Exact, it uses conditions
        /// or reuses saved ones. With no mark, only sorting applies.
        /// </summary>
        public void SetSearchConditional()
        {
            string eventTarget = Request.Form[Constant.__EVENTTARGET];

            bool isAdvSearch = false;
            if (!string.IsNullOrEmpty(eventTarget))
            {
                eventTarget = eventTarget.Replace("$", "_");

                List<string> searchBtns = new List<string> { LbtnSearch.ClientID, LbtnClose.ClientID, SearchCtrlSyslog.SearchBtnID };

                if (searchBtns.Contains(eventTarget))
                {
                    isAdvSearch = eventTarget.Equals(LbtnSearch.ClientID);
                    bool isCleared = eventTarget.Equals(LbtnClose.ClientID);

                    // The mode mark changes only when the keyword search or one of the two advanced-search buttons
                    // posted back. On paging or sorting postbacks, the mark saved in ViewState
                    // stays in force.
                    ViewState["searchSys"] = CommonMethods.SetSearchMark(eventTarget.Equals(SearchCtrlSyslog.SearchBtnID), isAdvSearch, isCleared);
                }   
            }

            if (null != ViewState["searchSys"])
            {
                if (ViewState["searchSys"].Equals(Constant.NOExact))
                {
                    // Switching to keyword search drops any saved advanced conditions.
                    ViewState["advSearch"] = null;

                    List<string> cols = new List<string> { "DevName", "IP", "Message" };
                    CommonMethods.SetNoExactSearchConditional(ref searchSyslog, SearchCtrlSyslog, GridSyslog, cols);
                }
                else if (ViewState["searchSys"].Equals(Constant.Exact))
                {
                    if (isAdvSearch) // 点击精确查询按钮
                    {
                        List<SearchCondition> conditions = new List<SearchCondition>();
                        // The time range is added only when both bounds are filled with readable
                        // dates; one bound alone, or one that cannot be read, is ignored.
                        if (CommonMethods.DateTimeParse(TxtFTime.Text, out DateTime fromTime) && CommonMethods.DateTimeParse(TxtTTime.Text, out _))
                        {
                            SearchCondition fromDateCondition = new SearchCondition();
                            fromDateCondition.PropertyName = "ExcTime";
                            fromDateCondition.PropertyValue = fromTime;
                            fromDateCondition.Operator = OperatorType.GreaterThanOrEqual;

                            SearchCondition toDateCondition = new SearchCondition();
                            toDateCondition.PropertyName = "ExcTime";
                            // The upper bound is taken from FormatDate on the raw text, while the
                            // lower bound uses the parsed value.
                            toDateCondition.PropertyValue = CommonMethods.FormatDate(TxtTTime.Text);
                            toDateCondition.Operator = OperatorType.LessThanOrEqual;

                            conditions.Add(fromDateCondition);
                            conditions.Add(toDateCondition);
                        }

                        // The severity values are the enum names added in OnLoad, so picking "All"
                        // adds no condition.
                        if (!DDlistSeverity.SelectedValue.Equals(Constant.All))
                        {
                            SearchCondition deviceClassCondition = new SearchCondition();
                            deviceClassCondition.PropertyName = "Severity";
                            deviceClassCondition.PropertyValue = DDlistSeverity.SelectedValue;

                            conditions.Add(deviceClassCondition);
                        }

                        CommonMethods.SetExactSearchConditional(ref searchSyslog, GridSyslog, conditions);
                        // Saved so later paging or sorting postbacks in advanced mode can reuse
                        // the same conditions without the button being clicked again.
                        ViewState["advSearch"] = searchSyslog;
                    }
                    else  // 点击搜索按钮
                    {
                        // Any other postback in advanced mode restores the saved conditions and
                        // applies only the current sort to them.
                        searchSyslog = ViewState["advSearch"] as SearchHelper;
                        CommonMethods.SetNoSearchSortValue(GridSyslog, ref searchSyslog);
                    }
                }
            }
            else
            {
                ViewState["advSearch"] = null;
                CommonMethods.SetNoSearchSortValue(GridSyslog ,ref searchSyslog);
            }
        }

        /// <summary>
        /// ClearSelection runs first so that exactly one item is marked selected when "All" is
        /// chosen.
        /// </summary>
        public void ResetAdvanceContent()
        {
            DDlistSeverity.ClearSelection();

            DDlistSeverity.SelectedValue = Constant.All;
            TxtFTime.Text = string.Empty;
            TxtTTime.Text = string.Empty;
        }

        /// <summary>
        /// With the mark removed, the next SetSearchConditional takes the no-search path and clears
        /// the saved advanced conditions.
        /// </summary>
        public void ClearAdvanceSearch()
        {
            ViewState["searchSys"] = null;
        }

        /// <summary>
        /// The existing sort is cleared and then set to sort on ExcTime by default.
        /// </summary>
        public void ClearGridSortInfo()
        {
            CommonMethods.ClearGridSortValue(GridSyslog);
            CommonMethods.SetGridSortDefaultValue(GridSyslog, "ExcTime");
        }

        #endregion

        #region 页面事件

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (!IsPostBack)
            {
                // The dropdown is filled only on the first load. It is "All" plus one entry per
                // SyslogSeverityType name, and ViewState keeps the items on later postbacks.
                DDlistSeverity.Items.Add(new ListItem(Resources.Messages.Global_Status_All, Constant.All));

                string[] names = Enum.GetNames(typeof(SyslogSeverityType));
                foreach (string name in names)
                {
                    SyslogSeverityType severity = (SyslogSeverityType)Enum.Parse(typeof(SyslogSeverityType), name);
                    ListItem li = new ListItem(CommonMethods.GetSyslogSeverityTypeString(severity), name);

                    DDlistSeverity.Items.Add(li);
                }
            }

            // Must run before the pager is wired so searchSyslog is ready when the pager asks the
            // host for data.
            SetSearchConditional();

            // 指定查询Sylog
            CommonPagerSyslog.Retrieve = SyslogRetrieve;
            CommonPagerSyslog.Target = GridSyslog;

            // Reapplies the single-device layout on first load, in case the host set
            // IsSingleDevice before the grid columns were ready.
            if (!IsPostBack && IsSingleDevice)
            {
                GridSyslog.Columns[1].Visible = false;
                GridSyslog.Columns[2].Visible = false;
                divSearch.Visible = false;
            }

            if (IsSingleDevice)
            {
                ScriptManager.RegisterStartupScript(UpdatePanel1, UpdatePanel1.GetType(),
           CommonMethods.GetUniqueScriptName(), string.Format("setNodataColspan('{0}');", GridSyslog.ClientID), true);
            }

        }

        /// <summary>
        /// Stores the requested sort in searchSyslog and rebinds through the pager.
        /// </summary>
        protected void GridSyslog_Sorting(object sender, GridViewSortEventArgs e)
        {
            CommonMethods.SetGridSortingValue(GridSyslog, ref searchSyslog, e);
            CommonPagerSyslog.DataBind(true);
        }

        protected void GridSyslog_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            GridViewRow row = e.Row;

            if (row.RowType == DataControlRowType.DataRow)
            {
                SysLog sl = row.DataItem as SysLog;

                // Rows with an IP get device links and readable severity text in cell 3. Rows
                // without an IP have their cells cleared.
                if (!string.IsNullOrEmpty(sl.IP))
                {
                    HyperLink linkToDev = row.FindControl("LinkToDevInfo") as HyperLink;
                    HyperLink linkToDevWeb = row.FindControl("LinkToDevWeb") as HyperLink;
                    CommonMethods.SetIPAndNameLinkStatus(linkToDevWeb, linkToDev, sl.DevName, sl.IP, sl.DevId ,true,false,true,true);
                    row.Cells[3].Text = CommonMethods.GetSyslogSeverityTypeString(sl.Severity);
                }
                else
                {
                    CommonMethods.ClearCellContent(row);
                }
            }
        }

        /// <summary>
        /// The close button also resets the advanced fields and runs client script to restore the
        /// default search view. Both buttons then rebind the grid through the pager.
        /// </summary>
        protected void Search_Click(object sender, EventArgs e)
        {
            string eventBtnClientID = (sender as LinkButton).ClientID;

            if (eventBtnClientID.Equals(LbtnClose.ClientID))
            {
                ResetAdvanceContent();

                ScriptManager.RegisterStartupScript(UpdatePanel1, UpdatePanel1.GetType(),
                CommonMethods.GetUniqueScriptName(), "setSearchDefault(true);showPostBackAdvSearch();", true);
            }

            CommonPagerSyslog.DataBind(false);
        }

        protected void DDlistPageSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            CommonPagerSyslog.DataBind(false);
        }

        #endregion
    }
}
