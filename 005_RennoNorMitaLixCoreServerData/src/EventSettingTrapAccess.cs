/*
 * Reads and writes EventSettingTrap documents in the "Evt_EventSetting_Trap" collection, which the
 * static constructor binds. Save inserts new settings and gives them an id when they lack one,
 * while Update replaces a whole stored document and skips settings without an id. The Async
 * variants only switch the write concern to Unacknowledged, so the call returns without waiting
 * for the server's reply and write errors are not reported. Lookup by profile first resolves the
 * setting ids through ProfileEventSettingRelationAccess, then loads those settings by id.
 */
using System.Collections.Generic;
using RennoNor.MitaLix.CoreServerData;
using RennoNor.MitaLix.Common;
using MongoDB.Driver;
using MongoDB.Driver.Builders;
using System.Linq;
using MongoDB.Driver.Linq;


namespace RennoNor.MitaLix.CoreServerData
{
    public partial class EventSettingTrapAccess
    {
        static MongoCollection<EventSettingTrap> dataCollection;

        static EventSettingTrapAccess()
        {
            SetDataCollection();
        }

        public static void SetDataCollection()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<EventSettingTrap>("Evt_EventSetting_Trap");
        }

        public static void Save(EventSettingTrap setting)
        {
            if (setting != null)
            {
                if (string.IsNullOrEmpty(setting._id))
                    setting._id = Helper.GetMongoId();

                MongoDBOP.DBInsert(dataCollection, setting);
            }
        }

        /// <summary>
        /// The write concern defaults to Acknowledged, and a setting without an _id is neither
        /// saved nor inserted, so new settings must go through Save.
        /// </summary>
        public static void Update(EventSettingTrap setting, WriteConcern writeConcern = null)
        {

            if (setting != null && !string.IsNullOrEmpty(setting._id))
            {
                MongoDBOP.DBSave(dataCollection, setting
                    , writeConcern == null ? WriteConcern.Acknowledged : writeConcern);
            }
        }
        public static void UpdateAsync(EventSettingTrap setting)
        {
            Update(setting, WriteConcern.Unacknowledged);
        }

        public static void DeleteAsync(string settingId)
        {
            Delete(settingId, WriteConcern.Unacknowledged);
        }

        /// <summary>
        /// Returns null for a null or empty profileId without touching the database.
        /// </summary>
        public static List<EventSettingTrap> GetEventSettings(string profileId)
        {
            if (string.IsNullOrEmpty(profileId))
            {
                return null;
            }
            return GetEventSettings(ProfileEventSettingRelationAccess.GetEventSettingIdsByProfileId(profileId));
        }

        /// <summary>
        /// Deletes the setting with this id.
        /// </summary>
        public static void Delete(string settingId, WriteConcern writeConcern = null)
        {
            if (!string.IsNullOrEmpty(settingId))
            {
                MongoDBOP.DBRemove(dataCollection, Query.EQ("_id", settingId), writeConcern ?? WriteConcern.Acknowledged);
            }
        }

        /// <summary>
        /// The settings with these ids; null for a null list.
        /// </summary>
        public static List<EventSettingTrap> GetEventSettings(List<string> settingIds)
        {
            if (settingIds == null)
            {
                return null;
            }
            // The LINQ Contains becomes an $in filter on _id, so an empty id list matches no
            // documents.
            IQueryable<EventSettingTrap> query = from s in dataCollection.AsQueryable<EventSettingTrap>()
                                   where settingIds.Contains(s._id)
                                   select s;
            return MongoDBOP.DBToList(query);
        }
    }
}
