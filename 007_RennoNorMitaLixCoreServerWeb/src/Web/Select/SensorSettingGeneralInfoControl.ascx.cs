/*
 * Fills and reads the general part of a sensor profile form: name, description and monitoring
 * cycle. InitView takes the sensor type from the parent SensorSettingEditControl, hides the cycle
 * panel for trap and syslog sensors, and loads cycle choices from the device service or a built-in
 * list. SetValueToPageControl copies a profile into the controls, and GetPageControlValue writes
 * them back into the same profile object. A warning image shows whenever the chosen cycle is below
 * 60.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using RennoNor.MitaLix.CoreServerWeb.Common;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using RennoNor.MitaLix.Common.Tools;
using Resources;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class SensorSettingGeneralInfoControl : UserControl
    {
        protected override void OnLoad(EventArgs e)
        {

        }

        public void InitView()
        {
            // Requires the control to sit inside a SensorSettingEditControl; the cast gives null
            // otherwise.
            var sensorType = (this.Parent.TemplateControl as SensorSettingEditControl).SensorType;

            pnlCycle.Visible = !(sensorType == SensorType.Sensor_Trap || sensorType == SensorType.Sensor_Syslog);

            var cycleCategories = Common.DataPool.DevClient.GetCycleSettings();

            if (cycleCategories != null && cycleCategories.Any())
            {
                // Uses the first category for this sensor type with a non-empty cycle list and
                // selects its DefaultInterval.
                foreach (var item in cycleCategories)
                {
                    if (sensorType == item.Sensor && item.Cycles != null && item.Cycles.Any())
                    {
                        ddlCycle.Items.Clear();
                        ddlCycle.DataSource = item.Cycles;
                        ddlCycle.DataBind();
                        ddlCycle.ClearSelection();
                        ddlCycle.SelectedValue = string.Format("{0}", item.DefaultInterval);
                        break;
                    }
                }
            }
            else
            {
                // Fallback list when the service returns no categories.
                var cycles = new List<string> { "60", "300", "600", "900", "1800" };

                if (sensorType == SensorType.Sensor_Ping)
                {
                    cycles.AddRange(new List<string>() { "5", "10", "15", "30" });
                    // Sorted as numbers: 5, 10, 15, 30, 60, 300, 600, 900, 1800, whereas string
                    // order would put "10" before "5".
                    cycles = cycles.OrderBy(c => int.Parse(c)).ToList();
                }

                ddlCycle.Items.Clear();
                ddlCycle.DataSource = cycles;
                ddlCycle.DataBind();
            }

            txtConfigurationName.Text = string.Empty;
            txtDescription.Text = string.Empty;

            liDescription.Visible = true;

            // In the fallback, nothing is explicitly selected, so the first item counts: "5" for
            // ping shows the warning, "60" hides it.
            SetWarningImgStyle(int.Parse(ddlCycle.SelectedValue) < 60);

        }

        public void SetValueToPageControl(EventProfileInfo sensorProfileInfo)
        {
            // A default profile's name has Constant.Default replaced by the localized
            // Messages.Global_Default.
            txtConfigurationName.Text = sensorProfileInfo.IsDefaultProfile ? sensorProfileInfo.Name.Replace(Constant.Default, Messages.Global_Default) : sensorProfileInfo.Name;
            txtDescription.Text = sensorProfileInfo.Description;
            ddlCycle.ClearSelection();
            // A cycle of 0 is shown as "60".
            ddlCycle.SelectedValue = sensorProfileInfo.MonitorCycle == 0 ? "60" : sensorProfileInfo.MonitorCycle.ToString();

            // Default profiles hide the description row.
            liDescription.Visible = !sensorProfileInfo.IsDefaultProfile;

            SetWarningImgStyle(sensorProfileInfo.MonitorCycle < 60);

            // Passes the encoded name and profile id to the client-side GetSensorName.
            ScriptManager.RegisterStartupScript(this, this.GetType(),
                                               CommonMethods.GetUniqueScriptName(),
                                               string.Format("GetSensorName('{0}','{1}');", HttpUtility.JavaScriptStringEncode(txtConfigurationName.Text), sensorProfileInfo._id), true);
        }

        public EventProfileInfo GetPageControlValue(EventProfileInfo sensorProfileInfo)
        {
            // Default profiles come back unchanged; other profiles are updated in place and the
            // same instance is returned.
            if (!sensorProfileInfo.IsDefaultProfile)
            {
                sensorProfileInfo.Name = txtConfigurationName.Text.Trim();
                sensorProfileInfo.Description = txtDescription.Text.Trim();
                sensorProfileInfo.MonitorCycle = CommonUtils.ObjectToInt32(ddlCycle.SelectedValue);
            }
            return sensorProfileInfo;
        }

        private void SetWarningImgStyle(bool display)
        {
            ImgWarning.Style["display"] = display ? "inline" : "none";
        }
    }
}
