// Part of the CoreServer stand-in (see Program.cs): the core operations of IDeviceManager.
// The licence state comes from the licence agent (008) and its records; without a reachable agent
// and valid licences the core is not licensed.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.ServiceModel;
using MongoDB.Driver.Builders;
using MongoDB.Driver.Linq;
using RennoNor.MitaLix.Common;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using RennoNor.VeldeTia.LicenseAgent;
using Data = RennoNor.MitaLix.CoreServerData;

namespace CoreServer
{
    public partial class DeviceManagerService
    {
        /// <summary>
        /// New probe serials, as many as asked, while the licensed probe capacity leaves room for them.
        /// </summary>
        public bool AllocationProbeSN(out List<string> sns, int count)
        {
            sns = new List<string>();
            if (count <= 0 || count > GetCanAllocationProbeSNCount())
            {
                return false;
            }
            for (int i = 0; i < count; i++)
            {
                sns.Add(Data.Helper.GetMongoId().ToUpperInvariant());
            }
            Data.ProbeSNMonitorAccess.SavePBSNMonitors(sns.Select(sn => new Data.ProbeSNMonitor { _id = Data.Helper.GetMongoId(), PBSN = sn, Locked = true }).ToList());
            return true;
        }

        /// <summary>
        /// Gives each allocated serial to a new probe of the name beside it.
        /// </summary>
        public void ApplySN(List<string> lNames, List<string> lCodes)
        {
            List<string> allocated = CoreShared.Monitors().Where(m => !m.Used).Select(m => m.PBSN).ToList();
            for (int i = 0; lCodes != null && i < lCodes.Count; i++)
            {
                if (allocated.Contains(lCodes[i]))
                {
                    Data.MongoDBOP.DBUpdate(CoreShared.MonitorStore(), Query.EQ("PBSN", lCodes[i]), Update.Set("Used", true));
                    Data.ProbeBaseAccess.SaveProbe(new Data.ProbeBase { SN = lCodes[i], Name = lNames != null && i < lNames.Count ? lNames[i] : lCodes[i], Active = true, ActiveTime = DateTime.Now, AutoDiscover = true, Interval = 1800, Location = string.Empty, Description = string.Empty });
                }
            }
        }

        /// <summary>
        /// The licence agent's answer (1 deactivated, 0 failed, 2 network error, 4 nothing to match), or
        /// LicenseAgentError when it cannot be reached. A deactivated core (flag set) can be reset.
        /// </summary>
        public string DeActivateOnline(string user, bool unbind)
        {
            string result = CoreShared.Agent(agent => agent.DeActivateOnline(user), Data.Constant.LkAgentErrorMsg);
            if (result == "1" && unbind)
            {
                BaseService.RunStatus = global::RennoNor.MitaLix.CoreServerWeb.BaseService.CoreRunStatus.CanReset;
            }
            return result;
        }

        /// <summary>
        /// The licensed probe capacity less the serials allocated and the probes active.
        /// </summary>
        public int GetCanAllocationProbeSNCount()
        {
            List<DLMSAPI.License> licences = CoreShared.Valid(CoreShared.Licences());
            IEnumerable<string> taken = CoreShared.Monitors().Select(m => m.PBSN).Union(CoreShared.Probes().Where(p => p.Active).Select(p => p.SN));
            return Math.Max(0, licences.Sum(l => l.ProbesNumber) - taken.Count());
        }

        public List<CorePerformance> GetClusterCoreData(DataTimeSpan span, string coreId)
        {
            return CoreShared.Performance(span, coreId);
        }

        /// <summary>
        /// The cluster's cores for the dashboard's lists: the core's MAC (what GetClusterCoreData takes) to its address.
        /// </summary>
        public Dictionary<string, string> GetClusterCoreInfo()
        {
            var cores = new Dictionary<string, string>();
            foreach (Data.ClusterCoreInfo core in Data.MongoDBOP.DBToList(UsersShared.Store<Data.ClusterCoreInfo>("Cor_ClusterInfo").AsQueryable()))
            {
                cores[core.CoreMAC] = core.CoreIP;
            }
            return cores;
        }

