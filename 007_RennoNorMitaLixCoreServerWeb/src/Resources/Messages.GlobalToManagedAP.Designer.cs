namespace Resources {
    internal partial class Messages {

        internal static string Global_Link_InventoryList {
            get {
                return ResourceManager.GetString("Global_Link_InventoryList", resourceCulture);
            }
        }
        
        internal static string Global_Link_panelView {
            get {
                return ResourceManager.GetString("Global_Link_panelView", resourceCulture);
            }
        }
        
        internal static string Global_Link_ptopologyView {
            get {
                return ResourceManager.GetString("Global_Link_ptopologyView", resourceCulture);
            }
        }
        
        internal static string Global_Link_TaskMaintenace {
            get {
                return ResourceManager.GetString("Global_Link_TaskMaintenace", resourceCulture);
            }
        }
        
        internal static string Global_Link_WebPage {
            get {
                return ResourceManager.GetString("Global_Link_WebPage", resourceCulture);
            }
        }
        
        internal static string Global_Loading {
            get {
                return ResourceManager.GetString("Global_Loading", resourceCulture);
            }
        }
        
        internal static string Global_Local {
            get {
                return ResourceManager.GetString("Global_Local", resourceCulture);
            }
        }
        
        internal static string Global_Localhost {
            get {
                return ResourceManager.GetString("Global_Localhost", resourceCulture);
            }
        }
        
        internal static string Global_Logout {
            get {
                return ResourceManager.GetString("Global_Logout", resourceCulture);
            }
        }
        
        internal static string Global_Mar {
            get {
                return ResourceManager.GetString("Global_Mar", resourceCulture);
            }
        }
        
        internal static string Global_March {
            get {
                return ResourceManager.GetString("Global_March", resourceCulture);
            }
        }
        
        internal static string Global_May {
            get {
                return ResourceManager.GetString("Global_May", resourceCulture);
            }
        }
        
        internal static string Global_Monday {
            get {
                return ResourceManager.GetString("Global_Monday", resourceCulture);
            }
        }
        
        internal static string Global_MoreInfo {
            get {
                return ResourceManager.GetString("Global_MoreInfo", resourceCulture);
            }
        }
        
        internal static string Global_N {
            get {
                return ResourceManager.GetString("Global_N", resourceCulture);
            }
        }
        
        internal static string Global_Name {
            get {
                return ResourceManager.GetString("Global_Name", resourceCulture);
            }
        }
        
        internal static string Global_NameUsedMsg {
            get {
                return ResourceManager.GetString("Global_NameUsedMsg", resourceCulture);
            }
        }
        
        internal static string Global_Namex {
            get {
                return ResourceManager.GetString("Global_Namex", resourceCulture);
            }
        }
        
        internal static string Global_No {
            get {
                return ResourceManager.GetString("Global_No", resourceCulture);
            }
        }
        
        internal static string Global_NoData {
            get {
                return ResourceManager.GetString("Global_NoData", resourceCulture);
            }
        }
        
        internal static string Global_NoDatabase {
            get {
                return ResourceManager.GetString("Global_NoDatabase", resourceCulture);
            }
        }
        
        internal static string Global_NoDataF {
            get {
                return ResourceManager.GetString("Global_NoDataF", resourceCulture);
            }
        }
        
        internal static string Global_NOdot {
            get {
                return ResourceManager.GetString("Global_NOdot", resourceCulture);
            }
        }
        
        internal static string Global_NoFile {
            get {
                return ResourceManager.GetString("Global_NoFile", resourceCulture);
            }
        }
        
        internal static string Global_NoneText {
            get {
                return ResourceManager.GetString("Global_NoneText", resourceCulture);
            }
        }
        
        internal static string Global_NoSupport {
            get {
                return ResourceManager.GetString("Global_NoSupport", resourceCulture);
            }
        }
        
        internal static string Global_Nov {
            get {
                return ResourceManager.GetString("Global_Nov", resourceCulture);
            }
        }
        
        internal static string Global_November {
            get {
                return ResourceManager.GetString("Global_November", resourceCulture);
            }
        }
        
        internal static string Global_NullText {
            get {
                return ResourceManager.GetString("Global_NullText", resourceCulture);
            }
        }
        
        internal static string Global_Number {
            get {
                return ResourceManager.GetString("Global_Number", resourceCulture);
            }
        }
        
        internal static string Global_Oct {
            get {
                return ResourceManager.GetString("Global_Oct", resourceCulture);
            }
        }
        
        internal static string Global_October {
            get {
                return ResourceManager.GetString("Global_October", resourceCulture);
            }
        }
        
        internal static string Global_OFF {
            get {
                return ResourceManager.GetString("Global_OFF", resourceCulture);
            }
        }
        
        internal static string Global_OID {
            get {
                return ResourceManager.GetString("Global_OID", resourceCulture);
            }
        }
        
        internal static string Global_OIDx {
            get {
                return ResourceManager.GetString("Global_OIDx", resourceCulture);
            }
        }
        
        internal static string Global_OK {
            get {
                return ResourceManager.GetString("Global_OK", resourceCulture);
            }
        }
        
        internal static string Global_ON {
            get {
                return ResourceManager.GetString("Global_ON", resourceCulture);
            }
        }
        
        internal static string Global_OR {
            get {
                return ResourceManager.GetString("Global_OR", resourceCulture);
            }
        }
        
        internal static string Global_Percentage {
            get {
                return ResourceManager.GetString("Global_Percentage", resourceCulture);
            }
        }
        
        internal static string Global_PieChart {
            get {
                return ResourceManager.GetString("Global_PieChart", resourceCulture);
            }
        }
        
        internal static string Global_Processing {
            get {
                return ResourceManager.GetString("Global_Processing", resourceCulture);
            }
        }
        
        internal static string Global_Protocol {
            get {
                return ResourceManager.GetString("Global_Protocol", resourceCulture);
            }
        }
        
        internal static string Global_protocol_80211a {
            get {
                return ResourceManager.GetString("Global_protocol_80211a", resourceCulture);
            }
        }
        
        internal static string Global_protocol_80211an {
            get {
                return ResourceManager.GetString("Global_protocol_80211an", resourceCulture);
            }
        }
        
        internal static string Global_protocol_80211bg {
            get {
                return ResourceManager.GetString("Global_protocol_80211bg", resourceCulture);
            }
        }
        
        internal static string Global_protocol_80211bgn {
            get {
                return ResourceManager.GetString("Global_protocol_80211bgn", resourceCulture);
            }
        }
        
        internal static string Global_protocol_80211g {
            get {
                return ResourceManager.GetString("Global_protocol_80211g", resourceCulture);
            }
        }
        
        internal static string Global_protocol_80211n {
            get {
                return ResourceManager.GetString("Global_protocol_80211n", resourceCulture);
            }
        }
        
        internal static string Global_Range {
            get {
                return ResourceManager.GetString("Global_Range", resourceCulture);
            }
        }
        
        internal static string Global_Rank {
            get {
                return ResourceManager.GetString("Global_Rank", resourceCulture);
            }
        }
        
        internal static string Global_Remove {
            get {
                return ResourceManager.GetString("Global_Remove", resourceCulture);
            }
        }
        
        internal static string Global_Rename {
            get {
                return ResourceManager.GetString("Global_Rename", resourceCulture);
            }
        }
        
        internal static string Global_Reset {
            get {
                return ResourceManager.GetString("Global_Reset", resourceCulture);
            }
        }
        
        internal static string Global_Rogue {
            get {
                return ResourceManager.GetString("Global_Rogue", resourceCulture);
            }
        }
        
        internal static string Global_RT {
            get {
                return ResourceManager.GetString("Global_RT", resourceCulture);
            }
        }
        
        internal static string Global_RX {
            get {
                return ResourceManager.GetString("Global_RX", resourceCulture);
            }
        }
        
        internal static string Global_Saturday {
            get {
                return ResourceManager.GetString("Global_Saturday", resourceCulture);
            }
        }
        
        internal static string Global_Save {
            get {
                return ResourceManager.GetString("Global_Save", resourceCulture);
            }
        }
        
        internal static string Global_SaveApply {
            get {
                return ResourceManager.GetString("Global_SaveApply", resourceCulture);
            }
        }
        
        internal static string Global_SaveMsg {
            get {
                return ResourceManager.GetString("Global_SaveMsg", resourceCulture);
            }
        }
        
        internal static string Global_Saving {
            get {
                return ResourceManager.GetString("Global_Saving", resourceCulture);
            }
        }
        
        internal static string Global_Scan {
            get {
                return ResourceManager.GetString("Global_Scan", resourceCulture);
            }
        }
        
        internal static string Global_Search_Clear {
            get {
                return ResourceManager.GetString("Global_Search_Clear", resourceCulture);
            }
        }
        
        internal static string Global_Search_Close {
            get {
                return ResourceManager.GetString("Global_Search_Close", resourceCulture);
            }
        }
        
        internal static string Global_Search_DiscoverTime {
            get {
                return ResourceManager.GetString("Global_Search_DiscoverTime", resourceCulture);
            }
        }
        
        internal static string Global_Search_IP {
            get {
                return ResourceManager.GetString("Global_Search_IP", resourceCulture);
            }
        }
        
        internal static string Global_Search_IPRange {
            get {
                return ResourceManager.GetString("Global_Search_IPRange", resourceCulture);
            }
        }
        
        internal static string Global_Search_Search {
            get {
                return ResourceManager.GetString("Global_Search_Search", resourceCulture);
            }
        }
        
        internal static string Global_Search_SearchDevice {
            get {
                return ResourceManager.GetString("Global_Search_SearchDevice", resourceCulture);
            }
        }
        
        internal static string Global_Search_SearchKeyword {
            get {
                return ResourceManager.GetString("Global_Search_SearchKeyword", resourceCulture);
            }
        }
        
        internal static string Global_Sep {
            get {
                return ResourceManager.GetString("Global_Sep", resourceCulture);
            }
        }
        
        internal static string Global_September {
            get {
                return ResourceManager.GetString("Global_September", resourceCulture);
            }
        }
        
        internal static string Global_Severity_Alert {
            get {
                return ResourceManager.GetString("Global_Severity_Alert", resourceCulture);
            }
        }
        
        internal static string Global_Severity_Critical {
            get {
                return ResourceManager.GetString("Global_Severity_Critical", resourceCulture);
            }
        }
        
        internal static string Global_Severity_Debug {
            get {
                return ResourceManager.GetString("Global_Severity_Debug", resourceCulture);
            }
        }
        
        internal static string Global_Severity_Emergency {
            get {
                return ResourceManager.GetString("Global_Severity_Emergency", resourceCulture);
            }
        }
        
        internal static string Global_Severity_Error {
            get {
                return ResourceManager.GetString("Global_Severity_Error", resourceCulture);
            }
        }
        
        internal static string Global_Severity_Information {
            get {
                return ResourceManager.GetString("Global_Severity_Information", resourceCulture);
            }
        }
        
        internal static string Global_Severity_Notice {
            get {
                return ResourceManager.GetString("Global_Severity_Notice", resourceCulture);
            }
        }
        
        internal static string Global_Severity_Warning {
            get {
                return ResourceManager.GetString("Global_Severity_Warning", resourceCulture);
            }
        }
        
        internal static string Global_Show_Navigation {
            get {
                return ResourceManager.GetString("Global_Show_Navigation", resourceCulture);
            }
        }
        
        internal static string Global_Slected {
            get {
                return ResourceManager.GetString("Global_Slected", resourceCulture);
            }
        }
        
        internal static string Global_Standalone {
            get {
                return ResourceManager.GetString("Global_Standalone", resourceCulture);
            }
        }
        
        internal static string Global_Status_All {
            get {
                return ResourceManager.GetString("Global_Status_All", resourceCulture);
            }
        }
        
        internal static string Global_Status_Inactive {
            get {
                return ResourceManager.GetString("Global_Status_Inactive", resourceCulture);
            }
        }
        
        internal static string Global_Status_Offline {
            get {
                return ResourceManager.GetString("Global_Status_Offline", resourceCulture);
            }
        }
        
        internal static string Global_Status_Online {
            get {
                return ResourceManager.GetString("Global_Status_Online", resourceCulture);
            }
        }
        
        internal static string Global_Status_Unknown {
            get {
                return ResourceManager.GetString("Global_Status_Unknown", resourceCulture);
            }
        }
        
        internal static string Global_Status_Unmanaged {
            get {
                return ResourceManager.GetString("Global_Status_Unmanaged", resourceCulture);
            }
        }
        
        internal static string Global_String {
            get {
                return ResourceManager.GetString("Global_String", resourceCulture);
            }
        }
        
        internal static string Global_Submit {
            get {
                return ResourceManager.GetString("Global_Submit", resourceCulture);
            }
        }
        
        internal static string Global_Submitting {
            get {
                return ResourceManager.GetString("Global_Submitting", resourceCulture);
            }
        }
        
        internal static string Global_Sunday {
            get {
                return ResourceManager.GetString("Global_Sunday", resourceCulture);
            }
        }
        
        internal static string Global_Sure {
            get {
                return ResourceManager.GetString("Global_Sure", resourceCulture);
            }
        }
        
        internal static string Global_System {
            get {
                return ResourceManager.GetString("Global_System", resourceCulture);
            }
        }
        
        internal static string Global_SystemError {
            get {
                return ResourceManager.GetString("Global_SystemError", resourceCulture);
            }
        }
        
        internal static string Global_Table {
            get {
                return ResourceManager.GetString("Global_Table", resourceCulture);
            }
        }
        
        internal static string Global_Thursday {
            get {
                return ResourceManager.GetString("Global_Thursday", resourceCulture);
            }
        }
        
        internal static string Global_TimeCoverage {
            get {
                return ResourceManager.GetString("Global_TimeCoverage", resourceCulture);
            }
        }
        
        internal static string Global_TimeWindow_CustomizedPeriod {
            get {
                return ResourceManager.GetString("Global_TimeWindow_CustomizedPeriod", resourceCulture);
            }
        }
        
        internal static string Global_TimeWindow_last24H {
            get {
                return ResourceManager.GetString("Global_TimeWindow_last24H", resourceCulture);
            }
        }
        
        internal static string Global_TimeWindow_Last30Days {
            get {
                return ResourceManager.GetString("Global_TimeWindow_Last30Days", resourceCulture);
            }
        }
        
        internal static string Global_TimeWindow_Last7Days {
            get {
                return ResourceManager.GetString("Global_TimeWindow_Last7Days", resourceCulture);
            }
        }
        
        internal static string Global_TimeWindow_LastMonth {
            get {
                return ResourceManager.GetString("Global_TimeWindow_LastMonth", resourceCulture);
            }
        }
        
        internal static string Global_TimeWindow_Lastweek {
            get {
                return ResourceManager.GetString("Global_TimeWindow_Lastweek", resourceCulture);
            }
        }
        
        internal static string Global_TimeWindow_Thismonth {
            get {
                return ResourceManager.GetString("Global_TimeWindow_Thismonth", resourceCulture);
            }
        }
        
        internal static string Global_TimeWindow_Thisweek {
            get {
                return ResourceManager.GetString("Global_TimeWindow_Thisweek", resourceCulture);
            }
        }
        
        internal static string Global_TimeWindow_Today {
            get {
                return ResourceManager.GetString("Global_TimeWindow_Today", resourceCulture);
            }
        }
        
        internal static string Global_TimeWindow_Yesterday {
            get {
                return ResourceManager.GetString("Global_TimeWindow_Yesterday", resourceCulture);
            }
        }
        
        internal static string Global_To {
            get {
                return ResourceManager.GetString("Global_To", resourceCulture);
            }
        }
        
        internal static string Global_TotalT {
            get {
                return ResourceManager.GetString("Global_TotalT", resourceCulture);
            }
        }
        
        internal static string Global_Traffic {
            get {
                return ResourceManager.GetString("Global_Traffic", resourceCulture);
            }
        }
        
        internal static string Global_Tuesday {
            get {
                return ResourceManager.GetString("Global_Tuesday", resourceCulture);
            }
        }
        
        internal static string Global_TX {
            get {
                return ResourceManager.GetString("Global_TX", resourceCulture);
            }
        }
        
        internal static string Global_Unit {
            get {
                return ResourceManager.GetString("Global_Unit", resourceCulture);
            }
        }
        
        internal static string Global_Unknown {
            get {
                return ResourceManager.GetString("Global_Unknown", resourceCulture);
            }
        }
        
        internal static string Global_Upload {
            get {
                return ResourceManager.GetString("Global_Upload", resourceCulture);
            }
        }
        
        internal static string Global_Used {
            get {
                return ResourceManager.GetString("Global_Used", resourceCulture);
            }
        }
        
        internal static string Global_Value {
            get {
                return ResourceManager.GetString("Global_Value", resourceCulture);
            }
        }
        
        internal static string Global_View {
            get {
                return ResourceManager.GetString("Global_View", resourceCulture);
            }
        }
        
        internal static string Global_Wednesday {
            get {
                return ResourceManager.GetString("Global_Wednesday", resourceCulture);
            }
        }
        
        internal static string Global_Wizard_ChooseDev {
            get {
                return ResourceManager.GetString("Global_Wizard_ChooseDev", resourceCulture);
            }
        }
        
        internal static string Global_Wizard_ChooseDev1 {
            get {
                return ResourceManager.GetString("Global_Wizard_ChooseDev1", resourceCulture);
            }
        }
        
        internal static string Global_Wizard_ChooseDevNO1 {
            get {
                return ResourceManager.GetString("Global_Wizard_ChooseDevNO1", resourceCulture);
            }
        }
        
        internal static string Global_Wizard_Confirm {
            get {
                return ResourceManager.GetString("Global_Wizard_Confirm", resourceCulture);
            }
        }
        
        internal static string Global_Wizard_Finish {
            get {
                return ResourceManager.GetString("Global_Wizard_Finish", resourceCulture);
            }
        }
        
        internal static string Global_Wizard_Finishing {
            get {
                return ResourceManager.GetString("Global_Wizard_Finishing", resourceCulture);
            }
        }
        
        internal static string Global_Wizard_Next {
            get {
                return ResourceManager.GetString("Global_Wizard_Next", resourceCulture);
            }
        }
        
        internal static string Global_Wizard_TaskInfo {
            get {
                return ResourceManager.GetString("Global_Wizard_TaskInfo", resourceCulture);
            }
        }
        
        internal static string Global_Wizard_TaskInfoSet {
            get {
                return ResourceManager.GetString("Global_Wizard_TaskInfoSet", resourceCulture);
            }
        }
        
        internal static string Global_Y {
            get {
                return ResourceManager.GetString("Global_Y", resourceCulture);
            }
        }
        
        internal static string Global_Yes {
            get {
                return ResourceManager.GetString("Global_Yes", resourceCulture);
            }
        }
        
        internal static string InfoWillEscalateToWarning {
            get {
                return ResourceManager.GetString("InfoWillEscalateToWarning", resourceCulture);
            }
        }
        
        internal static string Inventory {
            get {
                return ResourceManager.GetString("Inventory", resourceCulture);
            }
        }
        
        internal static string InventoryList {
            get {
                return ResourceManager.GetString("InventoryList", resourceCulture);
            }
        }
        
        internal static string InventoryList_Apply {
            get {
                return ResourceManager.GetString("InventoryList_Apply", resourceCulture);
            }
        }
        
        internal static string InventoryList_Applying {
            get {
                return ResourceManager.GetString("InventoryList_Applying", resourceCulture);
            }
        }
        
        internal static string InventoryList_ApplyMsg {
            get {
                return ResourceManager.GetString("InventoryList_ApplyMsg", resourceCulture);
            }
        }
        
        internal static string InventoryList_DeleteDevice {
            get {
                return ResourceManager.GetString("InventoryList_DeleteDevice", resourceCulture);
            }
        }
        
        internal static string InventoryList_DeviceCount {
            get {
                return ResourceManager.GetString("InventoryList_DeviceCount", resourceCulture);
            }
        }
        
        internal static string InventoryList_FilterMsg {
            get {
                return ResourceManager.GetString("InventoryList_FilterMsg", resourceCulture);
            }
        }
        
        internal static string InventoryList_LabelC {
            get {
                return ResourceManager.GetString("InventoryList_LabelC", resourceCulture);
            }
        }
        
        internal static string InventoryList_LabelInfo {
            get {
                return ResourceManager.GetString("InventoryList_LabelInfo", resourceCulture);
            }
        }
        
        internal static string InventoryList_licenseAlert1 {
            get {
                return ResourceManager.GetString("InventoryList_licenseAlert1", resourceCulture);
            }
        }
        
        internal static string InventoryList_licenseAlert2 {
            get {
                return ResourceManager.GetString("InventoryList_licenseAlert2", resourceCulture);
            }
        }
        
        internal static string InventoryList_licenseAlert3 {
            get {
                return ResourceManager.GetString("InventoryList_licenseAlert3", resourceCulture);
            }
        }
        
        internal static string InventoryList_licenseAlert4 {
            get {
                return ResourceManager.GetString("InventoryList_licenseAlert4", resourceCulture);
            }
        }
        
        internal static string InventoryList_Managed {
            get {
                return ResourceManager.GetString("InventoryList_Managed", resourceCulture);
            }
        }
        
        internal static string InventoryList_ManagedAP {
            get {
                return ResourceManager.GetString("InventoryList_ManagedAP", resourceCulture);
            }
        }
        
        internal static string InventoryList_ManagedMsg {
            get {
                return ResourceManager.GetString("InventoryList_ManagedMsg", resourceCulture);
            }
        }
        
        internal static string InventoryList_MoveToManaged {
            get {
                return ResourceManager.GetString("InventoryList_MoveToManaged", resourceCulture);
            }
        }
        
        internal static string InventoryList_MoveToUnManaged {
            get {
                return ResourceManager.GetString("InventoryList_MoveToUnManaged", resourceCulture);
            }
        }
        
        internal static string InventoryList_Name {
            get {
                return ResourceManager.GetString("InventoryList_Name", resourceCulture);
            }
        }
        
        internal static string InventoryList_Namex {
            get {
                return ResourceManager.GetString("InventoryList_Namex", resourceCulture);
            }
        }
        
        internal static string InventoryList_NewLabel_title {
            get {
                return ResourceManager.GetString("InventoryList_NewLabel_title", resourceCulture);
            }
        }
        
        internal static string InventoryList_RemoveMsg {
            get {
                return ResourceManager.GetString("InventoryList_RemoveMsg", resourceCulture);
            }
        }
        
        internal static string InventoryList_Search_tooltip {
            get {
                return ResourceManager.GetString("InventoryList_Search_tooltip", resourceCulture);
            }
        }
        
        internal static string InventoryList_Unmanaged {
            get {
                return ResourceManager.GetString("InventoryList_Unmanaged", resourceCulture);
            }
        }
        
        internal static string InventoryList_UnManagedMsg {
            get {
                return ResourceManager.GetString("InventoryList_UnManagedMsg", resourceCulture);
            }
        }
        
        internal static string Inventory_mgrAPMsg1 {
            get {
                return ResourceManager.GetString("Inventory_mgrAPMsg1", resourceCulture);
            }
        }
        
        internal static string Inventory_mgrAPMsg2 {
            get {
                return ResourceManager.GetString("Inventory_mgrAPMsg2", resourceCulture);
            }
        }
        
        internal static string Inventory_mgrAPMsg3 {
            get {
                return ResourceManager.GetString("Inventory_mgrAPMsg3", resourceCulture);
            }
        }
        
        internal static string Inventory_mgrAPMsg4 {
            get {
                return ResourceManager.GetString("Inventory_mgrAPMsg4", resourceCulture);
            }
        }
        
        internal static string Inventory_swiorconNotice1 {
            get {
                return ResourceManager.GetString("Inventory_swiorconNotice1", resourceCulture);
            }
        }
        
        internal static string Inventory_swiorconNotice2 {
            get {
                return ResourceManager.GetString("Inventory_swiorconNotice2", resourceCulture);
            }
        }
        
        internal static string Inventory_swiorconNotice3 {
            get {
                return ResourceManager.GetString("Inventory_swiorconNotice3", resourceCulture);
            }
        }
        
        internal static string Inventory_swiorconNotice4 {
            get {
                return ResourceManager.GetString("Inventory_swiorconNotice4", resourceCulture);
            }
        }
        
        internal static string IPControl_InvalidIP {
            get {
                return ResourceManager.GetString("IPControl_InvalidIP", resourceCulture);
            }
        }
        
        internal static string IPControl_StartIPRangeInvalid {
            get {
                return ResourceManager.GetString("IPControl_StartIPRangeInvalid", resourceCulture);
            }
        }
        
        internal static string JNewDashboard {
            get {
                return ResourceManager.GetString("JNewDashboard", resourceCulture);
            }
        }
        
        internal static string Keyword {
            get {
                return ResourceManager.GetString("Keyword", resourceCulture);
            }
        }
        
        internal static string LACPWorkingStatusControl_ActivePort {
            get {
                return ResourceManager.GetString("LACPWorkingStatusControl_ActivePort", resourceCulture);
            }
        }
        
        internal static string LACPWorkingStatusControl_FloodingPort {
            get {
                return ResourceManager.GetString("LACPWorkingStatusControl_FloodingPort", resourceCulture);
            }
        }
        
        internal static string LACPWorkingStatusControl_GroupID {
            get {
                return ResourceManager.GetString("LACPWorkingStatusControl_GroupID", resourceCulture);
            }
        }
        
        internal static string LACPWorkingStatusControl_LACPPort {
            get {
                return ResourceManager.GetString("LACPWorkingStatusControl_LACPPort", resourceCulture);
            }
        }
        
        internal static string LACPWorkingStatusControl_MasterPort {
            get {
                return ResourceManager.GetString("LACPWorkingStatusControl_MasterPort", resourceCulture);
            }
        }
        
        internal static string LicenseSerialNum_SN {
            get {
                return ResourceManager.GetString("LicenseSerialNum_SN", resourceCulture);
            }
        }
        
        internal static string License_activateDate {
            get {
                return ResourceManager.GetString("License_activateDate", resourceCulture);
            }
        }
        
        internal static string License_ActiveCode {
            get {
                return ResourceManager.GetString("License_ActiveCode", resourceCulture);
            }
        }
        
        internal static string License_Addlicense {
            get {
                return ResourceManager.GetString("License_Addlicense", resourceCulture);
            }
        }
        
        internal static string License_AddProbe {
            get {
                return ResourceManager.GetString("License_AddProbe", resourceCulture);
            }
        }
        
        internal static string License_AddSN {
            get {
                return ResourceManager.GetString("License_AddSN", resourceCulture);
            }
        }
        
        internal static string License_AllocateLicenseFailed {
            get {
                return ResourceManager.GetString("License_AllocateLicenseFailed", resourceCulture);
            }
        }
        
        internal static string License_ApplyLicenseFailed {
            get {
                return ResourceManager.GetString("License_ApplyLicenseFailed", resourceCulture);
            }
        }
        
        internal static string License_Deactivatelicense {
            get {
                return ResourceManager.GetString("License_Deactivatelicense", resourceCulture);
            }
        }
        
        internal static string License_DeleteProbe {
            get {
                return ResourceManager.GetString("License_DeleteProbe", resourceCulture);
            }
        }
        
        internal static string License_EditionType {
            get {
                return ResourceManager.GetString("License_EditionType", resourceCulture);
            }
        }
        
        internal static string License_Expire {
            get {
                return ResourceManager.GetString("License_Expire", resourceCulture);
            }
        }
        
        internal static string License_Free {
            get {
                return ResourceManager.GetString("License_Free", resourceCulture);
            }
        }
        
        internal static string License_Full {
            get {
                return ResourceManager.GetString("License_Full", resourceCulture);
            }
        }
        
        internal static string License_LastConnectedTime {
            get {
                return ResourceManager.GetString("License_LastConnectedTime", resourceCulture);
            }
        }
        
        internal static string License_licenseList {
            get {
                return ResourceManager.GetString("License_licenseList", resourceCulture);
            }
        }
        
        internal static string License_licenseNO {
            get {
                return ResourceManager.GetString("License_licenseNO", resourceCulture);
            }
        }
        
        internal static string License_LicenseSummary {
            get {
                return ResourceManager.GetString("License_LicenseSummary", resourceCulture);
            }
        }
        
        internal static string License_MaxProbesMsg {
            get {
                return ResourceManager.GetString("License_MaxProbesMsg", resourceCulture);
            }
        }
        
        internal static string License_MgrDevs {
            get {
                return ResourceManager.GetString("License_MgrDevs", resourceCulture);
            }
        }
        
        internal static string License_NoActiveNotice {
            get {
                return ResourceManager.GetString("License_NoActiveNotice", resourceCulture);
            }
        }
        
        internal static string License_nodeCount {
            get {
                return ResourceManager.GetString("License_nodeCount", resourceCulture);
            }
        }
        
        internal static string License_NodeUsed {
            get {
                return ResourceManager.GetString("License_NodeUsed", resourceCulture);
            }
        }
        
        internal static string License_PBSN {
            get {
                return ResourceManager.GetString("License_PBSN", resourceCulture);
            }
        }
        
        internal static string License_PBSNList {
            get {
                return ResourceManager.GetString("License_PBSNList", resourceCulture);
            }
        }
        
        internal static string License_Probe {
            get {
                return ResourceManager.GetString("License_Probe", resourceCulture);
            }
        }
        
        internal static string License_probeCount {
            get {
                return ResourceManager.GetString("License_probeCount", resourceCulture);
            }
        }
        
        internal static string License_ProbeList {
            get {
                return ResourceManager.GetString("License_ProbeList", resourceCulture);
            }
        }
        
        internal static string License_ProbeName {
            get {
                return ResourceManager.GetString("License_ProbeName", resourceCulture);
            }
        }
        
        internal static string License_ProbeServerCount {
            get {
                return ResourceManager.GetString("License_ProbeServerCount", resourceCulture);
            }
        }
        
        internal static string License_ProbeUsed {
            get {
                return ResourceManager.GetString("License_ProbeUsed", resourceCulture);
            }
        }
        
        internal static string License_RegisterDate {
            get {
                return ResourceManager.GetString("License_RegisterDate", resourceCulture);
            }
        }
        
        internal static string License_ReleaseLicenseFailed {
            get {
                return ResourceManager.GetString("License_ReleaseLicenseFailed", resourceCulture);
            }
        }
        
        internal static string License_ResetACMsg {
            get {
                return ResourceManager.GetString("License_ResetACMsg", resourceCulture);
            }
        }
        
        internal static string License_ResetACNotice {
            get {
                return ResourceManager.GetString("License_ResetACNotice", resourceCulture);
            }
        }
        
        internal static string License_RiskMsg {
            get {
                return ResourceManager.GetString("License_RiskMsg", resourceCulture);
            }
        }
        
        internal static string License_Unbindlicense {
            get {
                return ResourceManager.GetString("License_Unbindlicense", resourceCulture);
            }
        }
        
        internal static string License_UnbingMsg {
            get {
                return ResourceManager.GetString("License_UnbingMsg", resourceCulture);
            }
        }
        
        internal static string Logining {
            get {
                return ResourceManager.GetString("Logining", resourceCulture);
            }
        }
        
        internal static string LogSource_Dashboard {
            get {
                return ResourceManager.GetString("LogSource_Dashboard", resourceCulture);
            }
        }
        
        internal static string LogSource_Device {
            get {
                return ResourceManager.GetString("LogSource_Device", resourceCulture);
            }
        }
        
        internal static string LogSource_Label {
            get {
                return ResourceManager.GetString("LogSource_Label", resourceCulture);
            }
        }
        
        internal static string LogSource_PanelView {
            get {
                return ResourceManager.GetString("LogSource_PanelView", resourceCulture);
            }
        }
        
        internal static string LogSource_Probe {
            get {
                return ResourceManager.GetString("LogSource_Probe", resourceCulture);
            }
        }
        
        internal static string LogSource_Sensor {
            get {
                return ResourceManager.GetString("LogSource_Sensor", resourceCulture);
            }
        }
        
        internal static string LogSource_System {
            get {
                return ResourceManager.GetString("LogSource_System", resourceCulture);
            }
        }
        
        internal static string LogSource_Task {
            get {
                return ResourceManager.GetString("LogSource_Task", resourceCulture);
            }
        }
        
        internal static string LogSource_Topology {
            get {
                return ResourceManager.GetString("LogSource_Topology", resourceCulture);
            }
        }
        
        internal static string LogSource_User {
            get {
                return ResourceManager.GetString("LogSource_User", resourceCulture);
            }
        }
        
        internal static string LogSource_Workspace {
            get {
                return ResourceManager.GetString("LogSource_Workspace", resourceCulture);
            }
        }
        
        internal static string Maintenance {
            get {
                return ResourceManager.GetString("Maintenance", resourceCulture);
            }
        }
        
        internal static string ManagedAPRadioInfoControl_ChannelBandwidth {
            get {
                return ResourceManager.GetString("ManagedAPRadioInfoControl_ChannelBandwidth", resourceCulture);
            }
        }
        
        internal static string ManagedAPRadioInfoControl_FixedChannelIndicator {
            get {
                return ResourceManager.GetString("ManagedAPRadioInfoControl_FixedChannelIndicator", resourceCulture);
            }
        }
    }
}
