/*
 * Saves UserLoginMonitor records to the collection named by TableName.UsrLogin_Monitor through a
 * static collection field that the static constructor binds on first use. SaveUsrLoginMtr passes
 * any non-null monitor to DBSave and ignores null. Unlike the other writers, it never assigns an
 * _id itself.
 */
using MongoDB.Driver;
using MongoDB.Driver.Builders;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// 用户登录持久化
    /// </summary>
    public class UserLoginMonitorAccess
    {
        #region Member Variable

        /// <summary>
        /// 持久化对象
        /// </summary>
        private static MongoCollection<UserLoginMonitor> dataCollection;

        #endregion Member Variable

        /// <summary>
        /// 构造方法。
        /// </summary>
        static UserLoginMonitorAccess()
        {
            SetDataCollection();
        }

        /// <summary>
        /// 设置持久化对象
        /// </summary>
        public static void SetDataCollection()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<UserLoginMonitor>(TableName.UsrLogin_Monitor);
        }

        /// <summary>
        /// 保存监视类
        /// </summary>
        /// <param name="monitor"></param>
        public static void SaveUsrLoginMtr(UserLoginMonitor monitor)
        {
            if (monitor != null)
            {
                MongoDBOP.DBSave(dataCollection, monitor);
            }
        }
    }
}
