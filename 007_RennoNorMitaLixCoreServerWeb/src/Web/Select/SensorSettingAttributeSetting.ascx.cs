/*
 * Edits the attribute part of a sensor profile: SNMP OID or HTTP protocol, port and path, plus the
 * sensor field, value type and unit. InitView resets the form for a sensor type,
 * SetValueToPageControl loads an existing profile, and GetPageControlValue writes the form back
 * into the profile and its per-level event settings. The control reaches its parent
 * SensorSettingEditControl through Parent.TemplateControl, both to read its mode and, when the
 * user changes the value type, to reset the profile's event settings and the device selection.
 */
using System;
using RennoNor.MitaLix.CoreServerWeb.Common;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using Resources;
using System.Collections.Generic;
using System.Linq;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using Resources = global::Resources.Messages;
    
    
    public partial class SensorSettingAttributeSetting : System.Web.UI.UserControl
    {
        protected override void OnLoad(EventArgs e)
        {
            SensorSettingEditControl control = this.Parent.TemplateControl as SensorSettingEditControl;
            if (control != null && control.Mode == ModeType.Add)
            {
                // Only in Add mode, registers the client-side setDefaultValue call to run once the
                // page loads.
                ScriptManager.RegisterStartupScript(this, GetType(), CommonMethods.GetUniqueScriptName(), "setDefaultValue();", true);
            }
        }

        public void InitView(SensorType sensorType)
        {
            // Label7 receives a localized range hint of 0 to 65535.
            Label7.Text = string.Format("({0}: 0 to 65535)", Resources.Global_Range);
            this.pnlSNMP.Visible = sensorType == SensorType.Sensor_SNMP;
            // The HTTP panel is shown for every sensor type other than SNMP.
            this.pnlHTTP.Visible = !pnlSNMP.Visible;
            rbtnValueType.Items.Clear();
            // Each radio item's value is the enum's integer as a string, which SetValue later
            // turns back into the enum with Enum.Parse.
            rbtnValueType.Items.Add(new ListItem(Resources.Global_Number, ((int)EventValueType.Number).ToString()));
            rbtnValueType.Items.Add(new ListItem(Resources.Global_String, ((int)EventValueType.String).ToString()));
            rbtnValueType.SelectedIndex = 0;
            txtPara.Text = string.Empty;
            txtOid.Text = string.Empty;
            txtPath.Text = string.Empty;
            txtPort.Text = string.Empty;
            rbtnProtocol.SelectedIndex = 0;
            ddlUnit.SelectedIndex = 0;
            // A null sender refreshes the unit panel without clearing the parent's event settings
            // or selected devices.
            rbtnValueType_SelectedIndexChanged(null, null);
        }

        public EventProfileInfo GetPageControlValue(EventProfileInfo sensorProfileInfo, SensorType sensorType)
        {
            // Default profiles are returned untouched, whatever the form holds.
            if (!sensorProfileInfo.IsDefaultProfile)
            {
                // With no settings yet, one EventSetting is built for each EventLevelType name
                // except Normal, all from the same form values, so an enum with N names yields N-1
                // settings.
                if (sensorProfileInfo.EventSettingInfo == null)
                {
                    sensorProfileInfo.EventSettingInfo = new List<EventSettingBase>();
                    EventSetting es;
                    IEnumerable<string> list = System.Enum.GetNames(typeof(EventLevelType));
                    string strEventLevel;
                    foreach (var strEvenLevel in list)
                    {
                        es = new EventSetting();
                        strEventLevel = strEvenLevel.ToString();
                        if (strEventLevel != EventLevelType.Normal.ToString())
                        {
                            SetValue(sensorProfileInfo, sensorType, es, strEventLevel);
                            sensorProfileInfo.EventSettingInfo.Add(es);
                        }
                    }
                }
                else if (sensorProfileInfo.EventSettingInfo.Any())
                {
                    // Existing settings are updated in place and keep their own levels; an empty
                    // list changes nothing, not even Para, Unit or Protocol.
                    foreach (var setting in sensorProfileInfo.EventSettingInfo)
                    {
                        // The cast assumes every entry is an EventSetting.
                        SetValue(sensorProfileInfo, sensorType, setting as EventSetting, ((EventSetting)setting).EventLevel.ToString());
                    }
                }
            }
            return sensorProfileInfo;
        }

        private void SetValue(EventProfileInfo sensorProfileInfo, SensorType sensorType, EventSetting es, string strEventLevel)
        {
            // Para, Unit and Protocol belong to the profile, so each per-level call rewrites them
            // with the same values.
            es.SensorField = txtPara.Text.Trim();
            if (sensorType == SensorType.Sensor_SNMP)
            {
                sensorProfileInfo.Para = string.Format("{0}", txtOid.Text.Trim());
            }
            else if (sensorType == SensorType.Sensor_HTTP)
            {
                // HTTP joins port and path with 'ω', so port 8080 and path /status give
                // "8080ω/status"; SetValueToPageControl splits on the same character. Other sensor
                // types leave Para unchanged.
                sensorProfileInfo.Para = string.Format("{0}ω{1}", txtPort.Text.Trim(),txtPath.Text.Trim());
            }
            // The selected value holds the enum's number as text, and Enum.Parse accepts numeric
            // strings.
            es.ValueType = (EventValueType)Enum.Parse(typeof(EventValueType), rbtnValueType.SelectedValue);
            sensorProfileInfo.Unit = ddlUnit.SelectedItem.Text;
            es.EventLevel = (EventLevelType)System.Enum.Parse(typeof(EventLevelType), strEventLevel);
            sensorProfileInfo.Protocol = rbtnProtocol.SelectedValue;
        }

        /// <summary>
        /// True enables the inputs and false disables them; the unit panel is switched as a whole.
        /// </summary>
        public void SetControlReadOnly(bool bIsEnable)
        {
            txtPara.Enabled = bIsEnable;
            txtOid.Enabled = bIsEnable;
            rbtnProtocol.Enabled = bIsEnable;
            txtPort.Enabled = bIsEnable;
            txtPath.Enabled = bIsEnable;
            rbtnValueType.Enabled = bIsEnable;
            pnlUnit.Enabled = bIsEnable;
        }

        public void SetValueToPageControl(EventProfileInfo sensorProfileInfo)
        {
            if (sensorProfileInfo != null)
            {
                if (sensorProfileInfo.EventSettingInfo!=null && sensorProfileInfo.EventSettingInfo.Any())
                {
                    // Only the first setting is read, because every level is written from the same
                    // form values.
                    EventSetting es = sensorProfileInfo.EventSettingInfo[0] as EventSetting;
                    txtPara.Text = es.SensorField;
                    if (es !=null)
                    {
                        // txtOid receives Para for every type, including the HTTP form
                        // "portωpath".
                        txtOid.Text = sensorProfileInfo.Para;
                        rbtnValueType.SelectedValue = ((int)es.ValueType).ToString();
                        rbtnValueType_SelectedIndexChanged(null, null);
                    }
                    rbtnProtocol.SelectedValue = sensorProfileInfo.Protocol;
                    if (sensorProfileInfo.Para !=null && sensorProfileInfo.Para.Contains("ω"))
                    {
                        // Index 0 of the split is the port and index 1 is the path, matching the
                        // order SetValue joins them in.
                        txtPort.Text = sensorProfileInfo.Para.Split('ω')[0];
                        txtPath.Text = sensorProfileInfo.Para.Split('ω')[1];
                    }
                    ddlUnit.SelectedValue = sensorProfileInfo.Unit;
                }
            }
        }
        protected void rbtnValueType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The unit panel shows only when the selected item's text equals the localized Number
            // label.
            pnlUnit.Visible = rbtnValueType.SelectedItem.Text == Resources.Global_Number;
            ddlUnit.SelectedIndex = 0;
            // A non-null sender means the user changed the value type. Clearing EventSettingInfo
            // makes the next GetPageControlValue rebuild every level, and the parent also clears
            // the selected devices.
            if (sender!= null)
            {
                (this.Parent.TemplateControl as SensorSettingEditControl).SensorProfileInfo.EventSettingInfo = null;
                (this.Parent.TemplateControl as SensorSettingEditControl).ClearSelectedDevices();
            }
        }
    }
}
