/*
 * Drives a wizard that creates a script-configuration task for chosen devices. Unless ScriptMark
 * is hidden, OnLoad sets up the DevScript selector with two paging callbacks into the device
 * manager client: one lists script-capable devices and one loads the selected IDs.
 * LbtnShowConfirm_Click and LbtnSubmit_Click both pair the selected device IDs with per-device
 * arguments from HidArgsVal by position, and both build the Task from TimeSet through GetTask. The
 * first fills the confirm step, while the second saves the script text taken from the hosting
 * Resource page and then creates the task.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using RennoNor.MitaLix.CoreServerWeb.Common;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using RennoNor.MitaLix.CoreServerWeb.Web.Maintenance;
using CommonTools;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class ScriptTask : UserControl
    {
        /// <summary>
        /// Shared client taken from DataPool, used for every device and task call here.
        /// </summary>
        private DeviceManagerClient client = DataPool.DevClient;
        protected override void OnLoad(EventArgs e)
        {
            // ScriptMark falls back to hidden, so the selector is set up only after a caller
            // stores some other value.
            if (!string.IsNullOrEmpty(ScriptMark))
            {
                if (ScriptMark.Equals(Constant.Hidden))
                {
                    return;
                }
                // Both callbacks filter by the user's group and the selector's current search, and
                // both turn a null result into an empty list.
                DevScript.Initialize(false, SelectMode.All, (int size, int index, out int charCount) =>
                {
                    return client.GetSupportScriptDeviceByOIDList(out charCount, index, size, null, CommonMethods.UserGroupID, DevScript.Search) ?? new List<ScriptDevice>();
                }, (int size, int index, out int charCount) =>
                {
                    return client.GetScriptDevicesByIds(out charCount, index, size, DevScript.GetSelectedIDs(), CommonMethods.UserGroupID, DevScript.Search) ?? new List<ScriptDevice>();
                }, false, true);
            }
        }
        public string ScriptMark
        {
            get
            {
                // A missing or empty value is replaced by Constant.Hidden and written back, so
                // reading ScriptMark also changes ViewState.
                if (string.IsNullOrEmpty(ViewState["smark"] as string))
                { ViewState["smark"] = Constant.Hidden; }
                return ViewState["smark"] as string;
            }
            set { ViewState["smark"] = value; }
        }

        private string GetScriptContent
        {
            get
            {
                // The script text comes from the page only when it is a Resource page; any other
                // page gives an empty string.
                Resource res = Parent.Page as Resource;
                return res == null ? string.Empty : res.GetScriptContent;
            }
        }

        /// <summary>
        /// 恢复创建脚本任务页面的初始状态
        /// </summary>
        public void SetScriptTaskDefault()
        {
            DevScript.ClearSearchValue();
            DevScript.CommonSelector.SelectMode = SelectMode.All;
            DevScript.SetSelectedIds(null);
            TxtTaskName.Text = string.Empty;
            TxtTaskDesp.Text = string.Empty;
            // Resets client-side validation and returns the wizard to step 1.
            ScriptManager.RegisterStartupScript(Page, Page.GetType(), CommonMethods.GetUniqueScriptName(), "resetScriptValidate();changeWizard('selDevs','setAttrInfo','scriptTaskInfo','taskConfirm',1);", true);
        }

        public void BindScriptDevs()
        {
            DevScript.BindData();
        }

        /// <summary>
        /// 获取任务实体
        /// </summary>
        /// <returns></returns>
        private Task GetTask()
        {
            Task task = new Task();
            task.TaskName = TxtTaskName.Text;
            task.Description = TxtTaskDesp.Text;
            task.Kind = TaskKind.ScriptConfig;
            task.UsrGrpId = CommonMethods.UserGroupID;
            task.Creator = CommonMethods.UserID;
            string errMsg = string.Empty;
            // A one-time ExeDate of "-1" means the task runs immediately with no exec time or
            // date; otherwise it runs once at the given date and time. ActiveSpan is set in both
            // cases.
            if (TimeSet.IsOnce)
            {
                if (TimeSet.SingleTimeSetting.ExeDate() == "-1")
                {
                    task.TaskEffect = EffectPeriod.Immediate;
                }
                else
                {
                    task.TaskEffect = EffectPeriod.Once;
                    string exedate = TimeSet.SingleTimeSetting.ExeTime(out errMsg);
                    task.ExecTime = exedate;
                    task.ExecDate = TimeSet.SingleTimeSetting.ExeDate();
                }
                task.ActiveSpan = TimeSet.SingleTimeSetting.ExpireTime();
            }
            else
            {
                // Repeating schedules take the date string, time, start and end dates and effect
                // from MultiTimeSetting; StartTime and EndTime are set only on this path.
                string exeDate = TimeSet.MultiTimeSetting.GetExecDate(out errMsg);
                task.ExecTime = TimeSet.MultiTimeSetting.GetExecTime();
                task.ExecDate = exeDate;
                task.StartTime = TimeSet.MultiTimeSetting.GetStartDate();
                task.EndTime = TimeSet.MultiTimeSetting.GetEndDate();
                task.TaskEffect = TimeSet.MultiTimeSetting.GetTaskEffect();
            }
            return task;
        }

        protected void LbtnShowConfirm_Click(object sender, EventArgs e)
        {
            List<DeviceScriptTaskConfig> configdevs = new List<DeviceScriptTaskConfig>();
            List<string> selectedIds = DevScript.GetSelectedIDs();
            // The client joins the per-device arguments with "ⱷ". The entries are positional, so
            // entry n belongs to the n-th selected device, and the split keeps empty entries.
            List<string> argsVal = HidArgsVal.Value.Split(new string[] { "ⱷ" }, StringSplitOptions.None).ToList();
            // intPos advances only for devices found in chooseList, so arguments are taken in
            // order of the devices found, and argsVal needs at least that many entries or the
            // index throws.
            if (selectedIds != null && selectedIds.Any())
            {
                List<PermDevice> chooseList = client.GetPermDevicesByIds(selectedIds).ToList();
                int intPos = 0;
                foreach (string id in selectedIds)
                {
                    PermDevice dev = chooseList.Where(d => d._id.Equals(id)).FirstOrDefault();
                    if (dev != null)
                    {
                        DeviceScriptTaskConfig config = new DeviceScriptTaskConfig();
                        config.DevIP = dev.IP;
                        config.DevName = dev.DeviceName;
                        config.Config = argsVal[intPos];
                        config.DevId = id;
                        intPos++;
                        configdevs.Add(config);
                    }
                }
            }
            // Newlines in the script become ';', so "a\nb" is passed as "a;b".
            TaskConfirm.TaskConfirmSetings(GetTask(), GetScriptContent.Replace("\n", ";"), configdevs, null, null, DevScript.GetSelectedIDs());
            // Moves the wizard to step 4 and fixes the parameter grid header.
            ScriptManager.RegisterStartupScript(LbtnShowConfirm, LbtnShowConfirm.GetType(), CommonMethods.GetUniqueScriptName(), "changeWizard('selDevs','setAttrInfo','scriptTaskInfo','taskConfirm',4);fixGridHeader('divScriptParaList');", true);
        }

        protected void LbtnSubmit_Click(object sender, EventArgs e)
        {
            try
            {
                Dictionary<string, string> devArgs = new Dictionary<string, string>();
                List<string> selectedIds = DevScript.GetSelectedIDs();
                List<string> argsVal = HidArgsVal.Value.Split(new string[] { "ⱷ" }, StringSplitOptions.None).ToList();
                // Cleared right after reading, so a later submit cannot reuse these arguments.
                HidArgsVal.Value = string.Empty;
                if (selectedIds != null && selectedIds.Any())
                {
                    int i = 0;
                    foreach (string id in selectedIds)
                    {
                        // Every selected ID gets the argument at its position; a duplicate ID or
                        // too few entries throws, and the catch below reports it as a create
                        // error.
                        devArgs.Add(id, argsVal[i++]);
                    }
                }
                BakScript script = new BakScript();
                script.Content = GetScriptContent.Replace("\n", ";");
                // The script is stored first, and its returned ID links the new task to it.
                string scriptid = client.CreateBakScript(script);
                client.CreateScriptTask(GetTask(), devArgs, scriptid, CommonMethods.GetUserContext(), false);
                // Hides the sub-window, scrolls to the top, clears an input inside #scriptHide and
                // shows the created notice.
                ScriptManager.RegisterStartupScript(LbtnSubmit, LbtnSubmit.GetType(), CommonMethods.GetUniqueScriptName(), string.Format("subWindowHide();$(window).scrollTop(0);$('#scriptHide input:eq(2)').val('');ShowMsg('{0}','','notice');", Resources.Messages.Global_CreateMsg), true);
            }
            catch (Exception)
            {
                ScriptManager.RegisterStartupScript(LbtnShowConfirm, LbtnShowConfirm.GetType(), CommonMethods.GetUniqueScriptName(), string.Format("ShowMsg('{0}','','warn');", Resources.Messages.CreateError), true);
            }
        }
    }
}
