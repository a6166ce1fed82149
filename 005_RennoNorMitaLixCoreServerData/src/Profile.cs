/*
 * Two data-contract types for polling templates. Profile is the full MongoDB document, with
 * template and user-group ids, a Hashtable of content and a list of OIDS. ProfileView carries only
 * id, name, description and creation time. Both mark CreateTime with local DateTimeKind, so the
 * driver returns it as local time.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using MongoDB.Bson.Serialization.Attributes;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// 轮询模板
    /// </summary>
    [DataContract]
    public class Profile
    {
        /// <summary>
        /// 唯一标识
        /// </summary>
        [DataMember]
        public string _id
        {
            get;
            set;
        }

        /// <summary>
        /// profile名称
        /// </summary>
        [DataMember]
        public string ProfileName
        {
            get;
            set;
        }

        /// <summary>
        /// 模板ID
        /// </summary>
        [DataMember]
        public string TmpId
        {
            get;
            set;
        }

        /// <summary>
        /// 用户组ID
        /// </summary>
        [DataMember]
        public string UsrGrpId
        {
            get;
            set;
        }

        /// <summary>
        /// profile具体内容
        /// </summary>
        [DataMember]
        public Hashtable Content
        {
            // Content is an untyped Hashtable, so nothing here constrains its keys or values;
            // readers must know what was stored in it.
            get;
            set;
        }

        /// <summary>
        /// 模板介绍
        /// </summary>
        [DataMember]
        public string Description
        {
            get;
            set;
        }

        /// <summary>
        /// 创建时间
        /// </summary>
        [BsonDateTimeOptions(Kind = DateTimeKind.Local)]
        [DataMember]
        public DateTime CreateTime
        {
            get;
            set;
        }

        /// <summary>
        /// 应用的IP
        /// </summary>
        [DataMember]
        public List<string> OIDS
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Profile信息实体
    /// </summary>
    [DataContract]
    public class ProfileView
    {
        /// <summary>
        /// The ProfileView fields mirror the same-named Profile members, so a view can be filled
        /// from a profile field by field, without Content or OIDS.
        /// </summary>
        [DataMember]
        public string _id
        {
            get;
            set;
        }

        [DataMember]
        public string ProfileName
        {
            get;
            set;
        }

        [DataMember]
        public string Description
        {
            get;
            set;
        }

        [DataMember]
        [BsonDateTimeOptions(Kind = DateTimeKind.Local)]
        public DateTime CreateTime
        {
            get;set;
        }
    }
}
