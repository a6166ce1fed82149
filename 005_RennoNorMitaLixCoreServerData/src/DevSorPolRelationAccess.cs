using System;
using System.Collections.Generic;
using System.Linq;
using MongoDB.Driver;
using MongoDB.Driver.Linq;
using MongoDB.Bson;
using MongoDB.Driver.Builders;

namespace RennoNor.MitaLix.CoreServerData
{
    public partial class DevSorPolRelationAccess
    {

        /// <summary>
        /// Shared by every caller; replaced as a whole by SetDataCollection, so a reassignment
        /// affects all later queries.
        /// </summary>
        static MongoCollection<DevSensorProfileRelation> dataCollection;

        /// <summary>
        /// Binds the collection on first use of the class, which requires DataBaseConfig.DataBase
        /// to be ready by then.
        /// </summary>
        static DevSorPolRelationAccess()
        {
            SetDataCollection();
        }

        /// <summary>
        /// Public so the collection can be rebound after DataBaseConfig.DataBase changes; existing
        /// callers see the new binding at once.
        /// </summary>
        public static void SetDataCollection()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<DevSensorProfileRelation>("Evt_R_Device_EventProfile");
        }

        /// <summary>
        /// A null relation is ignored without error. The relation passed in is modified: an empty
        /// _id is filled in before the insert.
        /// </summary>
        public static void SaveRelation(DevSensorProfileRelation relation)
        {
            if (relation != null)
            {
                //for new insert, _id could be zero-length
                if (String.IsNullOrEmpty(relation._id))
                {
                    // Giving the id here rather than leaving it to the server means the caller's
                    // object carries its stored _id after the call.
                    relation._id = Helper.GetMongoId();
                }

                // This is an insert, not a save, so a relation whose _id already exists is not
                // overwritten.
                MongoDBOP.DBInsert(dataCollection, relation);
            }
        }

        /// <summary>
        /// Null or empty lists are skipped. Unlike SaveRelation, no _id values are filled in here,
        /// so each item goes in with the _id it already has.
        /// </summary>
        public static void SaveRelations(List<DevSensorProfileRelation> relations)
        {
            if (relations != null && relations.Any())
            {
                MongoDBOP.DBBatchInsert(dataCollection, relations);
            }
        }


        /// <summary>
        /// Returns before the server confirms the delete, so a failure goes unseen and a read made
        /// right after may still find the relations.
        /// </summary>
        public static void DeleteRelationByProfileIdAsync(string profileId)
        {
            //Unacknowledged
            DeleteRelationByProfileId(profileId, WriteConcern.Unacknowledged);
        }

        /// <summary>
        /// Get monitor-profile ids of a device on a specific user-group
        /// </summary>
        /// <param name="devId">device id</param>        
        /// <param name="usrGrpId">user group id</param>
        /// <returns></returns>
        public static List<string> GetProfileIdsByDeviceId(string devId, string usrGrpId)
        {
            // Both ids are required; if either is null or empty the method returns null, not an
            // empty list.
            if (!string.IsNullOrEmpty(devId) && !string.IsNullOrEmpty(usrGrpId))
            {
                // A device can hold several relations, so the same profile id may appear more than
                // once in the result.
                var profileIds = dataCollection.AsQueryable().Where(
                    relation => relation.DeviceID == devId &&
                        relation.UsrGrpId == usrGrpId)
                    .Select(relation => relation.ProfileID);

                if (profileIds != null)
                {
                    return MongoDBOP.DBToList(profileIds);
                }
            }

            // Callers must handle null for missing arguments, while an empty list means nothing
            // matched.
            return null;
        }


        /// <summary>
        /// Get monitor-profile ids of a device on all available user-group
        /// </summary>
        /// <param name="devId">device id</param>                
        /// <returns></returns>
        public static List<string> GetProfileIdsByDeviceId(string devId)
        {
            // Filters on device only, so profile ids from every user group come back, with
            // duplicates kept.
            if (!string.IsNullOrEmpty(devId))
            {
                var profileIds = dataCollection.AsQueryable().Where(
                    relation => relation.DeviceID == devId)
                    .Select(relation => relation.ProfileID);

                if (profileIds != null)
                {
                    return MongoDBOP.DBToList(profileIds);
                }
            }

            return null;
        }

        /// <summary>
        /// Get Monitor-Profile Ids
        /// </summary>
        /// <param name="devIds">Device Id Collection: In</param>        
        /// <returns>List of Monitor-Profile Id</returns>
        public static List<string> GetProfileIdsByDevIds(List<string> devIds)
        {
            // A null or empty id list returns null and does not query all relations.
            if (devIds != null && devIds.Any())
            {
                // Contains becomes a set-membership filter on DeviceID; a profile shared by
                // several listed devices appears once per device.
                var profileIds = dataCollection.AsQueryable()
                    .Where(relation => devIds.Contains(relation.DeviceID))
                    .Select(relation => relation.ProfileID);

                if (profileIds != null)
                {
                    return MongoDBOP.DBToList(profileIds);
                }
            }

            return null;
        }

