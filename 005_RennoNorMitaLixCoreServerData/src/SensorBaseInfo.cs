using System.Xml.XPath;
using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// 传感器基本信息(主要用于汇总的进度管理)
    /// </summary>
    [DataContract]
    public class SensorBaseInfo
    {
        /// <summary>
        /// Progress record for one sensor of one device.
        /// </summary>
        [DataMember]
        public string _id { get; set; }
        /// <summary>
        /// 设备ID
        /// </summary>
        [DataMember]
        public string DeviceID { get; set; }
        /// <summary>
        /// 父节点，用于查看单个device下的传感器
        /// </summary>
        [DataMember]
        public string UsrGrpId { get; set; }
        /// <summary>
        /// 传感器的类型
        /// </summary>
        [DataMember]
        public SensorType SensorType { get; set; }
        /// <summary>
        /// 传感器ID
        /// </summary>
        [DataMember]
        public string SensorId { get; set; }
        /// <summary>
        ///  是否完成过一轮
        /// </summary>
        [DataMember]
        public bool IsOpen { get; set; }
    }
}
