/*
 * Stores probe monitor records in the collection named by TableName.PBSN_Monitor and lists their
 * PBSN values. The shared static collection is bound by the static constructor before first use.
 */
using System.Collections.Generic;
using MongoDB.Driver;
using System.Linq;

namespace RennoNor.MitaLix.CoreServerData
{
    public class ProbeSNMonitorAccess
    {
        private static MongoCollection<ProbeSNMonitor> dataCollection = null;

        static ProbeSNMonitorAccess()
        {
            SetDataCollection();
        }

        public static void SetDataCollection()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<ProbeSNMonitor>(TableName.PBSN_Monitor);
        }

        /// <summary>
        /// 保存PBSN对象
        /// </summary>
        /// <param name="monitor"></param>
        public static void SavePBSNMonitor(ProbeSNMonitor monitor)
        {
            if (monitor != null)
            {
                // No id is generated here, unlike the Save methods of other access classes.
                MongoDBOP.DBInsert(dataCollection, monitor);
            }
        }

        /// <summary>
        /// 保存PBSN对象列表
        /// </summary>
        /// <param name="monitors"></param>
        public static void SavePBSNMonitors(List<ProbeSNMonitor> monitors)
        {
            if (monitors != null && monitors.Any())
            {
                MongoDBOP.DBBatchInsert(dataCollection, monitors);
            }
        }

        /// <summary>
        /// One entry per stored record, so duplicate PBSN values repeat and a record without a PBSN
        /// shows up as null; the result is null only when DBFindAll yields null.
        /// </summary>
        public static List<string> GetAllPBSN()
        {
            var pbsnMonitors = MongoDBOP.DBFindAll(dataCollection);
            if (pbsnMonitors != null)
            {
                return pbsnMonitors.Select(p => p.PBSN).ToList();
            }
            return null;
        }
    }
}
