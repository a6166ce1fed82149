using System;
using MongoDB.Bson.Serialization.Attributes;
using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// 任务执行结果
    /// 每次任务都会记录一次结果
    /// 若是轮循任务可用于查看同一个设备每次轮循成功或失败
    /// 也可统计某个任务的情况
    /// </summary>
    [DataContract]
    public partial class TaskOutcome
    {
        /// <summary>
        /// 结果Id
        /// </summary>
        [DataMember]
        public string _id { get; set; }
        /// <summary>
        /// 对应任务Id
        /// </summary>
        [DataMember]
        public string TaskId { get; set; }
        /// <summary>
        /// 记录时间
        /// </summary>
        [DataMember]
        public long ScheduleTick { get; set; }
        /// <summary>
        /// 任务类别(对应：'任务模板ID'+'设备ID'+'传感器ID'+'任务类别')
        /// </summary>
        [DataMember]
        public TaskKind Kind { get; set; }
        /// <summary>
        /// 任务整体执行状态
        /// </summary>
        [DataMember]
        public TaskOutcomeStatus Status { get; set; }
        /// <summary>
        /// 设备总数
        /// </summary>
        public int DevCount { get; set; }
        /// <summary>
        /// 成功总数
        /// </summary>
        public int SuccessCount { get; set; }
        /// <summary>
        /// 失败总数
        /// </summary>
        public int FailCount { get; set; }
        /// <summary>
        /// 是否最近一次执行结果
        /// </summary>
        public bool Last { get; set; }
    }


    /// <summary>
    /// 任务执行记录
    /// </summary>
    [DataContract]
    public class SimpleTaskOutcome
    {
        /// <summary>
        /// 结果Id
        /// </summary>
        [DataMember]
        public string _id { get; set; }
        /// <summary>
        /// 对应任务Id
        /// </summary>
        [DataMember]
        public string TaskId { get; set; }
        /// <summary>
        /// 任务类别
        /// </summary>
        [DataMember]
        public TaskKind TaskKind { get; set; }
        /// <summary>
        /// 设备ID
        /// </summary>
        [DataMember]
        public string DevId { get; set; }
        /// <summary>
        /// 设备IP地址
        /// </summary>
        [DataMember]
        public string DevIP { get; set; }
        /// <summary>
        /// 设备名称
        /// </summary>
        [DataMember]
        public string DevName { get; set; }
        /// <summary>
        /// 执行时间
        /// </summary>
        [DataMember]
        [BsonDateTimeOptions(Kind = DateTimeKind.Local)]
        public DateTime ExecTime { get; set; }
        /// <summary>
        /// 任务整体执行状态
        /// </summary>
        [DataMember]
        public bool Success { get; set; }
    }
}
