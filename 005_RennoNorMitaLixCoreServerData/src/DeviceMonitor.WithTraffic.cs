/*
 * Adds sensor and traffic fields to the partial DeviceMonitor class and defines TrafficTemp, a
 * holder for two timed counter samples. PortTraffic and ErrorPacket keep a list of TrafficTemp
 * entries, each tagged with a Port. Wireless error packets, VLAN bytes and VLAN packets each keep
 * a single TrafficTemp.
 */
using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;
using System;
using System.Collections.Generic;

namespace RennoNor.MitaLix.CoreServerData
{
    public partial class DeviceMonitor
    {
        /// <summary>
        /// 设备基本状态
        /// </summary>
        [Obsolete]
        public DeviceRunStatus RunStatus { get; set; }
        /// <summary>
        /// 探头实时信息
        /// </summary>
        public List<BsonDocument> RealSensorInfo { get; set; }
        /// <summary>
        /// 实时端口流量
        /// </summary>
        public List<RealPortTraffic> RealPortTraffic { get; set; }
        /// <summary>
        /// 端口流量 - 用于速率统计，不可删除此属性。
        /// </summary>
        public List<TrafficTemp> PortTraffic { get; set; }

        /// <summary>
        /// 端口每秒错误数
        /// </summary>
        public List<TrafficTemp> ErrorPacket { get; set; }
        /// <summary>
        /// 无线错误包统计 - 用于速率统计，不可删除此属性。
        /// </summary>
        public TrafficTemp WirelessErrotPacket { get; set; }
        /// <summary>
        /// VLan字节 - 用于速率统计，不可删除此属性。
        /// </summary>
        public TrafficTemp VLanByte { get; set; }
        /// <summary>
        /// VLan包数 - 用于速率统计，不可删除此属性。
        /// </summary>
        public TrafficTemp VlanPacket { get; set; }

        /// <summary>
        /// D-View监控器本次巡检时间
        /// </summary>
        [BsonDateTimeOptions(Kind = DateTimeKind.Local)]
        public DateTime RealAccessTime { get; set; }
    }

    /// <summary>
    /// 用于计算速率，不可修改或删除
    /// </summary>
    public class TrafficTemp
    {
        public int Port { get; set; }
        /// <summary>
        /// Fields with suffix 1 and fields with suffix 2 form two samples, each made of a time plus
        /// transmitted and received totals held as double. Local kind means the driver returns
        /// these times converted to local time.
        /// </summary>
        [BsonDateTimeOptions(Kind = DateTimeKind.Local)]
        public DateTime ExecTime1 { get; set; }
        public double Transmitted1 { get; set; }
        public double Received1 { get; set; }
        /// <summary>
        /// Time of the second sample; together with ExecTime1 it gives the span between the two
        /// counter readings.
        /// </summary>
        [BsonDateTimeOptions(Kind = DateTimeKind.Local)]
        public DateTime ExecTime2 { get; set; }
        public double Transmitted2 { get; set; }
        public double Received2 { get; set; }
    }
}
