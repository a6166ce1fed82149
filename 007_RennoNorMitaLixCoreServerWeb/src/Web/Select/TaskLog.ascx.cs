/*
 * Shows a paged, sortable grid of task log entries and builds its query either from a keyword
 * search or from an advanced form with create, start and end time ranges, a name and a task kind.
 * On every load, while the parent TaskManagement page says the task-log tab is active,
 * SetSearchConditional reads which button caused the postback and stores a mode mark in
 * ViewState["searchLog"]. It then fills searchTaskLog, and the pager binds the grid through a
 * retrieve delegate that the page supplies. The advanced query is kept in ViewState["advSearch"]
 * so that later sort and page postbacks reuse it. RowDataBound turns each row into icons, colored
 * result text and client-side click scripts keyed by the row's task id.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using RennoNor.MitaLix.CoreServerWeb.Common;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using System.Collections.Generic;
using RennoNor.MitaLix.CoreServerWeb.Maintenance;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class TaskLog : System.Web.UI.UserControl
    {
        /// <summary>
        /// Device-manager client taken from DataPool when the control is created; here it only
        /// lists the task kinds the current user can create.
        /// </summary>
        private DeviceManagerClient client = DataPool.DevClient;

        /// <summary>
        /// Current filters and sort for the grid; it starts null on every request and is rebuilt by
        /// SetSearchConditional, and the page reads it through TaskLogSearch.
        /// </summary>
        private SearchHelper searchTaskLog;

        /// <summary>
        /// The first load fills the keyword fields and the kind list; every load then rebuilds the
        /// query before any click or sort handler runs, because Load precedes control events.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!IsPostBack)
            {
                // The keyword search offers the four fields from GetSearchFields, with "TaskName"
                // as the default.
                SearchCtrlTLog.InitializeSingleSearch(GetSearchFields(), "TaskName", true);
                // "All" goes first so that the advanced kind filter is skipped when it is chosen;
                // ResetAdvanceContent selects this value again.
                DDlistTaskType.Items.Add(new ListItem(Resources.Messages.Global_Status_All, Constant.All));
                // Each item's value is the enum name from ToString, and that text is what the Kind
                // condition later sends.
                List<TaskKind> taskKindList = client.GetTaskKindOfUserCanCreate();
                ListItem item;
                foreach (var kind in taskKindList)
                {
                    item = new ListItem(CommonMethods.GetTaskKindString(kind), kind.ToString());
                    DDlistTaskType.Items.Add(item);
                }

            }

            // If the control sits on another page or another tab is active, no query is built and
            // the pager gets no target in this request.
            TaskManagement page = this.Parent.Page as TaskManagement;
            if (page != null && page.IsTasklogTab)
            {
                //添加查詢條件
                SetSearchConditional();
                ////设置分页控件的绑定表格 
                CommonPagerTaskLog.Target = GridTaskLog;
            }

            if (!IsPostBack)
            {
                // A query string of type=imme binds the grid on the first GET; without it, the
                // first render does not bind here.
                if (Request["type"] != null && Request["type"].Equals("imme"))
                {
                    CommonPagerTaskLog.DataBind(false);
                }
            }
        }

        //排序的查询条件
        public SearchHelper TaskLogSearch
        {
            // Null until SetSearchConditional has run in the current request.
            get { return searchTaskLog; }
        }

        //顯示搜索條件Control
        public SearchControl SearchCtrlTLog
        {
            get { return SearchCtrlTaskLog; }
        }

        public CommonTools.CommonPager TaskPager
        {
            get { return CommonPagerTaskLog; }
        }

        //设置
        public CommonTools.CommonPager.RetrieveDelegate TaskLogRetrieve
        {
            // Write-only; the page supplies the function the pager calls to fetch rows.
            set { CommonPagerTaskLog.Retrieve = value; }
        }

        public int TaskCount
        {
            // Write-only; the count is shown as plain text.
            set { lblTaskCount.Text = value.ToString(); }
        }

        public ExportToCsv TasklogExport
        {
            get { return ExportToCsv1; }
        }

        #region 查询条件

        /// <summary>
        /// Keys are the property names searched; with no field chosen, a keyword search runs over
        /// all four keys.
        /// </summary>
        private Dictionary<string, string> GetSearchFields()
        {
            return new Dictionary<string, string>
            {
                {"TaskName", Resources.Messages.Global_Name},
                {"CreateTime", Resources.Messages.TaskView_createTime},
                {"StartTime", Resources.Messages.TaskLog_startTime},
                {"EndTime", Resources.Messages.TaskLog_endTime}
            };
        }

        //设置查询条件
        private void SetSearchConditional()
        {
            // __EVENTTARGET holds the UniqueID of the control that posted back, with '$'
            // separators; swapping them for '_' gives the ClientID form used in the button list
            // below.
            string controlUniqueId = Request.Form[Constant.__EVENTTARGET];
            bool advanceSearch = false;
            if (!string.IsNullOrEmpty(controlUniqueId))
            {
                controlUniqueId = controlUniqueId.Replace("$", "_");

                List<string> btnList = new List<string>
                {
                    SearchCtrlTaskLog.SearchBtnID,
                    LbtnSearch.ClientID,
                    LbtnClear.ClientID,
                    SearchCtrlTaskLog.ClearBtnID,
                    LbtnAdvanceClose.ClientID,
                    LbtnClose.ClientID
                };
                // Only these six buttons change the mode mark, so paging, sorting and row buttons
                // keep the previous mark and its filters.
                if (btnList.Contains(controlUniqueId))
                {
                    bool simpleSearch = controlUniqueId.Equals(SearchCtrlTaskLog.SearchBtnID);
                    advanceSearch = controlUniqueId.Equals(LbtnSearch.ClientID);
                    bool clearSearch = controlUniqueId.Equals(LbtnClear.ClientID)
                            || controlUniqueId.Equals(SearchCtrlTaskLog.ClearBtnID)
                            || controlUniqueId.Equals(LbtnAdvanceClose.ClientID)
                            || controlUniqueId.Equals(LbtnClose.ClientID);

                    // SetSearchMark turns the three flags into the mark that is compared below
                    // with Constant.NOExact and Constant.Exact.
                    ViewState["searchLog"] = CommonMethods.SetSearchMark(simpleSearch, advanceSearch, clearSearch);
                }
            }

            if (ViewState["searchLog"] != null)
            {
                //非精确查找
                if (ViewState["searchLog"].Equals(Constant.NOExact))
                {
                    // The keyword mode drops any stored advanced query, so a later sort cannot
                    // bring it back.
                    ViewState["advSearch"] = null;
                    // Searches only the field picked in the search control, or else all keys from
                    // GetSearchFields.
                    List<string> strFieldList = !string.IsNullOrEmpty(SearchCtrlTaskLog.CurrSearchField) ? new List<string> { SearchCtrlTaskLog.CurrSearchField } : GetSearchFields().Keys.ToList();
                    CommonMethods.SetNoExactSearchConditional(ref searchTaskLog, SearchCtrlTaskLog, GridTaskLog, strFieldList);
                    return;
                }

                //精确查找
                if (ViewState["searchLog"].Equals(Constant.Exact))
                {
                    //点击高级搜索
                    if (advanceSearch)
                    {
                        //定义精确查找下查询条件的条数
                        List<SearchCondition> scList = new List<SearchCondition>();

                        //创建时间
                        if (!string.IsNullOrEmpty(TxtCFTime.Text) && !string.IsNullOrEmpty(TxtCTTime.Text))
                        {
                            // A range is added only when both ends are filled, and one end alone
                            // is ignored; the lower bound is parsed with DateTime.Parse, while the
                            // upper bound goes through CommonMethods.FormatDate.
                            SearchCondition scFromCreateTime = new SearchCondition();
                            scFromCreateTime.PropertyName = "CreateTime";
                            scFromCreateTime.PropertyValue = DateTime.Parse(TxtCFTime.Text);
                            scFromCreateTime.Operator = OperatorType.GreaterThanOrEqual;
                            scList.Add(scFromCreateTime);

                            SearchCondition scToCreateTime = new SearchCondition();
                            scToCreateTime.PropertyName = "CreateTime";
                            scToCreateTime.PropertyValue = CommonMethods.FormatDate(TxtCTTime.Text);
                            scToCreateTime.Operator = OperatorType.LessThanOrEqual;
                            scList.Add(scToCreateTime);
                        }

                        //开始时间
                        if (!string.IsNullOrEmpty(TxtSFTime.Text) && !string.IsNullOrEmpty(TxtSTTime.Text))
                        {
                            // Same two-bound pattern as the create time; the variable names are
                            // reused, but the property here is StartTime.
                            SearchCondition scFromCreateTime = new SearchCondition();
                            scFromCreateTime.PropertyName = "StartTime";
                            scFromCreateTime.PropertyValue = DateTime.Parse(TxtSFTime.Text);
                            scFromCreateTime.Operator = OperatorType.GreaterThanOrEqual;
                            scList.Add(scFromCreateTime);

                            SearchCondition scToCreateTime = new SearchCondition();
                            scToCreateTime.PropertyName = "StartTime";
                            scToCreateTime.PropertyValue = CommonMethods.FormatDate(TxtSTTime.Text);
                            scToCreateTime.Operator = OperatorType.LessThanOrEqual;
                            scList.Add(scToCreateTime);
                        }

                        //结束时间
                        if (!string.IsNullOrEmpty(TxtEFTime.Text) && !string.IsNullOrEmpty(TxtETTime.Text))
                        {
                            // Same two-bound pattern again, applied to EndTime.
                            SearchCondition scFromCreateTime = new SearchCondition();
                            scFromCreateTime.PropertyName = "EndTime";
                            scFromCreateTime.PropertyValue = DateTime.Parse(TxtEFTime.Text);
                            scFromCreateTime.Operator = OperatorType.GreaterThanOrEqual;
                            scList.Add(scFromCreateTime);

                            SearchCondition scToCreateTime = new SearchCondition();
                            scToCreateTime.PropertyName = "EndTime";
                            scToCreateTime.PropertyValue = CommonMethods.FormatDate(TxtETTime.Text);
                            scToCreateTime.Operator = OperatorType.LessThanOrEqual;
                            scList.Add(scToCreateTime);
                        }


                        //名称
                        if (!string.IsNullOrEmpty(TxtTName.Text.Trim()))
                        {
                            // Sets no operator, so the SearchCondition default applies to the
                            // trimmed name.
                            SearchCondition scTaskName = new SearchCondition();
                            scTaskName.PropertyName = "TaskName";
                            scTaskName.PropertyValue = TxtTName.Text.Trim();
                            scList.Add(scTaskName);
                        }

                        //任务类别
                        if (!DDlistTaskType.SelectedValue.Equals(Constant.All))
                        {
                            // Compares Kind with the enum-name string taken from the drop-down
                            // value.
                            SearchCondition scTaskType = new SearchCondition();
                            scTaskType.PropertyName = "Kind";
                            scTaskType.PropertyValue = DDlistTaskType.SelectedValue;
                            scList.Add(scTaskType);
                        }

                        // The built query is saved in ViewState so that sort or page postbacks
                        // after this one can restore it without pressing search again.
                        CommonMethods.SetExactSearchConditional(ref searchTaskLog, GridTaskLog, scList);
                        this.ViewState["advSearch"] = searchTaskLog;

                    }
                    //點擊零件搜索排序
                    else
                    {
                        // The exact mode on a postback that wasn't the advanced search button
                        // restores the saved query and applies only the grid's sort to it.
                        searchTaskLog = this.ViewState["advSearch"] as SearchHelper;
                        CommonMethods.SetNoSearchSortValue(GridTaskLog, ref searchTaskLog, null);
                    }
                }
            }
            //reset搜索
            else
            {
                // With no mark (first load, or after ClearAdvanceSearch), the stored advanced
                // query is dropped and the query is built from the grid sort and the keyword
                // control.
                ViewState["advSearch"] = null;
                CommonMethods.SetNoSearchSortValue(GridTaskLog, ref searchTaskLog, SearchCtrlTLog);
            }
        }
        #endregion

        #region 清空查询条件

        /// <summary>
        /// Restores the advanced form to its defaults; Search_Click passes it as a callback to
        /// SetAdvSearchStatus. It does not touch the ViewState mark.
        /// </summary>
        public void ResetAdvanceContent()
        {
            DDlistTaskType.ClearSelection();
            DDlistTaskType.SelectedValue = Constant.All;
            TxtCFTime.Text = string.Empty;
            TxtCTTime.Text = string.Empty;
            TxtSFTime.Text = string.Empty;
            TxtSTTime.Text = string.Empty;
            TxtEFTime.Text = string.Empty;
            TxtETTime.Text = string.Empty;
            TxtTName.Text = string.Empty;
        }

        public void ClearAdvanceSearch()
        {
            // Removing the mark sends the next load into the reset branch of SetSearchConditional.
            ViewState["searchLog"] = null;
        }

        public void ClearGridSortInfo()
        {
            // Clears the grid's stored sort, then sets CreateTime as the default sort column with
            // a false flag.
            CommonMethods.ClearGridSortValue(GridTaskLog);
            CommonMethods.SetGridSortDefaultValue(GridTaskLog, "CreateTime", false);
        }
        #endregion

        #region 排序事件

        /// <summary>
        /// Relies on OnLoad having already rebuilt searchTaskLog in this request; this handler only
        /// applies the new sort to it and then rebinds.
        /// </summary>
        protected void GridTaskLog_Sorting(object sender, GridViewSortEventArgs e)
        {
            //设置排序的条件
            CommonMethods.SetGridSortingValue(GridTaskLog, ref searchTaskLog, e);
            CommonPagerTaskLog.DataBind(true);
        }
        #endregion

        #region 绑定Grid

        /// <summary>
        /// 绑定Grid
        /// </summary>    
        protected void GridTaskLog_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            GridViewRow myRow = e.Row;
            // Header, footer and pager rows are left untouched.
            if (myRow.RowType == DataControlRowType.DataRow)
            {
                #region 取得当前行資料

                LogTaskView currLogTaskView = myRow.DataItem as LogTaskView;
                // The task id keys every client script in the row; a row with an empty id has its
                // cells cleared by ClearCellContent.
                string taskUniqueId = currLogTaskView._id;

                #endregion

                if (!string.IsNullOrEmpty(taskUniqueId))
                {
                    #region 列表-单列资料绑定任务类型

                    #region 任务重复标记

                    Image imgTaskType = myRow.FindControl("imgTaskType") as Image;

                    // Only the four repeating periods get the repeat icon; any other period hides
                    // the image.
                    if (currLogTaskView.TaskEffect == EffectPeriod.Daily
                        || currLogTaskView.TaskEffect == EffectPeriod.Weekly
                        || currLogTaskView.TaskEffect == EffectPeriod.Monthly
                        || currLogTaskView.TaskEffect == EffectPeriod.Specific)
                    {
                        imgTaskType.ToolTip = Resources.Messages.TaskView_repeatTask;
                        imgTaskType.ImageUrl = "~/Images/task_repeat.png";
                    }
                    else
                    {
                        imgTaskType.Visible = false;
                    }

                    #endregion

                    #region 任务名称--设置Title显示任务描述信息

                    Label lblName = myRow.FindControl("lblName") as Label;
                    // With no description, the CSS class is cleared and no hover popup is
                    // attached.
                    if (string.IsNullOrEmpty(currLogTaskView.Description))
                    {
                        lblName.CssClass = "";
                    }
                    else
                    {
                        // The name and the description are passed through FormatMsgForJson before
                        // they are placed inside the single-quoted script arguments.
                        lblName.Attributes["onmouseover"] = string.Format(
                        "ShowDescription('{0}','{1}','{2}',this);",
                        Resources.Messages.TaskView_taskInfo,
                        CommonMethods.ShowNullText(CommonMethods.FormatMsgForJson(currLogTaskView.TaskName)),
                        CommonMethods.ShowNullText(CommonMethods.FormatMsgForJson(currLogTaskView.Description)));
                    }
                    lblName.Text = CommonMethods.ShowNullText(currLogTaskView.TaskName);

                    #endregion

                    #endregion

                    #region 列表-单列资料绑定操作

                    Image ImgView = myRow.FindControl("ImgView") as Image;
                    // stopPropagation keeps the icon click from bubbling to enclosing elements.
                    ImgView.Attributes["onclick"] = string.Format("event.stopPropagation();showTaskInfo('divTaskConfiguration','{0}');", taskUniqueId);

                    #endregion

                    #region 执行结果

                    Label LabResult = myRow.FindControl("LabResult") as Label;

                    #endregion

                    #region 分发设备

                    LinkButton lbtnDevCount = myRow.FindControl("LbtnDevCount") as LinkButton;
                    // A zero count leaves the onclick as just "return false;", so the link does
                    // nothing and is styled as plain text; with 3 devices it reads
                    // "event.stopPropagation();showDevs('id');return false;".
                    bool disableControl = currLogTaskView.DeviceCount == 0;
                    lbtnDevCount.Text = string.Format("{0}", currLogTaskView.DeviceCount);
                    lbtnDevCount.Attributes["onclick"] = string.Format("{0}return false;",
                        (!disableControl ? string.Format("event.stopPropagation();showDevs('{0}');", taskUniqueId) : string.Empty));
                    if (disableControl)
                    {
                        //disable 控制項
                        lbtnDevCount.Font.Underline = false;
                        lbtnDevCount.Style.Add("color", "#333333");
                        lbtnDevCount.Style.Add("cursor", "default");
                    }

                    #endregion

                    #region 执行结果
                    string taskresult = string.Empty;
                    string taskResultColor = string.Empty;
                    // The text comes from ConvertTaskResult, and the color is picked separately:
                    // both success states are green, Delivering is grey, and every other state is
                    // red.
                    taskresult = CommonMethods.ConvertTaskResult(currLogTaskView.Result);
                    switch (currLogTaskView.Result)
                    {
                        case TaskOutcomeStatus.DeliverySuccess:
                        case TaskOutcomeStatus.Success:
                            taskResultColor = "#14cb01";
                            break;
                        case TaskOutcomeStatus.Delivering:
                            taskResultColor = "#888888";
                            break;
                        default:
                            taskResultColor = "#f12b2b";
                            break;
                    }
                    LabResult.Text = taskresult;
                    LabResult.Style["color"] = taskResultColor;


                    #endregion

                    // Both the id and the name are JavaScript-encoded before they go into the
                    // script.
                    LabResult.Attributes["onclick"] = string.Format("event.stopPropagation();showTaskInfo('TaskResult','{0}','{1}');", HttpUtility.JavaScriptStringEncode(taskUniqueId), HttpUtility.JavaScriptStringEncode(currLogTaskView.TaskName));

                    // Overwrites column index 5 with the localized kind text, so this depends on
                    // the column order in the markup.
                    myRow.Cells[5].Text = CommonMethods.GetTaskKindString(currLogTaskView.Kind);///任务分类
                }
                else
                    CommonMethods.ClearCellContent(myRow);
            }
        }

        #endregion

        #region 查询

        protected void Search_Click(object sender, EventArgs e)
        {
            // The sender's ClientID decides the clear, search and close flags; a button that is
            // none of these gives all three as false.
            var WigetID = ((LinkButton)sender).ClientID;
            string jsString = CommonMethods.SetAdvSearchStatus(
                WigetID.Equals(LbtnClear.ClientID),
                WigetID.Equals(LbtnSearch.ClientID),
                WigetID.Equals(LbtnAdvanceClose.ClientID) || WigetID.Equals(LbtnClose.ClientID),
                new Action(ResetAdvanceContent),
                "advanceSearch"
            );

            // The query was already rebuilt in OnLoad from the same event target, so this bind
            // shows the new filters.
            CommonPagerTaskLog.DataBind(false);
            // Registered on UpdatePanel1 so the returned script runs after the partial postback.
            ScriptManager.RegisterStartupScript(UpdatePanel1, UpdatePanel1.GetType(), CommonMethods.GetUniqueScriptName(), jsString, true);
        }
        #endregion


        protected void LbtnShowResult_Click(object sender, EventArgs e)
        {
            // The event argument is a task id, optionally followed by Constant.SplitMark and a
            // summary; only the first character of the mark is used to split, and only the first
            // two parts are kept.
            string eventArgument = Request.Form[Constant.__EVENTARGUMENT];
            string taskId = eventArgument;

            string taskSummary = string.Empty;
            if (eventArgument.Contains(Constant.SplitMark))
            {
                taskId = eventArgument.Split(Constant.SplitMark[0])[0];
                taskSummary = eventArgument.Split(Constant.SplitMark[0])[1];
            }

            // The second argument is passed as null.
            TaskInfo1.ShowTaskInfo(taskId, null);
            // The popup title is the localized result label, then " - ", then the
            // JavaScript-encoded summary, which is empty when no mark was present.
            ScriptManager.RegisterStartupScript(UpdatePanel2, UpdatePanel2.GetType(), CommonMethods.GetUniqueScriptName(), string.Format("subWindowShow('TaskResult','{0} - {1}', stopTimer, startTimer);", Resources.Messages.TaskView_TResult, HttpUtility.JavaScriptStringEncode(taskSummary)), true);
        }
        protected void lbtnShowTaskConfiguration_Click(object sender, EventArgs e)
        {
            string divHeader = string.Empty;
            // The raw event argument is passed on as the task key; the method returns the popup
            // header through divHeader.
            TaskConfigurationSetting1.ShowTaskConfigurationSetting(Request.Form[Constant.__EVENTARGUMENT], out divHeader);
            // After the window is shown, fixGridHeader runs on the two lists inside it.
            ScriptManager.RegisterStartupScript(UpdatePanel3, UpdatePanel3.GetType(), CommonMethods.GetUniqueScriptName(), string.Format("subWindowShow('divTaskConfiguration','{0}', stopTimer, startTimer);fixGridHeader('divScriptParaList');fixGridHeader('restoreList');", divHeader), true);
        }
    }
}
