/*
 * Stores managed AP VAP statistics in Snr_MngAP_VAP_Statistics. It also looks up which VAP ids
 * were recorded for one radio of one AP behind one switch. The collection is bound once in the
 * static constructor.
 */
using System.Collections.Generic;
using System.Linq;

using MongoDB.Driver;
using MongoDB.Driver.Builders;
using MongoDB.Bson.Serialization.Attributes;
using MongoDB.Driver.Linq;

namespace RennoNor.MitaLix.CoreServerData
{
    public class ManagedAPVAPStatisticsInfoEntityAccess
    {
        static MongoCollection<ManagedAPVAPStatisticsInfoEntity> dataCollection = null;

        static ManagedAPVAPStatisticsInfoEntityAccess()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<ManagedAPVAPStatisticsInfoEntity>
                ("Snr_MngAP_VAP_Statistics");
        }

        public static void Save(ManagedAPVAPStatisticsInfoEntity entity)
        {
            if (entity != null)
            {
                if (string.IsNullOrEmpty(entity._id))
                {
                    entity._id = Helper.GetMongoId();
                }

                MongoDBOP.DBInsert<ManagedAPVAPStatisticsInfoEntity>(dataCollection, entity);
            }
        }

        public static List<string> GetAPVAPIdsInfo(string switchId, string apId, string radioId)
        {
            // All three keys are needed; if any is null or empty, this returns null without
            // querying.
            if (string.IsNullOrEmpty(switchId) || string.IsNullOrEmpty(apId) || string.IsNullOrEmpty(radioId))
            {
                return null;
            }
            // Only the ManagedVAPId field is projected and no Distinct is applied, so an id
            // recorded in several statistics rows appears once per row.
            var results = (from t in dataCollection.AsQueryable()
                           where t.SwitchId == switchId && t.ApId == apId && t.RadioInterface == radioId
                           select t.ManagedVAPId);
            return MongoDBOP.DBToList<string>(results);
        }
    }

}
