/*
 * Stores and reads device backup history records in the Tsk_DeviceBackupRecord collection. The
 * static constructor binds the collection handle before any member runs. Save inserts one record,
 * and GetHistoryOfDevs returns the records of a set of devices, newest first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MongoDB.Driver;
using MongoDB.Driver.Builders;
using MongoDB.Driver.Linq;

namespace RennoNor.MitaLix.CoreServerData
{
    public class DevBackupHistoryAccess
    {
        static MongoCollection<DevBackupHistory> dataCollection = null;

        static DevBackupHistoryAccess()
        {
            SetDataCollection();
        }

        /// <summary>
        /// Reads DataBaseConfig.DataBase again on each call, so calling this again points later
        /// Save and query calls at whatever database that property returns then.
        /// </summary>
        public static void SetDataCollection()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<DevBackupHistory>
                ("Tsk_DeviceBackupRecord");
        }

        public static void Save(DevBackupHistory alt)
        {
            if (alt != null)
            {
                if (string.IsNullOrEmpty(alt._id))
                {
                    alt._id = Helper.GetMongoId();
                }

                MongoDBOP.DBInsert<DevBackupHistory>(dataCollection, alt);
            }
        }

        public static List<DevBackupHistory> GetHistoryOfDevs(List<string> devIds)
        {
            if (devIds != null && devIds.Any())
            {
                // Duplicates are dropped into a new list before it becomes the Contains filter, so
                // the caller's list is not changed.
                devIds = devIds.Distinct().ToList();

                var results = from alter in dataCollection.AsQueryable()
                              where devIds.Contains(alter.DevId)
                              orderby alter.ExecTime descending
                              select alter;

                return MongoDBOP.DBToList<DevBackupHistory>(results);
            }

            return null;
        }
    }
}
