/*
 * Static access to device-to-group links in Dvc_R_Device_Group, bound once by the static
 * constructor and shared by every method. Links are written singly or in batches and read back as
 * plain id lists in either direction: from a device to its groups, or from groups to their
 * devices.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MongoDB.Driver.Builders;
using MongoDB.Bson;
using MongoDB.Driver;
using MongoDB.Driver.Linq;

namespace RennoNor.MitaLix.CoreServerData
{
    public class DevGroupRelationAccess
    {
        static MongoCollection<DevGroupRelation> dataCollection;

        static DevGroupRelationAccess()
        {
            SetDataCollection();
        }

        public static void SetDataCollection()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<DevGroupRelation>("Dvc_R_Device_Group");
        }

        public static void SaveRelation(DevGroupRelation relation)
        {
            if (relation != null)
            {
                if (string.IsNullOrEmpty(relation._id))
                    relation._id = Helper.GetMongoId();
                MongoDBOP.DBInsert<DevGroupRelation>(dataCollection, relation);
            }
        }

        public static void SaveRelations(List<DevGroupRelation> relations)
        {
            // Null or empty lists are skipped, so no empty batch insert is issued.
            if (relations != null && relations.Any())
            {
                MongoDBOP.DBBatchInsert<DevGroupRelation>(dataCollection, relations);
            }
        }

        public static List<string> GetGroupIdsByDeviceId(string devId)
        {
            if (!string.IsNullOrEmpty(devId))
            {
                // Only GroupID is projected and no Distinct is applied, so a device linked twice
                // to group A returns A twice.
                var query = dataCollection.AsQueryable().Where(relation => relation.DeviceID == devId).Select(relation => relation.GroupID);
                if (query != null)
                {
                    return MongoDBOP.DBToList<string>(query);
                }
            }

            // Returns null, not an empty list, for a null or empty devId.
            return null;
        }

        public static List<string> GetDeviceIdsByGroupIds(List<string> groupIds)
        {
            if (groupIds != null)
            {
                // Matches links whose GroupID is in the list, e.g. groups [A, B] return the
                // devices of both; a device in both groups appears once per link.
                var query = dataCollection.AsQueryable().Where(relation => groupIds.Contains(relation.GroupID)).Select(relation => relation.DeviceID);
                return MongoDBOP.DBToList<string>(query);
            }

            return null;
        }

        public static List<DevGroupRelation> GetAllRelatons()
        {
            return MongoDBOP.DBToList<DevGroupRelation>(dataCollection.AsQueryable());
        }
    }
}
