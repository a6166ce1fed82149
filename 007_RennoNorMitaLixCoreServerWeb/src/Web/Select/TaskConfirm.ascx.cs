/*
 * Shows a task's settings: name, description, execution times, configuration and target devices.
 * On each load the device grid DevTaskCtrl is initialized with two data sources. The first always
 * returns no rows. The second loads the currently selected devices by id, as script devices when
 * IsTemplateConfirm is set and as plain devices otherwise. IsTemplateConfirm must therefore be set
 * before OnLoad runs. TaskConfirmSetings fills the labels and child controls, hiding the
 * configuration section for ConfigBackup tasks and the device section for ConfigRestore tasks.
 */
using System.Collections.Generic;
using CommonTools;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using RennoNor.MitaLix.CoreServerWeb.Common;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class TaskConfirm : System.Web.UI.UserControl
    {
        DeviceManagerClient client = DataPool.DevClient;
        /// <summary>
        /// Backing field for IsTemplateConfirm; the setter also pushes the value to the device
        /// grid.
        /// </summary>
        private bool isTemplateConfirm;

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (IsTemplateConfirm)
            {
                // This first source always reports a count of 0 and returns null.
                DevTaskCtrl.Initialize(false, SelectMode.DeviceSelect, delegate(int pagesize, int pageIndex, out int chartCount)
                {
                    chartCount = 0;
                    return null;
                }, GetSelectedTempDevices, false,true,false);
            }
            else
            {
                DevTaskCtrl.Initialize(false, SelectMode.DeviceSelect, delegate(int pagesize, int pageIndex, out int chartCount)
                {
                    chartCount = 0;
                    return null;
                }, GetSelectedDevices, false,true,false);
            }
        }

        public bool IsTemplateConfirm
        {
            get { return isTemplateConfirm; }
            set
            {
                isTemplateConfirm = value;
                // Keeps the grid's template-confirm mode in step with this control's flag.
                DevTaskCtrl.IsTemplateConfimGrid = value;
            }
        }

        private object GetSelectedTempDevices(int pageSize, int pageIndex, out int pageCount)
        {
            // Reads the grid's selected ids and search text; the client call sets pageCount, and a
            // null result becomes an empty list.
            return client.GetScriptDevicesByIds(out pageCount, pageIndex, pageSize, DevTaskCtrl.GetSelectedIDs(), CommonMethods.UserGroupID, DevTaskCtrl.Search) ?? new List<ScriptDevice>();
        }

        private object GetSelectedDevices(int pageSize, int pageIndex, out int pageCount)
        {
            return client.GetDevicesByIds(out pageCount, pageIndex, pageSize, DevTaskCtrl.GetSelectedIDs(), CommonMethods.UserGroupID, DevTaskCtrl.Search, SelectDeviceNoFilterRO) ?? new List<SelectedDevice>();
        }

        public void TaskConfirmSetings(Task task, string strContent, List<DeviceScriptTaskConfig> scriptCfgs, List<DeviceRestoreConfig> restoreCfgs, Dictionary<object, object> dic,List<string> selectedDevIds)
        {            
            LabTName.Text = CommonMethods.ShowNullText(task.TaskName);
            LabTDesc.Text = CommonMethods.ShowNullText(task.Description);
            TaskTimeCtrl.InitView(task);
            // ConfigBackup tasks get no configuration view; the label and its container are hidden
            // instead.
            if (task.Kind != TaskKind.ConfigBackup)
            {
                TaskCfgCtrl.InitView(task, strContent, scriptCfgs, restoreCfgs, dic);
            }
            else
            {
                LabCfg.Visible = false;
                cfgDiv.Visible = false;
            }                

            if (task.Kind != TaskKind.ConfigRestore)
            {
                if (task.Kind == TaskKind.ProfileConfig)
                {
                    // Column index 9 is shown only for ProfileConfig tasks, so inserting or moving
                    // a grid column ahead of it changes which column this reveals.
                    DevTaskCtrl.GridView.Columns[9].Visible = true;
                }
                // Ids must be set before BindData, because the data source delegate wired in
                // OnLoad reads them back through GetSelectedIDs.
                DevTaskCtrl.SetSelectedIds(selectedDevIds);
                DevTaskCtrl.BindData();
            }
            else
            {
                LabDevs.Visible = false;
                DevTaskCtrl.Visible = false;
            }

        }

        public void ClearHtmlText()
        {
            // Clearing is passed straight to the configuration child control.
            TaskCfgCtrl.ClearHtmlText();
        }
    }
}