        /// <summary>
        /// ConnectError/ConnectExpire: when the agent's grace ends; Info/Warning: the first expiry of the
        /// licences that will expire; else the last expiry (MinValue without licences).
        /// </summary>
        public DateTime GetCoreLKExipreTime(CoreLicenseStatus status)
        {
            DateTime since;
            List<DLMSAPI.License> valid = CoreShared.Valid(CoreShared.Licences(out since));
            if (status == CoreLicenseStatus.ConnectError || status == CoreLicenseStatus.ConnectExpire)
            {
                return since.AddHours(Data.Constant.LKConnectErrorExpireHours);
            }
            List<DateTime> expiries = (status == CoreLicenseStatus.Info || status == CoreLicenseStatus.Warning ? valid.Where(CoreShared.WillExpire) : valid).Select(CoreShared.Expiry).ToList();
            return !expiries.Any() ? DateTime.MinValue : status == CoreLicenseStatus.Info || status == CoreLicenseStatus.Warning ? expiries.Min() : expiries.Max();
        }

        /// <summary>
        /// The valid licences the agent holds for this core; null when there are none.
        /// </summary>
        public List<CoreLicenseInfo> GetCoreLicense()
        {
            List<DLMSAPI.License> valid = CoreShared.Valid(CoreShared.Licences());
            return !valid.Any() ? null : valid.Select(l => new CoreLicenseInfo
            {
                SN = l.LicenseKey,
                ActivateDate = l.FirstActivationTime,
                ExpireDate = CoreShared.Expiry(l),
                NodeCount = l.NodesNumber,
                ProbeCount = l.ProbesNumber,
                WillExpire = CoreShared.WillExpire(l)
            }).ToList();
        }

        /// <summary>
        /// ConnectError while the agent is unreachable within its grace, ConnectExpire after it; LKExpire
        /// when every licence has expired; Warning when every valid licence expires soon, Info when some do;
        /// ConnectNormal otherwise (also with no licence at all).
        /// </summary>
        public CoreLicenseStatus GetCoreLicenseStatus()
        {
            DateTime since;
            List<DLMSAPI.License> licences = CoreShared.Licences(out since);
            if (licences == null)
            {
                return DateTime.Now < since.AddHours(Data.Constant.LKConnectErrorExpireHours) ? CoreLicenseStatus.ConnectError : CoreLicenseStatus.ConnectExpire;
            }
            List<DLMSAPI.License> valid = CoreShared.Valid(licences);
            int expiring = valid.Count(CoreShared.WillExpire);
            return licences.Any() && !valid.Any() ? CoreLicenseStatus.LKExpire
                : expiring == 0 ? CoreLicenseStatus.ConnectNormal : expiring == valid.Count ? CoreLicenseStatus.Warning : CoreLicenseStatus.Info;
        }

        public List<CorePerformance> GetCoreMachineInfo(DataTimeSpan span)
        {
            return CoreShared.Performance(span, null);
        }

        /// <summary>
        /// This host, its licences (active only with a valid one) and what it manages.
        /// </summary>
        public CoreSysInfo GetCoreSysInfo()
        {
            List<DLMSAPI.License> valid = CoreShared.Valid(CoreShared.Licences());
            Data.EmailServerSettings smtp = Data.EmailServerSettingsAccess.GetEmailSeverSetting();
            DateTime registered = valid.Any() ? valid.Min(l => l.FirstActivationTime) : DateTime.MinValue;
            return new CoreSysInfo
            {
                Active = valid.Any(),
                DevCapacity = valid.Sum(l => l.NodesNumber),
                ProbeCapacity = valid.Sum(l => l.ProbesNumber),
                LicenseCount = valid.Count,
                RegisterDate = registered,
                ExpireDate = valid.Any() ? valid.Max(CoreShared.Expiry) : DateTime.MinValue,
                TotalDays = valid.Any() ? valid.Max(l => l.SubscriptionDays) : 0,
                UsedDays = valid.Any() ? (int)(DateTime.Now - registered).TotalDays : 0,
                DevCount = (Data.PermDeviceAccess.GetManagedDeviceIds() ?? new List<string>()).Count,
                ProbeCount = CoreShared.Probes().Count(p => p.Active && p.SN != Data.Constant.LocalProbe),
                IP = MachineInfoHelper.GetV4IP(),
                MAC = MachineInfoHelper.GetMACInfo(),
                SysVersion = typeof(Program).Assembly.GetName().Version.ToString(),
                RunMinitus = (long)(DateTime.Now - Process.GetCurrentProcess().StartTime).TotalMinutes,
                SMTPServer = smtp == null ? null : smtp.SMTPServerHost
            };
        }

