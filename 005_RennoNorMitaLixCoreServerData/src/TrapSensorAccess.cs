using System.Collections.Generic;
using MongoDB.Bson;
using MongoDB.Driver;
using MongoDB.Driver.Builders;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// Trap records received from devices, in "Snr_Trap".
    /// </summary>
    public class TrapSensorAccess
    {
        private static MongoCollection<TrapSensor> dataCollection;

        static TrapSensorAccess()
        {
            SetDataCollection();
        }

        /// <summary>
        /// Public so the handle can be rebound after DataBaseConfig.DataBase changes.
        /// </summary>
        public static void SetDataCollection()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<TrapSensor>("Snr_Trap");
        }

        /// <summary>
        /// Stores a trap received from a device; the id is generated when empty.
        /// </summary>
        public static void SaveSensor(TrapSensor sensorInfo)
        {
            if (sensorInfo != null)
            {
                if (string.IsNullOrEmpty(sensorInfo._id))
                {
                    sensorInfo._id = Helper.GetMongoId();
                }
                MongoDBOP.DBInsert<TrapSensor>(dataCollection, sensorInfo);
            }
        }

        /// <summary>
        /// Deletes every trap of the device.
        /// </summary>
        public static void DeleteByDevId(string devId, WriteConcern writeConcern)
        {
            if (!string.IsNullOrEmpty(devId))
            {
                Remove(Query.EQ("DevId", devId), writeConcern);
            }
        }

        /// <summary>
        /// Deletes every trap of these devices.
        /// </summary>
        public static void DeleteByDevId(List<string> devIds, WriteConcern writeConcern)
        {
            if (devIds != null && devIds.Count > 0)
            {
                Remove(Query.In("DevId", new BsonArray(devIds)), writeConcern);
            }
        }

        private static void Remove(IMongoQuery query, WriteConcern writeConcern)
        {
            if (writeConcern == null)
            {
                MongoDBOP.DBRemove(dataCollection, query);
            }
            else
            {
                MongoDBOP.DBRemove(dataCollection, query, writeConcern);
            }
        }
    }
}
