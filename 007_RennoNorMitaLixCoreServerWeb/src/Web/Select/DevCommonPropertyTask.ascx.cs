/*
 * Drives a four-step wizard for one quick property task on many devices. While QuickMark is not
 * Hidden, OnLoad gives the device selector two page sources: the devices that support the kind
 * chosen in QuickTaskControl1, and the selected devices by id. The confirm step builds the
 * scheduled task and shows it with the chosen setting and devices. Submitting builds the task
 * again from the same inputs and creates it with one copy of the setting per device, while the
 * client-side changeWizard call switches the visible step.
 */
namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Web.UI;
    using RennoNor.MitaLix.CoreServerWeb.Common;
    using RennoNor.MitaLix.CoreServerWeb.DeviceManager;

    /// <summary>
    /// Wizard of a quick property task on many devices: the devices that support the task, the
    /// setting (QuickTaskControl), the task name and schedule, then a confirmation.
    /// </summary>
    public partial class DevCommonPropertyTask : UserControl
    {
        private DeviceManagerClient client = DataPool.DevClient;

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // While hidden, the selector is left uninitialised and FirstMark stays unset on this
            // load.
            if (QuickMark.Equals(Constant.Hidden))
            {
                return;
            }
            // Marks that the wizard has been opened; FirstMark returns this value.
            ViewState["hasValued"] = "marked";
            DevQuick.Initialize(false, SelectMode.All, (int size, int index, out int count) =>
            {
                // The task kind is read on every page fetch, so changing the setting changes the
                // devices offered.
                return client.SelectDevicesByTaskKind(out count, index, size, CommonMethods.UserGroupID, QuickTaskCtrl.GetTaskKind(), DevQuick.Search) ?? new List<SelectedDevice>();
            }, (int size, int index, out int count) =>
            {
                return client.GetDevicesByIds(out count, index, size, DevQuick.GetSelectedIDs(), CommonMethods.UserGroupID, DevQuick.Search, true) ?? new List<SelectedDevice>();
            }, false, true);
        }

        public QuickTaskControl QuickTaskCtrl
        {
            get { return QuickTaskControl1; }
        }

        /// <summary>
        /// Constant.Show while the wizard is the page's open task, Constant.Hidden otherwise.
        /// </summary>
        public string QuickMark
        {
            // An unset value counts as Hidden, so a fresh control starts closed.
            get { return (ViewState["qmark"] as string) ?? Constant.Hidden; }
            set { ViewState["qmark"] = value; }
        }

        /// <summary>
        /// Set once the wizard has been shown, so the page resets it before the next use.
        /// </summary>
        public string FirstMark
        {
            get { return ViewState["hasValued"] as string; }
        }

        public void BindQuickDevs()
        {
            DevQuick.BindData();
        }

        /// <summary>
        /// Back to the first step with nothing chosen.
        /// </summary>
        public void SetQuickTaskDefault()
        {
            DevQuick.ClearSearchValue();
            DevQuick.CommonSelector.SelectMode = SelectMode.All;
            DevQuick.SetSelectedIds(null);
            TxtTaskName.Text = string.Empty;
            TxtTaskDesp.Text = string.Empty;
            QuickTaskControl1.InitView(false);
            // Shows step 1 of the four panels named in the call.
            ScriptManager.RegisterStartupScript(Page, Page.GetType(), CommonMethods.GetUniqueScriptName(), "changeWizard('quickDevs','quickAttr','quickTaskInfo','taskConfirm',1);", true);
        }

        protected void LbtnShowConfirm_Click(object sender, EventArgs e)
        {
            string clashMsg;
            // A null task means the schedule could not be built, and clashMsg holds the reason
            // that is shown.
            Task task = CommonMethods.GetScheduledTask(TimeSet, QuickTaskControl1.GetTaskKind(), TxtTaskName.Text, TxtTaskDesp.Text, out clashMsg);
            if (task == null)
            {
                ScriptManager.RegisterStartupScript(LbtnShowConfirm, LbtnShowConfirm.GetType(), CommonMethods.GetUniqueScriptName(), string.Format("ShowMsg('{0}','','warn');", clashMsg), true);
                return;
            }
            TaskConfirm.TaskConfirmSetings(task, QuickTaskControl1.GetPara(), null, null, null, DevQuick.GetSelectedIDs());
            // Shows step 4, the confirmation panel.
            ScriptManager.RegisterStartupScript(LbtnShowConfirm, LbtnShowConfirm.GetType(), CommonMethods.GetUniqueScriptName(), "changeWizard('quickDevs','quickAttr','quickTaskInfo','taskConfirm',4);", true);
        }

        protected void LbtnSubmit_Click(object sender, EventArgs e)
        {
            string clashMsg;
            // The task is built again from the current inputs rather than taken from the confirm
            // step.
            Task task = CommonMethods.GetScheduledTask(TimeSet, QuickTaskControl1.GetTaskKind(), TxtTaskName.Text, TxtTaskDesp.Text, out clashMsg);
            List<string> ids = DevQuick.GetSelectedIDs() ?? new List<string>();
            // Without a task or without any device, nothing is created and a generic creation
            // error is shown.
            if (task == null || !ids.Any())
            {
                ScriptManager.RegisterStartupScript(LbtnSubmit, LbtnSubmit.GetType(), CommonMethods.GetUniqueScriptName(), string.Format("ShowMsg('{0}','','warn');", Resources.Messages.CreateError), true);
                return;
            }
            string para = QuickTaskControl1.GetPara();
            // Distinct is needed because ToDictionary throws on a duplicate id; every device gets
            // the same setting string.
            client.CreateTask(task, ids.Distinct().ToDictionary(id => id, id => para), CommonMethods.GetUserContext());
            ScriptManager.RegisterStartupScript(LbtnSubmit, LbtnSubmit.GetType(), CommonMethods.GetUniqueScriptName(), string.Format("subWindowHide();$(window).scrollTop(0);ShowMsg('{0}','','notice');", Resources.Messages.Global_CreateMsg), true);
        }
    }
}
