using System;


using MongoDB.Driver;
using MongoDB.Driver.Builders;
using MongoDB.Bson;
using MongoDB.Driver.Linq;

using MongoDB.Bson.Serialization.Attributes;
using System.Runtime.Serialization;

using System.Xml.Serialization;
using System.Xml.Schema;

using RennoNor.MitaLix.Common;
using System.ServiceProcess;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// Fields without DataMember, from UpTime onward, are stored in MongoDB but left out of
    /// data-contract serialization.
    /// </summary>
    [DataContract]
    public class ProbeBase
    {
        /// <summary>
        /// ID号 new ObjectId().ToString();
        /// </summary>
        [DataMember]
        public string _id { get; set; }

        /// <summary>
        /// 设备唯一序列号
        /// </summary>
        [DataMember]
        public string SN { get; set; }
        
        /// <summary>
        /// 设备MAC地址
        /// </summary>
        [DataMember]
        public string MAC { get; set; }
        
        /// <summary>
        /// 节点名称
        /// </summary>
        [DataMember]
        public string Name { get; set; }
        
        /// <summary>
        /// 地域名称
        /// </summary>
        [DataMember]
        public string Location { get; set; }
        
        /// <summary>
        /// 节点说明
        /// </summary>
        [DataMember]
        public string Description { get; set; }
        
        /// <summary>
        /// 是否自动发现
        /// </summary>
        [DataMember]
        public bool AutoDiscover { get; set; }

        /// <summary>
        /// 自动发现间隔
        /// </summary>
        [DataMember]
        public int Interval { get; set; }

        /// <summary>
        /// 是否激活
        /// </summary>
        [DataMember]
        public bool Active { get; set; }

        /// <summary>
        /// 激活访问IP(内网)
        /// </summary>
        [DataMember]
        public string ActiveIP { get; set; }

        /// <summary>
        /// 激活时间
        /// </summary>
        [BsonDateTimeOptions(Kind = DateTimeKind.Local)]
        [DataMember]
        public DateTime ActiveTime { get; set; }

        /// <summary>
        /// 是否长时间未发消息
        /// </summary>
        [DataMember]
        public bool Overdue { get; set; }

        /// <summary>
        /// 最近连接到Dview的时间
        /// </summary>
        [BsonDateTimeOptions(Kind = DateTimeKind.Local)]
        public DateTime? UpTime { get; set; }

        /// <summary>
        /// Probe 版本号
        /// </summary>
        public string Version { get; set; }
        
        /// <summary>
        /// 是否在线
        /// </summary>
        public bool Online { get; set; }

        /// <summary>
        /// probe 所在局域网 网关的IP
        /// </summary>
        public string IP { get; set; }
        
        /// <summary>
        /// 发现服务
        /// </summary>
        [BsonDateTimeOptions(Kind = DateTimeKind.Local)]
        public DateTime LatelyDiscoverTime { get; set; }
        
        /// <summary>
        /// 等待时间
        /// </summary>
        public int NextDiscoverTimeSpan { get; set; }
        
        /// <summary>
        /// 是否正在发现
        /// </summary>
        public bool Discovering { get; set; }

        /// <summary>
        /// 是否采用Https
        /// </summary>
        public bool IsHttps { get; set; }
        /// <summary>
        /// 是否为新登陆的项目
        /// </summary>
        public bool IsNewLogin { get; set; }
    }
}
