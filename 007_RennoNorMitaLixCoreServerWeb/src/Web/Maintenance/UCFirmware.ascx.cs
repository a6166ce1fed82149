/*
 * Builds a firmware-upgrade task from a multi-step dialog, using the devices picked in
 * DevSelector1, a name, a description and an expiry. Page_Load gives the selector two paging
 * callbacks: one lists the eligible devices and one reloads the devices already chosen.
 * GetCurrentTask reads the form, and both the confirm handler and the submit handler use it.
 * Submit pairs each selected device with the file ID held in HidFileId and sends them through the
 * shared client. Startup scripts then move the client-side wizard or show a message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using RennoNor.MitaLix.CoreServerWeb.Common;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using CommonTools;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Maintenance
{
    using Action = System.Action;

    public partial class UCFirmware : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            SelectMode mode = SelectMode.All;
            // This runs on every load, including postbacks, so the selector has its two retrieval
            // callbacks before any click handler asks it for data.
            DevSelector1.Initialize(false, mode, RetrieveDeviceInfo,
                                    RetrieveDevicesById, false, true, false);
        }

        #region Properties

        /// <summary>
        /// The shared device manager client comes from DataPool. The two paging callbacks and task
        /// creation all use it.
        /// </summary>
        private DeviceManagerClient client = DataPool.DevClient;

        #endregion

        #region Method

        /// <summary>
        /// GridView绑定
        /// </summary>
        public void DataLoad()
        {
            DevSelector1.BindData();
        }

        /// <summary>
        /// 设置对话框初始模式
        /// </summary>
        public void SetBackupTaskDefault()
        {
            // These values come from the previous run and must be cleared: HidFileId fills the
            // per-device file map and HidFileName becomes the task's Paras.
            HidFileId.Value = "";
            HidFileName.Value = "";

            // The selector's search, mode, hidden value and selection are reset before the text
            // fields, so a reopened dialog starts from the full device list.
            DevSelector1.ClearSearchValue();
            DevSelector1.CommonSelector.SelectMode = SelectMode.All;
            DevSelector1.CommonSelector.HiddenValue = String.Empty;
            DevSelector1.SetSelectedIds(null);

            TxtTaskName.Text = String.Empty;
            TxtTaskDesp.Text = String.Empty;
            ActivateSpanSetting1.DefaultExpireTime();
        }

        #region event

        protected void BtnShowConfrim_Click(object sender, EventArgs e)
        {
            Task task = GetCurrentTask();
            if (task != null)
            {
                // The confirm panel gets the same task object that submit would build, plus the
                // selected IDs, so the user reviews what will actually be sent.
                TaskConfirm.TaskConfirmSetings(task, task.Paras, null, null, null, DevSelector1.GetSelectedIDs());
                ScriptManager.RegisterStartupScript(
                        btnShowConfrim, btnShowConfrim.GetType(),
                        CommonMethods.GetUniqueScriptName(),
                        "changeWizard('selDevs','firmwareTaskInfo','taskConfirm',3);", true);
            }
        }

        /// <summary>
        /// 返回当前创建任务对象
        /// </summary>
        /// <returns></returns>
        private Task GetCurrentTask()
        {
            // A new task is built from the current control values on each call. Paras carries the
            // file name, and the task takes effect immediately with the expiry from
            // ActivateSpanSetting1.
            Task task = new Task
                    {
                        TaskName = TxtTaskName.Text,
                        Description = TxtTaskDesp.Text,
                        Kind = TaskKind.FirmwareUpgrade,
                        UsrGrpId = CommonMethods.UserGroupID,
                        Creator = CommonMethods.UserID,
                        Paras = HidFileName.Value,
                        TaskEffect = EffectPeriod.Immediate,
                        ActiveSpan = ActivateSpanSetting1.ExpireTime()
                    };

            return task;
        }

        /// <summary>
        /// 创建任务
        /// </summary>
        protected void LbtnSubmit_Click(object sender, EventArgs e)
        {
            Task task = GetCurrentTask();
            if (task != null)
            {
                // Every selected device maps to the one file ID. For example, IDs A and B with
                // file 7 give {A:7, B:7}. With no selection the map stays empty but the task is
                // still sent. A duplicate ID would make Add throw.
                Dictionary<string, string> devFileDic = new Dictionary<string, string>();
                List<string> selectedIds = DevSelector1.GetSelectedIDs();
                if (selectedIds != null && selectedIds.Any())
                {
                    foreach (string id in selectedIds)
                    {
                        devFileDic.Add(id, HidFileId.Value);
                    }
                }

                client.CreateTask(task, devFileDic, CommonMethods.GetUserContext());

                ScriptManager.RegisterStartupScript(
                    LbtnSubmit, LbtnSubmit.GetType(),
                    CommonMethods.GetUniqueScriptName(),
                    String.Format("subWindowHide();$(window).scrollTop(0);ShowMsg('{0}','','notice');",
                    Resources.Messages.Global_CreateMsg), true);
            }
            else
            {
                ScriptManager.RegisterStartupScript(
                     LbtnSubmit, LbtnSubmit.GetType(),
                     CommonMethods.GetUniqueScriptName(),
                     String.Format("changeWizard('selDevs','firmwareTaskInfo','taskConfirm',2);ShowMsg('{0}','','warn');",
                     Resources.Messages.CreateError), true);
            }
        }
        #endregion

        #region 调用的函数

        /// <summary>
        /// 获取设备列表
        /// </summary>
        private object RetrieveDeviceInfo(int pageSize, int pageIndex, out int pageCount)
        {
            // This lists the FirmwareUpgrade-eligible devices in the user's group, filtered by the
            // selector's search text. A null result becomes an empty list, so the grid binds with
            // no rows.
            return client.SelectDevicesByTaskKind(out pageCount, pageIndex, pageSize,
                                                    CommonMethods.UserGroupID, TaskKind.FirmwareUpgrade, DevSelector1.Search)
                    ?? new List<SelectedDevice>();
        }

        /// <summary>
        /// 搜索已经选择的设备
        /// </summary>
        private object RetrieveDevicesById(int pageSize, int pageIndex, out int pageCount)
        {
            // This pages through only the currently selected IDs, using the same group and search
            // filter. Again, null falls back to an empty list.
            return client.GetDevicesByIds(out pageCount, pageIndex, pageSize, DevSelector1.GetSelectedIDs(),
                                          CommonMethods.UserGroupID, DevSelector1.Search, true)
                    ?? new List<SelectedDevice>();
        }
        #endregion

        #endregion
    }
}
