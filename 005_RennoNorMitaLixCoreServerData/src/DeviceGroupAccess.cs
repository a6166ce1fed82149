/*
 * Reads and writes device group documents in the Dvc_DeviceGroup collection through one static
 * collection handle that every method shares. The static constructor binds the handle on first
 * use, and SetDataCollection rebinds it from DataBaseConfig.DataBase. Writes go through MongoDBOP
 * and report success as a bool. Reads build LINQ queries, most of them limited to one user group
 * id, and turn them into lists with MongoDBOP.DBToList.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MongoDB.Driver.Builders;
using MongoDB.Driver;
using MongoDB.Driver.Linq;
using MongoDB.Bson;

namespace RennoNor.MitaLix.CoreServerData
{
    public class DeviceGroupAccess
    {
        /// <summary>
        /// Shared by all methods and replaced as a whole each time SetDataCollection runs.
        /// </summary>
        static MongoCollection<DeviceGroupBase> dataCollection;

        static DeviceGroupAccess()
        {
            SetDataCollection();
        }

        /// <summary>
        /// Call again after DataBaseConfig.DataBase changes, so that queries built afterwards use
        /// the new collection.
        /// </summary>
        public static void SetDataCollection()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<DeviceGroupBase>("Dvc_DeviceGroup");
        }

        /// <summary>
        /// A null or empty _id is filled in on the caller's object before the insert, so the caller
        /// keeps the new id even when the insert fails. A null group or a null result returns
        /// false.
        /// </summary>
        public static bool SaveGroup(DeviceGroupBase group)
        {
            if (group != null)
            {
                if (string.IsNullOrEmpty(group._id))
                {
                    group._id = Helper.GetMongoId();
                }

                WriteConcernResult result = MongoDBOP.DBInsert<DeviceGroupBase>(dataCollection, group);

                if (result != null)
                {
                    return result.Ok;
                }
            }

            return false;
        }

        /// <summary>
        /// Needs an existing _id. A null group or an empty _id returns false without touching the
        /// database.
        /// </summary>
        public static bool UpdateGroup(DeviceGroupBase group)
        {
            if (group != null && !string.IsNullOrEmpty(group._id))
            {
                WriteConcernResult result = MongoDBOP.DBSave<DeviceGroupBase>(dataCollection, group);

                if (result != null)
                {
                    return result.Ok;
                }
            }

            return false;
        }

        /// <summary>
        /// An empty user group id returns null, not an empty list.
        /// </summary>
        public static List<string> GetAllGroupIds(string usrGrpId)
        {
            if (string.IsNullOrEmpty(usrGrpId))
            {
                return null;
            }

            IQueryable<string> query = (from g in dataCollection.AsQueryable<DeviceGroupBase>()
                                        where g.UsrGrpId == usrGrpId
                                        select g._id);

            return MongoDBOP.DBToList(query);
        }

        /// <summary>
        /// Not limited to a user group: returns the name of every group in the collection.
        /// </summary>
        public static List<string> GetGroupNames()
        {
            IQueryable<string> query = (from mngGroup in dataCollection.AsQueryable<DeviceGroupBase>() select mngGroup.Name);

            return MongoDBOP.DBToList(query);
        }

        /// <summary>
        /// usrGrpId is not checked for empty here. A null groupIds returns null, and an empty list
        /// matches no group.
        /// </summary>
        public static List<string> GetGroupNamesByIds(List<string> groupIds, string usrGrpId)
        {
            if (groupIds != null)
            {
                IQueryable<string> query = (from mngGroup in dataCollection.AsQueryable<DeviceGroupBase>()
                                            where groupIds.Contains(mngGroup._id) && mngGroup.UsrGrpId == usrGrpId
                                            select mngGroup.Name);

                return MongoDBOP.DBToList(query);
            }
            else
            {
                return null;
            }
        }

        public static List<DeviceGroupBase> GetGroupsInUsrGrp(string usrGrpId)
        {
            if (!string.IsNullOrEmpty(usrGrpId))
            {
                IQueryable<DeviceGroupBase> query = (from mngGroup in dataCollection.AsQueryable<DeviceGroupBase>()
                                                     where mngGroup.UsrGrpId == usrGrpId
                                                     select mngGroup);

                return MongoDBOP.DBToList(query);
            }
            else
            {
                return null;
            }
        }

        public static List<DeviceGroupBase> GetGroupsByGroupIds(List<string> ids, string usrGrpId)
        {
            if (ids != null && !string.IsNullOrEmpty(usrGrpId))
            {
                IQueryable<DeviceGroupBase> query = (from mngGroup in dataCollection.AsQueryable<DeviceGroupBase>()
                                                     where ids.Contains(mngGroup._id) && mngGroup.UsrGrpId == usrGrpId
                                                     select mngGroup);

                return MongoDBOP.DBToList(query);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Loads the whole collection and filters it in memory. For example, with ids ["a"] and
        /// usrGrpId "u", the groups {a,u}, {b,u} and {c,v} give only b. A null ids or an empty
        /// usrGrpId returns every group unfiltered instead of null.
        /// </summary>
        public static List<DeviceGroupBase> GetGroupsNotContainIds(List<string> ids, string usrGrpId)
        {
            if (ids != null && !string.IsNullOrEmpty(usrGrpId))
            {
                var result = MongoDBOP.DBToList(dataCollection.AsQueryable<DeviceGroupBase>());
                var datas = result.Where(mngGroup => !ids.Contains(mngGroup._id) && mngGroup.UsrGrpId == usrGrpId);
                return datas.ToList();
            }
            else
            {
                return MongoDBOP.DBToList(dataCollection.AsQueryable<DeviceGroupBase>());
            }
        }
    }
}
