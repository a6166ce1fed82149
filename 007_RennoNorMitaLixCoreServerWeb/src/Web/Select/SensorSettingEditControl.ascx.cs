/*
 * Drives the screen for adding, editing or viewing a sensor's event profile, either as a numbered
 * wizard or, when IsDevicePage is true, as a tab strip. Sensor type, mode and the profile being
 * built are kept in ViewState, so they survive the postbacks between steps.
 * ControlPageModuleDisplay shows one step at a time. The Next, Back and tab handlers work out the
 * current step from which child controls are visible, then move on and refill the new step from
 * the profile. SNMP and HTTP sensors go through general info, attributes, event rules, devices and
 * testing, while other types go through general info, event rules and devices. InitView must run
 * first to set the mode and show step one; saving goes through the DevClient and then applies the
 * profile to the chosen devices.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using RennoNor.MitaLix.CoreServerWeb.Common;
using Resources;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class SensorSettingEditControl : System.Web.UI.UserControl
    {
        /// <summary>
        /// Stored in ViewState as the enum and read back by parsing its string form; when nothing
        /// is stored it falls back to Sensor_Ping.
        /// </summary>
        public SensorType SensorType
        {
            get
            {
                if (ViewState["SensorType"] != null)
                {
                    return (SensorType)Enum.Parse(typeof(SensorType), ViewState["SensorType"].ToString());
                }

                return SensorType.Sensor_Ping;
            }
            set
            {
                ViewState["SensorType"] = value;
            }
        }   
        
        /// <summary>
        /// Defaults to Add when unset. View disables the input panels through
        /// ControlPageViewByMode, and Edit or View is passed as true to each child control's
        /// GetPageControlValue.
        /// </summary>
        public ModeType Mode
        {
            get
            {
                if (ViewState["Mode"] != null)
                {
                    return (ModeType)Enum.Parse(typeof(ModeType), ViewState["Mode"].ToString());
                }

                return ModeType.Add;
            }
            set
            {
                ViewState["Mode"] = value;
            }
        }

        /// <summary>
        /// The single profile object carried through the wizard: each step reads into it or is
        /// filled from it. Because it lives in ViewState, EventProfileInfo has to be serializable.
        /// In Add mode it stays null until the first Next click creates it.
        /// </summary>
        public EventProfileInfo SensorProfileInfo
        {
            get
            {
                return ViewState["SensorProfileInfo"] as EventProfileInfo;
            }
            set
            {
                ViewState["SensorProfileInfo"] = value;
            }
        }

        /// <summary>
        /// When true, InitView shows the tab strip instead of the step markers and gives the
        /// content a bordered frame class.
        /// </summary>
        public bool IsDevicePage
        {
            get
            {
                return RennoNor.MitaLix.Common.Tools.CommonUtils.ObjectToBool(ViewState["IsDevicePage"]);
            }
            set
            {
                ViewState["IsDevicePage"] = value;
            }
        }

        private Dictionary<string, List<uint>> ApplyDevice
        {
            get
            {
                return ViewState["ApplyDevice"] as Dictionary<string, List<uint>>;
            }
            set
            {
                ViewState["ApplyDevice"] = value;
            }
        }

        /// <summary>
        /// Device manager client used to load the stored profile, save the custom sensor template
        /// and run sensor tests.
        /// </summary>
        DeviceManagerClient client = DataPool.DevClient;

        /// <summary>
        /// Runs on every request, postbacks included, before the click handlers fire. Because of
        /// that, the child controls always receive the current sensor type, and EventSetting1
        /// rebuilds its parameter and level tabs before any handler uses them.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // IsDevicePage becomes true only if CommonMethods.SetAuthorization invokes this first
            // delegate; no second delegate is passed.
            CommonMethods.SetAuthorization(() =>
                {
                this.IsDevicePage = true;
                }, null);
            DevicesSelect1.SensorType = this.SensorType;
            EventSetting1.SensorType = this.SensorType;
            // Resets the Next button style on each load, so the accessButton class that
            // lbtnNext_Click adds after step one lasts for that one response only.
            lbtnNext.CssClass = "bgBtnB fr ml10";
            // Trap and Syslog use their own event controls, so EventSetting1's tabs are built only
            // for the other sensor types.
            if (this.SensorType != SensorType.Sensor_Trap
                && this.SensorType != SensorType.Sensor_Syslog)
            {
                EventSetting1.SensorType = this.SensorType;
                EventSetting1.CreateSensorParameterTabs();
                EventSetting1.CreateEventLevelTabs();
                EventSetting1.HandlePageContrl();
            }
        }

        /// <summary>
        /// Entry point the host calls to start the editor: it stores the mode, shows step one, and
        /// then either loads the profile or clears it. In Edit or View mode the caller must already
        /// have set SensorProfileInfo with at least its _id, because that id is used to fetch the
        /// stored profile.
        /// </summary>
        public void InitView(ModeType mode)
        {
            Mode = mode;
            ControlPageModuleDisplay("One");
            GeneralInfo1.InitView();
            if (Mode != ModeType.Add)
            {
                // Replaces the caller's object with the server copy; View mode passes true, which
                // disables the panels.
                SensorProfileInfo = this.client.GetEventProfileInfoById(SensorProfileInfo._id);
                this.SetValueToPageControl(SensorProfileInfo, (Mode == ModeType.View));
            }
            else
            {
                // Add mode starts with no profile; lbtnNext_Click creates one on the first Next.
                SensorProfileInfo = null;
                EventSetting1.InitView();
                DevicesSelect1.ClearSelectedDevices();
                ControlPageViewByMode(false);
            }
            // On the device page the tab strip replaces the step markers.
            this.pnlStep.Visible = !this.IsDevicePage;
            this.pnlTab.Visible = this.IsDevicePage;
            this.divBorder.Attributes["class"] = this.IsDevicePage ? "p10 bccc" : string.Empty;
            if (this.pnlTab.Visible)
            {
                // Only SNMP and HTTP sensors have an attribute step, so only they get its tab;
                // selecting the first tab also hides Back and Next.
                this.lbtnAttrSetting.Visible = this.SensorType == SensorType.Sensor_SNMP || this.SensorType == SensorType.Sensor_HTTP;
                this.lbtnSensorInfo_Click(null, null);
            }
        }

        /// <summary>
        /// Fills whichever step is currently visible from the profile, so callers must switch steps
        /// with ControlPageModuleDisplay before calling it. General info takes priority over
        /// attributes, any other state is treated as the event-rule step, and bIsView then enables
        /// or disables the input panels.
        /// </summary>
        private void SetValueToPageControl(EventProfileInfo sensorProfileInfo, bool bIsView)
        {
            if (pnlGeneralInfo.Visible)
            {
                GeneralInfo1.SetValueToPageControl(sensorProfileInfo);
            }
            else if (AttributeSetting1.Visible)
            {
                AttributeSetting1.SetValueToPageControl(sensorProfileInfo);
            }
            else
            {
                // With no profile or no event settings it returns before ControlPageViewByMode, so
                // the panels keep their current Enabled state.
                if (sensorProfileInfo == null || sensorProfileInfo.EventSettingInfo == null)
                {
                    return;
                }

                // Cleared first so that only the customized SNMP/HTTP branch leaves the trap
                // control in customized mode.
                EventSettingTrap.IsCustomized = false;
                switch (this.SensorType)
                {
                    case SensorType.Sensor_Trap:
                        EventSettingTrap.SetValueToPageControl(sensorProfileInfo);
                        break;
                    case SensorType.Sensor_Syslog:
                        EventSettingSyslog.SetValueToPageControl(sensorProfileInfo);
                        break;
                    default:
                        // The first event setting's value type picks the editor. For SNMP or HTTP,
                        // a String value goes to the trap control in customized mode; anything
                        // else goes to the numeric rule editor EventSetting1.
                        if (sensorProfileInfo.EventSettingInfo[0].ValueType == EventValueType.String
                            && (this.SensorType == SensorType.Sensor_SNMP || this.SensorType == SensorType.Sensor_HTTP))
                        {
                            EventSettingTrap.IsCustomized = true;
                            EventSettingTrap.SetValueToPageControl(sensorProfileInfo);                            
                        }
                        else
                        {
                            EventSetting1.SetValueToPageControl(sensorProfileInfo);
                        }
                        break;
                }
            }

            ControlPageViewByMode(bIsView);
        }

        /// <summary>
        /// View mode passes true, disabling all five input panels so the profile is shown but
        /// cannot be edited.
        /// </summary>
        private void ControlPageViewByMode(bool bIsView)
        {
            this.pnlGeneralInfo.Enabled = !bIsView;
            this.pnlAtrribute.Enabled = !bIsView;
            this.pnlEventSetting.Enabled = !bIsView;
            this.pnlEventSettingTrap.Enabled = !bIsView;
            this.pnlEventSettingSyslog.Enabled = !bIsView;
        }

        /// <summary>
        /// Shows the step named by strFlag. One to Five follow the SNMP/HTTP wizard (general,
        /// attributes, rules, devices, testing). System sensors use One, Two for rules and Six for
        /// devices, and Six is labelled as step 3. The five tmp flags collect which child controls
        /// to show and are applied after the step branch; an unknown flag leaves them all false.
        /// </summary>
        private void ControlPageModuleDisplay(string strFlag)
        {
            bool tmpPnlGeneralInfo = false;
            bool tmpAttributeSetting = false;
            bool tmpPnlEventSetting = false;
            bool tmpDeviceSelectSetting = false;
            bool tmpTesting = false;
            // Each call resets the Next label and script; the step branches below may override
            // both.
            lbtnNext.Text = Messages.Global_Wizard_Next;
            if (this.SensorType == SensorType.Sensor_Trap)
            {
                // The default Next script runs the client Submit check and then posts back through
                // the link just before .finishBtn; Trap sensors first call
                // RemoveValidatorClassTrap.
                lbtnNext.Attributes["onclick"] = string.Format("RemoveValidatorClassTrap();if (Submit()){{DoPostBack($('.finishBtn').prev('a').attr('id'));}}return false;");
            }
            else
            {
                lbtnNext.Attributes["onclick"] = string.Format("if (Submit()) {{DoPostBack($('.finishBtn').prev('a').attr('id'));}}return false;");
            }

            // Exactly one marker row is shown: the five-step row for SNMP/HTTP, the three-step row
            // for every other type.
            this.pnlCustomizedStep.Visible = this.SensorType == SensorType.Sensor_SNMP || this.SensorType == SensorType.Sensor_HTTP;
            this.pnlSystemSensorStep.Visible = !this.pnlCustomizedStep.Visible;

            if (strFlag == "One")
            {
                tmpPnlGeneralInfo = true;
                tmpPnlEventSetting = false;
                tmpAttributeSetting = false;
                tmpDeviceSelectSetting = false;
                tmpTesting = false;
                lbtnBack.Visible = false;                
                // On step one, Next returns whatever validateExistSensorName returns, so the
                // postback happens only if that client check allows it.
                lbtnNext.Attributes["onclick"] = string.Format("return validateExistSensorName(this);");
                if (pnlSystemSensorStep.Visible)
                {
                    pnlSys1.Visible = tmpPnlGeneralInfo;
                    pnlSys2.Visible = !pnlSys1.Visible;
                    pnlSys3.Visible = !pnlSys1.Visible;
                }
                else
                {
                    pnlCus1.Visible = tmpPnlGeneralInfo;
                    pnlCus2.Visible = !pnlCus1.Visible;
                    pnlCus3.Visible= !pnlCus1.Visible;
                    pnlCus4.Visible= !pnlCus1.Visible;
                    pnlCus5.Visible = !pnlCus1.Visible;
                }
                this.Label4.Text = "1.";
                this.Label1.Text = Messages.SensorSetting_SetSensorInfo;
            }
            else if (strFlag == "Two")
            {
                tmpPnlGeneralInfo = false;
                tmpTesting = false;
                tmpDeviceSelectSetting = false;
                // Step Two means attributes for SNMP/HTTP and event rules for the other types;
                // Label1 and the step marker follow that choice.
                if (this.SensorType == SensorType.Sensor_SNMP || this.SensorType == SensorType.Sensor_HTTP)
                {
                    tmpPnlEventSetting = false;
                    tmpAttributeSetting = true;
                    pnlCus2.Visible = tmpAttributeSetting;
                    pnlCus1.Visible = !pnlCus2.Visible;
                    pnlCus3.Visible = !pnlCus2.Visible;
                    pnlCus4.Visible = !pnlCus2.Visible;
                    pnlCus5.Visible = !pnlCus2.Visible;
                    this.Label1.Text = Messages.SensorSetting_AttributesSetting;
                }
                else
                {
                    tmpPnlEventSetting = true;
                    tmpAttributeSetting = false;
                    pnlSys2.Visible = tmpPnlEventSetting;
                    pnlSys1.Visible=!pnlSys2.Visible;
                    pnlSys3.Visible = !pnlSys2.Visible;
                    this.Label1.Text = Messages.SensorSetting_SetSensorInfo;
                }
                this.lbtnBack.Visible = true;
                this.Label4.Text = "2.";
            }
            else if (strFlag == "Three")
            {
                tmpPnlGeneralInfo = false;
                tmpAttributeSetting = false;
                tmpPnlEventSetting = true;
                tmpDeviceSelectSetting = false;
                tmpTesting = false;
                this.lbtnBack.Visible = true;
                pnlCus3.Visible = tmpPnlEventSetting;
                pnlCus1.Visible = !pnlCus3.Visible;
                pnlCus2.Visible=!pnlCus3.Visible;
                pnlCus4.Visible = !pnlCus3.Visible;
                pnlCus5.Visible = !pnlCus3.Visible;
                this.Label1.Text = Messages.SensorSetting_SetSensorInfo;
                this.Label4.Text = "3.";
                // In step Three only SNMP/HTTP keep the Submit check; other types skip it and just
                // clear the trap validator classes before posting back.
                if (this.SensorType == SensorType.Sensor_SNMP || this.SensorType == SensorType.Sensor_HTTP)
                {
                    this.lbtnNext.Attributes["onclick"] = string.Format("if (Submit()) {{DoPostBack($('.finishBtn').prev('a').attr('id'));}}return false;");                
                }
                else
                {
                    this.lbtnNext.Attributes["onclick"] = string.Format("RemoveValidatorClassTrap();DoPostBack($('.finishBtn').prev('a').attr('id'));return false;");
                }

            }
            else if (strFlag == "Four")
            {
                tmpPnlGeneralInfo = false;
                tmpAttributeSetting = false;
                tmpPnlEventSetting = false;
                tmpDeviceSelectSetting = true;
                tmpTesting = false;
                this.lbtnBack.Visible = true;
                pnlCus4.Visible = tmpDeviceSelectSetting;
                pnlCus1.Visible = !pnlCus4.Visible;
                pnlCus2.Visible=!pnlCus4.Visible;
                pnlCus3.Visible = !pnlCus4.Visible;
                pnlCus5.Visible = !pnlCus4.Visible;
                this.Label1.Text = Messages.UserManagement_ApplyToDevice;
                this.Label4.Text = "4.";
            }
            else if (strFlag == "Five")
            {
                tmpPnlGeneralInfo = false;
                tmpAttributeSetting = false;
                tmpPnlEventSetting = false;
                tmpDeviceSelectSetting = false;
                tmpTesting = true;
                this.lbtnBack.Visible = true;
                this.lbtnNext.Text = Messages.Global_Wizard_Finish;
                // The Finish script hides Next, shows the link right after its parent div, and
                // posts back through lbtnGoToNext rather than through Next itself.
                this.lbtnNext.Attributes["onclick"] = string.Format("$(this).parent('div').next('a').show();$(this).hide();DoPostBack('{0}');return false;", this.lbtnGoToNext.ClientID);
                pnlCus5.Visible = tmpTesting;
                pnlCus1.Visible = !pnlCus5.Visible;
                pnlCus2.Visible = !pnlCus5.Visible;
                pnlCus3.Visible = !pnlCus5.Visible;
                pnlCus4.Visible = !pnlCus5.Visible;
                this.Label1.Text = Messages.SensorSetting_Testing;
                this.Label4.Text = "5.";
            }
            else if (strFlag == "Six")
            {
                tmpPnlGeneralInfo = false;
                tmpAttributeSetting = false;
                tmpPnlEventSetting = false;
                tmpDeviceSelectSetting = true;
                tmpTesting = false;
                this.lbtnBack.Visible = true;
                this.lbtnNext.Text = Messages.Global_Wizard_Finish;
                this.lbtnNext.Attributes["onclick"] = string.Format("$(this).parent('div').next('a').show();$(this).hide();DoPostBack('{0}');return false;", this.lbtnGoToNext.ClientID);
                // System sensors end on device selection, shown as step 3. Each marker is also
                // gated by pnlSystemSensorStep, so none of them shows for SNMP/HTTP.
                this.pnlSys3.Visible = tmpDeviceSelectSetting && pnlSystemSensorStep.Visible;
                pnlSys1.Visible = !pnlSys3.Visible && pnlSystemSensorStep.Visible;
                pnlSys2.Visible = !pnlSys3.Visible && pnlSystemSensorStep.Visible;
                this.Label1.Text = Messages.UserManagement_ApplyToDevice;
                this.Label4.Text = "3.";
            }

            this.pnlGeneralInfo.Visible = tmpPnlGeneralInfo;
            this.AttributeSetting1.Visible = tmpAttributeSetting;
            this.Testing1.Visible = tmpTesting;
            
            // Attributes are read-only except in Edit mode: Edit passes false, while Add and View
            // pass true.
            if (tmpAttributeSetting)
            {
                this.AttributeSetting1.InitView(SensorType);
                if (this.Mode == ModeType.Edit)
                {
                    this.AttributeSetting1.SetControlReadOnly(false);
                }
                else
                {
                    this.AttributeSetting1.SetControlReadOnly(true);
                }
            }

            // The testing step shows the attribute control again, editable, next to Testing1.
            // Because lbtnNext_Click checks Testing1 before AttributeSetting1, Next on this step
            // saves instead of re-reading the attributes.
            if (tmpTesting)
            {
                this.AttributeSetting1.Visible = true;
                this.AttributeSetting1.SetControlReadOnly(false);
            }

            // The event-rule panels are switched with CSS display, not Visible, so they stay
            // rendered; the Next and Back handlers recognise the rule step by a display value of
            // block.
            if (tmpPnlEventSetting)
            {
                switch (this.SensorType)
                {
                    case SensorType.Sensor_Trap:
                        this.pnlEventSettingTrap.Attributes.CssStyle.Add("display", "block");
                        this.pnlEventSettingSyslog.Attributes.CssStyle.Add("display", "none");
                        this.pnlEventSetting.Attributes.CssStyle.Add("display", "none");
                        EventSettingTrap.IsCustomized = false;
                        this.EventSettingTrap.InitView();
                        break;
                    case SensorType.Sensor_Syslog:
                        this.pnlEventSettingTrap.Attributes.CssStyle.Add("display", "none");
                        this.pnlEventSettingSyslog.Attributes.CssStyle.Add("display", "block");
                        this.pnlEventSetting.Attributes.CssStyle.Add("display", "none");
                        this.EventSettingSyslog.InitView();
                        break;
                    case SensorType.Sensor_SNMP:
                    case SensorType.Sensor_HTTP:
                        // For SNMP/HTTP, a profile whose first setting is a Number uses
                        // EventSetting1. With no profile, no settings or a String value, the trap
                        // control is used in customized mode instead.
                        if (SensorProfileInfo != null && SensorProfileInfo.EventSettingInfo != null && SensorProfileInfo.EventSettingInfo.Any() && SensorProfileInfo.EventSettingInfo[0].ValueType == EventValueType.Number)
                        {
                            this.pnlEventSettingTrap.Attributes.CssStyle.Add("display", "none");
                            this.pnlEventSettingSyslog.Attributes.CssStyle.Add("display", "none");
                            this.pnlEventSetting.Attributes.CssStyle.Add("display", "block");
                            this.EventSetting1.InitView();
                        }
                        else
                        {
                            this.pnlEventSettingTrap.Attributes.CssStyle.Add("display", "block");
                            this.pnlEventSettingSyslog.Attributes.CssStyle.Add("display", "none");
                            this.pnlEventSetting.Attributes.CssStyle.Add("display", "none");
                            EventSettingTrap.IsCustomized = true;
                            this.EventSettingTrap.InitView();
                        }
                        break;
                    default:
                        this.pnlEventSettingTrap.Attributes.CssStyle.Add("display", "none");
                        this.pnlEventSettingSyslog.Attributes.CssStyle.Add("display", "none");
                        this.pnlEventSetting.Attributes.CssStyle.Add("display", "block");
                        this.EventSetting1.InitView();
                        // Other sensor types pass no sensor field or unit, whereas the SNMP/HTTP
                        // path passes the chosen field and unit through lbtnNext_Click or
                        // lbtnRules_Click.
                        this.EventSetting1.ChangeParameter(null, null);
                        break;
                }
            }
            else
            {
                // Every non-rule step sets all three rule panels to none, which keeps the display
                // test in the click handlers from matching.
                this.pnlEventSettingTrap.Attributes.CssStyle.Add("display", "none");
                this.pnlEventSettingSyslog.Attributes.CssStyle.Add("display", "none");
                this.pnlEventSetting.Attributes.CssStyle.Add("display", "none");
            }

            this.DevicesSelect1.Visible = tmpDeviceSelectSetting;
            // On both device steps (Four and Six), DevicesSelect1 also gets to adjust its finish
            // button.
            if (DevicesSelect1.Visible)
            {
                DevicesSelect1.ControlFinishButton();
            }
            this.Testing1.Visible = tmpTesting;            
        }

        public void ClearSelectedDevices()
        {
            DevicesSelect1.ClearSelectedDevices();
        }

        /// <summary>
        /// Advances one step, finding the current step by checking visibility in a fixed order:
        /// general info, testing, attributes, rule panels, then devices. The order matters where
        /// steps overlap: on the testing step the attribute control is also visible, so Testing1
        /// must be tested before it. On the device step all rule panels are set to none, so control
        /// falls through to the last branch.
        /// </summary>
        protected void lbtnNext_Click(object sender, EventArgs e)
        {
            // On the first Next in Add mode a new profile is created, carrying the current sensor
            // type.
            if (SensorProfileInfo == null)
            {
                SensorProfileInfo = new EventProfileInfo();
                SensorProfileInfo.SensorType = SensorType;
            }

            if (pnlGeneralInfo.Visible)
            {
                // Switches to step Two before SetValueToPageControl runs. Since that method fills
                // whichever step is visible, the new step is filled rather than general info.
                ControlPageModuleDisplay("Two");
                GeneralInfo1.GetPageControlValue(SensorProfileInfo);
                this.SetValueToPageControl(SensorProfileInfo, (Mode == ModeType.View));
                this.lbtnNext.CssClass = "bgBtnB fr ml10 accessButton";
            }
            else if (Testing1.Visible)
            {
                this.SaveSensorProfile();
            }
            else if (AttributeSetting1.Visible)
            {
                if (SensorProfileInfo != null)
                {
                    AttributeSetting1.GetPageControlValue(SensorProfileInfo, SensorType);
                    if (SensorProfileInfo.EventSettingInfo != null && SensorProfileInfo.EventSettingInfo.Any())
                    {
                        var setting = SensorProfileInfo.EventSettingInfo[0] as EventSetting;
                        // Passes the first event setting's sensor field and the profile's unit to
                        // EventSetting1, so the rule step is built for that field.
                        EventSetting1.ChangeParameter(setting.SensorField, SensorProfileInfo.Unit);
                    }
                }

                this.ControlPageModuleDisplay("Three");
                this.SetValueToPageControl(SensorProfileInfo, (Mode == ModeType.View));
            }
            else if (pnlEventSetting.Attributes.CssStyle["display"] == "block"
                || pnlEventSettingTrap.Attributes.CssStyle["display"] == "block"
                || pnlEventSettingSyslog.Attributes.CssStyle["display"] == "block")
            {
                lbtnNext.OnClientClick = string.Empty;
                if (SensorProfileInfo != null)
                {
                    bool bFlag = true;
                    // If the rule control rejects its input, bFlag comes back false and the wizard
                    // stays on the rule step.
                    SensorProfileInfo = GetPageControlValue(SensorProfileInfo, out bFlag, false);
                    if (!bFlag)
                    {
                        return;
                    }
                    // Gives DevicesSelect1 the profile id and mode ahead of the device step.
                    DevicesSelect1.ShowCurrentDevice(SensorProfileInfo._id, Mode);
                }
                // SNMP/HTTP continue to step Four; other types jump to Six, their last step.
                if (SensorType == SensorType.Sensor_SNMP || SensorType == SensorType.Sensor_HTTP)
                {
                    ControlPageModuleDisplay("Four");
                }
                else
                {
                    ControlPageModuleDisplay("Six");
                }
            }
            else if (DevicesSelect1.Visible)
            {
                if (SensorType == SensorType.Sensor_SNMP || SensorType == SensorType.Sensor_HTTP)
                {
                    // Custom sensors are tested before the final save. With at least one device
                    // selected, the profile is first stored as a custom template, its returned id
                    // is kept on the profile, and it is then tested against those devices.
                    List<string> lstSelectedDevices = DevicesSelect1.GetDeviceIDs();
                    List<string> lstTestResult = null;
                    if (lstSelectedDevices != null && lstSelectedDevices.Any())
                    {
                        SensorProfileInfo._id = this.client.SaveCustomSensorTemplate(SensorProfileInfo);
                        lstTestResult = this.client.TestCustomSensor(SensorProfileInfo, lstSelectedDevices, CommonMethods.UserGroupID, CommonMethods.GetUserContext());
                    }

                    // The testing step opens even when no devices are selected; lstTestResult is
                    // then null.
                    ControlPageModuleDisplay("Five");
                    Testing1.InitView(SensorProfileInfo, lstSelectedDevices, lstTestResult);
                }
                else
                {
                    // System sensors save straight from the device step.
                    lbtnNext.OnClientClick = string.Empty;
                    this.SaveSensorProfile();
                }
            }
        }

        /// <summary>
        /// Creates the profile in Add mode and updates it in any other mode, then applies it to the
        /// selected devices and makes the host reload. A false result shows the create or edit
        /// warning and returns before anything is applied. An exception shows the generic
        /// save-failed message instead, registered on the control itself rather than on
        /// UpdatePanel1.
        /// </summary>
        private void SaveSensorProfile()
        {
            string strMessage = string.Empty;
            try
            {
                if (Mode == ModeType.Add)
                {
                    bool bFlag = DataPool.DevClient.CreateEventProfileInfo(out strMessage, SensorProfileInfo, CommonMethods.UserGroupID, CommonMethods.GetUserContext());
                    if (!bFlag)
                    {
                        ScriptManager.RegisterStartupScript(this.UpdatePanel1, UpdatePanel1.GetType(), CommonMethods.GetUniqueScriptName(), string.Format("subWindowHide();$(window).scrollTop(0);ShowMsg('{0}', '', 'warn');", Messages.SensorSetting_CreateError), true);
                        return;
                    }
                }
                else
                {
                    bool bFlag = DataPool.DevClient.UpdateEventProfileInfo(out strMessage, SensorProfileInfo, CommonMethods.UserGroupID, CommonMethods.GetUserContext());
                    if (!bFlag)
                    {
                        ScriptManager.RegisterStartupScript(this.UpdatePanel1, UpdatePanel1.GetType(), CommonMethods.GetUniqueScriptName(), string.Format("subWindowHide();$(window).scrollTop(0);ShowMsg('{0}', '', 'warn');", Messages.SensorSetting_EditError), true);
                        return;
                    }
                }
            }
            catch
            {
                ScriptManager.RegisterStartupScript(this, this.GetType(), CommonMethods.GetUniqueScriptName(), string.Format("ShowMsg('{0}','','warn');", Messages.Gloabal_SaveFailed), true);
                return;
            }

            // strMessage, filled by the create or update call, is handed to
            // DevicesSelect1.ApplyEventProfile; this line is reached only after a successful save.
            DevicesSelect1.ApplyEventProfile(strMessage);
            // Posts back through the link inside #reloadRes so the surrounding page reloads its
            // list (Sensor settings) or its Sensors tab (the device page) after the save.
            ScriptManager.RegisterStartupScript(this.UpdatePanel1, UpdatePanel1.GetType(), CommonMethods.GetUniqueScriptName(), string.Format("DoPostBack($('#reloadRes a').attr('id'));ShowMsg('{0}', '', 'notice');", Messages.Global_SaveMsg), true);
        }

        /// <summary>
        /// Reads the active rule control back into the given profile and returns that same object,
        /// with bFlag reporting whether the input was accepted. Each child receives true when the
        /// mode is Edit or View. The only caller in this class passes false for bIsBack.
        /// </summary>
        private EventProfileInfo GetPageControlValue(EventProfileInfo sensorProfileInfo,  out bool bFlag, bool bIsBack)
        {
            bFlag = true;
            sensorProfileInfo.SensorType = SensorType;
            switch (SensorType)
            {
                case SensorType.Sensor_Trap:
                    if (!EventSettingTrap.GetPageControlValue(sensorProfileInfo, (Mode == ModeType.Edit || Mode == ModeType.View), bIsBack))
                    {
                        // On rejected input the Trap control is reset through SetInitValue before
                        // bFlag is cleared; Syslog does the same below.
                        EventSettingTrap.SetInitValue(false, true);
                        bFlag= false;
                    }
                    break;
                case SensorType.Sensor_Syslog:
                    if (!EventSettingSyslog.GetPageControlValue(sensorProfileInfo, (Mode == ModeType.Edit || Mode == ModeType.View),bIsBack))
                    {
                        EventSettingSyslog.SetInitValue(false);
                        bFlag=false;
                    }
                    break;
                case SensorType.Sensor_HTTP:
                case SensorType.Sensor_SNMP:
                    // SNMP/HTTP follow the first setting's value type, as SetValueToPageControl
                    // does: Number is read by EventSetting1 with no result checked, and anything
                    // else by the customized trap reader, whose false result clears bFlag.
                    EventValueType valueType = sensorProfileInfo.EventSettingInfo[0].ValueType;
                    if (valueType == EventValueType.Number)
                    {
                        EventSetting1.GetPageControlValue(sensorProfileInfo, (Mode == ModeType.Edit || Mode == ModeType.View));
                    }
                    else if (!EventSettingTrap.GetPageControlValueByCustomized(sensorProfileInfo, (Mode == ModeType.Edit || Mode == ModeType.View), bIsBack))
                    {
                        bFlag = false;
                    }
                    break;
                default:
                    // The numeric editor reports no failure here, so bFlag stays true.
                    EventSetting1.GetPageControlValue(sensorProfileInfo, (Mode == ModeType.Edit || Mode == ModeType.View));
                    break;
            }

            return sensorProfileInfo;
        }

        /// <summary>
        /// Goes back one step using the same visibility tests as Next, then refills the newly shown
        /// step from SensorProfileInfo. Unlike Next, it reads nothing back into the profile before
        /// leaving a step.
        /// </summary>
        protected void lbtnBack_Click(object sender, EventArgs e)
        {
            if (Testing1.Visible)
            {
                // Returning from testing puts the device list into Selected mode before step Four
                // is shown.
                DevicesSelect1.SetSelectMode(SelectMode.Selected);
                ControlPageModuleDisplay("Four");
            }
            else if (DevicesSelect1.Visible)
            {
                // From the device step, SNMP/HTTP return to rules at Three and system sensors
                // return to rules at Two.
                if (SensorType == SensorType.Sensor_SNMP || SensorType == SensorType.Sensor_HTTP)
                {
                    ControlPageModuleDisplay("Three");
                }
                else
                {
                    ControlPageModuleDisplay("Two");
                }
            }
            else if (pnlEventSetting.Attributes.CssStyle["display"] == "block"
                || pnlEventSettingTrap.Attributes.CssStyle["display"] == "block"
                || pnlEventSettingSyslog.Attributes.CssStyle["display"] == "block")
            {
                // From the rule step, SNMP/HTTP return to attributes and the other types return to
                // general info.
                if (SensorType == SensorType.Sensor_SNMP || SensorType == SensorType.Sensor_HTTP)
                {
                    ControlPageModuleDisplay("Two");
                }
                else
                {
                    ControlPageModuleDisplay("One");
                }
            }
            else if (AttributeSetting1.Visible)
            {
                ControlPageModuleDisplay("One");
            }

            SetValueToPageControl(SensorProfileInfo, (Mode == ModeType.View));
        }

        /// <summary>
        /// Device-page tab for general info; InitView also calls it with null arguments. Each tab
        /// handler disables and highlights itself, re-enables the other two tabs, shows its step,
        /// refills it and hides Back and Next, because the tabs replace wizard navigation.
        /// </summary>
        protected void lbtnSensorInfo_Click(object sender, EventArgs e)
        {
            lbtnSensorInfo.Enabled = false;
            lbtnSensorInfo.CssClass = "deviceTab selectedTitle";
            lbtnAttrSetting.Enabled = true;
            lbtnAttrSetting.CssClass = "deviceTab";
            lbtnRules.Enabled = true;
            lbtnRules.CssClass = "deviceTab";
            ControlPageModuleDisplay("One");
            SetValueToPageControl(SensorProfileInfo, (Mode == ModeType.View));
            lbtnBack.Visible = false;
            lbtnNext.Visible = false;
        }

        /// <summary>
        /// The attributes tab, shown only for SNMP/HTTP, maps to step Two.
        /// </summary>
        protected void lbtnAttrSetting_Click(object sender, EventArgs e)
        {
            lbtnAttrSetting.Enabled = false;
            lbtnAttrSetting.CssClass = "deviceTab selectedTitle";
            lbtnRules.Enabled = true;
            lbtnRules.CssClass = "deviceTab";
            lbtnSensorInfo.Enabled = true;
            lbtnSensorInfo.CssClass = "deviceTab";
            ControlPageModuleDisplay("Two");
            SetValueToPageControl(SensorProfileInfo, (Mode == ModeType.View));
            lbtnBack.Visible = false;
            lbtnNext.Visible = false;
        }

        protected void lbtnRules_Click(object sender, EventArgs e)
        {
            lbtnRules.Enabled = false;
            lbtnRules.CssClass = "deviceTab selectedTitle";
            lbtnAttrSetting.Enabled = true;
            lbtnAttrSetting.CssClass = "deviceTab";
            lbtnSensorInfo.Enabled = true;
            lbtnSensorInfo.CssClass = "deviceTab";
            // Rules are step Three for SNMP/HTTP, after EventSetting1 receives the stored sensor
            // field and unit; for other types they are step Two.
            if (SensorType == SensorType.Sensor_SNMP || SensorType == SensorType.Sensor_HTTP)
            {
                if (SensorProfileInfo != null && SensorProfileInfo.EventSettingInfo != null && SensorProfileInfo.EventSettingInfo.Any())
                {
                    var setting = SensorProfileInfo.EventSettingInfo[0] as EventSetting;
                    EventSetting1.ChangeParameter(setting.SensorField, SensorProfileInfo.Unit);
                }

                ControlPageModuleDisplay("Three");
            }
            else
            {
                ControlPageModuleDisplay("Two");
            }

            SetValueToPageControl(SensorProfileInfo, (Mode == ModeType.View));
            lbtnBack.Visible = false;
            lbtnNext.Visible = false;
        }
    }
}
