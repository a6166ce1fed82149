/*
 * Reads chassis power records for one device from a MongoDB collection. The static constructor
 * binds the shared collection handle before first use, and SetDataCollection can be called again
 * to re-point it at whatever DataBaseConfig.DataBase then holds.
 */
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using MongoDB.Driver.Linq;
using MongoDB.Driver;
using MongoDB.Driver.Builders;
namespace RennoNor.MitaLix.CoreServerData
{
    public class ChassisPowerInfoEntityAccess
    {
        static MongoCollection<ChassisPowerInfoEntity> dataCollection;
        static ChassisPowerInfoEntityAccess()
        {
            SetDataCollection();
        }

        public static void SetDataCollection()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<ChassisPowerInfoEntity>("Snr_Chassis_Power_Info");
        }

        public static List<ChassisPowerInfoEntity> GetChassisPowerInfo(string devId)
        {
            if (!string.IsNullOrEmpty(devId))
            {
                var list = MongoDBOP.DBToList<ChassisPowerInfoEntity>(dataCollection.AsQueryable().Where(p => p.DeviceId == devId));
                return list;
            }
            // A null or empty device id skips the query and returns null rather than an empty
            // list, so callers must check for null.
            return null;
        }
    }
}
