/*
 * Serves the device view's asynchronous calls: the request's "method" value picks one of five
 * private builders, each reads its own request values, queries DataPool.DevClient and returns a
 * string that ProcessRequest writes back as plain text. Events, port links and overview values
 * come back as JSON, the rack order save returns Constant.Success, and an unmatched method writes
 * an empty string. A request without a method gets no body at all.
 */
using System;
using System.Text;
using System.Web;
using System.Collections.Generic;
using System.Linq;
using RennoNor.MitaLix.CoreServerWeb.Common;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Monitor
{
    /// <summary>
    /// Implementing IRequiresSessionState gives each request read and write access to session
    /// state.
    /// </summary>
    public class DeviceViewHandler : IHttpHandler, System.Web.SessionState.IRequiresSessionState
    {

        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "text/plain";
            // The HttpRequest indexer looks the key up across the query string, form, cookies and
            // server variables.
            string method = context.Request["method"];
            string result = string.Empty;
            if (!string.IsNullOrEmpty(method))
            {
                // The checks are separate ifs rather than else-ifs, but the names differ, so at
                // most one runs; string.Equals here is ordinal and case-sensitive, so "ShowEvent"
                // matches nothing.
                if (method.Equals("showEvent"))
                {
                    result = GetEventData(context);
                }
                if (method.Equals("showHistoryEvent"))
                {
                    result = GetHistoryEventData(context);
                }
                if (method.Equals("saveRackSort"))
                {
                    result = SaveRackSort(context);
                }
                if (method.Equals("portLink"))
                {
                    result = GetPortLink(context);
                }
                if (method.Equals("getCommentsValue"))
                {
                    result = GetCommentsValue(context);
                }
                // Reached for any non-empty method, so an unknown one still writes the empty
                // result.
                context.Response.Write(result);
            }
        }

        private string GetEventData(HttpContext context)
        {
            StringBuilder sb = new StringBuilder();
            string did = context.Request["did"];
            // Only the critical events for this device and the current user group are fetched; a
            // null or empty list leaves the output as "[]".
            List<RennoNor.MitaLix.CoreServerWeb.DeviceManager.EventDetail> eventList = DataPool.DevClient.GetCriticalEventsByDeviceId(did, CommonMethods.UserGroupID);
            sb.Append("[");
            if (eventList != null && eventList.Any())
            {
                foreach (var evet in eventList)
                {
                    sb.Append("{");
                    sb.Append(string.Format("\"level\":\"{0}\",", evet.EventLevel));
                    sb.Append(string.Format("\"time\":\"{0}\",", evet.SensorTime.ToString("yyyy-MM-dd HH:mm:ss")));
                    // The message text goes through FormatMsgForJson before it is placed inside
                    // the quotes.
                    sb.Append(string.Format("\"msg\":\"{0}\"", CommonMethods.FormatMsgForJson(CommonMethods.GetTransferMsg(evet), false)));
                    sb.Append("},");
                }
                // Drops the comma after the last object: with two events, "[{..},{..}," becomes
                // "[{..},{..}" before the closing bracket. This only runs when an event was
                // written, so the "[" is never removed.
                sb.Remove(sb.Length - 1, 1);
            }
            sb.Append("]");
            return sb.ToString();
        }

        private string GetHistoryEventData(HttpContext context)
        {
            StringBuilder sb = new StringBuilder();

            return sb.ToString();
        }

        /// <summary>
        /// The racks of a panel view in the order shown (para: rack ids joined by ','), kept as the panel's
        /// region positions of kind Rack.
        /// </summary>
        private string SaveRackSort(HttpContext context)
        {
            string pid = context.Request["pid"];
            // Without a panel id nothing is saved and the empty string is returned.
            if (string.IsNullOrEmpty(pid))
            {
                return string.Empty;
            }
            // Formatting "para" through "{0}" turns a missing value into "", and
            // RemoveEmptyEntries drops blanks, so "r1,,r2," stores [r1, r2] and no para stores an
            // empty list.
            var position = new DeviceManager.RegionPosition
            {
                Kind = DeviceManager.RegionKind.Rack,
                AttachId = pid,
                Regions = string.Format("{0}", context.Request["para"]).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).ToList()
            };
            DataPool.DevClient.SettingDashPosition(new List<DeviceManager.RegionPosition> { position }, DeviceManager.RegionKind.Rack, pid);
            return Constant.Success;
        }

        /// <summary>
        /// The port tip's data: traffic of the device's port and the port at the other end of its link.
        /// </summary>
        private string GetPortLink(HttpContext context)
        {
            int ifIndex;
            // A missing or non-numeric ifIndex leaves the value 0, which then matches a port whose
            // index is 0.
            int.TryParse(context.Request["ifIndex"], out ifIndex);
            int total;
            // A null result is replaced by an empty list, so FirstOrDefault returns null rather
            // than throwing, and the empty JSON object is sent.
            var info = (DataPool.DevClient.SearchPortLinkInfo(out total, -1, -1, context.Request["did"], CommonMethods.UserGroupID, null)
                ?? new List<DeviceManager.PortLinkInfo>()).FirstOrDefault(p => p.PortIndex == ifIndex);
            if (info == null)
            {
                return Constant.EmptyJsonObj;
            }
            // A link with a remote IP reads as the connect-to-port text, the formatted remote
            // device name, a hyphen and the remote port name; without one it shows the unknown
            // status text.
            string link = !string.IsNullOrEmpty(info.RemoteDevIP) ?
                string.Format("{0} {1}-{2}", Resources.Messages.PanelView_connectToPort, CommonMethods.GetFormatName(info.RemoteDevName, info.RemoteDevIP), info.RemotePortName) :
                Resources.Messages.Global_Status_Unknown;
            // The doubled braces are string.Format escapes for literal braces; rx comes from the
            // inbound octets and tx from the outbound octets.
            return string.Format("{{\"rx\":\"{0}\",\"tx\":\"{1}\",\"link\":\"{2}\"}}",
                CommonMethods.GetDynamicTfcValueString(info.ifInOctets, true), CommonMethods.GetDynamicTfcValueString(info.ifOutOctets, true),
                CommonMethods.FormatMsgForJson(link, false));
        }

        /// <summary>
        /// The stored values of one section of the device page's overview (type: SNMP, System or Additional), as a JSON
        /// array in the order of the fields that setCommentsValueOnload fills; an empty array for another section.
        /// </summary>
        private string GetCommentsValue(HttpContext context)
        {
            string did = context.Request["did"];
            var values = new List<string>();
            switch (context.Request["type"])
            {
                case "SNMP":
                    var info = DataPool.DevClient.GetDeviceSystemInfo(did, context.Request["devL1Class"]);
                    if (info != null)
                    {
                        // The communities are kept as "read" + SplitMark + "write".
                        var communities = string.Format("{0}", info.SNMPPara).Split(new[] { Constant.SplitMark }, StringSplitOptions.None);
                        // With no SNMPPara, "{0}" yields "" so the read community is empty;
                        // "public" + mark + "private" gives read "public" and write "private", and
                        // a value without the mark leaves write empty.
                        values.AddRange(new[] { info.AuthProtocol, info.AuthUserName, info.AuthPassword, info.AuthPassword,
                            communities[0], communities.Length > 1 ? communities[1] : string.Empty });
                    }
                    break;
                case "System":
                    var dev = DataPool.DevClient.GetDeviceById(did);
                    if (dev != null)
                    {
                        // An unset location or contact empties its box.
                        values.AddRange(new[] { dev.DeviceName, dev.Location ?? string.Empty, dev.Contact ?? string.Empty });
                    }
                    break;
                case "Additional":
                    var prop = DataPool.DevClient.GetAppendPropById(did);
                    if (prop != null)
                    {
                        // An unset DateTime is year 1 (DateTime.MinValue), so such dates show as
                        // an empty box instead of "0001-01-01".
                        Func<DateTime, string> date = d => d.Year > 1 ? d.ToString("yyyy-MM-dd") : string.Empty;
                        values.AddRange(new[] { date(prop.BuyDate), prop.Storeman, prop.ServiceVendor, prop.Linkman, date(prop.MaintainTerm), prop.Memo });
                    }
                    break;
            }
            // The serializer escapes each string and writes null entries as null; an unknown type
            // or a missing record gives "[]".
            return new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(values);
        }

        /// <summary>
        /// Returning false makes ASP.NET create a new handler for every request.
        /// </summary>
        public bool IsReusable
        {
            get
            {
                return false;
            }
        }
    }
}
