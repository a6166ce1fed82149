/*
 * One record of a firmware upgrade on a device, linking the device and its name, IP, MAC and model
 * to the upgrade task, the time it ran, the firmware before and after, and the outcome as a
 * TempStatus.
 */
using System;
using System.Runtime.Serialization;
using MongoDB.Bson.Serialization.Attributes;

namespace RennoNor.MitaLix.CoreServerData
{
    [DataContract]
    public class FirmwareUpgradeHistory
    {
        [DataMember]
        public string _id { get; set; }

        [DataMember]
        public string DevId { get; set; }

        [DataMember]
        public string TaskId { get; set; }

        /// <summary>
        /// With Kind set to Local, the MongoDB driver stores the time as UTC and converts it back
        /// to the server's local time when reading, so ExecTime comes back as local time.
        /// </summary>
        [BsonDateTimeOptions(Kind = DateTimeKind.Local)] 
        [DataMember]
        public DateTime ExecTime { get; set; }   
     
        [DataMember]
        public string DevName { get; set; }

        [DataMember]
        public string DevIP { get; set; }

        [DataMember]
        public string DevMAC { get; set; }

        [DataMember]
        public string DevModel { get; set; }   
     
        [DataMember]
        public string PreFirmware { get; set; }

        [DataMember]
        public string UpdateFirmware { get; set; }

        [DataMember]
        public TempStatus Success { get; set; }     
    }
}
