using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServer
{
    /// <summary>
    /// One port's SNMP interface data for WCF transfer.
    /// </summary>
    [DataContract]
    public class DevicePortInfo
    {
        /// <summary>
        /// 端口索引
        /// </summary>
        [DataMember]
        public int ifIndex { get; set; }
        /// <summary>
        /// 端口说明
        /// </summary>
        [DataMember]
        public string ifAlias { get; set; }
        /// <summary>
        /// 端口描述
        /// </summary>
        [DataMember]
        public string ifDescr { get; set; }
        /// <summary>
        /// MAC地址
        /// </summary>
        [DataMember]
        public string ifPhysAddress { get; set; }
        /// <summary>
        /// 管理状态:up(1), down(2), testing(3)值为1[端口可用, 2[端口不可用, 3[端口处于测试状态
        /// </summary>
        [DataMember]
        public int ifAdminStatus { get; set; }
        /// <summary>
        /// 操作状态:up(1), down(2), testing(3),unknown(4), dormant(5), notPresent(6), lowerLayerDown(7)
        ///值为1[端口可用
        ///值为2[端口不可用
        ///值为3[端口处于测试状态
        ///值为4[端口不能定义为up/down状态, 如1个逻辑端口
        ///值为5[端口随外部事件不能进行数据传输
        ///值为6[接口所在的卡无效, 端口不存在
        ///值为7[接口当前因底层接口down应终止转发数据
        /// </summary>
        [DataMember]
        public int ifOperStatus { get; set; }
        /// <summary>
        /// 端口名称
        /// </summary>
        [DataMember]
        public string ifName { get; set; }
        /// <summary>
        /// 端口流量
        /// </summary>
        [DataMember]
        public long ifSpeed { get; set; }
        /// <summary>
        /// Kept as a string, so no time arithmetic is done on it here.
        /// </summary>
        [DataMember]
        public string ifLastChange { get; set; }
        /// <summary>
        /// Held as an int rather than bool.
        /// </summary>
        [DataMember]
        public int ifConnectorPresent { get; set; }
        /// <summary>
        /// 端口输入总字节数
        /// </summary>
        [DataMember]
        public double ifInOctets { get; set; }
        /// <summary>
        /// 端口输出总字节数
        /// </summary>
        [DataMember]
        public double ifOutOctets { get; set; }
        /// <summary>
        /// 输入单播包数
        /// </summary>
        [DataMember]
        public double ifHCInUcastPkts { get; set; }
        /// <summary>
        /// 输出单播包数
        /// </summary>
        [DataMember]
        public double ifHCIOutUcastPkts { get; set; }
        /// <summary>
        /// 输入多播包数
        /// </summary>
        [DataMember]
        public double ifHCInMulticastPkts { get; set; }
        /// <summary>
        /// 输出多播包数
        /// </summary>
        [DataMember]
        public double ifHCOutMulticastPkts { get; set; }
        /// <summary>
        /// Input broadcast packet count.
        /// </summary>
        [DataMember]
        public double ifHCInBroadcastPkts { get; set; }
        /// <summary>
        /// Output broadcast packet count.
        /// </summary>
        [DataMember]
        public double ifHCOutBroadcastPkts { get; set; }
        /// <summary>
        /// Inbound packets discarded.
        /// </summary>
        [DataMember]
        public double ifInDiscards { get; set; }
        /// <summary>
        /// Outbound packets discarded.
        /// </summary>
        [DataMember]
        public double ifOutDiscards { get; set; }
        /// <summary>
        /// Error-disabled state of the port; DisableReason gives the cause text.
        /// </summary>
        [DataMember]
        public int ErrorDisabled { get; set; }
        [DataMember]
        public string DisableReason { get; set; }
    }
}
