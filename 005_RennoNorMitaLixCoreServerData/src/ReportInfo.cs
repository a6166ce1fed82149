using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using MongoDB.Bson.Serialization.Attributes;
using RennoNor.MitaLix.Common;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// 报表信息
    /// </summary>
    [DataContract]
    public class ReportInfo
    {
        /// <summary>
        /// 报表Id
        /// </summary>
        [DataMember]
        public string _id { get; set; }

        /// <summary>
        /// 报表名称
        /// </summary>
        [DataMember]
        public string Name { get; set; }
        /// <summary>
        /// 开始日期
        /// </summary>
        [DataMember]
        [MongoDB.Bson.Serialization.Attributes.BsonDateTimeOptions(Kind = DateTimeKind.Local)]
        public DateTime? StartTime { get; set; }
        /// <summary>
        /// 结束日期
        /// </summary>
        [DataMember]
        [MongoDB.Bson.Serialization.Attributes.BsonDateTimeOptions(Kind = DateTimeKind.Local)]
        public DateTime? EndTime { get; set; }

        /// <summary>
        /// 日期范围
        /// </summary>
        [DataMember]
        public string DateRange { get; set; }
        /// <summary>
        /// 执行时间
        /// <para>周期任务每天执行时刻表示为 hh:00，非周期任务为任务开始执行时刻  hh:mm</para>
        /// <para>作废！ExecDate中增加了时间点，以后也可以扩展生成当前时间的报表</para>
        /// </summary>
        [DataMember]
        [Obsolete]
        public string ExecTime { get; set; }


        /// <summary>
        /// 执行时间
        /// <para>周期任务每天执行时刻表示为 hh:00，非周期任务为任务开始执行时刻  hh:mm</para>
        /// </summary>
        [DataMember]
        [MongoDB.Bson.Serialization.Attributes.BsonDateTimeOptions(Kind = DateTimeKind.Local)]
        public DateTime ExecDate { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        [DataMember]
        public TaskState State { get; set; }
        /// <summary>
        /// 报表生效时间
        /// </summary>
        [DataMember]
        public ReportEffectPeriod ReportEffect { get; set; }


        /// <summary>
        /// 数据时间范围
        /// </summary>      
        [DataMember]
        public DataTimeSpan TimeSpan { get; set; }


        /// <summary>
        /// 有效期限
        /// </summary>        
        [DataMember]
        public int ActiveSpan { get; set; }

         /// <summary>
        /// 设备
        /// </summary>
        [DataMember]
        public List<string> DevList { get; set; }

        /// <summary>
        /// 端口
        /// </summary>
        [DataMember]
        public Dictionary<string, List<uint>> DevPortList { get; set; }
        /// <summary>
        /// 设备数量
        /// </summary>
        [DataMember]
        public int DevCount { get; set; }
        /// <summary>
        /// 说明
        /// </summary>
        [DataMember]
        public string Description { get; set; }
        /// <summary>
        /// 作废报表最近状态变更时间
        /// </summary>
        [DataMember]
        [MongoDB.Bson.Serialization.Attributes.BsonDateTimeOptions(Kind = DateTimeKind.Local)]
        public DateTime ChangeStateTime { get; set; }
        /// <summary>
        /// 创建日期
        /// </summary>
        [DataMember]
        [MongoDB.Bson.Serialization.Attributes.BsonDateTimeOptions(Kind = DateTimeKind.Local)]
        public DateTime CreateTime { get; set; }
        /// <summary>
        /// 创建者
        /// </summary>
        [DataMember]
        public string Creator { get; set; }
        /// <summary>
        /// 是否重复
        /// </summary>
        [DataMember]
        public bool IsRecurrent { get; set; }

        /// <summary>
        /// 显示表
        /// </summary>
        [DataMember]
        public bool DisplayModelTable { get; set; }
        /// <summary>
        /// 显示图
        /// </summary>
        [DataMember]
        public bool DisplayModelChart { get; set; }

        /// <summary>
        /// 数据归一化类型
        /// </summary>
        [DataMember]
        public MergeType MergeType { get; set; }

        /// <summary>
        /// 是否重复有结束时间
        /// </summary>
        [DataMember]
        public bool IsLimitRecurrent { get; set; }
        /// <summary>
        /// 结束时间
        /// </summary>
        [DataMember]
        [MongoDB.Bson.Serialization.Attributes.BsonDateTimeOptions(Kind = DateTimeKind.Local)]
        public DateTime LimitRecurrentDate { get; set; }

        /// <summary>
        /// 是否删除报表
        /// </summary>
        [DataMember]
        public bool IsDelete { get; set; }

        /// <summary>
        /// 报表种类
        /// </summary>
        [DataMember]
        public ReportKind Kind { get; set; }
        /// <summary>
        /// 此统计对应的数据类型
        /// </summary>
        [DataMember]
        public List<StatisticType> StatisticTypeList { get; set; }
        /// <summary>
        /// 用户组ID
        /// </summary>
        [DataMember]
        public string UsrGrpId { get; set; }
             
        /// <summary>
        /// 报表分组条件
        /// </summary>
        [DataMember]
        public GroupByKind GroupBy { get; set; }

        /// <summary>
        /// 关联的任务
        /// </summary>
        [DataMember]
        public Task TaskInfo { get; set; }
    }
}
