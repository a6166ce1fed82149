/*
 * Records and queries task outcome details in the Mongo collection Tsk_OtcDetail. SaveOutcome
 * appends one document per call, and the query methods filter by execution time, device, task, or
 * task plus schedule tick. The static constructor sets the collection handle, and
 * SetDataCollection can rebind it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MongoDB.Driver;
using MongoDB.Driver.Builders;
using MongoDB.Driver.Linq;
using RennoNor.MitaLix.Common.Tools;

namespace RennoNor.MitaLix.CoreServerData
{
    public class TaskOtcDetailAccess
    {
        static MongoCollection<TaskOtcDetail> dataCollection = null;
        static TaskOtcDetailAccess()
        {
            SetDataCollection();
        }

        public static void SetDataCollection()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<TaskOtcDetail>("Tsk_OtcDetail");
        }

        public static void SaveOutcome(TaskOtcDetail otcDetail)
        {
            if (otcDetail != null)
            {
                if (String.IsNullOrEmpty(otcDetail._id))
                    otcDetail._id = Helper.GetMongoId();
                // Always an insert, never an update: each call adds a new outcome document,
                // keeping the caller's _id when it is set.
                MongoDBOP.DBInsert(dataCollection, otcDetail);
            }
        }

        public static List<TaskOtcDetail> GetLatelyOtcDetails(DateTime dt)
        {
            // The bound is inclusive, so a record whose ExecTime equals dt is returned.
            var iquery = dataCollection.AsQueryable().Where(otc => otc.ExecTime >= dt);
            return MongoDBOP.DBToList(iquery);
        }

        public static List<TaskOtcDetail> GetTaskResults(string devId)
        {
            if (!String.IsNullOrEmpty(devId))
            {
                var iquery = dataCollection.AsQueryable().Where(result => result.DevId == devId);
                if (iquery != null)
                    return MongoDBOP.DBToList(iquery);
            }
            // A null or empty id gives null rather than an empty list; the task-id lookups below
            // follow the same rule.
            return null;
        }

        public static List<TaskOtcDetail> GetOctDetialByTskId(string taskId)
        {
            if (!String.IsNullOrEmpty(taskId))
            {
                var iquery = dataCollection.AsQueryable().Where(result => result.TaskId == taskId);
                return MongoDBOP.DBToList(iquery);
            }
            return null;
        }

        public static List<TaskOtcDetail> GetOctDetialByOutId(string taskId, long schedule)
        {
            if (!String.IsNullOrEmpty(taskId))
            {
                var iquery = dataCollection.AsQueryable().Where(result => result.TaskId == taskId && result.ScheduleTick == schedule);
                return MongoDBOP.DBToList(iquery);
            }
            return null;
        }
    }
}
