using System.Runtime.Serialization;
using System.Collections.Generic;
using System;
using MongoDB.Bson.Serialization.Attributes;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// User account record. Online mirrors the client's active session list. Source says whether
    /// the account is local or a domain account. Pic holds per-client settings. LatestMarkedTime is
    /// stored with local time kind and holds the most recent activity time shown to clients.
    /// Disabled blocks login regardless of Activate.
    /// </summary>
    [DataContract]
    public class UserAccount
    {
        /// <summary>
        /// 账户ID
        /// </summary> 
        [DataMember]
        public string _id { get; set; }
        /// <summary>
        /// 对应Client端ClientManagement的activeClients
        /// </summary>
        [DataMember]
        public bool Online { get; set; }
        /// <summary>
        /// 账户来源
        /// User或者Domain
        /// </summary>
        [DataMember]
        public AccountType Source { get; set; }
        /// <summary>
        /// 账户名称
        /// </summary>
        [DataMember]
        public string AccountName { get; set; }
        /// <summary>
        /// 账户密码
        /// </summary>
        [DataMember]
        public string Pwd { get; set; }
        /// <summary>
        /// 用户名称
        /// </summary>
        [DataMember]
        public string UserName { get; set; }
        /// <summary>
        /// 地址
        /// </summary>
        [DataMember]
        public string Location { get; set; }
        /// <summary>
        /// 电话
        /// </summary>
        [DataMember]
        public string Telephone { get; set; }
        /// <summary>
        /// 说明
        /// </summary>
        [DataMember]
        public string Description { get; set; }
        /// <summary>
        /// 是否激活
        /// </summary>
        [DataMember]
        public bool Activate { get; set; }
        /// <summary>
        /// 是否禁用登陆
        /// </summary>
        [DataMember]
        public bool Disabled { get; set; }
        /// <summary>
        /// 账户相关的各类客户端属性（最多10个字段）
        /// </summary>
        [DataMember]
        public List<int> Pic { get; set; }
        /// <summary>
        /// Email地址
        /// </summary>
        [DataMember]
        public string EmailAddr { get; set; }
        /// <summary>
        /// 用户登录时间点属性，所有账户反向From日期
        /// （可用于各客户端展示用户最近一个活跃时间点）
        /// </summary>
        [DataMember]
        [BsonDateTimeOptions(Kind = DateTimeKind.Local)]
        public DateTime LatestMarkedTime { get; set; }
        /// <summary>
        /// 是否验证Email
        /// </summary>
        [DataMember]
        public bool EmailAuthentication { get;set;}
    }
}
