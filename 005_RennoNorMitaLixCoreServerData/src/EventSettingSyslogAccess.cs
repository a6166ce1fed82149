/*
 * Stores syslog event settings in "Evt_EventSetting_Syslog". Save inserts a setting with a
 * generated id, Update rewrites one by its id, and Delete removes one. Update and Delete use
 * acknowledged writes unless told otherwise, and the Async variants pass
 * WriteConcern.Unacknowledged. GetEventSettings by profile first asks
 * ProfileEventSettingRelationAccess for the setting ids, then loads those settings.
 */
using System.Collections.Generic;
using MongoDB.Driver;
using MongoDB.Driver.Linq;
using RennoNor.MitaLix.Common.Tools;
using RennoNor.MitaLix.CoreServerData;
using MongoDB.Driver.Builders;
using System.Linq;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// EventSettingSyslog数据访问对象
    /// </summary>
    public partial class EventSettingSyslogAccess
    {
        /// <summary>
        /// 类型为EventSettingSyslog的集合
        /// </summary>
        private static MongoCollection<EventSettingSyslog> dataCollection;

        static EventSettingSyslogAccess()
        {
            SetDataCollection();
        }

        /// <summary>
        /// 设置EventSettingSyslogAccess类中所使用的dataCollection对象.
        /// </summary>
        public static void SetDataCollection()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<EventSettingSyslog>("Evt_EventSetting_Syslog");
        }

        /// <summary>
        /// 将EventSettingSyslog对象保存到数据源
        /// </summary>
        /// <param name="setting">EventSettingSyslog对象</param>
        public static void Save(EventSettingSyslog setting)
        {
            // A null setting is ignored.
            if(setting!=null)
            {
                if (string.IsNullOrEmpty(setting._id))
                    setting._id = Helper.GetMongoId();

                MongoDBOP.DBInsert(dataCollection, setting);
            }
        }

        /// <summary>
        /// 根据_id修改对象
        /// </summary>
        /// <param name="setting">要修改的EventSettingSyslog对象</param>
        /// <param name="writeConcern">写入返回的WriteConcern</param>
        public static void Update(EventSettingSyslog setting, WriteConcern writeConcern = null)
        {
            // Without an explicit write concern, the write is acknowledged, so the driver waits
            // for the server's reply.
            if (setting != null && !string.IsNullOrEmpty(setting._id))
            {
                // 根据_id来修改EventSettingSyslog对象里的所有属性值
                MongoDBOP.DBSave<EventSettingSyslog>(dataCollection, setting, writeConcern == null ? WriteConcern.Acknowledged : writeConcern);
            }
        }

        /// <summary>
        /// 以写入异步的方式更新EventSetting
        /// </summary>
        /// <param name="setting">EventSettingSyslog对象</param>
        public static void UpdateAsync(EventSettingSyslog setting)
        {
            // "Async" here means an unacknowledged write: the driver does not wait for the
            // server's reply, and write errors are not reported back.
            Update(setting, WriteConcern.Unacknowledged);
        }

        /// <summary>
        /// 异步删除EventSetting
        /// </summary>
        /// <param name="settingId">EventSettingSyslog对象Id</param>
        public static void DeleteAsync(string settingId)
        {
            // Same unacknowledged concern as UpdateAsync, so a failed delete goes unnoticed.
            Delete(settingId, WriteConcern.Unacknowledged);
        }

        /// <summary>
        /// 获取事件策略下所有事件设置的详细信息
        /// </summary>
        /// <param name="profileId">事件策略Id</param>
        /// <returns>事件设置集合</returns>
        public static List<EventSettingSyslog> GetEventSettings(string profileId)
        {
            // A null or empty profile id returns null without querying the relation data.
            if (string.IsNullOrEmpty(profileId))
            {
                return null;
            }
            // If the relation lookup returns null, the overload below returns null too.
            return GetEventSettings(ProfileEventSettingRelationAccess.GetEventSettingIdsByProfileId(profileId));
        }

        /// <summary>
        /// Deletes the setting with this id.
        /// </summary>
        public static void Delete(string settingId, WriteConcern writeConcern = null)
        {
            if (!string.IsNullOrEmpty(settingId))
            {
                // Removes documents whose _id equals settingId. An empty id sends no request.
                MongoDBOP.DBRemove(dataCollection, Query.EQ("_id", settingId), writeConcern ?? WriteConcern.Acknowledged);
            }
        }

        /// <summary>
        /// The settings with these ids; null for a null list.
        /// </summary>
        public static List<EventSettingSyslog> GetEventSettings(List<string> settingIds)
        {
            if (settingIds == null)
            {
                return null;
            }
            // Contains becomes a server-side $in on _id. An empty id list matches nothing and
            // gives an empty result, not null.
            IQueryable<EventSettingSyslog> query = from s in dataCollection.AsQueryable<EventSettingSyslog>()
                                   where settingIds.Contains(s._id)
                                   select s;
            return MongoDBOP.DBToList(query);
        }
    }
}
