/*
 * Data contracts for a device's system settings, with a switch subclass that adds more. Most
 * features come as a pair: a bool Support flag and a status value, which is a nullable bool so it
 * can stay unset. Port numbers sit beside their flags, and some switch features keep per-port
 * lists.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// KnownType lets DataContractSerializer accept the three listed subclasses wherever a
    /// DevSystemInfo is declared. A subclass not listed here fails to serialize through the base
    /// type.
    /// </summary>
    [DataContract]
    [KnownType(typeof(APSystemInfo))]
    [KnownType(typeof(WLSwitchSystemInfo))]
    [KnownType(typeof(SwitchSystemInfo))]
    public class DevSystemInfo
    {
        [DataMember]
        public string _id { get; set; }

        [DataMember]
        public string DevId { get; set; }

        [DataMember]
        public string AuthUserName { get; set; }

        [DataMember]
        public string AuthPassword { get; set; }

        [DataMember]
        public string AuthProtocol { get; set; }

        [DataMember]
        public SNMPVersion SNMP { get; set; }

        [DataMember]
        public string SNMPPara { get; set; }

        [DataMember]
        public string SysUpTime { get; set; }

        [DataMember]
        public string BridgeMAC { get; set; }

        [DataMember]
        public string IFMAC { get; set; }

        [DataMember]
        public string PrivateMAC { get; set; }

        [DataMember]
        public string Services { get; set; }

        [DataMember]
        public string TotalFlash { get; set; }

        [DataMember]
        public bool RequireFWReboot { get; set; }

        [DataMember]
        public bool SupportDHCP { get; set; }

        [DataMember]
        public bool? DHCPStatus { get; set; }

        [DataMember]
        public bool SupportSyslog { get; set; }

        /// <summary>
        /// Syslog and trap state are ComplexStatus values, unlike the other features, whose status
        /// is a nullable bool.
        /// </summary>
        [DataMember]
        public ComplexStatus SyslogStatus { get; set; }

        [DataMember]
        public bool SupportTrap { get; set; }

        [DataMember]
        public ComplexStatus TrapStatus { get; set; }


        [DataMember]
        public bool SupportWeb { get; set; }

        /// <summary>
        /// System.Nullable&lt;bool&gt; is the same type as bool?, so WebStatus behaves like the
        /// other nullable status fields.
        /// </summary>
        [DataMember]
        public System.Nullable<bool> WebStatus { get; set; }

        [DataMember]
        public bool SupportWebPort { get; set; }

        /// <summary>
        /// WebPort, TelnetPort and SSHPort are plain ints, so an unset port reads 0. HTTPSPort
        /// below is nullable and reads null instead.
        /// </summary>
        [DataMember]
        public int WebPort { get; set; }



        [DataMember]
        public bool SupportTelnet { get; set; }

        [DataMember]
        public bool? TelnetStatus { get; set; }

        [DataMember]
        public bool SupportTelnetPort { get; set; }

        [DataMember]
        public int TelnetPort { get; set; }



        [DataMember]
        public bool SupportSNTP { get; set; }

        [DataMember]
        public bool? SNTPStatus { get; set; }

        [DataMember]
        public bool SupportSSH { get; set; }

        [DataMember]
        public bool? SSHStatus { get; set; }

        [DataMember]
        public bool SupportSSHPort { get; set; }

        [DataMember]
        public int SSHPort { get; set; }

        [DataMember]
        public bool SupportHTTPS { get; set; }

        [DataMember]
        public System.Nullable<bool> HTTPSStatus { get; set; }

        [DataMember]
        public System.Nullable<int> HTTPSPort { get; set; }

        [DataMember]
        public bool SupportPanel { get; set; }

        [DataMember]
        public bool isSupport { get; set; }

    }

    /// <summary>
    /// Adds switch features on top of the shared device fields, each with its own Support flag:
    /// Stack, POE, LLDP, Spanning, LACP, Safeguard and RMON.
    /// </summary>
    [DataContract]
    public class SwitchSystemInfo : DevSystemInfo
    {
        [DataMember]
        public bool SupportStack { get; set; }

        [DataMember]
        public int StatckCount { get; set; }

        [DataMember]
        public bool SupportPOE { get; set; }

        /// <summary>
        /// POE, LLDP and LACP state are kept as lists of PortStatus rather than as a single
        /// nullable bool like Spanning, Safeguard and RMON.
        /// </summary>
        [DataMember]
        public List<PortStatus> POEStatus { get; set; }

        [DataMember]
        public string LLDPId { get; set; }

        [DataMember]
        public bool SupportLLDP { get; set; }

        [DataMember]
        public List<PortStatus> LLDPStatus { get; set; }

        [DataMember]
        public bool SupportSpanning { get; set; }

        [DataMember]
        public bool? SpanningStatus { get; set; }

        [DataMember]
        public bool SupportLACP { get; set; }

        [DataMember]
        public List<PortStatus> LACPPortStatus { get; set; }

        [DataMember]
        public bool SupportSafeguard { get; set; }

        [DataMember]
        public bool? SafeguardStatus { get; set; }

        [DataMember]
        public bool SupportRMON { get; set; }

        [DataMember]
        public bool? RMONStatus { get; set; }

        [DataMember]
        public int PortCount { get; set; }

    }

   
}
