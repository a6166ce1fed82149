/*
 * Copies SNMP interface counters and states for a device's ports from DevicePortInfo into
 * ApiPortInfo objects. It wraps them with a status code and message for JSON output. The
 * constructor runs the conversion, and toJSON serializes through CommonMethods.ObjectToJSON.
 * ToJsonData is public, so a caller can also refill data on an existing instance.
 */
using System.Collections.Generic;
using System.Linq;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerWeb.API
{
    [DataContract()]
    public class ApiPortInfoData
    {
        [DataMember()]
        public int status_code { get; set; }
        [DataMember()]
        public string message { get; set; }
        [DataMember()]
        public List<ApiPortInfo> data { get; set; }

        public ApiPortInfoData() { }
        public ApiPortInfoData(List<DevicePortInfo> list, int code = ApiStatusCode.STATUS_SUCCESS, string msg = "SUCCESS")
        {
            this.status_code = code;
            this.message = msg;
            this.ToJsonData(list);
        }

        public string toJSON()
        {
            return Common.CommonMethods.ObjectToJSON<ApiPortInfoData>(this);
        }
        /// <summary>
        /// Null or empty input leaves data untouched, and null entries are skipped. The new list
        /// replaces data only after every item is copied, so a repeated call overwrites earlier
        /// results instead of appending to them.
        /// </summary>
        public void ToJsonData(List<DevicePortInfo> list)
        {
            if (list != null && list.Any())
            {
                List<ApiPortInfo> tmp = new List<ApiPortInfo>();
                ApiPortInfo info;
                foreach (var item in list)
                {
                    if (item != null)
                    {
                        info = new ApiPortInfo();
                        // Fields are copied one to one, mostly under the same name. A new port
                        // property needs a line here and a matching member on ApiPortInfo.
                        info.ifIndex = item.ifIndex;
                        info.ifDescr = item.ifDescr;
                        info.ifAlias = item.ifAlias;
                        info.ifPhysAddress = item.ifPhysAddress;
                        info.ifAdminStatus = item.ifAdminStatus;
                        info.ifConnectorPresent = item.ifConnectorPresent;
                        info.ifLastChange = item.ifLastChange;
                        info.ifName = item.ifName;
                        info.ifOperStatus = item.ifOperStatus;
                        info.ifSpeed = item.ifSpeed;
                        info.ifInOctets = item.ifInOctets;
                        info.ifOutOctets = item.ifOutOctets;
                        info.ifHCInUcastPkts = item.ifHCInUcastPkts;
                        // The source member is spelled ifHCIOutUcastPkts, unlike its target; keep
                        // that spelling when editing this line.
                        info.ifHCOutUcastPkts = item.ifHCIOutUcastPkts;
                        info.ifHCInMulticastPkts = item.ifHCInMulticastPkts;
                        info.ifHCOutMulticastPkts = item.ifHCOutMulticastPkts;
                        info.ifHCInBroadcastPkts = item.ifHCInBroadcastPkts;
                        info.ifHCOutBroadcastPkts = item.ifHCOutBroadcastPkts;
                        info.ifInDiscards = item.ifInDiscards;
                        info.ifOutDiscards = item.ifOutDiscards;
                        info.ErrorDisabled = item.ErrorDisabled;
                        info.DisableReason = item.DisableReason;
                        tmp.Add(info);
                    }
                }
                this.data = tmp;
            }
        }
    }
}
