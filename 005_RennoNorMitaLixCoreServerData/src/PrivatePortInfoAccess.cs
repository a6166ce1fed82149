/*
 * Stores and removes port records in the Snr_PriPort_Interface collection, which the static
 * constructor binds on first use. SaveOrUpdate and SaveBatch give any record lacking an _id a new
 * one before passing it to MongoDBOP. ClearAndSavePorts deletes every stored port of the devices
 * in the list, then inserts the list.
 */
using System.Collections.Generic;
using System.Linq;
using MongoDB.Driver;
using System;
using MongoDB.Bson;
using MongoDB.Driver.Builders;

namespace RennoNor.MitaLix.CoreServerData
{
    public partial class PrivatePortInfoAccess
    {
        #region 数据库操作

        private static MongoCollection<PrivatePortInfo> dataCollection;

        static PrivatePortInfoAccess()
        {
            SetDataCollection();
        }

        public static void SetDataCollection()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<PrivatePortInfo>("Snr_PriPort_Interface");
        }

        public static void SaveOrUpdate(PrivatePortInfo info)
        {
            if (info != null)
            {
                if (String.IsNullOrEmpty(info._id))
                {
                    info._id = Helper.GetMongoId();
                }

                MongoDBOP.DBSave(dataCollection, info);
            }
        }

        public static void SaveBatch(List<PrivatePortInfo> list)
        {
            if (list != null && list.Any())
            {
                foreach (var l in list)
                {
                    if (String.IsNullOrEmpty(l._id))
                    {
                        l._id = Helper.GetMongoId();
                    }
                }

                MongoDBOP.DBBatchInsert(dataCollection, list);
            }
        }

        public static void ClearAndSavePorts(List<PrivatePortInfo> list)
        {
            if (list != null && list.Any())
            {
                // Distinct keeps one key per device. For example, ports with DevId A, A, B give
                // [A, B], so all stored ports of A and B are removed.
                List<string> devidlist = list.Select(t => t.DevId).Distinct().ToList();
                // Passing null makes ClearPortByDevId use WriteConcern.Acknowledged, so the server
                // confirms the delete before the insert runs.
                ClearPortByDevId(devidlist, null);
                MongoDBOP.DBBatchInsert(dataCollection, list);
            }
        }

        #endregion

        /// <summary>
        /// Deletes the ports of these devices.
        /// </summary>
        public static void ClearPortByDevId(List<string> devIds, WriteConcern writeConcern)
        {
            // A null or empty list returns without touching the database.
            if (devIds != null && devIds.Count > 0)
            {
                MongoDBOP.DBRemove(dataCollection, Query.In("DevId", new BsonArray(devIds)), writeConcern ?? WriteConcern.Acknowledged);
            }
        }
    }
}
