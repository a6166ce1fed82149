/*
 * Stores cluster records in "Snr_Cluster_Info" and lists the device ids they carry. Save gives
 * each record an id and a non-null peer list before inserting it. GetClusterDevIds reads back only
 * the DevId of each stored record.
 */
using System.Collections.Generic;
using System.Linq;
using MongoDB.Driver;
using MongoDB.Driver.Linq;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// ClusterInfoEntity数据访问对象
    /// </summary>
    public class ClusterInfoEntityAccess
    {
        /// <summary>
        /// 类型为ClusterInfoEntity的集合
        /// </summary>
        private static MongoCollection<ClusterInfoEntity> dataCollection;

        static ClusterInfoEntityAccess()
        {
            SetDataCollection();
        }

        public static void SetDataCollection()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<ClusterInfoEntity>("Snr_Cluster_Info");
        }

        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="entity">ClusterInfoEntity数据对象</param>
        public static void Save(ClusterInfoEntity entity)
        {
            if (entity != null)
            {
                if (string.IsNullOrEmpty(entity._id))
                    entity._id = Helper.GetMongoId();

                // A missing peer list is replaced with an empty one, so the stored document holds
                // an empty array rather than null.
                if (entity.PeerList == null)
                {
                    entity.PeerList = new List<PeerSwitchInfo>();
                }
                MongoDBOP.DBInsert(dataCollection, entity);
            }
        }

        /// <summary>
        /// 获取所有集群设备的Id
        /// </summary>
        /// <returns>设备Id列表</returns>
        public static List<string> GetClusterDevIds()
        {
            // Only DevId is projected. There is one entry per stored record, so a DevId shared by
            // several records appears several times.
            var query = dataCollection.AsQueryable<ClusterInfoEntity>().Select(cluster => cluster.DevId);
            return MongoDBOP.DBToList<string>(query);
        }
    }
}
