/*
 * Static data access for notification rules in the Email_Notification collection. The static
 * constructor binds the collection once. Save and Update write through MongoDBOP.DBSave,
 * UpdateDevIds scrubs deleted devices from every rule, and the query methods build LINQ queries
 * that MongoDBOP runs. Several getters return null rather than an empty list when their input is
 * missing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MongoDB.Driver;
using MongoDB.Driver.Linq;
using MongoDB.Driver.Builders;
using MongoDB.Bson;

namespace RennoNor.MitaLix.CoreServerData
{
    public class NotificationAccess
    {
        /// <summary>
        /// Shared by all methods; SetDataCollection must have run before any query, which the
        /// static constructor ensures.
        /// </summary>
        private static MongoCollection<Notification> dataCollection = null;

        static NotificationAccess()
        {
            SetDataCollection();
        }


        /// <summary>
        /// 设置表/集合
        /// </summary>
        public static void SetDataCollection()
        {
            // Public, so it can be called again to rebind after DataBaseConfig.DataBase changes.
            dataCollection = DataBaseConfig.DataBase.GetCollection<Notification>("Email_Notification");
        }
        /// <summary>
        /// 保存实体
        /// </summary>
        public static void Save(Notification notice)
        {
            // A null notice is silently ignored. A missing _id gets a fresh one here, so Save
            // inserts new rules and replaces existing ones.
            if (notice != null)
            {
                if (string.IsNullOrEmpty(notice._id))
                {
                    notice._id = Helper.GetMongoId();
                }
                MongoDBOP.DBSave<Notification>(dataCollection, notice);
            }
        }


        /// <summary>
        /// 更新实体
        /// </summary>
        public static void Update(Notification notice)
        {
            // Unlike Save, no ID is generated: a rule without an _id is not written at all.
            if (notice != null && !string.IsNullOrEmpty(notice._id))
            {
                MongoDBOP.DBSave<Notification>(dataCollection, notice);
            }
        }

        /// <summary>
        /// 异步更新设备ID(主要用于设备删除)
        /// </summary>
        /// <param name="devIds"></param>
        public static void UpdateDevIdsAsync(List<string> devIds)
        {
            // Unacknowledged writes return without waiting for the server, so failures are not
            // reported to the caller.
            UpdateDevIds(devIds, WriteConcern.Unacknowledged);
        }

        /// <summary>
        /// 更新设备ID(主要用于设备删除)
        /// </summary>
        /// <param name="devIds"></param>
        public static void UpdateDevIds(List<string> devIds, WriteConcern writeConcern = null)
        {
            if (devIds != null && devIds.Any())
            {
                // PullAll removes every listed ID from each rule's DevIds array. For example,
                // ["a","b"] removes both "a" and "b".
                var update = MongoDB.Driver.Builders.Update.PullAll("DevIds", new BsonArray(devIds));
                foreach (var devId in devIds)
                {
                    // The same update also drops each removed device's script parameters, so
                    // DevIds and ScriptDevParas stay consistent.
                    update.Unset("ScriptDevParas." + devId);
                }
                // Query.Null puts no condition on which rules are touched. A null writeConcern
                // falls back to Acknowledged.
                MongoDBOP.DBUpdate<Notification>(dataCollection, Query.Null, update,
                    writeConcern == null ? WriteConcern.Acknowledged : writeConcern);
            }
        }


        /// <summary>
        /// 根据ID集合获取通知规则
        /// </summary>
        /// <param name="_ids"></param>
        /// <returns></returns>
        public static List<Notification> GetNotificationByIds(List<string> _ids)
        {
            // Contains is turned into a membership test on _id. Null or empty input returns null,
            // not an empty list.
            if (_ids != null && _ids.Any())
            {
                var querys = from notice in dataCollection.AsQueryable<Notification>()
                             where _ids.Contains(notice._id)
                             select notice;
                if (querys != null)
                {
                    return MongoDBOP.DBToList<Notification>(querys);
                }
            }
            return null;
        }

        /// <summary>
        /// 获取所有通知规则
        /// </summary>
        /// <returns></returns>
        public static List<Notification> GetAllNotifications()
        {
            // No filter is applied, so every stored rule is loaded.
            return MongoDBOP.DBToList<Notification>(dataCollection.AsQueryable<Notification>());
        }

        /// <summary>
        /// 获取某GNP的所有规则
        /// </summary>
        /// <param name="gupId"></param>
        /// <returns></returns>
        public static List<Notification> GetNotificationsByGupID(string gupId)
        {
            // Matches rules whose UsrGrpId equals gupId exactly. An empty ID returns null.
            if (!string.IsNullOrEmpty(gupId))
            {
                var querys = from notice in dataCollection.AsQueryable<Notification>()
                             where notice.UsrGrpId == gupId
                             select notice;
                if (querys != null)
                {
                    return MongoDBOP.DBToList<Notification>(querys);
                }
            }
            return null;
        }

        /// <summary>
        /// 根据条件获取对应的通知规则
        /// </summary>
        /// <param name="sorType"></param>
        /// <param name="sensorId"></param>
        /// <param name="devId"></param>
        /// <param name="usrGrpId"></param>
        /// <returns></returns>
        public static List<Notification> GetNotifications(SensorType sorType, string sensorId, string devId, string usrGrpId)
        {
            // Only SNMP and HTTP rules are told apart by sensor. For those types a missing
            // sensorId returns null before any query runs.
            var needSensor = (sorType == SensorType.Sensor_SNMP || sorType == SensorType.Sensor_HTTP);
            if (needSensor && string.IsNullOrEmpty(sensorId))
            {
                // snmp或http传感器,并且传感器为空
                return null;
            }
            // Both the device and the user group are required, so empty values short-circuit to
            // null.
            if (string.IsNullOrEmpty(devId) || string.IsNullOrEmpty(usrGrpId))
            {
                return null;
            }

            IQueryable<Notification> query;
            // Other sensor types match on group, type, device membership and not-stopped, and
            // ignore SensrName.
            if (!needSensor)
            {
                query = from notice in dataCollection.AsQueryable<Notification>()
                        where notice.UsrGrpId == usrGrpId
                              && (int)notice.SensrType == (int)sorType
                              && notice.DevIds.Contains(devId)
                              && notice.Stoped == false
                        select notice;
            }
            else
            {
                // For SNMP/HTTP the sensor ID must also equal SensrName. For example, sorType
                // Sensor_SNMP with sensorId "7" matches only rules whose SensrName is "7".
                query = from notice in dataCollection.AsQueryable<Notification>()
                        where notice.UsrGrpId == usrGrpId
                              && (int)notice.SensrType == (int)sorType
                              && notice.SensrName == sensorId
                              && notice.DevIds.Contains(devId)
                              && notice.Stoped == false
                        select notice;
            }

            if (query != null)
            {
                return MongoDBOP.DBToList<Notification>(query);
            }
            return null;
        }



        /// <summary>
        /// 某GUP下是否存在指定名称
        /// 不区分大小写
        /// </summary>
        /// <param name="name">名称</param>
        /// <param name="usrGrpId"></param>
        /// <returns></returns>
        public static bool ExistNotificationName(string name, string usrGrpId)
        {
            if (!string.IsNullOrEmpty(name) && !string.IsNullOrEmpty(usrGrpId))
            {
                var lowerName = name.ToLower();
                // The comparison lowercases both sides, so "Alarm" and "alarm" count as the same
                // name; only rules in the given user group are counted.
                var query = from notice in dataCollection.AsQueryable<Notification>()
                            where notice.UsrGrpId == usrGrpId
                                  && notice.Name.ToLower() == lowerName
                            select notice;
                if (query != null)
                {
                    // Only whether any match exists is returned, not how many.
                    return MongoDBOP.DBCount(query) > 0;
                }
            }
            // An empty name or group is treated as "not existing".
            return false;
        }


        /// <summary>
        /// 搜索通知规则
        /// </summary>
        /// <param name="serach"></param>
        /// <returns></returns>
        public static List<Notification> SearchNotifications(MongoSearch serach, ref MongoPage page)
        {
            // Paging and filtering are handled by MongoSearch.Search, which updates page through
            // the ref parameter.
            return serach.Search<Notification>(dataCollection, ref page);
        }

        /// <summary>
        /// 获取分页总数 备用
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public static long GetCountByQuery(IMongoQuery query)
        {
            // Counts with a builder-style IMongoQuery rather than LINQ.
            return MongoDBOP.DBCount<Notification>(dataCollection, query);
        }


    }
}