        /// <summary>
        /// Get devices' id which is assigned with the monitor-policy designated by the profile id
        /// </summary>
        /// <param name="profileId">designate a monitor-profile</param>        
        /// <param name="usrGrpId">user's group id</param>
        /// <returns></returns>
        public static List<string> GetDeviceIdsByProfileId(string profileId, string usrGrpId)
        {
            if (!string.IsNullOrEmpty(profileId) && !string.IsNullOrEmpty(usrGrpId))
            {
                var devIds = dataCollection.AsQueryable()
                    .Where(relation => relation.ProfileID == profileId &&
                        relation.UsrGrpId == usrGrpId)
                    .Select(relation => relation.DeviceID);

                if (devIds != null)
                {
                    // Only this overload removes duplicate device ids; the overload without a
                    // group keeps them.
                    return MongoDBOP.DBToList(devIds.Distinct());
                }
            }

            return null;
        }

        /// <summary>
        /// Get device's id which is assigned the monitor profile
        /// no matter which user group belongs to
        /// </summary>
        /// <param name="profileId">monitor profile id</param>        
        /// <returns></returns>
        public static List<string> GetDeviceIdsByProfileId(string profileId)
        {
            if (!string.IsNullOrEmpty(profileId))
            {
                var devIds = dataCollection.AsQueryable()
                    .Where(relation => relation.ProfileID == profileId)
                    .Select(relation => relation.DeviceID);

                if (devIds != null)
                {
                    // No Distinct here: a device related to the profile in two groups appears
                    // twice.
                    return MongoDBOP.DBToList(devIds);
                }
            }

            return null;
        }

        /// <summary>
        /// Get relations by profile id and user group id
        /// </summary>
        /// <param name="profileId">monitor profile id</param>        
        /// <param name="usrGrpId">user group id</param>
        /// <returns></returns>
        public static List<DevSensorProfileRelation> GetRelatonsByProfileId(string profileId, string usrGrpId)
        {
            if (!string.IsNullOrEmpty(profileId) && !string.IsNullOrEmpty(usrGrpId))
            {
                var relations = dataCollection.AsQueryable()
                    .Where(relation => relation.ProfileID == profileId &&
                        relation.UsrGrpId == usrGrpId);
                if (relations != null)
                {
                    return MongoDBOP.DBToList(relations);
                }
            }

            return null;
        }

        /// <summary>
        /// Reads the whole collection into memory and removes duplicates on the client, so the cost
        /// grows with the number of relations.
        /// </summary>
        public static List<string> GetAllDevIds()
        {
            return MongoDBOP.DBFindAll(dataCollection)
                .Select(t => t.DeviceID).Distinct()
                .ToList();
        }

        /// <summary>
        /// Stores the time the relation's profile was last evaluated for its device.
        /// </summary>
        public static void UpdateLastMonitorTime(string relationId, DateTime exeTime)
        {
            if (!string.IsNullOrEmpty(relationId))
            {
                MongoDBOP.DBUpdate(dataCollection, Query.EQ("_id", relationId), Update.Set("LastMonitorTime", exeTime));
            }
        }

        /// <summary>
        /// Gives the device's relations to these profiles that were never evaluated their first
        /// monitor time, from which the profiles' cycles are then counted.
        /// </summary>
        public static void UpdateLastMonitorTime(List<string> profileIds, string devId, DateTime exeTime)
        {
            if (profileIds != null && profileIds.Any() && !string.IsNullOrEmpty(devId))
            {
                var relations = dataCollection.AsQueryable()
                    .Where(relation => relation.DeviceID == devId && profileIds.Contains(relation.ProfileID) && relation.LastMonitorTime == null);
                List<DevSensorProfileRelation> list = MongoDBOP.DBToList(relations);
                if (list != null)
                {
                    foreach (DevSensorProfileRelation relation in list)
                    {
                        relation.LastMonitorTime = exeTime;
                        MongoDBOP.DBSave(dataCollection, relation);
                    }
                }
            }
        }

        /// <summary>
        /// Deletes every device relation of the event profile.
        /// </summary>
        public static void DeleteRelationByProfileId(string profileId, WriteConcern writeConcern)
        {
            if (!string.IsNullOrEmpty(profileId))
            {
                MongoDBOP.DBRemove(dataCollection, Query.EQ("ProfileID", profileId), writeConcern ?? WriteConcern.Acknowledged);
            }
        }
    }
}
