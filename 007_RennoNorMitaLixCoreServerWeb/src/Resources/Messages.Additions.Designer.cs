namespace Resources {
    
    
    internal partial class Messages {
        
        internal static string ConfigComparison_FileLoadFailed {
            get {
                return ResourceManager.GetString("ConfigComparison_FileLoadFailed", resourceCulture);
            }
        }
        
        internal static string ConfigComparison_SaveNewConfigFile {
            get {
                return ResourceManager.GetString("ConfigComparison_SaveNewConfigFile", resourceCulture);
            }
        }
        
        internal static string DevicePageSensorDataTab_1Min {
            get {
                return ResourceManager.GetString("DevicePageSensorDataTab_1Min", resourceCulture);
            }
        }
        
        internal static string FileCompare_SelectDevice {
            get {
                return ResourceManager.GetString("FileCompare_SelectDevice", resourceCulture);
            }
        }
        
        internal static string FileManagement_ConfigFile {
            get {
                return ResourceManager.GetString("FileManagement_ConfigFile", resourceCulture);
            }
        }
        
        internal static string FileManagement_Creator {
            get {
                return ResourceManager.GetString("FileManagement_Creator", resourceCulture);
            }
        }
        
        internal static string FileManagement_DeleteFileMsg {
            get {
                return ResourceManager.GetString("FileManagement_DeleteFileMsg", resourceCulture);
            }
        }
        
        internal static string FileManagement_DeleteFilesMsg {
            get {
                return ResourceManager.GetString("FileManagement_DeleteFilesMsg", resourceCulture);
            }
        }
        
        internal static string FileManagement_Devices {
            get {
                return ResourceManager.GetString("FileManagement_Devices", resourceCulture);
            }
        }
        
        internal static string FileManagement_FWFile {
            get {
                return ResourceManager.GetString("FileManagement_FWFile", resourceCulture);
            }
        }
        
        internal static string FileManagement_FileInUse {
            get {
                return ResourceManager.GetString("FileManagement_FileInUse", resourceCulture);
            }
        }
        
        internal static string FileManagement_FileName {
            get {
                return ResourceManager.GetString("FileManagement_FileName", resourceCulture);
            }
        }
        
        internal static string FileManagement_FileNotInUse {
            get {
                return ResourceManager.GetString("FileManagement_FileNotInUse", resourceCulture);
            }
        }
        
        internal static string FileManagement_MD5 {
            get {
                return ResourceManager.GetString("FileManagement_MD5", resourceCulture);
            }
        }
        
        internal static string FileManagement_Note {
            get {
                return ResourceManager.GetString("FileManagement_Note", resourceCulture);
            }
        }
        
        internal static string FileManagement_Size {
            get {
                return ResourceManager.GetString("FileManagement_Size", resourceCulture);
            }
        }
        
        internal static string FileManagement_Status {
            get {
                return ResourceManager.GetString("FileManagement_Status", resourceCulture);
            }
        }
        
        internal static string FileManagement_Type {
            get {
                return ResourceManager.GetString("FileManagement_Type", resourceCulture);
            }
        }
        
        internal static string FileManagement_UpLoadTime {
            get {
                return ResourceManager.GetString("FileManagement_UpLoadTime", resourceCulture);
            }
        }
        
        internal static string FileManagement_UploadFile {
            get {
                return ResourceManager.GetString("FileManagement_UploadFile", resourceCulture);
            }
        }
        
        internal static string ReportStateGenerated {
            get {
                return ResourceManager.GetString("ReportStateGenerated", resourceCulture);
            }
        }
        
        internal static string ReportStateGeneratedFailed {
            get {
                return ResourceManager.GetString("ReportStateGeneratedFailed", resourceCulture);
            }
        }
        
        internal static string Report_AddTitle_Syslog {
            get {
                return ResourceManager.GetString("Report_AddTitle_Syslog", resourceCulture);
            }
        }
        
        internal static string Report_AddTitle_TopN {
            get {
                return ResourceManager.GetString("Report_AddTitle_TopN", resourceCulture);
            }
        }
        
        internal static string Report_AddTitle_WiredTraffic {
            get {
                return ResourceManager.GetString("Report_AddTitle_WiredTraffic", resourceCulture);
            }
        }
        
        internal static string Report_CpuUtilization {
            get {
                return ResourceManager.GetString("Report_CpuUtilization", resourceCulture);
            }
        }
        
        internal static string Report_DisplayModeChart {
            get {
                return ResourceManager.GetString("Report_DisplayModeChart", resourceCulture);
            }
        }
        
        internal static string Report_DisplayModeTable {
            get {
                return ResourceManager.GetString("Report_DisplayModeTable", resourceCulture);
            }
        }
        
        internal static string Report_MemoryUtilization {
            get {
                return ResourceManager.GetString("Report_MemoryUtilization", resourceCulture);
            }
        }
        
        internal static string Report_Message_Active {
            get {
                return ResourceManager.GetString("Report_Message_Active", resourceCulture);
            }
        }
        
        internal static string Report_Message_Pause {
            get {
                return ResourceManager.GetString("Report_Message_Pause", resourceCulture);
            }
        }
        
        internal static string Report_ReponseTime {
            get {
                return ResourceManager.GetString("Report_ReponseTime", resourceCulture);
            }
        }
        
        internal static string Report_ReportDelete {
            get {
                return ResourceManager.GetString("Report_ReportDelete", resourceCulture);
            }
        }
        
        internal static string Report_ReportGeneratorBaseInfo {
            get {
                return ResourceManager.GetString("Report_ReportGeneratorBaseInfo", resourceCulture);
            }
        }
        
        internal static string Report_ReportGeneratorDelete {
            get {
                return ResourceManager.GetString("Report_ReportGeneratorDelete", resourceCulture);
            }
        }
        
        internal static string Report_WireErrorPacket {
            get {
                return ResourceManager.GetString("Report_WireErrorPacket", resourceCulture);
            }
        }
        
        internal static string Report_WireThroughputRX {
            get {
                return ResourceManager.GetString("Report_WireThroughputRX", resourceCulture);
            }
        }
        
        internal static string Report_WireThroughputTX {
            get {
                return ResourceManager.GetString("Report_WireThroughputTX", resourceCulture);
            }
        }
        
        internal static string Site_FileCompare_title {
            get {
                return ResourceManager.GetString("Site_FileCompare_title", resourceCulture);
            }
        }
        
        internal static string Site_FileManagement_title {
            get {
                return ResourceManager.GetString("Site_FileManagement_title", resourceCulture);
            }
        }
        
        internal static string Site_MacLocator_title {
            get {
                return ResourceManager.GetString("Site_MacLocator_title", resourceCulture);
            }
        }
        
        internal static string Site_Report_title {
            get {
                return ResourceManager.GetString("Site_Report_title", resourceCulture);
            }
        }
        
        internal static string Site_TrapMap_title {
            get {
                return ResourceManager.GetString("Site_TrapMap_title", resourceCulture);
            }
        }
        
        internal static string TrapMap_AddOIDRule {
            get {
                return ResourceManager.GetString("TrapMap_AddOIDRule", resourceCulture);
            }
        }
        
        internal static string TrapMap_BindingVariableOID {
            get {
                return ResourceManager.GetString("TrapMap_BindingVariableOID", resourceCulture);
            }
        }
        
        internal static string TrapMap_BindingVariableValue {
            get {
                return ResourceManager.GetString("TrapMap_BindingVariableValue", resourceCulture);
            }
        }
        
        internal static string TrapMap_EditOIDRule {
            get {
                return ResourceManager.GetString("TrapMap_EditOIDRule", resourceCulture);
            }
        }
        
        internal static string TrapMap_OIDDesc {
            get {
                return ResourceManager.GetString("TrapMap_OIDDesc", resourceCulture);
            }
        }
        
        internal static string TrapMap_OIDType {
            get {
                return ResourceManager.GetString("TrapMap_OIDType", resourceCulture);
            }
        }
        
        internal static string TrapMap_TrapOID {
            get {
                return ResourceManager.GetString("TrapMap_TrapOID", resourceCulture);
            }
        }
        
        internal static string TrapMap_ViewOIDRule {
            get {
                return ResourceManager.GetString("TrapMap_ViewOIDRule", resourceCulture);
            }
        }
    }
}
