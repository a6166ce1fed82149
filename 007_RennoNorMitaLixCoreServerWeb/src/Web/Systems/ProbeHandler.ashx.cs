/*
 * Answers AJAX requests from probe pages with hand-built JSON arrays written as plain text. The
 * method request value picks one of three builders: run an instant discovery, refresh probe
 * status, or list discovery rules. Each builder works through the shared DeviceManagerClient and
 * returns Constant.EmptyJsonArr if anything throws. Responses are marked as already expired and
 * not cacheable, so repeated polling always reaches the server.
 */
using System;
using System.Web;
using System.Web.Services;
using System.Web.SessionState;
using RennoNor.MitaLix.CoreServerWeb.Common;
using System.Collections.Generic;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using System.Text;
using System.Linq;


namespace RennoNor.MitaLix.CoreServerWeb.Web.Systems
{
    /// <summary>
    /// Summary description for ProbeHandler
    /// </summary>
    public class ProbeHandler : IHttpHandler, IRequiresSessionState
    {
        /// <summary>
        /// Client taken from DataPool. IsReusable is false, so a new handler, and with it this
        /// field, is created for each request.
        /// </summary>
        DeviceManagerClient client = DataPool.DevClient;

        /// <summary>
        /// The three checks are separate ifs, but the method names differ, so at most one builder
        /// runs. An unrecognized method writes an empty body.
        /// </summary>
        public void ProcessRequest(HttpContext context)
        {
            context.Response.Buffer = true;
            context.Response.ExpiresAbsolute = System.DateTime.Now;
            context.Response.Expires = -1;
            context.Response.CacheControl = "no-cache";
            context.Response.ContentType = "text/plain";

            string method = context.Request["method"];
            string result = string.Empty;

            if (method.Equals("instantDisc"))
            {
                result = GetInstantDiscResult(context);
            }
            if (method.Equals("refreshCycle"))
            {
                result = GetRefreshData(context);
            }
            if (method.Equals("showRules"))
            {
                result = GetRulesData(context);
            }

            context.Response.Write(result);
        }

        /// <summary>
        /// Resets discovery for the probe named by pbsn, then looks the probe up by serial and
        /// returns a one-element array. The element is its latest discovery time as "yyyy-MM-dd
        /// HH:mm", or Global_NullText when the time is DateTime.MinValue. If no probe is found, the
        /// result is "[]".
        /// </summary>
        private string GetInstantDiscResult(HttpContext context)
        {
            StringBuilder sb;
            string probeSN;
            ProbeInfo probeInfo;
            string result;

            try
            {
                sb = new StringBuilder();
                sb.Append("[");

                probeSN = context.Request["pbsn"];
                // The reset is issued before the lookup, so the returned time is read after the
                // reset request.
                client.DiscoverReset(new List<string> { probeSN });

                probeInfo = client.GetProbeInfoById(client.GetProbeIdBySN(probeSN));

                if (probeInfo != null)
                {
                    sb.Append(string.Format("\"{0}\"", probeInfo.LatelyDiscoverTime != DateTime.MinValue ? probeInfo.LatelyDiscoverTime.ToString("yyyy-MM-dd HH:mm") : Resources.Messages.Global_NullText));
                }

                sb.Append("]");

                result = sb.ToString();
            }
            catch (Exception)
            {
                result = Constant.EmptyJsonArr;
            }

            return result;
        }

