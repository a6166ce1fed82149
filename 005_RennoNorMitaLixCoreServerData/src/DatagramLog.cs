/*
 * Outcome record for one processed message: MsgID links to a DatagramInfo key and Result says
 * whether handling succeeded. The driver returns CreateTime converted to local time rather than
 * UTC.
 */
using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;
using System;
using MongoDB.Bson.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
    public class DatagramLog
    {
        /// <summary>
        /// 主键
        /// </summary>
        public string _id { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        [BsonDateTimeOptions(Kind = DateTimeKind.Local)]
        public DateTime CreateTime { get; set; }
        /// <summary>
        /// 记录对应的DatagramInfo表的主键值
        /// </summary>
        public string MsgID { get; set; }
        /// <summary>
        /// 结果,true表示处理成功;false表示处理失败
        /// </summary>
        public bool Result { get; set; }
    }
}
