/*
 * Entity pairing a document _id with nullable syslog status and managed flags.
 */
using MongoDB.Bson.Serialization.Attributes;
using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
    public class SyslogStatusEntity
    {
        [DataMember]
        public string _id { get; set; }
        public bool? SyslogStatus { get; set; }
        public bool? Managed { get; set; }
    }
}
