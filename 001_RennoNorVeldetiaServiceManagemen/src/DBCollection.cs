/*
 * Sorts MongoDB collection names into named lists by data area, so that code handling one area of
 * data can use a fixed set of names. The prefixes base_, info_, data_ and temp split the lists
 * into broad groups. Some entries come from TableName constants in the imported CoreServerData
 * namespace, so their actual names are defined there. Every list is a public static field set up
 * before first use, and all callers share the same instance, so adding or removing an entry
 * changes it for the whole program.
 */
using RennoNor.MitaLix.CoreServerData;
using System.Collections.Generic;

namespace RennoNor.Veldetia.ServiceManagementTool
{
    /// <summary>
    /// For the classification of collections.
    /// </summary>
    public class DBCollection
    {
        #region [ 一級目錄 ]

        /// <summary>
        /// system.js and system.users are MongoDB system collections, holding stored server-side
        /// JavaScript and database user definitions.
        /// </summary>
        public static List<string> base_Collections = new List<string>()
        {
            "Bas_CommonData",
            "Bas_Template",
            "Bas_R_Module_Template",
            "Bas_DeviceIdentify",
            "Custom_Template",
            "Cor_ClusterInfo",
            "Trap_Map",
            "system.js",
            "system.users",
        };

        public static List<string> base_probeCollections = new List<string>()
        {
            "Prb_Probe",
            "Prb_DiscoverPara",
            "Prb_Session",
            "Prb_Queue",
        };

        /// <summary>
        /// Mixes Snr_ and Evt_ names, so a name's prefix does not decide which list it belongs to;
        /// the lists themselves define the sets.
        /// </summary>
        public static List<string> base_sensorCollections = new List<string>()
        {
            "Snr_BaseInfo",
            "Evt_R_Device_EventProfile",
            "Evt_EventProfile",
            "Evt_EventSetting",
            "Evt_R_EventProfile_EventSetting",
        };
        /// <summary>
        /// Ust_OpenIDRelation sits among the Usr_ names, so a filter on the Usr_ prefix alone would
        /// not select this whole list.
        /// </summary>
        public static List<string> base_userCollections = new List<string>()
        {
            "Usr_UserGroup",
            "Usr_Account",
            "Usr_AccountRight",
            "Usr_R_Device_UserGroup",
            "Usr_R_EvtPro_UserGroup",
            "Usr_Config",
            "Usr_OpenIDProvider",
            "Ust_OpenIDRelation",
            "Usr_Session",
            "Usr_AccessHistory",
            "Usr_APPKey",
        };

        /// <summary>
        /// Thirteen device information collections; Snr_Chassis_Nmscard_Info is listed here with
        /// the Dvc_ names.
        /// </summary>
        public static List<string> info_devCollections = new List<string>()
        {
            "Dvc_Asset",
            "Dvc_Permanent",
            "Snr_Chassis_Nmscard_Info",
            "Dvc_APSysInfo",
            "Dvc_SwitchSysInfo",
            "Dvc_WLSwitchSysInfo",
            "Dvc_BaseSysInfo",
            "Dvc_DeviceGroup",
            "Dvc_R_Device_Group",
            "Dvc_CustomIndentify",
            "Dvc_VPLSInfo",
            "Dvc_OSPFInfo",
            "Dvc_OSPFIfName",
        };
 
        /// <summary>
        /// Mixes Topo_ and Tpo_ names and one Snr_ entry; data_topoCollections holds further Topo_
        /// names, so topology data spans both lists.
        /// </summary>
        public static List<string> info_topoCollections = new List<string>()
        {
            "Topo_Config",
            "Tpo_Topology",
            "Tpo_TopoNode",
            "Tpo_NetLink",
            "Snr_InterfaceInfo",
        };

        /// <summary>
        /// The last entry comes from TableName.PanelDevRelation_Monitor, whose string is defined in
        /// CoreServerData.
        /// </summary>
        public static List<string> info_panelCollections = new List<string>()
        {   "Pnl_Canvas",
            "Pnl_Rank",
            "Pnl_R_Rank_Canvas",
            TableName.PanelDevRelation_Monitor
        };
        public static List<string> info_dashboardCollections = new List<string>()
        {
            "Dsh_RegionPosition",
            "Dsh_Dashboard",
            "Dsh_Widget",
        };

