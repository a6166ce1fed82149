/*
 * Builds and submits configuration-backup tasks through a multi-step wizard. On every load the
 * device selector gets two paging callbacks, which query the shared device-manager client for
 * candidate or already-chosen devices, filtered by the current user group and search text.
 * GetCurrentTask turns the task name, description and time schedule into a Task, returning null
 * after queuing a warning when the schedule clashes. The confirm button passes that task to the
 * confirmation panel, and the submit button sends it with the selected device IDs to CreateTask.
 * Startup scripts tell the client-side wizard which step to show.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using RennoNor.MitaLix.CoreServerWeb.Common;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using Resources;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Maintenance
{
    public partial class UCConfigBackup : System.Web.UI.UserControl
    {
        DeviceManagerClient client = DataPool.DevClient;
        protected void Page_Load(object sender, EventArgs e)
        {
            SelectMode selectmode = SelectMode.All;
            // This runs on postbacks too, so the selector always holds the current callbacks and
            // can request pages itself.
            DevSelector1.Initialize(false,
                                    selectmode,
                                    GetSelectData,
                                    GetSelectedData,
                                    false,
                                    true,
                                    false);

        }

        private object GetSelectData(int pageSize, int pageIndex, out int pageCount)
        {
            // If the service returns null, an empty list is returned so the selector still binds
            // an empty collection. The service call is what assigns pageCount.
            return client.SelectDevicesByTaskKind(out pageCount,
                                                       pageIndex,
                                                       pageSize,
                                                       CommonMethods.UserGroupID,
                                                       TaskKind.ConfigBackup,
                                                       DevSelector1.Search) ?? new List<RennoNor.MitaLix.CoreServerWeb.DeviceManager.SelectedDevice>();
        }

        private object GetSelectedData(int pageSize, int pageIndex, out int pageCount)
        {
            // This is the same query pattern, but it is restricted to the IDs already chosen in
            // the selector. It serves the selected-devices view.
            return client.GetDevicesByIds(out pageCount,
                                                pageIndex,
                                                pageSize,
                                                DevSelector1.GetSelectedIDs(),
                                                CommonMethods.UserGroupID,
                                                DevSelector1.Search,
                                                true) ?? new List<RennoNor.MitaLix.CoreServerWeb.DeviceManager.SelectedDevice>();
        }

        public void DataLoad()
        {
            DevSelector1.BindData();
        }

        public void SetBackupTaskDefault()
        {
            // Together with the next lines, this puts the selector back to select mode All with no
            // search text and an empty hidden value, matching the mode used on load.
            DevSelector1.ClearSearchValue();
            DevSelector1.CommonSelector.SelectMode = RennoNor.MitaLix.CoreServerWeb.Common.SelectMode.All;
            DevSelector1.CommonSelector.HiddenValue = string.Empty;
            TxtTaskName.Text = string.Empty;
            TxtTaskDesp.Text = string.Empty;
        }

        /// <summary>
        /// 点击执行时判断任务的信息是否合法
        /// </summary>
        protected void BtnShowConfrim_Click(object sender, EventArgs e)
        {
            // A null task means GetCurrentTask has already queued its warning script, so nothing
            // more is done here.
            Task task = GetCurrentTask();
            if (task != null)
            {
                TaskConfirm.TaskConfirmSetings(task, "", null, null, null, DevSelector1.GetSelectedIDs());
                // The trailing 3 moves the wizard to the confirm step; the failure paths pass 1 or
                // 2 to return to earlier steps.
                ScriptManager.RegisterStartupScript(btnShowConfrim, btnShowConfrim.GetType(), CommonMethods.GetUniqueScriptName(), "changeWizard('selDevs','backTaskInfo','taskConfirm',3);", true);
            }
        }

        private Task GetCurrentTask()
        {
            Task task = new Task();
            task.TaskName = TxtTaskName.Text;
            task.Description = TxtTaskDesp.Text;
            task.Kind = TaskKind.ConfigBackup;
            task.UsrGrpId = CommonMethods.UserGroupID;
            task.Creator = CommonMethods.UserID;

            // For a one-off schedule, an ExeDate of "-1" means immediate execution with no date or
            // time stored. ActiveSpan is set in both one-off cases.
            if (TimeSchedule1.IsOnce)
            {
                if (TimeSchedule1.SingleTimeSetting.ExeDate() == "-1")
                {
                    task.TaskEffect = EffectPeriod.Immediate;
                }
                else
                {
                    task.TaskEffect = EffectPeriod.Once;
                    string timeClashMsg = string.Empty;
                    string execTime = TimeSchedule1.SingleTimeSetting.ExeTime(out timeClashMsg);
                    // A non-empty clash message aborts building. The message is inserted unescaped
                    // inside single quotes in the script.
                    if (!string.IsNullOrEmpty(timeClashMsg))
                    {
                        ScriptManager.RegisterStartupScript(LbtnSubmit, LbtnSubmit.GetType(), CommonMethods.GetUniqueScriptName(), string.Format("changeWizard('selDevs','backTaskInfo','taskConfirm',1);ShowMsg('{0}','','warn');", timeClashMsg), true);
                        return null;
                    }
                    task.ExecTime = execTime;
                    task.ExecDate = TimeSchedule1.SingleTimeSetting.ExeDate();
                }
                task.ActiveSpan = TimeSchedule1.SingleTimeSetting.ExpireTime();
            }
            else
            {
                string clashMsg = string.Empty;
                // The date is read first because it carries the clash check. Time, start, end and
                // effect are read only when that check passes.
                string execDate = TimeSchedule1.MultiTimeSetting.GetExecDate(out clashMsg);
                if (!string.IsNullOrEmpty(clashMsg))
                {
                    ScriptManager.RegisterStartupScript(LbtnSubmit, LbtnSubmit.GetType(), CommonMethods.GetUniqueScriptName(), string.Format("changeWizard('selDevs','backTaskInfo','taskConfirm',2);ShowMsg('{0}','','warn');", clashMsg), true);
                    return null;
                }
                task.ExecTime = TimeSchedule1.MultiTimeSetting.GetExecTime();
                task.ExecDate = execDate;
                task.StartTime = TimeSchedule1.MultiTimeSetting.GetStartDate();
                task.EndTime = TimeSchedule1.MultiTimeSetting.GetEndDate();
                task.TaskEffect = TimeSchedule1.MultiTimeSetting.GetTaskEffect();
            }
            // Every task built here gets the same fixed Paras value, whatever its schedule.
            task.Paras = "TAM";
            return task;
        }
        /// <summary>
        /// 提交定时任务
        /// </summary>
        protected void LbtnSubmit_Click(object sender, EventArgs e)
        {
            Task task = GetCurrentTask();
            if (task != null)
            {
                // Each selected device ID maps to an empty string. Dictionary.Add throws on a
                // duplicate ID, and a null or empty selection still creates the task with no
                // devices.
                Dictionary<string, string> taskDevs = new Dictionary<string, string>();
                List<string> selectedDevids = DevSelector1.GetSelectedIDs();
                if (selectedDevids != null && selectedDevids.Any())
                {
                    foreach (string str in selectedDevids)
                    {
                        taskDevs.Add(str, string.Empty);
                    }
                }
                client.CreateTask(task, taskDevs, CommonMethods.GetUserContext());
                // On success the script hides the sub-window, scrolls to the top and shows the
                // creation notice.
                ScriptManager.RegisterStartupScript(LbtnSubmit, LbtnSubmit.GetType(), CommonMethods.GetUniqueScriptName(), string.Format("subWindowHide();$(window).scrollTop(0);ShowMsg('{0}','','notice');", Messages.Global_CreateMsg), true);
            }
            else
            {
                // When the task is null, this generic error is queued in addition to any clash
                // warning already registered, and the wizard returns to step 2.
                ScriptManager.RegisterStartupScript(LbtnSubmit, LbtnSubmit.GetType(), CommonMethods.GetUniqueScriptName(), string.Format("changeWizard('selDevs','backTaskInfo','taskConfirm',2);ShowMsg('{0}','','warn');", Messages.CreateError), true);
            }
        }
    }
}
