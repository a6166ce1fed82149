/*
 * Links a device and a list of its port indexes to a profile and a user group. It also holds the
 * time of the last monitoring run, which MongoDB stores as UTC and the driver turns back into
 * local time on read, and which stays null until set.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using MongoDB.Bson.Serialization.Attributes;

namespace RennoNor.MitaLix.CoreServerData
{
    [DataContract]
    public class DevSensorProfileRelation
    {
        [DataMember]
        public string _id { get; set; }
        [DataMember]
        public string DeviceID { get; set; }
        [DataMember]
        public List<int> PortIndex { get; set; }
        [DataMember]
        public string UsrGrpId { get; set; }
        [DataMember]
        public string ProfileID { get; set; }
        [DataMember, BsonDateTimeOptions(Kind = DateTimeKind.Local)]
        public DateTime? LastMonitorTime { get; set; }
    }
}
