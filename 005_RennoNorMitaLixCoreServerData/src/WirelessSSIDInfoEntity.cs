/*
 * Data-contract snapshot of one SSID served by a device. It is tied to the AP, radio and VAP that
 * carry it, and holds the SSID's name, authentication mode, Wi-Fi mode, channel, radio state and
 * MAC address, stamped with ExecTime.
 */
using System;
using MongoDB.Driver.Builders;
using System.Runtime.Serialization;
using MongoDB.Bson.Serialization.Attributes;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// KnownType registers WirelessInfoEntity as a type the data-contract serializer may meet while
    /// handling this class.
    /// </summary>
    [DataContract]
    [KnownType(typeof(WirelessInfoEntity))]
    public class WirelessSSIDInfoEntity
    {
        [DataMember]
        public string _id { set; get; }
        [DataMember]
        public string DevId { set; get; }
        [DataMember]
        public string APId { get; set; }//交换机提供AP服务为DeviceId,AC服务时为ManagedApId
        [DataMember]
        public string ManagedApMac { get; set; }//AC服务时为ManagedApMac
        [DataMember]
        public int SSIDIndex  { set; get; }
        [DataMember]
        public string SSIDName { set; get; } 
        [DataMember]
        public string SSIDAuthenticationMode { set; get; }
        [DataMember]
        public string WifiMode { set; get; }
        [DataMember]
        public string RadioId { set; get; }
        [DataMember]
        public string VapId { set; get; }
        [DataMember]
        public bool RadioState { get; set; }
        [DataMember]
        public int Channel { set; get; }
        /// <summary>
        /// ExecTime is read back from BSON as local time, not UTC.
        /// </summary>
        [DataMember]
        [BsonDateTimeOptions(Kind=DateTimeKind.Local)]
        public DateTime ExecTime { set; get; }
        [DataMember]
        public string SSIDMac { get; set; }
        /// <summary>
        /// SSIDState is nullable, so null means no state was set, which stays distinct from false.
        /// </summary>
        [DataMember]
        public bool? SSIDState { get; set; }
    }
}
