/*
 * Keeps one static MongoDB collection handle for CPU load sensor records, bound at class
 * initialization to the "Snr_CPULoadPercent_Real" collection of DataBaseConfig.DataBase.
 */
using RennoNor.MitaLix.CoreServerData;
using MongoDB.Driver;
using MongoDB.Driver.Builders;

namespace RennoNor.MitaLix.CoreServerData
{
    public class CPULoadPercentSensorAccess
    {
        private static MongoCollection<CPULoadPercentSensor> dataCollection;

        static CPULoadPercentSensorAccess()
        {
            SetDataCollection();
        }

        /// <summary>
        /// Calling this again re-reads DataBaseConfig.DataBase and replaces the shared handle for
        /// every user of the class.
        /// </summary>
        public static void SetDataCollection()
        {    
            dataCollection = DataBaseConfig.DataBase.GetCollection<CPULoadPercentSensor>("Snr_CPULoadPercent_Real");
        }
    }
}
