/*
 * Writes error-packet sensor samples to the Snr_ErrorPacket_Real collection. It removes the
 * samples of one or several devices through the shared SensorAccess<ErrorPacketSensor> singleton.
 * The static constructor fills the table name list and then binds the collection, so both are set
 * before any public member runs.
 */
using System.Collections.Generic;
using MongoDB.Driver;
using MongoDB.Driver.Builders;

namespace RennoNor.MitaLix.CoreServerData
{
    public class ErrorPacketSensorAccess
    {
        static MongoCollection<ErrorPacketSensor> dataCollection = null;
        static List<string> tblNames = null;

        static ErrorPacketSensorAccess()
        {
            tblNames = new List<string>() { "Snr_ErrorPacket_Real"
                                          , "Snr_ErrorPacket_Day"
                                          , "Snr_ErrorPacket_HalfHour"
                                          , "Snr_ErrorPacket_TwoHour" };
            SetDataCollection();
        }

        /// <summary>
        /// Calling this again points Save at whatever database DataBaseConfig.DataBase returns at
        /// that moment.
        /// </summary>
        public static void SetDataCollection()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<ErrorPacketSensor>
                ("Snr_ErrorPacket_Real");
        }

        public static void Save(ErrorPacketSensor entity)
        {
            // Unlike the Save methods of the other access classes, this generates no id and checks
            // for no null before handing the entity to MongoDBOP.DBSave.
            MongoDBOP.DBSave<ErrorPacketSensor>(dataCollection, entity); 
        }

        /// <summary>
        /// Deletes the samples of the device from the real-time and merged tables.
        /// </summary>
        public static void DeleteSensorData(string devId, SensorType sensorType, string sensorId, WriteConcern writeConcern)
        {
            SensorAccess<ErrorPacketSensor>.Singleton.DeleteSensor(devId, sensorType, writeConcern);
        }

        /// <summary>
        /// Deletes the samples of these devices from the real-time and merged tables.
        /// </summary>
        public static void DeleteSensorData(List<string> devIds, SensorType sensorType, string sensorId, WriteConcern writeConcern)
        {
            SensorAccess<ErrorPacketSensor>.Singleton.DeleteSensor(devIds, writeConcern);
        }
    }
}
