/*
 * Holds one device model's code-to-text tables, filled by StatusMappingManage.AddHashValue from
 * one Device element of the relation template. ObjectID and Type come from the required
 * attributes. Every other attribute is matched case-insensitively to one of the Hashtable
 * properties and filled with string keys and string values. A property stays null when its
 * attribute is absent or none of its comma-separated pairs parse, and the string getters then
 * return the raw code unchanged.
 */
using System;
using System.Collections;

namespace RennoNor.MitaLix.AbstractDevices
{
    public class DeviceHelper
    {
        /// <summary>
        /// Key of this instance in StatusMappingManage's dictionary; a later template device with
        /// the same value replaces this one.
        /// </summary>
        public string ObjectID { get; set; }
        /// <summary>
        /// Read back only when a malformed pair is logged, to name the device in the warning.
        /// </summary>
        public string Type { get; set; }
        /// <summary>
        /// GetDHCPStatus hands this table out whole instead of looking up one code, so the caller
        /// holds the same reference the dictionary keeps.
        /// </summary>
        public Hashtable DHCPStatus { get; set; }
        public Hashtable TelnetStatus { get; set; }
        public Hashtable WebStatus { get; set; }
        public Hashtable LLDPStatus { get; set; }
        public Hashtable TrapStatus { get; set; }
        public Hashtable TrapServerStatus { get; set; }
        public Hashtable SyslogStatus { get; set; }
        public Hashtable SyslogServerStatus { get; set; }
        public Hashtable PoEPowerLimitList { get; set; }
        public Hashtable PoEState { get; set; }
        public Hashtable PoEPowerPriority { get; set; }
        /// <summary>
        /// Like DHCPStatus, GetWifiRadioMode returns this table whole, while the two mode tables
        /// further down are looked up one code at a time.
        /// </summary>
        public Hashtable WifiRadioMode { get; set; }
        public Hashtable SSIDSecurityMode { get; set; }
        public Hashtable RadioStatus { get; set; }
        public Hashtable VAPStatus { get; set; }
        public Hashtable AssociatedClientStatus { get; set; }
        public Hashtable SSIDStatus { get; set; }
        public Hashtable VendorId { get; set; }
        public Hashtable DiscoveryReason { get; set; }
        public Hashtable APStatus { get; set; }
        public Hashtable CodeDownloadStatus { get; set; }
        public Hashtable RadioChannelBandwidth { get; set; }
        public Hashtable RadioFixedChannelIndicator { get; set; }
        public Hashtable RadioMCAStatus { get; set; }
        public Hashtable RadioFixedPowerIndicator { get; set; }
        public Hashtable RadioMPAStatus { get; set; }
        public Hashtable RadioFixedChannelAction { get; set; }
        public Hashtable RadioFixedPowerAction { get; set; }
        public Hashtable RadioBandwidth { get; set; }
        public Hashtable RadioBand { get; set; }
        public Hashtable WifiRadioMode2dot4 { get; set; }
        public Hashtable WifiRadioMode5dot0 { get; set; }
        public Hashtable ClientAssociatingSwitch { get; set; }
        public Hashtable RFScanAPPhysicalMode { get; set; }
        public Hashtable RFScanAPStatus { get; set; }
        public Hashtable RFScanAPDot11nMode { get; set; }
        public Hashtable STPStatus { get; set; }
        public Hashtable RmonStatus { get; set; }
        public Hashtable SafeguardStatus { get; set; }
        public Hashtable APMode { get; set; }
        public Hashtable LACPPortStatus { get; set; }
        public Hashtable SNTPStatus { get; set; }
        public Hashtable SSHStatus { get; set; }
        public Hashtable WLanSwitchStatus { get; set; }
        public Hashtable HWType { get; set; }
        public Hashtable PoECurrentState { get; set; }
        public Hashtable PowerDescr { get; set; }
        public Hashtable PowerStatus { get; set; }
        public Hashtable FanDescr { get; set; }
        public Hashtable FanStatus { get; set; }
        public Hashtable OspfState { get; set; }
        public Hashtable VplsOperStatus { get; set; }
        public Hashtable VplsServiceType { get; set; }
        public Hashtable VplsEgressVlanMode { get; set; }
        public Hashtable VplsPwType { get; set; }
        public Hashtable VplsPwOperStatus { get; set; }
        public Hashtable VplsAcOperStatus { get; set; }
        public Hashtable ErrorDisabled { get; set; }
        public Hashtable ErrDisReason { get; set; }
        public Hashtable swUnitStackMode { get; set; }
        public Hashtable swDlmsStackLicenseAcStatus { get; set; }
        public Hashtable swDlmsLicenseAcStatus { get; set; }
    }
}
