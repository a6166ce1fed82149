/*
 * Data contracts for sensor-related records: merged per-port traffic figures, a temporary task
 * record and a telnet status result. DataContract and DataMember mark what the
 * DataContractSerializer includes, and the MongoDB attribute on TempTask.CreateTime sets how that
 * date is read back.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using MongoDB.Bson.Serialization.Attributes;
using MongoDB.Driver;
using MongoDB.Driver.Builders;
using RennoNor.MitaLix.Common.Tools;


namespace RennoNor.MitaLix.CoreServerData
{
    [DataContract]
    //端口统计量
    public class PortTrafficSensorMerge : Sensor
    {
        //端口索引
        [DataMember]
        public int ifIndex { get; set; }
        //插入8个数据
        [DataMember]
        //接收总量
        public double ifInOctetsSum { get; set; }
        [DataMember]
        //发送总量
        public double ifOutOctetsSum { get; set; }
        [DataMember]
        //最大接收速度
        public double ReceivedSpeedMax { get; set; }
        [DataMember]
        //最小接收速度
        public double ReceivedSpeedMin { get; set; }
        [DataMember]
        //平均接收速度
        public double ReceivedSpeedAvg { get; set; }
        [DataMember]
        //最大发送速度
        public double TransmittedSpeedMax { get; set; }
        [DataMember]
        //最小发送速度
        public double TransmittedSpeedMin { get; set; }
        [DataMember]
        //平均发送速度
        public double TransmittedSpeedAvg { get; set; }
        [DataMember]
        public MergeType MergeMode { get; set; }

    }

    [DataContract]
    public class TempTask
    {
        /// <summary>
        /// A property named _id is mapped by the MongoDB driver's conventions to the document's id
        /// field.
        /// </summary>
        [DataMember]
        public string _id { get; set; }
        [DataMember]
        public string SensorId { get; set; }
        [DataMember]
        public string DevId { get; set; }
        [DataMember]
        public string TaskId { get; set; }
        [DataMember]
        public string UsrGrpId { get; set; }
        /// <summary>
        /// Kind Local makes the MongoDB driver convert the stored UTC value to local time when
        /// reading.
        /// </summary>
        [DataMember]
        [BsonDateTimeOptions(Kind = DateTimeKind.Local)]
        public DateTime CreateTime { get; set; }
        [DataMember]
        public TaskState State { get; set; }
        /// <summary>
        /// 任务生效时间范围
        /// </summary>
        [DataMember]
        public EffectPeriod TaskEffect { get; set; }
        /// <summary>
        /// 任务种类（系统缺省任务或用户自定义任务）
        /// </summary>
        [DataMember]
        public TaskKind Kind { get; set; }
        /// <summary>
        /// 传感值类型（大于某个值，等于，小于等值）
        /// </summary>
        [DataMember]
        public EventValueType ValueType { get; set; }
        /// <summary>
        /// Nullable, so a record can hold no result as well as true or false.
        /// </summary>
        [DataMember]
        /// <summary>
        /// 传感器判断是否触发事件
        /// </summary>
        public bool? IsEffective { get; set; }
        [DataMember]
        /// <summary>
        /// 记录一次传感器执行任务的结果
        /// </summary>
        public string TaskResult { get; set; }


    }

    //查询远程登陆状态实体类
    public class TelnetStatusEntity
    {
        /// <summary>
        /// Both fields are nullable, so a missing status or port stays distinct from false or zero.
        /// </summary>
        public bool? TelnetStatus { get; set; }

        public int? Port { get; set; }


    }
}
