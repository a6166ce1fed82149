/*
 * Data contract for one wireless interface entry. It adds index, primary SSID, radio band, radio
 * name and MAC, interface name and AP mode to the fields inherited from WirelessSSIDInfoEntity.
 */
using System;
using System.Runtime.Serialization;


namespace RennoNor.MitaLix.CoreServerData
{
    [DataContract]    
    public class WirelessInfoEntity : WirelessSSIDInfoEntity
    {
        [DataMember]
        public int Index { set; get; } 
        [DataMember]
        public string PrimarySsid { set; get; } 
        [DataMember]
        public string RadioBand { set; get; }
        [DataMember]
        public string RadioName { set; get; }
        [DataMember]
        public string RadioMac { set; get; }
        [DataMember]
        public string InterfaceName { set; get; }
        [DataMember]
        public string ApMode { set; get; }
    }     
}
