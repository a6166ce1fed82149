/*
 * Reads and writes event settings in "Evt_EventSetting" and resolves which settings apply to a
 * device. The device lookup runs a chain: device and user group give profile ids through
 * DevSorPolRelationAccess, EventProfileAccess turns them into profiles, the first profile of the
 * wanted sensor type gives setting ids through ProfileEventSettingRelationAccess, and those ids
 * are loaded from this collection. Update and Delete wait for server acknowledgement by default,
 * while the Async variants pass an unacknowledged write concern and return without confirmation.
 * The shared static collection is bound by the static constructor before first use.
 */
using System.Collections.Generic;
using System.Linq;
using MongoDB.Driver;
using RennoNor.MitaLix.Common.Tools;
using MongoDB.Driver.Builders;
using MongoDB.Driver.Linq;

namespace RennoNor.MitaLix.CoreServerData
{
    public partial class EventSettingAccess
    {
        private static MongoCollection<EventSetting> dataCollection = null;

        static EventSettingAccess()
        {
            SetDataCollection();
        }

        public static void SetDataCollection()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<EventSetting>("Evt_EventSetting");
        }

        /// <summary>
        /// 保存单个事件设置
        /// </summary>
        /// <param name="setting"></param>
        public static void Save(EventSetting setting)
        {
            if (setting != null)
            {
                if (string.IsNullOrEmpty(setting._id))
                {
                    // A fresh id is generated only when none is set, so the object passed in gets
                    // its id written back.
                    setting._id = Helper.GetMongoId();
                }

                MongoDBOP.DBInsert<EventSetting>(dataCollection, setting);
            }
        }

        /// <summary>
        /// 批量保存事件设置
        /// </summary>
        /// <param name="settings"></param>
        public static void SaveBatch(List<EventSetting> settings)
        {
            if (settings != null && settings.Any())
            {
                // No ids are generated here, unlike Save.
                MongoDBOP.DBBatchInsert(dataCollection, settings);
            }
        }

        /// <summary>
        /// 更新事件设置
        /// </summary>
        /// <param name="setting"></param>
        public static void Update(EventSetting setting, WriteConcern writeConcern = null)
        {
            // Without an _id nothing is written; unlike Save, this method never creates an id.
            if (setting != null && !string.IsNullOrEmpty(setting._id))
            {
                // A null write concern falls back to Acknowledged, so a plain Update call waits
                // for the server.
                MongoDBOP.DBSave(dataCollection, setting, writeConcern ?? WriteConcern.Acknowledged);
            }
        }

        /// <summary>
        /// 异步更新单个事件设置(传输层做备份)
        /// </summary>
        /// <param name="setting"></param>
        public static void UpdateAsync(EventSetting setting)
        {
            Update(setting, WriteConcern.Unacknowledged);
        }

        /// <summary>
        /// 异步删除单个事件设置(传输层做备份)
        /// </summary>
        /// <param name="settingId"></param>
        public static void DeleteAsync(string settingId)
        {
            Delete(settingId, WriteConcern.Unacknowledged);
        }

        /// <summary>
        /// 获取某台设备的某类Sensor下所有事件设置
        /// </summary>
        /// <param name="deviceId"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        private static List<EventSetting> GetEventSettings(string deviceId, SensorType type, string usrGrpId)
        {
            if (string.IsNullOrEmpty(deviceId))
            {
                return null;
            }

            var profileIds = DevSorPolRelationAccess.GetProfileIdsByDeviceId(deviceId, usrGrpId);
            // An empty profile list ends the lookup with null.
            if (profileIds.Count != 0)
            {
                var profiles = EventProfileAccess.GetProfilesByIds(profileIds);

                // Only the first profile with this sensor type is used; any further profiles of
                // the same type are ignored.
                var prof = profiles.FirstOrDefault(p => p.SensorType == type);
                if (prof != null)
                {
                    return GetEventSettings(ProfileEventSettingRelationAccess.GetEventSettingIdsByProfileId(prof._id));
                }
            }
            // Null covers an empty device id, no profiles, and no profile of this sensor type
            // alike.
            return null;

        }


        /// <summary>
        /// 获取某台设备某个Sensor的某个字段的数据事件设置(同个字段不同等级)
        /// </summary>
        /// <param name="deviceId"></param>
        /// <param name="type"></param>
        /// <param name="sensorField"></param>
        /// <returns></returns>
        public static List<EventSetting> GetEventSettings(string deviceId, SensorType type, string sensorField, string usrGrpId)
        {
            if (string.IsNullOrEmpty(deviceId) ||
                string.IsNullOrEmpty(sensorField))
            {
                return null;
            }

            var settings = GetEventSettings(deviceId, type, usrGrpId);

            if (settings != null)
            {
                // Where never yields null, so when settings exist but none has this field the
                // result is an empty list rather than null.
                var es = settings.Where(s => s.SensorField == sensorField);
                if (es != null)
                {
                    return es.ToList();
                }
            }
            return null;
        }

        /// <summary>
        /// 获取某个Sensor的某个字段在某个等级上的阈值设置
        /// </summary>
        /// <param name="sensorField"></param>
        /// <param name="level"></param>
        /// <param name="sensorId"></param>
        /// <returns></returns>
        public static EventSetting GetEventSetting(string sensorField, EventLevelType level, string sensorId)
        {

            // The sensorId argument is passed as the profile id whose setting ids are looked up.
            var settingIds = ProfileEventSettingRelationAccess.GetEventSettingIdsByProfileId(sensorId);
            List<EventSetting> settings = GetEventSettings(settingIds);


            if (settings != null)
            {
                // If several settings share both level and field, the first one returned by the
                // query wins.
                return settings.FirstOrDefault(s => s.EventLevel == level && s.SensorField == sensorField);
            }
            return null;
        }

        /// <summary>
        /// Deletes the setting with this id.
        /// </summary>
        public static void Delete(string settingId, WriteConcern writeConcern = null)
        {
            if (!string.IsNullOrEmpty(settingId))
            {
                // As with Update, a null write concern means acknowledged; a null or empty id
                // removes nothing.
                MongoDBOP.DBRemove(dataCollection, Query.EQ("_id", settingId), writeConcern ?? WriteConcern.Acknowledged);
            }
        }

        /// <summary>
        /// The settings with these ids; null for a null list.
        /// </summary>
        public static List<EventSetting> GetEventSettings(List<string> settingIds)
        {
            if (settingIds == null)
            {
                return null;
            }
            // The MongoDB LINQ provider runs Contains on the id list as one server-side membership
            // query, so an empty list gives an empty result rather than null.
            IQueryable<EventSetting> query = from s in dataCollection.AsQueryable<EventSetting>()
                                   where settingIds.Contains(s._id)
                                   select s;
            return MongoDBOP.DBToList(query);
        }

        /// <summary>
        /// Null for an unknown id.
        /// </summary>
        public static EventSetting GetEventSettingById(string settingId)
        {
            // An unknown or null id yields an empty list, and FirstOrDefault turns that into null.
            List<EventSetting> settings = MongoDBOP.DBToList(dataCollection.AsQueryable<EventSetting>().Where(s => s._id == settingId));
            return settings != null ? settings.FirstOrDefault() : null;
        }
    }
}
