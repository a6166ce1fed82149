/*
 * Lists report generator tasks in a paged, sortable grid with a single-field search. The user can
 * pause or resume recurring tasks, open a task's configuration, see its devices or delete it. The
 * host supplies rows through PeriodRetrieve and a count through TaskCount. OnLoad wires search and
 * pager on every request but binds only on the first. Row buttons post back or call client
 * functions with ids taken from hidden fields in each row, and the report kind is kept in view
 * state and passed on to the configuration child control.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using RennoNor.MitaLix.CoreServerWeb.Common;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using YYControls;
using CommonTools;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public class ReportGeneratorList : UserControl
    {

        protected UpdatePanel UpdatePanelPeriod;
        protected System.Web.UI.HtmlControls.HtmlGenericControl divNoData;
        protected Label LblNoBoard;
        protected System.Web.UI.HtmlControls.HtmlGenericControl divPage;
        protected LinkButton LbtnAdd;
        protected Label Label7;
        protected Label lblCount;
        protected SearchControl SearchCtrlPeriod;
        protected SmartGridView grvList;
        protected PageSizeChange PageSizeChangePeriod;
        protected CommonPager CommonPagerPeriod;
        protected LinkButton lbtnReloadList;
        protected UpdatePanel UpdatePanel1;
        protected LinkButton lbtnShowReportConfiguration;
        protected ReportGeneratorConfirmShow rgConfirmShow;
        protected System.Web.UI.HtmlControls.HtmlInputHidden h_ReportName;
        protected GridViewSortExtender GridViewSortExtender2;
        private SearchHelper searchPeriod;
        DeviceManagerClient client = DataPool.DevClient;
        /// <summary>
        /// Read back by parsing the stored value's name; with nothing stored it reports
        /// WireTraffic. The setter also copies the kind to rgConfirmShow.
        /// </summary>
        public ReportKind ReportKindAttr
        {
            get
            {
                if (ViewState["ReportKind"] != null)
                {
                    return (ReportKind)Enum.Parse(typeof(ReportKind), ViewState["ReportKind"].ToString());
                }
                return ReportKind.WireTraffic;
            }
            set {
                ViewState["ReportKind"] = value;
                rgConfirmShow.ReportKindAttr = value;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // When the search control has a current field, only that field is searched; otherwise
            // all four keys from GetSearchFields are.
            CommonMethods.SetNoExactSearchConditional(ref searchPeriod, SearchCtrlPeriod, grvList,
                (!string.IsNullOrEmpty(SearchCtrlPeriod.CurrSearchField)) ? new List<string> { SearchCtrlPeriod.CurrSearchField } : GetSearchFields().Keys.ToList());
            CommonPagerPeriod.Target = grvList;
            // First load only: default CreateTime sort, a single-field search starting on Name,
            // the first bind, then the no-data check. The check must follow the bind because it
            // reads the grid's row count.
            if (!IsPostBack)
            {
                CommonMethods.SetGridSortDefaultValue(grvList, "CreateTime", false);
                SearchCtrlPeriod.InitializeSingleSearch(GetSearchFields(), "Name", true);
                CommonPagerPeriod.DataBind(false);
                ShowNoDataMessage();
            }
            SearchCtrlPeriod.ShowAdv2Search = true;
            // Read-only users do not see the add button.
            LbtnAdd.Visible = !CommonMethods.IsUserPrivRO;
        }
        private Dictionary<string, string> GetSearchFields()
        {
            var _dicSearchFields = new Dictionary<string, string> 
            {
                { "Name", Resources.Messages.Global_Name},
                { "CreateTime", Resources.Messages.TaskView_createTime},
                { "Creator", Resources.Messages.TaskView_createBy},
                { "ExecDate",Resources.Messages.TaskView_NextExecuteTime}
            
            };
            return _dicSearchFields;
        }
        protected void grvList_Sorting(object sender, GridViewSortEventArgs e)
        {
            CommonMethods.SetGridSortingValue(grvList, ref searchPeriod, e);
            CommonPagerPeriod.DataBind(true);
        }

        /// <summary>
        /// 清理当前表格排序信息
        /// </summary>
        public void ClearGridSortInfo()
        {
            CommonMethods.ClearGridSortValue(grvList);
            CommonMethods.SetGridSortDefaultValue(grvList, "CreateTime", false);
        }
       

        public void Search_Click(object sender, EventArgs e)
        {
            CommonPagerPeriod.DataBind(false);
        }

        public void ResetSearch()
        {
            ClearGridSortInfo();
            SearchCtrlPeriod.SearchValue = string.Empty;
            SearchCtrlPeriod.SetSearchAndCloseVisibleStatus(false, false);
            searchPeriod = null;
        }

        public void ShowNoDataMessage()
        {
            // Zero rows hides the pager area; the no-data box then shows only for users who are
            // not read-only.
            if (grvList.Rows.Count == 0)
            {
                divNoData.Visible = !CommonMethods.IsUserPrivRO;
                divPage.Visible = false;
            }
            else
            {
                divNoData.Visible = false;
                divPage.Visible = true;
            }

        }




        protected void lbtnReloadList_Click(object sender, EventArgs e)
        {
            CommonPagerPeriod.DataBind(false);
            ShowNoDataMessage();
        }
        protected void GridReport_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            var row = e.Row;
            if (row.RowType == DataControlRowType.DataRow)
            {
                var hidId = e.Row.FindControl("h_id") as HiddenField;
                var img = e.Row.FindControl("imgRecurrent") as Image;
                var h_IsRecurrent = e.Row.FindControl("h_IsRecurrent") as HiddenField;
                // The value is lowered before comparing, so True and TRUE also mark a row as
                // recurrent.
                if (h_IsRecurrent.Value.ToLower() == "true")
                {
                    img.Visible = true;
                }

                var img_chg = row.FindControl("ImgChg") as Image;
                var imgurl = string.Empty;
                var h_stauts = e.Row.FindControl("h_state") as HiddenField;
                var lbtn_chg = row.FindControl("LbtnChg") as LinkButton;
                // The status button copies the recurrent icon's visibility, then is hidden again
                // for any state other than Pause or Active.
                img_chg.Visible = img.Visible;
                string lbtnchgid = lbtn_chg.ClientID;
                // Enum.Parse throws if the hidden field holds a value that is not a TaskState name
                // or number.
                var status = (TaskState)Enum.Parse(typeof(TaskState),h_stauts.Value);
                // A paused task shows a play icon and changes status at once, with a notice. An
                // active task shows a pause icon and asks for confirmation through ShowMsg before
                // calling changeStatus.
                if (status == TaskState.Pause)
                {
                    //任务暂停
                    imgurl = "~/Images/play.png";
                    img_chg.ToolTip = Resources.Messages.TaskView_ACTIVE;
                    string msg = string.Format(Resources.Messages.Report_Message_Active, "");
                    lbtn_chg.OnClientClick = string.Format("stopPP(arguments[0]);changeStatus('{0}','{1}');ShowMsg('{2}', '', 'notice');return false;", h_stauts.Value, lbtnchgid, msg);
                }
                else if (status == TaskState.Active)
                {
                    //任务启动
                    imgurl = "~/Images/pause.png";
                    img_chg.ToolTip = Resources.Messages.TaskView_PAUSE;
                    lbtn_chg.OnClientClick = string.Format("stopPP(arguments[0]);return ShowMsg('{0}',this,'specificNotice2',\"changeStatus('{1}','{2}')\")", Resources.Messages.Report_Message_Pause, h_stauts.Value, lbtnchgid);
                }
                else
                {
                    img_chg.Visible = false;
                }
                img_chg.ImageUrl = imgurl;
               
                //设备数量
                var lbtn_devCount = row.FindControl("LbtnDevCount") as LinkButton;
                // A count of "0" leaves the onclick as just return false and styles the link as
                // plain text. Any other count, such as "3", gives
                // stopPP(arguments[0]);showDevs('id');return false; with the row's id.
                bool devCountIsZero = lbtn_devCount.Text == "0";
                lbtn_devCount.Attributes["onclick"] = string.Format("{0}return false;", !devCountIsZero ? string.Format("stopPP(arguments[0]);showDevs('{0}');", hidId.Value) : string.Empty);
                if (devCountIsZero)
                {
                    lbtn_devCount.Font.Underline = false;
                    lbtn_devCount.Style.Add("color", "#333333");
                    lbtn_devCount.Style.Add("cursor", "default");
                }
                
                var img_Edit = row.FindControl("ImgView") as Image;
                img_Edit.Attributes["onclick"] = string.Format("stopPP(arguments[0]);showReportInfo('divReportConfiguration','{0}');", hidId.Value);

                var lbtn_Del = row.FindControl("LbtnPeriodDel") as LinkButton;
                // After confirmation, DoPostBack is given this button's client id and the row id;
                // LbtnDel_Click reads the id back from the posted event argument.
                lbtn_Del.OnClientClick = string.Format("stopPP(arguments[0]);return ShowMsg('{0}',this,'specificSure',\"DoPostBack('{1}','{2}')\");",
                    Resources.Messages.Report_ReportGeneratorDelete, lbtn_Del.ClientID, hidId.Value);
                lbtn_Del.Visible = !CommonMethods.IsUserPrivRO;

                // Column 4 must hold a TaskState name when bound. It is replaced by localized
                // text, and a state that ConvertTaskState does not list becomes empty text.
                row.Cells[4].Text = ConvertTaskState((TaskState)Enum.Parse(typeof(TaskState), row.Cells[4].Text));

                var lblName = row.FindControl("lblName") as Label;
                var hidDescription = e.Row.FindControl("h_Description") as HiddenField;
                // With no description, the name's CSS class is cleared and no hover is added.
                // Otherwise the hover gets the name and the description, both formatted for JSON.
                if (string.IsNullOrEmpty(hidDescription.Value))
                {
                    lblName.CssClass = "";
                }
                else
                {
                    lblName.Attributes["onmouseover"] = string.Format("ShowDescription('{0}','{1}','{2}',this);", "", 
                        CommonMethods.ShowNullText(CommonMethods.FormatMsgForJson(lblName.Text), null, null, true ),
                        CommonMethods.ShowNullText(CommonMethods.FormatMsgForJson(hidDescription.Value), null, null, true));
                }
                // Runs after the hover is built, so the hover uses the raw name rather than this
                // display text.
                lblName.Text = CommonMethods.ShowNullText(lblName.Text, null, null, true);
            }
        }



        /// <summary>
        /// 转换任务状态的显示
        /// </summary>
        /// <param name="state"></param>
        private string ConvertTaskState(TaskState state)
        {
            var taskStates = string.Empty;
           
            switch (state)
            {
                case TaskState.Active:
                    taskStates = Resources.Messages.TaskView_ACTIVE;
                    break;
                case TaskState.Pause:
                    taskStates = Resources.Messages.TaskView_PAUSE;
                    break;
                case TaskState.Stop:
                    taskStates = Resources.Messages.ReportStateGeneratedFailed;
                    break;
                case TaskState.Finish:
                    taskStates = Resources.Messages.ReportStateGenerated;
                    break;
                default:
                    break;
            }
            return taskStates;
        }

        protected void lbtnShowReportConfiguration_Click(object sender, EventArgs e)
        {
            rgConfirmShow.Visible = true;
            // The statistic type option is shown in both child parts only for TopN reports.
            if (ReportKindAttr == ReportKind.TopN)
            {
                rgConfirmShow.RMTSAttr.IsShowSatisticType = rgConfirmShow.RSTSAttr.IsShowSatisticType = true;
            }
            else
            {
                rgConfirmShow.RMTSAttr.IsShowSatisticType = rgConfirmShow.RSTSAttr.IsShowSatisticType = false;
            }
            var recurrentType = "";
            // The event argument carries the report id. The recurrence type returned is stored in
            // h_ReportName, which the startup script reads by client id to open the configuration
            // window, after removing the txtStartDate and txtEndDate classes inside .taskInfoPart.
            rgConfirmShow.ShowReportConfiguration(Request.Form[Constant.__EVENTARGUMENT], out recurrentType);
            h_ReportName.Value = recurrentType;
            ScriptManager.RegisterStartupScript(UpdatePanel1, UpdatePanel1.GetType(), CommonMethods.GetUniqueScriptName(),
                string.Format("$('.taskInfoPart .txtStartDate').removeClass('txtStartDate');$('.taskInfoPart .txtEndDate').removeClass('txtEndDate'); subWindowShow('divReportConfiguration',$('#"+ h_ReportName.ClientID + "').val(), stopTimer, startTimer);", recurrentType), true);
        }

        protected void LbtnDel_Click(object sender, EventArgs e)
        {
            var ReportInfoId = Request.Form[Constant.__EVENTARGUMENT];
            client.DeleteReportInfo(ReportInfoId);
            // A button in a template field has the grid row as its naming container, and the grid
            // as that row's container.
            var grid = (sender as LinkButton).NamingContainer.NamingContainer as GridView;

            ScriptManager.RegisterStartupScript(grid, grid.GetType(), CommonMethods.GetUniqueScriptName(),
                    string.Format("ShowMsg('{0}','','notice');", Resources.Messages.Global_DeleteMsg), true);
            var panelId = grid.ClientID;
            // Rebinds through the pager so the deleted task drops out of the list.
            CommonPagerPeriod.DataBind(false);
        }

        public CommonPager.RetrieveDelegate PeriodRetrieve
        {
            // The getter is private, so outside code can only assign the delegate.
            private get { return CommonPagerPeriod.Retrieve; }
            set { CommonPagerPeriod.Retrieve = value; }
        }
        public SearchHelper SearchPeriod { get { return searchPeriod; } set { searchPeriod = value; } }
        public CommonPager PeriodPager { get { return CommonPagerPeriod; } }

        public int TaskCount
        {
            // Write-only; the host pushes the total task count into the label.
            set { lblCount.Text = value.ToString(); }
        }
    }
}
