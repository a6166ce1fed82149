/*
 * Binds the Snr_MngAP_Statistics collection for managed AP statistics. The static constructor
 * creates the lock object and then calls SetDataCollection, which can be called again to rebind to
 * the current DataBaseConfig.DataBase.
 */
using MongoDB.Driver;
using MongoDB.Driver.Builders;

namespace RennoNor.MitaLix.CoreServerData
{
    public class ManagedApStatisticsInfoEntityAccess
    {
        static MongoCollection<ManagedApStatisticsInfoEntity> dataCollection = null;
        static object dbLock = null;

        static ManagedApStatisticsInfoEntityAccess()
        {
            dbLock = new object();
            SetDataCollection();
        }

        public static void SetDataCollection()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<ManagedApStatisticsInfoEntity>
                ("Snr_MngAP_Statistics");
        }
    }
}
