using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// Cellular modem and SIM status as read from the device. Every field is kept as a string,
    /// signal figures such as RSSI, RSRP and RSRQ included, so any parsing or unit conversion is
    /// left to the code reading them.
    /// </summary>
    [DataContract]
    public class CellularInformation
    {
        /// <summary>
        /// stat_SIM使用状态
        /// </summary>
        [DataMember]
        public string StatSIMUseStatus { get; set; }
        /// <summary>
        /// Sim卡状态
        /// </summary>
        [DataMember]
        public string ModemSIMStatus { get; set; }
        /// <summary>
        ///   Sim注册状态
        /// </summary>
        [DataMember]
        public string SimReStatSIMNetProStatus { get; set; }

        /// <summary>
        ///  GPS快照
        /// </summary>
        [DataMember]
        public string StatGPSPositioninfo { get; set; }

        /// <summary>
        /// 系统时间
        /// </summary>
        [DataMember]
        public string StatSystemInfoTimeZone { get; set; }

        /// <summary>
        /// 模块卡槽号
        /// </summary>
        [DataMember]
        public string ModemCardInfo { get; set; }

        /// <summary>
        /// Sim卡信号强度
        /// </summary>
        [DataMember]
        public string ModemSignalStrength { get; set; }

        /// <summary>
       ///服务类型
        /// </summary>
        [DataMember]
        public string ModemServiceType { get; set; }

        /// <summary>
        /// MCC
        /// </summary>
        [DataMember]
        public string ModemMCC { get; set; }

        /// <summary>
        /// MNC
        /// </summary>
        [DataMember]
        public string ModemMNC { get; set; }
        /// <summary>
        /// LAC
        /// </summary>
        [DataMember]
        public string ModemLAC { get; set; }

        /// <summary>
        /// 小区ID
        /// </summary>
        [DataMember]
        public string ModemCellID { get; set; }

        /// <summary>
        /// RSSI
        /// </summary>
        [DataMember]
        public string ModemRSSI { get; set; }

        /// <summary>
        /// IMSI
        /// </summary>
        [DataMember]
        public string ModemIMSI { get; set; }

        /// <summary>
        ///  SMSC
        /// </summary>
        [DataMember]
        public string ModemSMSC { get; set; }
        /// <summary>
        ///  模块固件版本
        /// </summary>
        [DataMember]
        public string ModemFWVersion { get; set; }

        /// <summary>
        /// SIM卡注册状态
        /// </summary>
        [DataMember]
        public string SimRegisterStatus { get; set; }

        /// <summary>
        /// IMEI
        /// </summary>
        [DataMember]
        public string ModemIMEI { get; set; }

        /// <summary>
        /// RSRP
        /// </summary>
        [DataMember]
        public string ModemRSRP { get; set; }

        /// <summary>
        /// RSRQ
        /// </summary>
        [DataMember]
        public string ModemRSRQ { get; set; }

    }
}
