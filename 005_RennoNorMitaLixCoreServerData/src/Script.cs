/*
 * Data-contract record of an application script stored in MongoDB: name, script content, the
 * devices it suits, owning user group, a usage level, a flag for hiding it in tasks, and a
 * creation time read back as local time. It only holds data; nothing here validates the content or
 * the level.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using MongoDB.Bson.Serialization.Attributes;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// 应用的脚本信息
    /// </summary>
    [DataContract]
    public class Script
    {
        /// <summary>
        /// 应用的唯一标识_id
        /// </summary>
        [DataMember]
        public string _id
        {
            get;
            set;
        }

        /// <summary>
        /// 应用的名称
        /// </summary>
        [DataMember]
        public string Name
        {
            get;
            set;
        }

        /// <summary>
        /// 应用所适用的设备
        /// </summary>
        [DataMember]
        public List<string> SuitableFor
        {
            // No format is enforced here for the entries of SuitableFor, and the list may be
            // either null or empty.
            get;
            set;
        }

        /// <summary>
        /// 脚本的具体内容
        /// </summary>
        [DataMember]
        public string Content
        {
            get;
            set;
        }

        /// <summary>
        /// 脚本的创建时间
        /// </summary>
        [BsonDateTimeOptions(Kind = DateTimeKind.Local)]
        [DataMember]
        public DateTime CreateTime
        {
            get;
            set;
        }

        /// <summary>
        /// 脚本的描述
        /// </summary>
        [DataMember]
        public string Description
        {
            get;
            set;
        }

        /// <summary>
        /// 脚本的用户组的Id
        /// </summary>
        [DataMember]
        public string UsrGrpId
        {
            get;
            set;
        }

        /// <summary>
        /// 使用级别
        /// </summary>
        [DataMember]
        public int UsedLevel
        {
            get;
            set;
        }

        /// <summary>
        /// 表示该脚本是不是在任务中隐藏
        /// </summary>
        [DataMember]
        public bool Hidden
        {
            // Hidden only marks the script; any hiding in task lists is done by the code that
            // reads this flag.
            get;
            set;
        }
    }
}
