using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Resources;

namespace Resources {
    using System;

    internal partial class Messages {

        /// <summary>
        /// Every property here reads its text on each access by calling GetString with a key
        /// identical to the property name. Nothing is cached, so the result follows resourceCulture
        /// at the moment of the read, and a null resourceCulture makes GetString use the current
        /// thread's UI culture. Keeping text in a static field would freeze whichever culture read
        /// it first.
        /// </summary>
        internal static string SensorSetting_ViewProfile {
            get {
                return ResourceManager.GetString("SensorSetting_ViewProfile", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key differs from the one above only by the trailing 1. The two are separate
        /// resource entries, and editing one text does not change the other.
        /// </summary>
        internal static string SensorSetting_ViewProfile1 {
            get {
                return ResourceManager.GetString("SensorSetting_ViewProfile1", resourceCulture);
            }
        }
        
        internal static string SingleTimeSetting_ExpireAfter {
            get {
                return ResourceManager.GetString("SingleTimeSetting_ExpireAfter", resourceCulture);
            }
        }
        
        internal static string SingleTimeSetting_Mins {
            get {
                return ResourceManager.GetString("SingleTimeSetting_Mins", resourceCulture);
            }
        }
        
        internal static string Site_About_title {
            get {
                return ResourceManager.GetString("Site_About_title", resourceCulture);
            }
        }
        
        internal static string Site_ConfigManagement_title {
            get {
                return ResourceManager.GetString("Site_ConfigManagement_title", resourceCulture);
            }
        }
        
        internal static string Site_Customized_title {
            get {
                return ResourceManager.GetString("Site_Customized_title", resourceCulture);
            }
        }
        
        internal static string Site_Dashboard_title {
            get {
                return ResourceManager.GetString("Site_Dashboard_title", resourceCulture);
            }
        }
        
        internal static string Site_DeviceDetail_title {
            get {
                return ResourceManager.GetString("Site_DeviceDetail_title", resourceCulture);
            }
        }
        
        internal static string Site_DeviceView_title {
            get {
                return ResourceManager.GetString("Site_DeviceView_title", resourceCulture);
            }
        }
        
        internal static string Site_DiscoverAndProbeSetting_title {
            get {
                return ResourceManager.GetString("Site_DiscoverAndProbeSetting_title", resourceCulture);
            }
        }
        
        internal static string Site_Error_title {
            get {
                return ResourceManager.GetString("Site_Error_title", resourceCulture);
            }
        }
        
        internal static string Site_EventView_title {
            get {
                return ResourceManager.GetString("Site_EventView_title", resourceCulture);
            }
        }
        
        internal static string Site_FirmwareManagement_title {
            get {
                return ResourceManager.GetString("Site_FirmwareManagement_title", resourceCulture);
            }
        }
        
        internal static string Site_FirmwareUpgrade_title {
            get {
                return ResourceManager.GetString("Site_FirmwareUpgrade_title", resourceCulture);
            }
        }
        
        internal static string Site_Home_title {
            get {
                return ResourceManager.GetString("Site_Home_title", resourceCulture);
            }
        }
        
        internal static string Site_InventoryList_title {
            get {
                return ResourceManager.GetString("Site_InventoryList_title", resourceCulture);
            }
        }
        
        internal static string Site_Inventory_title {
            get {
                return ResourceManager.GetString("Site_Inventory_title", resourceCulture);
            }
        }
        
        internal static string Site_License_title {
            get {
                return ResourceManager.GetString("Site_License_title", resourceCulture);
            }
        }
        
        internal static string Site_Maintenance_title {
            get {
                return ResourceManager.GetString("Site_Maintenance_title", resourceCulture);
            }
        }
        
        internal static string Site_MonitorLogs_title {
            get {
                return ResourceManager.GetString("Site_MonitorLogs_title", resourceCulture);
            }
        }
        
        internal static string Site_Monitor_title {
            get {
                return ResourceManager.GetString("Site_Monitor_title", resourceCulture);
            }
        }
        
        internal static string Site_NotificationCenter_title {
            get {
                return ResourceManager.GetString("Site_NotificationCenter_title", resourceCulture);
            }
        }
        
        internal static string Site_Overview_title {
            get {
                return ResourceManager.GetString("Site_Overview_title", resourceCulture);
            }
        }
        
        internal static string Site_PanelView_title {
            get {
                return ResourceManager.GetString("Site_PanelView_title", resourceCulture);
            }
        }
        
        internal static string Site_PingTools_title {
            get {
                return ResourceManager.GetString("Site_PingTools_title", resourceCulture);
            }
        }
        
        internal static string Site_Resource_title {
            get {
                return ResourceManager.GetString("Site_Resource_title", resourceCulture);
            }
        }
        
        internal static string Site_SensorSettings_title {
            get {
                return ResourceManager.GetString("Site_SensorSettings_title", resourceCulture);
            }
        }
        
        internal static string Site_SystemLog_title {
            get {
                return ResourceManager.GetString("Site_SystemLog_title", resourceCulture);
            }
        }
        
        internal static string Site_System_title {
            get {
                return ResourceManager.GetString("Site_System_title", resourceCulture);
            }
        }
        
        internal static string Site_TaskManagement_title {
            get {
                return ResourceManager.GetString("Site_TaskManagement_title", resourceCulture);
            }
        }
        
        internal static string Site_TopoView_title {
            get {
                return ResourceManager.GetString("Site_TopoView_title", resourceCulture);
            }
        }
        
        internal static string Site_UserLogin_title {
            get {
                return ResourceManager.GetString("Site_UserLogin_title", resourceCulture);
            }
        }
        
        internal static string Site_UserManagement_title {
            get {
                return ResourceManager.GetString("Site_UserManagement_title", resourceCulture);
            }
        }
        
        internal static string Site_UserPage_title {
            get {
                return ResourceManager.GetString("Site_UserPage_title", resourceCulture);
            }
        }
        
        internal static string Site_UserProfile_title {
            get {
                return ResourceManager.GetString("Site_UserProfile_title", resourceCulture);
            }
        }
        
        internal static string Site_Wireless_title {
            get {
                return ResourceManager.GetString("Site_Wireless_title", resourceCulture);
            }
        }
        
        internal static string SMTP_EncodingType {
            get {
                return ResourceManager.GetString("SMTP_EncodingType", resourceCulture);
            }
        }
        
        internal static string SMTP_From {
            get {
                return ResourceManager.GetString("SMTP_From", resourceCulture);
            }
        }
        
        internal static string SMTP_FromName {
            get {
                return ResourceManager.GetString("SMTP_FromName", resourceCulture);
            }
        }
        
        internal static string SMTP_Host {
            get {
                return ResourceManager.GetString("SMTP_Host", resourceCulture);
            }
        }
        
        internal static string SMTP_RSA {
            get {
                return ResourceManager.GetString("SMTP_RSA", resourceCulture);
            }
        }
        
        internal static string SMTP_Settings {
            get {
                return ResourceManager.GetString("SMTP_Settings", resourceCulture);
            }
        }
        
        internal static string SMTP_SSL {
            get {
                return ResourceManager.GetString("SMTP_SSL", resourceCulture);
            }
        }
        
        internal static string SMTP_TEA {
            get {
                return ResourceManager.GetString("SMTP_TEA", resourceCulture);
            }
        }
        
        internal static string SMTP_testBtn {
            get {
                return ResourceManager.GetString("SMTP_testBtn", resourceCulture);
            }
        }
        
        internal static string SMTP_testCheck {
            get {
                return ResourceManager.GetString("SMTP_testCheck", resourceCulture);
            }
        }
        
        internal static string SMTP_testContent {
            get {
                return ResourceManager.GetString("SMTP_testContent", resourceCulture);
            }
        }
        
        internal static string SMTP_testFailed {
            get {
                return ResourceManager.GetString("SMTP_testFailed", resourceCulture);
            }
        }
        
        internal static string SMTP_testSuccess {
            get {
                return ResourceManager.GetString("SMTP_testSuccess", resourceCulture);
            }
        }
        
        internal static string SMTP_testTitle {
            get {
                return ResourceManager.GetString("SMTP_testTitle", resourceCulture);
            }
        }
        
        internal static string SSIDInfoControl_AuthMode {
            get {
                return ResourceManager.GetString("SSIDInfoControl_AuthMode", resourceCulture);
            }
        }
        
        internal static string SSIDInfoControl_Channel {
            get {
                return ResourceManager.GetString("SSIDInfoControl_Channel", resourceCulture);
            }
        }
        
        internal static string SSIDInfoControl_Protocol {
            get {
                return ResourceManager.GetString("SSIDInfoControl_Protocol", resourceCulture);
            }
        }
        
        internal static string SSIDInfoControl_SSID {
            get {
                return ResourceManager.GetString("SSIDInfoControl_SSID", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key is the literal name String, matched like any other entry. It does not refer to
        /// the string type.
        /// </summary>
        internal static string String {
            get {
                return ResourceManager.GetString("String", resourceCulture);
            }
        }
        
        internal static string Subscription_AddMsg {
            get {
                return ResourceManager.GetString("Subscription_AddMsg", resourceCulture);
            }
        }
        
        internal static string Subscription_AddRule {
            get {
                return ResourceManager.GetString("Subscription_AddRule", resourceCulture);
            }
        }
        
        internal static string Subscription_AddRuleTitle {
            get {
                return ResourceManager.GetString("Subscription_AddRuleTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key and Subscription_DelMsg are separate entries. Names are matched by exact case
        /// unless the manager is set to ignore case, so the lower-case d here must stay as it is in
        /// the resource entry.
        /// </summary>
        internal static string Subscription_deleteMsg {
            get {
                return ResourceManager.GetString("Subscription_deleteMsg", resourceCulture);
            }
        }
        
        internal static string Subscription_DelMsg {
            get {
                return ResourceManager.GetString("Subscription_DelMsg", resourceCulture);
            }
        }
        
        internal static string Subscription_DisableMsg {
            get {
                return ResourceManager.GetString("Subscription_DisableMsg", resourceCulture);
            }
        }
        
        internal static string Subscription_EditMsg {
            get {
                return ResourceManager.GetString("Subscription_EditMsg", resourceCulture);
            }
        }
        
        internal static string Subscription_EditRule {
            get {
                return ResourceManager.GetString("Subscription_EditRule", resourceCulture);
            }
        }
        
        internal static string Subscription_EnableMsg {
            get {
                return ResourceManager.GetString("Subscription_EnableMsg", resourceCulture);
            }
        }
        
        internal static string Subscription_EventLevelMsg {
            get {
                return ResourceManager.GetString("Subscription_EventLevelMsg", resourceCulture);
            }
        }
        
        internal static string Subscription_EventSource {
            get {
                return ResourceManager.GetString("Subscription_EventSource", resourceCulture);
            }
        }
        
        internal static string Subscription_EventSourceMsg {
            get {
                return ResourceManager.GetString("Subscription_EventSourceMsg", resourceCulture);
            }
        }
        
        /// <summary>
        /// The trailing x makes this a distinct entry from Subscription_EventSource. Both must
        /// exist in the resource file for both properties to return text.
        /// </summary>
        internal static string Subscription_EventSourcex {
            get {
                return ResourceManager.GetString("Subscription_EventSourcex", resourceCulture);
            }
        }
        
        internal static string Subscription_EventType {
            get {
                return ResourceManager.GetString("Subscription_EventType", resourceCulture);
            }
        }
        
        /// <summary>
        /// Like the entry above, this x-suffixed key is looked up on its own and shares no text
        /// with Subscription_EventType.
        /// </summary>
        internal static string Subscription_EventTypex {
            get {
                return ResourceManager.GetString("Subscription_EventTypex", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key is looked up by this exact spelling. The property, the key string and the
        /// resource entry must be renamed together, or the lookup stops finding the text.
        /// </summary>
        internal static string Subscription_SenrorType {
            get {
                return ResourceManager.GetString("Subscription_SenrorType", resourceCulture);
            }
        }
        
        internal static string Subscription_SenrorTypeMsg {
            get {
                return ResourceManager.GetString("Subscription_SenrorTypeMsg", resourceCulture);
            }
        }
        
        /// <summary>
        /// Distinct entry from Subscription_SenrorType and Subscription_SenrorTypeMsg. Each of the
        /// three keys must exist separately.
        /// </summary>
        internal static string Subscription_SenrorTypex {
            get {
                return ResourceManager.GetString("Subscription_SenrorTypex", resourceCulture);
            }
        }
        
        internal static string SubTemplate {
            get {
                return ResourceManager.GetString("SubTemplate", resourceCulture);
            }
        }

        /// <summary>
        /// This key uses the SysLog prefix while its neighbours use SystemLogs and SystemLog.
        /// Nothing groups entries by prefix; each key is matched only as a whole string.
        /// </summary>
        internal static string SysLog_Search_Severity {
            get {
                return ResourceManager.GetString("SysLog_Search_Severity", resourceCulture);
            }
        }

        /// <summary>
        /// Inside this class the simple name System binds to this string property before the System
        /// namespace, so code added here must write global::System to reach framework types.
        /// </summary>
        internal static string System {
            get {
                return ResourceManager.GetString("System", resourceCulture);
            }
        }
        
        internal static string SystemEvent_Discover {
            get {
                return ResourceManager.GetString("SystemEvent_Discover", resourceCulture);
            }
        }
        
        internal static string SystemEvent_FilterMsg {
            get {
                return ResourceManager.GetString("SystemEvent_FilterMsg", resourceCulture);
            }
        }
        
        internal static string SystemEvent_Manage {
            get {
                return ResourceManager.GetString("SystemEvent_Manage", resourceCulture);
            }
        }
        
        internal static string SystemEvent_Unmanage {
            get {
                return ResourceManager.GetString("SystemEvent_Unmanage", resourceCulture);
            }
        }
        
        internal static string SystemEvt_acknowledge {
            get {
                return ResourceManager.GetString("SystemEvt_acknowledge", resourceCulture);
            }
        }
        
        internal static string SystemEvt_action_discover {
            get {
                return ResourceManager.GetString("SystemEvt_action_discover", resourceCulture);
            }
        }
        
        internal static string SystemEvt_action_manage {
            get {
                return ResourceManager.GetString("SystemEvt_action_manage", resourceCulture);
            }
        }
        
        internal static string SystemEvt_action_unmanage {
            get {
                return ResourceManager.GetString("SystemEvt_action_unmanage", resourceCulture);
            }
        }
        
        internal static string SystemEvt_alertMsg {
            get {
                return ResourceManager.GetString("SystemEvt_alertMsg", resourceCulture);
            }
        }
        
        internal static string SystemEvt_Event {
            get {
                return ResourceManager.GetString("SystemEvt_Event", resourceCulture);
            }
        }
        
        internal static string SystemEvt_EventTip {
            get {
                return ResourceManager.GetString("SystemEvt_EventTip", resourceCulture);
            }
        }
        
        internal static string SystemEvt_source {
            get {
                return ResourceManager.GetString("SystemEvt_source", resourceCulture);
            }
        }
        
        /// <summary>
        /// The SystemLogs_Search keys carry an s that the SystemLog_action keys lack. Both
        /// spellings are part of their keys and must match the resource entries as written.
        /// </summary>
        internal static string SystemLogs_Search_Action {
            get {
                return ResourceManager.GetString("SystemLogs_Search_Action", resourceCulture);
            }
        }
        
        internal static string SystemLogs_Search_Category {
            get {
                return ResourceManager.GetString("SystemLogs_Search_Category", resourceCulture);
            }
        }
        
        internal static string SystemLogs_Search_Target {
            get {
                return ResourceManager.GetString("SystemLogs_Search_Target", resourceCulture);
            }
        }
        
        internal static string SystemLogs_Search_Time {
            get {
                return ResourceManager.GetString("SystemLogs_Search_Time", resourceCulture);
            }
        }
        
        internal static string SystemLogs_Search_User {
            get {
                return ResourceManager.GetString("SystemLogs_Search_User", resourceCulture);
            }
        }
        
        internal static string SystemLog_action_Activate {
            get {
                return ResourceManager.GetString("SystemLog_action_Activate", resourceCulture);
            }
        }
        
        internal static string SystemLog_action_AssigntoLabel {
            get {
                return ResourceManager.GetString("SystemLog_action_AssigntoLabel", resourceCulture);
            }
        }
        
        internal static string SystemLog_action_AssigntoWorkspace {
            get {
                return ResourceManager.GetString("SystemLog_action_AssigntoWorkspace", resourceCulture);
            }
        }
        
        internal static string SystemLog_action_DeActivate {
            get {
                return ResourceManager.GetString("SystemLog_action_DeActivate", resourceCulture);
            }
        }
        
        internal static string SystemLog_action_Pause {
            get {
                return ResourceManager.GetString("SystemLog_action_Pause", resourceCulture);
            }
        }
        
        internal static string SystemLog_action_ReActivate {
            get {
                return ResourceManager.GetString("SystemLog_action_ReActivate", resourceCulture);
            }
        }
        
        internal static string SystemLog_action_RemoveFromLabel {
            get {
                return ResourceManager.GetString("SystemLog_action_RemoveFromLabel", resourceCulture);
            }
        }
        
        internal static string SystemLog_action_RemoveFromWorkspace {
            get {
                return ResourceManager.GetString("SystemLog_action_RemoveFromWorkspace", resourceCulture);
            }
        }
        
        internal static string SystemLog_action_Start {
            get {
                return ResourceManager.GetString("SystemLog_action_Start", resourceCulture);
            }
        }
        
        internal static string SystemLog_action_Stop {
            get {
                return ResourceManager.GetString("SystemLog_action_Stop", resourceCulture);
            }
        }
        
        /// <summary>
        /// The upper-case OFF is part of the key, and case-sensitive lookup treats SystemLog_AllOff
        /// as a different name.
        /// </summary>
        internal static string SystemLog_AllOFF {
            get {
                return ResourceManager.GetString("SystemLog_AllOFF", resourceCulture);
            }
        }
        
        /// <summary>
        /// As with SystemLog_AllOFF, the upper-case ON must match the resource entry letter for
        /// letter.
        /// </summary>
        internal static string SystemLog_AllON {
            get {
                return ResourceManager.GetString("SystemLog_AllON", resourceCulture);
            }
        }
        
        internal static string SystemLog_SetProbeAs {
            get {
                return ResourceManager.GetString("SystemLog_SetProbeAs", resourceCulture);
            }
        }
        
        internal static string TaskConfigInfoControl_attr {
            get {
                return ResourceManager.GetString("TaskConfigInfoControl_attr", resourceCulture);
            }
        }
        
        internal static string TaskConfigInfoControl_command {
            get {
                return ResourceManager.GetString("TaskConfigInfoControl_command", resourceCulture);
            }
        }
        
        internal static string TaskConfigInfoControl_dev {
            get {
                return ResourceManager.GetString("TaskConfigInfoControl_dev", resourceCulture);
            }
        }
        
        internal static string TaskConfigInfoControl_protocol {
            get {
                return ResourceManager.GetString("TaskConfigInfoControl_protocol", resourceCulture);
            }
        }
        
        internal static string TaskConfigInfoControl_restoreFile {
            get {
                return ResourceManager.GetString("TaskConfigInfoControl_restoreFile", resourceCulture);
            }
        }
        
        internal static string TaskConfigInfoControl_showText {
            get {
                return ResourceManager.GetString("TaskConfigInfoControl_showText", resourceCulture);
            }
        }
        
        /// <summary>
        /// The x-suffixed key is its own resource entry and is matched by this exact text.
        /// </summary>
        internal static string TaskConfigInfoControl_usernamex {
            get {
                return ResourceManager.GetString("TaskConfigInfoControl_usernamex", resourceCulture);
            }
        }
        
        internal static string TaskConfigurationSetting_exeset {
            get {
                return ResourceManager.GetString("TaskConfigurationSetting_exeset", resourceCulture);
            }
        }
        
        internal static string TaskConfirm_configSet {
            get {
                return ResourceManager.GetString("TaskConfirm_configSet", resourceCulture);
            }
        }
        
        internal static string TaskExecuteSettings_Days {
            get {
                return ResourceManager.GetString("TaskExecuteSettings_Days", resourceCulture);
            }
        }
        
        internal static string TaskExecuteSettings_execTime {
            get {
                return ResourceManager.GetString("TaskExecuteSettings_execTime", resourceCulture);
            }
        }
        
        internal static string TaskExecuteSettings_from {
            get {
                return ResourceManager.GetString("TaskExecuteSettings_from", resourceCulture);
            }
        }
        
        internal static string TaskExecuteSettings_immediate {
            get {
                return ResourceManager.GetString("TaskExecuteSettings_immediate", resourceCulture);
            }
        }
        
        internal static string TaskExecuteSettings_LastDay {
            get {
                return ResourceManager.GetString("TaskExecuteSettings_LastDay", resourceCulture);
            }
        }
        
        internal static string TaskExecuteSettings_neverEnd {
            get {
                return ResourceManager.GetString("TaskExecuteSettings_neverEnd", resourceCulture);
            }
        }
        
        internal static string TaskExecuteSettings_repeatDay {
            get {
                return ResourceManager.GetString("TaskExecuteSettings_repeatDay", resourceCulture);
            }
        }
        
        internal static string TaskExecuteSettings_repeatEvery {
            get {
                return ResourceManager.GetString("TaskExecuteSettings_repeatEvery", resourceCulture);
            }
        }
        
        internal static string TaskExecuteSettings_repeatMonth {
            get {
                return ResourceManager.GetString("TaskExecuteSettings_repeatMonth", resourceCulture);
            }
        }
        
        internal static string TaskExecuteSettings_repeatOn {
            get {
                return ResourceManager.GetString("TaskExecuteSettings_repeatOn", resourceCulture);
            }
        }
        
        internal static string TaskExecuteSettings_repeatTime {
            get {
                return ResourceManager.GetString("TaskExecuteSettings_repeatTime", resourceCulture);
            }
        }
        
        internal static string TaskExecuteSettings_to {
            get {
                return ResourceManager.GetString("TaskExecuteSettings_to", resourceCulture);
            }
        }
        
        internal static string TaskExecuteSettings_Weeks {
            get {
                return ResourceManager.GetString("TaskExecuteSettings_Weeks", resourceCulture);
            }
        }
        
        /// <summary>
        /// Each TaskInfo key is one whole sentence run together without spaces. The lookup compares
        /// the full string, so spacing or word order must not change on one side only.
        /// </summary>
        internal static string TaskInfo_Anotherbackuptaskisrunning {
            get {
                return ResourceManager.GetString("TaskInfo_Anotherbackuptaskisrunning", resourceCulture);
            }
        }
        
        internal static string TaskInfo_AnotherFWupgradetaskisrunning {
            get {
                return ResourceManager.GetString("TaskInfo_AnotherFWupgradetaskisrunning", resourceCulture);
            }
        }
        
        internal static string TaskInfo_Anotherrestoretaskisrunning {
            get {
                return ResourceManager.GetString("TaskInfo_Anotherrestoretaskisrunning", resourceCulture);
            }
        }
        
        internal static string TaskInfo_CLIoperationfailed {
            get {
                return ResourceManager.GetString("TaskInfo_CLIoperationfailed", resourceCulture);
            }
        }
        
        internal static string TaskInfo_Commandprofile {
            get {
                return ResourceManager.GetString("TaskInfo_Commandprofile", resourceCulture);
            }
        }
        
        internal static string TaskInfo_DeliverRes {
            get {
                return ResourceManager.GetString("TaskInfo_DeliverRes", resourceCulture);
            }
        }
        
        internal static string TaskInfo_Devicehasnotbeenmonitored {
            get {
                return ResourceManager.GetString("TaskInfo_Devicehasnotbeenmonitored", resourceCulture);
            }
        }
        
        internal static string TaskInfo_Deviceparameternotfoundorinvalid {
            get {
                return ResourceManager.GetString("TaskInfo_Deviceparameternotfoundorinvalid", resourceCulture);
            }
        }
        
        internal static string TaskInfo_Download {
            get {
                return ResourceManager.GetString("TaskInfo_Download", resourceCulture);
            }
        }
        
        internal static string TaskInfo_FailedtogetSNMPresult {
            get {
                return ResourceManager.GetString("TaskInfo_FailedtogetSNMPresult", resourceCulture);
            }
        }
        
        internal static string TaskInfo_Failedtosetdeviceparameter {
            get {
                return ResourceManager.GetString("TaskInfo_Failedtosetdeviceparameter", resourceCulture);
            }
        }
        
        internal static string TaskInfo_Invalidparameters {
            get {
                return ResourceManager.GetString("TaskInfo_Invalidparameters", resourceCulture);
            }
        }
        
        internal static string TaskInfo_ProbeFileServernotavailable {
            get {
                return ResourceManager.GetString("TaskInfo_ProbeFileServernotavailable", resourceCulture);
            }
        }
        
        internal static string TaskInfo_ProbeFileServerreportedthatfilesnotfound {
            get {
                return ResourceManager.GetString("TaskInfo_ProbeFileServerreportedthatfilesnotfound", resourceCulture);
            }
        }
        
        internal static string TaskInfo_ProbeFileServerreportedthatnosuchfiletransmission {
            get {
                return ResourceManager.GetString("TaskInfo_ProbeFileServerreportedthatnosuchfiletransmission", resourceCulture);
            }
        }
        
        /// <summary>
        /// The longest key in this set. The property name and the quoted key are the same text, so
        /// a rename has to touch both, plus the resource entry.
        /// </summary>
        internal static string TaskInfo_ProbeFileServerreportedthatsomeexceptionsoccurredwithCoreServer {
            get {
                return ResourceManager.GetString("TaskInfo_ProbeFileServerreportedthatsomeexceptionsoccurredwithCoreServer", resourceCulture);
            }
        }
        
        internal static string TaskInfo_Receiveresulttimeout {
            get {
                return ResourceManager.GetString("TaskInfo_Receiveresulttimeout", resourceCulture);
            }
        }
        
        internal static string TaskInfo_ResultMsg {
            get {
                return ResourceManager.GetString("TaskInfo_ResultMsg", resourceCulture);
            }
        }
        
        internal static string TaskInfo_Results {
            get {
                return ResourceManager.GetString("TaskInfo_Results", resourceCulture);
            }
        }
        
        internal static string TaskInfo_SNMPGETrequesttimedout {
            get {
                return ResourceManager.GetString("TaskInfo_SNMPGETrequesttimedout", resourceCulture);
            }
        }
        
        internal static string TaskInfo_SNMPSETrequestfailedortimedout {
            get {
                return ResourceManager.GetString("TaskInfo_SNMPSETrequestfailedortimedout", resourceCulture);
            }
        }
        
        internal static string TaskInfo_Taskhasexpired {
            get {
                return ResourceManager.GetString("TaskInfo_Taskhasexpired", resourceCulture);
            }
        }
        
        internal static string TaskInfo_Taskprofilenotfoundorinvalid {
            get {
                return ResourceManager.GetString("TaskInfo_Taskprofilenotfoundorinvalid", resourceCulture);
            }
        }
        
        internal static string TaskInfo_Timelist {
            get {
                return ResourceManager.GetString("TaskInfo_Timelist", resourceCulture);
            }
        }
        
        internal static string TaskInfo_Unknownerror {
            get {
                return ResourceManager.GetString("TaskInfo_Unknownerror", resourceCulture);
            }
        }
        
        internal static string TaskKind_ApplyAPProfile {
            get {
                return ResourceManager.GetString("TaskKind_ApplyAPProfile", resourceCulture);
            }
        }
        
        internal static string TaskKind_CfgDiscoverAPByIP {
            get {
                return ResourceManager.GetString("TaskKind_CfgDiscoverAPByIP", resourceCulture);
            }
        }
        
        internal static string TaskKind_CfgDiscoverAPByVlan {
            get {
                return ResourceManager.GetString("TaskKind_CfgDiscoverAPByVlan", resourceCulture);
            }
        }
        
        internal static string TaskKind_CheckOnlineStatus {
            get {
                return ResourceManager.GetString("TaskKind_CheckOnlineStatus", resourceCulture);
            }
        }
        
        internal static string TaskKind_ConfigMngedAP {
            get {
                return ResourceManager.GetString("TaskKind_ConfigMngedAP", resourceCulture);
            }
        }
        
        internal static string TaskKind_CustomDiscover {
            get {
                return ResourceManager.GetString("TaskKind_CustomDiscover", resourceCulture);
            }
        }
        
        internal static string TaskKind_DeviceBackup {
            get {
                return ResourceManager.GetString("TaskKind_DeviceBackup", resourceCulture);
            }
        }
        
        internal static string TaskKind_DeviceRestore {
            get {
                return ResourceManager.GetString("TaskKind_DeviceRestore", resourceCulture);
            }
        }
        
        /// <summary>
        /// On and Off toggles are separate keys throughout the TaskKind group. Each half of a pair
        /// needs its own resource entry.
        /// </summary>
        internal static string TaskKind_DHCPOff {
            get {
                return ResourceManager.GetString("TaskKind_DHCPOff", resourceCulture);
            }
        }
        
        internal static string TaskKind_DHCPOn {
            get {
                return ResourceManager.GetString("TaskKind_DHCPOn", resourceCulture);
            }
        }
        
        internal static string TaskKind_FirmwareUpgrade {
            get {
                return ResourceManager.GetString("TaskKind_FirmwareUpgrade", resourceCulture);
            }
        }
        
        internal static string TaskKind_LLDPOff {
            get {
                return ResourceManager.GetString("TaskKind_LLDPOff", resourceCulture);
            }
        }
        
        internal static string TaskKind_LLDPOn {
            get {
                return ResourceManager.GetString("TaskKind_LLDPOn", resourceCulture);
            }
        }
        
        /// <summary>
        /// Even the None kind reads an entry of its own. If the entry is absent, this getter yields
        /// no text like any other missing key.
        /// </summary>
        internal static string TaskKind_None {
            get {
                return ResourceManager.GetString("TaskKind_None", resourceCulture);
            }
        }
        
        internal static string TaskKind_ProfileConfig {
            get {
                return ResourceManager.GetString("TaskKind_ProfileConfig", resourceCulture);
            }
        }
        
        internal static string TaskKind_Reboot {
            get {
                return ResourceManager.GetString("TaskKind_Reboot", resourceCulture);
            }
        }
        
        internal static string TaskKind_RmonOff {
            get {
                return ResourceManager.GetString("TaskKind_RmonOff", resourceCulture);
            }
        }
        
        internal static string TaskKind_RmonOn {
            get {
                return ResourceManager.GetString("TaskKind_RmonOn", resourceCulture);
            }
        }
        
        internal static string TaskKind_SafeguardOff {
            get {
                return ResourceManager.GetString("TaskKind_SafeguardOff", resourceCulture);
            }
        }
        
        internal static string TaskKind_SafeguardOn {
            get {
                return ResourceManager.GetString("TaskKind_SafeguardOn", resourceCulture);
            }
        }
        
        internal static string TaskKind_Save {
            get {
                return ResourceManager.GetString("TaskKind_Save", resourceCulture);
            }
        }
        
        internal static string TaskKind_ScriptConfig {
            get {
                return ResourceManager.GetString("TaskKind_ScriptConfig", resourceCulture);
            }
        }
        
        internal static string TaskKind_SpanningOff {
            get {
                return ResourceManager.GetString("TaskKind_SpanningOff", resourceCulture);
            }
        }
        
        internal static string TaskKind_SpanningOn {
            get {
                return ResourceManager.GetString("TaskKind_SpanningOn", resourceCulture);
            }
        }
        
        internal static string TaskKind_SSHOff {
            get {
                return ResourceManager.GetString("TaskKind_SSHOff", resourceCulture);
            }
        }
        
        internal static string TaskKind_SSHOn {
            get {
                return ResourceManager.GetString("TaskKind_SSHOn", resourceCulture);
            }
        }
        
        internal static string TaskKind_SyslogOff {
            get {
                return ResourceManager.GetString("TaskKind_SyslogOff", resourceCulture);
            }
        }
        
        internal static string TaskKind_SyslogOn {
            get {
                return ResourceManager.GetString("TaskKind_SyslogOn", resourceCulture);
            }
        }
        
        internal static string TaskKind_TelnetOff {
            get {
                return ResourceManager.GetString("TaskKind_TelnetOff", resourceCulture);
            }
        }
        
        internal static string TaskKind_TelnetOn {
            get {
                return ResourceManager.GetString("TaskKind_TelnetOn", resourceCulture);
            }
        }
        
        internal static string TaskKind_TrapOff {
            get {
                return ResourceManager.GetString("TaskKind_TrapOff", resourceCulture);
            }
        }
        
        internal static string TaskKind_TrapOn {
            get {
                return ResourceManager.GetString("TaskKind_TrapOn", resourceCulture);
            }
        }
        
        internal static string TaskKind_WebOff {
            get {
                return ResourceManager.GetString("TaskKind_WebOff", resourceCulture);
            }
        }
        
        internal static string TaskKind_WebOn {
            get {
                return ResourceManager.GetString("TaskKind_WebOn", resourceCulture);
            }
        }
        
        internal static string TaskLog_Detail {
            get {
                return ResourceManager.GetString("TaskLog_Detail", resourceCulture);
            }
        }
        
        internal static string TaskLog_endTime {
            get {
                return ResourceManager.GetString("TaskLog_endTime", resourceCulture);
            }
        }
        
        internal static string TaskLog_Result {
            get {
                return ResourceManager.GetString("TaskLog_Result", resourceCulture);
            }
        }
        
        internal static string TaskLog_startTime {
            get {
                return ResourceManager.GetString("TaskLog_startTime", resourceCulture);
            }
        }
        
        internal static string TaskLog_taskCount {
            get {
                return ResourceManager.GetString("TaskLog_taskCount", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key is looked up exactly as written here, including the leading c before
        /// historicalTask.
        /// </summary>
        internal static string TaskManagement_chistoricalTask {
            get {
                return ResourceManager.GetString("TaskManagement_chistoricalTask", resourceCulture);
            }
        }
        
        internal static string TaskManagement_currentTask {
            get {
                return ResourceManager.GetString("TaskManagement_currentTask", resourceCulture);
            }
        }
        
        internal static string TaskManagement_ViewResult {
            get {
                return ResourceManager.GetString("TaskManagement_ViewResult", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Delivery statuses are entries separate from the plain Success, Failed and
        /// PartiallySuccess keys below, and each is looked up on its own.
        /// </summary>
        internal static string TaskOutcomeStatus_Delivering {
            get {
                return ResourceManager.GetString("TaskOutcomeStatus_Delivering", resourceCulture);
            }
        }
        
        internal static string TaskOutcomeStatus_DeliveryFailed {
            get {
                return ResourceManager.GetString("TaskOutcomeStatus_DeliveryFailed", resourceCulture);
            }
        }
        
        internal static string TaskOutcomeStatus_DeliveryPartiallySuccess {
            get {
                return ResourceManager.GetString("TaskOutcomeStatus_DeliveryPartiallySuccess", resourceCulture);
            }
        }
        
        internal static string TaskOutcomeStatus_DeliverySuccess {
            get {
                return ResourceManager.GetString("TaskOutcomeStatus_DeliverySuccess", resourceCulture);
            }
        }
        
        internal static string TaskOutcomeStatus_Failed {
            get {
                return ResourceManager.GetString("TaskOutcomeStatus_Failed", resourceCulture);
            }
        }
        
        internal static string TaskOutcomeStatus_PartiallySuccess {
            get {
                return ResourceManager.GetString("TaskOutcomeStatus_PartiallySuccess", resourceCulture);
            }
        }
        
        internal static string TaskOutcomeStatus_Success {
            get {
                return ResourceManager.GetString("TaskOutcomeStatus_Success", resourceCulture);
            }
        }
        
        /// <summary>
        /// The upper-case ACTIVE is part of the key and must match the resource entry exactly.
        /// </summary>
        internal static string TaskView_ACTIVE {
            get {
                return ResourceManager.GetString("TaskView_ACTIVE", resourceCulture);
            }
        }
        
        internal static string TaskView_createBy {
            get {
                return ResourceManager.GetString("TaskView_createBy", resourceCulture);
            }
        }
    }
}
