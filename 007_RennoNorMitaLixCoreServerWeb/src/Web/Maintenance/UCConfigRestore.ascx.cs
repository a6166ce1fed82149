/*
 * Runs a four-step configuration restore wizard whose step changes happen in the browser through
 * changeWizard scripts, while the server fills and reads the controls. Page_Load gives the device
 * selector two paging callbacks. The Next button turns the checked ids into grid rows.
 * RowDataBound fills each row with a file list and a hidden device id. GetTask later reads those
 * rows back. The confirm and submit handlers both call GetTask, so the rows and the schedule are
 * checked again at submit time.
 */
namespace RennoNor.MitaLix.CoreServerWeb.Web.Maintenance
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using RennoNor.MitaLix.CoreServerWeb.Common;
    using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
    using Resources;

    /// <summary>
    /// Restore wizard: the devices that support a restore, one stored configuration file for
    /// each, the task name and schedule, then a confirmation.
    /// </summary>
    public partial class UCConfigRestore : System.Web.UI.UserControl
    {
        private DeviceManagerClient client = DataPool.DevClient;

        protected void Page_Load(object sender, EventArgs e)
        {
            // This runs on every load, postbacks included. The first callback pages through
            // devices eligible for ConfigRestore in the user's group, narrowed by the search text.
            // The second pages through the ids already checked. A null result becomes an empty
            // list so the selector never binds null.
            DevSelector1.Initialize(false, SelectMode.All, (int size, int index, out int count) =>
            {
                return client.SelectDevicesByTaskKind(out count, index, size, CommonMethods.UserGroupID, TaskKind.ConfigRestore, DevSelector1.Search) ?? new List<SelectedDevice>();
            }, (int size, int index, out int count) =>
            {
                return client.GetDevicesByIds(out count, index, size, DevSelector1.GetSelectedIDs(), CommonMethods.UserGroupID, DevSelector1.Search, true) ?? new List<SelectedDevice>();
            }, false, true, false);
        }

        /// <summary>
        /// Clears the search, the checked ids, the text boxes and the file grid, so the next pass
        /// through the wizard starts from an empty state.
        /// </summary>
        public void SetRestoreTaskDefault()
        {
            DevSelector1.ClearSearchValue();
            DevSelector1.CommonSelector.SelectMode = SelectMode.All;
            DevSelector1.SetSelectedIds(null);
            DevSelector1.BindData();
            TxtTaskName.Text = string.Empty;
            TxtTaskDesp.Text = string.Empty;
            GridRestoreDevs.DataSource = null;
            GridRestoreDevs.DataBind();
        }

        /// <summary>
        /// Lists the chosen devices, each with the configuration files stored for it.
        /// </summary>
        protected void LbtnSelDevNext_Click(object sender, EventArgs e)
        {
            List<string> ids = DevSelector1.GetSelectedIDs() ?? new List<string>();
            if (!ids.Any())
            {
                ScriptManager.RegisterStartupScript(LbtnSelDevNext, LbtnSelDevNext.GetType(), CommonMethods.GetUniqueScriptName(), string.Format("ShowMsg('{0}','','warn');", Messages.UCConfigRestore_chooseDeviceMsg), true);
                // Bound again: the list's check boxes get their device ids back, which Mono does not keep across the postback.
                DevSelector1.BindData();
                return;
            }
            // Each returned device becomes one grid row, and binding it raises
            // GridRestoreDevs_RowDataBound for that row.
            GridRestoreDevs.DataSource = client.GetPermDevicesByIds(ids) ?? new List<PermDevice>();
            GridRestoreDevs.DataBind();
            // The trailing 2 moves the client-side wizard to its second panel of the four named,
            // the file choice.
            ScriptManager.RegisterStartupScript(LbtnSelDevNext, LbtnSelDevNext.GetType(), CommonMethods.GetUniqueScriptName(), "changeWizard('selDevs','restoreFiles','restoreTaskInfo','taskConfirm',2);", true);
        }

        protected void GridRestoreDevs_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            // Header and footer rows carry no PermDevice, so only data rows are filled.
            if (e.Row.RowType != DataControlRowType.DataRow)
            {
                return;
            }
            PermDevice device = e.Row.DataItem as PermDevice;
            // GetTask reads this cell text back as the device name it shows when confirming.
            e.Row.Cells[0].Text = CommonMethods.GetFormatName(device.DeviceName, device.IP, true);
            int count;
            DropDownList files = e.Row.FindControl("DDListFile") as DropDownList;
            // The count output is not used afterwards. A device with no stored files gets an empty
            // list, which GetTask later rejects.
            files.DataSource = client.GetDevConfigFileByDevId(out count, -1, -1, device._id, CommonMethods.UserGroupID, null) ?? new List<FileManageView>();
            files.DataTextField = "FileName";
            files.DataValueField = "_id";
            files.DataBind();
            (e.Row.FindControl("HidDevId") as HiddenField).Value = device._id;
        }

        protected void BtnShowConfrim_Click(object sender, EventArgs e)
        {
            List<DeviceRestoreConfig> configs;
            // When task is null, GetTask has already registered its warning, so the wizard simply
            // stays on its step.
            Task task = GetTask(out configs);
            if (task != null)
            {
                TaskConfirm.TaskConfirmSetings(task, string.Empty, null, configs, null, configs.Select(c => c.DevId).ToList());
                ScriptManager.RegisterStartupScript(btnShowConfrim, btnShowConfrim.GetType(), CommonMethods.GetUniqueScriptName(), "changeWizard('selDevs','restoreFiles','restoreTaskInfo','taskConfirm',4);", true);
            }
        }

        protected void LbtnSubmit_Click(object sender, EventArgs e)
        {
            List<DeviceRestoreConfig> configs;
            Task task = GetTask(out configs);
            // Submit rebuilds the task from the grid's current state instead of reusing the
            // confirm step's result.
            if (task == null)
            {
                return;
            }
            // ToDictionary needs each device id to appear once among the rows, and a repeated id
            // would throw.
            client.CreateTask(task, configs.ToDictionary(c => c.DevId, c => c.FileId), CommonMethods.GetUserContext());
            ScriptManager.RegisterStartupScript(LbtnSubmit, LbtnSubmit.GetType(), CommonMethods.GetUniqueScriptName(), string.Format("subWindowHide();$(window).scrollTop(0);ShowMsg('{0}','','notice');", Messages.Global_CreateMsg), true);
        }

        /// <summary>
        /// The restore task and the chosen file of each device; null (with a message) when a
        /// device has no file or the schedule cannot be used.
        /// </summary>
        private Task GetTask(out List<DeviceRestoreConfig> configs)
        {
            configs = new List<DeviceRestoreConfig>();
            // Example: with two rows where the second has no file selected, the loop warns and
            // returns null at the second row, leaving configs holding only the first entry.
            foreach (GridViewRow row in GridRestoreDevs.Rows)
            {
                DropDownList files = row.FindControl("DDListFile") as DropDownList;
                string devId = (row.FindControl("HidDevId") as HiddenField).Value;
                if (files == null || string.IsNullOrEmpty(files.SelectedValue))
                {
                    ScriptManager.RegisterStartupScript(this, GetType(), CommonMethods.GetUniqueScriptName(), string.Format("ShowMsg('{0}','','warn');", Messages.ConfigRestore_chooseOneFile), true);
                    return null;
                }
                configs.Add(new DeviceRestoreConfig { DevId = devId, DevName = row.Cells[0].Text, FileId = files.SelectedValue, FileName = files.SelectedItem.Text });
            }
            string clashMsg;
            // The schedule is checked only after every row has a file, and clashMsg carries the
            // warning text when no task comes back.
            Task task = CommonMethods.GetScheduledTask(TimeSchedule1, TaskKind.ConfigRestore, TxtTaskName.Text, TxtTaskDesp.Text, out clashMsg);
            if (task == null)
            {
                ScriptManager.RegisterStartupScript(this, GetType(), CommonMethods.GetUniqueScriptName(), string.Format("ShowMsg('{0}','','warn');", clashMsg), true);
            }
            // An empty grid adds no configs, so a task can still be returned with zero devices.
            return task;
        }
    }
}
