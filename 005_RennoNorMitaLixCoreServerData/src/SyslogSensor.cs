/*
 * Holds one syslog entry for a device: its execution time, severity, log text and related user
 * groups, mapped as a data contract and as a MongoDB document.
 */
using System;
using System.Collections.Generic;

using MongoDB.Bson.Serialization.Attributes;
using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
    [DataContract]
    public class SyslogSensor
    {
        /// <summary>
        /// 设备_id
        /// </summary>       
        [DataMember]
        public string _id { get; set; }

        [DataMember]
        public string DevId { get; set; }

        /// <summary>
        /// With Kind Local, the MongoDB driver converts the stored UTC value to local time on read.
        /// </summary>
        [BsonDateTimeOptions(Kind = DateTimeKind.Local), DataMember]
        public DateTime ExecTime { get; set; }

        [DataMember]
        public SyslogSeverityType SyslogSeverity { get; set; }

        [DataMember]
        public string Log { get; set; }

        [DataMember]
        public List<string> UserGroup { get; set; }
    }
}
