/*
 * Inserts managed AP radio statistics into Snr_MngAP_Radio_Statistics. The collection is bound
 * once in the static constructor, and with no method to rebind it, it keeps the database that
 * DataBaseConfig.DataBase gave at first use.
 */
using MongoDB.Driver;
using MongoDB.Driver.Builders;
using MongoDB.Bson.Serialization.Attributes;
using MongoDB.Driver.Linq;

namespace RennoNor.MitaLix.CoreServerData
{
    public class ManagedAPRadioStatisticsInfoEntityAccess
    {
        static MongoCollection<ManagedAPRadioStatisticsInfoEntity> dataCollection = null;

        static ManagedAPRadioStatisticsInfoEntityAccess()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<ManagedAPRadioStatisticsInfoEntity>
                ("Snr_MngAP_Radio_Statistics");
        }

        public static void Save(ManagedAPRadioStatisticsInfoEntity entity)
        {
            if (entity != null)
            {
                // Only a null or empty id is replaced, so an id the caller set is kept.
                if (string.IsNullOrEmpty(entity._id))
                {
                    entity._id = Helper.GetMongoId();
                }

                MongoDBOP.DBInsert<ManagedAPRadioStatisticsInfoEntity>(dataCollection, entity);
            }
        }
    }
}
