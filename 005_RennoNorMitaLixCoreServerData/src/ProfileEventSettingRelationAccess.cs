using System.Collections.Generic;
using System.Linq;
using MongoDB.Driver;
using MongoDB.Driver.Linq;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// Links between event profiles and their event settings, in
    /// "Evt_R_EventProfile_EventSetting".
    /// </summary>
    public class ProfileEventSettingRelationAccess
    {
        private static MongoCollection<ProfileEventSettingRelation> dataCollection;

        static ProfileEventSettingRelationAccess()
        {
            SetDataCollection();
        }

        /// <summary>
        /// Public so the handle can be rebound after DataBaseConfig.DataBase changes.
        /// </summary>
        public static void SetDataCollection()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<ProfileEventSettingRelation>("Evt_R_EventProfile_EventSetting");
        }

        /// <summary>
        /// Stores the link; a missing id is filled in.
        /// </summary>
        public static void SaveRelation(ProfileEventSettingRelation relation)
        {
            if (relation != null)
            {
                if (string.IsNullOrEmpty(relation._id))
                {
                    relation._id = Helper.GetMongoId();
                }
                MongoDBOP.DBInsert(dataCollection, relation);
            }
        }

        /// <summary>
        /// Ids of the settings linked to the profile; empty for an unknown profile.
        /// </summary>
        public static List<string> GetEventSettingIdsByProfileId(string profileId)
        {
            IQueryable<string> query = from r in dataCollection.AsQueryable<ProfileEventSettingRelation>()
                                       where r.ProfileId == profileId
                                       select r.EventSettingId;
            return MongoDBOP.DBToList(query);
        }
    }
}
