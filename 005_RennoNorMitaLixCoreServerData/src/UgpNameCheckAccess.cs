/*
 * Writes user-group name check records to the collection named by TableName.UsrGrpName_Monitor.
 * The static constructor binds that collection once, and SetDataCollection can rebind it.
 */
using MongoDB.Driver;
using MongoDB.Driver.Builders;

namespace RennoNor.MitaLix.CoreServerData
{
    // 判断用户组CheckName是否存在访问接口
    public class UgpNameCheckAccess
    {
        private static MongoCollection<UsrGrpNameCheck> dataCollection = null;

        static UgpNameCheckAccess()
        {
            SetDataCollection();
        }
        /// <summary>
        /// 设置数据集合
        /// </summary>
        public static void SetDataCollection()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<UsrGrpNameCheck>(TableName.UsrGrpName_Monitor);
        }

        /// <summary>
        /// 新增用户组CheckName
        /// </summary>
        /// <param name="nameCheck"></param>
        public static void Save(UsrGrpNameCheck nameCheck)
        {
            // Null objects and empty names are skipped without error; unlike
            // DeviceManageHistoryAccess.Save, no _id is assigned here before the insert.
            if (nameCheck != null && !string.IsNullOrEmpty(nameCheck.Name))
            {
                MongoDBOP.DBInsert<UsrGrpNameCheck>(dataCollection, nameCheck);
            }
        }
    }
}
