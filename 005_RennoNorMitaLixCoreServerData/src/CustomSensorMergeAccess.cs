using MongoDB.Driver.Builders;
using MongoDB.Driver;
using MongoDB.Driver.Linq;
using MongoDB.Bson.Serialization.Attributes;
using MongoDB.Bson.Serialization;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RennoNor.MitaLix.CoreServerData
{
    public class CustomSensorMergeAccess
    {
        #region Others Method

        /// <summary>
        /// Any MergeType other than Half, TwoH or Day leaves the name empty, so the driver is
        /// asked for a collection with an empty name.
        /// </summary>
        private static MongoCollection<CustomSensorMerge> GetDataCollection(MergeType mergeMode)
        {
            var tablename = "";
            if (mergeMode == MergeType.Half)
            {
                tablename = "Snr_Custom_HalfHour";
            }
            else if (mergeMode == MergeType.TwoH)
            {
                tablename = "Snr_Custom_TwoHour";
            }
            else if (mergeMode == MergeType.Day)
            {
                tablename = "Snr_Custom_Day";
            }

            return DataBaseConfig.DataBase.GetCollection<CustomSensorMerge>(tablename);
        }
        #endregion

        /// <summary>
        /// The merged records of one custom sensor of the device with fromTime &lt;= ExecTime &lt;
        /// toTime at the given level, oldest first.
        /// </summary>
        public static List<CustomSensorMerge> SearchMergeByDate(DateTime fromTime, DateTime toTime, string devId, string sensorId, MergeType mergeMode)
        {
            IQueryable<CustomSensorMerge> query = from sensor in GetDataCollection(mergeMode).AsQueryable<CustomSensorMerge>()
                                                  where sensor.DevId == devId && sensor.SensorId == sensorId && sensor.ExecTime >= fromTime && sensor.ExecTime < toTime
                                                  orderby sensor.ExecTime
                                                  select sensor;
            return MongoDBOP.DBToList(query);
        }
    }
}
