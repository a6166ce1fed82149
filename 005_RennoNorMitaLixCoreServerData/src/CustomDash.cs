/*
 * Defines the stored shape of a dashboard set up for a user group: its key, owning group id, name,
 * description and creation time. It implements ICanSort and is marked for data-contract
 * serialization. Its Bson option makes MongoDB hand CreateDate back as local time.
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
	///用户设置自定义的Dash
	/// </summary>
	[DataContract]
    public class CustomDash : ICanSort
    {

        [DataMember]
        public string _id { get; set; }

        /// <summary>
        /// 用户组ID
        /// </summary>
        [DataMember]
        public string UsrGrpId { get; set; }

        /// <summary>
        ///Dash名字
        /// </summary>
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        ///Dash描述
        /// </summary>
        [DataMember]
        public string Description { get; set; }


        /// <summary>
        /// 创建时间。
        /// </summary>
        [BsonDateTimeOptions(Kind = DateTimeKind.Local)]
        [DataMember]
        public DateTime CreateDate { get; set; }

    }
}
