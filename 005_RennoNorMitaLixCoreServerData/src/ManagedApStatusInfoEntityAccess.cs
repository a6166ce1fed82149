using System;
using System.Collections.Generic;
using System.Linq;
using MongoDB.Driver;
using MongoDB.Driver.Linq;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// Reads managed AP status from "Snr_MngAP_Status"; dbLock is declared here.
    /// </summary>
    public class ManagedApStatusInfoEntityAccess
    {
        static MongoCollection<ManagedApStatusInfoEntity> dataCollection;

        static object dbLock = new object();

        static ManagedApStatusInfoEntityAccess()
        {
            SetDataCollection();
        }

        public static void SetDataCollection()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<ManagedApStatusInfoEntity>("Snr_MngAP_Status");
        }

        /// <summary>
        /// Get AP's all status with appoint managed ap of appoint switch
        /// </summary>
        /// <param name="apIds">managed AP's ids</param>
        /// <param name="switchId">switch's id that manages AP</param>
        /// <returns>managed AP's all status</returns>
        public static List<ManagedApStatusInfoEntity> GetApStatusByMngAPIds(List<string> apIds, string switchId)
        {
            // Needs both AP ids and a switch id; if either is missing, null is returned.
            if (apIds != null && apIds.Any() && !string.IsNullOrEmpty(switchId))
            {
                // Matches only the listed APs that are managed by the given switch.
                var query = dataCollection.AsQueryable().Where(t => apIds.Contains(t.APId) && t.SwitchId == switchId);
                return MongoDBOP.DBToList(query);
            }
            return null;
        }
    }
}
