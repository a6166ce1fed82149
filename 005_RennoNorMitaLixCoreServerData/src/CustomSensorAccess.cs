/*
 * Static MongoDB access for custom sensor samples. The static constructor binds the shared
 * collection to the real-time table, and the count and list queries run against that one
 * collection. Deletions build one filter and apply it to the real-time table and each merged table
 * in turn, each fetched afresh from DataBaseConfig.DataBase. SetDataCollection re-reads
 * DataBaseConfig.DataBase to rebind the query collection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MongoDB.Driver;
using MongoDB.Driver.Linq;
using MongoDB.Bson;
using MongoDB.Driver.Builders;

namespace RennoNor.MitaLix.CoreServerData
{
    public class CustomSensorAccess
    {
        private static MongoCollection<CustomSensor> dataCollection = null;
        /// <summary>
        /// The tables a deletion walks, in this order; queries use only the real-time table bound
        /// in SetDataCollection.
        /// </summary>
        private static List<string> tblNames = new List<string> { "Snr_Custom_Day", "Snr_Custom_HalfHour", "Snr_Custom_Real", "Snr_Custom_TwoHour" };

        static CustomSensorAccess()
        {
            SetDataCollection();
        }

        public static void SetDataCollection()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<CustomSensor>("Snr_Custom_Real");
        }
        
        /// <summary>
        /// Matches on the document _id, not on SensorId, and counts samples whose ExecTime lies in
        /// the window, inclusive at both ends.
        /// </summary>
        public static int GetSensorsCount(List<string> ids, DateTime startTime, DateTime endTime)
        {
            // A null or empty id list returns 0 without querying the database.
            if (ids == null || ids.Count == 0)
            {
                return 0;
            }

            var sensorGroup = from t in dataCollection.AsQueryable<CustomSensor>()
                              where ids.Contains(t._id) && t.ExecTime >= startTime && t.ExecTime <= endTime
                              select t;

            return MongoDBOP.DBCount(sensorGroup);
        }

        public static List<CustomSensor> GetSensors(string devId, string sensorId, DateTime startTime, DateTime endTime)
        {
            // Returns null, not an empty list, when either id is missing, so callers must check
            // for null.
            if (string.IsNullOrEmpty(devId) ||
                string.IsNullOrEmpty(sensorId))
            {
                return null;
            }

            // Both time bounds are inclusive, so a sample stamped exactly at startTime or endTime
            // is returned.
            var cus = from t in dataCollection.AsQueryable<CustomSensor>()
                      where t.DevId == devId && t.SensorId == sensorId && t.ExecTime >= startTime && t.ExecTime <= endTime
                      select t;
            var data = MongoDBOP.DBToList(cus);

            return data;
        }

        /// <summary>
        /// Deletes the samples of one custom sensor of the device from the real-time and merged
        /// tables.
        /// </summary>
        public static void DeleteSensorData(string devId, string sensorId, SensorType sensorType, WriteConcern writeConcern)
        {
            RemoveFromTables(Query.And(Query.EQ("DevId", devId), Query.EQ("SensorId", sensorId)), writeConcern);
        }

        /// <summary>
        /// Deletes the samples of one custom sensor of these devices from the real-time and
        /// merged tables.
        /// </summary>
        public static void DeleteSensorData(List<string> devIds, string sensorId, SensorType sensorType, WriteConcern writeConcern)
        {
            RemoveFromTables(Query.And(Query.In("DevId", new BsonArray(devIds)), Query.EQ("SensorId", sensorId)), writeConcern);
        }

        /// <summary>
        /// A null writeConcern takes the DBRemove overload without one; otherwise the given concern
        /// is passed to each of the table removals.
        /// </summary>
        private static void RemoveFromTables(IMongoQuery query, WriteConcern writeConcern)
        {
            foreach (string tblName in tblNames)
            {
                // Each table's handle is fetched from DataBaseConfig.DataBase on every call, not
                // taken from the cached real-time collection.
                MongoCollection<CustomSensor> collection = DataBaseConfig.DataBase.GetCollection<CustomSensor>(tblName);
                if (writeConcern == null)
                {
                    MongoDBOP.DBRemove(collection, query);
                }
                else
                {
                    MongoDBOP.DBRemove(collection, query, writeConcern);
                }
            }
        }
    }
}
