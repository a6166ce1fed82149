/*
 * Static writer that inserts sensor name check records into the collection named by
 * TableName.SensorName_Monitor. The static constructor binds that collection from
 * DataBaseConfig.DataBase.
 */
using RennoNor.MitaLix.Common;
using MongoDB.Driver;

namespace RennoNor.MitaLix.CoreServerData
{
    public class SorNameCheckAccess
    {
        static MongoCollection<SensorNameCheck> dataCollection;

        /// <summary>
        /// 构造函数
        /// </summary>
        static SorNameCheckAccess()
        {
            SetDataCollection();
        }

        /// <summary>
        /// 设置数据集合
        /// </summary>
        public static void SetDataCollection()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<SensorNameCheck>(TableName.SensorName_Monitor);
        }

        /// <summary>
        /// 保存监视器命名
        /// </summary>
        /// <param name="nameCheck"></param>
        public static void Save(SensorNameCheck nameCheck)
        {
            if (nameCheck != null)
            {
                // A record is stored only when its Name is non-empty; _id is neither checked nor
                // assigned here.
                if (!string.IsNullOrEmpty(nameCheck.Name))
                {
                    MongoDBOP.DBInsert(dataCollection, nameCheck);
                }
            }
        }
    }
}