        public CSUpdateStatus GetCoreUpdateStatus()
        {
            return CoreShared.UpdateStatus;
        }

        /// <summary>
        /// The licensed probes (the local one is not among them).
        /// </summary>
        public List<ProbeInfo> GetProbeLicenseInfos()
        {
            return CoreShared.Probes().Where(p => p.SN != Data.Constant.LocalProbe).Select(CoreShared.Info).ToList();
        }

        /// <summary>
        /// The content is empty when the agent accepted the activation, else its reason (LicenseAgentError
        /// when it cannot be reached).
        /// </summary>
        public void ImportActivateInfo(out string content, string buffer)
        {
            string err = null;
            bool done = CoreShared.Agent<bool?>(agent => agent.ImportActivateInfo(buffer, CoreShared.Mac(), out err, true), (bool?)null) ?? false;
            content = done ? string.Empty : err ?? Data.Constant.LkAgentErrorMsg;
        }

        /// <summary>
        /// The licence agent's answer (1 activated, 0 failed, 2 network error, 3 no licence, 4 MAC error,
        /// 6… invalid serials), or LicenseAgentError when it cannot be reached.
        /// </summary>
        public string RegisterOnline(List<string> sns, string dlmsUser)
        {
            return CoreShared.Agent(agent => agent.RegisterOnline(sns, dlmsUser, CoreShared.Mac()), Data.Constant.LkAgentErrorMsg);
        }

        /// <summary>
        /// Takes the probe's licence back (it is told nothing: no probe answers this core); its serial is
        /// freed and the release logged.
        /// </summary>
        public void ReleaseProbe(string pid)
        {
            Data.ProbeBase probe = (Data.ProbeBaseAccess.GetProbesByIds(new List<string> { pid }) ?? new List<Data.ProbeBase>()).FirstOrDefault();
            if (probe != null)
            {
                probe.Active = false;
                Data.ProbeBaseAccess.UpdateProbe(probe);
                Data.MongoDBOP.DBRemove(CoreShared.MonitorStore(), Query.EQ("PBSN", probe.SN ?? string.Empty));
                Data.ProbeLogAccess.ReleaseSN(probe.SN, probe.IP ?? probe.ActiveIP, probe.MAC, probe._id);
            }
        }

        /// <summary>
        /// Frees serials allocated and not given to a probe.
        /// </summary>
        public void ReleaseSN(List<string> lCodes)
        {
            List<string> codes = lCodes ?? new List<string>();
            Data.MongoDBOP.DBRemove(CoreShared.MonitorStore(), Query<Data.ProbeSNMonitor>.Where(m => !m.Used && codes.Contains(m.PBSN)));
        }

        /// <summary>
        /// Texts made here (the data layers' resources) come in this language from now on.
        /// </summary>
        public void ReloadResources(string lang)
        {
            try
            {
                CultureInfo.DefaultThreadCurrentUICulture = CultureInfo.GetCultureInfo(lang ?? string.Empty);
            }
            catch (CultureNotFoundException)
            {
            }
        }

        /// <summary>
        /// Asks for a new version: no update server answers this core, so the check ends in NetError.
        /// </summary>
        public void ResetCoreUpdate()
        {
            CoreShared.UpdateStatus = CSUpdateStatus.Start;
            Data.SystemLogAccess.WriteLogOfSystem("Check update");
            CoreShared.UpdateStatus = CSUpdateStatus.NetError;
        }

        /// <summary>
        /// The rules (another probe's) become copies of the probe's own, in place of what it had.
        /// </summary>
        public void CopyDiscoverConfig(List<DiscoverPara> paras, string pBSN)
        {
            CoreShared.SetDiscoverParas(paras, pBSN, true);
        }

        /// <summary>
        /// Asks the probes (by serial or id) to discover again: the request is logged; no probe answers
        /// this core, so no discovery runs.
        /// </summary>
        public void DiscoverReset(List<string> arg)
        {
            List<string> keys = arg ?? new List<string>();
            foreach (Data.ProbeBase probe in CoreShared.Probes().Where(p => keys.Contains(p.SN) || keys.Contains(p._id)))
            {
                Data.SystemLogAccess.WriteLog(Data.Constant.LogAction_Discover, "CoreServer", probe.Name, "sys", Data.LogSource.Probe);
            }
        }

