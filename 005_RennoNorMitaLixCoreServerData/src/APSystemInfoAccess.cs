/*
 * Reads access-point system records from the Dvc_APSysInfo collection through one static handle,
 * which the static constructor binds before any query runs. Device ids go in, and matching records
 * or panel-capable ids come out.
 */
using System.Collections.Generic;
using MongoDB.Driver.Builders;
using MongoDB.Driver;
using MongoDB.Driver.Linq;
using System;
using System.Linq;
using MongoDB.Bson;
using RennoNor.MitaLix.Common;

namespace RennoNor.MitaLix.CoreServerData
{
    public class APSystemInfoAccess
    {
        static MongoCollection<APSystemInfo> dataCollection;

        static APSystemInfoAccess()
        {
            SetDataCollection();
        }

        /// <summary>
        /// 设置数据库访问对象
        /// </summary>
        public static void SetDataCollection()
        {
            // Because this method is public it can be called again to rebind the handle, and every
            // later query uses the collection bound last.
            dataCollection = DataBaseConfig.DataBase.GetCollection<APSystemInfo>("Dvc_APSysInfo");
        }

        public static List<DevSystemInfo> GetDevBaseInfo(List<string> devIds)
        {
            // A null or empty id list returns null rather than an empty list.
            if (devIds != null && devIds.Any())
            {
                // Duplicate ids are removed before the Contains filter is built, so [a, a, b]
                // queries for [a, b].
                devIds = devIds.Distinct().ToList();
                var query = from info in dataCollection.AsQueryable()
                            where devIds.Contains(info.DevId)
                            select info as DevSystemInfo;
                return query.DBToList();
            }
            return null;
        }

        public static List<string> GetSupportPanelDevIds()
        {
            var query = from info in dataCollection.AsQueryable()
                        where info.SupportPanel == true
                        select info.DevId;
            return query.DBToList();
        }
    }
}
