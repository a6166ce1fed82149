/*
 * Stores and queries device–task relation documents in one MongoDB collection, reached through a
 * static handle that the static constructor sets up. Writes go through MongoDBOP insert, batch
 * insert and remove calls. Reads build LINQ queries over the collection and turn them into lists
 * with MongoDBOP.DBToList. Several reads filter device IDs against lists from PermDeviceAccess:
 * two drop unmanaged devices, and one keeps only managed devices. Lookups return null when a
 * required argument is null or empty, and otherwise return a collection that may be empty.
 */
using MongoDB.Bson;
using MongoDB.Driver;
using MongoDB.Driver.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using MongoDB.Driver.Builders;

namespace RennoNor.MitaLix.CoreServerData
{
    public partial class DevTaskRelationAccess
    {
        /// <summary>
        /// Shared by every method; whichever collection SetDataCollection last assigned is the one
        /// all reads and writes use.
        /// </summary>
        static MongoCollection<DevTaskRelation> dataCollection;

        static DevTaskRelationAccess()
        {
            SetDataCollection();
        }

        /// <summary>
        /// Rebinds the shared handle to the current DataBaseConfig.DataBase, so calling it again
        /// after that database changes redirects every method in this class.
        /// </summary>
        public static void SetDataCollection()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<DevTaskRelation>("Tsk_R_Device_Task");
        }

        public static void SaveRelation(DevTaskRelation relation)
        {
            if (relation != null)
            {
                // An id the caller already set is kept; one is generated only when it is missing.
                if (string.IsNullOrEmpty(relation._id))
                {
                    relation._id = Helper.GetMongoId();
                }
                MongoDBOP.DBInsert(dataCollection, relation);
            }
        }

        /// <summary>
        /// A null or empty list skips the insert. Unlike SaveRelation, no ids are filled in here.
        /// </summary>
        public static void SaveBatch(List<DevTaskRelation> rels)
        {
            if (rels != null && rels.Any())
            {
                MongoDBOP.DBBatchInsert(dataCollection, rels);
            }
        }

        public static List<string> GetDeviceIDList2(string taskID)
        {
            if (!string.IsNullOrEmpty(taskID))
            {
                // Only the task filter runs in the query; unmanaged devices are removed afterwards
                // in memory.
                IQueryable<String> query = dataCollection.AsQueryable().Where(rel => rel.TaskID == taskID).Select(rel => rel.DeviceID);

                List<string> unmgrDevIds = PermDeviceAccess.GetUnmanagedDeviceIds();
                bool getPerm = unmgrDevIds != null && unmgrDevIds.Any();

                if (query != null)
                {
                    List<string> list = MongoDBOP.DBToList(query);
                    if (list != null && list.Any())
                    {
                        if (getPerm)
                        {
                            // Except also drops duplicates, so rows [d1, d1, d2] with unmanaged
                            // [d2] give [d1]. When no unmanaged list exists this step is skipped
                            // and duplicates stay.
                            list = list.Except(unmgrDevIds).ToList();
                        }
                    }
                    return list;
                }
            }
            return null;
        }

        public static Dictionary<string, List<string>> GetDevIdsByTaskId(List<string> taskIds)
        {
            if (taskIds != null && taskIds.Any())
            {
                List<string> unmgrDevIds = PermDeviceAccess.GetUnmanagedDeviceIds();
                bool getPerm = unmgrDevIds != null && unmgrDevIds.Any();

                // Unlike GetDeviceIDList2, the unmanaged-device exclusion is part of the query
                // itself, so the excluded relations never leave the database.
                IQueryable<DevTaskRelation> query =
                    !getPerm ?
                    dataCollection.AsQueryable().Where(rel => taskIds.Contains(rel.TaskID))
                    : dataCollection.AsQueryable().Where(rel => taskIds.Contains(rel.TaskID) && !unmgrDevIds.Contains(rel.DeviceID));

                Dictionary<string, List<string>> dic = new Dictionary<string, List<string>>();

                if (query != null)
                {
                    // Only tasks with at least one matching relation become keys: for taskIds [t1,
                    // t2] where only t1 has rows, the result is {t1: [...]}.
                    dic = MongoDBOP.DBToList(query).GroupBy(g => g.TaskID)
                              .ToDictionary(t => t.Key, t => t.Select(tt => tt.DeviceID).ToList());
                }
                return dic;
            }
            return null;
        }

        public static List<DevTaskRelation> GetTaskRelationList(string taskID)
        {
            if (!string.IsNullOrEmpty(taskID))
            {
                IQueryable<DevTaskRelation> query = dataCollection.AsQueryable()
                    .Where(rel => rel.TaskID == taskID);

                return MongoDBOP.DBToList(query);
            }
            return null;
        }

