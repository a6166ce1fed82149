using System;
using System.Collections.Generic;
using System.Runtime.Serialization;


namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// 用户授权临时Key
    /// </summary>
    [DataContract]
    public class UserAPPKey
    {
        /// <summary>
        /// Mogon ID
        /// </summary>
        [DataMember]
        public string _id { get; set; }



        /// <summary>
        /// 名称
        /// </summary>
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// Key
        /// </summary>
        [DataMember]
        public string AppKey { get; set; }

     
        /// <summary>
        /// 用户ID
        /// </summary>
        [DataMember]
        public string UserId { get; set; }

        /// <summary>
        /// 用户名
        /// </summary>
        [DataMember]
        public string UserName { get; set; }

        /// <summary>
        /// 权限所在用户组ID
        /// </summary>
        [DataMember]
        public string CurrentUserGroupId { get; set; }

        /// <summary>
        /// 权限是否可用
        /// </summary>
        [DataMember]
        public bool Activate { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        [MongoDB.Bson.Serialization.Attributes.BsonDateTimeOptions(Kind = DateTimeKind.Local)]
        [DataMember]
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// 逻辑文件，若删除则标记
        /// </summary>
        [DataMember]
        public bool Deleted { get; set; }

        /// <summary>
        /// 上一次获取事件时间
        /// </summary>
        [MongoDB.Bson.Serialization.Attributes.BsonDateTimeOptions(Kind = DateTimeKind.Local)]
        [DataMember]
        public DateTime? GetEvtLastTime { get; set; }


        /// <summary>
        /// 每个Code一分钟内的请求次数
        /// </summary>
        [DataMember]
        public List<ActionCodeTimer> ActionTimers { get; set; }
    }

    /// <summary>
    /// Request count for one action code, together with the time that count refers to.
    /// </summary>
    [DataContract]
    public class ActionCodeTimer
    { 
        /// <summary>
        /// ActionCode
        /// </summary>
        [DataMember]
        public string actionCode { get; set; }

        /// <summary>
        /// 请求次数
        /// </summary>
        [DataMember]
        public Int32 reqCount { get; set; }

        /// <summary>
        /// 时间
        /// </summary>
        [DataMember]
        [MongoDB.Bson.Serialization.Attributes.BsonDateTimeOptions(Kind = DateTimeKind.Local)]
        public DateTime time { get; set; }
    }

}
