/*
 * Static write access to second-level task documents in the "Tsk_Second" MongoDB collection, bound
 * from DataBaseConfig.DataBase by the static constructor. It offers a batch insert and a single
 * insert.
 */
using System.Collections.Generic;
using System.Linq;
using RennoNor.MitaLix.Common;
using MongoDB.Driver;
using MongoDB.Driver.Linq;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// 二级任务访问器
    /// </summary>
    public class SecondTaskAccess
    {
        static MongoCollection<SecondTask> dataCollection;

        /// <summary>
        /// 构造函数
        /// </summary>
        static SecondTaskAccess()
        {
            SetDataCollection();
        }

        /// <summary>
        /// 设置数据集合
        /// </summary>
        public static void SetDataCollection()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<SecondTask>("Tsk_Second");
        }


        /// <summary>
        /// 保存二级任务
        /// </summary>
        /// <param name="secTasks"></param>
        public static void SaveSecondTasks(List<SecondTask> secTasks)
        {
            // A null or empty list is skipped; the batch is inserted as given, and no ids are
            // assigned here.
            if (secTasks != null && secTasks.Any())
            {
                MongoDBOP.DBBatchInsert(dataCollection, secTasks);
            }
        }

        /// <summary>
        /// 保存二级任务
        /// </summary>
        /// <param name="secTask"></param>
        public static void SaveSecondTask(SecondTask secTask)
        {
            if (secTask != null)
            {
                // Unlike the probe and widget saves, no id is generated here: a task whose _id is
                // null or empty is not inserted at all.
                if (!string.IsNullOrEmpty(secTask._id))
                {
                    MongoDBOP.DBInsert<SecondTask>(dataCollection, secTask);
                }
            }
        }
    }
}
