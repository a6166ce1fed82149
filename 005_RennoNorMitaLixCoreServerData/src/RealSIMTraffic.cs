/*
 * Describes one SIM traffic sample: its time, whether the SIM is in an effective state, its
 * interface index, and its downlink and uplink totals. A subclass adds the SIM name. KnownType on
 * the base lets DataContract serialization carry the subclass through members typed as the base,
 * and ExecTime is read back from MongoDB as local time.
 */
using System;
using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// SIM卡实时数据
    /// </summary>
    [DataContract]
    [KnownType(typeof(RealSIMTrafficInfo))]
    public class RealSIMTraffic
    {
        /// <summary>
        /// 数据时间
        /// </summary>   
        [DataMember]
        [MongoDB.Bson.Serialization.Attributes.BsonDateTimeOptions(Kind = DateTimeKind.Local)]
        public DateTime ExecTime { get; set; }
        
        /// <summary>
        /// SIM卡连接状态，用于指示当前SIM卡的状态是可连接的还是不可连接的，及其状态中是否存在报错。 
        /// </summary>

        [DataMember]
        public bool IsEffective { get; set; }

        /// <summary>
        /// 接口索引
        /// </summary>
        [DataMember]
        public int ifIndex { get; set; }

        /// <summary>
        /// 某一时刻此SIM卡的总的下行流量的字节数值。根据归一化方法得到最终值。
        /// </summary>
        [DataMember]
        public double  StatSIMTotalDL { get; set; }

        /// <summary>
        /// 某一时刻此SIM卡的总的上行流量的字节数值。根据归一化方法得到最终值。
        /// </summary>
        [DataMember]
        public double StatSIMTotalUL { get; set; }

    }
    [DataContract]
    public class RealSIMTrafficInfo : RealSIMTraffic
    {   

        /// <summary>
        /// 接口名称
        /// </summary>
        [DataMember]
        public string SIMName { get; set; }

        
    }
}