        /// <summary>
        /// An empty devIds list is allowed; Contains then matches nothing and the result is an
        /// empty dictionary.
        /// </summary>
        public static Dictionary<string, string> GetTaskParaDicByTaskId(string taskID, List<string> devIds)
        {
            if (!string.IsNullOrEmpty(taskID) && devIds != null)
            {
                Dictionary<string, string> dic = new Dictionary<string, string>();

                IQueryable<DevTaskRelation> query = dataCollection.AsQueryable()
                        .Where(rel => rel.TaskID == taskID && devIds.Contains(rel.DeviceID));

                List<DevTaskRelation> list = MongoDBOP.DBToList(query);

                if (list != null && list.Any())
                {
                    foreach (DevTaskRelation rel in list)
                    {
                        // When a device has several relations for the task, the first Para
                        // returned wins and later ones are ignored.
                        if (!dic.ContainsKey(rel.DeviceID))
                        {
                            dic.Add(rel.DeviceID, rel.Para);
                        }
                    }
                }
                return dic;
            }
            return null;
        }

        /// <summary>
        /// Same mapping as the overload above, but over every device related to the task.
        /// </summary>
        public static Dictionary<string, string> GetTaskParaDicByTaskId(string taskID)
        {
            if (!string.IsNullOrEmpty(taskID))
            {
                Dictionary<string, string> dic = new Dictionary<string, string>();

                IQueryable<DevTaskRelation> query = dataCollection.AsQueryable()
                        .Where(rel => rel.TaskID == taskID);

                List<DevTaskRelation> list = MongoDBOP.DBToList(query);

                if (list != null && list.Any())
                {
                    foreach (DevTaskRelation rel in list)
                    {
                        if (!dic.ContainsKey(rel.DeviceID))
                        {
                            dic.Add(rel.DeviceID, rel.Para);
                        }
                    }
                }
                return dic;
            }
            return null;
        }

        /// <summary>
        /// Filters the opposite way to GetDevIdsByTaskId: only managed devices are kept, and the
        /// filter is applied in memory after the query.
        /// </summary>
        public static Dictionary<string, List<string>> GetTaskDeviceDicByTaskId(List<string> taskIds)
        {
            if (taskIds != null && taskIds.Any())
            {
                Dictionary<string, List<string>> dic = new Dictionary<string, List<string>>();
                IQueryable<DevTaskRelation> query = dataCollection.AsQueryable()
                    .Where(rel=>taskIds.Contains(rel.TaskID));

                List<DevTaskRelation> list = MongoDBOP.DBToList(query);

                List<string> mgrDevIds = PermDeviceAccess.GetManagedDeviceIds();
                bool getPerm = mgrDevIds != null && mgrDevIds.Any();
                if (list != null && list.Any())
                {
                    foreach (var item in list)
                    {
                        // Every task that has a relation gets a key, even when all its devices are
                        // filtered out below.
                        if (!dic.ContainsKey(item.TaskID))
                        {
                            dic.Add(item.TaskID, new List<string>());
                        }
                        // If the managed list is null or empty, getPerm is false and every list
                        // stays empty: tasks t1 and t2 with rows give {t1: [], t2: []}.
                        if (getPerm && mgrDevIds.Contains(item.DeviceID))
                        {
                            dic[item.TaskID].Add(item.DeviceID);
                        }
                    }
                }
                return dic;
            }
            return null;
        }

        /// <summary>
        /// Reverse lookup from device to task IDs, with no permission filtering.
        /// </summary>
        public static List<string> GetTaskIDList(string devID)
        {
            if (!string.IsNullOrEmpty(devID))
            {
                IQueryable<String> query = dataCollection.AsQueryable().Where(rel => rel.DeviceID == devID)
                                   .Select(rel => rel.TaskID);

                if (query != null)
                {
                    return MongoDBOP.DBToList(query);
                }
            }
            return null;
        }

        public static void DeleteRelationByDevAndTaskAsync(List<string> devIds, string taskId)
        {
            // Uses an unacknowledged write concern, so the call does not wait for the server to
            // confirm the removal.
            DeleteRelationByDevAndTask(devIds, taskId, WriteConcern.Unacknowledged);
        }

        /// <summary>
        /// Deletes the relations of the task with these devices.
        /// </summary>
        public static void DeleteRelationByDevAndTask(List<string> devIds, string taskId, WriteConcern writeConcern)
        {
            if (devIds != null && devIds.Count > 0 && !string.IsNullOrEmpty(taskId))
            {
                // The element names "DeviceID" and "TaskID" must match the stored fields. A null
                // writeConcern falls back to Acknowledged.
                MongoDBOP.DBRemove(dataCollection, Query.And(Query.In("DeviceID", new BsonArray(devIds)), Query.EQ("TaskID", taskId)), writeConcern ?? WriteConcern.Acknowledged);
            }
        }
    }
}
