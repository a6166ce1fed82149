/*
 * Shows a task's settings by ID: it stores the ID in ViewState, loads the task, initializes the
 * execute-settings child, fills the configuration child only for tasks other than ConfigBackup,
 * and returns a window title from the task name and Messages.TaskLog_Detail.
 */
using System.Web.UI;
using System.Web.UI.WebControls;
using RennoNor.MitaLix.CoreServerWeb.Common;
using RennoNor.MitaLix.Common.Tools;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using Resources;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class TaskConfigurationSetting : UserControl
    {
        DeviceManagerClient client = DataPool.DevClient;

        public void ShowTaskConfigurationSetting(string taskID, out string strWindowName)
        {
            strWindowName = string.Empty;

            ViewState["tid"] = taskID;

            var currTask = client.GetTaskByID(ViewState["tid"] as string);

            // An unknown ID leaves the children untouched and the title empty.
            if (currTask == null) return;

            ExecuteSettingsControl1.InitView(currTask);

            pnlConfigSetting.Visible = currTask.Kind != TaskKind.ConfigBackup;

            // configuration setting panel  
            if (pnlConfigSetting.Visible)
            {
                ConfigInfoControl1.InitView(currTask, null, null, null, null);
            }

            strWindowName = string.Format("{0} {1}", currTask.TaskName, Messages.TaskLog_Detail);
        }
    }
}
