using System;
using System.Collections.Generic;
using System.Linq;
using MongoDB.Bson;
using MongoDB.Driver;
using MongoDB.Driver.Builders;
using MongoDB.Driver.Linq;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// Access to the real-time samples of one sensor type. The type parameter alone decides the
    /// "Snr_*_Real" collection; its merged levels use the same name with _HalfHour, _TwoHour and
    /// _Day.
    /// </summary>
    public class SensorAccess<TSensor> where TSensor : Sensor
    {
        private string tableName_Real = "";

        private static SensorAccess<TSensor> center;

        /// <summary>
        /// One instance per closed generic type.
        /// </summary>
        public static SensorAccess<TSensor> Singleton
        {
            get
            {
                if (center == null)
                {
                    center = new SensorAccess<TSensor>();
                }
                return center;
            }
        }

        private SensorAccess()
        {
            Type sensorType = typeof(TSensor);
            if (sensorType == typeof(PingSensor))
            {
                tableName_Real = "Snr_Ping_Real";
            }
            else if (sensorType == typeof(CPULoadPercentSensor))
            {
                tableName_Real = "Snr_CPULoadPercent_Real";
            }
            else if (sensorType == typeof(MemoryFreeRealSensor))
            {
                tableName_Real = "Snr_MemoryFree_Real";
            }
            else if (sensorType == typeof(PortTrafficSensor))
            {
                tableName_Real = "Snr_PortTraffic_Real";
            }
            else if (sensorType == typeof(WirelessAccessPointsInfoSensor))
            {
                tableName_Real = "Snr_WirelessAP_Real";
            }
            else if (sensorType == typeof(WirelessClientsInfoSensor))
            {
                tableName_Real = "Snr_WirelessClient_Real";
            }
            else if (sensorType == typeof(WLANUtilizationBytesSensor))
            {
                tableName_Real = "Snr_WLANByte_Real";
            }
            else if (sensorType == typeof(WLANUtilizationPacketsSensor))
            {
                tableName_Real = "Snr_WLANPacket_Real";
            }
            else if (sensorType == typeof(WirelessErrorPacketSensor))
            {
                tableName_Real = "Snr_WLErrorPacket_Real";
            }
            else if (sensorType == typeof(ErrorPacketSensor))
            {
                tableName_Real = "Snr_ErrorPacket_Real";
            }
            else if (sensorType == typeof(CustomSensor))
            {
                tableName_Real = "Snr_Custom_Real";
            }
        }

        /// <summary>
        /// Bound on each call, so a database set again is used at once.
        /// </summary>
        private MongoCollection<TSensor> GetDataCollection()
        {
            return DataBaseConfig.DataBase.GetCollection<TSensor>(tableName_Real);
        }

        /// <summary>
        /// Saves the samples of this type; samples of other types in the list are skipped. A
        /// missing id is filled in.
        /// </summary>
        public void SaveSensorDatas(List<Sensor> sensors)
        {
            if (sensors != null && sensors.Any())
            {
                List<TSensor> datas = sensors.OfType<TSensor>().ToList();
                foreach (TSensor data in datas)
                {
                    if (string.IsNullOrEmpty(data._id))
                    {
                        data._id = Helper.GetMongoId();
                    }
                }
                if (datas.Any())
                {
                    MongoDBOP.DBBatchInsert<TSensor>(GetDataCollection(), datas);
                }
            }
        }

        /// <summary>
        /// Samples of the device taken at or after fromTime, oldest first.
        /// </summary>
        public List<TSensor> GetLatelySensorBySensorId(string devId, DateTime fromTime)
        {
            IQueryable<TSensor> query = from sensor in GetDataCollection().AsQueryable<TSensor>()
                                        where sensor.DevId == devId && sensor.ExecTime >= fromTime
                                        orderby sensor.ExecTime
                                        select sensor;
            return MongoDBOP.DBToList(query);
        }

        /// <summary>
        /// The first count samples of the device sorted on field; null when field is not a
        /// property of the sample.
        /// </summary>
        public List<TSensor> GetTopnBySensorId(string devId, string field, int count, bool ascending)
        {
            IQueryable<TSensor> query = GetDataCollection().AsQueryable<TSensor>().Where(sensor => sensor.DevId == devId);
            List<TSensor> sorted = DBSearch.OrderByList(query, field, ascending);
            return sorted != null ? sorted.Take(count).ToList() : null;
        }

        /// <summary>
        /// The first count samples of the devices that meet the conditions, sorted on field, each
        /// as the SensorInfo of a SensorEntity.
        /// </summary>
        public List<SensorEntity> GetTopnLately(List<SearchCondition> conditions, List<string> devIds, string field, int count, bool ascending)
        {
            IQueryable<TSensor> query = GetDataCollection().AsQueryable<TSensor>().Where(sensor => devIds.Contains(sensor.DevId));
            var expression = DBSearch.GetSearchExpression<TSensor>(conditions);
            if (expression != null)
            {
                query = query.Where(expression);
            }
            List<TSensor> sorted = DBSearch.OrderByList(query, field, ascending);
            if (sorted == null)
            {
                return null;
            }
            return sorted.Take(count).Select(sensor => new SensorEntity { _SensorInfo = sensor }).ToList();
        }

        /// <summary>
        /// Deletes the device's samples of this type, real-time and merged.
        /// </summary>
        public void DeleteSensor(string devId, SensorType sensorType, WriteConcern writeConcern)
        {
            RemoveFromAllTables(Query.EQ("DevId", devId), writeConcern);
        }

        /// <summary>
        /// Deletes the samples of these devices, real-time and merged.
        /// </summary>
        public void DeleteSensor(List<string> devIds, WriteConcern writeConcern)
        {
            RemoveFromAllTables(Query.In("DevId", new BsonArray(devIds)), writeConcern);
        }

        private void RemoveFromAllTables(IMongoQuery query, WriteConcern writeConcern)
        {
            string baseName = tableName_Real.Substring(0, tableName_Real.Length - "_Real".Length);
            foreach (string suffix in new[] { "_Real", "_HalfHour", "_TwoHour", "_Day" })
            {
                MongoCollection<TSensor> collection = DataBaseConfig.DataBase.GetCollection<TSensor>(baseName + suffix);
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
