/*
 * Reads and writes DiscoverPara records in the Prb_DiscoverPara MongoDB collection through one
 * static collection handle. The static constructor binds that handle, and SetDataCollection can
 * bind it again. Each query is built as LINQ over the collection and turned into a list by
 * MongoDBOP.DBToList. Most lookups filter on PBSN or _id and return null when their input is null
 * or empty. Save gives a record an id from Helper.GetMongoId when it has none, then inserts it.
 * Update only writes records that already carry an _id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MongoDB.Driver.Linq;
using MongoDB.Driver;

namespace RennoNor.MitaLix.CoreServerData
{
    public class DiscoverParaAccess
    {
        /// <summary>
        /// Every method shares this handle. Calling SetDataCollection again points all later
        /// queries at whatever DataBaseConfig.DataBase holds at that moment.
        /// </summary>
        static MongoCollection<DiscoverPara> dataCollection;

        static DiscoverParaAccess()
        {
            SetDataCollection();
        }

        public static void SetDataCollection()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<DiscoverPara>("Prb_DiscoverPara");
        }

        public static List<DiscoverPara> GetDiscoverPara(string pbsn)
        {
            if (string.IsNullOrEmpty(pbsn))
            {
                return null;
            }
            var queryMo=dataCollection.AsQueryable()
                .Where(para=>para.PBSN==pbsn);
            return MongoDBOP.DBToList(queryMo);
        }

        public static List<string> GetDiscoverParaIds(string pbsn)
        {
            if (string.IsNullOrEmpty(pbsn))
            {
                return null;
            }
            var queryMo = dataCollection.AsQueryable()
                .Where(para => para.PBSN == pbsn)
                .Select(para=>para._id);
            return MongoDBOP.DBToList(queryMo);
        }

        public static List<DiscoverPara> GetDiscoverParaByPBSN(string pbsn)
        {
            if (!string.IsNullOrEmpty(pbsn))
            {
                var queryMo = dataCollection.AsQueryable()
                    .Where(para => para.PBSN == pbsn);
                return MongoDBOP.DBToList(queryMo);
            }
            return null;
        }

        /// <summary>
        /// 获取（PBSN，Paras）
        /// </summary>
        public static Dictionary<string, List<DiscoverPara>> GetDiscoverParaDic(List<string> pbsns)
        {
            if (pbsns != null && pbsns.Any())
            {
                var query = dataCollection.AsQueryable().Where<DiscoverPara>(para=>pbsns.Contains(para.PBSN));
                var paras = MongoDBOP.DBToList(query);
                if (paras != null && paras.Any())
                {
                    // Groups by PBSN: records with PBSN A, B, A give {A: two records, B: one}. A
                    // requested PBSN with no records gets no key, and an empty query result
                    // returns null instead of an empty dictionary.
                    return paras.GroupBy(p => p.PBSN).ToDictionary(k=>k.Key,k=>k.Select(p=>p).ToList());
                }
            }
            return null;
        }
        /// <summary>
        /// 获取（PBSN，Paras）
        /// </summary>
        public static Dictionary<string, List<DiscoverPara>> GetDiscoverParaDic()
        {
            // Unlike the list overload, this one returns an empty dictionary, not null, when the
            // collection has no records.
            Dictionary<string, List<DiscoverPara>> dic = new Dictionary<string, List<DiscoverPara>>();
            var query = dataCollection.AsQueryable().Select<DiscoverPara,DiscoverPara>(para=>para);
            List<DiscoverPara> paras = MongoDBOP.DBToList(query);
            if (paras != null && paras.Any())
            {
                foreach (var para in paras)
                {
                    // Each PBSN's list is created the first time that PBSN is seen, so records
                    // keep their query order within each list.
                    if (!dic.ContainsKey(para.PBSN))
                    {
                        dic.Add(para.PBSN, new List<DiscoverPara>());
                    }
                    dic[para.PBSN].Add(para);
                }
            }
            return dic;
        }

        public static List<DiscoverPara> GetDiscoverParasByParaIds(List<string> paraIds)
        {
            if (paraIds != null && paraIds.Any())
            {
                var queryMo = dataCollection.AsQueryable()
                    .Where(para => paraIds.Contains(para._id));
                if (queryMo != null)
                {
                    return MongoDBOP.DBToList(queryMo);
                }
            }
            return null;
        }

        public static void Save(DiscoverPara para)
        {
            if (para != null)
            {
                // Assigns the id before the insert, so the caller's object ends up with the same
                // _id as the stored record.
                if (string.IsNullOrEmpty(para._id))
                {
                    para._id = Helper.GetMongoId();
                }
                MongoDBOP.DBInsert<DiscoverPara>(dataCollection, para);
            }
        }

        public static void Update(DiscoverPara para)
        {
            // A record without an _id is skipped here, not written; Save is the path that assigns
            // ids.
            if (para==null||string.IsNullOrEmpty(para._id))
            {
                return;
            }
            MongoDBOP.DBSave<DiscoverPara>(dataCollection, para);
        }

        public static List<DiscoverPara> GetAllParas()
        {
            // Applies no filter, so the whole collection is loaded.
            return MongoDBOP.DBToList(dataCollection.AsQueryable());
        }
    }
}
