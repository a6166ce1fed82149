/*
 * Appends CoreWorkHistory entries to the MongoDB collection "Cor_WorkHistory" and reads them all
 * back. The static constructor binds the collection field on first use, and SetDataCollection can
 * rebind it. Save ignores a null entry and gives an entry without an id a new one from
 * Helper.GetMongoId before inserting it.
 */
using System.Collections.Generic;
using System.Linq;
using MongoDB.Driver;
using MongoDB.Driver.Linq;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// 核心服务器启动关闭类
    /// </summary>
    public class CoreWorkHistoryAccess
    {
        #region Member Variable

        /// <summary>
        /// 持久化对象
        /// </summary>
        private static MongoCollection<CoreWorkHistory> dataCollection;

        #endregion Member Variable

        #region Constructed Function
        /// <summary>
        /// 构造方法。
        /// </summary>
        static CoreWorkHistoryAccess()
        {
            SetDataCollection();
        }

        #endregion Constructed Function

        /// <summary>
        /// 设置持久化对象
        /// </summary>
        public static void SetDataCollection()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<CoreWorkHistory>("Cor_WorkHistory");
        }

        /// <summary>
        /// 保存核心服务器启动/关闭历史
        /// </summary>
        public static void Save(CoreWorkHistory history)
        {
            if (history != null)
            {
                if (string.IsNullOrEmpty(history._id))
                {
                    history._id = Helper.GetMongoId();
                }
                MongoDBOP.DBInsert(dataCollection, history);
            }
        }

        /// <summary>
        /// 获取核心服务器启动关闭历史
        /// </summary>
        public static List<CoreWorkHistory> GetAllHistory()
        {
            // Reads the whole collection with no filter or sort, so the result grows with the
            // stored history and its order is left to the database.
            return MongoDBOP.DBToList(dataCollection.AsQueryable());
        }
    }
}
