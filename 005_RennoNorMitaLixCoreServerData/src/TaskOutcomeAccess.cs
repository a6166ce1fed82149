/*
 * Stores and queries TaskOutcome records in the Tsk_Outcome collection through one static field,
 * which the static constructor binds and SetDataCollection rebinds. SaveOutcome inserts and
 * supplies a fresh id when the id is empty; UpdateOutcome saves only outcomes that already have an
 * id. The queries select outcomes by kind and schedule tick or by task ids, and map outcome ids
 * back to task ids. The task-id queries return null for null or empty input.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RennoNor.MitaLix.Common;
using MongoDB.Driver;
using MongoDB.Driver.Builders;
using MongoDB.Bson;
using MongoDB.Bson.Serialization;
using MongoDB.Driver.Linq;
using System.Linq.Expressions;
using RennoNor.MitaLix.Common.Tools;
using RennoNor.MitaLix.CoreServerData;

namespace RennoNor.MitaLix.CoreServerData
{
    public class TaskOutcomeAccess
    {
        private static MongoCollection<TaskOutcome> dataCollection;

        static TaskOutcomeAccess()
        {
            SetDataCollection();
        }

        public static void SetDataCollection()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<TaskOutcome>("Tsk_Outcome");
        }

        public static void SaveOutcome(TaskOutcome outcome)
        {
            if (outcome != null)
            {
                if (string.IsNullOrEmpty(outcome._id))
                {
                    outcome._id = Helper.GetMongoId();
                }

                MongoDBOP.DBInsert<TaskOutcome>(dataCollection, outcome);
            }
        }

        public static void UpdateOutcome(TaskOutcome outcome,WriteConcern writeConcern = null)
        {
            if (outcome != null && !String.IsNullOrEmpty(outcome._id))
            {
                // A null writeConcern falls back to Acknowledged, so by default the call waits for
                // the server.
                MongoDBOP.DBSave<TaskOutcome>(dataCollection, outcome, writeConcern == null ? WriteConcern.Acknowledged : writeConcern);
            }
        }

        public static List<TaskOutcome> GetLatelyOtcs(DateTime dt, TaskKind kind)
        {
            // CommonUtils turns the time into a count that is compared with the int ScheduleTick;
            // outcomes of the given kind whose tick is at or after that count are kept.
            long tick = CommonUtils.GetDateTimeTotalSecond(dt);
            IQueryable<TaskOutcome> query =
                dataCollection.AsQueryable().Where(outcome => (outcome.Kind == kind)
                    && outcome.ScheduleTick >= tick);
            return MongoDBOP.DBToList<TaskOutcome>(query); ;
        }

        public static List<string> GetOtcIdsInTask(string taskId)
        {
            if (!string.IsNullOrEmpty(taskId))
            {
                // Only the _id of each matching outcome is projected, so just the ids come back.
                IQueryable<string> query = dataCollection.AsQueryable().Where(otc => otc.TaskId == taskId).Select(otc => otc._id);
                return MongoDBOP.DBToList<string>(query);
            }
            return null;
        }

        public static List<TaskOutcome> GetOutcomesOfTask(string taskId)
        {
            if (!string.IsNullOrEmpty(taskId))
            {
                IQueryable<TaskOutcome> query = dataCollection.AsQueryable().Where(result => result.TaskId == taskId);
                return MongoDBOP.DBToList<TaskOutcome>(query);
            }
            return null;
        }

        public static List<TaskOutcome> GetOutcomesOfTask(List<string> taskIds)
        {
            if (taskIds != null && taskIds.Any())
            {
                // Contains becomes an $in match on TaskId, so one query covers every id in the
                // list.
                IQueryable<TaskOutcome> query = dataCollection.AsQueryable().Where(result => taskIds.Contains(result.TaskId));
                return MongoDBOP.DBToList<TaskOutcome>(query);
            }
            return null;
        }

        public static List<string> GetTaskIdsIncludeOutId(List<string> otcIds)
        {
            // Each matched outcome yields its TaskId, so a task that owns several of the given
            // outcomes appears once per outcome.
            IQueryable<string> query = dataCollection.AsQueryable().Where(s => otcIds.Contains(s._id)).Select(s => s.TaskId);
            List<string> taskIds = MongoDBOP.DBToList(query);
            if (taskIds != null)
            {
                taskIds = MongoDBOP.DBToList<string>(query);
            }
            return taskIds;
        }
    }
}
