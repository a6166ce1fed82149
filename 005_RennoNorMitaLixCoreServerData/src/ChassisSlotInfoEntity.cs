/*
 * Data-contract record for one slot of a chassis device, holding the card's model, serial number,
 * hardware and runtime versions and MAC address range, and tied to its device by DeviceId.
 */
using System;
using MongoDB.Bson.Serialization.Attributes;
using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
    [DataContract]
    public class ChassisSlotInfoEntity
    {
        [DataMember]
        public string _id { get; set; }
        [DataMember]
        public string DeviceId { get; set; }
        [DataMember]
        public int Index { get; set; }
        [DataMember]
        public string Model { get; set; }
        [DataMember]
        public string SerialNumber { get; set; }
        [DataMember]
        public string HwVersion { get; set; }
        [DataMember]
        public string RuntimeVersion { get; set; }
        [DataMember]
        public string FirstMacAddress { get; set; }
        [DataMember]
        public int NumberOfMacAddress { get; set; }
        /// <summary>
        /// TotalFlash has no DataMember attribute, so data-contract serialization leaves it out.
        /// </summary>
        public string TotalFlash { get; set; }
    }
}