        /// <summary>
        /// A quick task (kind None) that asks the device for its information; the task records that no
        /// device answered. Returns the task id the page follows.
        /// </summary>
        public string DiscoverSingleDevice(string devId, string userId, UserContext ctx)
        {
            string taskId;
            QuicklyTask(out taskId, devId, null, ctx == null ? null : ctx.CurrentUserGroupId, TaskKind.None, ctx);
            return taskId;
        }

        public ApDiscoverIPConfigInfoEntity GetApDiscoverIPConfigOfSwitch(string devId)
        {
            return Contract.To<ApDiscoverIPConfigInfoEntity>(Data.MongoDBOP.DBToList(UsersShared.Store<Data.ApDiscoverIPConfigInfoEntity>("Snr_DiscoverAPConfig_IP").AsQueryable().Where(c => c.DeviceId == devId)).FirstOrDefault());
        }

        public ApDiscoveryVlanConfigInfoEntity GetApDiscoverVlanConfigOfSwitch(string devId)
        {
            return Contract.To<ApDiscoveryVlanConfigInfoEntity>(Data.MongoDBOP.DBToList(UsersShared.Store<Data.ApDiscoveryVlanConfigInfoEntity>("Snr_DiscoverAPConfig_Vlan").AsQueryable().Where(c => c.DeviceId == devId)).FirstOrDefault());
        }

        public List<DiscoverPara> GetDiscoverConfigByPbsn(string pbsn)
        {
            return Contract.ToList<DiscoverPara>(Data.DiscoverParaAccess.GetDiscoverParaByPBSN(pbsn));
        }

        public DiscoverPara GetDiscoverPara(string subnetId)
        {
            return Contract.To<DiscoverPara>((Data.DiscoverParaAccess.GetDiscoverParasByParaIds(new List<string> { subnetId }) ?? new List<Data.DiscoverPara>()).FirstOrDefault());
        }

        public string GetProbeIdBySN(string pbsn)
        {
            Data.ProbeBase probe = Data.ProbeBaseAccess.GetProbesBySNS(new List<string> { pbsn }).FirstOrDefault();
            return probe == null ? null : probe._id;
        }

        public ProbeInfo GetProbeInfoById(string local)
        {
            Data.ProbeBase probe = CoreShared.Probes().FirstOrDefault(p => p._id == local);
            return probe == null ? null : CoreShared.Info(probe);
        }

        /// <summary>
        /// The probe's latest events (what it found and did) in the workspace.
        /// </summary>
        public List<DeviceEventView> GetProbeLatelyEvent(string pbsn, string userGroupId, int count)
        {
            return Data.MongoDBOP.DBToList(UsersShared.Store<Data.DeviceEvent>("Evt_DeviceEvent").AsQueryable().Where(e => e.Source == pbsn && e.UsrGrpId == userGroupId))
                .OrderByDescending(e => e.ExecTime).Take(count)
                .Select(e => new DeviceEventView { _id = e._id, ExecTime = e.ExecTime, Source = e.Source, Action = (DeviceEventAction)(int)e.Action, Target = e.Target, Message = string.Format("{0} {1}", e.Action, string.Join(", ", e.Target ?? new List<string>())) })
                .ToList();
        }

        /// <summary>
        /// The rules become the probe's, in place of what it had (what the probe is to discover when it
        /// next asks).
        /// </summary>
        public void SettingDiscoverConfig(List<DiscoverPara> paras, string pBSN)
        {
            CoreShared.SetDiscoverParas(paras, pBSN, false);
        }

        public void UpdateProbeInfo(string pbid, string name, string location, string description, bool autoDiscover, int interval)
        {
            Data.ProbeBase probe = CoreShared.Probes().FirstOrDefault(p => p._id == pbid);
            if (probe != null)
            {
                probe.Name = probe.SN == Data.Constant.LocalProbe ? probe.Name : name;
                probe.Location = location;
                probe.Description = description;
                probe.AutoDiscover = autoDiscover;
                probe.Interval = interval;
                Data.ProbeBaseAccess.UpdateProbe(probe);
            }
        }
    }

