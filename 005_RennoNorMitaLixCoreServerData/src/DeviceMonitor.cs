using System.Collections.Generic;
using MongoDB.Bson.Serialization.Attributes;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// 监控 - 设备
    /// </summary>
    public partial class DeviceMonitor
    {
        public string _id { set; get; }

        /// <summary>
        /// DeviceId
        /// </summary>
        public string DevId { set; get; }

        /// <summary>
        /// 满足条件的上报序列号
        /// </summary>
        public string PBSN { set; get; }

        /// <summary>
        /// 由此序列号群判断上报的序列号合法
        /// </summary>
        public List<string> PBSNs { set; get; }
    }
}
