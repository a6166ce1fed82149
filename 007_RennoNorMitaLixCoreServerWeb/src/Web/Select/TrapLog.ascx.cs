/*
 * Renders a paged, sortable grid of trap log entries and turns the page's simple and advanced
 * search controls into a SearchHelper that the pager's retrieve delegate works with. On every
 * load, SetSearchConditional reads which button caused the postback, records a search mode in
 * ViewState and rebuilds or restores the filter; the pager is then wired to the grid, and the
 * event handlers only rebind the pager. On the first multi-device load the grid is not bound
 * directly: a startup script posts back through a hidden link button. Each bound row gets device
 * links and a shortened list of trap variables, with the full list shown on hover.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using RennoNor.MitaLix.CoreServerWeb.Common;
using RennoNor.MitaLix.CoreServerWeb.Web.Select;
using CommonTools;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using DeviceManagerClient = RennoNor.MitaLix.CoreServerWeb.DeviceManager.DeviceManagerClient;
using System.Text;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class TrapLog : System.Web.UI.UserControl
    {
        #region Properties

        private RennoNor.MitaLix.CoreServerWeb.DeviceManager.DeviceManagerClient client = DataPool.DevClient;
        /// <summary>
        /// Bool类型,判断是否是单设备页面
        /// </summary>
        private bool isSingleDevice = false;

        /// <summary>
        /// Filter and sort state for the pager. It is rebuilt in SetSearchConditional on every
        /// load, and for advanced searches it is saved to and restored from ViewState["advSearch"].
        /// </summary>
        private SearchHelper searchTrapLog;

        /// <summary>
        /// OnLoad passes this to the pager as its Retrieve callback on every request, so the host
        /// must assign it before the control loads.
        /// </summary>
        public CommonPager.RetrieveDelegate TrapLogRetrieve { get; set; }
        #endregion

        #region EVENTS
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!IsPostBack)
            {
                // The default ExcTime sort is set only on the first load, so later postbacks keep
                // whatever sort the grid then holds.
                CommonMethods.SetGridSortDefaultValue(GridTrapLog, "ExcTime", false);
            }
            // Load runs before postback click handlers, so Search_Click and the other handlers
            // rebind with the filter already built for this request.
            SetSearchConditional();
            CommonPagerTrapLog.Retrieve = TrapLogRetrieve;
            CommonPagerTrapLog.Target = GridTrapLog;

            if (!IsPostBack)
            {
                if (IsSingleDevie)
                {
                    GridTrapLog.Columns[1].Visible = false;
                    GridTrapLog.Columns[2].Visible = false;
                    divSearch.Visible = false;
                }
                else
                {
                    // Defers the first bind: once the page has loaded, the browser posts back
                    // through LbtnBindData, and LbtnBindData_Click binds the pager.
                    ScriptManager.RegisterStartupScript(this, this.GetType(), CommonMethods.GetUniqueScriptName(), string.Format("DoPostBack('{0}');", LbtnBindData.ClientID), true);
                }
            }
            if (IsSingleDevie)
            {
                // Registered on every load in single-device mode, including partial postbacks,
                // because it is tied to UpdatePanel1.
                ScriptManager.RegisterStartupScript(UpdatePanel1, UpdatePanel1.GetType(), CommonMethods.GetUniqueScriptName(), string.Format("setNodataColspan('{0}');", GridTrapLog.ClientID), true);
            }
        }

        /// <summary>
        /// 提供对导出控件的访问
        /// </summary>
        public ExportToCsv ExportCtrl
        {
            get
            {
                return ExportToCsv1;
            }
        }

        /// <summary>
        /// 是否是单设备
        /// </summary>
        public bool IsSingleDevie
        {
            get
            {
                return isSingleDevice;
            }
            // The backing field is not kept in ViewState, so it starts false on every request. The
            // host must set this before OnLoad for the single-device branches there to apply.
            set
            {
                GridTrapLog.Columns[1].Visible = false;
                GridTrapLog.Columns[2].Visible = false;
                divSearch.Visible = false;
                isSingleDevice = value;
            }
        }

        public SearchHelper TrapLogSearch
        {
            get
            {
                return searchTrapLog;
            }
            set
            {
                searchTrapLog = value;
            }
        }
        public CommonPager TrapPager
        {
            get
            {
                return CommonPagerTrapLog;
            }
        }

        public bool MsgVisible
        {
            set
            {
                LargeDataMsg1.Visible = value;
            }
        }
        /// <summary>
        /// 获取高级搜索的条件值
        /// </summary>
        public void SetSearchConditional()
        {
            //获取发送请求的控件ID并且将ID中的$替换成_
            string BtnCtrId = Request.Form[Constant.__EVENTTARGET];
            bool isSearch = false;
            if (!string.IsNullOrEmpty(BtnCtrId))
            {
                // __EVENTTARGET carries the control's UniqueID with '$' separators. Replacing them
                // with '_' lets it be compared with the ClientID values in the list below.
                BtnCtrId = BtnCtrId.Replace("$", "_");
                List<string> linkBntIdList = new List<string>() { LbtnSearch.ClientID, LbtnClose.ClientID, SearchCtrlTrapLog.SearchBtnID };
                // Only these three buttons change the mark. Paging, sorting and other postbacks
                // leave the stored mark as it is, so the last search mode stays in force.
                if (linkBntIdList.Contains(BtnCtrId))
                {
                    isSearch = BtnCtrId.Equals(LbtnSearch.ClientID);
                    bool isClose = BtnCtrId.Equals(LbtnClose.ClientID);
                    ViewState["searchTrap"] = CommonMethods.SetSearchMark(BtnCtrId.Equals(SearchCtrlTrapLog.SearchBtnID), isSearch, isClose);
                }
            }

            if (ViewState["searchTrap"] != null)
            {
                // Simple search drops the advanced filter and matches the keyword against the four
                // named fields. Returning here skips the exact-search branch.
                if (ViewState["searchTrap"].Equals(Constant.NOExact))
                {
                    ViewState["advSearch"] = null;
                    CommonMethods.SetNoExactSearchConditional(ref searchTrapLog, SearchCtrlTrapLog, GridTrapLog,
                                                       new List<string> { "DevName", "IP", "TrapOID", "Message" });
                    return;
                }

                if (ViewState["searchTrap"].Equals(Constant.Exact))
                {
                    // isSearch is true only on the request whose postback came from LbtnSearch.
                    // Later postbacks in exact mode take the else branch and reuse the saved
                    // helper.
                    if (isSearch)
                    {
                        List<SearchCondition> searchCondList = new List<SearchCondition>();
                        // The time range is added only when both boxes parse, so if only one holds
                        // a valid value, no time condition is added at all. The lower bound uses
                        // the parsed value and the upper bound uses the FormatDate result.
                        if (CommonMethods.DateTimeParse(TxtFTime.Text, out DateTime fromTime) && CommonMethods.DateTimeParse(TxtTTime.Text, out _))
                        {
                            SearchCondition searchCond = new SearchCondition();
                            searchCond.PropertyName = "ExcTime";
                            searchCond.PropertyValue = fromTime;
                            searchCond.Operator = OperatorType.GreaterThanOrEqual;
                            searchCondList.Add(searchCond);

                            SearchCondition searchCond1 = new SearchCondition();
                            searchCond1.PropertyName = "ExcTime";
                            searchCond1.PropertyValue = CommonMethods.FormatDate(TxtTTime.Text);
                            searchCond1.Operator = OperatorType.LessThanOrEqual;
                            searchCondList.Add(searchCond1);
                        }

                        // Version is filtered only when a specific entry is chosen; Constant.All
                        // adds no condition.
                        if (!DDlistVersion.SelectedValue.Equals(Constant.All))
                        {
                            SearchCondition searchCond = new SearchCondition();
                            searchCond.PropertyName = "Version";
                            searchCond.PropertyValue = DDlistVersion.SelectedValue;
                            searchCondList.Add(searchCond);
                        }
                        CommonMethods.SetExactSearchConditional(ref searchTrapLog, GridTrapLog, searchCondList);

                        // Saved so that paging and sorting postbacks can restore this filter
                        // without the search button being clicked again.
                        ViewState["advSearch"] = searchTrapLog;
                    }
                    else
                    {
                        searchTrapLog = ViewState["advSearch"] as SearchHelper;
                        CommonMethods.SetNoSearchSortValue(GridTrapLog, ref searchTrapLog, null);
                    }
                }
            }
            else
            {
                // With no mark recorded, no search is active, so only sorting is applied.
                ViewState["advSearch"] = null;
                CommonMethods.SetNoSearchSortValue(GridTrapLog, ref searchTrapLog, null);
            }
        }

        /// <summary>
        /// 重置高级搜索内容
        /// </summary>
        public void ResetAdvanceContent()
        {
            DDlistVersion.ClearSelection();
            // The selection is cleared first, so All ends up as the only selected item.
            DDlistVersion.SelectedValue = Constant.All;

            TxtFTime.Text = string.Empty;
            TxtTTime.Text = string.Empty;
        }

        /// <summary>
        /// 删除高级搜索值
        /// </summary>
        public void ClearAdvanceSearch()
        {
            // With the mark gone, the next SetSearchConditional takes its no-search branch and
            // also drops ViewState["advSearch"].
            ViewState["searchTrap"] = null;
        }

        /// <summary>
        /// 清除GrideView里的Sort数据
        /// </summary>
        public void ClearGridSortInfo()
        {
            // 清除GrideView里的Sort数据
            CommonMethods.ClearGridSortValue(GridTrapLog);
            // 设定排序初期状态
            CommonMethods.SetGridSortDefaultValue(GridTrapLog, "ExcTime", false);
        }

        /// <summary>
        /// GridView Sorting事件
        /// </summary>
        protected void GridTrapLog_Sorting(object sender, GridViewSortEventArgs e)
        {
            // Writes the new sort into searchTrapLog, which already holds this request's filter
            // from OnLoad, and then rebinds.
            CommonMethods.SetGridSortingValue(GridTrapLog, ref searchTrapLog, e);
            CommonPagerTrapLog.DataBind(true);
        }

        /// <summary>
        /// GridView RowDataBond事件
        /// </summary>
        protected void GridTrapLog_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            GridViewRow gvRow = e.Row;
            if (gvRow.RowType == DataControlRowType.DataRow)
            {
                // DeviceManager.TrapLog is the row's data type, not this control class.
                DeviceManager.TrapLog trap = gvRow.DataItem as DeviceManager.TrapLog;

                if (!string.IsNullOrEmpty(trap.IP))
                {
                    HyperLink hyperNameLink = gvRow.FindControl("LinkToDevInfo") as HyperLink;
                    HyperLink hyperIPLink = gvRow.FindControl("LinkToDevWeb") as HyperLink;
                    CommonMethods.SetIPAndNameLinkStatus(hyperIPLink, hyperNameLink, trap.DevName, trap.IP, trap.DevId, true, false, true, true);
                }
                else
                {
                    // Rows without an IP are emptied and get no message list.
                    CommonMethods.ClearCellContent(gvRow);
                    return;
                }

                StringBuilder sb = new StringBuilder();
                StringBuilder sbMove = new StringBuilder();

                sb.Clear();
                sbMove.Clear();
                sb.Append("<ul>");
                sb.Append(string.Format("<li>{1}: {0}</li>", HttpUtility.HtmlEncode(trap.TrapOID), Resources.Messages.EventTrapControl_TrapOID));
                if (trap.Message != null)
                {
                    // The OID line and the first three variables go into sb, which becomes the
                    // visible cell text. At the fourth variable, sbMove receives a copy of sb so
                    // far and then collects every later variable, so it holds the full list.
                    // Example: with five variables, the cell shows the OID and variables one to
                    // three followed by '...', and the hover list shows the OID and all five.
                    int count = 0;
                    foreach (var item in trap.Message)
                    {
                        if (count == 3)
                            sbMove.Append(sb);
                        // Keys and values are HTML-encoded because the cell Text is written out as
                        // markup.
                        string itemKey = HttpUtility.HtmlEncode(Convert.ToString(item.Key));
                        string itemValue = HttpUtility.HtmlEncode(Convert.ToString(item.Value));
                        if (count >= 3)
                            sbMove.Append(string.Format("<li>{2}: {0}={1}</li>", itemKey, itemValue, Resources.Messages.EventTrapControl_BindingVariable));
                        else
                            sb.Append(string.Format("<li>{2}: {0}={1}</li>", itemKey, itemValue, Resources.Messages.EventTrapControl_BindingVariable));
                        count++;
                    }
                }
                sb.Append("</ul>");
                sbMove.Append("</ul>");

                // The list markup is JavaScript-string-encoded so it can sit inside the
                // single-quoted argument of the inline handler. With three or fewer variables,
                // sbMove holds only the closing tag.
                string cellMsgMove = string.Format("showMoreMsg('{0}',this)", HttpUtility.JavaScriptStringEncode(sbMove.ToString()));

                e.Row.Cells[5].Text = sb.Length == 0 ? Resources.Messages.Global_NullText : trap.Message != null && trap.Message.Count > 3 ? sb.ToString() + "..." : sb.ToString();
                // The hover handler is attached only to cells whose text contains the '...'
                // marker.
                if (e.Row.Cells[5].Text.Contains("..."))
                {
                    e.Row.Cells[5].Attributes.Add("onmouseover", cellMsgMove);
                }
                e.Row.Cells[4].Text = trap.GenericType.ToString();
            }
        }

        protected void LbtnBindData_Click(object sensor, EventArgs e)
        {
            // Target of the deferred postback registered in OnLoad. After binding, it runs
            // subWindowAllHide on the client.
            CommonPagerTrapLog.DataBind(false);
            ScriptManager.RegisterStartupScript(UpdatePanel1, UpdatePanel1.GetType(),
            CommonMethods.GetUniqueScriptName(), "subWindowAllHide();", true);
        }

        /// <summary>
        /// 高级搜索方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Search_Click(object sender, EventArgs e)
        {
            // Shared by the search and close buttons; the sender is cast to LinkButton to read its
            // ClientID.
            string LinkBtnCtrName = (sender as LinkButton).ClientID;

            // Closing resets the advanced fields and the client search UI. SetSearchConditional
            // already switched the mark during Load, so the rebind below uses the new state.
            if (LinkBtnCtrName.Equals(LbtnClose.ClientID))
            {
                ResetAdvanceContent();
                ScriptManager.RegisterStartupScript(UpdatePanel1, UpdatePanel1.GetType(),
                CommonMethods.GetUniqueScriptName(), "setSearchDefault(true);showPostBackAdvSearch();", true);
            }
            CommonPagerTrapLog.DataBind(false);
        }

        protected void DDlistPageSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A new page size needs only a rebind, because the filter was already restored in
            // OnLoad.
            CommonPagerTrapLog.DataBind(false);
        }
        #endregion
    }
}
