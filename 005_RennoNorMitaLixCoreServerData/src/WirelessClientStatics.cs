/*
 * Holds one stored count of wireless clients for a device and SSID index at an execution time,
 * with the SSID's protocol and security mode.
 */
using System;
using System.Runtime.Serialization;
using MongoDB.Bson.Serialization.Attributes;
using RennoNor.MitaLix.CoreServerData;

namespace RennoNor.MitaLix.CoreServerData
{
    public class WirelessClientStatics
    {
        [DataMember]
        public string _id { get; set; }

        [DataMember]
        public string DevId { get; set; }

        [DataMember]
        public int SSIDIndex { get; set; }

        [DataMember]
        public string Protocol{ get; set; }//协议

        [DataMember]
        public string AuthMode { get; set; }//安全机制

        [DataMember]
        public string SSID { get; set; }//SSID

        [DataMember]
        public int ClientCount{get;set;}//Number Of Clients
       
        /// <summary>
        /// The BSON driver stores dates as UTC; Kind Local makes ExecTime come back converted to
        /// local time.
        /// </summary>
        [BsonDateTimeOptions(Kind = DateTimeKind.Local)]

        [DataMember]
        public DateTime ExecTime { get; set; }
    }
}
