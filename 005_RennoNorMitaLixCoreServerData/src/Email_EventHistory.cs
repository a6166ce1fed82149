/*
 * Links a record _id to one historyEventId, both exposed to DataContract serialization. Nothing
 * here checks that the event id refers to an existing event.
 */
using RennoNor.MitaLix.Common;
using RennoNor.MitaLix.CoreServerData;
using MongoDB.Bson.Serialization.Attributes;
using MongoDB.Bson.Serialization.IdGenerators;
using MongoDB.Driver;
using MongoDB.Driver.Builders;
using MongoDB.Bson;
using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
    //邮件对象

    [DataContract]
    public class Email_EventHistory
    {
        /// <summary>
        /// 唯一标示.
        /// </summary>
        [DataMember]
        public string _id { set; get; }

        [DataMember]
        public string historyEventId { set; get; }
    }
}