    /// <summary>
    /// The licence agent, probes and performance records behind the core operations.
    /// </summary>
    internal static class CoreShared
    {
        /// <summary>
        /// The last version check's outcome; none has run at start.
        /// </summary>
        public static CSUpdateStatus UpdateStatus = CSUpdateStatus.Finish;

        /// <summary>
        /// The first MAC of this host, by which the agent keeps the core's licences.
        /// </summary>
        public static string Mac()
        {
            return MachineInfoHelper.GetMACInfo().FirstOrDefault();
        }

        /// <summary>
        /// The MAC as the agent keys its TempLK records (no separators, upper-case).
        /// </summary>
        public static string MacKey()
        {
            return (Mac() ?? string.Empty).Replace(":", string.Empty).Replace("-", string.Empty).ToUpperInvariant();
        }

        /// <summary>
        /// Calls the licence agent at the "LicenseManagerAddress" setting; the fallback when it cannot be
        /// reached.
        /// </summary>
        public static T Agent<T>(Func<ILicenseManager, T> call, T unreachable)
        {
            string address = ConfigurationManager.AppSettings["LicenseManagerAddress"];
            var binding = new BasicHttpBinding { OpenTimeout = TimeSpan.FromSeconds(10), SendTimeout = TimeSpan.FromSeconds(30), MaxReceivedMessageSize = int.MaxValue };
            var factory = new ChannelFactory<ILicenseManager>(binding, new EndpointAddress(string.IsNullOrEmpty(address) ? WebServiceUnit.DefaultAddress : address));
            try
            {
                T result = call(factory.CreateChannel());
                factory.Close();
                return result;
            }
            catch (Exception e) when (e is CommunicationException || e is TimeoutException || e is System.Net.WebException)
            {
                factory.Abort();
                return unreachable;
            }
        }

        public static List<DLMSAPI.License> Licences()
        {
            DateTime since;
            return Licences(out since);
        }

        /// <summary>
        /// The agent's licences for this core, null when it cannot be reached. since is when the agent
        /// last answered or, when it never did, when it was first found missing (kept in the DataPair
        /// CoreLKStatus).
        /// </summary>
        public static List<DLMSAPI.License> Licences(out DateTime since)
        {
            DLMSAPI.License[] got = Agent<DLMSAPI.License[]>(agent => agent.GetLicenses(Mac()) ?? new DLMSAPI.License[0], null);
            string stored = Data.DataPairAccess.GetValueOfKey(Data.Constant.CoreLKStatus);
            if (got != null || !DateTime.TryParse(stored, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out since))
            {
                since = DateTime.Now;
                Data.DataPairAccess.SaveOrUpdate(new Data.DataPair { Key = Data.Constant.CoreLKStatus, Value = since.ToString("o"), Para = got == null ? "ConnectError" : "ConnectNormal" });
            }
            return got == null ? null : got.ToList();
        }

        /// <summary>
        /// The licences not expired yet (none for null).
        /// </summary>
        public static List<DLMSAPI.License> Valid(List<DLMSAPI.License> licences)
        {
            return (licences ?? new List<DLMSAPI.License>()).Where(l => Expiry(l) > DateTime.Now).ToList();
        }

        public static DateTime Expiry(DLMSAPI.License licence)
        {
            return licence.LastActivationTime.AddDays(licence.SubscriptionDays);
        }

        public static bool WillExpire(DLMSAPI.License licence)
        {
            return Expiry(licence) <= DateTime.Now.AddDays(Data.Constant.LKExpireAlarmDays);
        }

        public static MongoDB.Driver.MongoCollection<Data.ProbeSNMonitor> MonitorStore()
        {
            return UsersShared.Store<Data.ProbeSNMonitor>(Data.TableName.PBSN_Monitor);
        }

        public static List<Data.ProbeSNMonitor> Monitors()
        {
            return Data.MongoDBOP.DBToList(MonitorStore().AsQueryable());
        }

        public static List<Data.ProbeBase> Probes()
        {
            return Data.MongoDBOP.DBToList(UsersShared.Store<Data.ProbeBase>("Prb_Probe").AsQueryable());
        }

