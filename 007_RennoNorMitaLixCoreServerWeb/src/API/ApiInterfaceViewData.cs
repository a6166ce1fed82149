/*
 * Declares the interface view entry that ApiInterfaceViewData.ToJsonData fills from
 * InterfaceInfoView. Each entry pairs device and probe identity with one interface, what is
 * connected to it and its VLANs.
 */
using System.Collections.Generic;
using RennoNor.MitaLix.CoreServerWeb.Common;

using RennoNor.MitaLix.CoreServerWeb.DeviceManager;

namespace RennoNor.MitaLix.CoreServerWeb.API
{
    public class ApiInterfaceViewInfo
    {
        public string devId { get; set; }
        public string sysName { get; set; }
        public string ip { get; set; }
        public string modelName { get; set; }
        public string pbsn { get; set; }
        public string probeName { get; set; }

        public int ifIndex { get; set; }
        public string ifName { get; set; }
        public string ifDesc { get; set; }
        public string ifPhysAddress { get; set; }

        /// <summary>
        /// Carries both a single connected MAC and a list, copied from learnedMac and
        /// learnedMacList.
        /// </summary>
        public string connectedMac { get; set; }
        public List<string> connectedMacList { get; set; }
        public string connectedIfName { get; set; }
        /// <summary>
        /// The mapper has already formatted this as "yyyy-MM-dd HH:mm:ss" text.
        /// </summary>
        public string updateTime { get; set; }
        public List<ApiVLANInfo> vlanInfo { get; set; }
    }
    public class ApiVLANInfo
    {
        public string vlanId { get; set; }
        public string vlanName { get; set; }
        public string vlanType { get; set; }
        public string vlanPortStatus { get; set; }
    }
}
