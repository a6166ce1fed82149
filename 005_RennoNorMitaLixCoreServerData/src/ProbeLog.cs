/*
 * Describes one probe log entry with its message, action and the probe's serial, name, IP, MAC and
 * software. It can be stored in MongoDB and serialized through DataContract.
 */
using System;
using System.Runtime.Serialization;
using MongoDB.Bson.Serialization.Attributes;
using MongoDB.Driver;

namespace RennoNor.MitaLix.CoreServerData
{
    [DataContract]
    public class ProbeLog
    {
        [DataMember]
        public string _id { get; set; }

        /// <summary>
        /// Read back from MongoDB as local time.
        /// </summary>
        [BsonDateTimeOptions(Kind = DateTimeKind.Local)]
        [DataMember]
        public DateTime CreateTime { get; set; }

        [DataMember]
        public String Message { get; set; }

        [DataMember]
        public String Action { get; set; }

        [DataMember]
        public String ProbeSN { get; set; }

        [DataMember]
        public String ProbeName { get; set; }

        [DataMember]
        public String IP { get; set; }

        [DataMember]
        public String MAC { get; set; }

        [DataMember]
        public String Software { get; set; }
    }
}