        /// <summary>
        /// The Local Probe runs beside the collector, so it is online while this stand-in answers.
        /// </summary>
        public static ProbeInfo Info(Data.ProbeBase probe)
        {
            return new ProbeInfo
            {
                PBID = probe._id,
                PBSN = probe.SN,
                Name = probe.Name,
                IP = probe.IP ?? probe.ActiveIP,
                MAC = probe.MAC,
                Location = probe.Location,
                Description = probe.Description,
                CurrentVersion = probe.Version,
                Active = probe.Active,
                Online = probe.Online || probe.SN == Data.Constant.LocalProbe,
                AutoDiscover = probe.AutoDiscover,
                Discovering = probe.Discovering,
                IsHttps = probe.IsHttps,
                Interval = probe.Interval,
                DiscRuleNum = (Data.DiscoverParaAccess.GetDiscoverParaByPBSN(probe.SN) ?? new List<Data.DiscoverPara>()).Count,
                NodeInUse = (Data.PermDeviceAccess.GetDeviceListByPBSN(probe.SN) ?? new List<Data.PermDevice>()).Count,
                LastConnectTime = probe.ActiveTime,
                LatelyDiscoverTime = probe.LatelyDiscoverTime,
                NextDiscoverTimeSpan = probe.NextDiscoverTimeSpan,
                UpTime = probe.UpTime
            };
        }

        /// <summary>
        /// The probe's rules become these (copies with new ids when copy is set).
        /// </summary>
        public static void SetDiscoverParas(List<DiscoverPara> paras, string pbsn, bool copy)
        {
            List<Data.DiscoverPara> given = Contract.ToList<Data.DiscoverPara>(paras ?? new List<DiscoverPara>());
            List<string> kept = copy ? new List<string>() : given.Where(p => !string.IsNullOrEmpty(p._id)).Select(p => p._id).ToList();
            Data.MongoDBOP.DBRemove(UsersShared.Store<Data.DiscoverPara>("Prb_DiscoverPara"), Query<Data.DiscoverPara>.Where(p => p.PBSN == pbsn && !kept.Contains(p._id)));
            foreach (Data.DiscoverPara para in given)
            {
                para._id = copy || string.IsNullOrEmpty(para._id) ? Data.Helper.GetMongoId() : para._id;
                para.PBSN = pbsn;
                Data.MongoDBOP.DBSave(UsersShared.Store<Data.DiscoverPara>("Prb_DiscoverPara"), para);
            }
        }

        /// <summary>
        /// The performance records of the span (the real ones for RT, else the merged ones as averages),
        /// of one core when its MAC is given.
        /// </summary>
        public static List<CorePerformance> Performance(DataTimeSpan span, string coreMac)
        {
            DateTime from = span == DataTimeSpan.RT ? DateTime.Now.AddHours(-1) : span == DataTimeSpan.D1 ? DateTime.Now.AddDays(-1)
                : span == DataTimeSpan.D7 ? DateTime.Now.AddDays(-7) : DateTime.Now.AddMonths(span == DataTimeSpan.M1 ? -1 : span == DataTimeSpan.M3 ? -3 : span == DataTimeSpan.M6 ? -6 : -12);
            if (span == DataTimeSpan.RT)
            {
                CoreMachine.Sample();
                return Contract.ToList<CorePerformance>(Data.MongoDBOP.DBToList(UsersShared.Store<Data.CorePerformance>("Cor_Performance_Real").AsQueryable()
                    .Where(p => p.ExecTime >= from && (string.IsNullOrEmpty(coreMac) || p.CoreMAC == coreMac))).OrderBy(p => p.ExecTime));
            }
            string table = span == DataTimeSpan.D1 ? "Cor_Performance_HalfHour" : span == DataTimeSpan.D7 ? "Cor_Performance_TwoHour" : "Cor_Performance_Day";
            return Data.MongoDBOP.DBToList(UsersShared.Store<Data.CorePerformanceMerge>(table).AsQueryable()
                    .Where(p => p.ExecTime >= from && (string.IsNullOrEmpty(coreMac) || p.CoreMAC == coreMac))).OrderBy(p => p.ExecTime)
                .Select(p => new CorePerformance
                {
                    _id = p._id,
                    ExecTime = p.ExecTime,
                    CPU = p.CPUAvg,
                    Memory = p.MemoryAvg,
                    TrafficRX = p.TrafficRXAvg,
                    TrafficTX = p.TrafficTXAvg,
                    TrafficTotal = p.TrafficTotalAvg,
                    FreeMegabytes = p.FreeMegabytesAvg,
                    FreePercent = p.FreePercentAvg
                }).ToList();
        }
    }
}
