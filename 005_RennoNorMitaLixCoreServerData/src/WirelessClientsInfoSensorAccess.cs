/*
 * Reads wireless client records for a set of devices from the real-time table bound at class load.
 * One query returns whole records; the other projects each record to its device id and
 * authenticated client count and folds them into a per-device dictionary.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MongoDB.Driver;
using MongoDB.Driver.Linq;

namespace RennoNor.MitaLix.CoreServerData
{
    public class WirelessClientsInfoSensorAccess
    {
        private static MongoCollection<WirelessClientsInfoSensor> dataCollection = null;

        static WirelessClientsInfoSensorAccess()
        {
            SetDataCollection();
        }

        public static void SetDataCollection()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<WirelessClientsInfoSensor>("Snr_WirelessClient_Real");
        }

        public static List<WirelessClientsInfoSensor> GetWirelessClientsInfos(List<string> devIds)
        {
            // A null or empty device list returns null without querying.
            if (devIds == null || !devIds.Any())
            {
                return null;
            }

            var query = from t in dataCollection.AsQueryable<WirelessClientsInfoSensor>()
                        where devIds.Contains(t.DevId)
                        select t;

            return MongoDBOP.DBToList(query);
        }

        public static Dictionary<string, int> GetWirelessClientCountDic(List<string> devIds)
        {
            if (devIds != null && devIds.Any())
            {
                Dictionary<string, int> dic = new Dictionary<string, int>();
                // Projects only the two needed fields, so the rest of each record is not
                // materialized.
                var query = from t in dataCollection.AsQueryable<WirelessClientsInfoSensor>()
                            where devIds.Contains(t.DevId)
                            select new
                            {
                                devId = t.DevId,
                                clientCount = t.AuthenticatedClientsCount
                            };

                var dataList = MongoDBOP.DBToList(query);

                if (dataList != null && dataList.Any())
                {
                    foreach (var item in dataList)
                    {
                        // Keeps the first record returned per device and ignores later ones:
                        // records (A,5), (A,7), (B,2) give A=5 and B=2. Devices with no record are
                        // absent from the result.
                        if (!dic.ContainsKey(item.devId))
                        {
                            dic.Add(item.devId, item.clientCount);
                        }
                    }
                }

                // Empty, not null, when no device has a record.
                return dic;
            }

            // Null when the device list is null or empty.
            return null;
        }
    }
}
