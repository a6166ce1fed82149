using System;
using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// 堆叠设备信息集合
    /// </summary>
    [DataContract()]
    public class StackInfo
    {
        /// <summary>
        /// Id
        /// </summary>
        [DataMember()]
        public string _id { get; set; }

        /// <summary>
        /// 设备id
        /// </summary>
        [DataMember()]
        public string DeviceID { get; set; }

        /// <summary>
        /// index
        /// </summary>
        [DataMember()]
        public int Index { get; set; }

        /// <summary>
        /// 设备类型
        /// </summary>
        [DataMember()]
        public string DeviceType { get; set; }

        /// <summary>
        /// 端口开始
        /// </summary>
        [DataMember()]
        public int StartPort { get; set; }

        /// <summary>
        /// 设备端口个数
        /// </summary>
        [DataMember()]
        public int NumberOfPorts { get; set; }
    }
}
