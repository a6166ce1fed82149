/*
 * Static writes for firmware upgrade task records in Tsk_FirmwareUpgradeRecord, using one
 * collection bound by the static constructor. Save inserts a record and fills an empty _id first;
 * Update writes back only records that already have an _id.
 */
using MongoDB.Driver;
using MongoDB.Driver.Builders;
using MongoDB.Driver.Linq;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// 固件升级任务历史数据访问类
    /// </summary>
    public class FirmwareUpgradeHistoryAccess
    {
        static MongoCollection<FirmwareUpgradeHistory> dataCollection;

        static FirmwareUpgradeHistoryAccess()
        {
            SetDataCollection();
        }

        public static void SetDataCollection()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<FirmwareUpgradeHistory>("Tsk_FirmwareUpgradeRecord");
        }

        public static void Save(FirmwareUpgradeHistory alt)
        {
            if (alt != null)
            {
                if (string.IsNullOrEmpty(alt._id))
                    alt._id = Helper.GetMongoId();
                MongoDBOP.DBInsert<FirmwareUpgradeHistory>(dataCollection, alt);
            }
        }

        public static void Update(FirmwareUpgradeHistory alt)
        {
            // Records without an _id are skipped silently, so a new record must go through Save
            // first.
            if (alt != null && !string.IsNullOrEmpty(alt._id))
            {
                MongoDBOP.DBSave<FirmwareUpgradeHistory>(dataCollection, alt);
            }
        }
    }
}
