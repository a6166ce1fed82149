/*
 * Records results of temporary tasks in "Temp_Task_Result". SetTaskResult finds the record for a
 * task and device pair, marks it finished and stores the result. For numeric value types it also
 * checks that the result parses as a long. It then writes the record back through UpdateTask. A
 * result with no matching record is logged as a warning and dropped.
 */
using System;
using MongoDB.Driver;
using RennoNor.MitaLix.Common;
using RennoNor.MitaLix.Common.Tools;
using RennoNor.MitaLix.CoreServerData;
using static RennoNor.MitaLix.Common.Diagnose;
using System.Collections.Generic;
using System.Linq;
using MongoDB.Driver.Linq;


namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// TempTask数据访问对象
    /// </summary>
    public partial class TempTaskAccess
    {
        /// <summary>
        /// 类型为TempTask的集合
        /// </summary>
        private static MongoCollection<TempTask> dataCollection;

        static TempTaskAccess()
        {
            SetDataCollection();
        }

        /// <summary>
        /// 设置TempTaskAccess类中所使用的dataCollection对象.
        /// </summary>
        public static void SetDataCollection()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<TempTask>("Temp_Task_Result");
        }

        /// <summary>
        /// 增加一个结果对象
        /// </summary>
        /// <param name="task">任务结果对象</param>
        public static void SaveTask(TempTask task)
        {
            if (task != null)
            {
                // 如果_Id为空，赋值
                if (string.IsNullOrEmpty(task._id))
                    task._id = Helper.GetMongoId();
                // Unlike the other Save methods in this namespace, which insert, this one calls
                // DBSave.
                MongoDBOP.DBSave(dataCollection, task);
            }
        }

        /// <summary>
        /// 根据_id修改对象
        /// </summary>
        /// <param name="task"></param>
        public static bool UpdateTask(TempTask task)
        {
            if (task != null && !string.IsNullOrEmpty(task._id))
            {
                MongoDBOP.DBSave<TempTask>(dataCollection, task);
                // True means the record had an id and DBSave was called. It does not report the
                // database's reply.
                return true;
            }
            return false;
        }

        /// <summary>
        /// 设置任务结果
        /// </summary>
        /// <param name="taskId">任务Id</param>
        /// <param name="devId">设备Id</param>
        /// <param name="result">任务结果</param>
        public static bool SetTaskResult(string taskId, string devId, string result)
        {
            // The lookup needs both taskId and devId to match.
            TempTask currTask = GetTempTaskByTaskId(taskId, devId);
            if (currTask != null)
            {
                currTask.State = TaskState.Finish;
                currTask.TaskResult = result;
                currTask.IsEffective = true;
                //Number的数值无法转长整型设为false,能转为长整型设为原始的数字大小
                if (currTask.ValueType == EventValueType.Number)
                {
                    // For example, " 42" and "007" are stored as "42" and "7". "4.2", "abc" or a
                    // value outside the long range keep their raw text, but IsEffective becomes
                    // false.
                    long rlt = 0;
                    if (long.TryParse(result, out rlt))
                        currTask.TaskResult = rlt.ToString();
                    else
                        currTask.IsEffective = false;
                }

                // The record always has an _id here, since it was read from the collection, so
                // this returns whatever UpdateTask reports.
                return TempTaskAccess.UpdateTask(currTask);
            }
            else
            {
                // 没有找到相关任务，丢弃结果
                Singleton.WriteMsg(string.Format("TaskId:{0},DevId:{1} 没有找到相关任务，丢弃结果:{2}", taskId, devId, result), DiagnoseGrade.WARN, true);
                // False means no task matched, and the result was not stored.
                return false;
            }
        }

        /// <summary>
        /// The temporary task of the device with this task id; null when there is none.
        /// </summary>
        public static TempTask GetTempTaskByTaskId(string taskId, string devId)
        {
            IQueryable<TempTask> query = from t in dataCollection.AsQueryable<TempTask>()
                                         where t.TaskId == taskId && t.DevId == devId
                                         select t;
            List<TempTask> tasks = MongoDBOP.DBToList(query);
            // No order is applied, so if several records share the task and device ids, the one
            // returned depends on the query's order. The result is null when nothing matches.
            return tasks != null ? tasks.FirstOrDefault() : null;
        }
    }
}
