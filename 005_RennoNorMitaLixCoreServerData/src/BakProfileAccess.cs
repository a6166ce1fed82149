/*
 * Inserts BakProfile records into the "Tsk_BakProfile" collection and reports whether the write
 * succeeded. The static constructor binds the collection before first use, and SetDataCollection
 * can rebind it later.
 */
using RennoNor.MitaLix.Common.Tools;
using MongoDB.Driver;

namespace RennoNor.MitaLix.CoreServerData
{
    public class BakProfileAccess
    {
        private static MongoCollection<BakProfile> dataCollection;

        static BakProfileAccess()
        {
            SetDataCollection();
        }
        /// <summary>
        /// 设置BakProfileAccess类中所使用的dataCollection对象
        /// </summary>
        public static void SetDataCollection()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<BakProfile>("Tsk_BakProfile");
        }

        /// <summary>
        /// 保存BakProfile对象
        /// </summary>
        /// <param name="profile">BakProfile对象</param>
        /// <returns>是否保存成功</returns>
        public static bool SaveBakProfile(BakProfile profile)
        {
            if (profile != null)
            {
                // 如果_Id为空，赋值
                if (string.IsNullOrEmpty(profile._id))
                    profile._id = Helper.GetMongoId();
                // The _id is filled in before the insert, so every stored profile has a key.
                var ret = MongoDBOP.DBInsert(dataCollection, profile);
                // The result is the Ok flag of the insert result. False comes back for a null
                // profile or a null result.
                if (ret != null)
                    return ret.Ok;
            }
            return false;
        }
    }
}
