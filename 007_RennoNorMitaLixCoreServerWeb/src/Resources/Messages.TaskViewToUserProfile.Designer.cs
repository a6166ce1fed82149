namespace Resources {
    internal partial class Messages {
        
        internal static string TaskView_createTime {
            get {
                return ResourceManager.GetString("TaskView_createTime", resourceCulture);
            }
        }
        
        internal static string TaskView_DeltaskMsg {
            get {
                return ResourceManager.GetString("TaskView_DeltaskMsg", resourceCulture);
            }
        }
        
        internal static string TaskView_DeltaskMsg1 {
            get {
                return ResourceManager.GetString("TaskView_DeltaskMsg1", resourceCulture);
            }
        }
        
        internal static string TaskView_FilterMsg {
            get {
                return ResourceManager.GetString("TaskView_FilterMsg", resourceCulture);
            }
        }
        
        internal static string TaskView_Finish {
            get {
                return ResourceManager.GetString("TaskView_Finish", resourceCulture);
            }
        }
        
        internal static string TaskView_function {
            get {
                return ResourceManager.GetString("TaskView_function", resourceCulture);
            }
        }
        
        internal static string TaskView_lastResult {
            get {
                return ResourceManager.GetString("TaskView_lastResult", resourceCulture);
            }
        }
        
        internal static string TaskView_NextExecuteTime {
            get {
                return ResourceManager.GetString("TaskView_NextExecuteTime", resourceCulture);
            }
        }
        
        internal static string TaskView_PAUSE {
            get {
                return ResourceManager.GetString("TaskView_PAUSE", resourceCulture);
            }
        }
        
        internal static string TaskView_repeatTask {
            get {
                return ResourceManager.GetString("TaskView_repeatTask", resourceCulture);
            }
        }
        
        internal static string TaskView_SPtaskMsg {
            get {
                return ResourceManager.GetString("TaskView_SPtaskMsg", resourceCulture);
            }
        }
        
        internal static string TaskView_SPtaskMsg1 {
            get {
                return ResourceManager.GetString("TaskView_SPtaskMsg1", resourceCulture);
            }
        }
        
        internal static string TaskView_Stop {
            get {
                return ResourceManager.GetString("TaskView_Stop", resourceCulture);
            }
        }
        
        internal static string TaskView_targetDev {
            get {
                return ResourceManager.GetString("TaskView_targetDev", resourceCulture);
            }
        }
        
        internal static string TaskView_taskInfo {
            get {
                return ResourceManager.GetString("TaskView_taskInfo", resourceCulture);
            }
        }
        
        internal static string TaskView_TResult {
            get {
                return ResourceManager.GetString("TaskView_TResult", resourceCulture);
            }
        }
        
        internal static string TimeSchedule_once {
            get {
                return ResourceManager.GetString("TimeSchedule_once", resourceCulture);
            }
        }
        
        internal static string TimeSchedule_repeat {
            get {
                return ResourceManager.GetString("TimeSchedule_repeat", resourceCulture);
            }
        }
        
        internal static string TimeSchedule_schedule {
            get {
                return ResourceManager.GetString("TimeSchedule_schedule", resourceCulture);
            }
        }
        
        internal static string TopoView {
            get {
                return ResourceManager.GetString("TopoView", resourceCulture);
            }
        }
        
        internal static string TopoView_10GAbove {
            get {
                return ResourceManager.GetString("TopoView_10GAbove", resourceCulture);
            }
        }
        
        internal static string TopoView_Analysis {
            get {
                return ResourceManager.GetString("TopoView_Analysis", resourceCulture);
            }
        }
        
        internal static string TopoView_AnalysisMsg {
            get {
                return ResourceManager.GetString("TopoView_AnalysisMsg", resourceCulture);
            }
        }
        
        internal static string TopoView_Automatically {
            get {
                return ResourceManager.GetString("TopoView_Automatically", resourceCulture);
            }
        }
        
        internal static string TopoView_Capacity {
            get {
                return ResourceManager.GetString("TopoView_Capacity", resourceCulture);
            }
        }
        
        internal static string TopoView_centralDevforDisplay {
            get {
                return ResourceManager.GetString("TopoView_centralDevforDisplay", resourceCulture);
            }
        }
        
        internal static string TopoView_changeDisplay {
            get {
                return ResourceManager.GetString("TopoView_changeDisplay", resourceCulture);
            }
        }
        
        internal static string TopoView_chooseAcentralSwitch {
            get {
                return ResourceManager.GetString("TopoView_chooseAcentralSwitch", resourceCulture);
            }
        }
        
        internal static string TopoView_chooseCentrlDevice {
            get {
                return ResourceManager.GetString("TopoView_chooseCentrlDevice", resourceCulture);
            }
        }
        
        internal static string TopoView_chooseOneDev {
            get {
                return ResourceManager.GetString("TopoView_chooseOneDev", resourceCulture);
            }
        }
        
        internal static string TopoView_CoreServer {
            get {
                return ResourceManager.GetString("TopoView_CoreServer", resourceCulture);
            }
        }
        
        internal static string TopoView_Customized {
            get {
                return ResourceManager.GetString("TopoView_Customized", resourceCulture);
            }
        }
        
        internal static string TopoView_Default {
            get {
                return ResourceManager.GetString("TopoView_Default", resourceCulture);
            }
        }
        
        internal static string TopoView_devStatus {
            get {
                return ResourceManager.GetString("TopoView_devStatus", resourceCulture);
            }
        }
        
        internal static string TopoView_DHeader_DevType {
            get {
                return ResourceManager.GetString("TopoView_DHeader_DevType", resourceCulture);
            }
        }
        
        internal static string TopoView_DHeader_Model {
            get {
                return ResourceManager.GetString("TopoView_DHeader_Model", resourceCulture);
            }
        }
        
        internal static string TopoView_DHeader_SysName {
            get {
                return ResourceManager.GetString("TopoView_DHeader_SysName", resourceCulture);
            }
        }
        
        internal static string TopoView_Display {
            get {
                return ResourceManager.GetString("TopoView_Display", resourceCulture);
            }
        }
        
        internal static string TopoView_DisplayType {
            get {
                return ResourceManager.GetString("TopoView_DisplayType", resourceCulture);
            }
        }
        
        internal static string TopoView_editDevices {
            get {
                return ResourceManager.GetString("TopoView_editDevices", resourceCulture);
            }
        }
        
        internal static string TopoView_editLine {
            get {
                return ResourceManager.GetString("TopoView_editLine", resourceCulture);
            }
        }
        
        internal static string TopoView_EditModeMsg {
            get {
                return ResourceManager.GetString("TopoView_EditModeMsg", resourceCulture);
            }
        }
        
        internal static string TopoView_GenerateTopo {
            get {
                return ResourceManager.GetString("TopoView_GenerateTopo", resourceCulture);
            }
        }
        
        internal static string TopoView_GenerateWay {
            get {
                return ResourceManager.GetString("TopoView_GenerateWay", resourceCulture);
            }
        }
        
        internal static string TopoView_helpMsg1 {
            get {
                return ResourceManager.GetString("TopoView_helpMsg1", resourceCulture);
            }
        }
        
        internal static string TopoView_Hops {
            get {
                return ResourceManager.GetString("TopoView_Hops", resourceCulture);
            }
        }
        
        internal static string TopoView_LACPLink {
            get {
                return ResourceManager.GetString("TopoView_LACPLink", resourceCulture);
            }
        }
        
        internal static string TopoView_LACPLinkStatus {
            get {
                return ResourceManager.GetString("TopoView_LACPLinkStatus", resourceCulture);
            }
        }
        
        internal static string Topoview_Lacp_PortSelect {
            get {
                return ResourceManager.GetString("Topoview_Lacp_PortSelect", resourceCulture);
            }
        }
        
        internal static string Topoview_Lacp_PortSelectRequired {
            get {
                return ResourceManager.GetString("Topoview_Lacp_PortSelectRequired", resourceCulture);
            }
        }
        
        internal static string TopoView_Larger {
            get {
                return ResourceManager.GetString("TopoView_Larger", resourceCulture);
            }
        }
        
        internal static string TopoView_LineInfo {
            get {
                return ResourceManager.GetString("TopoView_LineInfo", resourceCulture);
            }
        }
        
        internal static string TopoView_LinkCapacity {
            get {
                return ResourceManager.GetString("TopoView_LinkCapacity", resourceCulture);
            }
        }
        
        internal static string TopoView_LinkedDevices {
            get {
                return ResourceManager.GetString("TopoView_LinkedDevices", resourceCulture);
            }
        }
        
        internal static string TopoView_LinkPort {
            get {
                return ResourceManager.GetString("TopoView_LinkPort", resourceCulture);
            }
        }
        
        internal static string TopoView_linkStatus {
            get {
                return ResourceManager.GetString("TopoView_linkStatus", resourceCulture);
            }
        }
        
        internal static string TopoView_LinkTo {
            get {
                return ResourceManager.GetString("TopoView_LinkTo", resourceCulture);
            }
        }
        
        internal static string TopoView_LinkType {
            get {
                return ResourceManager.GetString("TopoView_LinkType", resourceCulture);
            }
        }
        
        internal static string TopoView_Manually {
            get {
                return ResourceManager.GetString("TopoView_Manually", resourceCulture);
            }
        }
        
        internal static string TopoView_newTopo {
            get {
                return ResourceManager.GetString("TopoView_newTopo", resourceCulture);
            }
        }
        
        internal static string TopoView_NormalLink {
            get {
                return ResourceManager.GetString("TopoView_NormalLink", resourceCulture);
            }
        }
        
        internal static string TopoView_ProbeInfo {
            get {
                return ResourceManager.GetString("TopoView_ProbeInfo", resourceCulture);
            }
        }
        
        internal static string TopoView_Recent5ActiveEvents {
            get {
                return ResourceManager.GetString("TopoView_Recent5ActiveEvents", resourceCulture);
            }
        }
        
        internal static string TopoView_refresh {
            get {
                return ResourceManager.GetString("TopoView_refresh", resourceCulture);
            }
        }
        
        internal static string TopoView_SaveAs {
            get {
                return ResourceManager.GetString("TopoView_SaveAs", resourceCulture);
            }
        }
        
        internal static string TopoView_searchTopo {
            get {
                return ResourceManager.GetString("TopoView_searchTopo", resourceCulture);
            }
        }
        
        internal static string TopoView_SelectOneDevice {
            get {
                return ResourceManager.GetString("TopoView_SelectOneDevice", resourceCulture);
            }
        }
        
        internal static string TopoView_ServerInfo {
            get {
                return ResourceManager.GetString("TopoView_ServerInfo", resourceCulture);
            }
        }
        
        internal static string TopoView_Smaller {
            get {
                return ResourceManager.GetString("TopoView_Smaller", resourceCulture);
            }
        }
        
        internal static string TopoView_star {
            get {
                return ResourceManager.GetString("TopoView_star", resourceCulture);
            }
        }
        
        internal static string TopoView_SubnetInfo {
            get {
                return ResourceManager.GetString("TopoView_SubnetInfo", resourceCulture);
            }
        }
        
        internal static string TopoView_systemDefault {
            get {
                return ResourceManager.GetString("TopoView_systemDefault", resourceCulture);
            }
        }
        
        internal static string Topoview_SysTopoRoot {
            get {
                return ResourceManager.GetString("Topoview_SysTopoRoot", resourceCulture);
            }
        }
        
        internal static string TopoView_topo {
            get {
                return ResourceManager.GetString("TopoView_topo", resourceCulture);
            }
        }
        
        internal static string TopoView_TopologyInfo {
            get {
                return ResourceManager.GetString("TopoView_TopologyInfo", resourceCulture);
            }
        }
        
        internal static string TopoView_TrafficRTX {
            get {
                return ResourceManager.GetString("TopoView_TrafficRTX", resourceCulture);
            }
        }
        
        internal static string TopoView_tree {
            get {
                return ResourceManager.GetString("TopoView_tree", resourceCulture);
            }
        }
        
        internal static string TopoView_unknownDevNotice {
            get {
                return ResourceManager.GetString("TopoView_unknownDevNotice", resourceCulture);
            }
        }
        
        internal static string TopoView_Updated {
            get {
                return ResourceManager.GetString("TopoView_Updated", resourceCulture);
            }
        }
        
        internal static string TopoView_zoomDefault {
            get {
                return ResourceManager.GetString("TopoView_zoomDefault", resourceCulture);
            }
        }
        
        internal static string TrapLog_Header_Message {
            get {
                return ResourceManager.GetString("TrapLog_Header_Message", resourceCulture);
            }
        }
        
        internal static string TrapLog_Header_TrapTyp {
            get {
                return ResourceManager.GetString("TrapLog_Header_TrapTyp", resourceCulture);
            }
        }
        
        internal static string TrapLog_Search_SNMPV1V2 {
            get {
                return ResourceManager.GetString("TrapLog_Search_SNMPV1V2", resourceCulture);
            }
        }
        
        internal static string TrapLog_Search_SNMPV3 {
            get {
                return ResourceManager.GetString("TrapLog_Search_SNMPV3", resourceCulture);
            }
        }
        
        internal static string TrapLog_Search_SNMPVer {
            get {
                return ResourceManager.GetString("TrapLog_Search_SNMPVer", resourceCulture);
            }
        }
        
        internal static string UCConfigRestore_backFile {
            get {
                return ResourceManager.GetString("UCConfigRestore_backFile", resourceCulture);
            }
        }
        
        internal static string UCConfigRestore_backFilex {
            get {
                return ResourceManager.GetString("UCConfigRestore_backFilex", resourceCulture);
            }
        }
        
        internal static string UCConfigRestore_chooseDeviceMsg {
            get {
                return ResourceManager.GetString("UCConfigRestore_chooseDeviceMsg", resourceCulture);
            }
        }
        
        internal static string UCConfigRestore_configurationFile {
            get {
                return ResourceManager.GetString("UCConfigRestore_configurationFile", resourceCulture);
            }
        }
        
        internal static string UCConfigRestore_fileName {
            get {
                return ResourceManager.GetString("UCConfigRestore_fileName", resourceCulture);
            }
        }
        
        internal static string UCConfigRestore_system {
            get {
                return ResourceManager.GetString("UCConfigRestore_system", resourceCulture);
            }
        }
        
        internal static string UCConfigRestore_upload {
            get {
                return ResourceManager.GetString("UCConfigRestore_upload", resourceCulture);
            }
        }
        
        internal static string UserLogin_AlertOpenId {
            get {
                return ResourceManager.GetString("UserLogin_AlertOpenId", resourceCulture);
            }
        }
        
        internal static string UserLogin_ContactAdmin {
            get {
                return ResourceManager.GetString("UserLogin_ContactAdmin", resourceCulture);
            }
        }
        
        internal static string UserLogin_Deacting {
            get {
                return ResourceManager.GetString("UserLogin_Deacting", resourceCulture);
            }
        }
        
        internal static string UserLogin_FailedLogin {
            get {
                return ResourceManager.GetString("UserLogin_FailedLogin", resourceCulture);
            }
        }
        
        internal static string UserLogin_InactiveNotice {
            get {
                return ResourceManager.GetString("UserLogin_InactiveNotice", resourceCulture);
            }
        }
        
        internal static string UserLogin_Login {
            get {
                return ResourceManager.GetString("UserLogin_Login", resourceCulture);
            }
        }
        
        internal static string UserLogin_Logining {
            get {
                return ResourceManager.GetString("UserLogin_Logining", resourceCulture);
            }
        }
        
        internal static string UserLogin_LoginOpenID {
            get {
                return ResourceManager.GetString("UserLogin_LoginOpenID", resourceCulture);
            }
        }
        
        internal static string UserLogin_NoAtv {
            get {
                return ResourceManager.GetString("UserLogin_NoAtv", resourceCulture);
            }
        }
        
        internal static string UserLogin_NoPriv {
            get {
                return ResourceManager.GetString("UserLogin_NoPriv", resourceCulture);
            }
        }
        
        internal static string UserLogin_NoUG {
            get {
                return ResourceManager.GetString("UserLogin_NoUG", resourceCulture);
            }
        }
        
        internal static string UserLogin_Password {
            get {
                return ResourceManager.GetString("UserLogin_Password", resourceCulture);
            }
        }
        
        internal static string UserLogin_Remember {
            get {
                return ResourceManager.GetString("UserLogin_Remember", resourceCulture);
            }
        }
        
        internal static string UserLogin_ResendEmail {
            get {
                return ResourceManager.GetString("UserLogin_ResendEmail", resourceCulture);
            }
        }
        
        internal static string UserLogin_UPError {
            get {
                return ResourceManager.GetString("UserLogin_UPError", resourceCulture);
            }
        }
        
        internal static string UserLogin_UPNull {
            get {
                return ResourceManager.GetString("UserLogin_UPNull", resourceCulture);
            }
        }
        
        internal static string UserLogin_UserName {
            get {
                return ResourceManager.GetString("UserLogin_UserName", resourceCulture);
            }
        }
        
        internal static string UserLogin_UserNameEmail {
            get {
                return ResourceManager.GetString("UserLogin_UserNameEmail", resourceCulture);
            }
        }
        
        internal static string UserManagement_AccountName {
            get {
                return ResourceManager.GetString("UserManagement_AccountName", resourceCulture);
            }
        }
        
        internal static string UserManagement_Activation {
            get {
                return ResourceManager.GetString("UserManagement_Activation", resourceCulture);
            }
        }
        
        internal static string UserManagement_AddAc {
            get {
                return ResourceManager.GetString("UserManagement_AddAc", resourceCulture);
            }
        }
        
        internal static string UserManagement_AdminDesc {
            get {
                return ResourceManager.GetString("UserManagement_AdminDesc", resourceCulture);
            }
        }
        
        internal static string UserManagement_AllUsers {
            get {
                return ResourceManager.GetString("UserManagement_AllUsers", resourceCulture);
            }
        }
        
        internal static string UserManagement_ApplyToDevice {
            get {
                return ResourceManager.GetString("UserManagement_ApplyToDevice", resourceCulture);
            }
        }
        
        internal static string UserManagement_CreateNewWorkspace {
            get {
                return ResourceManager.GetString("UserManagement_CreateNewWorkspace", resourceCulture);
            }
        }
        
        internal static string UserManagement_CreateWKError {
            get {
                return ResourceManager.GetString("UserManagement_CreateWKError", resourceCulture);
            }
        }
        
        internal static string UserManagement_DelWPMsg1 {
            get {
                return ResourceManager.GetString("UserManagement_DelWPMsg1", resourceCulture);
            }
        }
        
        internal static string UserManagement_DelWPMsg2 {
            get {
                return ResourceManager.GetString("UserManagement_DelWPMsg2", resourceCulture);
            }
        }
        
        internal static string UserManagement_Devices {
            get {
                return ResourceManager.GetString("UserManagement_Devices", resourceCulture);
            }
        }
        
        internal static string UserManagement_EditWKError {
            get {
                return ResourceManager.GetString("UserManagement_EditWKError", resourceCulture);
            }
        }
        
        internal static string UserManagement_EmailAddr {
            get {
                return ResourceManager.GetString("UserManagement_EmailAddr", resourceCulture);
            }
        }
        
        internal static string UserManagement_LastBrowser {
            get {
                return ResourceManager.GetString("UserManagement_LastBrowser", resourceCulture);
            }
        }
        
        internal static string UserManagement_LastIP {
            get {
                return ResourceManager.GetString("UserManagement_LastIP", resourceCulture);
            }
        }
        
        internal static string UserManagement_LastLoinTime {
            get {
                return ResourceManager.GetString("UserManagement_LastLoinTime", resourceCulture);
            }
        }
        
        internal static string UserManagement_LastOS {
            get {
                return ResourceManager.GetString("UserManagement_LastOS", resourceCulture);
            }
        }
        
        internal static string UserManagement_NameEmail {
            get {
                return ResourceManager.GetString("UserManagement_NameEmail", resourceCulture);
            }
        }
        
        internal static string UserManagement_newAc {
            get {
                return ResourceManager.GetString("UserManagement_newAc", resourceCulture);
            }
        }
        
        internal static string UserManagement_NewWorkspace {
            get {
                return ResourceManager.GetString("UserManagement_NewWorkspace", resourceCulture);
            }
        }
        
        internal static string UserManagement_Notice1 {
            get {
                return ResourceManager.GetString("UserManagement_Notice1", resourceCulture);
            }
        }
        
        internal static string UserManagement_Notice2 {
            get {
                return ResourceManager.GetString("UserManagement_Notice2", resourceCulture);
            }
        }
        
        internal static string UserManagement_Notice3 {
            get {
                return ResourceManager.GetString("UserManagement_Notice3", resourceCulture);
            }
        }
        
        internal static string UserManagement_NoWK {
            get {
                return ResourceManager.GetString("UserManagement_NoWK", resourceCulture);
            }
        }
        
        internal static string UserManagement_Passwordx {
            get {
                return ResourceManager.GetString("UserManagement_Passwordx", resourceCulture);
            }
        }
        
        internal static string UserManagement_Pri {
            get {
                return ResourceManager.GetString("UserManagement_Pri", resourceCulture);
            }
        }
        
        internal static string UserManagement_SearchWorkspace {
            get {
                return ResourceManager.GetString("UserManagement_SearchWorkspace", resourceCulture);
            }
        }
        
        internal static string UserManagement_SetPri {
            get {
                return ResourceManager.GetString("UserManagement_SetPri", resourceCulture);
            }
        }
        
        internal static string UserManagement_SetPri_workspace {
            get {
                return ResourceManager.GetString("UserManagement_SetPri_workspace", resourceCulture);
            }
        }
        
        internal static string UserManagement_switchnotice {
            get {
                return ResourceManager.GetString("UserManagement_switchnotice", resourceCulture);
            }
        }
        
        internal static string UserManagement_TotalDevs {
            get {
                return ResourceManager.GetString("UserManagement_TotalDevs", resourceCulture);
            }
        }
        
        internal static string UserManagement_TotalUsers {
            get {
                return ResourceManager.GetString("UserManagement_TotalUsers", resourceCulture);
            }
        }
        
        internal static string UserManagement_Users {
            get {
                return ResourceManager.GetString("UserManagement_Users", resourceCulture);
            }
        }
        
        internal static string UserManagement_WK {
            get {
                return ResourceManager.GetString("UserManagement_WK", resourceCulture);
            }
        }
        
        internal static string UserManagement_WP {
            get {
                return ResourceManager.GetString("UserManagement_WP", resourceCulture);
            }
        }
        
        internal static string UserManagement_WPInfo {
            get {
                return ResourceManager.GetString("UserManagement_WPInfo", resourceCulture);
            }
        }
        
        internal static string UserManagement_WPNamex {
            get {
                return ResourceManager.GetString("UserManagement_WPNamex", resourceCulture);
            }
        }
        
        internal static string UserManagement_Yes {
            get {
                return ResourceManager.GetString("UserManagement_Yes", resourceCulture);
            }
        }
        
        internal static string UserProfile_Abb {
            get {
                return ResourceManager.GetString("UserProfile_Abb", resourceCulture);
            }
        }
        
        internal static string UserProfile_Abbreviation {
            get {
                return ResourceManager.GetString("UserProfile_Abbreviation", resourceCulture);
            }
        }
        
        internal static string UserProfile_Abb_Tip {
            get {
                return ResourceManager.GetString("UserProfile_Abb_Tip", resourceCulture);
            }
        }
        
        internal static string UserProfile_AcctType {
            get {
                return ResourceManager.GetString("UserProfile_AcctType", resourceCulture);
            }
        }
        
        internal static string UserProfile_AcDisabledNotice {
            get {
                return ResourceManager.GetString("UserProfile_AcDisabledNotice", resourceCulture);
            }
        }
        
        internal static string UserProfile_AcInfo {
            get {
                return ResourceManager.GetString("UserProfile_AcInfo", resourceCulture);
            }
        }
        
        internal static string UserProfile_AcPri {
            get {
                return ResourceManager.GetString("UserProfile_AcPri", resourceCulture);
            }
        }
        
        internal static string UserProfile_AcPri_HdPri {
            get {
                return ResourceManager.GetString("UserProfile_AcPri_HdPri", resourceCulture);
            }
        }
        
        internal static string UserProfile_AcPri_HmPri {
            get {
                return ResourceManager.GetString("UserProfile_AcPri_HmPri", resourceCulture);
            }
        }
        
        internal static string UserProfile_AcPri_HStatus {
            get {
                return ResourceManager.GetString("UserProfile_AcPri_HStatus", resourceCulture);
            }
        }
        
        internal static string UserProfile_AcPri_RO {
            get {
                return ResourceManager.GetString("UserProfile_AcPri_RO", resourceCulture);
            }
        }
        
        internal static string UserProfile_AcPri_RW {
            get {
                return ResourceManager.GetString("UserProfile_AcPri_RW", resourceCulture);
            }
        }
        
        internal static string UserProfile_AcRemovedNotice {
            get {
                return ResourceManager.GetString("UserProfile_AcRemovedNotice", resourceCulture);
            }
        }
        
        internal static string UserProfile_Admin {
            get {
                return ResourceManager.GetString("UserProfile_Admin", resourceCulture);
            }
        }
        
        internal static string UserProfile_AESfailed {
            get {
                return ResourceManager.GetString("UserProfile_AESfailed", resourceCulture);
            }
        }
        
        internal static string UserProfile_AESsuccess {
            get {
                return ResourceManager.GetString("UserProfile_AESsuccess", resourceCulture);
            }
        }
        
        internal static string UserProfile_btn_Reset {
            get {
                return ResourceManager.GetString("UserProfile_btn_Reset", resourceCulture);
            }
        }
        
        internal static string UserProfile_cancelnotice {
            get {
                return ResourceManager.GetString("UserProfile_cancelnotice", resourceCulture);
            }
        }
        
        internal static string UserProfile_ChangePW {
            get {
                return ResourceManager.GetString("UserProfile_ChangePW", resourceCulture);
            }
        }
        
        internal static string UserProfile_ChEmail {
            get {
                return ResourceManager.GetString("UserProfile_ChEmail", resourceCulture);
            }
        }
        
        internal static string UserProfile_Count {
            get {
                return ResourceManager.GetString("UserProfile_Count", resourceCulture);
            }
        }
        
        internal static string UserProfile_EmailNoChange {
            get {
                return ResourceManager.GetString("UserProfile_EmailNoChange", resourceCulture);
            }
        }
        
        internal static string UserProfile_EmptyEmail {
            get {
                return ResourceManager.GetString("UserProfile_EmptyEmail", resourceCulture);
            }
        }
        
        internal static string UserProfile_Locate {
            get {
                return ResourceManager.GetString("UserProfile_Locate", resourceCulture);
            }
        }
        
        internal static string UserProfile_Location {
            get {
                return ResourceManager.GetString("UserProfile_Location", resourceCulture);
            }
        }
        
        internal static string UserProfile_LoginName {
            get {
                return ResourceManager.GetString("UserProfile_LoginName", resourceCulture);
            }
        }
        
        internal static string UserProfile_Name {
            get {
                return ResourceManager.GetString("UserProfile_Name", resourceCulture);
            }
        }
        
        internal static string UserProfile_NewEmail {
            get {
                return ResourceManager.GetString("UserProfile_NewEmail", resourceCulture);
            }
        }
        
        internal static string UserProfile_NewPWx {
            get {
                return ResourceManager.GetString("UserProfile_NewPWx", resourceCulture);
            }
        }
        
        internal static string UserProfile_NewUserNotice {
            get {
                return ResourceManager.GetString("UserProfile_NewUserNotice", resourceCulture);
            }
        }
        
        internal static string UserProfile_NickName {
            get {
                return ResourceManager.GetString("UserProfile_NickName", resourceCulture);
            }
        }
        
        internal static string UserProfile_notice {
            get {
                return ResourceManager.GetString("UserProfile_notice", resourceCulture);
            }
        }
        
        internal static string UserProfile_Notification {
            get {
                return ResourceManager.GetString("UserProfile_Notification", resourceCulture);
            }
        }
        
        internal static string UserProfile_Novalidation {
            get {
                return ResourceManager.GetString("UserProfile_Novalidation", resourceCulture);
            }
        }
        
        internal static string UserProfile_OpenIDInfo {
            get {
                return ResourceManager.GetString("UserProfile_OpenIDInfo", resourceCulture);
            }
        }
        
        internal static string UserProfile_OpenIDProvider {
            get {
                return ResourceManager.GetString("UserProfile_OpenIDProvider", resourceCulture);
            }
        }
        
        internal static string UserProfile_OpenID_AcitveTip {
            get {
                return ResourceManager.GetString("UserProfile_OpenID_AcitveTip", resourceCulture);
            }
        }
        
        internal static string UserProfile_Other {
            get {
                return ResourceManager.GetString("UserProfile_Other", resourceCulture);
            }
        }
        
        internal static string UserProfile_PInfo {
            get {
                return ResourceManager.GetString("UserProfile_PInfo", resourceCulture);
            }
        }
        
        internal static string UserProfile_ProviderName {
            get {
                return ResourceManager.GetString("UserProfile_ProviderName", resourceCulture);
            }
        }
        
        internal static string UserProfile_Provider_Name {
            get {
                return ResourceManager.GetString("UserProfile_Provider_Name", resourceCulture);
            }
        }
        
        internal static string UserProfile_RepeatPWx {
            get {
                return ResourceManager.GetString("UserProfile_RepeatPWx", resourceCulture);
            }
        }
        
        internal static string UserProfile_Resend {
            get {
                return ResourceManager.GetString("UserProfile_Resend", resourceCulture);
            }
        }
        
        internal static string UserProfile_ResendMsg {
            get {
                return ResourceManager.GetString("UserProfile_ResendMsg", resourceCulture);
            }
        }
        
        internal static string UserProfile_ResetPassword_Auto {
            get {
                return ResourceManager.GetString("UserProfile_ResetPassword_Auto", resourceCulture);
            }
        }
        
        internal static string UserProfile_ResetPassword_New {
            get {
                return ResourceManager.GetString("UserProfile_ResetPassword_New", resourceCulture);
            }
        }
        
        internal static string UserProfile_SaveEmailSuccess {
            get {
                return ResourceManager.GetString("UserProfile_SaveEmailSuccess", resourceCulture);
            }
        }
        
        internal static string UserProfile_SaveVerfiyFailed {
            get {
                return ResourceManager.GetString("UserProfile_SaveVerfiyFailed", resourceCulture);
            }
        }
        
        internal static string UserProfile_SaveVerfiySuccess {
            get {
                return ResourceManager.GetString("UserProfile_SaveVerfiySuccess", resourceCulture);
            }
        }
        
        internal static string UserProfile_Security {
            get {
                return ResourceManager.GetString("UserProfile_Security", resourceCulture);
            }
        }
        
        internal static string UserProfile_Send {
            get {
                return ResourceManager.GetString("UserProfile_Send", resourceCulture);
            }
        }
        
        internal static string UserProfile_Sending {
            get {
                return ResourceManager.GetString("UserProfile_Sending", resourceCulture);
            }
        }
        
        internal static string UserProfile_SMTPNone_NewUser {
            get {
                return ResourceManager.GetString("UserProfile_SMTPNone_NewUser", resourceCulture);
            }
        }
        
        internal static string UserProfile_SMTPNone_notify {
            get {
                return ResourceManager.GetString("UserProfile_SMTPNone_notify", resourceCulture);
            }
        }
        
        internal static string UserProfile_SMTPNone_verify {
            get {
                return ResourceManager.GetString("UserProfile_SMTPNone_verify", resourceCulture);
            }
        }
        
        internal static string UserProfile_Status {
            get {
                return ResourceManager.GetString("UserProfile_Status", resourceCulture);
            }
        }
        
        internal static string UserProfile_StatusX {
            get {
                return ResourceManager.GetString("UserProfile_StatusX", resourceCulture);
            }
        }
        
        internal static string UserProfile_Status_Active {
            get {
                return ResourceManager.GetString("UserProfile_Status_Active", resourceCulture);
            }
        }
        
        internal static string UserProfile_Status_Disabled {
            get {
                return ResourceManager.GetString("UserProfile_Status_Disabled", resourceCulture);
            }
        }
        
        internal static string UserProfile_Tbl_URL {
            get {
                return ResourceManager.GetString("UserProfile_Tbl_URL", resourceCulture);
            }
        }
        
        internal static string UserProfile_Telephone {
            get {
                return ResourceManager.GetString("UserProfile_Telephone", resourceCulture);
            }
        }
        
        internal static string UserProfile_URL {
            get {
                return ResourceManager.GetString("UserProfile_URL", resourceCulture);
            }
        }
        
        internal static string UserProfile_UserCount {
            get {
                return ResourceManager.GetString("UserProfile_UserCount", resourceCulture);
            }
        }
        
        internal static string UserProfile_UserProfile {
            get {
                return ResourceManager.GetString("UserProfile_UserProfile", resourceCulture);
            }
        }
        
        internal static string UserProfile_UsrCount {
            get {
                return ResourceManager.GetString("UserProfile_UsrCount", resourceCulture);
            }
        }
        
        internal static string UserProfile_Verification {
            get {
                return ResourceManager.GetString("UserProfile_Verification", resourceCulture);
            }
        }
    }
}
