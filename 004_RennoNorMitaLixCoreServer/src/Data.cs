/*
 * Declares two serializable data carriers with no behavior of their own. InterfaceInfoView
 * flattens into one record a device's identity, one interface, the MAC addresses learned on it, a
 * learned remote interface name and VLAN details. OspfSensor holds one OSPF neighbor entry. Every
 * property in both classes is a data member, so each can cross a WCF service boundary, and
 * InterfaceInfoView's timestamp is also set up for MongoDB storage.
 */
using System;
using System.Linq;
using System.ServiceModel;
using System.Collections.Generic;
using System.ServiceModel.Channels;
using RennoNor.MitaLix.CoreServerData;

namespace RennoNor.MitaLix.CoreServer {
    #region View Use Specific
    /// <summary>
    /// interface page inherit from this class instead of the Interface class
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    public class InterfaceInfoView {
        #region members

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string _id { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string devId { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string sysName { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ip { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string modelName { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string pbsn { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string probeName { get; set; }

        
        /// <summary>
        /// The only numeric interface field; it defaults to 0 when unset, so 0 cannot be told apart
        /// from a missing index after deserialization.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ifIndex { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ifName { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ifDesc { get; set; }

        /// <summary>
        /// local if mac
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ifMac { get; set; }
        /// <summary>
        /// learnedMac
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string learnedMac { get; set; }

        /// <summary>
        /// Holds several learned MACs beside the single learnedMac string; with no initializer it
        /// starts null, so readers must check for null before iterating.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public List<string> learnedMacList { get; set; }

        /// <summary>
        /// the remote device learned from local device
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string learnedIfName { get; set; }

        /// <summary>
        /// The MongoDB driver stores DateTime values as UTC; Kind = Local makes it convert them
        /// back to local time on read, so the value comes back in the server's time zone.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute,
        MongoDB.Bson.Serialization.Attributes.BsonDateTimeOptions(Kind = DateTimeKind.Local)]
        public DateTime updateTime { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string uip { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public PermDevice dev { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string vlanId { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string vlanName { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string vlanType { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string vlanPortStatus { get; set; }

        /// <summary>
        /// Defaults to false, so a record whose link state was never set reads as having no link.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool haslink { get; set; }

        /// <summary>
        /// Per-VLAN details as a list, separate from the flat vlanId, vlanName, vlanType and
        /// vlanPortStatus strings above; it is null unless assigned.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public List<VLANInfo> vlanInfo { get; set; }

        #endregion
    }
    #endregion



    /// <summary>
    /// neighbor ospf sensor: nbr
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    public class OspfSensor {
        /// <summary>
        /// Every neighbor field, Priority included, is a string, so values travel as text and need
        /// parsing before any numeric comparison.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NeighborId { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Priority { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string State { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Address { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Interface { get; set; }

    }
}
