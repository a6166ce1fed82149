namespace Resources {
    internal partial class Messages {
        
        internal static string FilterMsgBar_Clear {
            get {
                return ResourceManager.GetString("FilterMsgBar_Clear", resourceCulture);
            }
        }
        
        internal static string FirmwareManagement_DHeader_Result {
            get {
                return ResourceManager.GetString("FirmwareManagement_DHeader_Result", resourceCulture);
            }
        }
        
        internal static string FirmwareManagement_FirmFile {
            get {
                return ResourceManager.GetString("FirmwareManagement_FirmFile", resourceCulture);
            }
        }
        
        internal static string FirmwareManagement_FirmFileTitle {
            get {
                return ResourceManager.GetString("FirmwareManagement_FirmFileTitle", resourceCulture);
            }
        }
        
        internal static string FirmwareManagement_latestDate {
            get {
                return ResourceManager.GetString("FirmwareManagement_latestDate", resourceCulture);
            }
        }
        
        internal static string FirmwareManagement_Upgrade {
            get {
                return ResourceManager.GetString("FirmwareManagement_Upgrade", resourceCulture);
            }
        }
        
        internal static string FirmwareMgr {
            get {
                return ResourceManager.GetString("FirmwareMgr", resourceCulture);
            }
        }
        
        internal static string FirmwareUpgradeResult_All {
            get {
                return ResourceManager.GetString("FirmwareUpgradeResult_All", resourceCulture);
            }
        }
        
        internal static string FirmwareUpgradeResult_Failed {
            get {
                return ResourceManager.GetString("FirmwareUpgradeResult_Failed", resourceCulture);
            }
        }
        
        internal static string FirmwareUpgradeResult_Success {
            get {
                return ResourceManager.GetString("FirmwareUpgradeResult_Success", resourceCulture);
            }
        }
        
        internal static string FirmwareUpgradeResult_Timeout {
            get {
                return ResourceManager.GetString("FirmwareUpgradeResult_Timeout", resourceCulture);
            }
        }
        
        internal static string FirmwareUpgradeResult_Updating {
            get {
                return ResourceManager.GetString("FirmwareUpgradeResult_Updating", resourceCulture);
            }
        }
        
        internal static string FirmwareUpgrade_OneStep {
            get {
                return ResourceManager.GetString("FirmwareUpgrade_OneStep", resourceCulture);
            }
        }
        
        internal static string FirmwareUpgrade_UploadFailed {
            get {
                return ResourceManager.GetString("FirmwareUpgrade_UploadFailed", resourceCulture);
            }
        }
        
        internal static string FirmwareUpgrade__chooseOneFile {
            get {
                return ResourceManager.GetString("FirmwareUpgrade__chooseOneFile", resourceCulture);
            }
        }
        
        internal static string ForgetPassCaptcha {
            get {
                return ResourceManager.GetString("ForgetPassCaptcha", resourceCulture);
            }
        }
        
        internal static string ForgetPassEmailNotExists {
            get {
                return ResourceManager.GetString("ForgetPassEmailNotExists", resourceCulture);
            }
        }
        
        internal static string ForgetPassEmailSubject {
            get {
                return ResourceManager.GetString("ForgetPassEmailSubject", resourceCulture);
            }
        }
        
        internal static string ForgetPassImageTip {
            get {
                return ResourceManager.GetString("ForgetPassImageTip", resourceCulture);
            }
        }
        
        internal static string ForgetPassLink {
            get {
                return ResourceManager.GetString("ForgetPassLink", resourceCulture);
            }
        }
        
        internal static string ForgetPassNotmatch {
            get {
                return ResourceManager.GetString("ForgetPassNotmatch", resourceCulture);
            }
        }
        
        internal static string ForgetPassPasslength {
            get {
                return ResourceManager.GetString("ForgetPassPasslength", resourceCulture);
            }
        }
        
        internal static string ForgetPassResetError {
            get {
                return ResourceManager.GetString("ForgetPassResetError", resourceCulture);
            }
        }
        
        internal static string ForgetPassResetSuccess {
            get {
                return ResourceManager.GetString("ForgetPassResetSuccess", resourceCulture);
            }
        }
        
        internal static string ForgetPassSendBtn {
            get {
                return ResourceManager.GetString("ForgetPassSendBtn", resourceCulture);
            }
        }
        
        internal static string ForgetPassSendEmailSuccess {
            get {
                return ResourceManager.GetString("ForgetPassSendEmailSuccess", resourceCulture);
            }
        }
        
        internal static string ForgetPassTitle {
            get {
                return ResourceManager.GetString("ForgetPassTitle", resourceCulture);
            }
        }
        
        internal static string FWMgr {
            get {
                return ResourceManager.GetString("FWMgr", resourceCulture);
            }
        }
        
        internal static string General_CoreServerCPUUtilization {
            get {
                return ResourceManager.GetString("General_CoreServerCPUUtilization", resourceCulture);
            }
        }
        
        internal static string General_CoreServerMemoryUtilization {
            get {
                return ResourceManager.GetString("General_CoreServerMemoryUtilization", resourceCulture);
            }
        }
        
        internal static string General_CoreServerStorage {
            get {
                return ResourceManager.GetString("General_CoreServerStorage", resourceCulture);
            }
        }
        
        internal static string General_CoreServerTraffic {
            get {
                return ResourceManager.GetString("General_CoreServerTraffic", resourceCulture);
            }
        }
        
        internal static string General_CoreTfcRX {
            get {
                return ResourceManager.GetString("General_CoreTfcRX", resourceCulture);
            }
        }
        
        internal static string General_CoreTfcTX {
            get {
                return ResourceManager.GetString("General_CoreTfcTX", resourceCulture);
            }
        }
        
        internal static string General_CurrentDevStatus {
            get {
                return ResourceManager.GetString("General_CurrentDevStatus", resourceCulture);
            }
        }
        
        internal static string General_DeviceEvent {
            get {
                return ResourceManager.GetString("General_DeviceEvent", resourceCulture);
            }
        }
        
        internal static string General_EmptyRuleMsg {
            get {
                return ResourceManager.GetString("General_EmptyRuleMsg", resourceCulture);
            }
        }
        
        internal static string General_SetLater {
            get {
                return ResourceManager.GetString("General_SetLater", resourceCulture);
            }
        }
        
        internal static string General_SetRule {
            get {
                return ResourceManager.GetString("General_SetRule", resourceCulture);
            }
        }
        
        internal static string General_Tips {
            get {
                return ResourceManager.GetString("General_Tips", resourceCulture);
            }
        }
        
        internal static string General_TopCPUUtilization {
            get {
                return ResourceManager.GetString("General_TopCPUUtilization", resourceCulture);
            }
        }
        
        internal static string General_TopCriticalEventCount {
            get {
                return ResourceManager.GetString("General_TopCriticalEventCount", resourceCulture);
            }
        }
        
        internal static string General_TopMemoryUtilization {
            get {
                return ResourceManager.GetString("General_TopMemoryUtilization", resourceCulture);
            }
        }
        
        internal static string General_TopPortError {
            get {
                return ResourceManager.GetString("General_TopPortError", resourceCulture);
            }
        }
        
        internal static string General_TopPortRX {
            get {
                return ResourceManager.GetString("General_TopPortRX", resourceCulture);
            }
        }
        
        internal static string General_TopPortTX {
            get {
                return ResourceManager.GetString("General_TopPortTX", resourceCulture);
            }
        }
        
        internal static string General_TopResponseTime {
            get {
                return ResourceManager.GetString("General_TopResponseTime", resourceCulture);
            }
        }
        
        internal static string Gloabal_SaveFailed {
            get {
                return ResourceManager.GetString("Gloabal_SaveFailed", resourceCulture);
            }
        }
        
        internal static string GlobalAPMgrStatus_CnectFail {
            get {
                return ResourceManager.GetString("GlobalAPMgrStatus_CnectFail", resourceCulture);
            }
        }
        
        internal static string GlobalAPMgrStatus_Managed {
            get {
                return ResourceManager.GetString("GlobalAPMgrStatus_Managed", resourceCulture);
            }
        }
        
        internal static string GlobalAPMgrStatus_Standalone {
            get {
                return ResourceManager.GetString("GlobalAPMgrStatus_Standalone", resourceCulture);
            }
        }
        
        internal static string Global_1D {
            get {
                return ResourceManager.GetString("Global_1D", resourceCulture);
            }
        }
        
        internal static string Global_1M {
            get {
                return ResourceManager.GetString("Global_1M", resourceCulture);
            }
        }
        
        internal static string Global_1Y {
            get {
                return ResourceManager.GetString("Global_1Y", resourceCulture);
            }
        }
        
        internal static string Global_3M {
            get {
                return ResourceManager.GetString("Global_3M", resourceCulture);
            }
        }
        
        internal static string Global_6M {
            get {
                return ResourceManager.GetString("Global_6M", resourceCulture);
            }
        }
        
        internal static string Global_7D {
            get {
                return ResourceManager.GetString("Global_7D", resourceCulture);
            }
        }
        
        internal static string Global_AdvancedSearch {
            get {
                return ResourceManager.GetString("Global_AdvancedSearch", resourceCulture);
            }
        }
        
        internal static string Global_AND {
            get {
                return ResourceManager.GetString("Global_AND", resourceCulture);
            }
        }
        
        internal static string Global_Apr {
            get {
                return ResourceManager.GetString("Global_Apr", resourceCulture);
            }
        }
        
        internal static string Global_April {
            get {
                return ResourceManager.GetString("Global_April", resourceCulture);
            }
        }
        
        internal static string Global_AreaLineChart {
            get {
                return ResourceManager.GetString("Global_AreaLineChart", resourceCulture);
            }
        }
        
        internal static string Global_AS_Msg {
            get {
                return ResourceManager.GetString("Global_AS_Msg", resourceCulture);
            }
        }
        
        internal static string Global_Aug {
            get {
                return ResourceManager.GetString("Global_Aug", resourceCulture);
            }
        }
        
        internal static string Global_August {
            get {
                return ResourceManager.GetString("Global_August", resourceCulture);
            }
        }
        
        internal static string Global_Avaliable {
            get {
                return ResourceManager.GetString("Global_Avaliable", resourceCulture);
            }
        }
        
        internal static string Global_Back {
            get {
                return ResourceManager.GetString("Global_Back", resourceCulture);
            }
        }
        
        internal static string Global_BackupRestore_All {
            get {
                return ResourceManager.GetString("Global_BackupRestore_All", resourceCulture);
            }
        }
        
        internal static string Global_BackupRestore_Backup {
            get {
                return ResourceManager.GetString("Global_BackupRestore_Backup", resourceCulture);
            }
        }
        
        internal static string Global_BackupRestore_Restore {
            get {
                return ResourceManager.GetString("Global_BackupRestore_Restore", resourceCulture);
            }
        }
        
        internal static string Global_BarChart {
            get {
                return ResourceManager.GetString("Global_BarChart", resourceCulture);
            }
        }
        
        internal static string Global_Busy {
            get {
                return ResourceManager.GetString("Global_Busy", resourceCulture);
            }
        }
        
        internal static string Global_Cancel {
            get {
                return ResourceManager.GetString("Global_Cancel", resourceCulture);
            }
        }
        
        internal static string Global_Change {
            get {
                return ResourceManager.GetString("Global_Change", resourceCulture);
            }
        }
        
        internal static string Global_chooseOneFile {
            get {
                return ResourceManager.GetString("Global_chooseOneFile", resourceCulture);
            }
        }
        
        internal static string Global_Close {
            get {
                return ResourceManager.GetString("Global_Close", resourceCulture);
            }
        }
        
        internal static string Global_Colon {
            get {
                return ResourceManager.GetString("Global_Colon", resourceCulture);
            }
        }
        
        internal static string Global_Count {
            get {
                return ResourceManager.GetString("Global_Count", resourceCulture);
            }
        }
        
        internal static string Global_Create {
            get {
                return ResourceManager.GetString("Global_Create", resourceCulture);
            }
        }
        
        internal static string Global_CreateDate {
            get {
                return ResourceManager.GetString("Global_CreateDate", resourceCulture);
            }
        }
        
        internal static string Global_CreateMsg {
            get {
                return ResourceManager.GetString("Global_CreateMsg", resourceCulture);
            }
        }
        
        internal static string Global_CreateNewTask {
            get {
                return ResourceManager.GetString("Global_CreateNewTask", resourceCulture);
            }
        }
        
        internal static string Global_Creating {
            get {
                return ResourceManager.GetString("Global_Creating", resourceCulture);
            }
        }
        
        internal static string Global_CSError {
            get {
                return ResourceManager.GetString("Global_CSError", resourceCulture);
            }
        }
        
        internal static string Global_CustomDevTooltip {
            get {
                return ResourceManager.GetString("Global_CustomDevTooltip", resourceCulture);
            }
        }
        
        internal static string Global_Dec {
            get {
                return ResourceManager.GetString("Global_Dec", resourceCulture);
            }
        }
        
        internal static string Global_December {
            get {
                return ResourceManager.GetString("Global_December", resourceCulture);
            }
        }
        
        internal static string Global_Default {
            get {
                return ResourceManager.GetString("Global_Default", resourceCulture);
            }
        }
        
        internal static string Global_Delete {
            get {
                return ResourceManager.GetString("Global_Delete", resourceCulture);
            }
        }
        
        internal static string Global_DeleteCaps {
            get {
                return ResourceManager.GetString("Global_DeleteCaps", resourceCulture);
            }
        }
        
        internal static string Global_DeleteMsg {
            get {
                return ResourceManager.GetString("Global_DeleteMsg", resourceCulture);
            }
        }
        
        internal static string Global_Description {
            get {
                return ResourceManager.GetString("Global_Description", resourceCulture);
            }
        }
        
        internal static string Global_DevClass_AP {
            get {
                return ResourceManager.GetString("Global_DevClass_AP", resourceCulture);
            }
        }
        
        internal static string Global_DevClass_Others {
            get {
                return ResourceManager.GetString("Global_DevClass_Others", resourceCulture);
            }
        }
        
        internal static string Global_DevClass_RogueAP {
            get {
                return ResourceManager.GetString("Global_DevClass_RogueAP", resourceCulture);
            }
        }
        
        internal static string Global_DevClass_WirelessClient {
            get {
                return ResourceManager.GetString("Global_DevClass_WirelessClient", resourceCulture);
            }
        }
        
        internal static string Global_DeviceName {
            get {
                return ResourceManager.GetString("Global_DeviceName", resourceCulture);
            }
        }
        
        internal static string Global_DevInfo {
            get {
                return ResourceManager.GetString("Global_DevInfo", resourceCulture);
            }
        }
        
        internal static string Global_DevL1Class_AP {
            get {
                return ResourceManager.GetString("Global_DevL1Class_AP", resourceCulture);
            }
        }
        
        internal static string Global_DevL1Class_ManagedAP {
            get {
                return ResourceManager.GetString("Global_DevL1Class_ManagedAP", resourceCulture);
            }
        }
        
        internal static string Global_DevL1Class_RogueAP {
            get {
                return ResourceManager.GetString("Global_DevL1Class_RogueAP", resourceCulture);
            }
        }
        
        internal static string Global_DevL1Class_Router {
            get {
                return ResourceManager.GetString("Global_DevL1Class_Router", resourceCulture);
            }
        }
        
        internal static string Global_DevL1Class_StandaloneAP {
            get {
                return ResourceManager.GetString("Global_DevL1Class_StandaloneAP", resourceCulture);
            }
        }
        
        internal static string Global_DevL1Class_Switch {
            get {
                return ResourceManager.GetString("Global_DevL1Class_Switch", resourceCulture);
            }
        }
        
        internal static string Global_DevL1Class_UniSwt {
            get {
                return ResourceManager.GetString("Global_DevL1Class_UniSwt", resourceCulture);
            }
        }
        
        internal static string Global_DevL1Class_UnKnownAP {
            get {
                return ResourceManager.GetString("Global_DevL1Class_UnKnownAP", resourceCulture);
            }
        }
        
        internal static string Global_DevL1Class_WilCtl {
            get {
                return ResourceManager.GetString("Global_DevL1Class_WilCtl", resourceCulture);
            }
        }
        
        internal static string Global_DHeader_80211protocol {
            get {
                return ResourceManager.GetString("Global_DHeader_80211protocol", resourceCulture);
            }
        }
        
        internal static string Global_DHeader_Action {
            get {
                return ResourceManager.GetString("Global_DHeader_Action", resourceCulture);
            }
        }
        
        internal static string Global_DHeader_attachOnAP {
            get {
                return ResourceManager.GetString("Global_DHeader_attachOnAP", resourceCulture);
            }
        }
        
        internal static string Global_DHeader_attachOnProbe {
            get {
                return ResourceManager.GetString("Global_DHeader_attachOnProbe", resourceCulture);
            }
        }
        
        internal static string Global_DHeader_authenticatedClientCount {
            get {
                return ResourceManager.GetString("Global_DHeader_authenticatedClientCount", resourceCulture);
            }
        }
        
        internal static string Global_DHeader_clusteredDevCount {
            get {
                return ResourceManager.GetString("Global_DHeader_clusteredDevCount", resourceCulture);
            }
        }
        
        internal static string Global_DHeader_DeviceType {
            get {
                return ResourceManager.GetString("Global_DHeader_DeviceType", resourceCulture);
            }
        }
        
        internal static string Global_DHeader_Device_Status {
            get {
                return ResourceManager.GetString("Global_DHeader_Device_Status", resourceCulture);
            }
        }
        
        internal static string Global_DHeader_dhcpStatus {
            get {
                return ResourceManager.GetString("Global_DHeader_dhcpStatus", resourceCulture);
            }
        }
        
        internal static string Global_DHeader_Discover {
            get {
                return ResourceManager.GetString("Global_DHeader_Discover", resourceCulture);
            }
        }
        
        internal static string Global_DHeader_FW {
            get {
                return ResourceManager.GetString("Global_DHeader_FW", resourceCulture);
            }
        }
        
        internal static string Global_DHeader_HW {
            get {
                return ResourceManager.GetString("Global_DHeader_HW", resourceCulture);
            }
        }
        
        internal static string Global_DHeader_interfaceCount {
            get {
                return ResourceManager.GetString("Global_DHeader_interfaceCount", resourceCulture);
            }
        }
        
        internal static string Global_DHeader_IP {
            get {
                return ResourceManager.GetString("Global_DHeader_IP", resourceCulture);
            }
        }
        
        internal static string Global_DHeader_Labels {
            get {
                return ResourceManager.GetString("Global_DHeader_Labels", resourceCulture);
            }
        }
        
        internal static string Global_DHeader_LACPGroup {
            get {
                return ResourceManager.GetString("Global_DHeader_LACPGroup", resourceCulture);
            }
        }
        
        internal static string Global_DHeader_lacpStatus {
            get {
                return ResourceManager.GetString("Global_DHeader_lacpStatus", resourceCulture);
            }
        }
        
        internal static string Global_DHeader_lldpStatus {
            get {
                return ResourceManager.GetString("Global_DHeader_lldpStatus", resourceCulture);
            }
        }
        
        internal static string Global_DHeader_Location {
            get {
                return ResourceManager.GetString("Global_DHeader_Location", resourceCulture);
            }
        }
        
        internal static string Global_DHeader_MAC {
            get {
                return ResourceManager.GetString("Global_DHeader_MAC", resourceCulture);
            }
        }
        
        internal static string Global_DHeader_managedby {
            get {
                return ResourceManager.GetString("Global_DHeader_managedby", resourceCulture);
            }
        }
        
        internal static string Global_DHeader_managedStatus {
            get {
                return ResourceManager.GetString("Global_DHeader_managedStatus", resourceCulture);
            }
        }
        
        internal static string Global_DHeader_maxManagedAPCount {
            get {
                return ResourceManager.GetString("Global_DHeader_maxManagedAPCount", resourceCulture);
            }
        }
        
        internal static string Global_DHeader_Model {
            get {
                return ResourceManager.GetString("Global_DHeader_Model", resourceCulture);
            }
        }
        
        internal static string Global_DHeader_OID {
            get {
                return ResourceManager.GetString("Global_DHeader_OID", resourceCulture);
            }
        }
        
        internal static string Global_DHeader_poeStatus {
            get {
                return ResourceManager.GetString("Global_DHeader_poeStatus", resourceCulture);
            }
        }
        
        internal static string Global_DHeader_PreFWVersion {
            get {
                return ResourceManager.GetString("Global_DHeader_PreFWVersion", resourceCulture);
            }
        }
        
        internal static string Global_DHeader_radioStatus {
            get {
                return ResourceManager.GetString("Global_DHeader_radioStatus", resourceCulture);
            }
        }
        
        internal static string Global_DHeader_RMONStatus {
            get {
                return ResourceManager.GetString("Global_DHeader_RMONStatus", resourceCulture);
            }
        }
        
        internal static string Global_DHeader_RO {
            get {
                return ResourceManager.GetString("Global_DHeader_RO", resourceCulture);
            }
        }
        
        internal static string Global_DHeader_RW {
            get {
                return ResourceManager.GetString("Global_DHeader_RW", resourceCulture);
            }
        }
        
        internal static string Global_DHeader_SafeEngineStatus {
            get {
                return ResourceManager.GetString("Global_DHeader_SafeEngineStatus", resourceCulture);
            }
        }
        
        internal static string Global_DHeader_selectColumns {
            get {
                return ResourceManager.GetString("Global_DHeader_selectColumns", resourceCulture);
            }
        }
        
        internal static string Global_DHeader_SN {
            get {
                return ResourceManager.GetString("Global_DHeader_SN", resourceCulture);
            }
        }
        
        internal static string Global_DHeader_SNMPPrivilege {
            get {
                return ResourceManager.GetString("Global_DHeader_SNMPPrivilege", resourceCulture);
            }
        }
        
        internal static string Global_DHeader_SNTPStatus {
            get {
                return ResourceManager.GetString("Global_DHeader_SNTPStatus", resourceCulture);
            }
        }
        
        internal static string Global_DHeader_spanningTree {
            get {
                return ResourceManager.GetString("Global_DHeader_spanningTree", resourceCulture);
            }
        }
        
        internal static string Global_DHeader_sshStatus {
            get {
                return ResourceManager.GetString("Global_DHeader_sshStatus", resourceCulture);
            }
        }
        
        internal static string Global_DHeader_Status {
            get {
                return ResourceManager.GetString("Global_DHeader_Status", resourceCulture);
            }
        }
        
        internal static string Global_DHeader_syslogStatus {
            get {
                return ResourceManager.GetString("Global_DHeader_syslogStatus", resourceCulture);
            }
        }
        
        internal static string Global_DHeader_SysName {
            get {
                return ResourceManager.GetString("Global_DHeader_SysName", resourceCulture);
            }
        }
        
        internal static string Global_DHeader_totalFlash {
            get {
                return ResourceManager.GetString("Global_DHeader_totalFlash", resourceCulture);
            }
        }
        
        internal static string Global_DHeader_trapStatus {
            get {
                return ResourceManager.GetString("Global_DHeader_trapStatus", resourceCulture);
            }
        }
        
        internal static string Global_DHeader_updateTime {
            get {
                return ResourceManager.GetString("Global_DHeader_updateTime", resourceCulture);
            }
        }
        
        internal static string Global_DHeader_UpgradedFWVersion {
            get {
                return ResourceManager.GetString("Global_DHeader_UpgradedFWVersion", resourceCulture);
            }
        }
        
        internal static string Global_DHeader_uptime {
            get {
                return ResourceManager.GetString("Global_DHeader_uptime", resourceCulture);
            }
        }
        
        internal static string Global_DHeader_Vendor {
            get {
                return ResourceManager.GetString("Global_DHeader_Vendor", resourceCulture);
            }
        }
        
        internal static string Global_DHeader_VmanagedAP {
            get {
                return ResourceManager.GetString("Global_DHeader_VmanagedAP", resourceCulture);
            }
        }
        
        internal static string Global_DHeader_VmanagedAPCount {
            get {
                return ResourceManager.GetString("Global_DHeader_VmanagedAPCount", resourceCulture);
            }
        }
        
        internal static string Global_DHeader_wlanSwitchOS {
            get {
                return ResourceManager.GetString("Global_DHeader_wlanSwitchOS", resourceCulture);
            }
        }
        
        internal static string Global_DHeader_workingInfo {
            get {
                return ResourceManager.GetString("Global_DHeader_workingInfo", resourceCulture);
            }
        }
        
        internal static string Global_DHeader_workingMode {
            get {
                return ResourceManager.GetString("Global_DHeader_workingMode", resourceCulture);
            }
        }
        
        internal static string Global_Disable {
            get {
                return ResourceManager.GetString("Global_Disable", resourceCulture);
            }
        }
        
        internal static string Global_Download {
            get {
                return ResourceManager.GetString("Global_Download", resourceCulture);
            }
        }
        
        internal static string Global_DragToMove {
            get {
                return ResourceManager.GetString("Global_DragToMove", resourceCulture);
            }
        }
        
        internal static string Global_Edit {
            get {
                return ResourceManager.GetString("Global_Edit", resourceCulture);
            }
        }
        
        internal static string Global_EditMsg {
            get {
                return ResourceManager.GetString("Global_EditMsg", resourceCulture);
            }
        }
        
        internal static string Global_Enable {
            get {
                return ResourceManager.GetString("Global_Enable", resourceCulture);
            }
        }
        
        internal static string Global_Event_Critical {
            get {
                return ResourceManager.GetString("Global_Event_Critical", resourceCulture);
            }
        }
        
        internal static string Global_Event_Device {
            get {
                return ResourceManager.GetString("Global_Event_Device", resourceCulture);
            }
        }
        
        internal static string Global_Event_Info {
            get {
                return ResourceManager.GetString("Global_Event_Info", resourceCulture);
            }
        }
        
        internal static string Global_Event_Normal {
            get {
                return ResourceManager.GetString("Global_Event_Normal", resourceCulture);
            }
        }
        
        internal static string Global_Event_System {
            get {
                return ResourceManager.GetString("Global_Event_System", resourceCulture);
            }
        }
        
        internal static string Global_Event_unmanaged {
            get {
                return ResourceManager.GetString("Global_Event_unmanaged", resourceCulture);
            }
        }
        
        internal static string Global_Event_Warning {
            get {
                return ResourceManager.GetString("Global_Event_Warning", resourceCulture);
            }
        }
        
        internal static string Global_ExecTime {
            get {
                return ResourceManager.GetString("Global_ExecTime", resourceCulture);
            }
        }
        
        internal static string Global_ExistNameMsg {
            get {
                return ResourceManager.GetString("Global_ExistNameMsg", resourceCulture);
            }
        }
        
        internal static string Global_Export_ConfigManagement {
            get {
                return ResourceManager.GetString("Global_Export_ConfigManagement", resourceCulture);
            }
        }
        
        internal static string Global_Export_DeviceEvent {
            get {
                return ResourceManager.GetString("Global_Export_DeviceEvent", resourceCulture);
            }
        }
        
        internal static string Global_Export_GroupDevice {
            get {
                return ResourceManager.GetString("Global_Export_GroupDevice", resourceCulture);
            }
        }
        
        internal static string Global_Export_License {
            get {
                return ResourceManager.GetString("Global_Export_License", resourceCulture);
            }
        }
        
        internal static string Global_Export_ManagedDevice {
            get {
                return ResourceManager.GetString("Global_Export_ManagedDevice", resourceCulture);
            }
        }
        
        internal static string Global_Export_Others {
            get {
                return ResourceManager.GetString("Global_Export_Others", resourceCulture);
            }
        }
        
        internal static string Global_Export_PeriodTask {
            get {
                return ResourceManager.GetString("Global_Export_PeriodTask", resourceCulture);
            }
        }
        
        internal static string Global_Export_SensorData {
            get {
                return ResourceManager.GetString("Global_Export_SensorData", resourceCulture);
            }
        }
        
        internal static string Global_Export_SysLog {
            get {
                return ResourceManager.GetString("Global_Export_SysLog", resourceCulture);
            }
        }
        
        internal static string Global_Export_SystemEvent {
            get {
                return ResourceManager.GetString("Global_Export_SystemEvent", resourceCulture);
            }
        }
        
        internal static string Global_Export_SystemLog {
            get {
                return ResourceManager.GetString("Global_Export_SystemLog", resourceCulture);
            }
        }
        
        internal static string Global_Export_TaskLog {
            get {
                return ResourceManager.GetString("Global_Export_TaskLog", resourceCulture);
            }
        }
        
        internal static string Global_Export_TrapLog {
            get {
                return ResourceManager.GetString("Global_Export_TrapLog", resourceCulture);
            }
        }
        
        internal static string Global_Export_UA {
            get {
                return ResourceManager.GetString("Global_Export_UA", resourceCulture);
            }
        }
        
        internal static string Global_Export_UnmanagedDevice {
            get {
                return ResourceManager.GetString("Global_Export_UnmanagedDevice", resourceCulture);
            }
        }
        
        internal static string Global_Export_User_Device {
            get {
                return ResourceManager.GetString("Global_Export_User_Device", resourceCulture);
            }
        }
        
        internal static string Global_Export__SyslogInfo {
            get {
                return ResourceManager.GetString("Global_Export__SyslogInfo", resourceCulture);
            }
        }
        
        internal static string Global_Feb {
            get {
                return ResourceManager.GetString("Global_Feb", resourceCulture);
            }
        }
        
        internal static string Global_February {
            get {
                return ResourceManager.GetString("Global_February", resourceCulture);
            }
        }
        
        internal static string Global_fieldRequired {
            get {
                return ResourceManager.GetString("Global_fieldRequired", resourceCulture);
            }
        }
        
        internal static string Global_FilterMsg {
            get {
                return ResourceManager.GetString("Global_FilterMsg", resourceCulture);
            }
        }
        
        internal static string Global_fold {
            get {
                return ResourceManager.GetString("Global_fold", resourceCulture);
            }
        }
        
        internal static string Global_Friday {
            get {
                return ResourceManager.GetString("Global_Friday", resourceCulture);
            }
        }
        
        internal static string Global_From {
            get {
                return ResourceManager.GetString("Global_From", resourceCulture);
            }
        }
        
        internal static string Global_Group {
            get {
                return ResourceManager.GetString("Global_Group", resourceCulture);
            }
        }
        
        internal static string Global_Hide_Navigation {
            get {
                return ResourceManager.GetString("Global_Hide_Navigation", resourceCulture);
            }
        }
        
        internal static string Global_HTTP {
            get {
                return ResourceManager.GetString("Global_HTTP", resourceCulture);
            }
        }
        
        internal static string Global_HTTPS {
            get {
                return ResourceManager.GetString("Global_HTTPS", resourceCulture);
            }
        }
        
        internal static string Global_Interface_Down {
            get {
                return ResourceManager.GetString("Global_Interface_Down", resourceCulture);
            }
        }
        
        internal static string Global_Interface_Up {
            get {
                return ResourceManager.GetString("Global_Interface_Up", resourceCulture);
            }
        }
        
        internal static string Global_Jan {
            get {
                return ResourceManager.GetString("Global_Jan", resourceCulture);
            }
        }
        
        internal static string Global_January {
            get {
                return ResourceManager.GetString("Global_January", resourceCulture);
            }
        }
        
        internal static string Global_Jul {
            get {
                return ResourceManager.GetString("Global_Jul", resourceCulture);
            }
        }
        
        internal static string Global_July {
            get {
                return ResourceManager.GetString("Global_July", resourceCulture);
            }
        }
        
        internal static string Global_Jun {
            get {
                return ResourceManager.GetString("Global_Jun", resourceCulture);
            }
        }
        
        internal static string Global_June {
            get {
                return ResourceManager.GetString("Global_June", resourceCulture);
            }
        }
        
        internal static string Global_Label {
            get {
                return ResourceManager.GetString("Global_Label", resourceCulture);
            }
        }
        
        internal static string Global_LargeDataMsg {
            get {
                return ResourceManager.GetString("Global_LargeDataMsg", resourceCulture);
            }
        }
        
        internal static string Global_LicenseNoActive {
            get {
                return ResourceManager.GetString("Global_LicenseNoActive", resourceCulture);
            }
        }
        
        internal static string Global_LineChart {
            get {
                return ResourceManager.GetString("Global_LineChart", resourceCulture);
            }
        }
        
        internal static string Global_LinkToEvent {
            get {
                return ResourceManager.GetString("Global_LinkToEvent", resourceCulture);
            }
        }
        
        internal static string Global_Link_DeviceDetail {
            get {
                return ResourceManager.GetString("Global_Link_DeviceDetail", resourceCulture);
            }
        }
        
        internal static string Global_Link_DeviceView {
            get {
                return ResourceManager.GetString("Global_Link_DeviceView", resourceCulture);
            }
        }
        
        internal static string Global_Link_Discover {
            get {
                return ResourceManager.GetString("Global_Link_Discover", resourceCulture);
            }
        }
        
        internal static string Global_Link_EventView {
            get {
                return ResourceManager.GetString("Global_Link_EventView", resourceCulture);
            }
        }
    }
}
