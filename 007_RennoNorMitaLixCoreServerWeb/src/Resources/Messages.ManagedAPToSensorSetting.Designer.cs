namespace Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class Messages {
        
        internal static string ManagedAPRadioInfoControl_FixedPowerIndicator {
            get {
                return ResourceManager.GetString("ManagedAPRadioInfoControl_FixedPowerIndicator", resourceCulture);
            }
        }
        
        internal static string ManagedAPRadioInfoControl_ManualPChannelAS {
            get {
                return ResourceManager.GetString("ManagedAPRadioInfoControl_ManualPChannelAS", resourceCulture);
            }
        }
        
        internal static string ManagedAPRadioInfoControl_ManualPowerAS {
            get {
                return ResourceManager.GetString("ManagedAPRadioInfoControl_ManualPowerAS", resourceCulture);
            }
        }
        
        internal static string ManagedAPRadioInfoControl_supportedChannel {
            get {
                return ResourceManager.GetString("ManagedAPRadioInfoControl_supportedChannel", resourceCulture);
            }
        }
        
        internal static string ManagedAPRadioInfoControl_TotalNeighbors {
            get {
                return ResourceManager.GetString("ManagedAPRadioInfoControl_TotalNeighbors", resourceCulture);
            }
        }
        
        internal static string ManagedAPRadioInfoControl_TransmitPower {
            get {
                return ResourceManager.GetString("ManagedAPRadioInfoControl_TransmitPower", resourceCulture);
            }
        }
        
        internal static string ManagedAPRadioInfoControl_WLANUtilization {
            get {
                return ResourceManager.GetString("ManagedAPRadioInfoControl_WLANUtilization", resourceCulture);
            }
        }
        
        internal static string ManagedAPSummaryControl_AddAP {
            get {
                return ResourceManager.GetString("ManagedAPSummaryControl_AddAP", resourceCulture);
            }
        }
        
        internal static string ManagedAPSummaryControl_APProfile {
            get {
                return ResourceManager.GetString("ManagedAPSummaryControl_APProfile", resourceCulture);
            }
        }
        
        internal static string ManagedAPSummaryControl_ChangeApProfile {
            get {
                return ResourceManager.GetString("ManagedAPSummaryControl_ChangeApProfile", resourceCulture);
            }
        }
        
        internal static string ManagedAPSummaryControl_MACExist {
            get {
                return ResourceManager.GetString("ManagedAPSummaryControl_MACExist", resourceCulture);
            }
        }
        
        internal static string ManagedAPSummaryControl_ManageFailed {
            get {
                return ResourceManager.GetString("ManagedAPSummaryControl_ManageFailed", resourceCulture);
            }
        }
        
        internal static string ManagedAPSummaryControl_ManageStatus {
            get {
                return ResourceManager.GetString("ManagedAPSummaryControl_ManageStatus", resourceCulture);
            }
        }
        
        internal static string ManagedAPSummaryControl_Manual {
            get {
                return ResourceManager.GetString("ManagedAPSummaryControl_Manual", resourceCulture);
            }
        }
        
        internal static string ManagedAPSummaryControl_ToManage {
            get {
                return ResourceManager.GetString("ManagedAPSummaryControl_ToManage", resourceCulture);
            }
        }
        
        internal static string ManagedAPSummaryControl_UnmanagedByDview {
            get {
                return ResourceManager.GetString("ManagedAPSummaryControl_UnmanagedByDview", resourceCulture);
            }
        }
        
        internal static string MarkSuccess {
            get {
                return ResourceManager.GetString("MarkSuccess", resourceCulture);
            }
        }
        
        internal static string MaxMgrDevs {
            get {
                return ResourceManager.GetString("MaxMgrDevs", resourceCulture);
            }
        }
        
        internal static string MaxSelDevs {
            get {
                return ResourceManager.GetString("MaxSelDevs", resourceCulture);
            }
        }
        
        internal static string MaxSelItems {
            get {
                return ResourceManager.GetString("MaxSelItems", resourceCulture);
            }
        }
        
        internal static string Monitor {
            get {
                return ResourceManager.GetString("Monitor", resourceCulture);
            }
        }
        
        internal static string MonitorLog {
            get {
                return ResourceManager.GetString("MonitorLog", resourceCulture);
            }
        }
        
        internal static string MonitorLog_sysLog {
            get {
                return ResourceManager.GetString("MonitorLog_sysLog", resourceCulture);
            }
        }
        
        internal static string MonitorLog_trapLog {
            get {
                return ResourceManager.GetString("MonitorLog_trapLog", resourceCulture);
            }
        }
        
        internal static string MonitorPortAll {
            get {
                return ResourceManager.GetString("MonitorPortAll", resourceCulture);
            }
        }
        
        internal static string MultiTimeSetting_AllDays {
            get {
                return ResourceManager.GetString("MultiTimeSetting_AllDays", resourceCulture);
            }
        }
        
        internal static string MultiTimeSetting_AllMonths {
            get {
                return ResourceManager.GetString("MultiTimeSetting_AllMonths", resourceCulture);
            }
        }
        
        internal static string MultiTimeSetting_chooseDayMsg {
            get {
                return ResourceManager.GetString("MultiTimeSetting_chooseDayMsg", resourceCulture);
            }
        }
        
        internal static string MultiTimeSetting_chooseDays {
            get {
                return ResourceManager.GetString("MultiTimeSetting_chooseDays", resourceCulture);
            }
        }
        
        internal static string MultiTimeSetting_chooseMonthMsg {
            get {
                return ResourceManager.GetString("MultiTimeSetting_chooseMonthMsg", resourceCulture);
            }
        }
        
        internal static string MultiTimeSetting_chooseWeekMsg {
            get {
                return ResourceManager.GetString("MultiTimeSetting_chooseWeekMsg", resourceCulture);
            }
        }
        
        internal static string MultiTimeSetting_Daily {
            get {
                return ResourceManager.GetString("MultiTimeSetting_Daily", resourceCulture);
            }
        }
        
        internal static string MultiTimeSetting_Ends {
            get {
                return ResourceManager.GetString("MultiTimeSetting_Ends", resourceCulture);
            }
        }
        
        internal static string MultiTimeSetting_Monthly {
            get {
                return ResourceManager.GetString("MultiTimeSetting_Monthly", resourceCulture);
            }
        }
        
        internal static string MultiTimeSetting_Never {
            get {
                return ResourceManager.GetString("MultiTimeSetting_Never", resourceCulture);
            }
        }
        
        internal static string MultiTimeSetting_On {
            get {
                return ResourceManager.GetString("MultiTimeSetting_On", resourceCulture);
            }
        }
        
        internal static string MultiTimeSetting_PartialDays {
            get {
                return ResourceManager.GetString("MultiTimeSetting_PartialDays", resourceCulture);
            }
        }
        
        internal static string MultiTimeSetting_PartialMonths {
            get {
                return ResourceManager.GetString("MultiTimeSetting_PartialMonths", resourceCulture);
            }
        }
        
        internal static string MultiTimeSetting_Repeats {
            get {
                return ResourceManager.GetString("MultiTimeSetting_Repeats", resourceCulture);
            }
        }
        
        internal static string MultiTimeSetting_Specific {
            get {
                return ResourceManager.GetString("MultiTimeSetting_Specific", resourceCulture);
            }
        }
        
        internal static string MultiTimeSetting_StartsOn {
            get {
                return ResourceManager.GetString("MultiTimeSetting_StartsOn", resourceCulture);
            }
        }
        
        internal static string MultiTimeSetting_Weekly {
            get {
                return ResourceManager.GetString("MultiTimeSetting_Weekly", resourceCulture);
            }
        }
        
        internal static string NotificationWizard_Add {
            get {
                return ResourceManager.GetString("NotificationWizard_Add", resourceCulture);
            }
        }
        
        internal static string NotificationWizard_AlarmTitle {
            get {
                return ResourceManager.GetString("NotificationWizard_AlarmTitle", resourceCulture);
            }
        }
        
        internal static string NotificationWizard_ChooseEvent {
            get {
                return ResourceManager.GetString("NotificationWizard_ChooseEvent", resourceCulture);
            }
        }
        
        internal static string NotificationWizard_ExecScript {
            get {
                return ResourceManager.GetString("NotificationWizard_ExecScript", resourceCulture);
            }
        }
        
        internal static string NotificationWizard_ItSelfMsg {
            get {
                return ResourceManager.GetString("NotificationWizard_ItSelfMsg", resourceCulture);
            }
        }
        
        internal static string NotificationWizard_MaxMsg {
            get {
                return ResourceManager.GetString("NotificationWizard_MaxMsg", resourceCulture);
            }
        }
        
        internal static string NotificationWizard_Method {
            get {
                return ResourceManager.GetString("NotificationWizard_Method", resourceCulture);
            }
        }
        
        internal static string NotificationWizard_MinMsg {
            get {
                return ResourceManager.GetString("NotificationWizard_MinMsg", resourceCulture);
            }
        }
        
        internal static string NotificationWizard_Other {
            get {
                return ResourceManager.GetString("NotificationWizard_Other", resourceCulture);
            }
        }
        
        internal static string NotificationWizard_ReceResult {
            get {
                return ResourceManager.GetString("NotificationWizard_ReceResult", resourceCulture);
            }
        }
        
        internal static string NotificationWizard_ScriptDevs {
            get {
                return ResourceManager.GetString("NotificationWizard_ScriptDevs", resourceCulture);
            }
        }
        
        internal static string NotificationWizard_ScriptTo {
            get {
                return ResourceManager.GetString("NotificationWizard_ScriptTo", resourceCulture);
            }
        }
        
        internal static string NotificationWizard_Self {
            get {
                return ResourceManager.GetString("NotificationWizard_Self", resourceCulture);
            }
        }
        
        internal static string NotificationWizard_SendEmail {
            get {
                return ResourceManager.GetString("NotificationWizard_SendEmail", resourceCulture);
            }
        }
        
        internal static string NotificationWizard_SendNotice {
            get {
                return ResourceManager.GetString("NotificationWizard_SendNotice", resourceCulture);
            }
        }
        
        internal static string NotificationWizard_SetCondition {
            get {
                return ResourceManager.GetString("NotificationWizard_SetCondition", resourceCulture);
            }
        }
        
        internal static string NotificationWizard_SetDetail {
            get {
                return ResourceManager.GetString("NotificationWizard_SetDetail", resourceCulture);
            }
        }
        
        internal static string NotificationWizard_SetProfile {
            get {
                return ResourceManager.GetString("NotificationWizard_SetProfile", resourceCulture);
            }
        }
        
        internal static string NotificationWizard_SetResult {
            get {
                return ResourceManager.GetString("NotificationWizard_SetResult", resourceCulture);
            }
        }
        
        internal static string NotificationWizard_Step4Title {
            get {
                return ResourceManager.GetString("NotificationWizard_Step4Title", resourceCulture);
            }
        }
        
        internal static string Notification_AddProfile {
            get {
                return ResourceManager.GetString("Notification_AddProfile", resourceCulture);
            }
        }
        
        internal static string Notification_AddRule {
            get {
                return ResourceManager.GetString("Notification_AddRule", resourceCulture);
            }
        }
        
        internal static string Notification_DeleteMsg {
            get {
                return ResourceManager.GetString("Notification_DeleteMsg", resourceCulture);
            }
        }
        
        internal static string Notification_EditRule {
            get {
                return ResourceManager.GetString("Notification_EditRule", resourceCulture);
            }
        }
        
        internal static string Notification_ExecuteScript {
            get {
                return ResourceManager.GetString("Notification_ExecuteScript", resourceCulture);
            }
        }
        
        internal static string Notification_LatestNotifyTime {
            get {
                return ResourceManager.GetString("Notification_LatestNotifyTime", resourceCulture);
            }
        }
        
        internal static string Notification_Method {
            get {
                return ResourceManager.GetString("Notification_Method", resourceCulture);
            }
        }
        
        internal static string Notification_PauseMsg {
            get {
                return ResourceManager.GetString("Notification_PauseMsg", resourceCulture);
            }
        }
        
        internal static string Notification_Result {
            get {
                return ResourceManager.GetString("Notification_Result", resourceCulture);
            }
        }
        
        internal static string Notification_SendEmail {
            get {
                return ResourceManager.GetString("Notification_SendEmail", resourceCulture);
            }
        }
        
        internal static string Notification_ShowMoreRecords {
            get {
                return ResourceManager.GetString("Notification_ShowMoreRecords", resourceCulture);
            }
        }
        
        internal static string Notification_SourceDev {
            get {
                return ResourceManager.GetString("Notification_SourceDev", resourceCulture);
            }
        }
        
        internal static string Notification_TriggerEvent {
            get {
                return ResourceManager.GetString("Notification_TriggerEvent", resourceCulture);
            }
        }
        
        internal static string Overview_Unreachable {
            get {
                return ResourceManager.GetString("Overview_Unreachable", resourceCulture);
            }
        }
        
        internal static string PageSizeChange_PerPage {
            get {
                return ResourceManager.GetString("PageSizeChange_PerPage", resourceCulture);
            }
        }
        
        internal static string PanelView_activePort {
            get {
                return ResourceManager.GetString("PanelView_activePort", resourceCulture);
            }
        }
        
        internal static string PanelView_addDevices {
            get {
                return ResourceManager.GetString("PanelView_addDevices", resourceCulture);
            }
        }
        
        internal static string PanelView_addDeviceSuccess {
            get {
                return ResourceManager.GetString("PanelView_addDeviceSuccess", resourceCulture);
            }
        }
        
        internal static string PanelView_addRack {
            get {
                return ResourceManager.GetString("PanelView_addRack", resourceCulture);
            }
        }
        
        internal static string PanelView_addRackSuccess {
            get {
                return ResourceManager.GetString("PanelView_addRackSuccess", resourceCulture);
            }
        }
        
        internal static string PanelView_chooseDevMsg {
            get {
                return ResourceManager.GetString("PanelView_chooseDevMsg", resourceCulture);
            }
        }
        
        internal static string PanelView_ClickEdit {
            get {
                return ResourceManager.GetString("PanelView_ClickEdit", resourceCulture);
            }
        }
        
        internal static string PanelView_connectToPort {
            get {
                return ResourceManager.GetString("PanelView_connectToPort", resourceCulture);
            }
        }
        
        internal static string PanelView_newPanel {
            get {
                return ResourceManager.GetString("PanelView_newPanel", resourceCulture);
            }
        }
        
        internal static string PanelView_NewPVMsg1 {
            get {
                return ResourceManager.GetString("PanelView_NewPVMsg1", resourceCulture);
            }
        }
        
        internal static string PanelView_newRackTitle {
            get {
                return ResourceManager.GetString("PanelView_newRackTitle", resourceCulture);
            }
        }
        
        internal static string PanelView_panelDetail {
            get {
                return ResourceManager.GetString("PanelView_panelDetail", resourceCulture);
            }
        }
        
        internal static string PanelView_panelInfo {
            get {
                return ResourceManager.GetString("PanelView_panelInfo", resourceCulture);
            }
        }
        
        internal static string PanelView_searchPanel {
            get {
                return ResourceManager.GetString("PanelView_searchPanel", resourceCulture);
            }
        }
        
        internal static string PanelView_showEvent {
            get {
                return ResourceManager.GetString("PanelView_showEvent", resourceCulture);
            }
        }
        
        internal static string PingTools_Interval {
            get {
                return ResourceManager.GetString("PingTools_Interval", resourceCulture);
            }
        }
        
        internal static string PingTools_IP {
            get {
                return ResourceManager.GetString("PingTools_IP", resourceCulture);
            }
        }
        
        internal static string PingTools_NumberOfPackets {
            get {
                return ResourceManager.GetString("PingTools_NumberOfPackets", resourceCulture);
            }
        }
        
        internal static string PingTools_PacketSize {
            get {
                return ResourceManager.GetString("PingTools_PacketSize", resourceCulture);
            }
        }
        
        internal static string PingTools_Probe {
            get {
                return ResourceManager.GetString("PingTools_Probe", resourceCulture);
            }
        }
        
        internal static string PingTools_Roundtrip {
            get {
                return ResourceManager.GetString("PingTools_Roundtrip", resourceCulture);
            }
        }
        
        internal static string PingTools_Send {
            get {
                return ResourceManager.GetString("PingTools_Send", resourceCulture);
            }
        }
        
        internal static string PingTools_Seq {
            get {
                return ResourceManager.GetString("PingTools_Seq", resourceCulture);
            }
        }
        
        internal static string PingTools_Timeout {
            get {
                return ResourceManager.GetString("PingTools_Timeout", resourceCulture);
            }
        }
        
        internal static string PingTools_TTL {
            get {
                return ResourceManager.GetString("PingTools_TTL", resourceCulture);
            }
        }
        
        internal static string PortInfoControl_TrafficRX {
            get {
                return ResourceManager.GetString("PortInfoControl_TrafficRX", resourceCulture);
            }
        }
        
        internal static string PortInfoControl_TrafficTX {
            get {
                return ResourceManager.GetString("PortInfoControl_TrafficTX", resourceCulture);
            }
        }
        
        internal static string ProbeSetting {
            get {
                return ResourceManager.GetString("ProbeSetting", resourceCulture);
            }
        }
        
        internal static string ProbeSetting_HttpsTip {
            get {
                return ResourceManager.GetString("ProbeSetting_HttpsTip", resourceCulture);
            }
        }
        
        internal static string ProbeSetting_HttpTip {
            get {
                return ResourceManager.GetString("ProbeSetting_HttpTip", resourceCulture);
            }
        }
        
        internal static string ProbeSetting_LocalHttpsTip {
            get {
                return ResourceManager.GetString("ProbeSetting_LocalHttpsTip", resourceCulture);
            }
        }
        
        internal static string ProbeStatus {
            get {
                return ResourceManager.GetString("ProbeStatus", resourceCulture);
            }
        }
        
        internal static string ProfileTask {
            get {
                return ResourceManager.GetString("ProfileTask", resourceCulture);
            }
        }
        
        internal static string ProfileTask_CreateTaskError {
            get {
                return ResourceManager.GetString("ProfileTask_CreateTaskError", resourceCulture);
            }
        }
        
        internal static string ProfileTask_StackDevChooseMsg {
            get {
                return ResourceManager.GetString("ProfileTask_StackDevChooseMsg", resourceCulture);
            }
        }
        
        internal static string ProfileTask_StackStatus {
            get {
                return ResourceManager.GetString("ProfileTask_StackStatus", resourceCulture);
            }
        }
        
        internal static string ProfileTask_Status_assignAttr {
            get {
                return ResourceManager.GetString("ProfileTask_Status_assignAttr", resourceCulture);
            }
        }
        
        internal static string ProfileTask_Status_Nostacked {
            get {
                return ResourceManager.GetString("ProfileTask_Status_Nostacked", resourceCulture);
            }
        }
        
        internal static string ProfileTask_Status_profileName {
            get {
                return ResourceManager.GetString("ProfileTask_Status_profileName", resourceCulture);
            }
        }
        
        internal static string ProfileTask_Status_profileNamex {
            get {
                return ResourceManager.GetString("ProfileTask_Status_profileNamex", resourceCulture);
            }
        }
        
        internal static string ProfileTask_Status_resaveProfileMsg {
            get {
                return ResourceManager.GetString("ProfileTask_Status_resaveProfileMsg", resourceCulture);
            }
        }
        
        internal static string ProfileTask_Status_saveProfile {
            get {
                return ResourceManager.GetString("ProfileTask_Status_saveProfile", resourceCulture);
            }
        }
        
        internal static string ProfileTask_Status_stacked {
            get {
                return ResourceManager.GetString("ProfileTask_Status_stacked", resourceCulture);
            }
        }
        
        internal static string ProfileTask_Status_storedProfiles {
            get {
                return ResourceManager.GetString("ProfileTask_Status_storedProfiles", resourceCulture);
            }
        }
        
        internal static string ProfileTemplate_forDevModel {
            get {
                return ResourceManager.GetString("ProfileTemplate_forDevModel", resourceCulture);
            }
        }
        
        internal static string QuickTaskControl_DevAssociatedProbe {
            get {
                return ResourceManager.GetString("QuickTaskControl_DevAssociatedProbe", resourceCulture);
            }
        }
        
        internal static string QuickTaskControl_RebootDev {
            get {
                return ResourceManager.GetString("QuickTaskControl_RebootDev", resourceCulture);
            }
        }
        
        internal static string QuickTaskControl_safeengine_status {
            get {
                return ResourceManager.GetString("QuickTaskControl_safeengine_status", resourceCulture);
            }
        }
        
        internal static string QuickTaskControl_safeengine_title {
            get {
                return ResourceManager.GetString("QuickTaskControl_safeengine_title", resourceCulture);
            }
        }
        
        internal static string QuickTaskControl_spanningtree_status {
            get {
                return ResourceManager.GetString("QuickTaskControl_spanningtree_status", resourceCulture);
            }
        }
        
        internal static string QuickTaskControl_SSHaccess_porttitle {
            get {
                return ResourceManager.GetString("QuickTaskControl_SSHaccess_porttitle", resourceCulture);
            }
        }
        
        internal static string QuickTaskControl_SSHaccess_status {
            get {
                return ResourceManager.GetString("QuickTaskControl_SSHaccess_status", resourceCulture);
            }
        }
        
        internal static string QuickTaskControl_Status {
            get {
                return ResourceManager.GetString("QuickTaskControl_Status", resourceCulture);
            }
        }
        
        internal static string QuickTaskControl_StatusConfig {
            get {
                return ResourceManager.GetString("QuickTaskControl_StatusConfig", resourceCulture);
            }
        }
        
        internal static string QuickTaskControl_telnetaccess_porttitle {
            get {
                return ResourceManager.GetString("QuickTaskControl_telnetaccess_porttitle", resourceCulture);
            }
        }
        
        internal static string QuickTaskControl_telnetaccess_status {
            get {
                return ResourceManager.GetString("QuickTaskControl_telnetaccess_status", resourceCulture);
            }
        }
        
        internal static string QuickTaskControl_TraplogServer {
            get {
                return ResourceManager.GetString("QuickTaskControl_TraplogServer", resourceCulture);
            }
        }
        
        internal static string QuickTaskControl_webaccess_porttitle {
            get {
                return ResourceManager.GetString("QuickTaskControl_webaccess_porttitle", resourceCulture);
            }
        }
        
        internal static string QuickTaskControl_webaccess_status {
            get {
                return ResourceManager.GetString("QuickTaskControl_webaccess_status", resourceCulture);
            }
        }
        
        internal static string QuickTaskControl_webaccess_title {
            get {
                return ResourceManager.GetString("QuickTaskControl_webaccess_title", resourceCulture);
            }
        }
        
        internal static string QuickTaskControl_WebHttps {
            get {
                return ResourceManager.GetString("QuickTaskControl_WebHttps", resourceCulture);
            }
        }
        
        internal static string QuickTaskControl_WebHttps_Status {
            get {
                return ResourceManager.GetString("QuickTaskControl_WebHttps_Status", resourceCulture);
            }
        }
        
        internal static string RealTimeChartListControl_clientbySSID {
            get {
                return ResourceManager.GetString("RealTimeChartListControl_clientbySSID", resourceCulture);
            }
        }
        
        internal static string RegisterActivate_activatedAlready {
            get {
                return ResourceManager.GetString("RegisterActivate_activatedAlready", resourceCulture);
            }
        }
        
        internal static string RegisterActivate_activateSuccess {
            get {
                return ResourceManager.GetString("RegisterActivate_activateSuccess", resourceCulture);
            }
        }
        
        internal static string RegisterActivate_goToLogin {
            get {
                return ResourceManager.GetString("RegisterActivate_goToLogin", resourceCulture);
            }
        }
        
        internal static string RepeatPassword {
            get {
                return ResourceManager.GetString("RepeatPassword", resourceCulture);
            }
        }
        
        internal static string ResetSystem {
            get {
                return ResourceManager.GetString("ResetSystem", resourceCulture);
            }
        }
        
        internal static string RestoreConfig_OneStep {
            get {
                return ResourceManager.GetString("RestoreConfig_OneStep", resourceCulture);
            }
        }
        
        internal static string ScriptTask_authInfoSet {
            get {
                return ResourceManager.GetString("ScriptTask_authInfoSet", resourceCulture);
            }
        }
        
        internal static string ScriptTask_defaultValue {
            get {
                return ResourceManager.GetString("ScriptTask_defaultValue", resourceCulture);
            }
        }
        
        internal static string ScriptTask_deviceAttr {
            get {
                return ResourceManager.GetString("ScriptTask_deviceAttr", resourceCulture);
            }
        }
        
        internal static string ScriptTask_fieldxMsg {
            get {
                return ResourceManager.GetString("ScriptTask_fieldxMsg", resourceCulture);
            }
        }
        
        internal static string ScriptTast_CreateSTError {
            get {
                return ResourceManager.GetString("ScriptTast_CreateSTError", resourceCulture);
            }
        }
        
        internal static string SelectDevs {
            get {
                return ResourceManager.GetString("SelectDevs", resourceCulture);
            }
        }
        
        internal static string SensorSetting {
            get {
                return ResourceManager.GetString("SensorSetting", resourceCulture);
            }
        }
        
        internal static string SensorSettings_Name {
            get {
                return ResourceManager.GetString("SensorSettings_Name", resourceCulture);
            }
        }
        
        internal static string SensorSettings_Parameters {
            get {
                return ResourceManager.GetString("SensorSettings_Parameters", resourceCulture);
            }
        }
        
        internal static string SensorSettings_sensorType {
            get {
                return ResourceManager.GetString("SensorSettings_sensorType", resourceCulture);
            }
        }
        
        internal static string SensorSettings_SupportDev {
            get {
                return ResourceManager.GetString("SensorSettings_SupportDev", resourceCulture);
            }
        }
        
        internal static string SensorSettings_Syslog_SupportedDev_tooltip {
            get {
                return ResourceManager.GetString("SensorSettings_Syslog_SupportedDev_tooltip", resourceCulture);
            }
        }
        
        internal static string SensorSettings_TrapVerChange_tooltip {
            get {
                return ResourceManager.GetString("SensorSettings_TrapVerChange_tooltip", resourceCulture);
            }
        }
        
        internal static string SensorSettings_Trap_SupportedDev_tooltip {
            get {
                return ResourceManager.GetString("SensorSettings_Trap_SupportedDev_tooltip", resourceCulture);
            }
        }
        
        internal static string SensorSetting_alertRule {
            get {
                return ResourceManager.GetString("SensorSetting_alertRule", resourceCulture);
            }
        }
        
        internal static string SensorSetting_alertRuleSetting {
            get {
                return ResourceManager.GetString("SensorSetting_alertRuleSetting", resourceCulture);
            }
        }
        
        internal static string SensorSetting_applyOnPorts {
            get {
                return ResourceManager.GetString("SensorSetting_applyOnPorts", resourceCulture);
            }
        }
        
        internal static string SensorSetting_AttributesSetting {
            get {
                return ResourceManager.GetString("SensorSetting_AttributesSetting", resourceCulture);
            }
        }
        
        internal static string SensorSetting_CollectingResult {
            get {
                return ResourceManager.GetString("SensorSetting_CollectingResult", resourceCulture);
            }
        }
        
        internal static string SensorSetting_CreateError {
            get {
                return ResourceManager.GetString("SensorSetting_CreateError", resourceCulture);
            }
        }
        
        internal static string SensorSetting_CreateProfile {
            get {
                return ResourceManager.GetString("SensorSetting_CreateProfile", resourceCulture);
            }
        }
        
        internal static string SensorSetting_CreateProfile1 {
            get {
                return ResourceManager.GetString("SensorSetting_CreateProfile1", resourceCulture);
            }
        }
        
        internal static string SensorSetting_CustomizedParam {
            get {
                return ResourceManager.GetString("SensorSetting_CustomizedParam", resourceCulture);
            }
        }
        
        internal static string SensorSetting_CustomizedSensor {
            get {
                return ResourceManager.GetString("SensorSetting_CustomizedSensor", resourceCulture);
            }
        }
        
        internal static string SensorSetting_EditError {
            get {
                return ResourceManager.GetString("SensorSetting_EditError", resourceCulture);
            }
        }
        
        internal static string SensorSetting_EditProfile {
            get {
                return ResourceManager.GetString("SensorSetting_EditProfile", resourceCulture);
            }
        }
        
        internal static string SensorSetting_EditProfile1 {
            get {
                return ResourceManager.GetString("SensorSetting_EditProfile1", resourceCulture);
            }
        }
        
        internal static string SensorSetting_Events {
            get {
                return ResourceManager.GetString("SensorSetting_Events", resourceCulture);
            }
        }
        
        internal static string SensorSetting_Fullmatch {
            get {
                return ResourceManager.GetString("SensorSetting_Fullmatch", resourceCulture);
            }
        }
        
        internal static string SensorSetting_GetResult {
            get {
                return ResourceManager.GetString("SensorSetting_GetResult", resourceCulture);
            }
        }
        
        internal static string SensorSetting_Internal {
            get {
                return ResourceManager.GetString("SensorSetting_Internal", resourceCulture);
            }
        }
        
        internal static string SensorSetting_IntervalMin {
            get {
                return ResourceManager.GetString("SensorSetting_IntervalMin", resourceCulture);
            }
        }
        
        internal static string SensorSetting_IntervalWarning {
            get {
                return ResourceManager.GetString("SensorSetting_IntervalWarning", resourceCulture);
            }
        }
        
        internal static string SensorSetting_Keyword {
            get {
                return ResourceManager.GetString("SensorSetting_Keyword", resourceCulture);
            }
        }
        
        internal static string SensorSetting_MatchRule {
            get {
                return ResourceManager.GetString("SensorSetting_MatchRule", resourceCulture);
            }
        }
        
        internal static string SensorSetting_MatchType {
            get {
                return ResourceManager.GetString("SensorSetting_MatchType", resourceCulture);
            }
        }
        
        internal static string SensorSetting_Min {
            get {
                return ResourceManager.GetString("SensorSetting_Min", resourceCulture);
            }
        }
        
        internal static string SensorSetting_newSensor {
            get {
                return ResourceManager.GetString("SensorSetting_newSensor", resourceCulture);
            }
        }
        
        internal static string SensorSetting_OIDMessage {
            get {
                return ResourceManager.GetString("SensorSetting_OIDMessage", resourceCulture);
            }
        }
        
        internal static string SensorSetting_ParameterNamex {
            get {
                return ResourceManager.GetString("SensorSetting_ParameterNamex", resourceCulture);
            }
        }
        
        internal static string SensorSetting_Pathx {
            get {
                return ResourceManager.GetString("SensorSetting_Pathx", resourceCulture);
            }
        }
        
        internal static string SensorSetting_Portx {
            get {
                return ResourceManager.GetString("SensorSetting_Portx", resourceCulture);
            }
        }
        
        internal static string SensorSetting_RuleNum {
            get {
                return ResourceManager.GetString("SensorSetting_RuleNum", resourceCulture);
            }
        }
        
        internal static string SensorSetting_selectSensorMsg {
            get {
                return ResourceManager.GetString("SensorSetting_selectSensorMsg", resourceCulture);
            }
        }
        
        internal static string SensorSetting_selectSPortMsg {
            get {
                return ResourceManager.GetString("SensorSetting_selectSPortMsg", resourceCulture);
            }
        }
        
        internal static string SensorSetting_SensorInfo {
            get {
                return ResourceManager.GetString("SensorSetting_SensorInfo", resourceCulture);
            }
        }
        
        internal static string SensorSetting_SensorList {
            get {
                return ResourceManager.GetString("SensorSetting_SensorList", resourceCulture);
            }
        }
        
        internal static string SensorSetting_SetAlertRule {
            get {
                return ResourceManager.GetString("SensorSetting_SetAlertRule", resourceCulture);
            }
        }
        
        internal static string SensorSetting_SetSensorInfo {
            get {
                return ResourceManager.GetString("SensorSetting_SetSensorInfo", resourceCulture);
            }
        }
        
        internal static string SensorSetting_stopMonitorMsg {
            get {
                return ResourceManager.GetString("SensorSetting_stopMonitorMsg", resourceCulture);
            }
        }
        
        internal static string SensorSetting_SystemSensor {
            get {
                return ResourceManager.GetString("SensorSetting_SystemSensor", resourceCulture);
            }
        }
        
        internal static string SensorSetting_Testing {
            get {
                return ResourceManager.GetString("SensorSetting_Testing", resourceCulture);
            }
        }
        
        internal static string SensorSetting_TestResult {
            get {
                return ResourceManager.GetString("SensorSetting_TestResult", resourceCulture);
            }
        }
        
        internal static string SensorSetting_TrapVersion {
            get {
                return ResourceManager.GetString("SensorSetting_TrapVersion", resourceCulture);
            }
        }
        
        internal static string SensorSetting_ValueType {
            get {
                return ResourceManager.GetString("SensorSetting_ValueType", resourceCulture);
            }
        }
        
        internal static string SensorSetting_View {
            get {
                return ResourceManager.GetString("SensorSetting_View", resourceCulture);
            }
        }
    }
}