        /// <summary>
        /// para is an optional comma-separated list of probe IDs. RemoveEmptyEntries turns "a,,b"
        /// into ["a","b"]. When showDiscovering is exactly "true", each probe's discovering flag
        /// mirrors AutoDiscover instead of Discovering.
        /// </summary>
        private string GetRefreshData(HttpContext context)
        {
            StringBuilder sb;
            string para;
            string showDiscovering;
            bool isShowDiscovering;
            List<ProbeInfo> probeInfoList;
            List<ProbeInfo> myList;
            ProbeInfo localProbeInfo;
            int interval;
            int nextRTime;
            string result;

            try
            {
                sb = new StringBuilder();
                sb.Append("[");

                para = context.Request["para"];
                showDiscovering = context.Request["showDiscovering"];
                isShowDiscovering = !string.IsNullOrEmpty(showDiscovering) && showDiscovering.Equals("true");

                List<string> pids = new List<string>();
                if (!string.IsNullOrEmpty(para))
                {
                    pids = para.Split(new[] { "," }, StringSplitOptions.RemoveEmptyEntries).ToList();
                }

                probeInfoList = client.GetProbeLicenseInfos();
                myList = new List<ProbeInfo>();
                // The probe with serial "local" always goes first when it exists. Active licensed
                // probes are inserted after it, at index 1, or at index 0 when there is no local
                // probe.
                localProbeInfo = client.GetProbeInfoById(client.GetProbeIdBySN("local")); //local server pid must be [local]
                if (localProbeInfo != null)
                {
                    myList.Add(localProbeInfo);
                }
                if (probeInfoList != null && probeInfoList.Any())
                {
                    probeInfoList = probeInfoList.Where(p => p.Active).ToList();
                    myList.InsertRange(localProbeInfo == null ? 0 : 1, probeInfoList);
                    // The probe-ID filter is applied only inside this block. If the license list
                    // is null or empty, myList holds at most the local probe, unfiltered.
                    if (pids != null && pids.Any())
                    {
                        myList = myList.Where(p => pids.Contains(p.PBID)).ToList();
                    }
                }
                if (myList.Any())
                {
                    foreach (var item in myList)
                    {
                        // Integer division, so an Interval of 3600 gives 60 and 90 gives 1.
                        interval = item.Interval / 60;
                        nextRTime = item.NextDiscoverTimeSpan;
                        sb.Append("{");
                        sb.AppendFormat("\"cycle\":\"{0}\",", interval);
                        sb.AppendFormat("\"latelyDiscTime\":\"{0}\",", item.LatelyDiscoverTime != DateTime.MinValue ? item.LatelyDiscoverTime.ToString("yyyy-MM-dd HH:mm") : Resources.Messages.Global_NullText);
                        sb.AppendFormat("\"nextDiscTime\":\"{0}\",", nextRTime);
                        sb.AppendFormat("\"mgrCount\":\"{0}\",", item.NodeInUse);
                        // ruleCount is the only field written as an unquoted number; all the
                        // others are quoted strings.
                        sb.AppendFormat("\"ruleCount\":{0},", item.DiscRuleNum);
                        // Uptime is the time elapsed from UpTime to now, formatted by
                        // FormatUpTime, or Global_NullText when UpTime has no value.
                        sb.AppendFormat("\"uptime\":\"{0}\",", CommonMethods.ShowNullText(string.Format("{0}", item.UpTime.HasValue ? CommonMethods.FormatUpTime(DateTime.Now - item.UpTime.Value) : Resources.Messages.Global_NullText)));
                        sb.AppendFormat("\"autoDisc\":\"{0}\",", item.AutoDiscover.ToString().ToLower());
                        sb.AppendFormat("\"online\":\"{0}\",", item.Online.ToString().ToLower());

                        if (isShowDiscovering)
                        {
                            if (item.AutoDiscover)
                            {
                                sb.Append("\"discovering\":\"true\"");
                            }
                            else
                            {
                                sb.Append("\"discovering\":\"false\"");
                            }
                        }
                        else
                        {
                            sb.AppendFormat("\"discovering\":\"{0}\"", item.Discovering.ToString().ToLower());
                        }
                        sb.Append("},");
                    }
                    // Drops the trailing comma after the last object. This runs only when at least
                    // one object was appended, so the opening bracket is never removed.
                    sb.Remove(sb.Length - 1, 1);
                }

                sb.Append("]");
                result = sb.ToString();
            }
            catch (Exception)
            {
                result = Constant.EmptyJsonArr;
            }

            return result;
        }

        /// <summary>
        /// Lists the discovery rules configured for the probe named by pbsn, one object per
        /// DiscoverPara. Community, username and alias go through FormatMsgForJson, while the SNMP
        /// version string and IPPara are written as they are.
        /// </summary>
        private string GetRulesData(HttpContext context)
        {
            StringBuilder sb;
            List<DiscoverPara> discoverParaList;
            string formatV3Para;
            string result;

            try
            {
                sb = new StringBuilder();
                sb.Append("[");

                discoverParaList = client.GetDiscoverConfigByPbsn(context.Request["pbsn"]);

                if (discoverParaList != null && discoverParaList.Any())
                {
                    foreach (var item in discoverParaList)
                    {
                        sb.Append("{");
                        sb.AppendFormat("\"snmp\":\"{0}\",", CommonMethods.GetSNMPString(item.SnmpVersion));
                        sb.AppendFormat("\"community\":\"{0}\",", CommonMethods.FormatMsgForJson(CommonMethods.GetCommunityString(item.SNMPConfig.ToArray()), false));
                        sb.AppendFormat("\"username\":\"{0}\",", CommonMethods.FormatMsgForJson(CommonMethods.GetV3Username(item.SNMPConfig.ToArray()), false));
                        formatV3Para = CommonMethods.GetFormatV3Para(item.SNMPConfig.ToArray());
                        // v3Para is included only when GetFormatV3Para returns something other
                        // than Constant.EmptyText, so objects may or may not have this key.
                        if (!formatV3Para.Equals(Constant.EmptyText))
                        {
                            sb.AppendFormat("\"v3Para\":\"{0}\",", formatV3Para);
                        }

                        sb.AppendFormat("\"para\":\"{0}\",", item.IPPara);
                        sb.AppendFormat("\"alias\":\"{0}\"", CommonMethods.FormatMsgForJson(item.Name, true));
                        sb.Append("},");
                    }
                    // Removes the trailing comma after the last rule, but only when at least one
                    // rule was written.
                    sb.Remove(sb.Length - 1, 1);
                }
                sb.Append("]");
                result = sb.ToString();
            }
            catch (Exception)
            {
                result = Constant.EmptyJsonArr;
            }

            return result;
        }

        #region IHttpHandler Members

        /// <summary>
        /// Returning false makes ASP.NET create a new handler instance for every request instead of
        /// reusing one.
        /// </summary>
        public bool IsReusable
        {
            get { return false; }
        }

        #endregion
    }
}
