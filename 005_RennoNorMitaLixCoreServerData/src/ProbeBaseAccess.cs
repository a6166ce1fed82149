/*
 * Static query and write layer for probe documents in the "Prb_Probe" MongoDB collection, bound by
 * the static constructor from DataBaseConfig.DataBase. Probes are looked up by id or by serial
 * (SN) and filtered on the Online, Active, Overdue, AutoDiscover and Discovering flags. Most of
 * the serial lookups leave overdue probes out. Every read builds a LINQ query over the collection
 * and hands it to MongoDBOP.DBToList.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RennoNor.MitaLix.Common;
using MongoDB.Driver;
using MongoDB.Driver.Linq;


namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// 探头访问器
    /// </summary>
    public class ProbeBaseAccess
    {
        static MongoCollection<ProbeBase> dataCollection;

        /// <summary>
        /// 构造函数
        /// </summary>
        static ProbeBaseAccess()
        {
            SetDataCollection();
        }

        /// <summary>
        /// 设置数据集合
        /// </summary>
        public static void SetDataCollection()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<ProbeBase>("Prb_Probe");
        }
        //保存探头
        public static void SaveProbe(ProbeBase probe)
        {
            if (probe != null)
            {
                if (string.IsNullOrEmpty(probe._id))
                {
                    // A probe without an id gets a fresh Mongo id before the insert, so the
                    // caller's object carries the stored id afterwards.
                    probe._id = Helper.GetMongoId();
                }

                MongoDBOP.DBInsert<ProbeBase>(dataCollection, probe);
            }
        }

        //更新探头信息
        public static void UpdateProbe(ProbeBase probe)
        {
            // An update needs an existing id; a probe whose _id is null or empty is silently
            // ignored.
            if (probe != null)
                if (!string.IsNullOrEmpty(probe._id))
                {
                    MongoDBOP.DBSave<ProbeBase>(dataCollection, probe);
                }
        }

        public static List<ProbeBase> GetProbesByIds(List<string> ids)
        {
            // Only a null list returns null. An empty list still runs the query, which matches
            // nothing.
            if (ids != null)
            {
                IQueryable<ProbeBase> query = from p in dataCollection.AsQueryable<ProbeBase>()
                                   where ids.Contains(p._id)
                                   select p;

                return MongoDBOP.DBToList<ProbeBase>(query);
            }
            return null;
        }

        /// <summary>
        /// 获取不需要启动探头检查的Probe
        /// </summary>
        /// <returns></returns>
        public static List<ProbeBase> GetCallbackProbes()
        {
            // Selects probes that auto-discover, are online, are not overdue and are not
            // discovering right now; a probe still in discovery is left out.
            IQueryable<ProbeBase> query = from server in dataCollection.AsQueryable<ProbeBase>()
                               where server.AutoDiscover && server.Online
                               && server.Discovering == false && server.Overdue == false
                               select server;

            return MongoDBOP.DBToList<ProbeBase>(query);
        }

        public static List<string> GetOnlineProbeIds()
        {
            // Online here means Online set and not overdue. GetOnlineProbeSNs applies the same
            // filter but returns serials instead of ids.
            IQueryable<string> query = from server in dataCollection.AsQueryable<ProbeBase>()
                               where server.Online && server.Overdue == false
                               select server._id;

            return MongoDBOP.DBToList<string>(query);
        }

        public static List<string> GetOnlineProbeSNs()
        {
            IQueryable<string> query = from server in dataCollection.AsQueryable<ProbeBase>()
                               where server.Online && server.Overdue == false
                               select server.SN;

            return MongoDBOP.DBToList<string>(query);
        }

        public static List<ProbeBase> GetActivedProbesBySNS(List<string> sns)
        {
            // A null or empty serial list returns null rather than an empty list, unlike
            // GetProbesBySNS.
            if (sns == null || !sns.Any())
            {
                return null;
            }

            IQueryable<ProbeBase> query = from server in dataCollection.AsQueryable<ProbeBase>()
                               where server.Active == true && server.Overdue == false && sns.Contains(server.SN)
                               select server;

            return MongoDBOP.DBToList<ProbeBase>(query);
        }

        public static List<string> GetActivedSNs()
        {
            IQueryable<string> query = from server in dataCollection.AsQueryable<ProbeBase>()
                               where server.Active == true && server.Overdue == false
                               select server.SN;

            return MongoDBOP.DBToList<string>(query);
        }


        /// <summary>
        /// Maps each serial to one non-overdue probe. Results come back sorted by ActiveTime
        /// ascending and the first probe seen for a serial is kept, so for ordinary serials the
        /// earliest-activated probe wins.
        /// </summary>
        public static Dictionary<string, ProbeBase> GetProbeDicBySns(List<string> sns)
        {
            if (sns == null || !sns.Any())
            {
                return null;
            }

            Dictionary<string, ProbeBase> dict = new Dictionary<string, ProbeBase>();

            IOrderedQueryable<ProbeBase> oquery = from server in dataCollection.AsQueryable<ProbeBase>()
                                       where sns.Contains(server.SN) && server.Overdue == false
                                       orderby server.ActiveTime
                                       select server;

            List<ProbeBase> probes = MongoDBOP.DBToList<ProbeBase>(oquery);
            if (probes != null && probes.Any())
            {
                List<ProbeBase> tprobs = new List<ProbeBase>();
                foreach (ProbeBase probe in probes)
                {
                    // A probe with SN "local" is put at the front and also appended. With two
                    // local probes L1 (earlier) and L2 (later), the list becomes [L2, L1, L1, L2],
                    // so the dictionary keeps L2. For "local" the latest-activated probe wins
                    // instead of the earliest.
                    if (probe.SN == "local")
                    {
                        tprobs.Insert(0, probe);
                    }
                    tprobs.Add(probe);
                }

                foreach (ProbeBase probe in tprobs)
                {
                    if (probe != null)
                    {
                        // Repeats caused by the double insertion, and repeated serials, are
                        // dropped here: only the first occurrence in tprobs is kept.
                        if (!dict.ContainsKey(probe.SN))
                        {
                            dict.Add(probe.SN, probe);
                        }
                    }
                }
            }
            // A null or empty sns gives null; otherwise an empty dictionary comes back when no
            // probe matches.
            return dict;
        }

        /// <summary>
        /// The probe with this serial that is not overdue; null when there is none.
        /// </summary>
        public static ProbeBase GetNotOverdueProbeBySN(string sn)
        {
            IQueryable<ProbeBase> query = from server in dataCollection.AsQueryable<ProbeBase>()
                                          where server.SN == sn && server.Overdue == false
                                          select server;
            List<ProbeBase> probes = MongoDBOP.DBToList<ProbeBase>(query);
            // If several non-overdue probes share the serial, the first one the query returns is
            // used; no ordering is applied.
            return probes != null ? probes.FirstOrDefault() : null;
        }

        /// <summary>
        /// The probes with these serials, overdue or not; empty for a null list.
        /// </summary>
        public static List<ProbeBase> GetProbesBySNS(List<string> sns)
        {
            // Null gives an empty list here, while GetActivedProbesBySNS returns null for the same
            // input.
            if (sns == null)
            {
                return new List<ProbeBase>();
            }
            IQueryable<ProbeBase> query = from server in dataCollection.AsQueryable<ProbeBase>()
                                          where sns.Contains(server.SN)
                                          select server;
            return MongoDBOP.DBToList<ProbeBase>(query);
        }
    }
}
