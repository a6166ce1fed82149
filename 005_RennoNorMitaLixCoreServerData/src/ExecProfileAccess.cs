/*
 * Inserts ExecProfile records into the MongoDB collection "Tsk_ExecProfile" through a static
 * collection field that is bound on first use of the class. SaveExecProfile fills in a missing id
 * and then reports through its return value whether the insert succeeded.
 */
using MongoDB.Driver;
using MongoDB.Driver.Builders;
using MongoDB.Driver.Linq;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// 脚本规程访问类。
    /// </summary>
    public class ExecProfileAccess
    {
        private static MongoCollection<ExecProfile> dataCollection;

        /// <summary>
        /// 构造方法。
        /// </summary>
        static ExecProfileAccess()
        {
            SetDataCollection();
        }

        /// <summary>
        /// 设置当前操作的表。
        /// </summary>
        public static void SetDataCollection()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<ExecProfile>("Tsk_ExecProfile");
        }

        /// <summary>
        /// 保存脚本。
        /// </summary>
        /// <param name="profile"></param>
        public static bool SaveExecProfile(ExecProfile profile)
        {
            if (profile != null)
            {
                if (string.IsNullOrEmpty(profile._id))
                {
                    profile._id = Helper.GetMongoId();

                }

                var result = MongoDBOP.DBInsert(dataCollection, profile);
                // False comes back for a null profile, for a null insert result, or for a result
                // whose Ok is false.
                if (result != null)
                {
                    return result.Ok;
                }


            }
            return false;
        }
    }
}
