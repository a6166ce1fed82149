using System.Collections.Generic;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// Forwarding table entry: the MAC addresses learned on one port of one device. It has no
    /// DataContract, so it is not part of the data contract serialization.
    /// </summary>
    public class FDBInfo
    {
        /// <summary>
        /// Id，主键
        /// </summary>
        public string _id { get; set; }
        /// <summary>
        /// 设备ID
        /// </summary>
        public string DevId { get; set; }
        /// <summary>
        /// 设备IP
        /// </summary>
        public string DevIP { get; set; }
        /// <summary>
        /// MAC地址列表
        /// </summary>
        public List<string> MAC { get; set; }
        /// <summary>
        /// 端口
        /// </summary>
        public int Port { get; set; }
    }
}
