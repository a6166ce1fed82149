/*
 * Persists ClusterCoreInfo records in the MongoDB collection "Cor_ClusterInfo". The static
 * constructor binds the shared collection on first use, and SetDataCollection rebinds it to the
 * current DataBaseConfig database. Saving goes through DBInsert and updating goes through DBSave.
 * Both do nothing when the info or its _id is null.
 */
using MongoDB.Driver;
using MongoDB.Driver.Linq;
using MongoDB.Driver.Builders;
using MongoDB.Bson.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// 集群核心信息持久化类
    /// </summary>
    public class ClusterCoreInfoAccess
    {
        #region Member Variable

        /// <summary>
        /// 持久化对象
        /// </summary>
        private static MongoCollection<ClusterCoreInfo> dataCollection;

        #endregion Member Variable

        #region Constructed Function
        /// <summary>
        /// 构造方法。
        /// </summary>
        static ClusterCoreInfoAccess()
        {
            SetDataCollection();
        }

        #endregion Constructed Function

        /// <summary>
        /// 设置持久化对象
        /// </summary>
        public static void SetDataCollection()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<ClusterCoreInfo>("Cor_ClusterInfo");
        }

        /// <summary>
        /// 保存Core信息
        /// </summary>
        /// <param name="coreInfo"></param>
        public static void SaveClusterCoreInfo(ClusterCoreInfo coreInfo)
        {
            // No id is generated here, unlike the other writers: a record whose _id is null is
            // skipped rather than given a new id.
            if (coreInfo != null && coreInfo._id != null)
            {
                MongoDBOP.DBInsert(dataCollection,coreInfo);
            }
        }

        /// <summary>
        /// 更新Core信息
        /// </summary>
        /// <param name="coreInfo"></param>
        public static void UpdateClusterCoreInfo(ClusterCoreInfo coreInfo)
        {
            if (coreInfo != null && coreInfo._id != null)
            {
                // Uses DBSave instead of DBInsert; the same null checks apply, so an info without
                // an _id is never passed on.
                MongoDBOP.DBSave(dataCollection, coreInfo);
            }
        }
    }
}
