using System;
using System.Collections.Generic;
using System.Linq;
using DLMSAPI;
using RennoNor.MitaLix.CoreServerData;

namespace RennoNor.VeldeTia.LicenseAgent
{
    /// <summary>
    /// The licence operations. Activation codes are decoded by DLMSAPI with the product's key and
    /// accepted only with the expected tag, for this machine or the asking core; accepted codes are
    /// kept in TempLK under the core's MAC until their subscription runs out.
    /// </summary>
    public class LicenseManager : ILicenseManager
    {
        private readonly global::DLMSAdapter.DLMSAdapter portal = new global::DLMSAdapter.DLMSAdapter();

        public License[] GetLicenses(string coreMAC)
        {
            TempLK stored = FindStored(coreMAC);
            string err;
            return (stored == null ? null : Decode(stored.LK, coreMAC, out err, OperateTag.AC, OperateTag.PreAC)) ?? new License[0];
        }

        public string LogonDLMS(string dlmsUser, string dmlsPwd)
        {
            return portal.Chk_Account(dlmsUser, dmlsPwd);
        }

        /// <summary>
        /// 1 activated, 0 failed, 2 network error, 3 no licence, 4 MAC error, 6… invalid serials.
        /// </summary>
        public string RegisterOnline(List<string> sns, string dlmsUser, string coreMAC)
        {
            if (sns == null || sns.Count == 0)
            {
                return "3";
            }
            string request = Encode(sns, coreMAC, OperateTag.PreAC);
            if (request == null)
            {
                return "0";
            }
            string answer = portal.Get_DViewAC(dlmsUser, string.Join(",", sns), request) ?? string.Empty;
            string err;
            if (ImportActivateInfo(answer, coreMAC, out err))
            {
                return "1";
            }
            return answer == "2" || answer == "3" || answer == "4" || answer.StartsWith("6") ? answer : "0";
        }

        /// <summary>
        /// The encoded request for an offline activation, or null when it cannot be encoded.
        /// </summary>
        public string CreateRegisterInfo(List<string> sns)
        {
            return Encode(sns ?? new List<string>(), null, OperateTag.PreAC);
        }

        public bool ImportActivateInfo(string registerBackString, string coreMAC, out string err, bool onlineAtv = true)
        {
            License[] licenses = Decode(registerBackString, coreMAC, out err, onlineAtv ? OperateTag.AC : OperateTag.PreAC);
            if (licenses == null)
            {
                return false;
            }
            TempLKAccess.UpdateTempLK(new TempLK
            {
                _id = MacKey(coreMAC),
                LK = registerBackString,
                ExpireTime = licenses.Max(l => l.LastActivationTime.AddDays(l.SubscriptionDays))
            });
            return true;
        }

        /// <summary>
        /// 1 deactivated, 0 failed, 2 network error, 4 no activation here to match.
        /// </summary>
        public string DeActivateOnline(string guser)
        {
            TempLK stored = FindStored(null);
            Customer customer;
            License[] licenses;
            OperateTag tag;
            if (stored == null)
            {
                return "4";
            }
            License.Decoding(stored.LK, out customer, out licenses, out tag);
            if (licenses == null || customer == null)
            {
                return "4";
            }
            string request = License.Encoding(customer, licenses.Select(l => l.LicenseKey).ToArray(), OperateTag.DeAC);
            if (request == null)
            {
                return "0";
            }
            string answer = portal.De_AC(guser, request);
            if (answer == "1")
            {
                TempLKAccess.DeleteTempLK(stored._id);
            }
            return answer;
        }

        /// <summary>
        /// Forgets every activation kept here; false when there was none.
        /// </summary>
        public bool DeActivateOffline()
        {
            List<TempLK> stored = TempLKAccess.GetTempLKs();
            foreach (TempLK lk in stored)
            {
                TempLKAccess.DeleteTempLK(lk._id);
            }
            return stored.Count > 0;
        }

        public License[] GetOfflineLicenses(string activateCode, string coreMAC)
        {
            string err;
            return Decode(activateCode, coreMAC, out err, OperateTag.AC, OperateTag.PreAC);
        }

        private static string Encode(List<string> sns, string coreMAC, OperateTag tag)
        {
            string mac = string.IsNullOrEmpty(coreMAC) ? AgentService.Singleton.MainMAC : coreMAC;
            return License.Encoding(new Customer(mac, null, null), sns.ToArray(), tag);
        }

        /// <summary>
        /// The licences of a code that decodes with one of the accepted tags, for the asking core or
        /// this machine; else null, with the reason in err.
        /// </summary>
        private static License[] Decode(string code, string coreMAC, out string err, params OperateTag[] accepted)
        {
            Customer customer;
            License[] licenses;
            OperateTag tag;
            err = null;
            if (string.IsNullOrEmpty(code))
            {
                err = "No activation code";
                return null;
            }
            License.Decoding(code, out customer, out licenses, out tag);
            if (customer == null || licenses == null || licenses.Length == 0 || !accepted.Contains(tag))
            {
                err = "Invalid activation code";
                return null;
            }
            string mac = MacKey(customer.MAC);
            bool local = AgentService.Singleton.MACs != null && AgentService.Singleton.MacInLocal(mac, true);
            if (mac != MacKey(coreMAC) && !local)
            {
                err = "The activation code is for another machine";
                return null;
            }
            return licenses;
        }

        private static TempLK FindStored(string coreMAC)
        {
            string key = MacKey(coreMAC);
            return TempLKAccess.GetTempLKs().FirstOrDefault(lk => (coreMAC == null || lk._id == key) && lk.ExpireTime > DateTime.Now);
        }

        /// <summary>
        /// A MAC without separators, upper-case; the main MAC of this machine when none is given.
        /// </summary>
        private static string MacKey(string mac)
        {
            mac = string.IsNullOrEmpty(mac) ? AgentService.Singleton.MainMAC : mac;
            return mac == null ? string.Empty : mac.Replace(":", "").Replace("-", "").ToUpperInvariant();
        }
    }
}
