/*
 * Static read access to switch system records in Dvc_SwitchSysInfo. Each method builds a LINQ
 * query over the collection and runs it through MongoDBOP. The methods look up device IDs by LLDP
 * ID, build a device-ID-keyed dictionary, project records as DevSystemInfo, or list devices
 * flagged for panel support.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MongoDB.Driver.Linq;
using MongoDB.Driver.Builders;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// 交换机系统信息
    /// </summary>
    public class SwitchSystemInfoAccess
    {
        /// <summary>
        /// Bound once by the static constructor and shared by every method.
        /// </summary>
        private static MongoDB.Driver.MongoCollection<RennoNor.MitaLix.CoreServerData.SwitchSystemInfo> dataCollection = null;

        static SwitchSystemInfoAccess()
        {
            SetDataCollection();
        }

        /// <summary>
        /// 设置表/集合
        /// </summary>
        public static void SetDataCollection()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<RennoNor.MitaLix.CoreServerData.SwitchSystemInfo>("Dvc_SwitchSysInfo");
        }


        /// <summary>
        /// The lldpId is used as-is with no null or empty check, and only DevId values are
        /// returned.
        /// </summary>
        public static List<string> GetDevIdsByLLDPId(string lldpId)
        {
            var query = from info in dataCollection.AsQueryable<SwitchSystemInfo>()
                        where info.LLDPId == lldpId
                        select info.DevId;
            return MongoDBOP.DBToList(query);
        }

        /// <summary>
        /// 通过条件获取交换机系统信息
        /// <param name="devIds">交换机系统信</param>
        /// </summary>
        public static Dictionary<string, SwitchSystemInfo> GetSystemInfoDic(List<string> devIds)
        {
            if (devIds != null && devIds.Any())
            {
                // Duplicates are removed before querying to keep the membership list short.
                devIds = devIds.Distinct().ToList();
                var dic = new Dictionary<string, SwitchSystemInfo>();
                var query = dataCollection.AsQueryable<SwitchSystemInfo>()
                            .Where(info => devIds.Contains(info.DevId));
                var infos = MongoDBOP.DBToList(query);
                if (infos != null && infos.Any())
                {
                    foreach (var info in infos)
                    {
                        // Records with an empty DevId are skipped. If two records share a DevId,
                        // the first one returned is kept and later ones are ignored.
                        if (!string.IsNullOrEmpty(info.DevId) && !dic.ContainsKey(info.DevId))
                        {
                            dic.Add(info.DevId, info);
                        }
                    }
                }
                // An empty dictionary means no records matched. A null return, below, means no IDs
                // were given.
                return dic;
            }
            return null;
        }

        /// <summary>
        /// 获取设备基本信息(从交换机系统信息表里获取)
        /// </summary>
        /// <param name="devIds"></param>
        /// <returns></returns>
        public static List<DevSystemInfo> GetDevBaseInfo(List<string> devIds)
        {
            if (devIds != null && devIds.Any())
            {
                devIds = devIds.Distinct().ToList();
                var query = dataCollection.AsQueryable<SwitchSystemInfo>()
                            .Where(info => devIds.Contains(info.DevId))
                            .Select(info => info as DevSystemInfo);
                return MongoDBOP.DBToList(query);
            }
            return null;
        }

        public static List<string> GetSupportPanelDevIds()
        {
            var query = dataCollection.AsQueryable<SwitchSystemInfo>()
                        .Where(info => info.isSupport && info.SupportPanel == true)
                        .Select(info => info.DevId);
            return MongoDBOP.DBToList(query);
        }
    }
}
