/*
 * Holds the shared values that other server-data code reads directly, with no state or behavior of
 * its own. They cover license timing, sensor type and parameter names, event message format
 * strings, monitor-profile XML names, wireless and device class labels, and configuration-log
 * action words.
 */
using System;  

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// Members are either const or static readonly. A const value is copied into calling code when
    /// that code is built, so changing one means rebuilding those callers. A static readonly value
    /// is read at run time.
    /// </summary>
    public class Constant
    {
        /// <summary>
        /// CoreLicense valid time
        /// </summary>
        public const int LKConnectErrorExpireHours = 72;
        /// <summary>
        /// Counted in days, unlike LKConnectErrorExpireHours above, which is in hours.
        /// </summary>
        public const int LKExpireAlarmDays = 30;

        /// <summary>
        /// UnProfile sensor default interval
        /// </summary>
        public const int DEFAULT_SENSOR_INTERVAL = 60;

        /// <summary>
        /// Window internal ping
        /// </summary>
        public const string INTERNAL_PING = "Internal_Default";

        /// <summary>
        /// These are sensor type names. The Ping, CPU load, CPU idle and free memory types each
        /// have a matching Sensor_Parameter name below; for example, Sensor_Ping reports
        /// ResponseTime.
        /// </summary>
        public static readonly string Sensor_Ping = "Sensor_Ping";

        public static readonly string Sensor_Port = "Sensor_Port";

        public static readonly string Sensor_CPULoadPercent = "Sensor_CPULoadPercent";

        public static readonly string Sensor_CPUIdlePercent = "Sensor_CPUIdlePercent";

        public static readonly string Sensor_MemoryFreeReal = "Sensor_MemoryFreeReal";

        public static readonly string Sensor_SNMP = "Sensor_SNMP";

        public static readonly string Sensor_DeviceInfo = "Sensor_DeviceInfo";

        public static readonly string Sensor_Custom = "Sensor_Custom";

        public static readonly string Sensor_Parameter_Ping = "ResponseTime";

        public static readonly string Sensor_Parameter_CPULoadPercent = "CPULoadPercent";

        public static readonly string Sensor_Parameter_CPUIdlePercent = "CPUIdlePercent";

        public static readonly string Sensor_Parameter_MemoryFreeReal = "MemoryFreeReal";

        public static readonly string Cause_Success = "Success";

        public static readonly string LkAgentErrorMsg = "LicenseAgentError";
        public static readonly string LKAgentInfo = "AgentInfo";

        /// <summary>
        /// Uses placeholders {0} to {4}, so string.Format needs five arguments. The port variant
        /// below adds {5} for the triggered port.
        /// </summary>
        public static readonly string EVENT_DETAIL_INFO = "{0} {1} {2}{3} for {4} Times";
        public static readonly string EVENT_DETAIL_INFO_PORT = "{0} {1} {2}{3} for {4} Times.Triggered Port:{5}";
        /// <summary>
        /// Refers to {0}, {1} and {3} but not {2}, so string.Format still needs at least four
        /// arguments or it throws FormatException.
        /// </summary>
        public static readonly string EVENT_DETAIL_INFO_Trap = "{0}{1} match {3}";

        public static readonly int REBOOT_WAIT_SECOND = 90;

        /// <summary>
        /// Monitor Policy Constants
        /// </summary>
        public static readonly string Profile_DataControl_Prefix = "_PageData";
        public static readonly string Profile_RootNode_Name = "Device";
        /// <summary>
        /// The path starts with Profile_RootNode_Name, so renaming the root node means changing
        /// this path too.
        /// </summary>
        public static readonly string Profile_XMLPath = "Device/Profile";
        public static readonly string PROFILE_DBNULL = "DBNull";

        /// <summary>
        /// wirless lan protocol
        /// </summary>
        public const string WirPtl802A = "IEEE 802.11a";
        public const string WirPtl802G = "IEEE 802.11g";
        public const string WirPtl802N = "IEEE 802.11n";
        public const string WirPtl802AN = "IEEE 802.11a/n";
        public const string WirPtl802BG = "IEEE 802.11b/g";
        public const string WirPtl802BGN = "IEEE 802.11b/g/n";

        public const string DevL1Class_AP = "AP";
        public const string DevL1Class_Router = "Router";
        public const string DevL1Class_UniSwt = "Unified Switch";
        public const string DevL1Class_WilCtl = "Wireless Controller";
        public const string DevL1Class_Switch = "Switch";
        public const string DevL1Class_Firewall = "Firewall";
        public const string DevL1Class_Camera = "Camera";
        public const string DevL1Class_Storage = "Storage";
        public const string DevL1Class_Gateway = "Gateway";
        public const string DevL1Class_Others = "Others";


        public const string WirlAuthen_Open = "Open";
        public const string WirlAuthen_WEP = "WEP";
        public const string WirlAuthen_WPA = "WPA/WPA2";
        public const string WirlAuthen_8021X = "802.1x";
        
        #region Configuration Log keyword
        public const string LogAction_Create = "Create";
        public const string LogAction_Edit = "Edit";
        /// <summary>
        /// Several log actions share the same text, such as removing an account or a device from a
        /// workspace, so the logged word alone does not tell them apart.
        /// </summary>
        public const string LogAction_RemoveAccountFromWS = "Remove from Workspace";
        public const string LogAction_RemoveDeviceFromLabel = "Remove from Label";
        public const string LogAction_RemoveDeviceFromWS = "Remove from Workspace";
        public const string LogAction_AppendDeviceToWS = "Assign to Workspace";
        public const string LogAction_AppendDeviceToLabel = "Assign to Label";
        public const string LogAction_AppendAccountToWS = "Assign to Workspace";
        public const string LogAction_Delete = "Delete";
        public const string LogAction_Pause = "Pause";
        public const string LogAction_Stop = "Stop";
        public const string LogAction_Start = "Start";
        public const string LogAction_Activate = "Activate";
        public const string LogAction_ReActivate = "ReActivate";
        public const string LogAction_Deactivate = "DeActivate";
        public const string LogAction_Disable = "Disable";
        public const string LogAction_Login = "Login";
        public const string LogAction_Logout = "Logout";
        public const string LogAction_Discover = "Discover";
        public const string LogAction_Manage = "Manage";
        public const string LogAction_Unmanage = "Unmanage";

        #endregion
        public const string RegisterKey = "CoreRegisterInfo";
        /// <summary>
        /// A single omega character; any code that joins and splits on it must use this same
        /// string.
        /// </summary>
        public const string SplitMark = "ω";
        public const string LocalProbe = "local";
        public const string CoreLKStatus = "CoreLKStatus";
    }
}
