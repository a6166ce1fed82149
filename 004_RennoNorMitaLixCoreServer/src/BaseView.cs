/*
 * Holds one device's summary as flat properties with no logic of its own. Only members marked
 * DataMember go over the wire, and the caller that builds the view sets every value.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using RennoNor.MitaLix.CoreServerData;

namespace RennoNor.MitaLix.CoreServer
{
    /// <summary>
    /// Device summary row shown in the device lists, serialized over WCF; the members are those of
    /// the web's BaseView proxy.
    /// </summary>
    [DataContract]
    public class BaseView
    {
        /// <summary>
        /// The member name is the wire name unless DataMember gives another, so _id keeps its
        /// leading underscore in the contract.
        /// </summary>
        [DataMember]
        public string _id { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string IP { get; set; }
        [DataMember]
        public string MAC { get; set; }
        [DataMember]
        public string Model { get; set; }
        [DataMember]
        public string Vendor { get; set; }
        [DataMember]
        public string Location { get; set; }
        [DataMember]
        public string SerialNumber { get; set; }
        [DataMember]
        public string FWVersion { get; set; }
        [DataMember]
        public string HWVersion { get; set; }
        [DataMember]
        public int TotalFlash { get; set; }
        [DataMember]
        public string Uptime { get; set; }
        /// <summary>
        /// SortUptime, SortIP and SortRO carry numbers beside the text Uptime and IP and the flag
        /// IsRO. Nothing here ties each pair together, so whoever fills the view must keep them
        /// consistent.
        /// </summary>
        [DataMember]
        public long SortUptime { get; set; }
        [DataMember]
        public uint SortIP { get; set; }
        [DataMember]
        public int SortRO { get; set; }
        /// <summary>
        /// Because IsRO is nullable, it can carry a third, null state besides true and false.
        /// </summary>
        [DataMember]
        public bool? IsRO { get; set; }
        [DataMember]
        public bool Identify { get; set; }
        [DataMember]
        public string ProbeIP { get; set; }
        [DataMember]
        public string ProbeName { get; set; }
        [DataMember]
        public string ProbeSN { get; set; }
        [DataMember]
        public DeviceRunStatus RunStatus { get; set; }
        [DataMember]
        public EventLevelType Event { get; set; }
        /// <summary>
        /// DeviceGroup is never initialized here, so a view that doesn't set it sends null rather
        /// than an empty dictionary.
        /// </summary>
        [DataMember]
        public Dictionary<string, string> DeviceGroup { get; set; }
        [DataMember]
        public FunctionStatus DHCPStatus { get; set; }
        [DataMember]
        public FunctionStatus HTTPSStatus { get; set; }
        [DataMember]
        public FunctionStatus SNTPStatus { get; set; }
        [DataMember]
        public FunctionStatus SSHStatus { get; set; }
        [DataMember]
        public FunctionStatus SyslogStatus { get; set; }
        [DataMember]
        public FunctionStatus TrapStatus { get; set; }
    }
}
