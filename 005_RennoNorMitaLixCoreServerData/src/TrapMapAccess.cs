/*
 * Reads and updates trap-map entries in the Trap_Map collection. The static constructor binds the
 * collection only when DataBaseConfig.DataBase is set; otherwise it stays null until
 * SetDataCollection is called again after the database is configured. Updates need an existing id,
 * and reads go through find-all or a MongoSearch.
 */
using System.Linq;
using MongoDB.Driver;
using RennoNor.MitaLix.Common;
using System.Collections.Generic;

namespace RennoNor.MitaLix.CoreServerData
{
    public class TrapMapAccess
    {
        private static MongoCollection<TrapMap> dataCollection;
        static TrapMapAccess()
        {
            SetDataCollection();
        }
        public static void SetDataCollection()
        {
            // Skipping the bind when no database is set keeps the static constructor from
            // throwing, which would leave the whole type unusable.
            if (DataBaseConfig.DataBase != null)
                dataCollection = DataBaseConfig.DataBase.GetCollection<TrapMap>("Trap_Map");
        }
        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="trapMap"></param>
        public static void UpdateTrapMap(TrapMap trapMap)
        {
            // Entries without an id are ignored rather than saved as new documents.
            if (trapMap != null && !string.IsNullOrEmpty(trapMap._id))
            {
                MongoDBOP.DBSave(dataCollection, trapMap);
            }
        }
        /// <summary>
        /// 备份默认信息
        /// </summary>
        public static void BackUpDefault()
        {
        }
        /// <summary>
        /// 获取所有数据
        /// </summary>
        /// <returns></returns>
        public static List<TrapMap> GetAllTrapMaps()
        {
            return MongoDBOP.DBFindAll<TrapMap>(dataCollection).ToList();
        }
        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="search"></param>
        /// <param name="page"></param>
        /// <returns></returns>
        public static List<TrapMap> Search(MongoSearch search, ref MongoPage page)
        {
            return search.Search<TrapMap>(dataCollection, ref page);
        }
        public static List<TrapMap> Search(MongoSearch search, IMongoFields fields)
        {
            return search.SearchList<TrapMap>(dataCollection, fields);
        }
    }
}
