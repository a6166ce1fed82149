/*
 * Renders the detail page for one device, identified by the "did" request value, with a row of
 * tabs that each load a different user control into the vpControl placeholder. On the first
 * request the device is fetched from the device-manager client and kept in ViewState, and the
 * overview tab's control path is set. Each tab handler swaps the control through LoadControlByType
 * and then disables and highlights its own tab through InitTabStatus. ReloadTab treats the
 * disabled tab as the current one when refresh or a finished discovery task needs it redrawn.
 * Reboot and discovery queue tasks on the client and register client script that follows the task
 * by its id.
 */
using System;
using System.Collections.Generic;
using System.Web.UI.WebControls;
using RennoNor.MitaLix.CoreServerWeb.Common;
using RennoNor.MitaLix.CoreServerWeb.AbstractDevices.Sensor;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using RennoNor.MitaLix.CoreServerWeb.Master;
using RennoNor.MitaLix.CoreServerWeb.Web.Select;

using ScriptManager = System.Web.UI.ScriptManager;

namespace RennoNor.MitaLix.CoreServerWeb.Monitor
{
    public partial class DeviceDetail : BasePage
    {
        /// <summary>
        /// Device-manager client taken from DataPool; every device query and task request on this
        /// page goes through it.
        /// </summary>
        private DeviceManagerClient client = DataPool.DevClient;

        /// <summary>
        /// Plain field, so it holds nothing between requests; OnLoad reads it again from the
        /// request every time.
        /// </summary>
        private String DeviceID;
        /// <summary>
        /// Kept in ViewState so postbacks reuse the device fetched earlier; InitDeiveInfo is the
        /// only place in this page that sets it.
        /// </summary>
        public PermDevice Device
        {
            get { return ViewState["device"] as PermDevice; }
            set { ViewState["device"] = value; }
        }

        public DviewCoreWeb Master
        {
            get { return (DviewCoreWeb)base.Master; }
        }

        protected override void OnLoad(EventArgs e)
        {
            DeviceID = Request["did"];
            // A request without a "did" value is passed to the no-authorization handler.
            if (String.IsNullOrEmpty(DeviceID))
            {
                CommonMethods.HandleNoAuthorization("");
            }
            // Only the first request picks the default overview control and loads device data;
            // postbacks rely on ViewState and the tab handlers.
            if (!IsPostBack)
            {
                Title = Resources.Messages.Site_DeviceDetail_title;
                vpControl.VirtualPath = String.Format(
                    "~/Web/Select/{0}.ascx", "DevicePageOverviewTab1");
                InitView();
            }
            // Names longer than 12 characters are cut, e.g. a 20-character name shows its first 12
            // characters plus "...", before being combined with the IP.
            lblTitle.Text = CommonMethods.GetFormatName(
                Device.DeviceName != null && Device.DeviceName.Length > 12
                    ? Device.DeviceName.Substring(0, 12) + "..." : Device.DeviceName, Device.IP, true);
            // The callback registers pageAccessChecked(false,true) in the browser;
            // SetAuthorization decides whether it runs.
            CommonMethods.SetAuthorization(()=> {
                ScriptManager.RegisterStartupScript(this, UpdatePanel11.GetType(),CommonMethods.GetUniqueScriptName(), "pageAccessChecked(false,true);", true);
            },null);
            // With read-only device privilege the page instead registers
            // pageAccessChecked(true,false).
            if (CommonMethods.IsDevPrivRO)
            {
                ScriptManager.RegisterStartupScript(this, UpdatePanel11.GetType(), CommonMethods.GetUniqueScriptName(), "pageAccessChecked(true,false);", true);
            }
        }

        /// <summary>
        /// Each tab handler passes true for bIsInit when a user clicks it and false when ReloadTab
        /// calls it with a null sender.
        /// </summary>
        protected void lbtnOverview_Click(object sender, EventArgs e)
        {
            LoadControlByType("DevicePageOverviewTab1", sender != null ? true : false);
            InitTabStatus(lbtnOverview, new List<WebControl>() 
            { lbtnManagedAP, lbtnSensors, lbtnRelatedViews, ibtnSetting, lbtnLogs });
        }

        protected void lbtnManagedAP_Click(object sender, EventArgs e)
        {
            LoadControlByType("DevicePageWirelessTab", sender != null ? true : false);
            InitTabStatus(lbtnManagedAP, new List<WebControl>() 
            { lbtnOverview, lbtnSensors, lbtnRelatedViews, ibtnSetting, lbtnLogs });
        }

        protected void lbtnSensors_Click(object sender, EventArgs e)
        {
            LoadControlByType("DevicePageSensorDataTab", sender != null ? true : false);
            InitTabStatus(lbtnSensors, new List<WebControl>()
            { lbtnOverview, lbtnManagedAP, lbtnRelatedViews, ibtnSetting, lbtnLogs });
        }

