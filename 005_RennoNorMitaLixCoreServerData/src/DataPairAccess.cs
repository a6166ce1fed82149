using MongoDB.Driver;
using System.Collections.Generic;
using RennoNor.MitaLix.Common;
using System.Linq;
using MongoDB.Driver.Linq;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// 基本请求时间函数，用于测试连接时做些简单的数据操作
    /// </summary>
    public class DataPairAccess
    {
        /// <summary>
        /// Serializes batch inserts across threads, including the id assignment.
        /// </summary>
        static object lockObj = new object();

        static MongoCollection<DataPair> dataCollection;

        static DataPairAccess()
        {
            SetDataCollection();
        }

        /// <summary>
        /// 设置数据集合
        /// </summary>
        public static void SetDataCollection()
        {
            // Leaves the collection unset when no database is configured, so the static
            // constructor does not throw.
            if (DataBaseConfig.DataBase != null)
            {
                dataCollection = DataBaseConfig.DataBase.GetCollection<DataPair>("Bas_CommonData");
            }
        }
        /// <summary>
        /// 向数据库插入数据
        /// </summary>
        /// <param name="dps"></param>
        public static void Insert(List<DataPair> dps)
        {
            if (dps != null)
            {
                lock (lockObj)
                {
                    foreach (var dp in dps)
                    {
                        // Every item gets a fresh id, overwriting any id it had.
                        dp._id = Helper.GetMongoId();
                    }
                    MongoDBOP.DBBatchInsert(dataCollection, dps);
                }
            }
        }

        /// <summary>
        /// 检查数据库是否已创建
        /// </summary>
        /// <returns></returns>
        public static bool DBExists()
        {
            // Rebinds first so a database configured after startup is detected.
            SetDataCollection();
            return DataBaseConfig.DataBase != null && dataCollection != null;
         }

        /// <summary>
        /// Stores the pair under its key: an existing pair with the key is replaced, keeping its
        /// id; otherwise the pair is inserted.
        /// </summary>
        public static void SaveOrUpdate(DataPair dp)
        {
            if (dp != null)
            {
                lock (lockObj)
                {
                    DataPair stored = GetDataPair(dp.Key);
                    dp._id = stored != null ? stored._id : Helper.GetMongoId();
                    MongoDBOP.DBSave(dataCollection, dp);
                }
            }
        }

        /// <summary>
        /// The value stored under the key; null when there is none.
        /// </summary>
        public static string GetValueOfKey(string key)
        {
            DataPair dp = GetDataPair(key);
            return dp != null ? dp.Value : null;
        }

        private static DataPair GetDataPair(string key)
        {
            List<DataPair> dps = MongoDBOP.DBToList(dataCollection.AsQueryable<DataPair>().Where(d => d.Key == key));
            return dps != null ? dps.FirstOrDefault() : null;
        }
    }
}
