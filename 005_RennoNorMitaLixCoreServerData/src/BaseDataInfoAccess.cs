/*
 * Writes BaseDataInfo records into the MongoDB collection "Prb_Queue", either one at a time or as
 * a list. The static constructor binds the shared collection field on the first use of the class.
 * SetDataCollection can be called again later to rebind it to whatever DataBaseConfig.DataBase
 * returns at that moment. Both add methods skip a null argument without raising anything.
 */
using System.Collections.Generic;
using MongoDB.Bson.Serialization;
using MongoDB.Driver;
using MongoDB.Driver.Builders;
using MongoDB.Driver.Linq;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// 队列配置类
    /// </summary>
    public class BaseDataInfoAccess
    {
        #region Member Variable

        /// <summary>
        /// 持久化对象
        /// </summary>
        private static MongoCollection<BaseDataInfo> dataCollection;

        #endregion Member Variable

        #region Constructed Function
        /// <summary>
        /// 构造方法。
        /// </summary>
        static BaseDataInfoAccess()
        {
            SetDataCollection();
        }

        #endregion Constructed Function

        /// <summary>
        /// 设置持久化对象
        /// </summary>
        public static void SetDataCollection()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<BaseDataInfo>("Prb_Queue");
        }

        /// <summary>
        /// 添加服务器的发送信息
        /// </summary>
        /// <param name="info"></param>
        public static void AddSendInfo(BaseDataInfo info)
        {
            if (info != null)
            {
                // A caller-supplied id is kept as is; only a null or empty one gets a fresh id
                // from Helper.GetMongoId before the insert.
                if (string.IsNullOrEmpty(info._id))
                {
                    info._id = Helper.GetMongoId();

                }

                MongoDBOP.DBInsert(dataCollection, info);
            }

        }

        /// <summary>
        /// 批量添加服务器的发送信息
        /// </summary>
        /// <param name="infos"></param>
        public static void AddSendInfo(List<BaseDataInfo> infos)
        {
            if (infos != null)
            {
                // Unlike the single add, the batch path passes the list straight through and
                // assigns no ids to items whose _id is empty.
                MongoDBOP.DBBatchInsert(dataCollection, infos);
            }
        }
    }
}
