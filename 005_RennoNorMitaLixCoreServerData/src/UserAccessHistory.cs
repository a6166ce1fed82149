/*
 * Describes one user visit: account id and name, client IP, operating system and browser, start
 * time, and an optional end time from logout or closing the browser. Both times carry a Bson
 * option, so MongoDB hands them back as local time. ExitTime is nullable, so a visit that has not
 * ended yet is stored with no exit time.
 */
using System;
using System.Runtime.Serialization;
using MongoDB.Bson.Serialization.Attributes;

using System.Xml.Serialization;
using System.Xml.Schema;
using MongoDB.Bson;

using MongoDB.Driver.Builders;

using RennoNor.MitaLix.Common;
using System.ServiceProcess;

namespace RennoNor.MitaLix.CoreServerData
{
	/// <summary>
	/// 描述: 用户访问历史
	/// </summary>
	[DataContract]
	public class UserAccessHistory
	{
        [DataMember]
		public string _id { get; set; }
        /// <summary>
        /// 用户账户ID
        /// </summary>
        [DataMember]
        public string UserAccountId { get; set; }
        /// <summary>
        /// 用户账户
        /// </summary>
        [DataMember]
        public string UserAccount { get; set; }
        /// <summary>
        /// 访问者IP
        /// </summary>
        [DataMember]
        public string AccessIP { get; set; }
        /// <summary>
        /// 访问者操作系统
        /// </summary>
        [DataMember]
        public string OS { get; set; }
        /// <summary>
        /// 访问者的浏览器
        /// </summary>
        [DataMember]
        public string Browser { get; set; }
        /// <summary>
        /// 访问时间
        /// </summary>
        [BsonDateTimeOptions(Kind = DateTimeKind.Local)]
        [DataMember]
        public DateTime AccessTime { get; set; }
        /// <summary>
        /// 退出时间(注销或者关闭浏览器)
        /// </summary>
        [BsonDateTimeOptions(Kind = DateTimeKind.Local)]
        [DataMember]
        public DateTime? ExitTime { get; set; }
	}
}
