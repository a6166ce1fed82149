/*
 * Holds one port's interface fields as a data contract, so every property marked DataMember gets
 * serialized.
 */
using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServer
{
    [DataContract]
    public class DevicePriPortInfo
    {
        [DataMember]
        public int ifIndex { get; set; }
        [DataMember]
        public int ifAdminStatus { get; set; }
        /// <summary>
        /// The status values are plain ints, and nothing here limits their range.
        /// </summary>
        [DataMember]
        public int ifOperStatus { get; set; }
        [DataMember]
        public string ifName { get; set; }
        [DataMember]
        public string ifDescr { get; set; }
        [DataMember]
        public string DisableReason { get; set; }
    }
}
