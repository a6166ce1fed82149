/*
 * Static store for client original traffic records in one MongoDB collection, whose name comes
 * from TableName.ClientOrglTraffic_Monitor. The static constructor binds the collection from
 * DataBaseConfig.DataBase, so the database has to be configured before the class is first used.
 * SetDataCollection can be called again later to rebind it. Every write and read goes through
 * MongoDBOP with that collection.
 */
using System.Collections.Generic;
using System.Linq;
using RennoNor.MitaLix.Common;
using MongoDB.Driver.Linq;
using MongoDB.Driver;


namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// 客戶端原始流量访问
    /// </summary>
    public class ClientOriginalTrafficAccess
    {
        static MongoCollection<ClientOriginalTraffic> dataCollection;

        /// <summary>
        /// 构造函数
        /// </summary>
        static ClientOriginalTrafficAccess()
        {
            SetDataCollection();
        }

        /// <summary>
        /// 设置数据集合
        /// </summary>
        public static void SetDataCollection()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<ClientOriginalTraffic>(TableName.ClientOrglTraffic_Monitor);
        }

        public static void SaveClientOriginalTraffics(List<ClientOriginalTraffic> datas)
        {
            if (datas != null && datas.Any())
            {
                // A null or empty list is skipped, so this path never hands the batch insert zero
                // documents.
                MongoDBOP.DBBatchInsert(dataCollection, datas);
            }
        }

        public static void SaveClientOriginalTraffic(ClientOriginalTraffic data)
        {
            if (data != null)
            {
                MongoDBOP.DBInsert(dataCollection, data);
            }
        }

        public static void UpdateClientOriginalTraffic(ClientOriginalTraffic data)
        {
            // Records without an _id are ignored, so an update never stores a document that has no
            // id.
            if (data != null && !string.IsNullOrEmpty(data._id))
            {
                MongoDBOP.DBSave(dataCollection, data);
            }
        }

        public static List<ClientOriginalTraffic> GetClientOriginalTraffics(List<string> ids)
        {
            if (ids != null && ids.Any())
            {
                var query = from u in dataCollection.AsQueryable<ClientOriginalTraffic>() where ids.Contains(u._id) select u;
                if (query != null)
                {
                    return MongoDBOP.DBToList<ClientOriginalTraffic>(query);
                }
            }
            // Null is returned both for a null id list and for an empty one.
            return null;
        }
    }
}
