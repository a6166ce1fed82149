/*
 * Stores and queries LACP link aggregation records in the MongoDB collection "Snr_LACPInfo". The
 * static constructor binds the collection once. Calling SetDataCollection again rebinds it to
 * whatever DataBaseConfig.DataBase returns at that time. Save inserts a record, giving it an id
 * when it has none. The query methods filter by device id and go through MongoDBOP helpers. They
 * return null rather than an empty list when the device id is null or empty, and GetLacpGroups
 * also returns null when the device has no records.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RennoNor.MitaLix.CoreServerData;
using MongoDB.Driver;
using MongoDB.Driver.Linq;

namespace RennoNor.MitaLix.CoreServerData
{
    public class LACPLinkAggregationInfoEntityAccess
    {
        #region 成员变量
        static MongoCollection<LACPLinkAggregationInfoEntity> dataCollection;
        static object dbLock;
        #endregion 
        static LACPLinkAggregationInfoEntityAccess()
        {
            dbLock = new object();
            SetDataCollection();

        }

        /// <summary>
        /// 构造LACP链路汇聚信息数据对象集
        /// </summary>
        public static void SetDataCollection()
        {
            // Every other method reads this static field, so it must be set before any save or
            // query, which the static constructor ensures.
            dataCollection = DataBaseConfig.DataBase.GetCollection<LACPLinkAggregationInfoEntity>("Snr_LACPInfo");
        }
        /// <summary>
        /// 保存LACP端口状态信息
        /// </summary>
        /// <param name="entity"></param>
        public static void Save(LACPLinkAggregationInfoEntity entity)
        {
            if(entity != null)
            {
                // An id set by the caller is kept as is; only a null or empty id is replaced by a
                // freshly generated one.
                if (String.IsNullOrEmpty(entity._id))
                {
                    entity._id = Helper.GetMongoId();
                }

                MongoDBOP.DBInsert(dataCollection, entity);
            }
        }
        /// <summary>
        /// 根据设备Id过滤Lacp链路汇聚端口信息
        /// </summary>
        /// <param name="devId"></param>
        /// <returns></returns>
        public static List<LACPLinkAggregationInfoEntity> GetLacpLinkInfos(string devId)
        {
            if(String.IsNullOrEmpty(devId))
            {
                return null;
            }
            // A null or empty devId never reaches the database; callers must handle the null
            // result.
            var query = from t in dataCollection.AsQueryable<LACPLinkAggregationInfoEntity>()
                        where t.DevId == devId
                        select t;
            return MongoDBOP.DBToList(query);
        }
        /// <summary>
        /// 根据设备Id过滤Lacp链路汇聚端口信息
        /// </summary>
        /// <param name="devId">设备Id</param>
        /// <param name="type">0:链路汇聚非工作端口 1:链路汇聚工作端口 2:全部端口</param>
        /// <returns></returns>
        public static List<int> GetLacpGroups(string devId,int type)
        {
            try
            {
                if (String.IsNullOrEmpty(devId))
                {
                    return null;
                }
                var query = from t in dataCollection.AsQueryable<LACPLinkAggregationInfoEntity>()
                            where t.DevId == devId
                            select t;
                var tempList = MongoDBOP.DBToList(query);

                if (tempList != null && tempList.Any())
                {
                    var portIndex = new List<int>();
                    foreach (var item in tempList)
                    {
                        // For example, a record with FloodingPort 2 and ActivePort empty is
                        // returned for type 0 but not for type 1. Any type other than 0 or 1, such
                        // as 2 or -1, returns every port.
                        if (type == 0)
                        {
                            //过滤出链路汇聚的非工作端口: 
                            //FloodingPort > 0 满足flooding端口的要求  ActivePort为空  BannedPort 可能为空
                            if (item.FloodingPort > 0 && String.IsNullOrEmpty(item.ActivePort))
                            {
                                portIndex.Add(item.PortIndex);
                            }
                        }
                        else if (type == 1)
                        {
                            //过滤出链路汇聚的工作端口
                            //ActivePort不为空 BannedPort 可能为空
                            if (!String.IsNullOrEmpty(item.ActivePort))
                            {
                                portIndex.Add(item.PortIndex);
                            }
                        }
                        else
                        {
                            portIndex.Add(item.PortIndex);
                        }
                    }
                    // This list can be empty when the device has records but none pass the type
                    // filter, unlike the null returned when the device has no records.
                    return portIndex;
                }
                return null;
            }
            catch (System.Exception)
            {
                throw;
            }
        }  

        /// <summary>
        /// The aggregation of the device whose master port is this port; null when there is none.
        /// </summary>
        public static LACPLinkAggregationInfoEntity GetLacpLinkInfoByMainPort(string devId, int port)
        {
            // No check on devId is made here, so a null or empty id is sent to the query as is.
            var query = from t in dataCollection.AsQueryable<LACPLinkAggregationInfoEntity>()
                        where t.DevId == devId && t.MasterPort == port
                        select t;
            List<LACPLinkAggregationInfoEntity> infos = MongoDBOP.DBToList(query);
            // When several records share this master port, only the first one returned is used.
            return infos != null ? infos.FirstOrDefault() : null;
        }
    }
}
