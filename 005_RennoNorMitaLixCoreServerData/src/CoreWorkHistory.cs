/*
 * Records one action with the local time it was executed; DataContract serialization carries all
 * three members, and MongoDB maps each one by name.
 */
using System;
using MongoDB.Bson.Serialization.Attributes;
using MongoDB.Bson.Serialization.IdGenerators;
using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
    [DataContract]
    public class CoreWorkHistory
    {
        [DataMember]
        public string _id { set; get; }
        [DataMember]
        public string Action { set; get; }
        [DataMember]
        [BsonDateTimeOptions(Kind = DateTimeKind.Local)]
        public DateTime ExecTime { set; get; }
    }
}
