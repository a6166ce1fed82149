using System.Collections.Generic;
using System.Linq;
using MongoDB.Driver;
using MongoDB.Driver.Linq;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// Which devices of which user group carry which sensors, in "Snr_BaseInfo".
    /// </summary>
    public class SensorBaseInfoAccess
    {
        private static MongoCollection<SensorBaseInfo> dataCollection;

        static SensorBaseInfoAccess()
        {
            SetDataCollection();
        }

        /// <summary>
        /// Public so the handle can be rebound after DataBaseConfig.DataBase changes.
        /// </summary>
        public static void SetDataCollection()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<SensorBaseInfo>("Snr_BaseInfo");
        }

        /// <summary>
        /// Ids of the devices of the user group that carry a sensor of this type, each once.
        /// </summary>
        public static List<string> GetDevIdsBySensor(SensorType sensorType, string usrGrpId)
        {
            IQueryable<string> query = from info in dataCollection.AsQueryable<SensorBaseInfo>()
                                       where info.SensorType == sensorType && info.UsrGrpId == usrGrpId
                                       select info.DeviceID;
            List<string> ids = MongoDBOP.DBToList(query);
            return ids != null ? ids.Distinct().ToList() : null;
        }
    }
}
