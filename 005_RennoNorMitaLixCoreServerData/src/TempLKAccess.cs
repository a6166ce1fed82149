/*
 * Keeps TempLK records in the "TempLK" collection, with insert, save, list-all and delete-by-id
 * operations on the shared static collection that the static constructor binds.
 */
using System.Collections.Generic;
using RennoNor.MitaLix.CoreServerData;
using MongoDB.Driver;
using MongoDB.Driver.Builders;

namespace RennoNor.MitaLix.CoreServerData
{
    public class TempLKAccess
    {
        private static MongoCollection<TempLK> dataCollection = null;

        static TempLKAccess()
        {
            SetDataCollection();
        }

        public static void SetDataCollection()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<TempLK>("TempLK");
        }

        /// <summary>
        /// 保存临时LK列表
        /// </summary>
        public static void SaveTempLK(TempLK coreInfo)
        {
            // The caller must supply the id; a null id skips the insert without any error, while
            // only null, not an empty string, is rejected.
            if (coreInfo != null &&
                coreInfo._id != null)
            {
                MongoDBOP.DBInsert(dataCollection, coreInfo);
            }
        }

        /// <summary>
        /// 更新临时LK列表
        /// </summary>
        public static void UpdateTempLK(TempLK coreInfo)
        {
            // The same id rule as SaveTempLK applies, so a record without an id is silently not
            // written.
            if (coreInfo != null &&
                coreInfo._id != null)
            {
                MongoDBOP.DBSave(dataCollection, coreInfo);
            }
        }

        /// <summary>
        /// 获取临时LK群组
        /// </summary>
        public static List<TempLK> GetTempLKs()
        {
            // Reads every record in the collection into one list.
            return MongoDBOP.DBToList(MongoDBOP.DBFindAll(dataCollection));
        }

        /// <summary>
        /// Deletes the record with this id.
        /// </summary>
        public static void DeleteTempLK(string id)
        {
            // A null id removes nothing.
            if (id != null)
            {
                MongoDBOP.DBRemove(dataCollection, Query.EQ("_id", id));
            }
        }
    }
}
