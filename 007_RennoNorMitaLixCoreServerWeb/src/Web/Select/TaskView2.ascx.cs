/*
 * Shows a pageable, sortable grid of tasks with a checkbox on each row, so a host page can read
 * which tasks were ticked or unticked. On the first request OnLoad fills the status and task-kind
 * filter lists and sets the default sort. On every request SetSearchConditional rebuilds the
 * search helper from the postback target and view state, and then the pager binds the grid. The
 * search mode is kept in ViewState under "searchPeriod" and the advanced conditions under
 * "advSearch", so paging and sorting keep the last filter. GridPeriodTask_RowDataBound wires each
 * row's client scripts to the two hidden id fields, and ChooseTaskId and UnChooseTaskId expose
 * those fields.
 */
using System.Web.UI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using CommonTools;
using RennoNor.MitaLix.CoreServerWeb.Common;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using Resources;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class TaskView2 : System.Web.UI.UserControl
    {
        /// <summary>
        /// Device manager client taken from DataPool when the control is built; OnLoad asks it
        /// which task kinds the current user may create.
        /// </summary>
        DeviceManagerClient client = DataPool.DevClient;
        /// <summary>
        /// Search and sort state for this request. SetSearchConditional, GridPeriodTask_Sorting and
        /// SetCurrDefault pass it by ref to CommonMethods helpers, which may replace it. Across
        /// postbacks it survives only through the copy saved in ViewState["advSearch"].
        /// </summary>
        SearchHelper searchPeriod;

        protected override void OnLoad(EventArgs e)
        {
            // The filter lists and the default sort are set up only on the first request.
            if (!IsPostBack)
            {
                CommonMethods.SetGridSortDefaultValue(this.GridPeriodTask, "TaskName");


                this.SearchCtrlPeriod.InitializeSingleSearch(GetSearchFields(), "TaskName");
                // Each filter list starts with an All entry; SetSearchConditional adds no
                // condition for a list whose selected value is Constant.All.
                DDlistPTaskType.Items.Add(new ListItem(Resources.Messages.Global_Status_All, Constant.All));
                List<TaskKind> kindList = this.client.GetTaskKindOfUserCanCreate();
                ListItem item;
                foreach (TaskKind kind in kindList)
                {
                    item = new ListItem(CommonMethods.GetTaskKindString(kind), kind.ToString());
                    DDlistPTaskType.Items.Add(item);
                }
                this.ddlStatus.Items.Add(new ListItem(Resources.Messages.Global_Status_All, Constant.All));
                // Offers every TaskState name except Finish and Stop. The item text comes from
                // ConvertTaskState and the value is the enum name, which SetSearchConditional
                // sends unchanged as the State condition.
                foreach (string state in Enum.GetNames(typeof(TaskState)))
                {
                    if (state != TaskState.Finish.ToString() && state != TaskState.Stop.ToString())
                    {
                        ListItem listItem = new ListItem(ConvertTaskState((TaskState)Enum.Parse(typeof(TaskState), state)), state);
                        this.ddlStatus.Items.Add(listItem);
                    }
                }
                // Called after both All items exist, because ResetAdvanceContent selects
                // Constant.All in each list.
                this.ResetAdvanceContent();
            }

            // Runs before the pager binds below, so the bind uses this request's search
            // conditions.
            this.SetSearchConditional();

            // The list is bound from the store on every request (its page kept), so each row shows its
            // task's stored state after a postback; the sort, search and reset handlers bind it again.
            this.CommonPagerPeriod.Target = this.GridPeriodTask;
            this.CommonPagerPeriod.DataBind();
            // After each render of the update panel, this client script strips the taskNameTd
            // class inside the table wrapper and calls setNodataColspan with the grid's client id.
            ScriptManager.RegisterStartupScript(UpdatePanelPeriod, UpdatePanelPeriod.GetType(), CommonMethods.GetUniqueScriptName(),
                 string.Format("$('.tableDataWrap').find('.taskNameTd').removeClass('taskNameTd');setNodataColspan('{0}');", this.GridPeriodTask.ClientID), true);
        }

        /// <summary>
        /// Whatever the header and row checkbox scripts wrote into the hidden field; SetCurrDefault
        /// empties it.
        /// </summary>
        public string ChooseTaskId
        {
            get { return this.HiddenChooseTaskId.Value; }
        }

        /// <summary>
        /// Counterpart of ChooseTaskId, written by the same client scripts; SetCurrDefault empties
        /// it too.
        /// </summary>
        public string UnChooseTaskId
        {
            get { return this.HiddenUnChooseTaskId.Value; }
        }

        public bool HasTask { get; set; }

        /// <summary>
        /// Need choose devices Ids.
        /// </summary>
        public List<string> selectedDevIds { get; set; } = new List<string>();

        public int result { get; set; }
        /// <summary>
        /// The getter is private, so host code can only assign the data-retrieval delegate that the
        /// pager calls when it binds the grid.
        /// </summary>
        public CommonPager.RetrieveDelegate PeriodRetrieve
        {
            private get { return this.CommonPagerPeriod.Retrieve; }
            set { this.CommonPagerPeriod.Retrieve = value; }
        }


        /// <summary>
        /// Helper built for this request. It stays null when a stored mark matches neither search
        /// mode, or when advSearch holds nothing.
        /// </summary>
        public SearchHelper SearchPeriod
        {
            get { return this.searchPeriod; }
        }

        public CommonPager PeriodPager
        {
            get { return CommonPagerPeriod; }
        }
        public bool IsSingleDeviceTask
        {
            get;
           set;
        }

        /// <summary>
        /// 获取查询条件字段
        /// </summary>
        /// <returns></returns>
        private Dictionary<string, string> GetSearchFields()
        {
            // Keys are the task properties searched. When the simple search has no current field,
            // SetSearchConditional searches every key, here both TaskName and CreateTime.
            return new Dictionary<string, string>()
                {
                    {"TaskName",Resources.Messages.Global_Name},
                    {"CreateTime",Resources.Messages.TaskView_createTime}
                };
        }

        /// <summary>
        /// 设置查询条件
        /// </summary>
        private void SetSearchConditional()
        {
            // The form field named by Constant.__EVENTTARGET carries the UniqueID of the control
            // that posted back; it is empty for ordinary submits.
            string postBackTarget = Request.Form[Constant.__EVENTTARGET];
            bool searchflag = false;
            if (!string.IsNullOrEmpty(postBackTarget))
            {
                // UniqueIDs separate naming containers with "$" and ClientIDs use "_", so
                // "x$LbtnSearch" becomes "x_LbtnSearch" and can be compared with the ClientIDs
                // below.
                postBackTarget = postBackTarget.Replace("$", "_");
                List<string> searchClickList = new List<string> { this.SearchCtrlPeriod.SearchBtnID,
                    this.LbtnSearch.ClientID,
                    this.LbtnClear.ClientID,
                    this.SearchCtrlPeriod.ClearBtnID,
                    this.LbtnAdvanceClose.ClientID,
                    this.LbtnClose.ClientID
                };
                // Only these six search, clear and close buttons change the stored mark. Paging,
                // sorting and other postbacks keep the previous mark, so the last filter stays
                // active.
                if (searchClickList.Contains(postBackTarget))
                {
                    // isSerach marks the simple search button and searchflag the advanced search
                    // button.
                    bool isSerach = postBackTarget.Equals(this.SearchCtrlPeriod.SearchBtnID);
                    searchflag = postBackTarget.Equals(this.LbtnSearch.ClientID);
                    // LbtnClear and the other three clear and close targets mark a clear.
                    bool isClear = postBackTarget.Equals(this.LbtnClear.ClientID) || postBackTarget.Equals(this.SearchCtrlPeriod.ClearBtnID) || postBackTarget.Equals(this.LbtnAdvanceClose.ClientID) || postBackTarget.Equals(this.LbtnClose.ClientID);
                    this.ViewState["searchPeriod"] = Common.CommonMethods.SetSearchMark(isSerach, searchflag, isClear);
                }
            }
            // Three cases follow: a simple (NOExact) search, an advanced (Exact) search, or no
            // mark at all. Any other mark leaves the helper as it is.
            if (this.ViewState["searchPeriod"] != null)
            {
                // Simple search drops the saved advanced conditions. It then searches the chosen
                // field, or every field from GetSearchFields when none is chosen.
                if (this.ViewState["searchPeriod"].Equals(Constant.NOExact))
                {
                    this.ViewState["advSearch"] = null;
                    List<string> searchFields = string.IsNullOrEmpty(this.SearchCtrlPeriod.CurrSearchField) ? this.GetSearchFields().Keys.ToList() :
                        new List<string> { this.SearchCtrlPeriod.CurrSearchField };
                    Common.CommonMethods.SetNoExactSearchConditional(ref this.searchPeriod, this.SearchCtrlPeriod, GridPeriodTask, searchFields);
                    return;
                }
                else if (this.ViewState["searchPeriod"].Equals(Constant.Exact))
                {
                    // Conditions are built only when the advanced search button raised this
                    // postback. Later postbacks in Exact mode reuse the helper saved in advSearch.
                    if (searchflag)
                    {
                        List<SearchCondition> searchList = new List<SearchCondition>();
                        // The CreateTime range is added only when both ends are filled; a single
                        // end adds no condition. The start goes through DateTime.Parse, which
                        // throws FormatException on unreadable text, and the end goes through
                        // FormatDate.
                        if (!string.IsNullOrEmpty(this.TxtPCFTime.Text) && !string.IsNullOrEmpty(this.TxtPCTTime.Text))
                        {
                            SearchCondition pcfTime = new SearchCondition();
                            pcfTime.PropertyName = "CreateTime";
                            pcfTime.PropertyValue = DateTime.Parse(this.TxtPCFTime.Text);
                            pcfTime.Operator = OperatorType.GreaterThanOrEqual;
                            searchList.Add(pcfTime);
                            SearchCondition pcTtime = new SearchCondition();
                            pcTtime.PropertyName = "CreateTime";
                            pcTtime.PropertyValue = CommonMethods.FormatDate(this.TxtPCTTime.Text);
                            pcTtime.Operator = OperatorType.LessThanOrEqual;
                            searchList.Add(pcTtime);
                        }
                        if (!this.ddlStatus.SelectedValue.Equals(Constant.All))
                        {
                            SearchCondition state = new SearchCondition();
                            state.PropertyName = "State";
                            state.PropertyValue = this.ddlStatus.SelectedValue;
                            searchList.Add(state);
                        }
                        // A name of only spaces trims to empty and adds no condition.
                        if (!string.IsNullOrEmpty(this.TxtTName.Text.Trim()))
                        {
                            SearchCondition name = new SearchCondition();
                            name.PropertyName = "TaskName";
                            name.PropertyValue = this.TxtTName.Text.Trim();
                            searchList.Add(name);
                        }
                        if (!this.DDlistPTaskType.SelectedValue.Equals(Constant.All))
                        {
                            SearchCondition typeId = new SearchCondition();
                            typeId.PropertyName = "Kind";
                            typeId.PropertyValue = this.DDlistPTaskType.SelectedValue;
                            searchList.Add(typeId);
                        }
                        // The helper is saved so paging and sorting postbacks that follow reuse
                        // the same advanced filter.
                        Common.CommonMethods.SetExactSearchConditional(ref this.searchPeriod, this.GridPeriodTask, searchList);
                        this.ViewState["advSearch"] = this.searchPeriod;
                        return;
                    }
                    else
                    {
                        // The "as" cast yields null when nothing was saved, and that null is what
                        // gets passed on.
                        this.searchPeriod = this.ViewState["advSearch"] as SearchHelper;
                        CommonMethods.SetNoSearchSortValue(this.GridPeriodTask, ref this.searchPeriod);
                        return;
                    }
                }
            }
            else
            {
                // No mark means no search: the saved advanced conditions are dropped and only the
                // sort is applied.
                this.ViewState["advSearch"] = null;
                Common.CommonMethods.SetNoSearchSortValue(this.GridPeriodTask, ref this.searchPeriod, this.SearchCtrlPeriod);
            }
        }

        /// <summary>
        /// Clearing the mark sends the next SetSearchConditional into the no-search branch, which
        /// also drops advSearch.
        /// </summary>
        public void ClearAdvanceSearch()
        {
            this.ViewState["searchPeriod"] = null;
        }

        /// <summary>
        /// Existing sort values are removed before the TaskName default is applied.
        /// </summary>
        public void ClearGridSortInfo()
        {
            CommonMethods.ClearGridSortValue(this.GridPeriodTask);
            CommonMethods.SetGridSortDefaultValue(this.GridPeriodTask, "TaskName", false);
        }

        /// <summary>
        /// Empties the hidden tick lists and the search text, then rebinds the grid with only the
        /// default TaskName sort.
        /// </summary>
        public void SetCurrDefault()
        {
            this.searchPeriod = null;
            this.HiddenChooseTaskId.Value = string.Empty;
            this.HiddenUnChooseTaskId.Value = string.Empty;

            this.UpdatePanelPeriod.Visible = true;
            this.SearchCtrlPeriod.SearchValue = string.Empty;
            this.SearchCtrlPeriod.SetSearchAndCloseVisibleStatus(false, false);
            CommonMethods.SetGridSortDefaultValue(this.GridPeriodTask, "TaskName");
            CommonMethods.SetNoSearchSortValue(this.GridPeriodTask, ref this.searchPeriod);
            this.CommonPagerPeriod.Target = this.GridPeriodTask;
            this.CommonPagerPeriod.DataBind();
        }

        /// <summary>
        /// 重置查询面板控件状态
        /// </summary>
        public void ResetAdvanceContent()
        {
            // ClearSelection runs first so that only one item ends up selected. Setting
            // SelectedValue needs the Constant.All item, which OnLoad adds before it calls this
            // method.
            this.ddlStatus.ClearSelection();
            this.ddlStatus.SelectedValue = Constant.All;
            this.DDlistPTaskType.ClearSelection();
            this.DDlistPTaskType.SelectedValue = Constant.All;
            this.TxtPCFTime.Text = string.Empty;
            this.TxtPCTTime.Text = string.Empty;
            this.TxtTName.Text = string.Empty;
            this.ViewState["singleFilter"] = null;
            // The client script hides the advanceTaskSearch panel, with the simple search button
            // id and the update panel id passed along.
            ScriptManager.RegisterStartupScript(UpdatePanelPeriod, UpdatePanelPeriod.GetType(), CommonMethods.GetUniqueScriptName(), string.Format("setSearchVisibleStatus('advanceTaskSearch','{0}',false,'{1}');", SearchCtrlPeriod.SearchBtnID, UpdatePanelPeriod.ClientID), true);
        }

        /// <summary>
        /// The helper writes the new sort into the search state, and the rebind makes the new order
        /// show on this postback.
        /// </summary>
        protected void GridPeriodTask_Sorting(object sender, GridViewSortEventArgs e)
        {
            Common.CommonMethods.SetGridSortingValue(this.GridPeriodTask, ref this.searchPeriod, e);
            this.CommonPagerPeriod.DataBind(true);
        }
        protected void GridPeriodTask_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            GridViewRow curRow = e.Row;
            if (e.Row.RowType == DataControlRowType.Header)
            {
                // The header checkbox named "all" ticks or unticks every row through taskAllCheck.
                CheckBox checkAll = e.Row.FindControl("all") as CheckBox;
                if (checkAll != null)
                {
                    // The script is set only when the checkbox has no onclick yet, so a script
                    // already on it is left in place.
                    if (string.IsNullOrEmpty(checkAll.Attributes["onclick"]))
                    {
                        checkAll.Attributes.Add("onclick", string.Format("taskAllCheck('{0}',{1},'{2}','{3}');",
                           this.GridPeriodTask.ClientID, "true", this.HiddenChooseTaskId.ClientID, this.HiddenUnChooseTaskId.ClientID));
                    }
                }
            }
            else if (curRow.RowType == DataControlRowType.DataRow)
            {
                // Ticks are tracked on the client through the two hidden id fields.
                RecurrentTaskView task = curRow.DataItem as RecurrentTaskView;
                
                // Rows whose task has no id get no scripts, no tick state and no rewritten cell
                // text.
                string taskId = task._id;
                if (!string.IsNullOrEmpty(taskId))
                {
                    
                    HiddenField itemHiddenValue = e.Row.FindControl("HiddenItem") as HiddenField;
                    CheckBox itemCheckbox = e.Row.FindControl("item") as CheckBox;
                    Image itemImage = e.Row.FindControl("itemImg") as Image;
                    // The hidden value ends up in one of three forms. "t1,false" means the task
                    // has no devices. "t1,true" means it is pre-ticked. A bare "t1" means it has
                    // devices that do not match the chosen ones.
                    itemHiddenValue.Value = taskId;
                    itemCheckbox.Attributes.Add("onclick", string.Format("stopPP(arguments[0]);taskItemCheck(this,'{0}','{1}','{2}');",
                        taskId, this.HiddenChooseTaskId.ClientID, this.HiddenUnChooseTaskId.ClientID));

                    itemImage.Attributes.Add("onclick",
                        string.Format("stopPP(arguments[0]);showTaskCheckbox(this,'{0}','{1}');return false;", this.HiddenChooseTaskId.ClientID,this.HiddenUnChooseTaskId.ClientID));

                    // A task with devices shows the image in place of the checkbox, unless the
                    // match below pre-ticks it; a task without devices shows a plain unticked
                    // checkbox.
                    List<string> deviceIds = task.devIds;
                    if (deviceIds != null && deviceIds.Any())
                    {
                        itemCheckbox.CssClass = "Hidden";
                        itemImage.CssClass = "Show";

                        // Pre-ticks only when the task covers exactly the chosen devices: every
                        // selected id is in the task's list and the counts match. With selected
                        // [A,B], a task on [A,B] is ticked; [A,B,C] fails the count and [A] fails
                        // the All test. With none selected (a device page's list) nothing is ticked.
                        if (this.selectedDevIds.All(k => deviceIds.Contains(k)) && this.selectedDevIds.Count == deviceIds.Count)
                        {
                            itemImage.CssClass = "Hidden";
                            itemCheckbox.CssClass = "Show";
                            itemCheckbox.Checked = true;
                            itemHiddenValue.Value += ",true";
                        }
                    }
                    else
                    {
                        itemCheckbox.CssClass = "Show";
                        itemImage.CssClass = "Hidden";
                        itemHiddenValue.Value += ",false";
                    }

                    // Only Daily, Weekly, Monthly and Specific tasks show the repeat icon; for any
                    // other effect period the icon is hidden.
                    Image imgTaskType = e.Row.FindControl("imgTaskType") as Image;


                    if (task.TaskEffect == EffectPeriod.Daily || task.TaskEffect == EffectPeriod.Weekly || task.TaskEffect == EffectPeriod.Monthly || task.TaskEffect == EffectPeriod.Specific)
                    {
                        imgTaskType.ToolTip = Resources.Messages.TaskView_repeatTask;
                        imgTaskType.ImageUrl = "~/Images/task_repeat.png";
                    }
                    else
                    {
                        imgTaskType.Visible = false;
                    }

                    Label lblName = curRow.FindControl("lblName") as Label;
                    // With no description the label loses its CSS class and gets no hover popup.
                    if (string.IsNullOrEmpty(task.Description))
                    {
                        lblName.CssClass = "";
                    }
                    else
                    {
                        // Name and description are passed through FormatMsgForJson before they are
                        // placed inside the quoted arguments of the ShowDescription call.
                        lblName.Attributes["onmouseover"] = string.Format("ShowDescription('{0}','{1}','{2}',this);",
                                                 Resources.Messages.TaskView_taskInfo,
                                                 CommonMethods.ShowNullText(CommonMethods.FormatMsgForJson(task.TaskName, false)),
                                                 CommonMethods.ShowNullText(CommonMethods.FormatMsgForJson(task.Description, false)));


                    }

                    lblName.Text = CommonMethods.ShowNullText(task.TaskName);

                    Label LbtnDevCount = curRow.FindControl("LbtnDevCount") as Label;
                    LbtnDevCount.Text = string.Format("{0}", task.DeviceCount);

                    // Positions 7 and 3 depend on the grid's column order in the markup. They
                    // receive the localized kind text and state text, replacing what those columns
                    // bound.
                    curRow.Cells[7].Text = CommonMethods.GetTaskKindString(task.Kind);
                    curRow.Cells[3].Text = ConvertTaskState(task.State); 
                }
            }
        }

        /// <summary>
        /// Maps Active, Pause, Stop and Finish to resource text; any other state returns an empty
        /// string.
        /// </summary>
        private string ConvertTaskState(TaskState state)
        {
            string status = string.Empty;
            switch (state)
            {
                case TaskState.Active:
                    status = Resources.Messages.TaskView_ACTIVE;
                    break;
                case TaskState.Pause:
                    status = Resources.Messages.TaskView_PAUSE;
                    break;
                case TaskState.Stop:
                    status = Resources.Messages.TaskView_Stop;
                    break;
                case TaskState.Finish:
                    status = Resources.Messages.TaskView_Finish;
                    break;
                default:
                    break;
            }
            return status;
        }

        /// <summary>
        /// 查询按钮点击事件（包括清除、查询、高级查询窗体关闭等）
        /// </summary>
        public void Search_Click(object sender, EventArgs e)
        {
            // The sender must be a LinkButton. By this point OnLoad has already run
            // SetSearchConditional for this postback, so the rebind uses the search that was just
            // set or cleared.
            string btnId = (sender as LinkButton).ClientID;
            this.CommonPagerPeriod.DataBind();
            // The button id decides what SetAdvSearchStatus is told: clear, advanced search, or
            // close (either close button). ResetAdvanceContent is handed over as a callback, and
            // the returned script is registered below.
            string script = CommonMethods.SetAdvSearchStatus(btnId.Equals(this.LbtnClear.ClientID), btnId.Equals(this.LbtnSearch.ClientID), btnId.Equals(this.LbtnAdvanceClose.ClientID) || btnId.Equals(this.LbtnClose.ClientID), this.ResetAdvanceContent, "advanceTaskSearch", this.SearchCtrlPeriod.SearchDivId, this.UpdatePanelPeriod.ClientID);
            ScriptManager.RegisterStartupScript(UpdatePanelPeriod, UpdatePanelPeriod.GetType(), CommonMethods.GetUniqueScriptName(), script, true);
        }
    }
}
