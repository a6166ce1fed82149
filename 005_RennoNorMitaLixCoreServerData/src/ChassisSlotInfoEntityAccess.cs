/*
 * Reads chassis slot records from the Snr_Chassis_Slot_Info collection, filtered by device id. The
 * static constructor binds the collection from DataBaseConfig on first use, and SetDataCollection
 * can be called again to rebind it.
 */
using System.Collections.Generic;
using System.Linq;
using MongoDB.Driver;
using MongoDB.Bson;
using MongoDB.Driver.Builders;
using MongoDB.Driver.Linq;

namespace RennoNor.MitaLix.CoreServerData
{
    public class ChassisSlotInfoEntityAccess
    {
        static ChassisSlotInfoEntityAccess()
        {
            SetDataCollection();
        }

        private static MongoCollection<ChassisSlotInfoEntity> dataCollection;

        public static void SetDataCollection()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<ChassisSlotInfoEntity>("Snr_Chassis_Slot_Info");
        }

        public static List<ChassisSlotInfoEntity> GetChassisSlotInfo(string devId)
        {
            // A null or empty device id returns null instead of an empty list, so callers have to
            // handle both.
            if (!string.IsNullOrEmpty(devId))
            {
                var query = from p in dataCollection.AsQueryable<ChassisSlotInfoEntity>()
                            where p.DeviceId == devId
                            select p;

                var result = MongoDBOP.DBToList<ChassisSlotInfoEntity>(query);
                return result;
            }
            return null;
        }
    }
}
