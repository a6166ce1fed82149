using MongoDB.Driver.Builders;
using MongoDB.Driver;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Dynamic;

using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;
using System.ComponentModel;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// Alert mail subscription for one workspace. Only alerts whose sensor type is in
    /// SensorTypeRules and whose level is in EventLevel are sent, and only while IsEnabled is true.
    /// IsSubscribedByAdmin marks whether an administrator or the user created it.
    /// </summary>
    [DataContract]
    public class SubscribedRule
    {
        /// <summary>
        /// AccountId:工作区所属用户账户
        /// </summary>
        [DataMember]
        public string AccountId { get; set; }
        /// <summary>
        /// WorkspaceId:工作区
        /// </summary>
        [DataMember]
        public string WorkspaceId { get; set; }
        /// <summary>
        /// Id:主要关键ID
        /// </summary>
        [DataMember]
        public string _id { get; set; }
        /// <summary>
        /// 是否允许接收警报通知
        /// 1.允许收到邮件通知人员
        /// </summary> 
        [DataMember]
        public bool IsEnabled { get; set; }
        /// <summary>
        /// 传感器类型规则，选择符合哪些传感器类型进行警报邮件发送限制			
        /// </summary>
        [DataMember]
        public List<SensorType> SensorTypeRules { get; set; }
        /// <summary>
        /// 警报级别			
        /// </summary>
        [DataMember]
        public List<EventLevelType> EventLevel { get; set; }

        /// <summary>
        /// 订阅是否是管理员进行的操作 fasle：User true Admin
        /// </summary>
        [DataMember]
        public bool IsSubscribedByAdmin { get; set; }

        /// <summary>
        /// 订阅是否是管理员进行的管理员-用户 警报规则订阅 规则描述
        /// </summary>
        [DataMember]
        public string Description { get; set; }
    }

    /// <summary>
    /// Link record between a label group and an alert mail subscription rule.
    /// </summary>
    [DataContract]
    public class SubscribeLabels
    {
        /// <summary>
        /// Id:主要关键ID
        /// </summary>
        [DataMember]
        public string _id { get; set; }

        /// <summary>
        /// 标签组ID
        /// </summary>         
        [DataMember]
        public string LabelId { get; set; }

        /// <summary>
        /// 警报邮件订阅规则ID
        /// </summary>         
        [DataMember]
        public string RuleId { get; set; }              
    }   
}