        /// <summary>
        /// Snr_EmailCode is grouped with the Email_ collections here.
        /// </summary>
        public static List<string> info_emailCollections = new List<string>()
        {
            "Snr_EmailCode",
            "Email_SMTPServer",
            "Email_AlertSetting",
            "Email_RuleLables",
            "Email_Notification",
            "Email_R_Notification_Task",
        };
      
        /// <summary>
        /// Holds a single collection; the report result collections are in data_reportCollections.
        /// </summary>
        public static List<string> info_reportCollections = new List<string>()
        {
            "Rpt_ReportInfo",
        };

        public static List<string> data_devCollections = new List<string>()
        {
            "Snr_LACPInfo",
            "Snr_PortInterface",
            "Snr_PriPort_Interface",
            "Snr_Stack_Info",
            "Snr_POE",
            "Dvc_APManage",
            "Snr_Cluster_Info",
            "Snr_Wireless_Info",
        };
        /// <summary>
        /// Only the _Syslog and _Trap variants of Evt_EventSetting are here; Evt_EventSetting
        /// itself is in base_sensorCollections.
        /// </summary>
        public static List<string> data_evtCollections = new List<string>()
        {
            "Evt_EventInfo",
            "Evt_EventHistory",
            "Evt_EventSetting_Syslog",
            "Evt_EventSetting_Trap",
            "Evt_DeviceEvent",
            "Evt_SendEventData",
        };

        /// <summary>
        /// Most metrics appear as a set of four with _Real, _HalfHour, _TwoHour and _Day suffixes.
        /// The exceptions are the WirelessClientStatic set, which uses _RealTime, the _Info
        /// collections, and single entries such as Snr_Temprature_Real. The list therefore cannot
        /// be rebuilt from base names and suffixes alone.
        /// </summary>
        public static List<string> data_sensorCollections = new List<string>()
        {
            "Snr_CPULoadPercent_Real",
            "Snr_CPULoadPercent_HalfHour",
            "Snr_CPULoadPercent_TwoHour",
            "Snr_CPULoadPercent_Day",

            "Snr_MemoryFree_Real",
            "Snr_MemoryFree_HalfHour",
            "Snr_MemoryFree_TwoHour",
            "Snr_MemoryFree_Day",

            "Snr_ModemTemperature_Real",
            "Snr_ModemTemperature_HalfHour",
            "Snr_ModemTemperature_TwoHour",
            "Snr_ModemTemperature_Day",

            "Snr_Ping_Real",
            "Snr_Ping_HalfHour",
            "Snr_Ping_TwoHour",
            "Snr_Ping_Day",

            "Snr_PortTraffic_Real",
            "Snr_PortTraffic_HalfHour",
            "Snr_PortTraffic_TwoHour",
            "Snr_PortTraffic_Day",

            "Snr_SIMTraffic_Real",
            "Snr_SIMTraffic_HalfHour",
            "Snr_SIMTraffic_TwoHour",
            "Snr_SIMTraffic_Day",

            "Snr_Custom_Real",
            "Snr_Custom_HalfHour",
            "Snr_Custom_TwoHour",
            "Snr_Custom_Day",

            "Snr_WirelessAP_Real",
            "Snr_WirelessAP_HalfHour",
            "Snr_WirelessAP_TwoHour",
            "Snr_WirelessAP_Day",
            "Snr_WirelessClient_Info",
            "Snr_WirelessClientStatic_Info",
            "Snr_WirelessClientStatic_RealTime",
            "Snr_WirelessClientStatic_HalfHour",
            "Snr_WirelessClientStatic_TwoHour",
            "Snr_WirelessClientStatic_Day",

            "Snr_WirelessClient_Real",
            "Snr_WirelessClient_HalfHour",
            "Snr_WirelessClient_TwoHour",
            "Snr_WirelessClient_Day",

            "Snr_WLANByte_Real",
            "Snr_WLANByte_HalfHour",
            "Snr_WLANByte_TwoHour",
            "Snr_WLANByte_Day",

            "Snr_WLANPacket_Real",
            "Snr_WLANPacket_HalfHour",
            "Snr_WLANPacket_TwoHour",
            "Snr_WLANPacket_Day",

            "Snr_WLErrorPacket_Real",
            "Snr_WLErrorPacket_HalfHour",
            "Snr_WLErrorPacket_TwoHour",
            "Snr_WLErrorPacket_Day",

            "Snr_ErrorPacket_Real",
            "Snr_ErrorPacket_HalfHour",
            "Snr_ErrorPacket_TwoHour",
            "Snr_ErrorPacket_Day",

            "Snr_DeviceTraffic_Real",
            "Snr_DeviceTraffic_HalfHour",
            "Snr_DeviceTraffic_TwoHour",
            "Snr_DeviceTraffic_Day",
            "Cor_Performance_Real",
            "Cor_Performance_HalfHour",
            "Cor_Performance_TwoHour",
            "Cor_Performance_Day",
            "Snr_Chassis_Slot_Info",
            "Snr_Chassis_Power_Info",
            "Snr_Temprature_Real",
        };
        /// <summary>
        /// Snr_Trap is paired with its user-group relation collection; data_syslogCollections has
        /// the same two-part shape for syslog.
        /// </summary>
        public static List<string> data_trapCollections = new List<string>()
        {
            "Snr_Trap",
            "Snr_R_Trap_UsrGrp",
        };
        public static List<string> data_syslogCollections = new List<string>()
        {
            "Snr_SysLog",
            "Snr_R_Syslog_UsrGrp",
        };
        /// <summary>
        /// Thirteen managed access point collections covering statistics, status, profiles and
        /// discovery settings by IP and VLAN.
        /// </summary>
        public static List<string> data_mngAPCollections = new List<string>()
        {
            "Snr_MngAP_Statistics",
            "Snr_MngAP_Status",
            "Snr_MngAP_Radio_Statistics",
            "Snr_MngAP_Radio_Status",
            "Snr_MngAP_VAP_Statistics",
            "Snr_MngAP_VAP_Status",
            "Snr_MngAP_Wireless",
            "Snr_RougeAP_Info",
            "Snr_MngAP_Profile",
            "Snr_MngAP_CanMnged",
            "Snr_MngAP_VaildAPState",
            "Snr_DiscoverAPConfig_IP",
            "Snr_DiscoverAPConfig_Vlan",
        };

