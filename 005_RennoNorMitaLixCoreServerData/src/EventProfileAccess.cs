/*
 * Stores and queries event profiles in the Evt_EventProfile MongoDB collection through static
 * methods that share one collection handle. The static constructor binds that handle, and
 * SetDataCollection can bind it again. Queries filter by id lists, sensor type and default flag,
 * and run through MongoDBOP.DBToList. CreateEventProfileInfo builds a profile from an
 * EventProfileInfo, saves each event setting to a store chosen by sensor type, records
 * profile-setting relations, then saves the profile.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Collections.Generic;
using MongoDB.Driver;
using MongoDB.Driver.Builders;
using MongoDB.Driver.Linq;

namespace RennoNor.MitaLix.CoreServerData
{
    public class EventProfileAccess
    {
        private static MongoCollection<EventProfile> dataCollection;

        static EventProfileAccess()
        {
            SetDataCollection();
        }

	    /// <summary>
	    /// Reads DataBaseConfig.DataBase again, so calling this later points every method here at
	    /// whatever database that property returns at that moment.
	    /// </summary>
	    public static void SetDataCollection()
	    {
		    dataCollection = DataBaseConfig.DataBase.GetCollection<EventProfile>("Evt_EventProfile");
	    }


        /// <summary>
        /// Fills in a new Mongo id when none is set and then goes through DBInsert, whereas Update
        /// uses DBSave and requires an existing id.
        /// </summary>
        public static void Save(EventProfile profile)
        {
            if (profile != null)
            {
                if (string.IsNullOrEmpty(profile._id))
                {
                    profile._id = Helper.GetMongoId();
                }
                MongoDBOP.DBInsert<EventProfile>(dataCollection, profile);
            }
        }

        public static void Update(EventProfile profile)
        {
            // A profile without an id is skipped rather than given one.
            if (profile != null && !string.IsNullOrEmpty(profile._id))
            {
                MongoDBOP.DBSave<EventProfile>(dataCollection, profile);
            }
        }

        public static List<EventProfile> GetProfilesByIds(List<string> profileIds)
        {
            // A null or empty id list returns null, not an empty list, so callers must check for
            // null.
            if (profileIds != null && profileIds.Any())
            {
                IQueryable<EventProfile> q = dataCollection.AsQueryable().Where(p => profileIds.Contains(p._id));
                if (q != null)
                {
                    return MongoDBOP.DBToList<EventProfile>(q);
                }
            }

            return null;
        }

        public static List<string> GetProfileIdBySensorType(SensorType sensor,List<string> pfids)
        {
            // Only a null list returns null early; an empty list still runs the query, which then
            // matches no ids.
            if (pfids != null)
            {
                IQueryable<string> query = dataCollection.AsQueryable().Where(pf => pf.SensorType == sensor && pfids.Contains(pf._id)).Select(pf => pf._id);
                return MongoDBOP.DBToList<string>(query);
            }
            return null;
        }


        public static List<EventProfile> GetProfileBySensorType(SensorType sensor, List<string> pfids)
        {
            if (pfids != null)
            {
                IQueryable<EventProfile> query = dataCollection.AsQueryable().Where(pf => pf.SensorType == sensor && pfids.Contains(pf._id));
                return MongoDBOP.DBToList<EventProfile>(query);
            }
            return null;
        }

        public static List<string> GetProfileIdsBySensorType(SensorType sensor)
        {
            IQueryable<string> query = dataCollection.AsQueryable().Where(ep => ep.SensorType == sensor).Select(ep => ep._id);
            return MongoDBOP.DBToList<string>(query);
        }
        public static List<EventProfile> GetDefaultProfileBySensorType(SensorType sensor)
        {
            // Unlike GetDefaultProfileIdsBySensorType, this leaves out profiles named
            // Internal_Default, so the two results can differ by those profiles.
            IQueryable<EventProfile> query2 = dataCollection.AsQueryable().Where(ep => ep.IsDefaultProfile == true && ep.SensorType == sensor&&ep.Name!="Internal_Default");
            return MongoDBOP.DBToList<EventProfile>(query2);
        }

        public static List<string> GetDefaultProfileIdsBySensorType(SensorType sensor)
        {
            IQueryable<string> query2 = dataCollection.AsQueryable().Where(ep => ep.IsDefaultProfile == true && ep.SensorType == sensor).Select(ep => ep._id);
            return MongoDBOP.DBToList<string>(query2);
        }



        public static string CreateEventProfileInfo(EventProfileInfo info)
        {
            if (info != null)
            {
                EventProfile profile = new EventProfile();
                profile.CycleToSecond = true;
                // The id is fixed before the loop because each relation row below stores it. A
                // caller-supplied id is kept; otherwise a new one is generated.
                profile._id = string.IsNullOrEmpty(info._id) ? Helper.GetMongoId() : info._id;
                profile.Name = info.Name;
                profile.Description = info.Description;
                profile.SensorType = info.SensorType;
                profile.MonitorCycle = info.MonitorCycle;
                profile.IsDefaultProfile = info.IsDefaultProfile;
                profile.SuitableFor = info.SuitableFor;
                profile.Protocol = info.Protocol;
                profile.Unit = info.Unit;
                profile.Para = info.Para;
                if (info.EventSettingInfo != null)
                {
                    foreach (EventSettingBase eventSetting in info.EventSettingInfo) //保存事件
                    {
                        // Every setting gets a fresh id that overwrites any id it arrived with, so
                        // the same setting object gets a different id on each call.
                        eventSetting._id = Helper.GetMongoId();
                        // The store is chosen by the profile's SensorType, not by the setting's
                        // runtime type: Trap, Syslog, or else the general event-setting store,
                        // each receiving the setting through an as-cast.
                        if (info.SensorType == SensorType.Sensor_Trap)
                        {
                            EventSettingTrapAccess.Save(eventSetting as EventSettingTrap);
                        }
						else if (info.SensorType == SensorType.Sensor_Syslog)
						{
							EventSettingSyslogAccess.Save(eventSetting as EventSettingSyslog);
						}
                        else
                        {
                            EventSettingAccess.Save(eventSetting as EventSetting);
                        }
                        ProfileEventSettingRelationAccess.SaveRelation(new ProfileEventSettingRelation() { EventSettingId = eventSetting._id, ProfileId = profile._id });//更新事件配制关联表
                    }
                }
                // The profile is saved last, after its settings and relations. When info has no
                // settings, the profile is saved with no relations.
                Save(profile);//保存事件配制表
                return profile._id;
            }
            return null;
        }

        public static List<int> GetCyclesByProfileIDS(List<string> profileIds)
        {
            // Returns one MonitorCycle per matching profile, largest first with duplicates kept,
            // so cycles 60, 300, 60 yield [300, 60, 60]. Null or empty ids return null.
            if (profileIds != null && profileIds.Any())
            {
                IQueryable<int> q = dataCollection
                    .AsQueryable()
                    .Where(p => profileIds.Contains(p._id))
                    .OrderByDescending(p=>p.MonitorCycle)
                    .Select(p => p.MonitorCycle);

                if (q != null)
                {
                    return MongoDBOP.DBToList<int>(q);
                }
            }

            return null;
        }

        public static List<EventProfile> GetAllEventProfiles()
        {
            return MongoDBOP.DBToList<EventProfile>(MongoDBOP.DBFindAll<EventProfile>(dataCollection));
        }
  

        /// <summary>
        /// Null for an unknown id.
        /// </summary>
        public static EventProfile GetProfileById(string profileId)
        {
            // Because _id is unique in MongoDB, the list holds at most one profile, and the null
            // check covers a null list from DBToList.
            List<EventProfile> profiles = MongoDBOP.DBToList(dataCollection.AsQueryable<EventProfile>().Where(p => p._id == profileId));
            return profiles != null ? profiles.FirstOrDefault() : null;
        }
    }
}
