/*
 * Runs a report-creation wizard as a user control. The steps are name and description, schedule,
 * device selection, then confirmation, and the final submit builds a ReportInfo and sends it
 * through the device-manager client. The report kind is kept in ViewState and pushed into the
 * schedule and confirm child controls. Inventory reports use the task-style TimeSchedule and
 * TaskConfirm controls, while every other kind uses ReportTimeSchedule and ReportGeneratorConfirm.
 * OnLoad wires two paging callbacks into the device selector, and each step button sets the next
 * button's state and registers client script to switch the visible wizard step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using RennoNor.MitaLix.CoreServerWeb.Common;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class ReportGenerator : System.Web.UI.UserControl
    {
        /// <summary>
        /// Kept in ViewState so the kind survives postbacks. The setter pushes the same value into
        /// both schedule and confirm controls and into the hidden input, so server and client code
        /// see one kind.
        /// </summary>
        public ReportKind ReportKindAttr
        {
            get
            {
                // The stored enum is read back through its name string, and an unset entry yields
                // None rather than a default member.
                if (ViewState["ReportKind"] != null)
                    return (ReportKind)Enum.Parse(typeof(ReportKind), ViewState["ReportKind"].ToString());
                else
                    return ReportKind.None;
            }
            set
            {
                ViewState["ReportKind"] = value;
                RTS.ReportKindAttr = value;
                RGC.ReportKindAttr = value;
                // Mirrors the kind as text in a hidden input so client script can read it.
                reportKind.Value = value.ToString();
            }
        }
        #region Events

        /// <summary>
        /// Runs on every request, postbacks included, so the selector's callbacks and the panel
        /// visibility are set again each time from the current kind.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The fifth argument is true only for WireTraffic, so the selector runs in a different
            // mode for that kind alone.
            DevSelector1.Initialize(false, SelectMode.All, GetAllDevices, GetSelectedDevices, ReportKindAttr == ReportKind.WireTraffic, true);
            // The report schedule and confirm panels show for every kind except Inventory, and the
            // task panels show only for Inventory, so exactly one pair is visible.
            rptTimeScheduleDiv.Visible = ReportKindAttr != ReportKind.Inventory;
            rptConfirmDiv.Visible = ReportKindAttr != ReportKind.Inventory;
            tskTimeScheduleDiv.Visible = (ReportKindAttr == ReportKind.Inventory);
            tskConfirmDiv.Visible = (ReportKindAttr == ReportKind.Inventory);
        }

        #endregion

        #region Device Seletor Callback

        /// <summary>
        /// Paging callback for the full device list, filtered by report kind, user group and the
        /// selector's search text. A null result becomes an empty list so the selector always gets
        /// a list, and the returned id list is stored back on the selector.
        /// </summary>
        private object GetAllDevices(int pageSize, int pageIndex, out int pageCount)
        {
            List<string> devRetIds;
            var dt = client.GetSupportReportDevices(out pageCount, out devRetIds, pageIndex, pageSize, ReportKindAttr, CommonMethods.UserGroupID, DevSelector1.search) ?? new List<SelectedDevice>();
            DevSelector1.QueryDevIds = devRetIds;
            return dt;
        }

        /// <summary>
        /// Paging callback that fetches only the ids currently selected in the selector, with the
        /// same group and search filter, and stores the returned ids as the selected-query list.
        /// </summary>
        private object GetSelectedDevices(int pageSize, int pageIndex, out int pageCount)
        {
            List<string> devRetIds;
            var dt = client.GetDevicesByIds(out pageCount, out devRetIds, pageIndex, pageSize, DevSelector1.GetSelectedIDs(), CommonMethods.UserGroupID, DevSelector1.search, false) ?? new List<SelectedDevice>();
            DevSelector1.QuerySelectedDevIds = devRetIds;
            return dt;
        }
        #endregion
        //快速创建设备报表,设备加载控制
        public void BindQuickDevs()
        {
            // Clears the selector's selection before forcing All mode and rebinding, so a reused
            // control starts with no devices chosen.
            DevSelector1.ResetDevSelector(SelectMode.All, null);
            DevSelector1.SelectMode = SelectMode.All;
            DevSelector1.BindData();
        }
        /// <summary>
        /// Returns the control to its first-use state. It restores the hidden kind, clears the name
        /// and description, resets both schedule and confirm controls and rebinds the devices.
        /// </summary>
        public void ResetState()
        {
            reportKind.Value = ReportKindAttr.ToString();
            TxtName.Text = "";
            TxtDesp.Text = "";
            RTS.ResetState();
            RGC.ResetState();
            BindQuickDevs();
            // Statistic-type choices are shown on both single and multi schedule panels, in both
            // the entry and confirm controls, only for TopN reports and hidden for all other
            // kinds.
            if (ReportKindAttr == ReportKind.TopN)
            {
                RTS.RSTSAttr.IsShowSatisticType = true;
                RTS.RMTSAttr.IsShowSatisticType = true;

                RGC.RMTSAttr.IsShowSatisticType = true;
                RGC.RSTSAttr.IsShowSatisticType = true;
            }
            else
            {
                RTS.RSTSAttr.IsShowSatisticType = false;
                RTS.RMTSAttr.IsShowSatisticType = false;

                RGC.RMTSAttr.IsShowSatisticType = false;
                RGC.RSTSAttr.IsShowSatisticType = false;
            }

        }

        /// <summary>
        /// 转换步骤
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnNext2_Click(object sender, EventArgs e)
        {
            //快速创建设备报表，点击下一步的控制过程
            if (ReportKindAttr == ReportKind.WireTraffic)
            {
                // For WireTraffic, step 3 Next is enabled only when the selector's hidden value
                // has a non-empty second '|' segment. For example, "" or "a|" keep it disabled,
                // while "a|3" enables it.
                String hiddenValue = DevSelector1.HiddenControlValue;

                if (hiddenValue != "" && hiddenValue.Split('|').Length > 1 && hiddenValue.Split('|')[1].Length > 0)
                {
                    // The enabled form moves the client wizard to step 4 and returns true so the
                    // postback goes ahead.
                    btnNext3.CssClass = "bgBtnB fl mt20 finishBtn";
                    btnNext3.OnClientClick = "changeWizard('rptName', 'quickTaskInfo', 'selDevs', 'taskConfirm', 4);return true;";
                }
                else
                {
                    // Returning false from the client click cancels the postback, so the disabled
                    // button does nothing.
                    btnNext3.CssClass = "bgBtnDis fl mt20 finishBtn";
                    btnNext3.OnClientClick = "return false;";

                }
            }
            else
            {
                // Other kinds leave the step-3 check to the client function selQuickDevsNext.
                btnNext3.CssClass = "bgBtnB fl mt20 finishBtn";
                btnNext3.OnClientClick = "return selQuickDevsNext();";
            }
            // Registered in every branch, this moves the client wizard to step 3 after the partial
            // postback.
            ScriptManager.RegisterStartupScript(btnNext2, btnNext2.GetType(), CommonMethods.GetUniqueScriptName(), "changeWizard('rptName', 'quickTaskInfo', 'selDevs',  'taskConfirm', 3);", true);
        }

        protected void LbtnSubmit_Click(object sender, EventArgs e)
        {
            // The button is disabled while the submit runs and is re-enabled on every exit path:
            // early return, success and exception.
            LbtnSubmit.Enabled = false;
            try
            {
                var model = GetReportInfo();
                // One-minute reports share a limit of 24 ports across existing and new reports.
                // For example, 20 ports already in use plus 5 selected gives 25, which is over 24,
                // so the message reports 5 requested and 4 available.
                if (model.MergeType == MergeType.OneMin)
                {
                    int manualReportCount = client.GetOneMinPortCount();
                    // DevPortList maps each device to a collection of ports, and the total is the
                    // sum of those collection sizes.
                    int curentReportCount = model.DevPortList.Sum(t => t.Value.Count);
                    if (manualReportCount + curentReportCount > 24)
                    {
                        string msg = string.Format("Submit failed! In this submit you try to generate {0} port(s) report, but there are only {1} ports can be applied now.", curentReportCount, 24 - manualReportCount);
                        ScriptManager.RegisterStartupScript(Page, Page.GetType(), CommonMethods.GetUniqueScriptName(), string.Format("controlSubmitState('{0}','false');controlSumitMessage('true','{1}');", LbtnSubmit.ClientID, msg), true);
                        LbtnSubmit.Enabled = true;
                        return;
                    }
                }
                // On success the script hides the sub-window, fires a postback through the link
                // inside #reloadDiv and shows the save notice.
                client.CreateReportInfo(model);
                ScriptManager.RegisterStartupScript(Page, Page.GetType(), CommonMethods.GetUniqueScriptName(), string.Format("subWindowHide();DoPostBack($('#reloadDiv a').attr('id'));ShowMsg('{0}', '', 'notice');", Resources.Messages.Global_SaveMsg), true);
            }
            catch (Exception)
            {
                ScriptManager.RegisterStartupScript(LbtnSubmit, LbtnSubmit.GetType(), CommonMethods.GetUniqueScriptName(), string.Format("ShowMsg('{0}','','warn');", Resources.Messages.CreateError), true);
            }
            LbtnSubmit.Enabled = true;
        }
        /// <summary>
        /// Builds the ReportInfo from the wizard's controls. Common fields are filled first, then
        /// one of three branches runs: a non-Inventory one-time report, a non-Inventory recurring
        /// report, or an Inventory report built from a Task.
        /// </summary>
        private ReportInfo GetReportInfo()
        {
            ReportInfo reportInfo = new ReportInfo();
            reportInfo.Name = TxtName.Text.Trim();
            reportInfo.Description = TxtDesp.Text.Trim();
            reportInfo.CreateTime = DateTime.Now;
            reportInfo.Creator = CommonMethods.GetUserContext().UserName;
            reportInfo.Kind = ReportKindAttr;
            reportInfo.DevList = DevSelector1.GetSelectedIDs();
            reportInfo.DevCount = reportInfo.DevList.Count;
            reportInfo.UsrGrpId = CommonMethods.UserGroupID;
            reportInfo.GroupBy = GroupByKind.None;
            if (ReportKindAttr == ReportKind.WireTraffic)
            {
                // Per-device port selections are collected only for WireTraffic, so DevPortList is
                // left unset for other kinds.
                reportInfo.DevPortList = DevSelector1.GetSelectedDeviceIdAndPortIndex();
            }
            if (reportInfo.Kind != ReportKind.Inventory)
            {
                // One-time report that takes effect immediately. Start and end come from the text
                // boxes through CommonMethods.DateTimeParse, whose return value is not checked
                // here.
                if (RTS.RbtnOnceAttr.Checked)
                {
                    reportInfo.State = TaskState.Active;
                    reportInfo.ReportEffect = ReportEffectPeriod.Immediate;
                    reportInfo.IsRecurrent = false;

                    DateTime date;
                    CommonMethods.DateTimeParse(RTS.RSTSAttr.TxtStartDateAttr.Text, out date);
                    reportInfo.StartTime = date;
                    CommonMethods.DateTimeParse(RTS.RSTSAttr.TxtEndDateAttr.Text, out date);
                    reportInfo.EndTime = date;
                    reportInfo.DisplayModelChart = RTS.RSTSAttr.CbChartAttr.Checked;
                    reportInfo.DisplayModelTable = RTS.RSTSAttr.CbTableAttr.Checked;
                    // The interval dropdown's value must be a MergeType member name, or Enum.Parse
                    // throws and the submit shows the create-error warning.
                    reportInfo.MergeType = (MergeType)Enum.Parse(typeof(MergeType), RTS.RSTSAttr.DdlTimeIntervalAttr.SelectedValue);
                    reportInfo.ExecDate = DateTime.Now;
                    // ActiveSpan is the expire dropdown's value parsed as an integer.
                    reportInfo.ActiveSpan = int.Parse(RTS.RSTSAttr.DDlistExpireTimeAttr.SelectedValue);
                    reportInfo.DateRange = RTS.RSTSAttr.DdlTimeRangeAttr.SelectedValue;

                    // Only TopN reports carry statistic types and a stored-data span from the
                    // store dropdown.
                    if (ReportKindAttr == ReportKind.TopN)
                    {
                        reportInfo.StatisticTypeList = RTS.RSTSAttr.GetStatisticType();
                        reportInfo.TimeSpan = (DataTimeSpan)Enum.Parse(typeof(DataTimeSpan), RTS.RSTSAttr.DdlistCoreSvrStoreAttr.SelectedValue);
                    }
                }
                else
                {
                    // Recurring report: the execution time text is kept as-is, and the run is
                    // limited only when the On radio is checked, in which case the end time text
                    // is parsed.
                    reportInfo.State = TaskState.Active;
                    reportInfo.IsRecurrent = true;//是否将成为持续任务

                    reportInfo.DisplayModelChart = RTS.RMTSAttr.CbChartAttr.Checked;
                    reportInfo.DisplayModelTable = RTS.RMTSAttr.CbTableAttr.Checked;
                    reportInfo.ExecTime = RTS.RMTSAttr.TxtExecuteAttr.Text;
                    reportInfo.IsLimitRecurrent = false;
                    reportInfo.MergeType = (MergeType)Enum.Parse(typeof(MergeType), RTS.RMTSAttr.DdlTimeIntervalAttr.SelectedValue);
                    if (RTS.RMTSAttr.RadOnAttr.Checked)
                    {
                        reportInfo.IsLimitRecurrent = true;
                        reportInfo.LimitRecurrentDate = DateTime.Parse(RTS.RMTSAttr.TxtEndTimeAttr.Text);
                    }
                    if (ReportKindAttr == ReportKind.TopN)
                    {
                        reportInfo.StatisticTypeList = RTS.RMTSAttr.GetStatisticType();
                    }
                    // Now is read once so every period below is computed from the same instant.
                    DateTime now = DateTime.Now;
                    string recurrentType = RTS.RMTSAttr.DownListRepeatSelAttr.SelectedValue;
                    if (recurrentType == "Weekly")
                    {
                        reportInfo.ReportEffect = ReportEffectPeriod.Weekly;
                        // Finds Monday of the current week. DayOfWeek formatted with "d" gives 0
                        // for Sunday through 6 for Saturday, and Sunday is mapped to 7. For
                        // example, Wednesday (3) adds -2 days, and Sunday (7) adds -6 to reach the
                        // Monday before it.
                        DateTime monday = now.AddDays(1 - Convert.ToInt32(now.DayOfWeek.ToString("d").Equals("0") ? "7" : now.DayOfWeek.ToString("d")));
                        // Formatting to "yyyy-MM-dd" and parsing back drops the time of day,
                        // leaving midnight.
                        DateTime startDateTime = DateTime.Parse(monday.ToString("yyyy-MM-dd"));
                        DateTime endDateTime = startDateTime.AddDays(7);
                        // The period runs from Monday midnight to the next Monday midnight, and
                        // execution is set for that end date at the entered time.
                        DateTime execDateTime = DateTime.Parse(endDateTime.ToString("yyyy-MM-dd") + " " + RTS.RMTSAttr.TxtExecuteAttr.Text);
                        reportInfo.StartTime = startDateTime;
                        reportInfo.EndTime = endDateTime;
                        reportInfo.ExecDate = execDateTime;
                        reportInfo.TimeSpan = DataTimeSpan.D7;
                    }
                    else if (recurrentType == "Monthly")
                    {
                        reportInfo.ReportEffect = ReportEffectPeriod.Monthly;
                        // Subtracting Day-1 days gives the first of the month. For example, the
                        // 17th adds -16. The period runs to the first of the next month, and
                        // execution is on that date at the entered time.
                        DateTime firstDayOfMonth = now.AddDays(1 - now.Day);
                        DateTime startDateTime = DateTime.Parse(firstDayOfMonth.ToString("yyyy-MM-dd"));
                        DateTime endDateTime = startDateTime.AddMonths(1);
                        DateTime execDateTime = DateTime.Parse(endDateTime.ToString("yyyy-MM-dd") + " " + RTS.RMTSAttr.TxtExecuteAttr.Text);
                        reportInfo.StartTime = startDateTime;
                        reportInfo.EndTime = endDateTime;
                        reportInfo.ExecDate = execDateTime;
                        reportInfo.TimeSpan = DataTimeSpan.M1;
                    }
                    else//日
                    {
                        // Daily is the fallback for any other repeat value: today midnight to
                        // tomorrow midnight, executing tomorrow at the entered time.
                        DateTime startDateTime = DateTime.Parse(now.ToString("yyyy-MM-dd"));
                        DateTime endDateTime = DateTime.Parse(now.AddDays(1).ToString("yyyy-MM-dd"));
                        DateTime execDateTime = DateTime.Parse(endDateTime.ToString("yyyy-MM-dd") + " " + RTS.RMTSAttr.TxtExecuteAttr.Text);
                        reportInfo.StartTime = startDateTime;
                        reportInfo.EndTime = endDateTime;
                        reportInfo.ExecDate = execDateTime;
                        reportInfo.ReportEffect = ReportEffectPeriod.Daily;
                        reportInfo.TimeSpan = DataTimeSpan.D1;
                    }
                }
            }
            else
            {

                // Inventory reports wrap a Task from the task schedule control. They are recurring
                // unless the task is Once or Immediate, end and execute now, and always use a
                // daily table-only layout with no statistic types.
                var task = GetCurrentTask();
                reportInfo.GroupBy = ITS.ReportGroupByKind;
                reportInfo.TaskInfo = task;
                reportInfo.State = TaskState.Active;
                reportInfo.DisplayModelChart = false;
                reportInfo.DisplayModelTable = true;
                reportInfo.IsRecurrent = (task.TaskEffect != EffectPeriod.Once) && (task.TaskEffect != EffectPeriod.Immediate);
                reportInfo.ActiveSpan = task.ActiveSpan;
                reportInfo.StartTime = task.StartTime;
                reportInfo.EndTime = DateTime.Now;
                reportInfo.ExecDate = DateTime.Now;
                reportInfo.MergeType = MergeType.Day;
                reportInfo.StatisticTypeList = null;
                reportInfo.TimeSpan = DataTimeSpan.D1;
                reportInfo.ReportEffect = ReportEffectPeriod.Daily;//Bug 1527: 选择全部之后不同时间生成的报表数据紊乱。

            }
            return reportInfo;
        }
        /// <summary>
        /// 返回步骤3
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnBackToThree_Click(object sender, EventArgs e)
        {
            //wireTraffic 特殊处理
            //快速创建设备报表，点击下一步的控制过程
            if (ReportKindAttr == ReportKind.WireTraffic)
            {
                // Repeats the step-3 Next button logic from btnNext2_Click so that returning from
                // step 4 restores the same enabled or disabled state.
                String hiddenValue = DevSelector1.HiddenControlValue;

                if (hiddenValue != "" && hiddenValue.Split('|').Length > 1 && hiddenValue.Split('|')[1].Length > 0)
                {
                    btnNext3.CssClass = "bgBtnB fl mt20 finishBtn";
                    btnNext3.OnClientClick = "changeWizard('rptName', 'quickTaskInfo', 'selDevs', 'taskConfirm', 4);return true;";
                }
                else
                {
                    btnNext3.CssClass = "bgBtnDis fl mt20 finishBtn";
                    btnNext3.OnClientClick = "return false;";

                }
            }
            else
            {
                btnNext3.CssClass = "bgBtnB fl mt20 finishBtn";
                btnNext3.OnClientClick = "return selQuickDevsNext();";
            }
            // Rebinds the grid so the device list and its selection are redrawn after going back.
            DevSelector1.BindData();
        }
        /// <summary>
        /// 步骤3设备列是否可选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnNext3_Click(object sender, EventArgs e)
        {
            // Non-Inventory kinds fill the confirm step by copying every schedule choice from the
            // entry control into the confirm control and then locking it.
            if (ReportKindAttr != ReportKind.Inventory)
            {
                // Carrying the hidden selection value and switching to Selected mode makes the
                // confirm grid list only the chosen devices, with its first column hidden.
                RGC.DevSelectorAttr.HiddenControlValue = DevSelector1.HiddenControlValue;
                RGC.DevSelectorAttr.SelectMode = SelectMode.Selected;
                RGC.DevSelectorAttr.BindData();
                RGC.DevSelectorAttr.gridview.Columns[0].Visible = false;

                RGC.LabTDescAttr.Text = CommonMethods.ShowNullText(TxtDesp.Text.Trim(), null);
                RGC.LabTNameAttr.Text = TxtName.Text;

                // Only the confirm panel matching the one-time or recurring choice is shown.
                if (RTS.RbtnOnceAttr.Checked)
                {
                    RGC.RMTSAttr.Visible = false;
                    RGC.RSTSAttr.Visible = true;
                    RGC.RSTSAttr.TxtStartDateAttr.Text = RTS.RSTSAttr.TxtStartDateAttr.Text;
                    RGC.RSTSAttr.TxtEndDateAttr.Text = RTS.RSTSAttr.TxtEndDateAttr.Text;
                    RGC.RSTSAttr.CbChartAttr.Checked = RTS.RSTSAttr.CbChartAttr.Checked;
                    RGC.RSTSAttr.CbTableAttr.Checked = RTS.RSTSAttr.CbTableAttr.Checked;
                    RGC.RSTSAttr.DDlistExpireTimeAttr.SelectedIndex = RTS.RSTSAttr.DDlistExpireTimeAttr.SelectedIndex;
                    RGC.RSTSAttr.DdlTimeRangeAttr.SelectedIndex = RTS.RSTSAttr.DdlTimeRangeAttr.SelectedIndex;
                    // The time-range handler is called directly after the range index is copied
                    // and before the interval index is copied, so the copied interval selection is
                    // applied after whatever the handler does.
                    RGC.RSTSAttr.ddlTimeRange_SelectedIndexChanged(null, null);
                    RGC.RSTSAttr.ddlTimeInterval.SelectedIndex = RTS.RSTSAttr.ddlTimeInterval.SelectedIndex;
                    RGC.RSTSAttr.DdlistCoreSvrStoreAttr.SelectedIndex = RTS.RSTSAttr.DdlistCoreSvrStoreAttr.SelectedIndex;

                    // Disabling the copied inputs makes the confirm step read-only, so changes
                    // have to be made by going back.
                    RGC.RSTSAttr.CbChartAttr.Enabled = false;
                    RGC.RSTSAttr.CbTableAttr.Enabled = false;
                    RGC.RSTSAttr.DDlistExpireTimeAttr.Enabled = false;
                    RGC.RSTSAttr.DdlTimeIntervalAttr.Enabled = false;
                    RGC.RSTSAttr.DdlTimeRangeAttr.Enabled = false;
                    RGC.RSTSAttr.DdlistCoreSvrStoreAttr.Enabled = false;
                    if (ReportKindAttr == ReportKind.TopN)
                    {
                        // TopN statistic choices travel between the two panels as a string.
                        RGC.RSTSAttr.SetStatisticType(RTS.RSTSAttr.GetStatisticTypeStr());
                    }
                    RGC.RSTSAttr.CbChartAttr.Visible = RTS.RSTSAttr.CbChartAttr.Visible;
                    RGC.RSTSAttr.LbChartAttr.Visible = RTS.RSTSAttr.LbChartAttr.Visible;

                }
                else
                {
                    RGC.RSTSAttr.Visible = false;
                    RGC.RMTSAttr.Visible = true;
                    RGC.RMTSAttr.CbChartAttr.Checked = RTS.RMTSAttr.CbChartAttr.Checked;
                    RGC.RMTSAttr.CbTableAttr.Checked = RTS.RMTSAttr.CbTableAttr.Checked;
                    RGC.RMTSAttr.DdlTimeIntervalAttr.SelectedIndex = RTS.RMTSAttr.DdlTimeIntervalAttr.SelectedIndex;
                    RGC.RMTSAttr.DownListRepeatSelAttr.SelectedIndex = RTS.RMTSAttr.DownListRepeatSelAttr.SelectedIndex;
                    RGC.RMTSAttr.RadOffAttr.Checked = RTS.RMTSAttr.RadOffAttr.Checked;
                    RGC.RMTSAttr.RadOnAttr.Checked = RTS.RMTSAttr.RadOnAttr.Checked;
                    RGC.RMTSAttr.TxtEndTimeAttr.Text = RTS.RMTSAttr.TxtEndTimeAttr.Text;
                    RGC.RMTSAttr.TxtExecuteAttr.Text = RTS.RMTSAttr.TxtExecuteAttr.Text;
                    if (ReportKindAttr == ReportKind.TopN)
                    {
                        RGC.RMTSAttr.SetStatisticType(RTS.RMTSAttr.GetStatisticTypeStr());
                    }
                    string oneMin= RTS.RMTSAttr.DdlTimeIntervalAttr.SelectedValue;
                    RGC.RMTSAttr.CbChartAttr.Visible = oneMin != "OneMin";
                    RGC.RMTSAttr.LbChartAttr.Visible = oneMin != "OneMin";

                    RGC.RMTSAttr.CbChartAttr.Enabled = false;
                    RGC.RMTSAttr.CbTableAttr.Enabled = false;
                    RGC.RMTSAttr.DdlTimeIntervalAttr.Enabled = false;
                    RGC.RMTSAttr.DownListRepeatSelAttr.Enabled = false;
                    RGC.RMTSAttr.RadOffAttr.Enabled = false;
                    RGC.RMTSAttr.RadOnAttr.Enabled = false;
                    RGC.RMTSAttr.TxtExecuteAttr.Enabled = false;

                    RGC.RMTSAttr.CbChartAttr.Visible = RTS.RMTSAttr.CbChartAttr.Visible;
                    RGC.RMTSAttr.LbChartAttr.Visible = RTS.RMTSAttr.LbChartAttr.Visible;
                }
                // Updates the confirm control's repeat dropdown on the client, then shows step 4.
                ScriptManager.RegisterStartupScript(btnNext3, btnNext3.GetType(), CommonMethods.GetUniqueScriptName(), string.Format("repeatSelChange($('#{0}'));changeWizard('rptName', 'quickTaskInfo', 'selDevs',  'taskConfirm', 4);",RGC.RMTSAttr.DownListRepeatSelAttr.ClientID), true);
            }
            else
            {
                // A null task means a schedule message was found. GetCurrentTask has already
                // registered the warning and the return to step 1, so step 4 is not shown.
                var currentTask = GetCurrentTask();
                if (currentTask != null)
                {
                    RTC.SetConfirmTitle(Resources.Messages.Report_ReportGeneratorBaseInfo);
                    RTC.SetReportGroupBy(ITS.ReportGroupByKind);
                    RTC.SelectDeviceNoFilterRO = false;
                    // Passes the selected device ids into the task confirm view together with the
                    // task built from the schedule.
                    RTC.TaskConfirmSetings(currentTask, "", null, null, null, DevSelector1.GetSelectedIDs());
                    ScriptManager.RegisterStartupScript(btnNext3, btnNext3.GetType(), CommonMethods.GetUniqueScriptName(), string.Format("repeatSelChange($('#{0}'));changeWizard('rptName', 'quickTaskInfo', 'selDevs',  'taskConfirm', 4);", RGC.RMTSAttr.DownListRepeatSelAttr.ClientID), true);
                }
            }
        }
        /// <summary>
        /// Device-manager client taken from DataPool when the control is created, and used by both
        /// paging callbacks and the submit.
        /// </summary>
        private DeviceManagerClient client = DataPool.DevClient;

        #region INVENTORY
        /// <summary>
        /// Builds an inventory Task from the task schedule control. It returns null after
        /// registering a warning script that sends the wizard back to step 1 whenever the time
        /// settings report a message.
        /// </summary>
        private Task GetCurrentTask()
        {
            var task = new Task();
            // The name goes through HtmlEncode and then HtmlDecode before it is stored.
            task.TaskName = Server.HtmlDecode(Server.HtmlEncode(TxtName.Text));
            task.Kind = TaskKind.None;
            task.UsrGrpId = CommonMethods.UserGroupID;
            task.Creator = CommonMethods.UserID;

            if (ITS.IsOnce)
            {
                // An execute date of "-1" makes the task Immediate, and any other date makes it a
                // one-time task that also needs a valid execute time.
                if (ITS.SingleTimeSetting.ExeDate() == "-1")
                {
                    task.TaskEffect = EffectPeriod.Immediate;
                }
                else
                {
                    task.TaskEffect = EffectPeriod.Once;
                    string msg = string.Empty;
                    string exeTime = ITS.SingleTimeSetting.ExeTime(out msg);
                    if (!string.IsNullOrEmpty(msg))
                    {
                        ScriptManager.RegisterStartupScript(LbtnSubmit, LbtnSubmit.GetType(), CommonMethods.GetUniqueScriptName(), string.Format("changeWizard('rptName','quickTaskInfo','selDevs',1);ShowMsg('{0}','','warn');", msg), true);
                        return null;
                    }
                    task.ExecTime = exeTime;
                    task.ExecDate = ITS.SingleTimeSetting.ExeDate();
                }
                // The expiry span is set for both Immediate and Once tasks.
                task.ActiveSpan = ITS.SingleTimeSetting.ExpireTime();
            }
            else
            {
                // Recurring tasks take their execute date, time, start, end and effect period from
                // the multi-time setting, and only the execute date is validated here.
                string msg = string.Empty;
                string execDate = ITS.MultiTimeSetting.GetExecDate(out msg);
                if (!string.IsNullOrEmpty(msg))
                {
                    ScriptManager.RegisterStartupScript(LbtnSubmit, LbtnSubmit.GetType(), CommonMethods.GetUniqueScriptName(), string.Format("changeWizard('rptName','quickTaskInfo','selDevs',1);ShowMsg('{0}','','warn');", msg), true);
                    return null;
                }
                task.ExecTime = ITS.MultiTimeSetting.GetExecTime();
                task.ExecDate = execDate;
                task.StartTime = ITS.MultiTimeSetting.GetStartDate();
                task.EndTime = ITS.MultiTimeSetting.GetEndDate();
                task.TaskEffect = ITS.MultiTimeSetting.GetTaskEffect();
            }

            //PAD Android App任务过滤标识
            task.Paras = "TAM";
            return task;
        }


        #endregion
    }
}
