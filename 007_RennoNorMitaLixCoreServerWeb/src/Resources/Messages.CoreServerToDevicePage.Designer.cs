namespace Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class Messages {
        
        /// <summary>
        ///   Returns the string for key CoreServer_MACErr
        /// </summary>
        internal static string CoreServer_MACErr {
            get {
                return ResourceManager.GetString("CoreServer_MACErr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key CoreServer_MACNotExists
        /// </summary>
        internal static string CoreServer_MACNotExists {
            get {
                return ResourceManager.GetString("CoreServer_MACNotExists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key CoreServer_NoLicense
        /// </summary>
        internal static string CoreServer_NoLicense {
            get {
                return ResourceManager.GetString("CoreServer_NoLicense", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key CoreServer_ResetErrMsg
        /// </summary>
        internal static string CoreServer_ResetErrMsg {
            get {
                return ResourceManager.GetString("CoreServer_ResetErrMsg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key CoreServer_Result
        /// </summary>
        internal static string CoreServer_Result {
            get {
                return ResourceManager.GetString("CoreServer_Result", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key CoreServer_SizeFilter
        /// </summary>
        internal static string CoreServer_SizeFilter {
            get {
                return ResourceManager.GetString("CoreServer_SizeFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key CoreServer_UnbindFailed
        /// </summary>
        internal static string CoreServer_UnbindFailed {
            get {
                return ResourceManager.GetString("CoreServer_UnbindFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key CoreServer_UnbindSuccess
        /// </summary>
        internal static string CoreServer_UnbindSuccess {
            get {
                return ResourceManager.GetString("CoreServer_UnbindSuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key CoreServer_UploadErr
        /// </summary>
        internal static string CoreServer_UploadErr {
            get {
                return ResourceManager.GetString("CoreServer_UploadErr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key CreateError
        /// </summary>
        internal static string CreateError {
            get {
                return ResourceManager.GetString("CreateError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key CustomDevice_Warning
        /// </summary>
        internal static string CustomDevice_Warning {
            get {
                return ResourceManager.GetString("CustomDevice_Warning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key Customized_5Mins
        /// </summary>
        internal static string Customized_5Mins {
            get {
                return ResourceManager.GetString("Customized_5Mins", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key Customized_AddNewWidget
        /// </summary>
        internal static string Customized_AddNewWidget {
            get {
                return ResourceManager.GetString("Customized_AddNewWidget", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key Customized_addSensorforDev
        /// </summary>
        internal static string Customized_addSensorforDev {
            get {
                return ResourceManager.GetString("Customized_addSensorforDev", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key Customized_authType
        /// </summary>
        internal static string Customized_authType {
            get {
                return ResourceManager.GetString("Customized_authType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key Customized_chooseADevicex
        /// </summary>
        internal static string Customized_chooseADevicex {
            get {
                return ResourceManager.GetString("Customized_chooseADevicex", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key Customized_chooseASensorx
        /// </summary>
        internal static string Customized_chooseASensorx {
            get {
                return ResourceManager.GetString("Customized_chooseASensorx", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key Customized_chooseDevFirst
        /// </summary>
        internal static string Customized_chooseDevFirst {
            get {
                return ResourceManager.GetString("Customized_chooseDevFirst", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key Customized_chooseDevicex
        /// </summary>
        internal static string Customized_chooseDevicex {
            get {
                return ResourceManager.GetString("Customized_chooseDevicex", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key Customized_chooseSensorMsg
        /// </summary>
        internal static string Customized_chooseSensorMsg {
            get {
                return ResourceManager.GetString("Customized_chooseSensorMsg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key Customized_classifiedBy
        /// </summary>
        internal static string Customized_classifiedBy {
            get {
                return ResourceManager.GetString("Customized_classifiedBy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key Customized_createNewDashboard
        /// </summary>
        internal static string Customized_createNewDashboard {
            get {
                return ResourceManager.GetString("Customized_createNewDashboard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key Customized_createNewWidget
        /// </summary>
        internal static string Customized_createNewWidget {
            get {
                return ResourceManager.GetString("Customized_createNewWidget", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key Customized_dashboardInfo
        /// </summary>
        internal static string Customized_dashboardInfo {
            get {
                return ResourceManager.GetString("Customized_dashboardInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key Customized_EditDashboard
        /// </summary>
        internal static string Customized_EditDashboard {
            get {
                return ResourceManager.GetString("Customized_EditDashboard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key Customized_maxnumMsg
        /// </summary>
        internal static string Customized_maxnumMsg {
            get {
                return ResourceManager.GetString("Customized_maxnumMsg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key Customized_NewDashboard
        /// </summary>
        internal static string Customized_NewDashboard {
            get {
                return ResourceManager.GetString("Customized_NewDashboard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key Customized_NewDashboardmsg
        /// </summary>
        internal static string Customized_NewDashboardmsg {
            get {
                return ResourceManager.GetString("Customized_NewDashboardmsg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key Customized_NewWidget
        /// </summary>
        internal static string Customized_NewWidget {
            get {
                return ResourceManager.GetString("Customized_NewWidget", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key Customized_NewWidgetmsg
        /// </summary>
        internal static string Customized_NewWidgetmsg {
            get {
                return ResourceManager.GetString("Customized_NewWidgetmsg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key Customized_NoAppliedYet
        /// </summary>
        internal static string Customized_NoAppliedYet {
            get {
                return ResourceManager.GetString("Customized_NoAppliedYet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key Customized_noSensor
        /// </summary>
        internal static string Customized_noSensor {
            get {
                return ResourceManager.GetString("Customized_noSensor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key Customized_Open
        /// </summary>
        internal static string Customized_Open {
            get {
                return ResourceManager.GetString("Customized_Open", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key Customized_searchDashboard
        /// </summary>
        internal static string Customized_searchDashboard {
            get {
                return ResourceManager.GetString("Customized_searchDashboard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key Customized_SensorCycle
        /// </summary>
        internal static string Customized_SensorCycle {
            get {
                return ResourceManager.GetString("Customized_SensorCycle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key Customized_WidgetContentST
        /// </summary>
        internal static string Customized_WidgetContentST {
            get {
                return ResourceManager.GetString("Customized_WidgetContentST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key Customized_WidgetContentx
        /// </summary>
        internal static string Customized_WidgetContentx {
            get {
                return ResourceManager.GetString("Customized_WidgetContentx", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DashEvtSmy_criticalEvent
        /// </summary>
        internal static string DashEvtSmy_criticalEvent {
            get {
                return ResourceManager.GetString("DashEvtSmy_criticalEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DashEvtSmy_infoEvent
        /// </summary>
        internal static string DashEvtSmy_infoEvent {
            get {
                return ResourceManager.GetString("DashEvtSmy_infoEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DashEvtSmy_sysEvent
        /// </summary>
        internal static string DashEvtSmy_sysEvent {
            get {
                return ResourceManager.GetString("DashEvtSmy_sysEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DashEvtSmy_Total
        /// </summary>
        internal static string DashEvtSmy_Total {
            get {
                return ResourceManager.GetString("DashEvtSmy_Total", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DashEvtSmy_warningEvent
        /// </summary>
        internal static string DashEvtSmy_warningEvent {
            get {
                return ResourceManager.GetString("DashEvtSmy_warningEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DashTopTenAPClient_apClient
        /// </summary>
        internal static string DashTopTenAPClient_apClient {
            get {
                return ResourceManager.GetString("DashTopTenAPClient_apClient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DashTopTenCPU_CPUUtilization
        /// </summary>
        internal static string DashTopTenCPU_CPUUtilization {
            get {
                return ResourceManager.GetString("DashTopTenCPU_CPUUtilization", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DashTopTenRam_MemoryUtilization
        /// </summary>
        internal static string DashTopTenRam_MemoryUtilization {
            get {
                return ResourceManager.GetString("DashTopTenRam_MemoryUtilization", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DashTopTenResp_responseTimems
        /// </summary>
        internal static string DashTopTenResp_responseTimems {
            get {
                return ResourceManager.GetString("DashTopTenResp_responseTimems", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DashTopTenResp_respTime
        /// </summary>
        internal static string DashTopTenResp_respTime {
            get {
                return ResourceManager.GetString("DashTopTenResp_respTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DashTopTenTfc_port
        /// </summary>
        internal static string DashTopTenTfc_port {
            get {
                return ResourceManager.GetString("DashTopTenTfc_port", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DashTopTenTfc_RXbps
        /// </summary>
        internal static string DashTopTenTfc_RXbps {
            get {
                return ResourceManager.GetString("DashTopTenTfc_RXbps", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DashTopTenTfc_RXpps
        /// </summary>
        internal static string DashTopTenTfc_RXpps {
            get {
                return ResourceManager.GetString("DashTopTenTfc_RXpps", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DashTopTenTfc_Totalbps
        /// </summary>
        internal static string DashTopTenTfc_Totalbps {
            get {
                return ResourceManager.GetString("DashTopTenTfc_Totalbps", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DashTopTenTfc_Totalpps
        /// </summary>
        internal static string DashTopTenTfc_Totalpps {
            get {
                return ResourceManager.GetString("DashTopTenTfc_Totalpps", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DashTopTenTfc_TXbps
        /// </summary>
        internal static string DashTopTenTfc_TXbps {
            get {
                return ResourceManager.GetString("DashTopTenTfc_TXbps", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DashTopTenTfc_TXpps
        /// </summary>
        internal static string DashTopTenTfc_TXpps {
            get {
                return ResourceManager.GetString("DashTopTenTfc_TXpps", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DashTopTen_clientCount
        /// </summary>
        internal static string DashTopTen_clientCount {
            get {
                return ResourceManager.GetString("DashTopTen_clientCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key Dash_Storage_Used
        /// </summary>
        internal static string Dash_Storage_Used {
            get {
                return ResourceManager.GetString("Dash_Storage_Used", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevBarTotal
        /// </summary>
        internal static string DevBarTotal {
            get {
                return ResourceManager.GetString("DevBarTotal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevEvt_EventType
        /// </summary>
        internal static string DevEvt_EventType {
            get {
                return ResourceManager.GetString("DevEvt_EventType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevEvt_FilterMsg1
        /// </summary>
        internal static string DevEvt_FilterMsg1 {
            get {
                return ResourceManager.GetString("DevEvt_FilterMsg1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevEvt_FilterMsg_discoverrange
        /// </summary>
        internal static string DevEvt_FilterMsg_discoverrange {
            get {
                return ResourceManager.GetString("DevEvt_FilterMsg_discoverrange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevEvt_trasnLog
        /// </summary>
        internal static string DevEvt_trasnLog {
            get {
                return ResourceManager.GetString("DevEvt_trasnLog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevEvt_WirelessCriticalEvent
        /// </summary>
        internal static string DevEvt_WirelessCriticalEvent {
            get {
                return ResourceManager.GetString("DevEvt_WirelessCriticalEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevEvt_WirelessInfoEvent
        /// </summary>
        internal static string DevEvt_WirelessInfoEvent {
            get {
                return ResourceManager.GetString("DevEvt_WirelessInfoEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevEvt_WirelessWarningEvent
        /// </summary>
        internal static string DevEvt_WirelessWarningEvent {
            get {
                return ResourceManager.GetString("DevEvt_WirelessWarningEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DeviceDetail_getDevInfo
        /// </summary>
        internal static string DeviceDetail_getDevInfo {
            get {
                return ResourceManager.GetString("DeviceDetail_getDevInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DeviceDetail_logs
        /// </summary>
        internal static string DeviceDetail_logs {
            get {
                return ResourceManager.GetString("DeviceDetail_logs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DeviceDetail_monitorViews
        /// </summary>
        internal static string DeviceDetail_monitorViews {
            get {
                return ResourceManager.GetString("DeviceDetail_monitorViews", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DeviceDetail_overView
        /// </summary>
        internal static string DeviceDetail_overView {
            get {
                return ResourceManager.GetString("DeviceDetail_overView", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DeviceDetail_REBOOT
        /// </summary>
        internal static string DeviceDetail_REBOOT {
            get {
                return ResourceManager.GetString("DeviceDetail_REBOOT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DeviceDetail_rebootWaitMsg
        /// </summary>
        internal static string DeviceDetail_rebootWaitMsg {
            get {
                return ResourceManager.GetString("DeviceDetail_rebootWaitMsg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DeviceDetail_sensors
        /// </summary>
        internal static string DeviceDetail_sensors {
            get {
                return ResourceManager.GetString("DeviceDetail_sensors", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DeviceDetail_settings
        /// </summary>
        internal static string DeviceDetail_settings {
            get {
                return ResourceManager.GetString("DeviceDetail_settings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DeviceDetail_updatedOn
        /// </summary>
        internal static string DeviceDetail_updatedOn {
            get {
                return ResourceManager.GetString("DeviceDetail_updatedOn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DeviceDetail_wireless
        /// </summary>
        internal static string DeviceDetail_wireless {
            get {
                return ResourceManager.GetString("DeviceDetail_wireless", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageDiscoverTab_enablel2discovery
        /// </summary>
        internal static string DevicePageDiscoverTab_enablel2discovery {
            get {
                return ResourceManager.GetString("DevicePageDiscoverTab_enablel2discovery", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageDiscoverTab_enablel3discovery
        /// </summary>
        internal static string DevicePageDiscoverTab_enablel3discovery {
            get {
                return ResourceManager.GetString("DevicePageDiscoverTab_enablel3discovery", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageDiscoverTab_ipExistMsg
        /// </summary>
        internal static string DevicePageDiscoverTab_ipExistMsg {
            get {
                return ResourceManager.GetString("DevicePageDiscoverTab_ipExistMsg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageDiscoverTab_ipListCountMsg
        /// </summary>
        internal static string DevicePageDiscoverTab_ipListCountMsg {
            get {
                return ResourceManager.GetString("DevicePageDiscoverTab_ipListCountMsg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageDiscoverTab_l2discovery
        /// </summary>
        internal static string DevicePageDiscoverTab_l2discovery {
            get {
                return ResourceManager.GetString("DevicePageDiscoverTab_l2discovery", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageDiscoverTab_l3discovery
        /// </summary>
        internal static string DevicePageDiscoverTab_l3discovery {
            get {
                return ResourceManager.GetString("DevicePageDiscoverTab_l3discovery", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageDiscoverTab_vlan
        /// </summary>
        internal static string DevicePageDiscoverTab_vlan {
            get {
                return ResourceManager.GetString("DevicePageDiscoverTab_vlan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageDiscoverTab_vlanIDExistMsg
        /// </summary>
        internal static string DevicePageDiscoverTab_vlanIDExistMsg {
            get {
                return ResourceManager.GetString("DevicePageDiscoverTab_vlanIDExistMsg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageDiscoverTab_vlanIDx
        /// </summary>
        internal static string DevicePageDiscoverTab_vlanIDx {
            get {
                return ResourceManager.GetString("DevicePageDiscoverTab_vlanIDx", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageLogsTab_end
        /// </summary>
        internal static string DevicePageLogsTab_end {
            get {
                return ResourceManager.GetString("DevicePageLogsTab_end", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageLogsTab_start
        /// </summary>
        internal static string DevicePageLogsTab_start {
            get {
                return ResourceManager.GetString("DevicePageLogsTab_start", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageLogsTab_timeWindow
        /// </summary>
        internal static string DevicePageLogsTab_timeWindow {
            get {
                return ResourceManager.GetString("DevicePageLogsTab_timeWindow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageManagedAPTab_ACKFailureCount
        /// </summary>
        internal static string DevicePageManagedAPTab_ACKFailureCount {
            get {
                return ResourceManager.GetString("DevicePageManagedAPTab_ACKFailureCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageManagedAPTab_ARPReqs
        /// </summary>
        internal static string DevicePageManagedAPTab_ARPReqs {
            get {
                return ResourceManager.GetString("DevicePageManagedAPTab_ARPReqs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageManagedAPTab_AuthClients
        /// </summary>
        internal static string DevicePageManagedAPTab_AuthClients {
            get {
                return ResourceManager.GetString("DevicePageManagedAPTab_AuthClients", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageManagedAPTab_BroadcastARPReqs
        /// </summary>
        internal static string DevicePageManagedAPTab_BroadcastARPReqs {
            get {
                return ResourceManager.GetString("DevicePageManagedAPTab_BroadcastARPReqs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageManagedAPTab_BSSID
        /// </summary>
        internal static string DevicePageManagedAPTab_BSSID {
            get {
                return ResourceManager.GetString("DevicePageManagedAPTab_BSSID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageManagedAPTab_ClientAssociationFailures
        /// </summary>
        internal static string DevicePageManagedAPTab_ClientAssociationFailures {
            get {
                return ResourceManager.GetString("DevicePageManagedAPTab_ClientAssociationFailures", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageManagedAPTab_ClientAuthFailures
        /// </summary>
        internal static string DevicePageManagedAPTab_ClientAuthFailures {
            get {
                return ResourceManager.GetString("DevicePageManagedAPTab_ClientAuthFailures", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageManagedAPTab_ClientAuths
        /// </summary>
        internal static string DevicePageManagedAPTab_ClientAuths {
            get {
                return ResourceManager.GetString("DevicePageManagedAPTab_ClientAuths", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageManagedAPTab_CodeDownloadStatus
        /// </summary>
        internal static string DevicePageManagedAPTab_CodeDownloadStatus {
            get {
                return ResourceManager.GetString("DevicePageManagedAPTab_CodeDownloadStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageManagedAPTab_ConfigStatus
        /// </summary>
        internal static string DevicePageManagedAPTab_ConfigStatus {
            get {
                return ResourceManager.GetString("DevicePageManagedAPTab_ConfigStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageManagedAPTab_devDetails
        /// </summary>
        internal static string DevicePageManagedAPTab_devDetails {
            get {
                return ResourceManager.GetString("DevicePageManagedAPTab_devDetails", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageManagedAPTab_DFrameCount
        /// </summary>
        internal static string DevicePageManagedAPTab_DFrameCount {
            get {
                return ResourceManager.GetString("DevicePageManagedAPTab_DFrameCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageManagedAPTab_Ethernet
        /// </summary>
        internal static string DevicePageManagedAPTab_Ethernet {
            get {
                return ResourceManager.GetString("DevicePageManagedAPTab_Ethernet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageManagedAPTab_FailedTransmitCount
        /// </summary>
        internal static string DevicePageManagedAPTab_FailedTransmitCount {
            get {
                return ResourceManager.GetString("DevicePageManagedAPTab_FailedTransmitCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageManagedAPTab_FCSErrorCount
        /// </summary>
        internal static string DevicePageManagedAPTab_FCSErrorCount {
            get {
                return ResourceManager.GetString("DevicePageManagedAPTab_FCSErrorCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageManagedAPTab_FilteredARPReqs
        /// </summary>
        internal static string DevicePageManagedAPTab_FilteredARPReqs {
            get {
                return ResourceManager.GetString("DevicePageManagedAPTab_FilteredARPReqs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageManagedAPTab_Fragments
        /// </summary>
        internal static string DevicePageManagedAPTab_Fragments {
            get {
                return ResourceManager.GetString("DevicePageManagedAPTab_Fragments", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageManagedAPTab_FramesTransmitted
        /// </summary>
        internal static string DevicePageManagedAPTab_FramesTransmitted {
            get {
                return ResourceManager.GetString("DevicePageManagedAPTab_FramesTransmitted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageManagedAPTab_HDType
        /// </summary>
        internal static string DevicePageManagedAPTab_HDType {
            get {
                return ResourceManager.GetString("DevicePageManagedAPTab_HDType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageManagedAPTab_HW
        /// </summary>
        internal static string DevicePageManagedAPTab_HW {
            get {
                return ResourceManager.GetString("DevicePageManagedAPTab_HW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageManagedAPTab_IPAddr
        /// </summary>
        internal static string DevicePageManagedAPTab_IPAddr {
            get {
                return ResourceManager.GetString("DevicePageManagedAPTab_IPAddr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageManagedAPTab_ManagingSwitch
        /// </summary>
        internal static string DevicePageManagedAPTab_ManagingSwitch {
            get {
                return ResourceManager.GetString("DevicePageManagedAPTab_ManagingSwitch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageManagedAPTab_MulticastFragments
        /// </summary>
        internal static string DevicePageManagedAPTab_MulticastFragments {
            get {
                return ResourceManager.GetString("DevicePageManagedAPTab_MulticastFragments", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageManagedAPTab_MulticastPR
        /// </summary>
        internal static string DevicePageManagedAPTab_MulticastPR {
            get {
                return ResourceManager.GetString("DevicePageManagedAPTab_MulticastPR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageManagedAPTab_MultipleRetryCount
        /// </summary>
        internal static string DevicePageManagedAPTab_MultipleRetryCount {
            get {
                return ResourceManager.GetString("DevicePageManagedAPTab_MultipleRetryCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageManagedAPTab_partNumber
        /// </summary>
        internal static string DevicePageManagedAPTab_partNumber {
            get {
                return ResourceManager.GetString("DevicePageManagedAPTab_partNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageManagedAPTab_performance
        /// </summary>
        internal static string DevicePageManagedAPTab_performance {
            get {
                return ResourceManager.GetString("DevicePageManagedAPTab_performance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageManagedAPTab_Profile
        /// </summary>
        internal static string DevicePageManagedAPTab_Profile {
            get {
                return ResourceManager.GetString("DevicePageManagedAPTab_Profile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageManagedAPTab_Radio
        /// </summary>
        internal static string DevicePageManagedAPTab_Radio {
            get {
                return ResourceManager.GetString("DevicePageManagedAPTab_Radio", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageManagedAPTab_RadioPerformance
        /// </summary>
        internal static string DevicePageManagedAPTab_RadioPerformance {
            get {
                return ResourceManager.GetString("DevicePageManagedAPTab_RadioPerformance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageManagedAPTab_RTSFailureCount
        /// </summary>
        internal static string DevicePageManagedAPTab_RTSFailureCount {
            get {
                return ResourceManager.GetString("DevicePageManagedAPTab_RTSFailureCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageManagedAPTab_RTSSuccessCount
        /// </summary>
        internal static string DevicePageManagedAPTab_RTSSuccessCount {
            get {
                return ResourceManager.GetString("DevicePageManagedAPTab_RTSSuccessCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageManagedAPTab_RXbpsCount
        /// </summary>
        internal static string DevicePageManagedAPTab_RXbpsCount {
            get {
                return ResourceManager.GetString("DevicePageManagedAPTab_RXbpsCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageManagedAPTab_SoftVersion
        /// </summary>
        internal static string DevicePageManagedAPTab_SoftVersion {
            get {
                return ResourceManager.GetString("DevicePageManagedAPTab_SoftVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageManagedAPTab_SubnetMask
        /// </summary>
        internal static string DevicePageManagedAPTab_SubnetMask {
            get {
                return ResourceManager.GetString("DevicePageManagedAPTab_SubnetMask", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageManagedAPTab_switchIP
        /// </summary>
        internal static string DevicePageManagedAPTab_switchIP {
            get {
                return ResourceManager.GetString("DevicePageManagedAPTab_switchIP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageManagedAPTab_SwitchMAC
        /// </summary>
        internal static string DevicePageManagedAPTab_SwitchMAC {
            get {
                return ResourceManager.GetString("DevicePageManagedAPTab_SwitchMAC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageManagedAPTab_switchName
        /// </summary>
        internal static string DevicePageManagedAPTab_switchName {
            get {
                return ResourceManager.GetString("DevicePageManagedAPTab_switchName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageManagedAPTab_SysUpTime
        /// </summary>
        internal static string DevicePageManagedAPTab_SysUpTime {
            get {
                return ResourceManager.GetString("DevicePageManagedAPTab_SysUpTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageManagedAPTab_TotalErrors
        /// </summary>
        internal static string DevicePageManagedAPTab_TotalErrors {
            get {
                return ResourceManager.GetString("DevicePageManagedAPTab_TotalErrors", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageManagedAPTab_TransmitRetryCount
        /// </summary>
        internal static string DevicePageManagedAPTab_TransmitRetryCount {
            get {
                return ResourceManager.GetString("DevicePageManagedAPTab_TransmitRetryCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageManagedAPTab_TXbpsCount
        /// </summary>
        internal static string DevicePageManagedAPTab_TXbpsCount {
            get {
                return ResourceManager.GetString("DevicePageManagedAPTab_TXbpsCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageManagedAPTab_TXpps
        /// </summary>
        internal static string DevicePageManagedAPTab_TXpps {
            get {
                return ResourceManager.GetString("DevicePageManagedAPTab_TXpps", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageManagedAPTab_VAP
        /// </summary>
        internal static string DevicePageManagedAPTab_VAP {
            get {
                return ResourceManager.GetString("DevicePageManagedAPTab_VAP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageManagedAPTab_VAPID
        /// </summary>
        internal static string DevicePageManagedAPTab_VAPID {
            get {
                return ResourceManager.GetString("DevicePageManagedAPTab_VAPID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageManagedAPTab_VAPInfo
        /// </summary>
        internal static string DevicePageManagedAPTab_VAPInfo {
            get {
                return ResourceManager.GetString("DevicePageManagedAPTab_VAPInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageManagedAPTab_VAPPerformance
        /// </summary>
        internal static string DevicePageManagedAPTab_VAPPerformance {
            get {
                return ResourceManager.GetString("DevicePageManagedAPTab_VAPPerformance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageManagedAPTab_VendorID
        /// </summary>
        internal static string DevicePageManagedAPTab_VendorID {
            get {
                return ResourceManager.GetString("DevicePageManagedAPTab_VendorID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageManagedAPTab_WEPUnCount
        /// </summary>
        internal static string DevicePageManagedAPTab_WEPUnCount {
            get {
                return ResourceManager.GetString("DevicePageManagedAPTab_WEPUnCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageManagedAPTab_WLAN
        /// </summary>
        internal static string DevicePageManagedAPTab_WLAN {
            get {
                return ResourceManager.GetString("DevicePageManagedAPTab_WLAN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageManagedAPTab_WLANDropped
        /// </summary>
        internal static string DevicePageManagedAPTab_WLANDropped {
            get {
                return ResourceManager.GetString("DevicePageManagedAPTab_WLANDropped", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageManagedAPTab_WLANPerformance
        /// </summary>
        internal static string DevicePageManagedAPTab_WLANPerformance {
            get {
                return ResourceManager.GetString("DevicePageManagedAPTab_WLANPerformance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageMonitorViewTab1_Top3PortTraffic
        /// </summary>
        internal static string DevicePageMonitorViewTab1_Top3PortTraffic {
            get {
                return ResourceManager.GetString("DevicePageMonitorViewTab1_Top3PortTraffic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageMonitorViewTab_CustomizedTopo
        /// </summary>
        internal static string DevicePageMonitorViewTab_CustomizedTopo {
            get {
                return ResourceManager.GetString("DevicePageMonitorViewTab_CustomizedTopo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageMonitorViewTab_DefaultTopo
        /// </summary>
        internal static string DevicePageMonitorViewTab_DefaultTopo {
            get {
                return ResourceManager.GetString("DevicePageMonitorViewTab_DefaultTopo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageMonitorViewTab_DevCount
        /// </summary>
        internal static string DevicePageMonitorViewTab_DevCount {
            get {
                return ResourceManager.GetString("DevicePageMonitorViewTab_DevCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageMonitorViewTab_NoMonitorFound
        /// </summary>
        internal static string DevicePageMonitorViewTab_NoMonitorFound {
            get {
                return ResourceManager.GetString("DevicePageMonitorViewTab_NoMonitorFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageMonitorViewTab_PanelView
        /// </summary>
        internal static string DevicePageMonitorViewTab_PanelView {
            get {
                return ResourceManager.GetString("DevicePageMonitorViewTab_PanelView", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageMonitorViewTab_Type
        /// </summary>
        internal static string DevicePageMonitorViewTab_Type {
            get {
                return ResourceManager.GetString("DevicePageMonitorViewTab_Type", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageMonitorViewTab_ViewName
        /// </summary>
        internal static string DevicePageMonitorViewTab_ViewName {
            get {
                return ResourceManager.GetString("DevicePageMonitorViewTab_ViewName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageOverviewTab1_AdditionInfo
        /// </summary>
        internal static string DevicePageOverviewTab1_AdditionInfo {
            get {
                return ResourceManager.GetString("DevicePageOverviewTab1_AdditionInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageOverviewTab1_APLicense
        /// </summary>
        internal static string DevicePageOverviewTab1_APLicense {
            get {
                return ResourceManager.GetString("DevicePageOverviewTab1_APLicense", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageOverviewTab1_APUsedTip
        /// </summary>
        internal static string DevicePageOverviewTab1_APUsedTip {
            get {
                return ResourceManager.GetString("DevicePageOverviewTab1_APUsedTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageOverviewTab1_ASContact
        /// </summary>
        internal static string DevicePageOverviewTab1_ASContact {
            get {
                return ResourceManager.GetString("DevicePageOverviewTab1_ASContact", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageOverviewTab1_ASVendor
        /// </summary>
        internal static string DevicePageOverviewTab1_ASVendor {
            get {
                return ResourceManager.GetString("DevicePageOverviewTab1_ASVendor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageOverviewTab1_AuthPassword
        /// </summary>
        internal static string DevicePageOverviewTab1_AuthPassword {
            get {
                return ResourceManager.GetString("DevicePageOverviewTab1_AuthPassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageOverviewTab1_AuthProtocol
        /// </summary>
        internal static string DevicePageOverviewTab1_AuthProtocol {
            get {
                return ResourceManager.GetString("DevicePageOverviewTab1_AuthProtocol", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageOverviewTab1_AuthUsername
        /// </summary>
        internal static string DevicePageOverviewTab1_AuthUsername {
            get {
                return ResourceManager.GetString("DevicePageOverviewTab1_AuthUsername", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageOverviewTab1_AUUsedTip
        /// </summary>
        internal static string DevicePageOverviewTab1_AUUsedTip {
            get {
                return ResourceManager.GetString("DevicePageOverviewTab1_AUUsedTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageOverviewTab1_Availability
        /// </summary>
        internal static string DevicePageOverviewTab1_Availability {
            get {
                return ResourceManager.GetString("DevicePageOverviewTab1_Availability", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageOverviewTab1_belongLables
        /// </summary>
        internal static string DevicePageOverviewTab1_belongLables {
            get {
                return ResourceManager.GetString("DevicePageOverviewTab1_belongLables", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageOverviewTab1_BMAC
        /// </summary>
        internal static string DevicePageOverviewTab1_BMAC {
            get {
                return ResourceManager.GetString("DevicePageOverviewTab1_BMAC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageOverviewTab1_BoughtTime
        /// </summary>
        internal static string DevicePageOverviewTab1_BoughtTime {
            get {
                return ResourceManager.GetString("DevicePageOverviewTab1_BoughtTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageOverviewTab1_CommunityRO
        /// </summary>
        internal static string DevicePageOverviewTab1_CommunityRO {
            get {
                return ResourceManager.GetString("DevicePageOverviewTab1_CommunityRO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageOverviewTab1_CommunityRW
        /// </summary>
        internal static string DevicePageOverviewTab1_CommunityRW {
            get {
                return ResourceManager.GetString("DevicePageOverviewTab1_CommunityRW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageOverviewTab1_CurrentTasks
        /// </summary>
        internal static string DevicePageOverviewTab1_CurrentTasks {
            get {
                return ResourceManager.GetString("DevicePageOverviewTab1_CurrentTasks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageOverviewTab1_ExpiredAt
        /// </summary>
        internal static string DevicePageOverviewTab1_ExpiredAt {
            get {
                return ResourceManager.GetString("DevicePageOverviewTab1_ExpiredAt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageOverviewTab1_ID
        /// </summary>
        internal static string DevicePageOverviewTab1_ID {
            get {
                return ResourceManager.GetString("DevicePageOverviewTab1_ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageOverviewTab1_IMAC
        /// </summary>
        internal static string DevicePageOverviewTab1_IMAC {
            get {
                return ResourceManager.GetString("DevicePageOverviewTab1_IMAC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageOverviewTab1_InB
        /// </summary>
        internal static string DevicePageOverviewTab1_InB {
            get {
                return ResourceManager.GetString("DevicePageOverviewTab1_InB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageOverviewTab1_InD
        /// </summary>
        internal static string DevicePageOverviewTab1_InD {
            get {
                return ResourceManager.GetString("DevicePageOverviewTab1_InD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageOverviewTab1_InM
        /// </summary>
        internal static string DevicePageOverviewTab1_InM {
            get {
                return ResourceManager.GetString("DevicePageOverviewTab1_InM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageOverviewTab1_InO
        /// </summary>
        internal static string DevicePageOverviewTab1_InO {
            get {
                return ResourceManager.GetString("DevicePageOverviewTab1_InO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageOverviewTab1_InU
        /// </summary>
        internal static string DevicePageOverviewTab1_InU {
            get {
                return ResourceManager.GetString("DevicePageOverviewTab1_InU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageOverviewTab1_LACPWS
        /// </summary>
        internal static string DevicePageOverviewTab1_LACPWS {
            get {
                return ResourceManager.GetString("DevicePageOverviewTab1_LACPWS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageOverviewTab1_LatestAvaliable
        /// </summary>
        internal static string DevicePageOverviewTab1_LatestAvaliable {
            get {
                return ResourceManager.GetString("DevicePageOverviewTab1_LatestAvaliable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageOverviewTab1_ManagedBy
        /// </summary>
        internal static string DevicePageOverviewTab1_ManagedBy {
            get {
                return ResourceManager.GetString("DevicePageOverviewTab1_ManagedBy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageOverviewTab1_ManagedMode
        /// </summary>
        internal static string DevicePageOverviewTab1_ManagedMode {
            get {
                return ResourceManager.GetString("DevicePageOverviewTab1_ManagedMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageOverviewTab1_Manager
        /// </summary>
        internal static string DevicePageOverviewTab1_Manager {
            get {
                return ResourceManager.GetString("DevicePageOverviewTab1_Manager", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageOverviewTab1_OutB
        /// </summary>
        internal static string DevicePageOverviewTab1_OutB {
            get {
                return ResourceManager.GetString("DevicePageOverviewTab1_OutB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageOverviewTab1_OutD
        /// </summary>
        internal static string DevicePageOverviewTab1_OutD {
            get {
                return ResourceManager.GetString("DevicePageOverviewTab1_OutD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageOverviewTab1_OutM
        /// </summary>
        internal static string DevicePageOverviewTab1_OutM {
            get {
                return ResourceManager.GetString("DevicePageOverviewTab1_OutM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageOverviewTab1_OutO
        /// </summary>
        internal static string DevicePageOverviewTab1_OutO {
            get {
                return ResourceManager.GetString("DevicePageOverviewTab1_OutO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageOverviewTab1_OutU
        /// </summary>
        internal static string DevicePageOverviewTab1_OutU {
            get {
                return ResourceManager.GetString("DevicePageOverviewTab1_OutU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageOverviewTab1_Panel
        /// </summary>
        internal static string DevicePageOverviewTab1_Panel {
            get {
                return ResourceManager.GetString("DevicePageOverviewTab1_Panel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageOverviewTab1_PMAC
        /// </summary>
        internal static string DevicePageOverviewTab1_PMAC {
            get {
                return ResourceManager.GetString("DevicePageOverviewTab1_PMAC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageOverviewTab1_PortInfo
        /// </summary>
        internal static string DevicePageOverviewTab1_PortInfo {
            get {
                return ResourceManager.GetString("DevicePageOverviewTab1_PortInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageOverviewTab1_ProtocolTip
        /// </summary>
        internal static string DevicePageOverviewTab1_ProtocolTip {
            get {
                return ResourceManager.GetString("DevicePageOverviewTab1_ProtocolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageOverviewTab1_SNMPInfo
        /// </summary>
        internal static string DevicePageOverviewTab1_SNMPInfo {
            get {
                return ResourceManager.GetString("DevicePageOverviewTab1_SNMPInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns the string for key DevicePageOverviewTab1_Speed
        /// </summary>
        internal static string DevicePageOverviewTab1_Speed {
            get {
                return ResourceManager.GetString("DevicePageOverviewTab1_Speed", resourceCulture);
            }
        }
    }
}
