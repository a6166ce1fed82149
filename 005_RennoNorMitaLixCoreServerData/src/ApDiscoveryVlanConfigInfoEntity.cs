/*
 * Data contracts for one switch's layer-2 AP discovery settings. Each record holds a switch device
 * id, a discovery-mode flag and a list of VLAN entries. Each VLAN entry carries a VLAN id, a sort
 * key and a row status.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
    [DataContract]
    public class ApDiscoveryVlanConfigInfoEntity
    {
        /// ObjectId("57a4f9e0bf752fd0dfce6025")
        [DataMember]
        public string _id
        {
            get;
            set;
        }

        /// <summary>
        /// SwitchDeviceID
        /// </summary>
        [DataMember]
        public string DeviceId
        {
            get;
            set;
        }

        /// <summary>
        /// L2发现模式 true: Tag Based
        /// </summary>
        [DataMember]
        public bool L2DiscoveryMode
        {
            get;
            set;
        }

        /// <summary>
        /// ApDiscoveryVlanConfigEntity 列表
        /// </summary>
        [DataMember]
        public List<ApDiscoveryVlanConfigEntity> ApDiscoveryVlanConfigList
        {
            // Null until assigned, since nothing here creates an empty list.
            get;
            set;
        }
    }

    [DataContract]
    public class ApDiscoveryVlanConfigEntity
    {
        /// <summary>
        /// L2DiscoveryVlanID
        /// </summary>
        [DataMember]
        public string L2DiscoveryVlanId
        {
            get;
            set;
        }

        /// <summary>
        /// sortVlanId
        /// </summary>
        [DataMember]
        public int SortVlanId
        {
            // An int, unlike the string VLAN id, so it compares numerically (10 sorts after 9, not
            // before it).
            get;
            set;
        }

        /// <summary>
        /// L2DiscoveryVlanRowStatus 1是 2否
        /// </summary>
        [DataMember]
        public string L2DiscoveryVlanRowStatus
        {
            // Held as a string, so the status codes are the text "1" and "2", not numbers.
            get;
            set;
        }
    }
}
