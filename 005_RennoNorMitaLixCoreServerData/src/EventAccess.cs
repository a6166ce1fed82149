/*
 * Stores and queries Event documents in the "Evt_EventInfo" MongoDB collection through one static
 * collection handle. Read methods build LINQ queries over that handle and pass them to
 * MongoDBOP.DBToList. Deletes and level changes use the legacy Query and Update builders. Where a
 * readFlag appears, 0 means unread and 1 means read; in the GetEventsByEventIds overloads, 2 means
 * both. GetEvent chains GetEventsByDevId with EventHistoryAccess.GetLateEventHistory to pick one
 * event together with its history entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using MongoDB.Driver;
using MongoDB.Driver.Builders;
using MongoDB.Driver.Linq;
using MongoDB.Bson;

namespace RennoNor.MitaLix.CoreServerData
{
	public partial class EventAccess
	{
        static object lockRead = new object();
		/// <summary>
		/// Shared by every member. The static constructor sets it, and SetDataCollection can
		/// replace it, so each call uses whichever handle was assigned last.
		/// </summary>
		private static MongoCollection<Event> dataCollection;

        static EventAccess()
        {
            // The static constructor runs before the first member access, so no query can see a
            // null handle.
            SetDataCollection();
        }

        public static void SetDataCollection()
        {
            
             // Public so callers can fetch the collection again from DataBaseConfig.DataBase;
             // every query after this call uses the new handle.
             dataCollection = DataBaseConfig.DataBase.GetCollection<Event>("Evt_EventInfo");
        }

		/// <summary>
		/// Save event.
		/// </summary>
		/// <param name="eventObj"></param>
		public static void Save(Event eventObj)
		{
            // A null event is ignored silently instead of raising an error.
            if (eventObj == null)
                return;
            // A new id is generated only when none is set; an _id supplied by the caller is kept
            // and passed as is to DBInsert.
            if (string.IsNullOrEmpty(eventObj._id))
                eventObj._id = Helper.GetMongoId();
            MongoDBOP.DBInsert(dataCollection, eventObj);
		}

        /// <summary>
        /// 删除传感器下的事件
        /// </summary>
        /// <param name="sensorId">要删除事件的传感器ID</param>
        public static void DeleteBySensorIDAsync(string sensorId)
        {
            // A null write concern makes DeleteBySensorID fall back to WriteConcern.Acknowledged.
            DeleteBySensorID(sensorId , null);
        }

        /// <summary>
        /// Matches on device id and user group, not on event ids. An empty devId returns null
        /// rather than an empty list; usrGrpId is not checked before it is used in the filter.
        /// </summary>
        public static List<Event> GetEventsByEventIds(string devId, int readFlag, string usrGrpId)
        {
            {
                if (!string.IsNullOrEmpty(devId))
                {
                    // A readFlag of 2 ignores IsRead. Every other value goes to the else branch.
                    if (readFlag == 2)
                    {
                        var results =
                            from e in dataCollection.AsQueryable()
                            where e.DeviceId == devId &&
                                e.UsrGrpId == usrGrpId 
                            select e;

                        if (results != null)
                            return MongoDBOP.DBToList(results);
                    }
                    else
                    {
                        // Example: readFlag 1 gives true, so only read events are returned. Any
                        // value other than 1 or 2, such as 0 or 5, gives false and so returns
                        // unread events.
                        var flag = (readFlag == 1);
                        var results =
                            from e in dataCollection.AsQueryable()
                            where e.DeviceId == devId &&
                                e.UsrGrpId == usrGrpId && e.IsRead == flag
                            select e;

                        if (results != null)
                            return MongoDBOP.DBToList(results);
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// The list form of the overload above. devIds.Contains becomes an $in on DeviceId, and a
        /// null or empty list returns null.
        /// </summary>
        public static List<Event> GetEventsByEventIds(List<string> devIds, int readFlag, string usrGrpId)
        {
            {
                if (devIds != null && devIds.Any())
                {
                    if (readFlag == 2)
                    {
                        var results =
                            from e in dataCollection.AsQueryable()
                            where devIds.Contains(e.DeviceId) &&
                                e.UsrGrpId == usrGrpId
                            select e;

                        if (results != null)
                            return MongoDBOP.DBToList(results);
                    }
                    else
                    {
                        var flag = (readFlag == 1);
                        var results =
                            from e in dataCollection.AsQueryable()
                            where devIds.Contains(e.DeviceId) &&
                                e.UsrGrpId == usrGrpId && e.IsRead == flag
                            select e;

                        if (results != null)
                            return MongoDBOP.DBToList(results);
                    }
                }
            }
            return null;
        }

	    /// <summary>
	    /// Returns the full documents whose _id is in eids. A null list returns null, while an
	    /// empty list returns an empty result.
	    /// </summary>
	    public static List<Event> GetEventsByEvnetIds(List<string> eids)
        {
            if (eids != null)
            {
                var results = from e in dataCollection.AsQueryable()
                              where eids.Contains(e._id)
                              select e;
                if (results != null)
                    return MongoDBOP.DBToList(results);
            }
            return null;
        }

        public static List<string> GetEventsBySensorIds(string sensorid)
        {
            if (!string.IsNullOrEmpty(sensorid))
            {
                // Filters only on SensorId, with no read-state or group filter, and projects to
                // ids so only the ids come back.
                var results = dataCollection.AsQueryable().Where(e => e.SensorId == sensorid).Select(e => e._id);

                if (results != null)
                    return MongoDBOP.DBToList(results);
            }
            return null;
        }

		/// <summary>
		/// 通过设备ID找到相应的事件
		/// </summary>
		/// <param name="devId">设备ID</param>
        /// <param name="usrGrpId">UsrGrpId</param>
        /// <param name="sensorId">SensorId</param>
		/// <returns>The list of event ids</returns>
        public static List<string> GetEventIdsByDevId(string devId, string usrGrpId, string sensorId)
		{
			// All three arguments must be non-empty, otherwise null is returned.
			if(!string.IsNullOrEmpty(devId) &&
                !string.IsNullOrEmpty(usrGrpId) &&
                !string.IsNullOrEmpty(sensorId))
			{
                // Only unread events match, and the projection returns their ids only.
                var results = dataCollection.AsQueryable()
                    .Where(e => !e.IsRead && e.DeviceId == devId &&
                        e.UsrGrpId == usrGrpId && e.SensorId == sensorId)
                    .Select(e => e._id);

			    return MongoDBOP.DBToList(results);
			}
			return null;
		}

        /// <summary>
        /// 通过设备ID找到相应的事件
        /// </summary>
        /// <param name="devId">设备ID</param>
        /// <param name="usrGrpId">UsrGrpId</param>
        /// <param name="sensorId">SensorId</param>
        /// <returns>The list of events</returns>
        public static List<Event> GetEventsByDevId(string devId, string usrGrpId, string sensorId)
        {
            if (!string.IsNullOrEmpty(devId) &&
                !string.IsNullOrEmpty(usrGrpId) &&
                !string.IsNullOrEmpty(sensorId))
            {
                // Same unread filter as GetEventIdsByDevId, but it returns whole documents, which
                // GetEvent needs in order to return the event itself.
                var results = dataCollection.AsQueryable()
                    .Where(e => !e.IsRead && e.DeviceId == devId &&
                        e.UsrGrpId == usrGrpId && e.SensorId == sensorId);

                return MongoDBOP.DBToList(results);
            }
            return null;
        }

	    public static List<string> GetEventIdsByDevIds(List<string> devIds)
        {
            if (devIds == null || !devIds.Any())
                return null;

            // Matches any group and any read state for the given devices.
            var results = dataCollection.AsQueryable().Where(e => devIds.Contains(e.DeviceId)).Select(e => e._id);
            return MongoDBOP.DBToList(results);
        }

        public static Dictionary<string, string> GetDeviceIdByEventId(List<string> evtIds)
        {
            // Null or empty input gives an empty dictionary, not null. Ids with no stored event
            // are simply absent from the result.
            var results = new Dictionary<string, string>();
            if (evtIds != null && evtIds.Any())
            {
                var temp = from e in dataCollection.AsQueryable()
                       where evtIds.Contains(e._id)
                       select e;

                var evts = MongoDBOP.DBToList(temp);
                foreach (var evt in evts)
                {
                    // The indexer is used instead of Add, so an id that appears more than once
                    // overwrites its entry instead of throwing.
                    results[evt._id] = evt.DeviceId;
                }
            }
            return results;
        }

        /// <summary>
        /// Each row is [eventId, deviceId, sensorId]. The database is filtered only by group and
        /// read state; device filtering happens in memory afterwards. A readFlag other than 0 or 1
        /// leaves items null, so the method returns null.
        /// </summary>
        public static List<string[]> GetEvents_New(int readFlag, List<string> devIds, string usrGrpId)
        {
            if (devIds != null && devIds.Any()&&
                !string.IsNullOrEmpty(usrGrpId))
            {
                IEnumerable<string[]> items = null;
                if (readFlag == 0)
                {
                    items = from e in dataCollection.AsQueryable()
                            where e.UsrGrpId == usrGrpId &&
                                  e.IsRead == false
                            select new string[] { e._id, e.DeviceId, e.SensorId };
                }
                else if (readFlag == 1)
                {
                    items = from e in dataCollection.AsQueryable()
                            where e.UsrGrpId == usrGrpId &&
                                e.IsRead == true
                            select new string[] { e._id, e.DeviceId, e.SensorId };
                }

                if (items != null)
                {
                    // Materialising here makes the id intersection and the Where below work on the
                    // same fetched rows, without running the query again. Example: with devIds [A,
                    // C] and fetched rows for A and B, tempIds becomes [A] and only A's rows
                    // remain.
                    items = items.ToList();
                    // Only device ids that also occur in the fetched rows are kept; if none of the
                    // requested devices appear, the filter below leaves no rows.
                    var tempIds = items.Select(t => t[1]).Intersect(devIds).ToList();
                    if (tempIds != null)
                    {
                        items = items.Where(q => tempIds.Contains(q[1]));
                    }

                    return items.ToList();
                }
            }
            return null;
        }

		/// <summary>
		/// Takes the unread events for the device, group and sensor, and asks GetLateEventHistory
		/// for a history entry matching the type and field. It returns the event whose _id equals
		/// that entry's EventID, along with the entry itself.
		/// </summary>
		public static Event GetEvent(string deviceId, SensorType type, string sensorField, string usrGrpId, string sensorId, out EventHistory lateEventHistory)
		{
            // The out value must be set on every path; it stays null unless a history entry is
            // found.
            lateEventHistory = null;
            if (!string.IsNullOrEmpty(deviceId) &&
                !string.IsNullOrEmpty(sensorField) &&
                !string.IsNullOrEmpty(usrGrpId) &&
                !string.IsNullOrEmpty(sensorId)
                )
            {
                var eventList = GetEventsByDevId(deviceId, 
                    usrGrpId,
                    sensorId);

                if (eventList != null && eventList.Any())
                {
                    var eventids = eventList.Select(t => t._id).ToList();
                    var lateEventHistoryTemp = EventHistoryAccess.GetLateEventHistory(eventids, type, sensorField);

                    if (lateEventHistoryTemp != null)
                    {
                        lateEventHistory = lateEventHistoryTemp;
                        // If the entry's EventID is not in eventList, this returns null even
                        // though lateEventHistory has already been set.
                        var eventTemp = eventList.FirstOrDefault(t => t._id == lateEventHistoryTemp.EventID);
                        return eventTemp;
                    }
                }
            }

            return null;
		}
        public static List<string> GetAllEvtId()
        {
           // Loads every document in the collection and takes the ids in memory.
           return MongoDBOP.DBFindAll(dataCollection).Select(t => t._id).ToList();
        }

        /// <summary>
        /// Deletes the events of the sensor.
        /// </summary>
        public static void DeleteBySensorID(string sensorId, WriteConcern writeConcern)
        {
            // A null or empty sensorId removes nothing.
            if (!string.IsNullOrEmpty(sensorId))
            {
                // Removes every document whose SensorId field equals the value, using Acknowledged
                // when no write concern is given.
                MongoDBOP.DBRemove(dataCollection, Query.EQ("SensorId", sensorId), writeConcern ?? WriteConcern.Acknowledged);
            }
        }

        /// <summary>
        /// Sets the level of the event, as when a reading crosses a higher (or lower) threshold.
        /// </summary>
        public static void UpgradeEvent(string eventId, EventLevelType level)
        {
            if (!string.IsNullOrEmpty(eventId))
            {
                // Stores the enum's integer value in EventLevel on the document with this _id. An
                // empty eventId changes nothing.
                MongoDBOP.DBUpdate(dataCollection, Query.EQ("_id", eventId), Update.Set("EventLevel", (int)level));
            }
        }
    }
}
