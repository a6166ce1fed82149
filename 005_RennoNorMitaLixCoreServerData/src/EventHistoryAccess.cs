using System;
using System.Collections.Generic;
using MongoDB.Driver;
using MongoDB.Driver.Builders;
using RennoNor.MitaLix.CoreServerData;
using System.Linq;
using MongoDB.Bson;
using MongoDB.Driver.Linq;

namespace RennoNor.MitaLix.CoreServerData
{
    public partial class EventHistoryAccess
    {
        static MongoCollection<EventHistory> dataCollection;

        #region 类构造函数
        /// <summary>
        /// The collection is bound once when the class is first used.
        /// </summary>
        static EventHistoryAccess()
        {
            SetDataCollection();
        }
        #endregion

        public static void SetDataCollection()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<EventHistory>("Evt_EventHistory");
        }

        /// <summary>
        /// 保存事件历史信息
        /// </summary>
        /// <param name="history">事件历史信息</param>
        public static void Save(EventHistory history)
        {
            if (history != null)
            {
                // A record without an id gets one generated here, so the caller's object carries
                // the id after the insert.
                if (string.IsNullOrEmpty(history._id))
                {
                    history._id = Helper.GetMongoId();
                }
                MongoDBOP.DBInsert<EventHistory>(dataCollection, history);
            }
        }

        /// <summary>
        /// 删除事件历史信息--异步
        /// </summary>
        /// <param name="eventIds">事件ID列表</param>
        public static void DeleteAsync(List<string> eventIds)
        {
            // The delete is not awaited and no server acknowledgement is requested, so failures
            // are not reported to the caller.
            Delete(eventIds, WriteConcern.Unacknowledged);
        }

        /// <summary>
        /// 更新指定事件的事件结束时间
        /// </summary>
        /// <param name="eventId">事件ID</param>
        /// <param name="endTime">事件结束时间</param>
        public static void UpdateHistory(string eventId, DateTime endTime)
        {
            if (string.IsNullOrEmpty(eventId))
            {
                return;
            }

            // Only the latest history record of the event gets the end time; earlier records for
            // the same event keep their existing values.
            var history = GetLateEventHistory(eventId);
            if (history != null)
            {
                history.EventEndTime = endTime;
                if (!string.IsNullOrEmpty(history._id))
                {
                    // Save writes the whole record back, so the other fields must come from the
                    // record just read, not be rebuilt.
                    MongoDBOP.DBSave<EventHistory>(dataCollection, history);
                }
            }
        }

        /// <summary>
        /// Refreshes the latest history of an event with a new reading that raised no new history:
        /// its sensor time and value, and for a port reading the triggering port in the detail text.
        /// </summary>
        public static void UpdateHistory(EventHistory history, DateTime sensorTime, object value, int portNum)
        {
            if (history == null || string.IsNullOrEmpty(history._id))
            {
                return;
            }
            history.SensorTime = sensorTime;
            history.SensorValue = value;
            int portAt = history.DetailInfo == null ? -1 : history.DetailInfo.LastIndexOf("Triggered Port:");
            if (portNum > 0 && portAt >= 0)
            {
                history.DetailInfo = history.DetailInfo.Substring(0, portAt) + "Triggered Port:" + portNum;
            }
            MongoDBOP.DBSave<EventHistory>(dataCollection, history);
        }

        /// <summary>
        /// Deletes the history records of these events.
        /// </summary>
        public static void Delete(List<string> eventIds, WriteConcern writeConcern)
        {
            if (eventIds != null && eventIds.Any())
            {
                MongoDBOP.DBRemove(dataCollection, Query.In("EventID", new BsonArray(eventIds)), writeConcern);
            }
        }

        /// <summary>
        /// The history record of the event that started last; null when there is none.
        /// </summary>
        public static EventHistory GetLateEventHistory(string eventId)
        {
            var query = from h in dataCollection.AsQueryable<EventHistory>()
                        where h.EventID == eventId
                        orderby h.EventStartTime descending
                        select h;
            List<EventHistory> histories = MongoDBOP.DBToList(query);
            return histories != null ? histories.FirstOrDefault() : null;
        }

        /// <summary>
        /// Of the history records of these events for the sensor type and field, the one that
        /// started last; null when there is none.
        /// </summary>
        public static EventHistory GetLateEventHistory(List<string> eventIds, SensorType type, string sensorField)
        {
            var query = from h in dataCollection.AsQueryable<EventHistory>()
                        where eventIds.Contains(h.EventID) && h.SensorType == type && h.SensorField == sensorField
                        orderby h.EventStartTime descending
                        select h;
            List<EventHistory> histories = MongoDBOP.DBToList(query);
            return histories != null ? histories.FirstOrDefault() : null;
        }
    }
}
