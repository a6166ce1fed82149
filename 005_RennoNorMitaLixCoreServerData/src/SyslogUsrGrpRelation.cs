using System;
using MongoDB.Bson.Serialization.Attributes;
using MongoDB.Bson.Serialization.IdGenerators;

namespace RennoNor.MitaLix.CoreServerData
{
    [BsonIgnoreExtraElements]
    [Obsolete]
    public partial class SyslogUsrGrpRelation
    {
        /// <summary>
        /// 日志来源
        /// </summary>
        public string source { set; get; }
        /// <summary>
        /// 时间
        /// </summary>
        [BsonDateTimeOptions(Kind = DateTimeKind.Local)]
        public DateTime time { set; get; }
        /// <summary>
        /// 严重性
        /// </summary>
        public string severity { set; get; }
        /// <summary>
        /// tag
        /// </summary>
        public string tag { set; get; }
        /// <summary>
        /// 内容
        /// </summary>
        public string message { set; get; }
        /// <summary>
        /// 监控组
        /// </summary>
        public string groupId { set; get; }
    }
}