        /// <summary>
        /// Temp_Task_Result is kept with the task data here rather than in tempCollections.
        /// </summary>
        public static List<string> data_taskCollectons = new List<string>()
        {
            "Temp_Task_Result",
            "Tsk_TaskInfo",
            "Tsk_Outcome",
            "Tsk_OtcDetail",
            "Tsk_R_Device_Task",
            "Tsk_BackupProfile",
            "Tsk_Profile",
            "Tsk_BakProfile",
            "Tsk_ExecProfile",
            "Tsk_ProfileLevel",
            "Tsk_Script",
            "Tsk_BakScript",
            "Tsk_Firmware",
            "Tsk_ConfigBackup",
            "Tsk_DeviceBackupRecord",
            "Tsk_FirmwareUpgradeRecord",
            "Tsk_R_Task_Probe",
            "Tsk_Schedule_Outcome",
            "Tsk_Schedule_Expire",
            "Tsk_Second"
        };
 
        public static List<string> data_topoCollections = new List<string>()
        {
             "Snr_FDBInfo",
             "Topo_Dot1dBasePort",
             "Topo_Dot3adAggPort",
             "Topo_Dot1dStpPort",
             "Topo_LLdpPortNum",
             "Topo_LLdpLinkInfo",
        };

        public static List<string> data_logCollections = new List<string>()
        {
            "Log_Datagram",
            "Log_SystemLog"
        };

        public static List<string> data_reportCollections = new List<string>()
        {
            "Rpt_ReportResultInfo",
            "Rpt_ResultDataInfo",
            "Rpt_SensorData",
            "Rpt_PortTrafficData",
            "Rpt_SyslogData"
        };

        /// <summary>
        /// fs.files and fs.chunks are the two collections of MongoDB's default GridFS bucket:
        /// fs.files holds each file's metadata and fs.chunks its content. Both must be kept
        /// together for stored files to be readable.
        /// </summary>
        public static List<string> data_fileCollections = new List<string>()
        {
            "File_Management",
            "fs.chunks",
            "fs.files"
        };

        /// <summary>
        /// Six of the eight entries are TableName constants defined in CoreServerData; TempLK and
        /// Timeout_Log are literal names.
        /// </summary>
        public static List<string> tempCollections = new List<string>()
        {
            TableName.DevInfo_Monitor,
            TableName.ClientOrglTraffic_Monitor,
            TableName.SensorName_Monitor,
            TableName.UsrGrpName_Monitor,
            TableName.UsrLogin_Monitor,
            TableName.PBSN_Monitor,
            "TempLK",
            "Timeout_Log"
        };
        #endregion
    }
}
