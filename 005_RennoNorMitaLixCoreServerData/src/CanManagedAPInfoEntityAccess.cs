/*
 * Reads and writes the records of access points that can be managed under a switch, kept in the
 * MongoDB collection Snr_MngAP_CanMnged. A static constructor binds one shared collection handle
 * before any member of the class is used, and both the insert and the query go through the
 * MongoDBOP helpers with that handle. Saving fills in a missing id before inserting, and reading
 * filters the collection by the switch's device id.
 */
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using MongoDB.Driver;
using MongoDB.Driver.Builders;
using MongoDB.Driver.Linq;

namespace RennoNor.MitaLix.CoreServerData
{
    public class CanManagedAPInfoEntityAccess
    {
        //Monitor
        //交换机下可管理AP信息数据库表名称:Snr_MngAP_CanMnged
        static MongoCollection<CanManagedAPInfoEntity> dataCollection = null;
        /// <summary>
        /// 构造函数，调用SetDataCollection()方法
        /// </summary>
        static CanManagedAPInfoEntityAccess()
        {
            SetDataCollection();
        }

        /// <summary>
        /// 设置集合对象
        /// </summary>
        public static void SetDataCollection()
        {
            // Calling this again replaces the shared handle for every later save and query in this
            // class.
            dataCollection = DataBaseConfig.DataBase.GetCollection<CanManagedAPInfoEntity>("Snr_MngAP_CanMnged");
        }
        
        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="info"></param>
        public static void SaveInfo(CanManagedAPInfoEntity info)
        {
            if (info != null)
            {
                if (string.IsNullOrEmpty(info._id))
                {
                    // The generated id is written back onto the caller's object before the insert,
                    // so the caller sees the id afterwards.
                    info._id = Helper.GetMongoId();
                }

                MongoDBOP.DBInsert(dataCollection, info);
            }
        }

        /// <summary>
        /// 根据交换机Id获取其下可管理的AP信息
        /// </summary>
        /// <param name="devId"></param>
        /// <returns></returns>
        public static List<CanManagedAPInfoEntity> GetCanBeManagedAPBySwitchId(string devId)
        {
            if (string.IsNullOrEmpty(devId))
            {
                // A null or empty id gives null, not an empty list, so callers must check for
                // null.
                return null;
            }
            // The LINQ query is built over the collection and run by MongoDBOP.DBToList, which
            // turns the matches for this DeviceId into a list.
            var result = MongoDBOP.DBToList(from t in dataCollection.AsQueryable<CanManagedAPInfoEntity>() where t.DeviceId == devId select t);

            return result;
        }
    }
}
