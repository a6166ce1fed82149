/*
 * Stores and queries InterfaceInfo records in the Snr_InterfaceInfo collection through static
 * methods that share one collection handle. The static constructor binds that handle before any
 * member is used, and SetDataCollection can be called again to rebind it to whatever
 * DataBaseConfig.DataBase holds at that time. Writes give each record that lacks an _id a new one
 * before passing it to MongoDBOP. Reads hand the work to the MongoSearch passed in.
 */
using System.Collections.Generic;
using System.Linq;

namespace RennoNor.MitaLix.CoreServerData
{
    public class InterfaceInfoAccess
    {
        private static MongoDB.Driver.MongoCollection<InterfaceInfo> dataCollection;
        static InterfaceInfoAccess()
        {
            SetDataCollection();
        }

        public static void SetDataCollection()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<InterfaceInfo>("Snr_InterfaceInfo");
        }

        public static void Save(InterfaceInfo ml)
        {
            if (ml != null)
            {
                // Only a null or empty _id is replaced, so an id set by the caller is kept and
                // passed on as is.
                if (string.IsNullOrEmpty(ml._id))
                    ml._id = Helper.GetMongoId();
                MongoDBOP.DBSave(dataCollection, ml);
            }
        }

        /// <summary>
        /// 批量保存接口信息
        /// </summary>
        /// <param name="list">接口信息</param>
        public static void SaveBatch(List<InterfaceInfo> list)
        {
            // A null or empty list does nothing, so the batch insert is never called with zero
            // items.
            if (list != null && list.Any())
            {
                foreach (var item in list)
                {
                    if (string.IsNullOrEmpty(item._id))
                        item._id = Helper.GetMongoId();
                }
                MongoDBOP.DBBatchInsert(dataCollection, list);
            }
        }

        /// <summary>
        /// 接口信息 分页查询
        /// </summary>
        /// <param name="search">Mongo查询参数</param>
        /// <param name="page">分页</param>
        /// <returns></returns>
        public static List<InterfaceInfo> Search(MongoSearch search, ref MongoPage page)
        {
            // page is passed on by ref, so any change the search makes to it reaches the caller.
            return search.Search(dataCollection, ref page);
        }

        /// <summary>
        /// 接口信息 全部查询
        /// </summary>
        /// <param name="search">Mongo查询参数</param>
        /// <param name="fields">Mongo指定返回字段</param>
        /// <returns></returns>
        public static List<InterfaceInfo> Search(MongoSearch search, MongoDB.Driver.IMongoFields fields = null)
        {
            return search.SearchList(dataCollection, fields);
        }
    }
}