        protected void lbtnRelatedViews_Click(object sender, EventArgs e)
        {
            LoadControlByType("DevicePageMonitorViewTab", sender != null ? true : false);
            InitTabStatus(lbtnRelatedViews, new List<WebControl>()
            { lbtnOverview, lbtnManagedAP, lbtnSensors, ibtnSetting, lbtnLogs });
        }

        protected void ibtnSetting_Click(object sender, EventArgs e)
        {
            LoadControlByType("DevicePageSettingTab", sender != null ? true : false);
            InitTabStatus(ibtnSetting, new List<WebControl>()
            { lbtnOverview, lbtnManagedAP, lbtnSensors, lbtnRelatedViews, lbtnLogs });
        }

        protected void lbtnLogs_Click(object sender, EventArgs e)
        {
            LoadControlByType("DevicePageLogsTab", sender != null ? true : false);
            InitTabStatus(lbtnLogs, new List<WebControl>()
            { lbtnOverview, lbtnManagedAP, lbtnSensors, lbtnRelatedViews, ibtnSetting });
        }

        protected void lbtnRefresh_Click(object sender, EventArgs e)
        {
            ReloadTab();
        }

        /// <summary>
        /// QuicklyTask returns the new task id through the out parameter; the script then shows a
        /// progress bar and polls that id with the Reboot kind.
        /// </summary>
        protected void lbtnReboot_Click(object sender, EventArgs e)
        {
            string taskID = string.Empty;
            this.client.QuicklyTask(
                        out taskID,
                        this.DeviceID,
                        null,
                        CommonMethods.UserGroupID,
                        TaskKind.Reboot,
                        CommonMethods.GetUserContext());
            ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), CommonMethods.GetUniqueScriptName(),
                                                            string.Format("setPorgressBar();getTaskResult('{0}', '{1}', null);",
                                                                    taskID, TaskKind.Reboot), true);
        }

        /// <summary>
        /// Uses the _id of the device kept in ViewState, not the "did" value, and passes
        /// btnGetData's client id to getTaskResult along with the task id.
        /// </summary>
        protected void lbtnGetDeviceInfo_Click(object sender, EventArgs e)
        {
            string taskID =
                this.client.DiscoverSingleDevice(this.Device._id, CommonMethods.UserID, CommonMethods.GetUserContext());
            ScriptManager.RegisterStartupScript(
                this.Page,
                this.Page.GetType(),
                CommonMethods.GetUniqueScriptName(),
                string.Format("loading();getTaskResult('{0}','{1}','{2}');", taskID, TaskKind.None.ToString(), this.btnGetData.ClientID),
                true);
        }

        protected void btnGetData_Click(object sender, EventArgs e)
        {
            ReloadTab();
            // The argument is the finished task ("TaskKind,taskId"); a task that failed is reported.
            CommonMethods.ShowTaskMessage(Request.Form[Constant.__EVENTARGUMENT], this);
            // Runs after the reload and message so any open sub-windows are closed.
            ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "subWindowHide", "subWindowAllHide();", true);
        }

        /// <summary>
        /// Runs only on the first request: loads the device, clears cached real-time chart data for
        /// it, and drops the page's unit choice from session so the tabs start fresh.
        /// </summary>
        private void InitView()
        {
            InitDeiveInfo();
            ChartDataSourceManager.ClearRealTimeDataByDeiveID(Device._id);
            Session.Remove("SESSION_DEVICEPAGE_UNIT");
        }
        public void InitDeiveInfo()
        {
            // Fetched again on every call, so a reload picks up fresh values; a null result
            // returns early and leaves every label and button as it was.
            Device = client.GetDeviceById(DeviceID);
            if(Device==null)
            {
                return;
            }
            // A device that exists but is not managed stops the request with an exception.
            if (!Device.Managed)
            {
                throw new Exception("Device(" + Device.IP + ") has not yet been managed.");
            }
            lblUpdateTime.Text = Device.UpdateTime.ToString(Constant.DateTimeFormat);
            this.lblTitle.ToolTip = Device.DeviceName;
            // The wireless tab appears only for the three listed L1 classes, and only when the
            // device is supported, identified and not custom.
            lbtnManagedAP.Visible = (Device.DevL1Class == Constant.DevL1Class_UniSwt ||
                                      Device.DevL1Class == Constant.DevL1Class_WilCtl ||
                                      Device.DevL1Class == Constant.DevL1Class_AP) &&
                                    Device.IsSupport && Device.Identified&&(!Device.IsCustom);
            ibtnSetting.Visible =
                !Device.Dependency && Device.IsSupport &&
                Device.Identified&&(!Device.IsCustom);
            // Reboot shows only when IsRO has a value and that value is false, the device has no
            // dependency, is supported, identified and not custom; a null IsRO hides it.
            lbtnSetReboot.Style["display"] =
                !Device.Dependency && Device.IsSupport && Device.IsRO.HasValue && (Device.IsRO.HasValue&&!Device.IsRO.Value) &&
                Device.Identified&&(!Device.IsCustom)
                    ? "block"
                    : "none";
            // These two OIDs hide the reboot link whatever the checks above gave.
            if (Device.OID == "1.3.6.1.4.1.171.10.120.1" ||
                Device.OID == "1.3.6.1.4.1.171.10.120.2")
            {
                lbtnSetReboot.Style["display"] = "none";
            }
            // The prompt is wired only to a visible link; returning false keeps the link from
            // posting back, and the prompt gets lbtnReboot's client id.
            if (lbtnSetReboot.Style["display"] == "block")
            {
                lbtnSetReboot.Attributes["onclick"] =
                    string.Format("showRebootPrompt('{0}');return false;", lbtnReboot.ClientID);
            }
            // Discovery is offered whenever IsRO is set, whether true or false.
            lbtnGetDeviceInfo.Visible = Device.IsRO.HasValue;
            
        }

        /// <summary>
        /// InitTabStatus disables the selected tab, so the first disabled tab in this order is
        /// reloaded; if no tab is disabled, only the device info is refreshed.
        /// </summary>
        private void ReloadTab()
        {
            InitDeiveInfo();
            if (!lbtnOverview.Enabled)
            {
                lbtnOverview_Click(null, null);
                return;
            }
            if (!lbtnManagedAP.Enabled)
            {
                lbtnManagedAP_Click(null, null);
                return;
            }
            if (!lbtnSensors.Enabled)
            {
                lbtnSensors_Click(null, null);
                return;
            }
            if (!lbtnRelatedViews.Enabled)
            {
                lbtnRelatedViews_Click(null, null);
                return;
            }
            if (!ibtnSetting.Enabled)
            {
                ibtnSetting_Click(null, null);
                return;
            }
            if (!lbtnLogs.Enabled)
            {
                lbtnLogs_Click(null, null);
                return;
            }
        }
        /// <summary>
        /// Setting VirtualPath switches the hosted control before View is cast to the matching tab
        /// type; an empty or unmatched name leaves the current control in place.
        /// </summary>
        private void LoadControlByType(string strControlType, bool bIsInit)
        {
            if (String.IsNullOrEmpty(strControlType))
            {
                return;
            }
            switch (strControlType)
            {
                case "DevicePageOverviewTab1":
                    {
                        // The overview always initialises with false, whatever bIsInit is.
                        vpControl.VirtualPath = String.Format(
                             "~/Web/Select/{0}.ascx", strControlType);
                        (vpControl.View as DevicePageOverviewTab1).InitView(false);
                        break;
                    }
              
                case "DevicePageWirelessTab":
                    {
                        // The wireless tab always initialises with true, whatever bIsInit is.
                        vpControl.VirtualPath = String.Format(
                            "~/Web/Select/{0}.ascx", strControlType);
                        (vpControl.View as DevicePageWirelessTab).InitView(true);
                        break;
                    }
                case "DevicePageSensorDataTab":
                    {
                        vpControl.VirtualPath = String.Format(
                            "~/Web/Select/{0}.ascx", strControlType);
                        (vpControl.View as DevicePageSensorDataTab).InitView(bIsInit);
                        break;
                    }
                case "DevicePageMonitorViewTab":
                    {
                        // The monitor-view and setting tabs take no init flag.
                        vpControl.VirtualPath = String.Format(
                            "~/Web/Select/{0}.ascx", strControlType);
                        (vpControl.View as DevicePageMonitorViewTab).InitView();
                        break;
                    }
                case "DevicePageLogsTab":
                    {
                        vpControl.VirtualPath = String.Format(
                            "~/Web/Select/{0}.ascx", strControlType);
                        (vpControl.View as DevicePageLogsTab).InitView(bIsInit);
                        break;
                    }
                case "DevicePageSettingTab":
                    {
                        vpControl.VirtualPath = String.Format(
                            "~/Web/Select/{0}.ascx", strControlType);
                        (vpControl.View as DevicePageSettingTab).InitView();
                        break;
                    }
            }
        }

        /// <summary>
        /// The disabled state marks the current tab for ReloadTab as well as stopping a second
        /// click on it; every tab in the list is enabled again with the plain style.
        /// </summary>
        private void InitTabStatus(WebControl unEnabledBtn, List<WebControl> btnList)
        {
            unEnabledBtn.Enabled = false;
            unEnabledBtn.CssClass = "deviceTab selectedTitle";
            foreach (WebControl button in btnList)
            {
                button.Enabled = true;
                button.CssClass = "deviceTab";
            }
        }
    }
}
