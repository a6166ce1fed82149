/*
 * Reads merged sensor samples from MongoDB, with one accessor per merge type obtained through
 * Singleton. The private constructor picks three collection names, one per sampling level, by
 * comparing TSensorMerge against the known merge classes. SearchMergeByDate picks one of those
 * names from the MergeType, builds a LINQ query over that collection filtered by device and time
 * window and sorted by ExecTime, and hands it to MongoDBOP.DBToList to produce the list. Because
 * the names are set once per instance, every call for a given type argument reads the same three
 * collections.
 */
using MongoDB.Driver;
using MongoDB.Driver.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
namespace RennoNor.MitaLix.CoreServerData
{
    public class SensorMergeAccess<TSensorMerge> : ISensorAceess where TSensorMerge : Sensor
    {
        #region "集合名称"
        /// <summary>
        /// These three names keep their initializers when the constructor matches none of the
        /// listed merge types.
        /// </summary>
        private string tableName_HalfHour = "";
        private string tableName_TwoHour = "";
        private string tableName_Day = "";
        #endregion

        /// <summary>
        /// Static fields of a generic class are separate for each type argument, so each
        /// TSensorMerge gets its own instance and its own set of collection names.
        /// </summary>
        private static SensorMergeAccess<TSensorMerge> center;
        public static SensorMergeAccess<TSensorMerge> Singleton
        {
            get
            {
                // Lazy creation: the constructor, and with it the table-name lookup, runs only on
                // the first read of Singleton.
                if (center == null)
                {
                    center = new SensorMergeAccess<TSensorMerge>();
                }
                return center;
            }
        }
        /// <summary>
        /// The merged samples of the device with fromTime &lt;= ExecTime &lt; toTime at the given
        /// level, oldest first.
        /// </summary>
        public List<TSensorMerge> SearchMergeByDate(DateTime fromTime, DateTime toTime, string devId, MergeType mergeMode)
        {
            // Half picks the half-hour collection and TwoH the two-hour one; any other MergeType
            // value falls through to the day collection.
            string tableName = mergeMode == MergeType.Half ? tableName_HalfHour : mergeMode == MergeType.TwoH ? tableName_TwoHour : tableName_Day;
            // The driver turns this LINQ into a server-side filter and sort on ExecTime. The range
            // is half-open: with fromTime 10:00 and toTime 10:30, a sample at 10:00 is returned
            // and one at 10:30 is not, so consecutive windows that share a boundary return no
            // duplicates.
            IQueryable<TSensorMerge> query = from sensor in DataBaseConfig.DataBase.GetCollection<TSensorMerge>(tableName).AsQueryable<TSensorMerge>()
                                             where sensor.DevId == devId && sensor.ExecTime >= fromTime && sensor.ExecTime < toTime
                                             orderby sensor.ExecTime
                                             select sensor;
            // The query is deferred, so nothing runs against the database until DBToList
            // enumerates it.
            return MongoDBOP.DBToList(query);
        }

        /// <summary>
        /// 初始化时根据实现类型来获取对应的集合名称
        /// </summary>
        private SensorMergeAccess()
        {
            // Exact type comparison: a subclass of a listed merge type matches no branch and
            // leaves all three names at their initializers.
            Type sensorType = typeof(TSensorMerge);
            if (sensorType == typeof(PingSensorMerge))
            {//PingSensor
                tableName_HalfHour = "Snr_Ping_HalfHour"; //半小时 
                tableName_TwoHour = "Snr_Ping_TwoHour"; //2小时                      
                tableName_Day = "Snr_Ping_Day"; //1天    
            }
            else if (sensorType == typeof(MemoryFreeRealSensorMerge))
            {//MemoryFreeRealSensor
                tableName_HalfHour = "Snr_MemoryFree_HalfHour"; //半小时 
                tableName_TwoHour = "Snr_MemoryFree_TwoHour"; //2小时                      
                tableName_Day = "Snr_MemoryFree_Day"; //1天                
            }
            else if (sensorType == typeof(CPULoadPercentSensorMerge))
            {//CPULoadPercentSensor
                tableName_HalfHour = "Snr_CPULoadPercent_HalfHour"; //半小时 
                tableName_TwoHour = "Snr_CPULoadPercent_TwoHour"; //2小时                      
                tableName_Day = "Snr_CPULoadPercent_Day"; //1天                
            }
            else if (sensorType == typeof(PortTrafficSensorMerge))
            {//PortTrafficSensor
                tableName_HalfHour = "Snr_PortTraffic_HalfHour"; //半小时 
                tableName_TwoHour = "Snr_PortTraffic_TwoHour"; //2小时                      
                tableName_Day = "Snr_PortTraffic_Day"; //1天                 
            }
            else if (sensorType == typeof(WirelessAccessPointsInfoSensorMerge))
            {//WirelessAccessPointsInfoSensor
                tableName_HalfHour = "Snr_WirelessAP_HalfHour"; //半小时 
                tableName_TwoHour = "Snr_WirelessAP_TwoHour"; //2小时                      
                tableName_Day = "Snr_WirelessAP_Day"; //1天     
            }
            else if (sensorType == typeof(WirelessClientsInfoSensorMerge))
            {//WirelessClientsInfoSensor
                tableName_HalfHour = "Snr_WirelessClient_HalfHour"; //半小时 
                tableName_TwoHour = "Snr_WirelessClient_TwoHour"; //2小时                      
                tableName_Day = "Snr_WirelessClient_Day"; //1天     
            }
            else if (sensorType == typeof(WLANUtilizationBytesSensorMerge))
            {//WLANUtilizationBytesSensor
                tableName_HalfHour = "Snr_WLANByte_HalfHour"; //半小时 
                tableName_TwoHour = "Snr_WLANByte_TwoHour"; //2小时                      
                tableName_Day = "Snr_WLANByte_Day"; //1天      
            }
            else if (sensorType == typeof(WLANUtilizationPacketsSensorMerge))
            {//WLANUtilizationPacketsSensor
                tableName_HalfHour = "Snr_WLANPacket_HalfHour"; //半小时 
                tableName_TwoHour = "Snr_WLANPacket_TwoHour"; //2小时                      
                tableName_Day = "Snr_WLANPacket_Day"; //1天          
            }
            else if (sensorType == typeof(ErrorPacketSensorMerge))
            {//ErrorPacketSensor
                tableName_HalfHour = "Snr_ErrorPacket_HalfHour"; //半小时 
                tableName_TwoHour = "Snr_ErrorPacket_TwoHour"; //2小时                      
                tableName_Day = "Snr_ErrorPacket_Day"; //1天        
            }
            else if (sensorType == typeof(WirelessErrorPacketSensorMerge))
            {//WirelessErrorPacketSensor
                tableName_HalfHour = "Snr_WLErrorPacket_HalfHour"; //半小时 
                tableName_TwoHour = "Snr_WLErrorPacket_TwoHour"; //2小时                      
                tableName_Day = "Snr_WLErrorPacket_Day"; //1天          
            }
            else if (sensorType == typeof(CustomSensorMerge))
            {//CustomSensor
                tableName_HalfHour = "Snr_Custom_HalfHour"; //半小时 
                tableName_TwoHour = "Snr_Custom_TwoHour"; //2小时                      
                tableName_Day = "Snr_Custom_Day"; //1天                 
            }
        }
    }
}
