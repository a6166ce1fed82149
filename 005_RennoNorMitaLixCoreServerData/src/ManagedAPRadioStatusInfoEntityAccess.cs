/*
 * Stores and queries radio status records for APs managed through a switch, in the
 * "Snr_MngAP_Radio_Status" collection. The static field initializer binds that collection. Save
 * uses the DBInsert helper rather than DBSave, after giving the entity an _id if it lacks one.
 * GetAPRadioStatusByAPId returns every record that matches a switch and AP pair.
 */
using System.Collections.Generic;
using System.Linq;
using MongoDB.Bson.Serialization.Attributes;
using MongoDB.Driver;
using MongoDB.Driver.Builders;
using MongoDB.Driver.Linq;

namespace RennoNor.MitaLix.CoreServerData
{
    public class ManagedAPRadioStatusInfoEntityAccess
    {
        #region Fields
        private static MongoCollection<ManagedAPRadioStatusInfoEntity> dataCollection = DataBaseConfig.DataBase.GetCollection<ManagedAPRadioStatusInfoEntity>("Snr_MngAP_Radio_Status");
        #endregion

        public static void Save(ManagedAPRadioStatusInfoEntity entity)
        {
            // A null entity is ignored without any error.
            if (entity != null)
            {
                if (string.IsNullOrEmpty(entity._id))
                {
                    entity._id = Helper.GetMongoId();
                }

                MongoDBOP.DBInsert<ManagedAPRadioStatusInfoEntity>(dataCollection, entity);
            }
        }

        public static List<ManagedAPRadioStatusInfoEntity> GetAPRadioStatusByAPId(string switchId, string apId)
        {
            // Both ids are required. If either is null or empty, the method returns null, not an
            // empty list.
            if (string.IsNullOrEmpty(switchId) || string.IsNullOrEmpty(apId))
            {
                return null;
            }

            var c = dataCollection.AsQueryable<ManagedAPRadioStatusInfoEntity>()
                            .Where(t => t.ApId == apId && t.SwitchId == switchId);
            return c.DBToList<ManagedAPRadioStatusInfoEntity>();
        }
    }
}
