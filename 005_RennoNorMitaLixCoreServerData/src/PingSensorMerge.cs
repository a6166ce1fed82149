using MongoDB.Driver;
using MongoDB.Bson;
using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// Ping Sensor合併資料類
    /// </summary>
    [DataContract]
    public class PingSensorMerge : Sensor
    {
        /// <summary>
        /// Ping主機回應時間最大值
        /// </summary>
        [DataMember]
        public int ResponseTimeMax { set; get; }
        /// <summary>
        /// Ping主機回應時間最小值
        /// </summary>
        [DataMember]
        public int ResponseTimeMin { set; get; }
        /// <summary>
        /// Ping主機回應時間平均值
        /// </summary>
        [DataMember]
        public double ResponseTimeAvg { set; get; }
        /// <summary>
        /// 傳送封包
        /// </summary>
        [DataMember]
        public int PingCount { set; get; }
        /// <summary>
        /// Ping主機回應成功的次數
        /// </summary>
        [DataMember]
        public int OnlineCount { set; get; }
        /// <summary>
        /// 合併方式
        /// </summary>
        [DataMember]
        public MergeType MergeMode { set; get; }
    }
}
